/*
 * Groups a transaction with its request and its delegates for completion, partial progress and
 * failed authentication, so they can be passed around as one object. The delegate types are the
 * same as those of the events on BaseBusinessTransaction.
 */
using RALSAREL.Common.BusinessMessages;
using System;

namespace RALSAREL.Business.Transactions
{
    public class AsyncTransactionArguments
    {
        #region Properties

        public BaseBusinessTransaction Transaction
        {
            get;
            set;
        }

        public BaseBusinessRequest TransactionRequest
        {
            get;
            set;
        }

        public BaseBusinessTransaction.TransactionCompleted TransactionCompletedEvent
        {
            get;
            set;
        }

        /// <summary>
        /// This has the same EventHandler&lt;PartialResultEventArgs&gt; type as
        /// BaseBusinessTransaction.PartialResultEventHandler, so it can be subscribed to that event
        /// directly.
        /// </summary>
        public System.EventHandler<PartialResultEventArgs> PartialEventHanlder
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
