/*
 * Flat row type for checking one prescription. It carries invoice type, ids, dates, status and
 * check flags, note texts, doctor and diagnosis text, patient contact and balance data, and two
 * JSON payloads kept as strings.
 */
using System;

namespace RALSAREL.Common.Objects.DataBaseTypes.CustomTypes
{
    public class ralsarel_view_medula_recete_kontrol : DataBaseTypes
    {
        public string fatura_turu { get; set; }
        public int recete_id { get; set; }
        public int satis_no { get; set; }
        public string recete_no { get; set; }
        public string erecete_no { get; set; }
        public string protokol_no { get; set; }
        /// <summary>
        /// recete_tarihi and dogum_tarihi are non-nullable DateTime, so a missing value appears as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime recete_tarihi { get; set; }
        public int kapsam_tip { get; set; }
        public int sonlandirilma_durum { get; set; }
        public bool sonlandirilmis { get; set; }
        public bool kontrol_edildi { get; set; }
        public string recete_turu { get; set; }
        public bool uyari_kontrol { get; set; }
        public string recete_notu { get; set; }
        public bool recete_notu_kontrol_edildi { get; set; }
        public string recete_notu_kullanici { get; set; }
        public string doktor_bilgi { get; set; }
        public string recete_teshisleri { get; set; }
        public string kaydeden { get; set; }
        public bool finbox_bildirim { get; set; }
        public string rapor_not_tipleri { get; set; }
        public int rapor_girilen { get; set; }
        public int sut_uyarisi_olan { get; set; }
        public string tesis_kodu { get; set; }
        public int veresiye_durum { get; set; }
        public int hasta_id { get; set; }
        public string tel1 { get; set; }
        public DateTime dogum_tarihi { get; set; }
        /// <summary>
        /// The three balance fields are decimals held side by side. This class computes no net
        /// balance from them.
        /// </summary>
        public decimal borc_bakiye { get; set; }
        public decimal alacak_bakiye { get; set; }
        public decimal emanet_bakiye { get; set; }
        public string hasta_not { get; set; }
        public int cari_id { get; set; }
        public string teslim_alan { get; set; }
        public string dozaj_durum { get; set; }
        public bool karekod_bilgi { get; set; }
        public string erecete_notu { get; set; }
        public string hasta_ad_soyad { get; set; }
        public string tckn { get; set; }

        /// <summary>
        /// Holds raw JSON text for product details. This class does not parse it, so callers must
        /// deserialize it themselves.
        /// </summary>
        public string urun_detay_json { get; set; }

        /// <summary>
        /// Holds raw JSON text for report details, stored and returned unparsed like
        /// urun_detay_json.
        /// </summary>
        public string rapor_detay_json { get; set; }
    }
}
