/*
 * Request naming one product by UrunId, which defaults to 0 when left unset.
 */
#region  Using Directives

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunKarlilikBilgisiGetirRequest : BaseBusinessRequest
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
