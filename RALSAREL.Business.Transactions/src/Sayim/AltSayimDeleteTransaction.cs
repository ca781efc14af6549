/*
 * Deletes one sub-count by id through fun_sayim_alt_sayim_delete, reporting SayimIslemleri and
 * Guncelle as its function and operation types.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class AltSayimDeleteTransaction : BaseBusinessTransaction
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
                return AuthenticationOperationType.Guncelle;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            AltSayimDeleteRequest request = RequestMessage as AltSayimDeleteRequest;
            AltSayimDeleteResponse response = new AltSayimDeleteResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_alt_sayim_id", request.AltSayimId);
                // No result is read back, so the call not throwing is the only sign of success,
                // and both flags are set true together.
                commandExecuter.ExecuteSpNonReader("fun_sayim_alt_sayim_delete", parameterBag);
                response.IsTransactionSuccess = true;
                response.SilmeBasarili = true;
            }
            catch { }
            return response;
        }
    }
}
