/*
 * Carries one product record with its new sale, wholesaler and VAT values, a count, and an
 * optional future effective date for a bulk price change.
 */
using System;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Helpers;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Product
{
    [DataContract()]
    /// <summary>
    ///  Kumulatif fiyat degisiklik tablosu
    /// </summary>
    public class ProductCumulativePriceEdit
    {
        /// <summary>
        /// Kumulatif Fiyat
        /// </summary>
        [DataMember()]
        public DataBaseTypes.ralsarel_tbl_mustahzar_temel UrunBilgi { set; get; }
        [DataMember()]
        public decimal yeni_satis_fiyat { set; get; }
        /// <summary>
        /// This is a non-nullable DateTime, so an unset date reads as DateTime.MinValue rather than
        /// null; check ileri_tarih before trusting it.
        /// </summary>
        [DataMember()]
        public DateTime ileri_tarih_fiyat_tarihi { set; get; }
        [DataMember()]
        public bool ileri_tarih { set; get; }
        [DataMember()]
        public decimal yeni_depocu_fiyat { set; get; }
        [DataMember()]
        public int sayim_miktar { set; get; }
        [DataMember()]
        public decimal yeni_kdv { set; get; }

        /// <summary>
        /// This has no DataMember, so it is not serialized and a deserialized instance holds null
        /// here.
        /// </summary>
        public DataBaseTypes.ralsarel_tbl_mustahzar_temel UrunBilgiOriginal { set; get; }
    }
}
