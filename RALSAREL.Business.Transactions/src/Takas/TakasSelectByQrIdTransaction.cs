/*
 * Takes an ObjectSelectByIdRequest, puts its id in a parameter bag under `_qr_id`, and returns a
 * new ObjectSelectByIdResponse.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasSelectByQrIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag param = new ParameterBag();
                param.AddNewParameter("_qr_id", request.id);
            }
            catch
            {
                // IsTransactionSuccess is assigned only here, to false, when building the
                // parameter throws. Otherwise it keeps the value the response was created with.
                response.IsTransactionSuccess = false; ;
            }
            return response;
        }
    }
}
