/*
 * Gives subclasses static ways to run a business transaction of type T through TransactionHelper,
 * either waiting for its BaseBusinessResponse or getting it later through a completion callback.
 * The ITS methods use TransactionHelper's ITS calls, which run the same pre-check, transaction and
 * log path.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using System;


namespace RALSAREL.Entegration.Medula.Client
{
    public abstract class RalsarelFunction
    {

        /// <summary>
        /// Returns the response whether or not authentication succeeded; callers check
        /// IsTransactionSuccess themselves.
        /// </summary>
        protected static BaseBusinessResponse CallTransaction<T>(BaseBusinessRequest transactionRequest)
            where T : BaseBusinessTransaction
        {
            // Execute makes a new T on each call, and a refused permission pre-check comes back
            // with AuthenticationSuccess false without running the transaction.
            BaseBusinessResponse result = TransactionHelper.Execute<T>(transactionRequest);
            if (result.AuthenticationSuccess)
            {
            }

            return result;
        }

        /// <summary>
        /// pArgs is attached to the new transaction before it starts, so it gets the transaction's
        /// partial results on the background thread.
        /// </summary>
        protected static void CallTransactionAsync<T>(BaseBusinessRequest transactionRequest, BaseBusinessTransaction.TransactionCompleted onTransactionCompleted, EventHandler<PartialResultEventArgs> pArgs = null) where T : BaseBusinessTransaction
        {
            // The not-authenticated callback passed here does nothing, so only
            // onTransactionCompleted reports the outcome.
            TransactionHelper.ExecuteAsync<T>(transactionRequest, onTransactionCompleted, OnTransactionNotAuthenticated, pArgs);
        }
        static void OnTransactionNotAuthenticated(object sender, RALSAREL.Business.Transactions.BaseClasses.Objects.TransactionCompletedEventArgs transactionCompletedEventArgs)
        {
        }

        protected static BaseBusinessResponse ITSCallTransaction<T>(BaseBusinessRequest transactionRequest)
            where T : BaseBusinessTransaction
        {
            return TransactionHelper.ITSServiceCall<T>(transactionRequest);
        }

        protected static void ITSCallTransactionAsync<T>(BaseBusinessRequest transactionRequest, BaseBusinessTransaction.TransactionCompleted onTransactionCompleted)
            where T : BaseBusinessTransaction
        {
            // No not-authenticated callback is passed, so when the pre-check refuses,
            // onTransactionCompleted is not called and nothing is reported.
            TransactionHelper.ITSServiceCallAsync<T>(transactionRequest, onTransactionCompleted);
        }
    }
}
