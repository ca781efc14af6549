/*
 * Cancels a takas mutabakat by passing its id to fun_takas_mutabakat_iptal. The function's result
 * is not read: success means only that the call did not throw, and any exception, including one
 * from a request of another type, gives IsTransactionSuccess = false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasMutabakatIptalTransaction:BaseBusinessTransaction
    {

        /// <summary>
        /// These overrides report this transaction to the base class as a KayitDelete operation on
        /// TakasMutabakat.
        /// </summary>
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.TakasMutabakat;

        public override AuthenticationOperationType OperationType => AuthenticationOperationType.KayitDelete;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as TakasMutabakatIptalRequest;
            var response = new TakasMutabakatIptalResponse();
            var commandExecuter = Build.GetCommandExecuter(true);

            try
            {
                var pBag = new ParameterBag();
                pBag.AddNewParameter("_mutabakat_id", request.MutabakatId);

                // Only the mutabakat id is sent; no other field of the request reaches the
                // database.
                commandExecuter.ExecuteSpReader("fun_takas_mutabakat_iptal", pBag);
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
