using System;
using System.Threading.Tasks;
using RALSAREL.Business.Transactions;
using RALSAREL.Business.Transactions.BaseClasses.Objects;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.TransactionHelper.BaseHelpers
{
    /// <summary>
    /// Runs a business transaction of type T for the screens and integrations: first the
    /// permission pre-check of BaseBusinessTransaction, then the transaction itself, then its
    /// post-operations (the user log).
    /// </summary>
    public static class TransactionHelper
    {
        /// <summary>
        /// A refused pre-check gives a response with AuthenticationSuccess false and the refusal
        /// text; the transaction does not run.
        /// </summary>
        public static BaseBusinessResponse Execute<T>(BaseBusinessRequest transactionRequest) where T : BaseBusinessTransaction
        {
            return Run(Activator.CreateInstance<T>(), transactionRequest);
        }

        /// <summary>
        /// Runs in the background and reports to onTransactionCompleted, or to
        /// onTransactionNotAuthenticated when the pre-check refuses; pArgs receives the partial
        /// results the transaction fires.
        /// </summary>
        public static void ExecuteAsync<T>(BaseBusinessRequest transactionRequest, BaseBusinessTransaction.TransactionCompleted onTransactionCompleted, BaseBusinessTransaction.TransactionNotAuthenticated onTransactionNotAuthenticated = null, EventHandler<PartialResultEventArgs> pArgs = null) where T : BaseBusinessTransaction
        {
            var transaction = Activator.CreateInstance<T>();
            if (pArgs != null)
            {
                transaction.PartialResultEventHandler += pArgs;
            }
            Task.Run(() =>
            {
                var response = Run(transaction, transactionRequest);
                var args = new TransactionCompletedEventArgs { TransactionResponse = response };
                if (response.AuthenticationSuccess)
                {
                    onTransactionCompleted?.Invoke(transaction, args);
                }
                else
                {
                    onTransactionNotAuthenticated?.Invoke(transaction, args);
                }
            });
        }

        /// <summary>
        /// The ITS transactions go the same way as the others.
        /// </summary>
        public static BaseBusinessResponse ITSServiceCall<T>(BaseBusinessRequest transactionRequest) where T : BaseBusinessTransaction
        {
            return Execute<T>(transactionRequest);
        }

        public static void ITSServiceCallAsync<T>(BaseBusinessRequest transactionRequest, BaseBusinessTransaction.TransactionCompleted onTransactionCompleted) where T : BaseBusinessTransaction
        {
            ExecuteAsync<T>(transactionRequest, onTransactionCompleted);
        }

        private static BaseBusinessResponse Run(BaseBusinessTransaction transaction, BaseBusinessRequest transactionRequest)
        {
            var pre = BaseBusinessTransaction.ExecutePreOperations(transactionRequest, transaction);
            if (pre != null && !pre.TransactionAvailable)
            {
                return new BaseBusinessResponse
                {
                    AuthenticationSuccess = false,
                    IsTransactionSuccess = false,
                    ErrorMessageText = pre.ErrorMessage
                };
            }
            var response = transaction.ExecuteTransaction(transactionRequest);
            // Like SaveLogMessage, a failure while writing the log never fails the transaction.
            try
            {
                BaseBusinessTransaction.ExecutePostOperations(transactionRequest, transaction, response);
            }
            catch
            {
            }
            return response;
        }
    }
}
