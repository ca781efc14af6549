/*
 * Publishes seven fixed lookup tables that map upper-case underscore codes to readable Turkish
 * text, built once when the class is first used. Three of them begin with a Tümü entry and the
 * rest do not, so code that fills a choice list from a table gets that extra first item only from
 * those three. Every member is static; the empty constructor creates an instance that holds
 * nothing.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.StaticData
{
    public class UTSBildirimleri
    {
        public UTSBildirimleri()
        {
        }

        /// <summary>
        /// Collection initializers call Add, so a repeated key here throws when the class is first
        /// touched, surfacing as TypeInitializationException on that and every later access.
        /// readonly stops reassignment of the field but not Add or Remove on the dictionary itself.
        /// Lookups use the default string comparer, so keys match only with exact case, for example
        /// STOK but not stok.
        /// </summary>
        public static readonly Dictionary<string, string> UTSBildirimTipi = new Dictionary<string, string>
        {
            { "", "Tümü" },
            { "ALMA", "Alma" },
            { "GECICI_KULLANIMA_VERME", "Geçici Kullanıma Verme" },
            { "GECICI_KULLANIMA_VERME_IPTAL", "Geçici Kullanıma Verme İptal" },
            { "GERI_CEKME_ALMA", "Geri Çekme Alma" },
            { "GERI_CEKME_VERME", "Geri Çekme Verme" },
            { "GERI_CEKME_VERME_IPTAL", "Geri Çekme Verme İptal" },
            { "ENVANTER", "Envanter" },
            { "ENVANTER_IPTAL", "Envanter İptal" },
            { "HASTANIN_VUCUDUNDAN_CIKARMA", "Hastanın Vücudundan Çıkarma" },
            { "HASTANIN_VUCUDUNDAN_CIKARMA_IPTAL", "Hastanın Vücudundan Çıkarma İptal" },
            { "HEK_ZAYIAT", "Hek Zayiat" },
            { "HEK_ZAYIAT_IPTAL", "Hek Zayiat İptal" },
            { "IHRACAT", "İhracat" },
            { "IHRACAT_IPTAL", "İhracat İptal" },
            { "IMHA_BERTARAF", "İmha Bertaraf" },
            { "IMHA_BERTARAF_IPTAL", "İmha Bertaraf İptal" },
            { "ISLAH_DUZELTICI_FAALIYET", "Islah Duzeltici Faaliyet" },
            { "ISLAH_DUZELTICI_FAALIYET_IPTAL", "Islah Duzeltici Faaliyet İptal" },
            { "ITHALAT", "İthalat" },
            { "ITHALAT_IPTAL", "İthalat İptal" },
            { "KULLANIM", "Kullanım" },
            { "KULLANIM_IPTAL", "Kullanım İptal" },
            { "KULLANIMDAN_ALMA", "Kullanımdan Alma" },
            { "KULLANIMDAN_ALMA_IPTAL", "Kullanımdan Alma İptal" },
            { "MAHRECINE_IADE_ETME", "Mahrecine İade Etme" },
            { "MAHRECINE_IADE_ETME_IPTAL", "Mahrecine İade Etme İptal" },
            { "ODUNC_ALMA", "Ödünç Alma" },
            { "ODUNC_GERI_ALMA", "Ödünç Geri Alma" },
            { "ODUNC_GERI_VERME", "Ödünç Geri Verme" },
            { "ODUNC_GERI_VERME_IPTAL", "Ödünç Geri Verme İptal" },
            { "ODUNC_VERME", "Ödünç Verme" },
            { "ODUNC_VERME_IPTAL", "Ödünç Verme İptal" },
            { "STOK", "Stok" },
            { "STOK_IPTAL", "Stok İptal" },
            { "TUKETICIYE_VERME", "Tüketiciye Verme" },
            { "TUKETICIYE_VERME_IPTAL", "Tüketiciye Verme İptal" },
            { "TUKETICIDEN_IADE_ALMA", "Tüketiciden İade Alma" },
            { "TUKETICIDEN_IADE_ALMA_IPTAL", "Tüketiciden İade Alma İptal" },
            { "TUKETIM", "Tüketim" },
            { "TUKETIM_IPTAL", "Tüketim İptal" },
            { "URETIM", "Üretim" },
            { "URETIM_IPTAL", "Üretim İptal" },
            { "UTSDE_TANIMSIZ_YERE_VERME", "Utsde Tanımsız Yere Verme" },
            { "UTSDE_TANIMSIZ_YERE_VERME_IPTAL", "ÜTS'de Tanımsız Yere Verme İptal" },
            { "UTSDE_TANIMSIZ_YERDEN_IADE_ALMA", "ÜTS'de Tanımsız Yerden İade Alma" },
            { "UTSDE_TANIMSIZ_YERDEN_IADE_ALMA_IPTAL", "ÜTS'de Tanımsız Yerden İade Alma İptal" },
            { "VERME", "Verme" },
            { "VERME_IPTAL", "Verme İptal" },
            { "YENIDEN_ISLEME", "Yeniden İşleme" },
            { "YENIDEN_ISLEME_IPTAL", "Yeniden İşleme İptal" }
        };

        /// <summary>
        /// The indexer throws KeyNotFoundException for an absent code, so TryGetValue is the way to
        /// read a code that may be missing from this or any other table here.
        /// </summary>
        public static readonly Dictionary<string, string> UTSBildirimDurumu = new Dictionary<string, string>
        {
            { "", "Tümü" },
            { "AKTIF", "Aktif" },
            { "PASIF", "Pasif" },
            { "PAB_PASIF", "Pab Pasif" },
            { "IPTAL", "İptal" },
            { "KULLANIMDAN_ALINDI", "Kullanımdan Alındı" },
            { "VERILDI", "Verildi" },
            { "ALINDI", "Alındı" },
            { "TUKETICIDEN_IADE_ALINDI", "Tüketiciden İade Alındı" },
            { "UTSDE_TANIMSIZ_YERDEN_IADE_ALINDI", "UTS'de Tanımsız Yerden İade Alındı" },
            { "ODUNC_VERME_ALINDI", "Ödünç Verme Alındı" },
            { "ODUNC_GERI_VERME_ALINDI", "Ödünç Geri Verme Alındı" }
        };

        /// <summary>
        /// Five entries; the TITCK label is a full name, while the other labels restate their code.
        /// </summary>
        public static readonly Dictionary<string, string> UTSBildirimiYapanKurumTipi = new Dictionary<string, string>
        {
            { "", "Tümü" },
            { "KENDISI", "Kendisi" },
            { "TITCK", "Türkiye İlaç ve Tıbbi Cihaz Kurumu" },
            { "SGK", "Sgk" },
            { "SISTEM", "Sistem" }
        };

        /// <summary>
        /// Three codes and no Tümü entry.
        /// </summary>
        public static readonly Dictionary<string, string> UTSBildirimSonucMesajTipi = new Dictionary<string, string>
        {
            { "BILGI", "Bilgi" },
            { "UYARI", "Uyarı" },
            { "HATA", "Hata" }
        };

        /// <summary>
        /// Both keys also occur in UTSBildirimTipi, but VERME has a different label here, so the
        /// text shown depends on which table is read.
        /// </summary>
        public static readonly Dictionary<string, string> UTSVermeTipleri = new Dictionary<string, string>
        {
            { "TUKETICIYE_VERME", "Tüketiciye Verme" },
            { "VERME", "Depo/Eczane/Kurum Verme" }
        };

        /// <summary>
        /// Six codes; DIGER appears here and in UTSImhaBertarafBildirimleri with the same label,
        /// yet the two tables are separate, so adding a code to one leaves the other unchanged.
        /// </summary>
        public static readonly Dictionary<string, string> UTSHekZayiatBildirimleri = new Dictionary<string, string>
        {
            { "HEK", "HEK" },
            { "DOGAL_AFET", "Doğal Afet" },
            { "YANGIN", "Yangın" },
            { "CALINMA", "Çalınma" },
            { "STOK_DUZELTME", "Stok Düzeltme" },
            { "DIGER", "Diğer" }
        };

        /// <summary>
        /// Seven codes ending with DIGER; like the previous three tables it has no Tümü entry.
        /// </summary>
        public static readonly Dictionary<string, string> UTSImhaBertarafBildirimleri = new Dictionary<string, string>
        {
            { "KURUM_KARARI", "Kurum Kararı" },
            { "GONULLU_GERI_CEKME", "Gönüllü Geri Çekme" },
            { "SON_KULLANMA_TARIHI_GECMIS", "Son Kullanma Tarihi Geçmiş" },
            { "SAHTE_KACAK", "Sahte Kaçak" },
            { "TASIMA_VE_SAKLAMA_KOSULLARI_BOZULMUS", "Taşıma ve Saklama Koşulları Bozulmuş" },
            { "HASTANIN_VUCUDUNDAN_CIKARILMIS", "Hastanın Vücudundan Çıkarılmış" },
            { "DIGER", "Diğer" }
        };
    }
}
