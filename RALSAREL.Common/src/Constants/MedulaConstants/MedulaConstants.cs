/*
 * Holds Medula field-name keys, message texts and login form keys, along with URLs built from
 * configuration. MedulaUrls.MainUrl comes from the TEST_MEDULA app setting when that is present,
 * otherwise from a fixed host, and the other URLs are concatenated onto it. MedulaNewVersion,
 * which defaults to true, chooses between two login layouts: it selects the login post template,
 * the field keys, the login pages and the XML file name. The MedulaConstants key fields read the
 * flag once, during static initialization, while the MedulaUrls getter properties read it on every
 * access, so changing the flag later affects only the getters.
 */
using System.Configuration;

namespace RALSAREL.Common.Constants.MedulaConstants
{
    public static class MedulaConstants
    {
        #region Alan İsimleri
        /// <summary>
        /// Some values differ from their identifiers: eReceteNo holds a hyphen, the KatPayi keys
        /// hold parentheses, and KDV8 and KDV18 hold other digits. The string value is the key
        /// text, not the name.
        /// </summary>
        public const string icd10 = "icd10";
        public const string ilaclar = "ilaclar";
        public const string majistraller = "majistraller";
        public const string tanilar = "tanilar";
        public const string barkod = "barkod";
        public const string adi = "adi";
        public const string adet = "adet";
        public const string yazilanadet = "yazilanadet";
        public const string eraporno = "eraporno";
        public const string doz0 = "doz0";
        public const string doz1 = "doz1";
        public const string periyot0 = "periyot0";
        public const string periyot1 = "periyot1";
        public const string verilebilecegi = "verilebilecegi";
        public const string rapor = "rapor";
        public const string tutar = "tutar";
        public const string fark = "fark";
        public const string kalemEczaneFark = "KalemEczaneFark";
        public const string ReceteSahibiTC = "ReceteSahibiTC";
        public const string TeslimAlanTC = "TeslimAlanTC";
        public const string ReceteSahibiAdi = "ReceteSahibiAdi";
        public const string ReceteSahibiSoyAdi = "ReceteSahibiSoyAdi";
        public const string TeslimAlanAdi = "TeslimAlanAdi";
        public const string TeslimAlanSoyAdi = "TeslimAlanSoyAdi";
        public const string KapsamKurum = "KapsamKurum";
        public const string KapsamTip = "KapsamTip";
        public const string ProvizyonTipi = "ProvizyonTipi";
        public const string ProtokolNo = "ProtokolNo";
        public const string TesisKodu = "TesisKodu";
        public const string ReceteTarihi = "ReceteTarihi";
        public const string IlacAlimTarihi = "IlacAlimTarihi";
        public const string eReceteNo = "e-ReceteNo";
        public const string ReceteTuru = "ReceteTuru";
        public const string ReceteAltTuru = "ReceteAltTuru";
        public const string HastaTuru = "HastaTuru";
        public const string DipTescNo = "DipTescNo";
        public const string DoktorTip = "DoktorTip";
        public const string DrDipNo_DipTescNo = "DrDipNo_DipTescNo";
        public const string DrAd = "DrAd";
        public const string DrSoyad = "DrSoyad";
        public const string Brans = "Brans";
        public const string Sertifika = "Sertifika";
        public const string RecKatPayiElden = "RecKatPayi(Elden)";
        public const string RecKatPayiMaastan = "RecKatPayi(Maastan)";
        public const string MuaKatPayiElden = "MuaKatPayi(Elden)";
        public const string MuaKatPayiMaastan = "MuaKatPayi(Maastan)";
        public const string EczIndirimTutari = "EczIndirimTutari";
        public const string IlKatPayiTutari = "IlKatPayiTutari";
        public const string FiyatFarki = "FiyatFarki";
        public const string KDV8 = "10KDV";
        public const string ToplamTutar = "ToplamTutar";
        public const string KDV18 = "20KDV";
        public const string OdenecekTutar = "OdenecekTutar";
        public const string HastaninEczaneyeOdeyecegiToplamTutar = "HastaninEczaneyeOdeyecegiToplamTutar";
        public const string ReceteNo = "ReceteNo";
        public const string ReceteTutarlariYanUyari = "ReceteTutarlariYanUyari";
        public const string ReceteSahibiCinsiyet = "ReceteSahibiCinsiyet";
        public const string KatilimPayindanMuafmi = "KatilimPayindanMuafmi";
        public const string ReceteSahibiDogumTarihi = "ReceteSahibiDogumTarihi";

        public const string KdvOrani = "KdvOrani";

        /// <summary>
        /// The value of Kadin contains the non-ASCII letter ı, so any text compared with it must
        /// keep that character intact.
        /// </summary>
        public const string Kadin = "Kadın";
        public const string Erkek = "Erkek";

        public const string TekilKatilimPayi = "TekilKatilimPayi";

        public const string FaturaTuru = "FaturaTuru";
        public const string SutKodu = "SutKodu";
        public const string SutAdi = "SutAdi";
        public const string MalzemeGrubu = "MalzemeGrubu";
        public const string KullanimYeri = "KullanimYeri";
        public const string KdvsizTutar = "KdvsizTutar";
        public const string UTSSonlanmaDurumu = "UTSSonlanmaDurumu";

        #endregion

