/*
 * Lists the permission areas as numbered values and maps the names that transactions declare onto
 * them. Values 1 to 58 are the areas. Each name from 59 on either takes an area's value, so that
 * one stored permission covers several names, or keeps a number of its own. A permission check
 * pairs one of these values with an operation kind, so two names with the same value are the same
 * permission. Because many values carry several names, code should store and compare the number,
 * not the name.
 */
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
        /// <summary>
        /// Values 1 to 58 are the areas permissions are stored under. Every later name either
        /// reuses a value declared above it or has a number above 58.
        /// </summary>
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
        /// New functions are appended with the next free number, up to 148.
        /// </summary>
        [EnumMember]
        geri_al = 54,
        [EnumMember]
        banka_kartlari = 55,
        [EnumMember]
        its_manuel_islemler = 56,
        [EnumMember]
        medula_recete_liste_filtre = 57,
        /// <summary>
        /// eczacipos_islemleri closes the areas at 58, so BILLING, the first transaction name
        /// below, takes 59.
        /// </summary>
        [EnumMember]
        eczacipos_islemleri = 58,
        /// <summary>
        /// None and NaN stand for no function assigned, the same as tanimsiz.
        /// </summary>
        None = tanimsiz,
        /// <summary>
        /// Neither None nor NaN carries EnumMember, so both stay out of the data contract while
        /// still comparing equal to tanimsiz in code.
        /// </summary>
        NaN = tanimsiz,
        /// <summary>
        /// Names the transactions declare. A name that stands for an area above takes that area's value,
        /// so the stored permissions of the area hold for it; a name with no area of its own keeps its number.
        /// </summary>
        [EnumMember]
        BILLING = 59,
        [EnumMember]
        BTYS_Sistem = 60,
        /// <summary>
        /// Each transaction name owns the number of its position counted from 59, even when it
        /// reuses an area instead. Cari sits in slot 61 but takes 35, and the two names after it
        /// reuse cari_hareketler, so 61 to 63 are never used and Carikasa_Eft gets 64.
        /// </summary>
        [EnumMember]
        Cari = cari_kartlar,
        [EnumMember]
        CariHareketIslemleri = cari_hareketler,
        [EnumMember]
        CariHareketleriTakibi = cari_hareketler,
        [EnumMember]
        Carikasa_Eft = 64,
        [EnumMember]
        CompanyDefinitions = 65,
        [EnumMember]
        Current = cari_kartlar,
        /// <summary>
        /// CurrentBankTransaction maps to banka_kartlari (55), so a permission stored for that area
        /// also answers for this name.
        /// </summary>
        [EnumMember]
        CurrentBankTransaction = banka_kartlari,
        [EnumMember]
        CurrentDepo = 68,
        [EnumMember]
        DistanceSellingDelete = 69,
        [EnumMember]
        EczaneAyarlari = yazilim_ayarlari,
        [EnumMember]
        EmanetDelete = emanet,
        [EnumMember]
        EmanetTransactions = emanet,
        [EnumMember]
        Envanter = 73,
        /// <summary>
        /// FATURALAR (74), Fatura (78) and Invoice (86) each keep their own number, so a permission
        /// for one does not cover the others, and none of them maps to genel_gider_fatura.
        /// </summary>
        [EnumMember]
        FATURALAR = 74,
        [EnumMember]
        FIRMA_MANAGEMENT = 75,
        [EnumMember]
        FIYATKAPAT = 76,
        [EnumMember]
        FarkliGrupProductInsert = 77,
        [EnumMember]
        Fatura = 78,
        [EnumMember]
        FunctionCariValueSave = 79,
        [EnumMember]
        GENEL_MIAD_GUNCELLEME = 80,
        [EnumMember]
        GenelGiderFaturasi = genel_gider_fatura,
        [EnumMember]
        GenelIslemler = 82,
        [EnumMember]
        HS_PARAMETRE_AYARLARI = 83,
        [EnumMember]
        Hasta = hasta_karti,
        [EnumMember]
        Ilac_Secim_Ekrani = 85,
        [EnumMember]
        Invoice = 86,
        [EnumMember]
        IptalSatisInsert = 87,
        /// <summary>
        /// KULLANICI_YETKILENDIRME and YetkilendirmeFonksiyonIslemleri both resolve to
        /// yetkilendirme (20), so granting that one area covers both names.
        /// </summary>
        [EnumMember]
        KULLANICI_YETKILENDIRME = yetkilendirme,
        [EnumMember]
        Kallanici_KofreBilgileri = kofre,
        [EnumMember]
        Kampanya = kampanya,
        [EnumMember]
        KampanyaTanimlari = kampanya,
        [EnumMember]
        Kofreler = kofre,
        [EnumMember]
        LISTELEME_OZELLIGI = 93,
        [EnumMember]
        MEDULA_ISLEMS_AL = 94,
        [EnumMember]
        MUDAVIM_FIRMA = 95,
        [EnumMember]
        MedulaSatisDuzenleme = 96,
        [EnumMember]
        Medula_Urun_Modulu = 97,
        [EnumMember]
        Mustahzar = urun_karti,
        [EnumMember]
        MustahzarManagement = urun_karti,
        [EnumMember]
        MustahzarTemelBilgiler = urun_karti,
        [EnumMember]
        PatientInformation = hasta_karti,
        [EnumMember]
        Pos_Islemleri = 102,
        [EnumMember]
        Product = urun_karti,
        [EnumMember]
        ProductAltGrupUpdateList = urun_gruplari,
        [EnumMember]
        ProductCard = urun_karti,
        [EnumMember]
        ProductPriceOperations = 106,
        [EnumMember]
        PromotionManagement = kampanya,
        [EnumMember]
        RALSAREL_MEDULA_WEB_SERVICE = 108,
        [EnumMember]
        SAGLIK_TESISI_ISLEMLERI = 109,
        /// <summary>
        /// Six sales names resolve to satis (1): SATIS, SATIS_YAPMA, Satis, SatisFaturaIslemleri,
        /// SatisIslemiModulu and SatislariDuzenle. satis_iade (31) and satis_iskonto (46) remain
        /// separate areas.
        /// </summary>
        [EnumMember]
        SATIS = satis,
        [EnumMember]
        SATIS_YAPMA = satis,
        [EnumMember]
        SAYIM_ISLEMLERI = ana_sayim,
        [EnumMember]
        SMS = sms,
        /// <summary>
        /// Satis and satis differ only in case, and both equal 1, so a case-insensitive parse of
        /// either name yields the same value.
        /// </summary>
        [EnumMember]
        Satis = satis,
        [EnumMember]
        SatisFaturaIslemleri = satis,
        [EnumMember]
        SatisIslemiModulu = satis,
        [EnumMember]
        SatislariDuzenle = satis,
        /// <summary>
        /// Sayim, SayimIslemleri and SAYIM_ISLEMLERI take ana_sayim (17), while SayimKapat goes to
        /// stok_sayim_kapatma (10). Closing a count therefore needs a different stored permission
        /// from the count itself.
        /// </summary>
        [EnumMember]
        Sayim = ana_sayim,
        [EnumMember]
        SayimEkranKontrol = 119,
        [EnumMember]
        SayimIslemleri = ana_sayim,
        [EnumMember]
        SayimKapat = stok_sayim_kapatma,
        [EnumMember]
        SiparisKabulIptal = 122,
        [EnumMember]
        StokIslemleri = 123,
        [EnumMember]
        TAHSILAT = 124,
        [EnumMember]
        TAKAS_MANAGEMENT = takas,
        [EnumMember]
        TahsilatlarHizliTahsilatIslemleri = 126,
        [EnumMember]
        Takas = takas,
        [EnumMember]
        TakasMutabakat = takas_mutabakat,
        /// <summary>
        /// TakasMutabakatIptal shares takas_mutabakat (5) with TakasMutabakat, so only the
        /// operation kind paired with it can tell the two apart.
        /// </summary>
        [EnumMember]
        TakasMutabakatIptal = takas_mutabakat,
        [EnumMember]
        Tanimlar_UrunBilesenTanimlari = 130,
        [EnumMember]
        Ticari = 131,
        [EnumMember]
        Urun = urun_karti,
        [EnumMember]
        UrunGruplari = urun_gruplari,
        [EnumMember]
        UrunSiparisIslemleri = 134,
        [EnumMember]
        Urun_Grup_Ekleme_Cikartma_Islemi = urun_gruplari,
        [EnumMember]
        UserGrupDefinition = 136,
        [EnumMember]
        XFN_GENEL_GIDER_FATURA = genel_gider_fatura,
        [EnumMember]
        YetkilendirmeFonksiyonIslemleri = yetkilendirme,
        [EnumMember]
        basicdefinition = 139,
        [EnumMember]
        farma_firma_ilgili = 140,
        [EnumMember]
        hasta_cari_grubu = musteri_gruplari,
        [EnumMember]
        hasta_teshis_kodu_listesi = 142,
        [EnumMember]
        kampanya_list = kampanya,
        [EnumMember]
        mobile_servicestock = 144,
        [EnumMember]
        print_document_designer = yazici_dokuman_tasarimi,
        [EnumMember]
        purchase = alis,
        [EnumMember]
        ralsarel_tbl_cari_other = 147,
        /// <summary>
        /// 148 is the highest value. Many values have several names, and Enum.ToString on such a
        /// value returns one of them without saying which, so 1 may print as satis or as any other
        /// sales name.
        /// </summary>
        [EnumMember]
        ralsarel_tbl_hasta_recete = 148,
    }
}
