/*
 * Fetches the QR code record stored for one product id from fun_qr_code_manuel_selectbyurunid and
 * returns it as a single ralsarel_tbl_qr_kod in SelectedByIdItem. It reuses the generic
 * select-by-id request and response, sending request.id as _urun_id.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Common
{
    public class UrunMiadSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type becomes null here, and reading its id then throws inside
            // the try, which produces a failed response.
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            try
            {
                var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_urun_id", request.id);
                var result = executer.ExecuteSpReader("fun_qr_code_manuel_selectbyurunid", parameters);
                // An empty result leaves IsTransactionSuccess at its default and SelectedByIdItem
                // unset.
                if (result.HasValue)
                {
                    // Only the first row is mapped; any further QR records for the product are
                    // ignored.
                    var obj = RALSAREL.Common.Helpers.MappingHelper.MapSingleObject<ralsarel_tbl_qr_kod>(result.FirstTable.Rows[0]);
                    response.SelectedByIdItem = obj;
                    response.IsTransactionSuccess = true;
                    
                }
            }
            catch(Exception ex)
            {
                // SelectedByIdItem stays unset if the failure happened before it was assigned.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
