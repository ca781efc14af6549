using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas
{
    /// <summary>
    /// One line of a swap invoice; no member has DataMember, so the DataContract serializer drops
    /// all of them.
    /// </summary>
    [DataContract]
    public class TakasBilgi
    {
        public int takas_kalem_id { get; set; }
        /// <summary>
        /// Both urun_id and UrunId exist; each is set on its own.
        /// </summary>
        public int urun_id { get; set; }
        public int UrunId{ get; set; }
        public string UrunAdi { get; set; }
        public decimal TakasTutar { get; set; }
        public decimal TakasToplamTutar { get; set; }
        public int TakasAdet { get; set; }
       /// <summary>
       /// Free item count, apart from TakasAdet.
       /// </summary>
       public int TakasMfAdet { get; set; }
        public List<ralsarel_tbl_qr_kod> QrCodeList { get; set; }
        public decimal GecerliKdvOran { get; set; }
        public decimal GecerliPsfTutar { get; set; }
        public decimal GecerliDepocuFiyat { get; set; }
        /// <summary>
        /// Nullable cost and price fields; null means no value, not zero.
        /// </summary>
        public decimal? GecerliBirimMaliyet { get; set; }
        public decimal? GecerliSonAlimMaliyet { get; set; }
        public decimal? GecerliSonTakasAlimMaliyet { get; set; }
        public decimal? GecerliKamuFiyat { get; set; }
        public decimal? GecerliKullaniciFiyat1 { get; set; }
        public decimal? GecerliKullaniciFiyat2 { get; set; }
        public decimal? GecerliOzelFiyat { get; set; }

        /// <summary>
        /// Net swap amounts, kept apart from the gross ones above.
        /// </summary>
        public decimal NetTakasTutar { get; set; }

        public decimal TakasBirimTutar { get; set; }

        public decimal NetTakasToplamTutar { get; set; }
        /// <summary>
        /// Takas esnasından karekod varsa true yok ise false
        /// </summary>
        public bool UtsUrunu { get; set; }
        /// <summary>
        /// Whether expiry dates are tracked for this product.
        /// </summary>
        public bool MiadTakipEt { get; set; }
    }
}
