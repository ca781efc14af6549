/*
 * Reads the QR codes of one takas through fun_takas_qr_selectby_takas_tekil_id and maps the rows
 * to ralsarel_tbl_qr_kod. QRObjectCreateHelper converts them into the takas QR form stored in
 * TakasQrList. Success is reported once the query completes; any exception sets failure.
 */
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasQrSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter name under which the stored function receives the takas id.
        /// </summary>
        private const string IdentifyColumnField = "_takas_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TakasQrSelectRequest request = RequestMessage as TakasQrSelectRequest;
            TakasQrSelectResponse response = new TakasQrSelectResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag param = new ParameterBag();
                param.AddNewParameter(IdentifyColumnField, request.TakasId);

                var resultBag = executer.ExecuteSpReader("fun_takas_qr_selectby_takas_tekil_id", param);

                if (resultBag.HasValue)
                {
                    // Collected into a List, the type that QrCodeToTakasQrCode is handed.
                    List<ralsarel_tbl_qr_kod> qrTakasList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(resultBag.FirstTable).ToList();
                    response.TakasQrList = QRObjectCreateHelper.QrCodeToTakasQrCode(qrTakasList);
                }

                response.IsTransactionSuccess = true;
            }
            catch
            {
                // The catch captures no exception variable. Any exception from the query, mapping
                // or conversion ends here with IsTransactionSuccess false.
                response.IsTransactionSuccess = false; ;
            }
            return response;
        }
    }
}
