/*
 * Deletes one QR record by its id through the database function fun_medula_qr_delete and reports
 * whether the call returned without an exception.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Helpers;
namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaQrDeleteTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            RALSAREL.Common.BusinessMessages.CommonMessages.ObjectDeleteRequest request = RequestMessage as RALSAREL.Common.BusinessMessages.CommonMessages.ObjectDeleteRequest;
            RALSAREL.Common.BusinessMessages.CommonMessages.ObjectDeleteResponse response = new RALSAREL.Common.BusinessMessages.CommonMessages.ObjectDeleteResponse();
            // Reading the id and obtaining the executer happen outside the try block, so an
            // exception from them reaches the caller instead of setting IsTransactionSuccess
            // false.
            int Id = request.id;
            var db = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                Data.DBExecuter.DBHelpers.ParameterBag parameterBag = new Data.DBExecuter.DBHelpers.ParameterBag();
                parameterBag.AddNewParameter("_id", Id, false);
                // The call goes through the reader but its result is not inspected; success only
                // means the call returned without an exception.
                var result = db.ExecuteSpReader("fun_medula_qr_delete", parameterBag);
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
