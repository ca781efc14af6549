/*
 * Sends timing statistics for transactions to a database function: the transaction names together
 * with their counts and durations, taken from the request as they are. No result is read back.
 * Success means the call did not throw, and a null or mistyped request lands in the catch.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Logs
{
    public class TransactionTimesUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TransactionTimesUpdateRequest request = RequestMessage as TransactionTimesUpdateRequest;
            TransactionTimesUpdateResponse response = new TransactionTimesUpdateResponse();
            response.IsTransactionSuccess = false;

            ICommandExecuter commandExecuter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                // Only the names are registered as SpecialTypes.array. The counts and times go
                // through the ordinary AddNewParameter, so their database type is whatever that
                // method assigns.
                parameters.AddNewParameterSpecialType("_transaction_isim", request.TransactionNames, SpecialTypes.array);
                parameters.AddNewParameter("_transaction_sayi", request.TransactionCounts);
                parameters.AddNewParameter("_transaction_sure", request.TransactionTimes);
                commandExecuter.ExecuteSpReader("fun_update_transaction_times", parameters);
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
