/*
 * Plain pair type holding a product id, kk_urun_id, and a non-nullable DateTime, kk_miad, which
 * defaults to DateTime.MinValue.
 */
#region  Using Directives

using System;
#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunYakinMiad
    {
        #region  Public Properties

        public int kk_urun_id
        {
            get;
            set;
        }

        public DateTime kk_miad
        {
            get;
            set;
        }

        #endregion

    }
}
