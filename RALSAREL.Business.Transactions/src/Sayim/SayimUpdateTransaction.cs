/*
 * Updates a main count by building parameters from request.AnaSayim with InsertParametersBuilder
 * and running fun_sayim_ana_sayim_update, as AltSayimUpdateTransaction does for sub-counts. It
 * reports SayimIslemleri and Guncelle as its function and operation types.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimUpdateTransaction : BaseBusinessTransaction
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
            SayimUpdateRequest request = RequestMessage as SayimUpdateRequest;
            SayimUpdateResponse response = new SayimUpdateResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var p = InsertParametersBuilder.Build<ralsarel_tbl_sayim_ana_sayim>(request.AnaSayim);
                // No result is read back, so success only means the call did not throw; an
                // exception leaves IsTransactionSuccess as the response was constructed.
                commandExecuter.ExecuteSpNonReader("fun_sayim_ana_sayim_update", p);
                response.IsTransactionSuccess = true;
            }
            catch { }
            return response;
        }
    }
}
