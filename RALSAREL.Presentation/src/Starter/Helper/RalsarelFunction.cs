/*
 * Abstract base whose static helpers let derived classes run a business transaction type T with a
 * request through TransactionHelper. The helpers either return the response or report completion
 * through a callback. The ITS variants go through TransactionHelper's ITS service calls instead.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Business.Transactions.BaseClasses.Objects;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.TransactionHelper.BaseHelpers;

namespace RALSAREL.Presentation.Starter.Helper
{
    public abstract class RalsarelFunction
    {
        protected static BaseBusinessResponse CallTransaction<T>(BaseBusinessRequest transactionRequest) where T : BaseBusinessTransaction
        {
            return TransactionHelper.Execute<T>(transactionRequest);
        }

        protected static void CallTransactionAsync<T>(BaseBusinessRequest transactionRequest,
            BaseBusinessTransaction.TransactionCompleted onTransactionCompleted, System.EventHandler<PartialResultEventArgs> pArgs = null) where T : BaseBusinessTransaction
        {
            // pArgs, the optional partial-result handler, is forwarded unchanged and is null by
            // default.
            TransactionHelper.ExecuteAsync<T>(transactionRequest, onTransactionCompleted, OnTransactionNotAuthenticated, pArgs);
        }

        /// <summary>
        /// Passed as the not-authenticated callback of every CallTransactionAsync call. Its empty
        /// body means that outcome triggers nothing here beyond what TransactionHelper itself does.
        /// </summary>
        private static void OnTransactionNotAuthenticated(object sender,
            TransactionCompletedEventArgs transactionCompletedEventArgs)
        {
        }
        protected static BaseBusinessResponse ITSCallTransaction<T>(BaseBusinessRequest transactionRequest) where T : BaseBusinessTransaction
        {
            return TransactionHelper.ITSServiceCall<T>(transactionRequest);
        }

        protected static void ITSCallTransactionAsync<T>(BaseBusinessRequest transactionRequest, BaseBusinessTransaction.TransactionCompleted onTransactionCompleted) where T : BaseBusinessTransaction
        {

            TransactionHelper.ITSServiceCallAsync<T>(transactionRequest, onTransactionCompleted);
        }
    }
}
