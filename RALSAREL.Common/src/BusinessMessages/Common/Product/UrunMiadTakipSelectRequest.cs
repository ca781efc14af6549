/*
 * Request naming one product by UrunId; the paired response answers with the MiadTakip boolean.
 */
#region  Using Directives

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunMiadTakipSelectRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public int UrunId
        {
            get;
            set;
        }

        #endregion

    }
}
