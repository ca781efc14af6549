/*
 * Looks up emanet records for a list of barcodes and a list of serial numbers. It calls the
 * database function fun_emanet_select_by_qr_code_list through the command executer from
 * DependencyController. The first result table is mapped into ralsarel_tbl_emanet objects and
 * placed on the response as a list.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class EmanetSelectByQRCodeListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var msg = RequestMessage as EmanetSelectByQrCodeListRequest;
            EmanetSelectByQrCodeListResponse respMssage = new EmanetSelectByQrCodeListResponse();
            
            var bLayer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            ParameterBag parameters = new ParameterBag();
            try
            {
                // Each list is passed whole as a single parameter, so the database is called once,
                // not once per item.
                parameters.AddNewParameter("_barkod_list", msg.BarkodList);
                parameters.AddNewParameter("_seri_no_list", msg.SeriNoList);

                var resultBag = bLayer.ExecuteSpReader("fun_emanet_select_by_qr_code_list", parameters);

                // IsTransactionSuccess and EmanetList are set only when a result came back;
                // otherwise both are left as the response was created.
                if (resultBag.HasValue)
                {
                    respMssage.IsTransactionSuccess = true;
                    respMssage.EmanetList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_emanet>(resultBag.FirstTable).ToList();
                    
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here, including the null msg that comes from a request of
                // another type. The exception is neither logged nor copied to the response.
                respMssage.IsTransactionSuccess = false;
            }
            return respMssage;
        }
    }
}
