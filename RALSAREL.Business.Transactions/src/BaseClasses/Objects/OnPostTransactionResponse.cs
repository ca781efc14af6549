namespace RALSAREL.Business.Transactions.BaseClasses.Objects
{
    public class OnPostTransactionResponse
    {
        
        #region Properties

        /// <summary>
        /// Gets the transaction time
        /// </summary>
        public double TransactionTime { get; set; }

        #endregion
    }
}
