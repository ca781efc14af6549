/*
 * Groups a finished transaction with its request, the TransactionCompletedEventArgs that carry its
 * outcome, and its completion and failed-authentication delegates, so they can be passed on as one
 * object. Unlike AsyncTransactionArguments, it holds the result and has no partial-progress
 * handler.
 */
using RALSAREL.Business.Transactions.BaseClasses.Objects;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Business.Transactions
{
    public class AsyncTransactionCompletedArguments
    {
        #region Properties

        public BaseBusinessRequest TransactionRequest
        {
            get;
            set;
        }

        public TransactionCompletedEventArgs TransactionResponse
        {
            get;
            set;
        }

        public BaseBusinessTransaction.TransactionCompleted TransactionCompletedEvent
        {
            get;
            set;
        }

        public BaseBusinessTransaction Transaction
        {
            get;
            set;
        }

        public BaseBusinessTransaction.TransactionNotAuthenticated TransactionNotAuthenticatedEvent
        {
            get;
            set;
        }

        #endregion Properties
    }
}
