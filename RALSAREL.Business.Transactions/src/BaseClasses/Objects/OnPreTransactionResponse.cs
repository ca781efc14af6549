using RALSAREL.Business.Transactions;
using System.ComponentModel;

namespace RALSAREL.Business.Transactions.BaseClasses.Objects
{
    /// <summary>
    /// Result of the check made before a transaction runs; TransactionAvailable says whether it may
    /// go ahead.
    /// </summary>
    public class OnPreTransactionResponse
    {

        #region Properties

        /// <summary>
        /// Gets or sets the boolean type that returns the transaction is available
        /// </summary>
        [DefaultValue(true)]
        public bool TransactionAvailable { get; set; } = true;
        
        /// <summary>
        /// Gets or sets the error message
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Gets or sets the type of the unavailable transaction.
        /// </summary>
        public UnavailableType UnavailableTransactionType { get; set; }

        #endregion
    }
}
