/*
 * Request carrying, for one product id, two decimal prices, UrunFiyat and DepocuFiyat, a decimal
 * kdv and the FiyatTarih date.
 */
#region  Using Directives

using System;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunFiyatIleriTarihliBelirleRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public int UrunId
        {
            get;
            set;
        }

        public decimal UrunFiyat
        {
            get;
            set;
        }

        public decimal DepocuFiyat
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable, so an unset date arrives as DateTime.MinValue.
        /// </summary>
        public DateTime FiyatTarih
        {
            get;
            set;
        }

        public decimal kdv
        {
            get;
            set;
        }


        #endregion

    }
}
