using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    /// <summary>
    /// Permission areas are serialized by number. Existing values must never be renumbered, because
    /// stored permissions refer to them.
    /// </summary>
    [DataContract]
    public enum AuthenticationFunctionType
    {
        /// <summary>
        /// Zero is the default for an unset field. It stands for no function assigned.
        /// </summary>
        [EnumMember]
        tanimsiz = 0,
        [EnumMember]
        satis = 1,
        [EnumMember]
        alis = 2,
        [EnumMember]
        medula_toplu_aktarim = 3,
        [EnumMember]
        takas = 4,
        [EnumMember]
        takas_mutabakat = 5,
        [EnumMember]
        hasta_karti = 6,
        [EnumMember]
        urun_karti = 7,
        [EnumMember]
        genel_gider_fatura = 8,
        [EnumMember]
        sayim_urun_girisi = 9,
        [EnumMember]
        stok_sayim_kapatma = 10,
        [EnumMember]
        sms = 11,
        [EnumMember]
        borc_alacak = 12,
        [EnumMember]
        urun_gruplari = 13,
        [EnumMember]
        musteri_gruplari = 14,
        [EnumMember]
        kampanya = 15,
        [EnumMember]
        kofre = 16,
        [EnumMember]
        ana_sayim = 17,
        [EnumMember]
        yazici_dokuman_tasarimi = 18,
        [EnumMember]
        yazilim_ayarlari = 19,
        [EnumMember]
        yetkilendirme = 20,
        [EnumMember]
        veritabani = 21,
        [EnumMember]
        emanet = 22,
        [EnumMember]
        kasa = 23,
        [EnumMember]
        raporlar = 24,
        [EnumMember]
        sepetim = 25,
        [EnumMember]
        cari_hareketler = 26,
        [EnumMember]
        ozel_menu = 27,
        [EnumMember]
        stok_duzenleme = 28,
        [EnumMember]
        kasa_karlilik = 29,
        [EnumMember]
        medula_recete = 30,
        [EnumMember]
        satis_iade = 31,
        [EnumMember]
        kasa_raporu = 32,
        [EnumMember]
        provizyonlar = 33,
        [EnumMember]
        personel_yonetimi = 34,
        [EnumMember]
        cari_kartlar = 35,
        [EnumMember]
        ayarlar = 36,
        [EnumMember]
        zorunlu_raporlar = 37,
        [EnumMember]
        recete_raporlari = 38,
        [EnumMember]
        hasta_raporlari = 39,
        [EnumMember]
        kullanici_raporlari = 40,
        [EnumMember]
        cari_raporlar = 41,
        [EnumMember]
        urun_islem_raporlari = 42,
        [EnumMember]
        satis_listesi = 43,
        [EnumMember]
        gecmis_tarihli_satis_islemi = 44,
        [EnumMember]
        veresiye = 45,
        [EnumMember]
        satis_iskonto = 46,
        [EnumMember]
        efatura_earsiv_islemleri = 47,
        [EnumMember]
        kullanici_hareketleri = 48,
        [EnumMember]
        birim_maliyet = 49,
        [EnumMember]
        genel_eczane_raporu = 50,
        [EnumMember]
        recete_listesi = 51,
        [EnumMember]
        hasta_karti_disari_aktar = 52,
        [EnumMember]
        hasta_veresiye_ve_emanet_secenekleri = 53,
        /// <summary>
        /// New functions are appended with the next free number. The sequence has no gaps, running
        /// from 0 to 58.
        /// </summary>
        [EnumMember]
        geri_al = 54,
        [EnumMember]
        banka_kartlari = 55,
        [EnumMember]
        its_manuel_islemler = 56,
        [EnumMember]
        medula_recete_liste_filtre = 57,
        [EnumMember]
        eczacipos_islemleri = 58,
    }
}