        #region Reçete Mesajlar
        /// <summary>
        /// A three-digit code string, so the leading zeros are kept; parsing "001" as a number
        /// gives 1.
        /// </summary>
        public const string UyariKoduYok = "001";
        public const string ReceteMesajKayitTamamlandi = "Kayıt tamamlandı. Reçete numarası :";
        public const string ReceteMesajKarekodIptal = "Karekod bilgileri iptal edildi.";
        public const string ReceteMesajReceteSilindi = "nolu reçete silindi.";
        public const string ReceteMesajKarekodITSCekildi = "Karekod bilgileri İTS'den çekildi.";
        public const string ReceteMesajKarekodIEGMCekildi = "Karekod bilgileri IEGM sisteminden çekildi.";
        public const string ReceteMesajKarekodITSSistemindenCekildi = "Karekod bilgileri ITS sisteminden çekildi.";
        #endregion

        #region İlaç Tipi Mesajları
        public const string MajistralIlacText = "Majistral İlaç";
        public const string YabanciIlacBarkodPrefix = "1111111";
        #endregion

        #region Kullanıcı Adı ve Şifre Yapısı ve Güvenlik Kodu Parametre Formatı

        /// <summary>
        /// Shared form id that prefixes the new-layout keys below, which are built from it.
        /// SecurityNewRaw repeats this id as literal text, so changing mainSyntax does not change
        /// that template.
        /// </summary>
        public const string mainSyntax = "j_id_jsp_2072829783_2";
        /// <summary>
        /// Form-encoded template whose {0}, {1} and {2} fill j_username, j_password and
        /// guvenlikNumarasi, in that order.
        /// </summary>
        private const string SecurityOldRaw = "j_username={0}&j_password={1}&guvenlikNumarasi={2}&kvkkTaahhut=check";
        /// <summary>
        /// New-layout counterpart with the same placeholder order; it also sets kvkkTaahhut to true
        /// and adds the button and submit fields.
        /// </summary>
        private static string SecurityNewRaw = "j_id_jsp_2072829783_2:text1={0}&j_id_jsp_2072829783_2:secret1={1}&j_id_jsp_2072829783_2:j_id_jsp_2072829783_5={2}&j_id_jsp_2072829783_2:kvkkTaahhut=true&j_id_jsp_2072829783_2:button1=GirişYap&j_id_jsp_2072829783_2_SUBMIT=1";

        /// <summary>
        /// Chosen once, during static initialization. SecurityNewRaw must stay declared above this
        /// line, because static field initializers run in textual order and one declared later
        /// would still be null here.
        /// </summary>
        public static string SecurityRaw = MedulaUrls.MedulaNewVersion ? SecurityNewRaw : SecurityOldRaw;

        /// <summary>
        /// Each key pairs a new-layout name built from mainSyntax with the old plain name. For
        /// example, with the flag true userNameKey becomes j_id_jsp_2072829783_2:text1; otherwise
        /// it is j_username.
        /// </summary>
        public static string userNameKey = MedulaUrls.MedulaNewVersion ? mainSyntax + ":text1" : "j_username";
        public static string passwordKey = MedulaUrls.MedulaNewVersion ? mainSyntax + ":secret1" : "j_password";
        public static string secCodeKey = MedulaUrls.MedulaNewVersion ? mainSyntax + ":j_id_jsp_2072829783_5" : "guvenlikNumarasi";
        public static string kvkkTaahhutKey = MedulaUrls.MedulaNewVersion ? mainSyntax + ":kvkkTaahhut" : "kvkkTaahhut";
        /// <summary>
        /// Unlike the keys above, it does not use mainSyntax; it only switches between two class
        /// names.
        /// </summary>
        public static string buttonClassKey = MedulaUrls.MedulaNewVersion ? "commandExButton" : "button";

        #endregion
    }

    /// <summary>
    /// Static field initializers run in textual order, so MainUrl must stay above
    /// MainUrlWithEczane, and that above every field built from it. If one moved down,
    /// concatenating with null would give just the suffix, such as "/eczane".
    /// </summary>
    public static class MedulaUrls
    {
        /// <summary>
        /// An absent or empty TEST_MEDULA setting falls back to the fixed host, and any non-empty
        /// value is used verbatim. A trailing slash in the setting yields "//eczane" in the derived
        /// URLs.
        /// </summary>
        public static readonly string MainUrl = string.IsNullOrEmpty(ConfigurationManager.AppSettings["TEST_MEDULA"]) ? "https://medeczane.sgk.gov.tr" : ConfigurationManager.AppSettings["TEST_MEDULA"];
        public static string MainUrlWithEczane = MainUrl + "/eczane";
        public static readonly string RxSutKontrolUrl = "https://sut-kontrol.example";

        public static bool MedulaNewVersion { get; set; } = true;

        public static string loginPageReferer = MainUrlWithEczane;
        public static string loginPage2 = MainUrlWithEczane + "/login.jsp";
        public static string loginPage3 = MainUrlWithEczane + "/faces/login.jsp";

        /// <summary>
        /// With the flag true, loginPageDirect is the faces login page and loginPageReDirect the
        /// plain one; with false the two swap.
        /// </summary>
        public static string loginPageDirect
        {
            get => MedulaNewVersion ? loginPage3 : loginPage2;
        }

        public static string loginPageReDirect
        {
            get => MedulaNewVersion ? loginPage2 : loginPage3;
        }

        private static string servletPath = "/SayiUretenImageYeniServlet";

        public static string servlet
        {
            get => MainUrlWithEczane + servletPath;
        }

        public static string listPageReferer = MainUrlWithEczane + "/faces/index.jsp";

        private static string mxmlOldPath = "m-old.xml";
        private static string mxmlNewPath = "m.xml";
        /// <summary>
        /// Returns only a relative file name: m.xml for the new layout, m-old.xml for the old.
        /// </summary>
        public static string mXmlPath { get => MedulaNewVersion ? mxmlNewPath : mxmlOldPath; }
    }
}
