/*
 * Defines TakasBilgi, the line item type carried in TakasFaturaInsertUpdateRequest.TakasList. It
 * holds product ids and name, quantities, amounts, the QR code rows for the line, a set of current
 * price and cost values and two flags.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas
{
    /// <summary>
    /// One line of a swap invoice; every member has DataMember, so the DataContract serializer carries
    /// all of them.
    /// </summary>
    [DataContract]
    public class TakasBilgi
    {
        [DataMember]
        public int takas_kalem_id { get; set; }
        [DataMember]
        public int urun_id { get; set; }
        /// <summary>
        /// urun_id and UrunId are separate members, each serialized on its own; setting one leaves
        /// the other unchanged.
        /// </summary>
        [DataMember]
        public int UrunId{ get; set; }
        [DataMember]
        public string UrunAdi { get; set; }
        /// <summary>
        /// Money values are decimal, so base-10 amounts such as 12.35 stay exact instead of taking
        /// the binary rounding a double would give.
        /// </summary>
        [DataMember]
        public decimal TakasTutar { get; set; }
        [DataMember]
        public decimal TakasToplamTutar { get; set; }
        [DataMember]
        public int TakasAdet { get; set; }
       [DataMember]
       public int TakasMfAdet { get; set; }
        /// <summary>
        /// List of ralsarel_tbl_qr_kod rows for this line; a null list and an empty list serialize
        /// differently.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_qr_kod> QrCodeList { get; set; }
        [DataMember]
        public decimal GecerliKdvOran { get; set; }
        [DataMember]
        public decimal GecerliPsfTutar { get; set; }
        [DataMember]
        public decimal GecerliDepocuFiyat { get; set; }
        /// <summary>
        /// From here the Gecerli cost and price values are nullable decimals, so a missing value is
        /// null rather than 0, unlike GecerliKdvOran, GecerliPsfTutar and GecerliDepocuFiyat above.
        /// </summary>
        [DataMember]
        public decimal? GecerliBirimMaliyet { get; set; }
        [DataMember]
        public decimal? GecerliSonAlimMaliyet { get; set; }
        [DataMember]
        public decimal? GecerliSonTakasAlimMaliyet { get; set; }
        [DataMember]
        public decimal? GecerliKamuFiyat { get; set; }
        [DataMember]
        public decimal? GecerliKullaniciFiyat1 { get; set; }
        [DataMember]
        public decimal? GecerliKullaniciFiyat2 { get; set; }
        [DataMember]
        public decimal? GecerliOzelFiyat { get; set; }

        /// <summary>
        /// Net, unit and total amounts are set by the sender; nothing in this type computes one
        /// from another.
        /// </summary>
        [DataMember]
        public decimal NetTakasTutar { get; set; }

        [DataMember]
        public decimal TakasBirimTutar { get; set; }

        [DataMember]
        public decimal NetTakasToplamTutar { get; set; }
        /// <summary>
        /// Takas esnasından karekod varsa true yok ise false
        /// </summary>
        [DataMember]
        public bool UtsUrunu { get; set; }
        /// <summary>
        /// MiadTakipEt and UtsUrunu are plain bools, so they arrive false when not set.
        /// </summary>
        [DataMember]
        public bool MiadTakipEt { get; set; }
    }
}
