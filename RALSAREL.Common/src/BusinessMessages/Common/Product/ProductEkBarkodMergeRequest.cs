/*
 * Request naming two products by integer id, UrunId and EskiUrunId; both default to 0 when a
 * caller leaves them unset.
 */
#region  Using Directives

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class ProductEkBarkodMergeRequest : BaseBusinessRequest
    {

        #region  Public Properties

        public int UrunId
        {
            get;
            set;
        }

        public int EskiUrunId
        {
            get;
            set;
        }

        #endregion

    }
}
