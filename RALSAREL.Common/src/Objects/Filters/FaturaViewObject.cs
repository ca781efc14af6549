/*
 * Holds one invoice as a single flat row of header values, totals, discount sums, flags and
 * display texts, exchanged through DataContractSerializer. It has no logic: every member is an
 * auto-property marked DataMember and travels under its own name. Nothing here derives one value
 * from another, so whoever fills the row must set each value that matters.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Filters
{
    /// <summary>
    /// Under DataContract only members marked DataMember are serialized, so a new property added
    /// without that attribute is left out of the serialized form.
    /// </summary>
    [DataContract]
    public class FaturaViewObject
    {
        [DataMember]
        public int fatura_id { get; set; }

        /// <summary>
        /// Int16 holds only -32768 to 32767, so narrowing a wider code into it overflows or throws
        /// depending on checked context.
        /// </summary>
        [DataMember]
        public Int16 islem_tipi { get; set; }

        [DataMember]
        public Int16 fatura_tipi { get; set; }

        /// <summary>
        /// The dates are non-nullable, so an unset date is sent as DateTime.MinValue rather than as
        /// absent.
        /// </summary>
        [DataMember]
        public DateTime irsaliye_tarih { get; set; }

        [DataMember]
        public DateTime fatura_tarih { get; set; }

        [DataMember]
        public Int16 cari_tipi { get; set; }

        [DataMember]
        public int cari_id { get; set; }

        [DataMember]
        public string irsaliye_no { get; set; }

        [DataMember]
        public string fatura_no { get; set; }

        [DataMember]
        public string aciklama { get; set; }

        /// <summary>
        /// The totals are decimal, so sums keep exact base-ten amounts: 0.1 plus 0.2 gives exactly
        /// 0.3, which double would not.
        /// </summary>
        [DataMember]
        public decimal toplam_net_fiyat { get; set; }

        [DataMember]
        public decimal toplam_brut_fiyat { get; set; }

        [DataMember]
        public decimal depocu_fiyati { get; set; }

        [DataMember]
        public decimal toplam_kdv_tutari { get; set; }

        [DataMember]
        public decimal toplam_iskonto_tutari { get; set; }

        [DataMember]
        public decimal kk_iskonto_toplam_tutar { get; set; }

        [DataMember]
        public decimal mf_iskonto_toplam_tutar { get; set; }

        [DataMember]
        public decimal aidiet_iskonto_toplam_tutar { get; set; }

        [DataMember]
        public decimal ticari_iskonto_toplam_tutar { get; set; }

        [DataMember]
        public decimal ozel_iskonto_toplam_tutar { get; set; }

        [DataMember]
        public decimal kampanya_iskonto_toplam_tutar { get; set; }

        [DataMember]
        public string cari_adi { get; set; }

        [DataMember]
        public int kki_farki { get; set; }

        [DataMember]
        public int fiyat_farki { get; set; }

        [DataMember]
        public int recete_durumu { get; set; }

        /// <summary>
        /// These bool flags default to false, so a row that never sets them reports every one as
        /// off.
        /// </summary>
        [DataMember]
        public bool kki_artis { get; set; }

        [DataMember]
        public bool kki_dusus { get; set; }

        [DataMember]
        public bool fiyat_artis { get; set; }

        [DataMember]
        public bool fiyat_dusus { get; set; }

        [DataMember]
        public bool kirmizi_recete { get; set; }

        [DataMember]
        public bool yesil_recete { get; set; }

        [DataMember]
        public decimal iskonto_oncesi_tutar { get; set; }

        [DataMember]
        public decimal toplam_fiyata_iskonto_oran { get; set; }

        [DataMember]
        public decimal toplam_fiyata_iskonto_tutar { get; set; }

        [DataMember]
        public string satici_gln { get; set; }

        [DataMember]
        public decimal psf_toplam { get; set; }

        [DataMember]
        public int urun_tipi { get; set; }

        [DataMember]
        public string adet_bilgi { get; set; }

        [DataMember]
        public decimal kk_harici_iskonto { get; set; }

        [DataMember]
        public decimal kk_mf_harici_iskonto { get; set; }

        [DataMember]
        public string islem_tipi_text { get; set; }

        [DataMember]
        public string urun_tipi_text { get; set; }

        [DataMember]
        public bool efatura_aktarim { get; set; }

        /// <summary>
        /// adet and mf_adet are Int64, wider than the int counters above, so they can hold counts
        /// beyond 2147483647.
        /// </summary>
        [DataMember]
        public Int64 adet { get; set; }

        [DataMember]
        public Int64 mf_adet { get; set; }

        [DataMember]
        public int e_donusum_id { get; set; }

        [DataMember]
        public string efatura_no { get; set; }

        [DataMember]
        public string efatura_durum { get; set; }

        [DataMember]
        public int uts_bilgi { get; set; }

        [DataMember]
        public DateTime vade_tarihi { get; set; }

        /// <summary>
        /// Nullable, unlike the other amounts, so a missing value stays null instead of reading as
        /// zero.
        /// </summary>
        [DataMember]
        public decimal? fatura_karlilik { get; set; }

    }
}
