/*
 * Plain row type whose snake_case properties hold a product's id, barcode, name, stock count and
 * decimal price together with three identifier strings and a miad date.
 */
#region  Using Directives

using System;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunStokDokum
    {
        #region  Public Properties

        public int urun_id
        {
            get;
            set;
        }

        public string urun_barkod
        {
            get;
            set;
        }

        public string urun_adi
        {
            get;
            set;
        }

        public int stok_miktari
        {
            get;
            set;
        }

        public decimal eczane_fiyat
        {
            get;
            set;
        }

        public string global_ticaret_numarasi
        {
            get;
            set;
        }

        public string seri_numarasi
        {
            get;
            set;
        }

        public string parti_numarasi
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable, so a row without a date carries DateTime.MinValue.
        /// </summary>
        public DateTime miad
        {
            get;
            set;
        }


        #endregion

    }
}
