/*
 * Runs a database update script that is sent in an UpdateDBRequest and reports whether it
 * succeeded. Most failures are logged and only turn into IsTransactionSuccess = false. A
 * PsqlException is the exception: it is re-thrown to the caller.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Update;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.Exceptions;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Update
{
    public class UpdateDBTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UpdateDBResponse _response = new UpdateDBResponse();
            UpdateDBRequest _request = RequestMessage as UpdateDBRequest;
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // A null request, for example a message of the wrong type, throws here and ends up
                // in the catch block as a failed result.
                commandExecuter.ExecuteCommandNonReader(_request.UpdateQuery, true);
                _response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                Log.Error("DB güncellemeleri uygulanırken hata oluştu.", ex);
                _response.IsTransactionSuccess = false;
                // The check uses exact type equality, so a class derived from PsqlException does
                // not match. It is handled like any other exception and the response is returned
                // with IsTransactionSuccess = false.
                if (ex.GetType() == typeof(PsqlException))
                {
                    // The original exception is wrapped as the inner exception, so the script
                    // error details reach the caller.
                    throw new PsqlException("DB güncellemeleri sırasında script hatası.", ex);
                }
            }

            return _response;
        }
    }
}
