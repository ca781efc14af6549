/*
 * Fetches the QR code record linked to one takas invoice line through
 * fun_takas_ozet_liste_kk_select and records whether one was found. When rows come back, the first
 * is mapped to ralsarel_tbl_qr_kod in TakasOzetQrCode and TakasKarekodlu is set true. Without rows
 * TakasKarekodlu is false. Exceptions set failure.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasOzetQrCodeSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TakasOzetQrCodeSelectRequest request = RequestMessage as TakasOzetQrCodeSelectRequest;
            TakasOzetQrCodeSelectResponse response = new TakasOzetQrCodeSelectResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag param = new ParameterBag();
                param.AddNewParameter("_takas_fatura_kalem_id", request.TakasFaturaKalemId);

                var resultBag = executer.ExecuteSpReader("fun_takas_ozet_liste_kk_select", param);

                if (resultBag.HasValue)
                {
                    // Only the first row is mapped; any further rows are ignored.
                    response.TakasOzetQrCode = MappingHelper.MapSingleObject<ralsarel_tbl_qr_kod>(resultBag.FirstTable.Rows[0]);
                    response.TakasKarekodlu = true;
                }
                else
                {
                    // Set explicitly, so the flag says no code was found while the call itself
                    // still counts as a success below.
                    response.TakasKarekodlu = false;
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                // An exception leaves both TakasKarekodlu and TakasOzetQrCode as they were before
                // the failing step.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
