/*
 * Response returning a decimal UrunKarlilik together with an integer UrunKarlilikKaynagi code;
 * both default to 0 when unset.
 */
#region  Using Directives

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunKarlilikBilgisiGetirResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public decimal UrunKarlilik
        {
            get;
            set;
        }

        public int UrunKarlilikKaynagi
        {
            get;
            set;
        }

        #endregion

    }
}
