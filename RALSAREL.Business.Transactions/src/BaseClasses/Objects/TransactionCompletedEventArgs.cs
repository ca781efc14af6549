/*
 * Carries a finished transaction's response to event handlers; Dispose only drops that reference.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using System;

namespace RALSAREL.Business.Transactions.BaseClasses.Objects
{
    public class TransactionCompletedEventArgs : EventArgs, IDisposable
    {

        #region Properties

        public BaseBusinessResponse TransactionResponse { get; set; }

        #endregion

        public void Dispose()
        {
            TransactionResponse = null;
        }

    }
}
