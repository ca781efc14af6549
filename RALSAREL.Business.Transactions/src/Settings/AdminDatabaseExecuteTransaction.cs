/*
 * Runs a SQL text taken from the request as a reader command and returns its first result table.
 * The FunctionType and OperationType overrides report EczaneAyarlari and Sent for this
 * transaction. Failures are not thrown to the caller. They come back as text in ErrorMessage with
 * IsTransactionSuccess set to false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using System;

namespace RALSAREL.Business.Transactions.Settings
{
  public  class AdminDatabaseExecuteTransaction:BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.EczaneAyarlari;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Sent;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            AdminSqlExecuteRequest requestData = RequestMessage as AdminSqlExecuteRequest;
            AdminSqlExecuteResponse response = new AdminSqlExecuteResponse();
            try
            {
                // If the request is of another type, requestData is null and reading SqlText
                // throws here. That exception is caught below and becomes a failed response.
                var cResult = Data.DependencyController.Build.GetCommandExecuter().ExecuteReaderCommand(requestData.SqlText);
              
                // IsValid separates a command the executer ran from one it reported as failed.
                // Only the valid branch fills Result with the first table and clears ErrorMessage.
                if (cResult.IsValid)
                {
                    response.ErrorMessage = string.Empty;
                    response.Result = cResult.FirstTable;
                    response.IsTransactionSuccess = true;
                }
                else
                {
                    response.ErrorMessage = cResult.ErrorMessage;
                    response.IsTransactionSuccess = false;
                }
            }
            catch (Exception ex)
            {
                // The message is the exception message, a newline, then the inner exception's
                // message, or nothing if there is none. For example, "timeout" with no inner
                // exception becomes "timeout" followed by a newline.
                response.ErrorMessage = string.Format("{0}{1}{2}", ex.Message, Environment.NewLine,ex.InnerException == null?string.Empty:ex.InnerException.Message);
                response.IsTransactionSuccess = false;
            }
            return response;
        }

      
    }

}
