/*
 * Deletes a main count by id through fun_sayim_ana_sayim_delete, reporting SayimIslemleri and Sil
 * as its function and operation types.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimDeleteTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.SayimIslemleri;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Sil;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SayimDeleteRequest request = RequestMessage as SayimDeleteRequest;
            SayimDeleteResponse response = new SayimDeleteResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_sayim_id", request.SayimId);
                // The function returns nothing to inspect, so SilmeBasarili and
                // IsTransactionSuccess are both set true only when the call does not throw;
                // otherwise they keep their constructed values.
                commandExecuter.ExecuteSpNonReader("fun_sayim_ana_sayim_delete", parameterBag);
                response.IsTransactionSuccess = true;
                response.SilmeBasarili = true;
            }
            catch { }
            return response;
        }
    }
}
