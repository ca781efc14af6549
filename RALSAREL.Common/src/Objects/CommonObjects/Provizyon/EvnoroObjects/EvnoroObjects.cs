/*
 * Declares the request and payload shapes for the calls grouped under region labels such as
 * RECETE_KAYIT, ICMAL_TOPLAM_LISTESI and FATURA_KAYIT. None of the classes holds logic; they hold
 * only settable members and two get-only values. Request types derive from RestBaseRequest and add
 * the query keys, often a cezaevi id and a Baslangic/Bitis date range. The *Data types are the
 * payloads that response classes such as ReceteKayitResponse wrap in a data member. Several types
 * reuse others by inheritance, so editing ReceteSorguRequest, ReceteListesiRequest, ReceteBase,
 * ReceteBaseIlac or UrunBilgiGetirData changes every subtype too.
 */
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Common.Objects.CommonObjects.Provizyon.EvnoroObjects
{
    #region Auth classes (Json common classes)

    /// <summary>
    /// Payload carried by AuthResponse.data. token and durum stay null and 0 until a response fills
    /// them.
    /// </summary>
    public class AuthData
    {
        public int eczaciID { get; set; }
        public string eczaciTCKN { get; set; }
        public string ad { get; set; }
        public string soyad { get; set; }
        public string email { get; set; }
        public string parola { get; set; }
        public double iskonto { get; set; }
        /// <summary>
        /// A single string rather than a list; this type does no splitting of it into cezaevi
        /// entries.
        /// </summary>
        public string cezaevleri { get; set; }
        public string token { get; set; }
        public int durum { get; set; }
    }
    #endregion

    #region CEZAEVI_LIMIT_SORGULAMA  request/response
    /// <summary>
    /// One row per cezaevi in EczaneLimitSorguResponse.data.
    /// </summary>
    public class EczaneLimitSorguData
    {
        public int cezaeviId { get; set; }
        public string cezaeviAdi { get; set; }
        /// <summary>
        /// siraNo and limitTutar are nullable, so an absent value stays null instead of reading as
        /// 0; check HasValue before doing arithmetic on them.
        /// </summary>
        public int? siraNo { get; set; }
        public string karsilayanEczane { get; set; }
        public decimal? limitTutar { get; set; }
    }

    #endregion

    #region EczaneCezaevleri  response
    /// <summary>
    /// Members use snake_case, unlike the camelCase of EczaneLimitSorguData, so mapping code cannot
    /// match the two by name even where both describe a cezaevi.
    /// </summary>
    public class EczaneCezaevleriListesiData
    {
        public int cezaevi_id { get; set; }
        public string adi { get; set; }
        public bool sirali_dagitim { get; set; }
    }

    #endregion

    #region ICMAL_TOPLAM_LISTESI  request/response
    /// <summary>
    /// The rate-suffixed members come in sets of amount, haric amount and _recete_sayisi count for
    /// the suffixes 20, 10, 18 and 8. The 18 and 8 members are declared interleaved, not grouped,
    /// and the toplam_hizmet breakdown has only 20 and 18 variants. Money here is double while the
    /// limit fields elsewhere are decimal?, and converting either way needs an explicit cast.
    /// </summary>
    public class IcmalToplamListesiData
    {
        public int icmal_id { get; set; }
        public System.DateTime icmal_tarih { get; set; }
        public double toplam_kamu_odenen { get; set; }
        public double toplam_iskonto_dusmus { get; set; }
        public double toplam_iskonto_kdv_dusmus { get; set; }
        public double toplam_iskonto { get; set; }
        public double toplam_kdv { get; set; }
        public double kdv20 { get; set; }
        public int kdv20_recete_sayisi { get; set; }
        public double kdv20haric { get; set; }
        public double kdv10 { get; set; }
        public int kdv10_recete_sayisi { get; set; }
        public double kdv10haric { get; set; }
        public double kdv18 { get; set; }
        public double kdv8 { get; set; }
        public double kdv18haric { get; set; }
        public double kdv8haric { get; set; }
        public int kdv8_recete_sayisi { get; set; }
        public int kdv18_recete_sayisi { get; set; }
        public double toplam_hizmet { get; set; }
        public double toplam_hizmet_kdv_arindirilmis { get; set; }
        public double toplam_hizmet_kdv20_arindirilmis { get; set; }
        public double toplam_hizmet_kdv18_arindirilmis { get; set; }
        public double toplam_hizmet_kdv { get; set; }
        public double toplam_hizmet_kdv18 { get; set; }
        public double toplam_hizmet_kdv20 { get; set; }
        public double toplam_fiyat_farki { get; set; }
        public double toplam_fatura_tutar { get; set; }
        public string aciklama { get; set; }
        public string cezaevi_adi { get; set; }
        /// <summary>
        /// onay is a bool and onay_durum a string; nothing in this type keeps the two consistent.
        /// </summary>
        public bool onay { get; set; }
        public string onay_durum { get; set; }
        public int recete_sayisi { get; set; }
        public int durum_detay { get; set; }
        public string vergi_kimlik_no { get; set; }
        public string mail_adres { get; set; }
        public double iskonto_fark { get; set; }
    }

    /// <summary>
    /// The keys are public fields rather than properties, unlike most requests here; keep that in
    /// mind when mapping members by reflection over properties.
    /// </summary>
    public class IcmalToplamListesiRequest : RestBaseRequest
    {
        public int CezaeviID;
        /// <summary>
        /// If never assigned, both dates stay at DateTime.MinValue.
        /// </summary>
        public System.DateTime Baslangic;
        public System.DateTime Bitis;
    }

    #endregion

    #region ICMAL_FATURA_KONTROL

    /// <summary>
    /// fatura_id plus independent bool flags, each false by default, and two explanation texts; the
    /// type itself does not relate one flag to another.
    /// </summary>
    public class IcmalFaturaData
    {
        public int fatura_id { get; set; }         
        public bool fatura_kayit { get; set; }         
        public bool fatura_recete_kayit { get; set; }         
        public bool fatura_tutar_kayit { get; set; }         
        public bool fatura_silme { get; set; }         
        public string aciklama { get; set; }         
        public bool fatura_detay_kayit { get; set; }         
        public string fatura_silme_aciklama { get; set; }             
    }
    #endregion

    #region ICMAL_KAYIT
    /// <summary>
    /// Same layout as IcmalFaturaData with icmal_ prefixes; the two classes are separate, so a
    /// change to one does not carry over.
    /// </summary>
    public class IcmalKayitData
    {         
        public int icmal_id { get; set; }         
        public bool icmal_kayit { get; set; }         
        public bool icmal_recete_kayit { get; set; }         
        public bool icmal_tutar_kayit { get; set; }         
        public bool icmal_silme { get; set; }         
        public string aciklama { get; set; }         
        public bool icmal_detay_kayit { get; set; }         
        public string icmal_silme_aciklama { get; set; }         
    }
    #endregion

    #region ICMAL_SIL
    public class IcmalSilData
    {         
        public int icmal_id { get; set; }         
        public bool icmal_silme { get; set; }         
        public string aciklama { get; set; }         
    }

    /// <summary>
    /// The key is the snake_case icmal_id, unlike the PascalCase keys of most other requests.
    /// </summary>
    public class IcmalSilRequest : RestBaseRequest
    {
        public int icmal_id { get; set; }
    }
    #endregion

    #region ICMAL_UPDATE request/response
    /// <summary>
    /// icmalReceteListe is null until assigned, and otomatikFaturaOlustur defaults to false. Each
    /// item carries only a ReceteID plus the RestBaseRequest members.
    /// </summary>
    public class IcmalKayitRequest : RestBaseRequest
    {
        public int cezaeviID { get; set; }
        public System.Collections.Generic.List<IcmalRecete> icmalReceteListe { get; set; }
        public bool otomatikFaturaOlustur { get; set; }
    }

    /// <summary>
    /// Adds nothing to ReceteSorguRequest, but a plain ReceteSorguRequest cannot be put into
    /// icmalReceteListe; an IcmalRecete must be created instead.
    /// </summary>
    public class IcmalRecete : ReceteSorguRequest
    {
    }


    #endregion
    #region ICMAL_FATURA
    /// <summary>
    /// Same shape as IcmalSilRequest but a distinct type, so one cannot be passed where the other
    /// is expected.
    /// </summary>
    public class IcmalFaturaRequest : RestBaseRequest
    {
        public int icmal_id { get; set; }
    }
    #endregion
    #region HUKUMLU_HAK_SAHIPLIGI request/response
    /// <summary>
    /// The class is spelled Sahibligi while its request and response use Sahipligi; search for both
    /// spellings. limit_tutar and girilen_tutar are nullable, as in ReceteKayitData.
    /// </summary>
    public class HukumluHakSahibligiData
    {
        public string hukumlu_tckn { get; set; }
        public string hukumlu_ad { get; set; }
        public string hukumlu_soyad { get; set; }
        public int cezaevi_id { get; set; }
        public string cezaevi { get; set; }
        public string il { get; set; }
        public string ilce { get; set; }
        public bool hakedis { get; set; }
        public bool cezaevi_sirali_dagitim { get; set; }
        public string sira_bilgisi { get; set; }
        public decimal? limit_tutar { get; set; }
        public decimal? girilen_tutar { get; set; }
    }
    public class HukumluHakSahipligiRequest : RestBaseRequest
    {
        /// <summary>
        /// A public field, not a property, like the keys of IcmalToplamListesiRequest.
        /// </summary>
        public string HukumluTCKN;
    }
    #endregion

    #region BaseRecete
    /// <summary>
    /// Base row for prescription listings. ReceteSorguResponse uses it directly and ReceteListeData
    /// extends it. Both lists start null, so readers must handle a null list as well as an empty
    /// one.
    /// </summary>
    public class ReceteBase
    {
        public int recete_id { get; set; }
        public string cezaevi_adi { get; set; }
        /// <summary>
        /// A DateTime here, but a string in ReceteFaturaListesiData and EczaneReceteleriData, so
        /// moving a date between them needs parsing or formatting.
        /// </summary>
        public System.DateTime recete_tarih { get; set; }
        public string recete_hekim_adsoyad { get; set; }
        public string recete_kurum { get; set; }
        public bool recete_fatura_durum { get; set; }
        public double recete_tutar { get; set; }
        public double recete_toplam_kamu_odenen { get; set; }
        public double recete_toplam_iskonto_dusmus { get; set; }
        public double recete_toplam_iskonto_kdv_dusmus { get; set; }
        public double recete_toplam_iskonto { get; set; }
        public double recete_toplam_kdv { get; set; }
        public double recete_toplam_fiyat_farki { get; set; }
        public int recete_onay_durum { get; set; }
        public bool recete_rapor { get; set; }
        public string recete_aciklama { get; set; }
        public string hukumlu_ad { get; set; }
        public string hukumlu_soyad { get; set; }
        public System.Collections.Generic.List<ReceteBaseIlac> receteIlacListe { get; set; }
        public System.Collections.Generic.List<ReceteBaseKarekod> receteKarekodListe { get; set; }
    }

    #endregion

    #region Base recete ilac
    /// <summary>
    /// Adds urun_adi to every ReceteBaseIlac member. C# allows this declaration to come before its
    /// base class.
    /// </summary>
    public class ReceteBaseIlacExtended : ReceteBaseIlac
    {
        public string urun_adi { get; set; }
    }
    #endregion

    #region FATURA_RECETE_LISTESI request/response
    public class ReceteFaturaListesiData
    {
        public int recete_id { get; set; }
        public string recete_no { get; set; }
        public string hukumlu_tckn { get; set; }
        public string hukumlu_ad_soyad { get; set; }
        public string recete_tarih { get; set; }
        public double toplam_kamu_odenen { get; set; }
        public double toplam_iskonto_dusmus { get; set; }
        public double toplam_iskonto_kdv_dusmus { get; set; }
        public double toplam_iskonto { get; set; }
        public double toplam_kdv { get; set; }
        public double toplam_fiyat_farki { get; set; }
        public int kdv_tipi { get; set; }
        public bool raporlu { get; set; }
        public double recete_tutar { get; set; }
        public double fatura_tutar { get; set; }
        /// <summary>
        /// ralsarel_satis_id and ralsarel_satis_bilgi are set separately; this type does not keep
        /// them pointing at the same sale.
        /// </summary>
        public int ralsarel_satis_id { get; set; }
        /// <summary>
        /// Get-only with an initializer, so every instance reads 15.00 and no caller can assign it.
        /// Changing the amount means editing this line and recete_hizmet_bedeli separately.
        /// </summary>
        public double hizmet_bedeli { get; } = 15.00;
        public DataBaseTypes.ralsarel_view_satis_liste ralsarel_satis_bilgi { get; set; }

    }
    /// <summary>
    /// Inherits Baslangic and Bitis from ReceteListesiRequest and adds only CezaeviID.
    /// </summary>
    public class ReceteFaturaListesiRequest : ReceteListesiRequest
    {
        public int CezaeviID { get; set; }
    }

    #endregion

    #region FATURA_RECETE_TOPLAM request/response
    /// <summary>
    /// Plain totals; nothing here makes toplam equal kdv_haric_toplam_tutar plus kdv.
    /// </summary>
    public class ReceteFaturaToplamBilgisiData
    {
        public int recete_sayisi { get; set; }
        public double fiyat_farki { get; set; }
        public double eczaci_iskonto { get; set; }
        public double kdv { get; set; }
        public double kdv_haric_toplam_tutar { get; set; }
        public double toplam { get; set; }
    }
    /// <summary>
    /// Declares no members of its own and gets them all from FaturaToplamListesiRequest.
    /// </summary>
    public class ReceteFaturaToplamBilgisiRequest : FaturaToplamListesiRequest
    {
    }

    #endregion

    #region Base recete ilac 
    /// <summary>
    /// doz_miktar is double while ReceteKayitRequestIlac.DozMiktari is decimal, so copying needs an
    /// explicit cast. Casting NaN or an out-of-range double to decimal throws OverflowException.
    /// </summary>
    public class ReceteBaseIlac
    {
        public int recete_id { get; set; }
        public string barkod { get; set; }
        public int adet { get; set; }
        public int periyot { get; set; }
        public string periyot_tipi { get; set; }
        public int doz_adet { get; set; }
        public double doz_miktar { get; set; }
        public int form_tip { get; set; }
        public int form_miktar { get; set; }
        public string esdeger_kodu { get; set; }
        public double psf { get; set; }
        public int kdv { get; set; }
        public double fiyat_farki { get; set; }
        public double odenen { get; set; }
        public double iskonto { get; set; }
        public double iskontolu { get; set; }
        public double kdv_2 { get; set; }
        public double fiyat_farki_toplam { get; set; }
        /// <summary>
        /// Non-nullable DateTime values, so an unset date reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public System.DateTime alim_tarihi { get; set; }
        public System.DateTime bitis_tarihi { get; set; }
    }
    #endregion

    #region Base recete karekod
    /// <summary>
    /// snake_case counterpart of ReceteKayitRequestKarekod with the same five values plus
    /// recete_id.
    /// </summary>
    public class ReceteBaseKarekod
    {
        public int recete_id { get; set; }
        public string karekod { get; set; }
        public string its_yanit_kodu { get; set; }
        public string its_bildirim_id { get; set; }
        public string its_yanit { get; set; }
        public string bildirim_sekli { get; set; }
    }
    #endregion

    #region RECETE_KAYIT_SIL request/response
    public class ReceteKayitSilData
    {
        public int recete_id { get; set; }
        public string aciklama { get; set; }
    }
    public class ReceteKayitSilRequest : RestBaseRequest
    {
        public int recete_id { get; set; }
    }

    #endregion

    #region RECETE_KAYIT request/response

    /// <summary>
    /// Prescription header shared by ReceteKayitRequest and MajistralReceteKayitRequest.
    /// </summary>
    public class ReceteKayit
    {
        /// <summary>
        /// Each new instance starts at 6, and an assigned value replaces it.
        /// </summary>
        public int OtomasyonId { get; set; } = 6; // sabit gelenler

        public string ReceteNo { get; set; }

        public string Rkn { get; set; }

        public string HekimAdSoyad { get; set; }
        public string Kurum { get; set; }

        public string TCKN { get; set; }

        public System.DateTime ReceteTarih { get; set; }

        public bool Rapor { get; set; }

        /// <summary>
        /// Nothing here requires MajistralKod to be set when Majistral is true, or empty when it is
        /// false.
        /// </summary>
        public bool Majistral { get; set; }

        public string MajistralKod { get; set; }
    }

    /// <summary>
    /// The bool flags default to false, and the nullable limit values stay null when absent.
    /// </summary>
    public class ReceteKayitData
    {
        public int recete_id { get; set; }

        public bool recete_kayit { get; set; }

        public bool recete_ilac_kayit { get; set; }

        public bool recete_karekod_kayit { get; set; }

        public bool recete_kontrol { get; set; }

        public bool recete_kayit_silme { get; set; }

        public string aciklama { get; set; }

        public string silme_aciklama { get; set; }

        public decimal? limit_tutar { get; set; }
        public decimal? girilen_tutar { get; set; }
    }

    /// <summary>
    /// Combines the header with line and karekod lists; all three are null until assigned.
    /// </summary>
    public class ReceteKayitRequest : RestBaseRequest
    {
        public ReceteKayit Recete { get; set; }
        public System.Collections.Generic.List<ReceteKayitRequestIlac> ReceteIlac { get; set; }
        public System.Collections.Generic.List<ReceteKayitRequestKarekod> ReceteKarekod { get; set; }
    }

    public class ReceteKayitRequestIlac
    {
        public string Barkod { get; set; }

        public int Adet { get; set; }

        public int Periyot { get; set; }

        public string PeriyotTipi { get; set; }

        public int DozAdeti { get; set; }

        public decimal DozMiktari { get; set; }

        /// <summary>
        /// PeriyotTipi and PeriyotTipID are set independently, and no code here derives one from
        /// the other.
        /// </summary>
        public int PeriyotTipID { get; set; }

        public string ReceteBarkod { get; set; }
    }

    public class ReceteKayitRequestKarekod
    {
        public string Karekod { get; set; }

        public string ITSYanitKodu { get; set; }

        public string ITSBildirimID { get; set; }

        public string ITSYanit { get; set; }

        public string BildirimSekli { get; set; }
    }
    #endregion

    #region RECETE_LISTESI request/response
    /// <summary>
    /// Extends ReceteBase with hasta_adi and eczaci_iskonto.
    /// </summary>
    public class ReceteListeData : ReceteBase
    {
        /// <summary>
        /// Hides the inherited recete_rapor. Code holding the object as ReceteBase reads and writes
        /// the base property, which is a separate value.
        /// </summary>
        public bool recete_rapor { get; set; }
        public string hasta_adi { get; set; }
        public double eczaci_iskonto { get; set; }
    }
    /// <summary>
    /// Both dates default to DateTime.MinValue when not assigned.
    /// </summary>
    public class ReceteListesiRequest : RestBaseRequest
    {
        public System.DateTime Baslangic { get; set; }
        public System.DateTime Bitis { get; set; }
    }

    #endregion

    #region RECETE_SORGULA request/response
    /// <summary>
    /// Base of IcmalRecete and FaturaRecete, so a member added here appears in every item of
    /// icmalReceteListe and FaturaReceteListe.
    /// </summary>
    public class ReceteSorguRequest : RestBaseRequest
    {
        public int ReceteID { get; set; }
    }
    #endregion
    #region Majistral recete temelleri
    public class MajistralReceteKayitRequest : RestBaseRequest
    {
        public ReceteKayit Recete { get; set; }
        /// <summary>
        /// Separate from Recete.MajistralKod; nothing keeps the two values equal.
        /// </summary>
        public string majistral_kod { get; set; }
    }
    #endregion

    #region KAREKODSUZ_URUN_LISTESI request/response
    /// <summary>
    /// Same members as UrunBilgiGetirData, under its own name.
    /// </summary>
    public class KarekodsuzUrunListesiData : UrunBilgiGetirData
    {
    }
    #endregion

    #region URUN_LISTESI request/response
    /// <summary>
    /// The price fields are strings, so they must be parsed, with attention to culture, before any
    /// arithmetic.
    /// </summary>
    public class UrunBilgiGetirData
    {
        public string barkod { get; set; }
        public string adi { get; set; }
        public string fiyat_detay { get; set; }
        public string esdeger_kodu { get; set; }
        public string odenme_durumu { get; set; }
        public string kamu_odenen { get; set; }
        public string fiyat_farki { get; set; }
    }
    public class UrunBilgiGetirRequest : RestBaseRequest
    {
        public string Barkod { get; set; }
    }
    #endregion

    #region FATURA_KAYIT request/response
    public class FaturaSilData
    {
        public int fatura_id { get; set; }
        public bool fatura_silme { get; set; }
        public string aciklama { get; set; }
    }

    public class FaturaSilRequest : RestBaseRequest
    {
        public int fatura_id { get; set; }
    }

    #endregion

    #region ECZANE_CEZAEVLERI request/response
    /// <summary>
    /// Adds the cezaevi list to the aciklama and status it inherits from EvnoroBaseResponse.
    /// </summary>
    public class EczaneCezaevleriListesiResponse : EvnoroBaseResponse
    {
        public System.Collections.Generic.List<EczaneCezaevleriListesiData> data { get; set; }
    }

    #endregion

    #region ECZANE_RECETELERI request/response
    public class EczaneReceteleriData
    {
        public int recete_id { get; set; }
        public string recete_no { get; set; }
        public string recete_tarih { get; set; }
        public string hekim_ad_soyad { get; set; }
        public string kurum { get; set; }
        public bool aktif { get; set; }
        public string hukumlu_ad_soyad { get; set; }
        public string eczane_ad_soyad { get; set; }
        public double iskonto_orani { get; set; }
        public double recete_tutar { get; set; }
        public int recete_onay_durum { get; set; }
        public bool recete_fatura_durum { get; set; }
        public double fatura_tutar { get; set; }
        /// <summary>
        /// Same fixed 15.00 as ReceteFaturaListesiData.hizmet_bedeli, but a separate literal, so
        /// the two can drift apart.
        /// </summary>
        public double recete_hizmet_bedeli { get; } = 15.00;
    }
    public class EczaneReceteleriRequest : RestBaseRequest
    {
        public int CezaeviID { get; set; }
        public System.DateTime Baslangic { get; set; }
        public System.DateTime Bitis { get; set; }
    }

    #endregion

    #region FATURA_KAYIT request/response
    public class FaturaKayitData
    {
        public int fatura_id { get; set; }
        public bool fatura_kayit { get; set; }
        public bool fatura_recete_kayit { get; set; }
        public bool fatura_silme { get; set; }
        public string aciklama { get; set; }
    }

    /// <summary>
    /// Same pattern as IcmalKayitRequest without the automatic invoice flag; FaturaReceteListe is
    /// null until assigned.
    /// </summary>
    public class FaturaKayitRequest : RestBaseRequest
    {
        public int CezaeviID { get; set; }
        public System.Collections.Generic.List<FaturaRecete> FaturaReceteListe { get; set; }
    }

    public class FaturaRecete : ReceteSorguRequest
    {
    }

    #endregion
}
