using System;

namespace RALSAREL.Business.Transactions
{
    /// <summary>
    /// Progress payload raised by FireEvent; CompleteRatio defaults to 0 when not given.
    /// </summary>
    public class PartialResultEventArgs : EventArgs
    {
        #region Properties

        public string CustomMessage { get; set; }
        public int CompleteRatio { get; set; }
        public object ResultObject { get; set; }

        #endregion Properties
    }
}
