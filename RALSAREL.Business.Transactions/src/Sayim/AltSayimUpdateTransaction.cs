/*
 * Updates a sub-count by turning the request's whole record into parameters with the same
 * InsertParametersBuilder the insert uses and passing them to fun_sayim_alt_sayim_update. It
 * reports SayimIslemleri and Guncelle as its function and operation types.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class AltSayimUpdateTransaction : BaseBusinessTransaction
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
            AltSayimUpdateRequest request = RequestMessage as AltSayimUpdateRequest;
            AltSayimUpdateResponse response = new AltSayimUpdateResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var p = InsertParametersBuilder.Build<ralsarel_tbl_sayim_alt_sayim>(request.AltSayim);
                // Nothing is read back, so success means only that the call did not throw; an
                // exception leaves the flag as constructed.
                commandExecuter.ExecuteSpNonReader("fun_sayim_alt_sayim_update", p);
                response.IsTransactionSuccess = true;
            }
            catch { }
            return response;
        }
    }
}
