/*
 * Fetches QR code stock records for a single product id and puts the mapped list on the response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class StokQrCodeSelectByUrunIdTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();
            var id = request.id;
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id", id,false);
                var resultBag = commandExecuter.ExecuteSpReader(@"fun_qr_code_stok_selectbyurunid", parameterBag);
                if(resultBag.HasValue)
                {
                    // The field's name suggests a single item, but it receives the whole mapped
                    // list of rows.
                    response.SelectedByIdItem = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(resultBag.FirstTable);
                }
                
                // Success is set even when no rows come back.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is dropped without logging.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
