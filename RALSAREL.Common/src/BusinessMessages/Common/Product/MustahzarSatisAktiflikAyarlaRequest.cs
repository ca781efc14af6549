#region  Using Directives

using System;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    /// <summary>
    /// Turns sales-based filtering of products on or off.
    /// </summary>
    public class MustahzarSatisAktiflikAyarlaRequest : BaseBusinessRequest
    {
        #region  Public Properties

        /// <summary>
        /// When false, the date in SatisFiltrelemeTarih has no effect as a filter bound.
        /// </summary>
        public bool SatisFiltrelemeAktif
        {
            get;
            set;
        }

        /// <summary>
        /// İlaç satış tarih filtrelemesi, örn : son 1,2,3 ay gibi hangi ay seçilir ise requestdaki bu değişkene atanır.
        /// </summary>
        public DateTime SatisFiltrelemeTarih
        {
            get;
            set;
        }

        #endregion

    }
}
