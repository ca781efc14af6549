/*
 * Writes one transaction log record. The request header, transaction name, request and response
 * values are passed unchanged to a database function. Nothing is read back, so success only means
 * the call returned without throwing.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Logs
{
    public class TransactionLogsInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TransactionLogsInsertRequest request = RequestMessage as TransactionLogsInsertRequest;
            TransactionLogsInsertResponse response = new TransactionLogsInsertResponse();
            // The flag starts as false, so every path that leaves the try early reports failure.
            // The catch sets it again, and only a completed call turns it true.
            response.IsTransactionSuccess = false;

            ICommandExecuter commandExecuter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_transaction_request_header", request.transaction_request_header);
                parameters.AddNewParameter("_transaction_ismi", request.transaction_ismi);
                parameters.AddNewParameter("_transaction_request", request.transaction_request);
                parameters.AddNewParameter("_transaction_response", request.transaction_response);
                commandExecuter.ExecuteSpReader("fun_transaction_logs_insert", parameters);
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Exceptions are dropped without logging, so a failed log write shows only through
                // the returned flag.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
