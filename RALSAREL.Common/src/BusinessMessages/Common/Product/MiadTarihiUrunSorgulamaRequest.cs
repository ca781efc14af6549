/*
 * Request bounding a date range with two nullable DateTime values; either end may be left null, so
 * a handler has to decide what an open end means.
 */
#region  Using Directives

using System;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class MiadTarihiUrunSorgulamaRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public DateTime? BaslangicTarih
        {
            get;
            set;
        }
        public DateTime? BitisTarih
        {
            get;
            set;
        }

        #endregion

    }
}
