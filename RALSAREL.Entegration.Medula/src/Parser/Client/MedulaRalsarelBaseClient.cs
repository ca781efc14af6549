/*
 * Drives a session against the Medula web application by posting JSF forms and scraping the
 * returned HTML, then turns each scraped prescription into a stored bill. Every request goes
 * through PageRequest, which refreshes the shared CSRT and ViewState tokens and LatestPage from
 * the reply, so the next form post carries the tokens of the page the server last rendered.
 * LoginAc has to run first: it creates MedulaClient and the MainParser in Mp and seeds those
 * tokens. After that a query page is opened and each prescription is looked up with _sorguYap. The
 * sub-page helpers each click a button, parse the reply and post "Geri Dön" to return to the
 * prescription page.
 */
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Constants.MedulaConstants;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Entegration.Medula.Client;
using RALSAREL.Entegration.Medula.Exceptions;
using RALSAREL.Entegration.Medula.Helper;
using RALSAREL.Entegration.Medula.Helper.BaseHelpers;
using RALSAREL.Entegration.Medula.Helper.Model;
using RALSAREL.Entegration.Track;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;

namespace RALSAREL.Entegration.Medula.Parser.Client
{
    /// <summary>
    /// Holds the session state that every request method reads and overwrites: tokens, the shared
    /// parser, hidden-field lists and the result lists. None of it is guarded by locks, so the
    /// calls on one instance have to run one after another.
    /// </summary>
    public class MedulaRalsarelBaseClient
    {
        #region Variables

        /// <summary>
        /// Static logger shared by all instances, keyed to the declaring class found through
        /// reflection.
        /// </summary>
        protected static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Element id whose presence in a reply is taken as proof that a prescription detail page
        /// loaded; ReceteleriAktar, ReceteUyariKoduAl, ReceteKontrol and ReceteDetayAl all test for
        /// it.
        /// </summary>
        public const string ReceteNoHtmlCode = "f:t13";
        /// <summary>
        /// Set true when ReceteSorguSayfasiAc fails, when ReceteUyariKoduAl fails to log in twice,
        /// and when ReceteleriAktar cannot log in; nothing in this class sets it back to false, so
        /// a reused instance keeps reporting the failure.
        /// </summary>
        public bool loginFailed = false;
        public bool optFailed = false;
        /// <summary>
        /// Written by ReceteDetayAl with the index of the prescription being read, -1 before the
        /// first one.
        /// </summary>
        public int listeReceteIndex = 0;
        /// <summary>
        /// When true and the prescription is already ended (rx.isEnded), KKAL cancels the QR
        /// finalization before reading the codes and finalizes again afterwards; when false the
        /// codes are read without touching the finalization.
        /// </summary>
        public bool KkAktarim = true;
        protected bool AddRxbi = false;
        protected bool addRxbi = false;  // diğer inherit sınıflar üzerinde error almamak için.
        /// <summary>
        /// Used by ReceteleriAktar to look up the stored patient by TCKN.
        /// </summary>
        private MedulaClientFunction _medulaClientFunction;

        protected faturaturleri Ft;
        /// <summary>
        /// Set true at the start of ReceteleriAktar, ReceteKontrol and ReceteDetayAl and tested
        /// before every package and every prescription; setting it false from outside stops the
        /// loops at the next check, and ReceteleriAktar then queues what it did not reach.
        /// </summary>
        public bool CanCountinue = false;
        /// <summary>
        /// Gets the prescriptions ReceteleriAktar saved with a usable bill id. This list and
        /// RxListAktarilmayan are not created in this class, so both must be assigned before
        /// ReceteleriAktar runs.
        /// </summary>
        public List<rx> RxList;
        /// <summary>
        /// Prescriptions that could not be read or saved, or that failed the post-save check;
        /// because that check runs after RxList.Add, an entry can be in both lists.
        /// </summary>
        public List<rx> RxListAktarilmayan;
        /// <summary>
        /// Numbers left for a later attempt; recreated at the start of ReceteleriAktar,
        /// ReceteKontrol and ReceteDetayAl, so each run reports only its own leftovers.
        /// </summary>
        public List<string> RxListKuyruktaKalanlar;
        public List<rxBasicInfo> BasixRxList;
        /// <summary>
        /// The last non-null reply, kept by PageRequest; rxGeriGel reads the hidden fields of this
        /// page to post its Geri Dön.
        /// </summary>
        protected RalsarelMedulaResponse LatestPage;
        /// <summary>
        /// A new instance is created on every LoginAc call.
        /// </summary>
        public MedulaClient MedulaClient;
        public string UName;
        public string UPass;
        /// <summary>
        /// Position of the package and prescription ReceteleriAktar reached, -1 before the first
        /// one; KalanReceteleriKuyrugaAl and the final sweep use them to decide which numbers still
        /// need queueing.
        /// </summary>
        int _paketIndex = -1;
        int _listeReceteIndex = -1;

        /// <summary>
        /// CSRT token and JSF ViewState copied from the latest page by SetSessionBilgi; form posts
        /// send them back, so they must come from the page the post is aimed at.
        /// </summary>
        public string Csrt;
        /// <summary>
        /// Holds the same value as ViewState after every SetSessionBilgi call.
        /// </summary>
        public string CurrentViewState;
        public string ViewState;

        protected page PageListingConfirm;
        protected page PageListingConfirm2;
        protected page PageRxConfirm;
        /// <summary>
        /// Shared MainParser; every use calls SetParser with a page first, because the methods here
        /// point it at different pages in turn. KKAL, ReceteUyariKoduAl and rxGeriGel build their
        /// own parser and leave the page loaded here alone.
        /// </summary>
        protected MainParser Mp;

        #region Targets

        /// <summary>
        /// Parser targets for the CSRT and ViewState values. This file assigns only
        /// RaporDetayGeriGit, MajistralDetayGeriGit and TargetMajistralDetay, in the parameterless
        /// constructor; the other targets and catalogs here have to be set before the methods that
        /// read them run.
        /// </summary>
        protected target TargetCsrt;
        protected target TargetViewState;
        protected targetpack TargetpackRapor;
        protected catalog TargetRapor;
        protected catalog TargetRaporDetay;
        protected catalog TargetMajistralDetay;
        /// <summary>
        /// Yields the hidden form fields of a prescription page; those fields are the base of every
        /// button post made on that page.
        /// </summary>
        protected catalog IleriGeriGit;
        protected catalog RaporDetayGeriGit;
        protected catalog MajistralDetayGeriGit;
        /// <summary>
        /// Parses the QR-code page in KKAL; its first field is expected to be form1:textarea1
        /// holding the codes.
        /// </summary>
        protected catalog KkGeriDon;
        /// <summary>
        /// Yields the prescription itself as an rx when run on a detail page.
        /// </summary>
        protected catalog RxCatalog;
        protected catalog Erecete;
        protected targetpack TargetpackRecetelist;
        protected targetpack TargetpackPaging;
        protected targetpack TargetpackPagingIlaclar;
        protected targetpack TargetpackIlaclar;
        protected targetpack TargetpackIlacSorgu;

        protected bool IsListEnded = false;

        #endregion

        #region Options

        /// <summary>
        /// Hidden fields of the current prescription page. CreateFormUrlEncodedList builds each
        /// button post on that page from it, so it must be refreshed every time a new prescription
        /// page is opened.
        /// </summary>
        protected List<NameValue> RxIleriGeriList;
        /// <summary>
        /// Hidden fields of the report-detail and majistral-detail pages, used only to post their
        /// Geri Dön.
        /// </summary>
        protected List<NameValue> RxRaporDetayGeriList;
        protected List<NameValue> RxMajistralDetayGeriList;
        protected RalsarelEnum.KarekodDurum KkDurum;

        /// <summary>
        /// Options read by ReceteleriAktar: fetch reports, report details (inside _raporlariAl),
        /// insert unmatched products, fetch old medicines, and re-save a prescription before
        /// reading it.
        /// </summary>
        public bool RaporlariAktar = false;
        public bool RaporDetayAl = false;
        public bool UrunleriAktar = false;
        public bool EskiIlaclariAktar = false;
        public bool ReceteleriYenidenKaydet = false;

        #endregion

        protected string Donem;
        protected string Gun;

        #endregion

        #region Constructors

        /// <summary>
        /// Loads three catalogs from MedulaStatic.Objects by key; each as cast leaves its field
        /// null if the stored object has another type. UName, UPass and MedulaOcrObject stay unset,
        /// so they must be assigned before LoginAc.
        /// </summary>
        public MedulaRalsarelBaseClient() {
            RaporDetayGeriGit = MedulaStatic.Objects["raporDetayGeriGit"] as catalog;
            MajistralDetayGeriGit = MedulaStatic.Objects["majistralDetayGeriGit"] as catalog;
            TargetMajistralDetay = MedulaStatic.Objects["patient_majistral_detail"] as catalog;
            _medulaClientFunction = new MedulaClientFunction();
        }

        /// <summary>
        /// Keeps the credentials and OCR object that LoginAc needs; unlike the parameterless
        /// constructor it does not load the report-detail and majistral catalogs.
        /// </summary>
        public MedulaRalsarelBaseClient(string uName, string uPass, MedulaOcrObject medulaOcrObject)
        {
            _medulaClientFunction = new MedulaClientFunction();

            UName = uName;
            UPass = uPass;
            MedulaOcrObject = medulaOcrObject;
        }
        /// <summary>
        /// Set by LoginAc when the landing page has a form1:hiddenOdak field, otherwise null;
        /// ReceteSorguSayfasiAc sends it back.
        /// </summary>
        private string HiddenOdak;
        private const string VALUE_UYARI_KODU_YOK = "Uyarı Kodu Yok";
        /// <summary>
        /// Page messages kept in entity-encoded form because they are matched against undecoded
        /// page text: the first by _eskiIlaclariAl against a message node's inner text, the second
        /// by _muayeneDetayAl against the raw reply.
        /// </summary>
        private const string MedulaMesajEskiIlacKisit = "Ki&#351;inin kullanmakta oldu&#287;u ila&#231;larla ilgili bilgi almak i&#231;in, re&#231;ete kontrollerinizin yap&#305;ld&#305;&#287;&#305; Kurumumuz ilgili Sa&#287;l&#305;k Sosyal G&#252;venlik Merkez M&#252;d&#252;rl&#252;&#287;&#252;ne ba&#351;vurunuz.";
        private const string MedulaMesajKisiKaydiYok = "Ki&#351;i kayd&#305; bulunamad&#305;.";
        #endregion

        #region LoginMetods

        /// <summary>
        /// Logs in and returns the landing page, or null on any failure; exceptions are logged and
        /// swallowed here. If MedulaOcrObject.HtmlForViewState already holds the login form, its
        /// tokens are taken from that HTML and LoginYap posts the form; otherwise
        /// MedulaClient.LoginProcess runs the login with the just-cleared ViewState. Either way the
        /// tokens are then read from the landing page so the next post matches it.
        /// </summary>
        public RalsarelMedulaResponse LoginAc() {
            log.Debug("[LoginAc]");
            RalsarelMedulaResponse pageLastResponse = new RalsarelMedulaResponse();
            try {
                RalsarelAyarlarKeyValue eczaneAyarlari = EczaneAyarlari.Ayarlar;
                // A missing consent setting throws, and the catch below turns that into a null
                // result.
                if (!eczaneAyarlari.eczane_medula_kvkk_onay) {
                    throw new Exception("medula login işleminde KVKK onayı bulunmamaktadır. ");
                }

                // A new client and emptied tokens on every call, so a retried login does not reuse
                // tokens of an earlier page.
                MedulaClient = new MedulaClient(MedulaOcrObject);
                Csrt = "";
                ViewState = "";

                RalsarelMedulaResponse pageFirstResponse = new RalsarelMedulaResponse();

                pageFirstResponse.ResPageData = MedulaOcrObject.HtmlForViewState;

                // The login form id in the supplied HTML decides the route; SetSessionBilgi needs
                // Mp, so the parser is created just before it.
                if (!string.IsNullOrEmpty(pageFirstResponse.ResPageData) && pageFirstResponse.ResPageData.Contains("j_id_jsp_2072829783_2"))
                {
                    Mp = new MainParser();
                    SetSessionBilgi(pageFirstResponse);
                    pageLastResponse = LoginYap(UName, UPass, MedulaOcrObject.OcrCode);
                }
                else
                {
                    pageLastResponse = MedulaClient.LoginProcess(UName, UPass, MedulaOcrObject.OcrCode, ViewState);
                }
                // This check sees a null from LoginProcess; LoginYap returns a response object
                // even when its request failed.
                if (pageLastResponse == null) {
                    return null;
                }

                Mp = new MainParser(pageLastResponse.ResPageData, RalsarelEnum.LoadType.HTML);

                var html = pageLastResponse.ResPageData;

                var doc = new HtmlDocument();
                doc.LoadHtml(html);
                HiddenOdak = null;
                // The value is the current time plus 180000 ms (180 s), as milliseconds since the
                // Unix epoch: a moment 1,700,000,000,000 ms after the epoch gives "1700000180000".
                if (doc.GetElementbyId("form1:hiddenOdak") != null)
                {

                    var date = DateTime.Now;
                    var newDate = date.AddMilliseconds(180000); //2masaüstüyle uyumlu olması için 180sn yapıldı
                    var unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    var milliseconds = (long)(newDate.ToUniversalTime() - unixEpoch).TotalMilliseconds;
                    HiddenOdak = milliseconds.ToString();
                    log.Debug(" HiddenOdak:" + HiddenOdak);
                }

                Thread.Sleep(50);

                // Indexing [0] throws when no CSRT value is found, and the catch then returns
                // null. The parser is reloaded before the ViewState lookup, as SetSessionBilgi
                // also does.
                Csrt = Mp.processTarget(TargetCsrt, "", "", "")[0].Value;

                Mp.SetParser(pageLastResponse.ResPageData, RalsarelEnum.LoadType.HTML);
                // A page without a ViewState value is treated as a failed login.
                if (Mp.processTarget(TargetViewState, "", "", "").Count == 0) {
                    return null;
                }

                ViewState = Mp.processTarget(TargetViewState, "", "", "")[0].Value;

            }
            catch (Exception exc) {
                log.Error("LoginAc Exception", exc);
                return null;
            }
            return pageLastResponse;
        }

        /// <summary>
        /// Posts the login form with user, password, OCR code, consent flag and the ViewState taken
        /// from the form page; the field names belong to the form LoginAc found in the supplied
        /// HTML. Errors are logged and the empty response created first is returned.
        /// </summary>
        protected virtual RalsarelMedulaResponse LoginYap(string userName, string userPass, string userOCr)
        {
            RalsarelMedulaResponse pageData = new RalsarelMedulaResponse();
            try {
                List<NameValue> values = new List<NameValue>();
                values.Add(new NameValue("j_id_jsp_2072829783_2:text1", userName));
                values.Add(new NameValue("j_id_jsp_2072829783_2:secret1", userPass));
                values.Add(new NameValue("j_id_jsp_2072829783_2:j_id_jsp_2072829783_5", userOCr));
                values.Add(new NameValue("j_id_jsp_2072829783_2:kvkkTaahhut", "true"));
                values.Add(new NameValue("j_id_jsp_2072829783_2:button1", "Giriş Yap"));
                values.Add(new NameValue("j_id_jsp_2072829783_2_SUBMIT", "1"));
                values.Add(new NameValue("javax.faces.ViewState", ViewState));
                string postData = MedulaClient.ListToString(values, "&", true);
                pageData = PageRequest(MedulaUrls.loginPage3, MedulaUrls.loginPage3, postData, "POST", true);
            }
            catch(Exception exc)
            {
                log.Error("[MedulaRalsarelBaseClient] LoginYap sayfasında hata oluştu.", exc);
            }

            return pageData;
        }

        #endregion

        #region Request

        /// <summary>
        /// Central request path. Sends the request, then on success refreshes Csrt, ViewState and
        /// LatestPage from the reply before returning it. A null reply throws MedulaException
        /// naming the url, which ReceteleriAktar catches per package. A reply without a CSRT or
        /// ViewState value makes SetSessionBilgi throw out of this method as well.
        /// </summary>
        public virtual RalsarelMedulaResponse PageRequest(string url, string urlReferrer, string postData, string method, bool autoDirect) {

            RalsarelMedulaResponse res = MedulaClient.RalsarelMedulaRequest(url, urlReferrer, postData, method, "text/html, application/xhtml+xml, */*", autoDirect);

            if (res != null) {
                SetSessionBilgi(res);
                LatestPage = res;
            }
            else {
                throw new MedulaException("Sayfaya Ulaşılamadı.url:" + url);
            }
            return res;
        }

        #endregion

        #region Receteleri Aktar

        /// <summary>
        /// Clicks the menu button that opens the prescription query page, sending the .x/.y pair an
        /// image button submits, with the given pager value. A failure sets loginFailed and returns
        /// an empty response instead of throwing, so callers must check the flag.
        /// </summary>
        protected virtual RalsarelMedulaResponse ReceteSorguSayfasiAc(string pager)
        {
            RalsarelMedulaResponse pageData = new RalsarelMedulaResponse();
            try {
                log.Debug("[ReceteSorguSayfasiAc] pager:{0} ", pager);
                List<NameValue> values = new List<NameValue>();
                values.Add(new NameValue("form1:menuHtmlCommandExButton51.x", "-6"));
                values.Add(new NameValue("form1:menuHtmlCommandExButton51.y", "-185"));
                values.Add(new NameValue("form1:tableExGenelDuyuruList:web1__pagerWeb", pager));
                values.Add(new NameValue("form1:hiddenOdak", HiddenOdak));
                values.Add(new NameValue("form1_SUBMIT", "1"));
                values.Add(new NameValue("javax.faces.ViewState", ViewState));
                values.Add(new NameValue("CSRT", Csrt));
                string postData = MedulaClient.ListToString(values, "&", true);
                pageData = PageRequest(MedulaUrls.listPageReferer, MedulaUrls.MainUrlWithEczane, postData, "POST", true);
            }
            catch (Exception exc) {
                loginFailed = true;
                log.Error("[MedulaRalsarelBaseClient] ReceteSorguSayfasiAc sayfasında hata oluştu.", exc);
            }
            return pageData;
        }

        /// <summary>
        /// Same click pattern for another menu button, without HiddenOdak and without catching
        /// errors, so a failed request throws MedulaException to the caller.
        /// </summary>
        protected RalsarelMedulaResponse IlacSorguSayfasiAc(string pager)
        {
            log.Debug("[ReceteSorguSayfasiAc] pager:{0}", pager);
            List<NameValue> values = new List<NameValue>();
            values.Add(new NameValue("form1:menuHtmlCommandExButton171.x", "-6"));
            values.Add(new NameValue("form1:menuHtmlCommandExButton171.y", "-437"));
            values.Add(new NameValue("form1:tableExGenelDuyuruList:web1__pagerWeb", pager));
            values.Add(new NameValue("form1_SUBMIT", "1"));
            values.Add(new NameValue("javax.faces.ViewState", ViewState));
            values.Add(new NameValue("CSRT", Csrt));
            string postData = MedulaClient.ListToString(values, "&", true);
            return PageRequest(MedulaUrls.listPageReferer, MedulaUrls.MainUrlWithEczane, postData, "POST", true);
        }

        /// <summary>
        /// Reloads the parser with the page before each lookup and takes the first match for CSRT
        /// and ViewState; a page without either throws on the [0] index. Copies the ViewState to
        /// both CurrentViewState and ViewState.
        /// </summary>
        public virtual void SetSessionBilgi(RalsarelMedulaResponse pageData) {

            Mp.SetParser(pageData.ResPageData, RalsarelEnum.LoadType.HTML);
            Csrt = Mp.processTarget(TargetCsrt, "", "", "")[0].Value;

            Mp.SetParser(pageData.ResPageData, RalsarelEnum.LoadType.HTML);
            CurrentViewState = Mp.processTarget(TargetViewState, "", "", "")[0].Value;
            ViewState = CurrentViewState;
        }

        public bool ReceteUyariKontrol(List<MdlReceteListePaket> paket, Action<string, string, string, string> busyFunc)
        {
            return true;
        }

        /// <summary>
        /// Runs a whole session for one prescription: login with one retry, open the query page,
        /// query the number, then read its warning codes through the ref overload. Returns the
        /// diagnosis list that overload sets, or null when login fails twice or the detail marker
        /// is missing.
        /// </summary>
        public List<MdlTeshis> ReceteUyariKoduAl(string receteNo)
        {
            SystemHelpers.LogInfo("{0} nolu reçete için  uyarı kodu sorgulaması yapılıyor.", receteNo);
            if (LoginAc() == null)
            {
                SystemHelpers.LogError(string.Format("{0} nolu reçete için login başarısız sonuçlandı.Tekrar Deneniyor.", receteNo), null);
                if (LoginAc() == null)
                {
                    loginFailed = true;
                    SystemHelpers.LogError(string.Format("{0} nolu reçete için login başarısız sonuçlandı.", receteNo), null);
                    return null;
                }
            }
            var responseSorguSayfasi = ReceteSorguSayfasiAc("0");
            var responseDetaySorgu = _sorguYap(receteNo, MedulaUrls.listPageReferer);
            // A null reply, null page data or a page without the marker all end the lookup with
            // null.
            if (responseDetaySorgu?.ResPageData == null || !responseDetaySorgu.ResPageData.Contains(MedulaRalsarelBaseClient.ReceteNoHtmlCode))
            {
                SystemHelpers.LogError(string.Format("{0} nolu reçete için uyarı kodu alınamadı.", receteNo), null);
                return null;
            }
            
            // Hidden fields go to RxIleriGeriList first because the ref overload builds its button
            // posts from them; the parser is reloaded before the prescription itself is read.
            Mp.SetParser(responseDetaySorgu.ResPageData, RalsarelEnum.LoadType.HTML);
            Mp.StartInner(IleriGeriGit, false, false);
            RxIleriGeriList = Mp.getRx().NvList;
            Mp.SetParser(responseDetaySorgu.ResPageData, RalsarelEnum.LoadType.HTML);
            Mp.StartInner(RxCatalog, true, false);
            rx mRx = Mp.getRx();
            mRx.receteNo = receteNo;
            ReceteUyariKoduAl(ref mRx, responseDetaySorgu.ResPageData);
            SystemHelpers.LogInfo("{0} nolu reçete için uyarı kodu {1}.", receteNo,
                mRx.UyariKoduVar ? "Var" : "Yok");
            return mRx.TeshisList;
        }

        /// <summary>
        /// Opens the prescription and returns the invoice type parsed by _ereceteBilgiAl, or an
        /// empty string if login fails. The success flag is not read, so an empty string can also
        /// mean the type was not found on the page.
        /// </summary>
        public string FaturaTuruAl(string receteNo)
        {
            
            if(LoginAc() != null)
            {
                var responseSorguSayfasi = ReceteSorguSayfasiAc("0");
                var responseDetaySorgu = _sorguYap(receteNo, MedulaUrls.listPageReferer);
                Mp.SetParser(responseDetaySorgu.ResPageData, RalsarelEnum.LoadType.HTML);
                Mp.StartInner(IleriGeriGit, false, false);
                RxIleriGeriList = Mp.getRx().NvList;
                Mp.SetParser(responseDetaySorgu.ResPageData, RalsarelEnum.LoadType.HTML);
                Mp.StartInner(RxCatalog, true, false);
                rx mRx = Mp.getRx();
                bool success;
                _ereceteBilgiAl(ref mRx, responseDetaySorgu, "", out success);
                return mRx.ReceteFaturaTuru;
            }

            return string.Empty;
        }

        /// <summary>
        /// Opens the eligibility query page through its menu button; MustehaklikSorgula calls it
        /// before the query post.
        /// </summary>
        protected virtual RalsarelMedulaResponse MustehaklikSorguSayfasiAc(string pager)
        {
            log.Debug("[MustehaklikSorguSayfasiAc] pager:{0}", pager);
            List<NameValue> values = new List<NameValue>();
            values.Add(new NameValue("form1:menuHtmlCommandExButton211.x", "-6"));
            values.Add(new NameValue("form1:menuHtmlCommandExButton211.y", "-535"));
            values.Add(new NameValue("form1:tableExGenelDuyuruList:web1__pagerWeb", pager));
            values.Add(new NameValue("form1_SUBMIT", "1"));
            values.Add(new NameValue("javax.faces.ViewState", ViewState));
            values.Add(new NameValue("CSRT", Csrt));
            string postData = MedulaClient.ListToString(values, "&", true);
            return PageRequest(MedulaUrls.listPageReferer, MedulaUrls.MainUrlWithEczane, postData, "POST", true);
        }

        /// <summary>
        /// Logs in, opens the eligibility page, queries the TCKN for the given date and reads
        /// gender (form1:text13) and birth date (form1:text17) as decoded inner text. Returns null
        /// when login fails, the reply is missing, or either element is absent.
        /// </summary>
        public HastaOzetBilgi MustehaklikSorgula(string tckn, DateTime mustehaklikTarihi)
        {
            SystemHelpers.LogInfo("{0} TCKN için Mustehaklik Sorgulaması yapılıyor.", tckn);
            if (LoginAc() != null)
            {
                var responseSorguSayfasi = MustehaklikSorguSayfasiAc("0");
                var responseDetaySorgu = _mustehaklikSorguYap(tckn, mustehaklikTarihi, MedulaUrls.listPageReferer);

                if (responseDetaySorgu?.ResPageData != null && responseDetaySorgu.ResPageData.Contains("form1:text13") && responseDetaySorgu.ResPageData.Contains("form1:text17"))
                {
                    var doc = new HtmlDocument();
                    doc.LoadHtml(responseDetaySorgu.ResPageData);
                    string cinsiyet = WebUtility.HtmlDecode(doc.GetElementbyId("form1:text13").InnerText);
                    string dogTarihi = WebUtility.HtmlDecode(doc.GetElementbyId("form1:text17").InnerText);

                    return new HastaOzetBilgi(cinsiyet, dogTarihi);
                }
                else
                {
                    log.Warn("[_mustehaklikSorguYap] {0} TCKN icin mustehaklik bilgisi alinamadi",tckn);
                }
            }
            else 
            { 
                SystemHelpers.LogError(string.Format("{0} TCKN için Mustehaklik Sorgulaması sirasinda [LoginAc] başarısız sonuçlandı.", tckn), null);
                return null; 
            }

            return null;
        }

        /// <summary>
        /// Transfers every prescription in the packages: logs in, opens the query page, then for
        /// each number reads the detail page and its sub-pages into an rx, converts it to a bill
        /// and stores it. Results land in RxList, RxListAktarilmayan and RxListKuyruktaKalanlar;
        /// busyFunc gets (invoice type, number, progress, step text) for display. Returns false
        /// only when login fails.
        /// </summary>
        public bool ReceteleriAktar(List<MdlReceteListePaket> paket, Action<string, string, string, string> busyFunc, bool topluAktarim = false)
        {
            log.Debug("[ReceteleriAktar] Reçetler aktarılıyor. TopluAktarım:{0}", topluAktarim);
            RxListKuyruktaKalanlar = new List<string>();
            CanCountinue = true;
            busyFunc("Durum", "", "", "Aktarım işlemi başladı..");
            // Counted over all packages for the progress text; this runs before the null check
            // made inside the main loop, so every package list must be non-null here.
            int totalCount = 0;
            for (int i = 0; i < paket.Count; i++) {
                totalCount += paket[i].ReceteListesi.Count;
            }

            if (LoginAc() == null) {
                log.Warn("[ReceteleriAktar] LoginAc işlemi gerçekleştirilemedi.");
                loginFailed = true;
                busyFunc("Durum", "", "", "ERR_LOGIN");
                return false;
            }
            var receteSorgulaSayfasi = ReceteSorguSayfasiAc("0");
            // ReceteSorguSayfasiAc reports failure only through loginFailed; returning the flag
            // here yields true, the same value a full run returns, so callers must read
            // loginFailed to tell the two apart.
            if (loginFailed) {
                return loginFailed;
            }
            var totalCountPreSend = 0;
            _paketIndex = -1;
            _listeReceteIndex = -1;
            // A failure anywhere in a package is caught below and queues that package's remaining
            // prescriptions; the loop then goes on with the next package.
            for (int i = 0; i < paket.Count && CanCountinue; i++) {
                try
                {
                    _paketIndex = i;
                    _listeReceteIndex = -1;
                    if (paket[i].ReceteListesi != null && paket[i].ReceteListesi.Count > 0)
                    {
                        List<rxBasicInfo> receteNoList = paket[i].ReceteListesi;
                        busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), "", "-/receteNoList.Count", receteNoList.Count.ToString() + " adet reçete aktarılacak");
                        string referrer = MedulaUrls.listPageReferer;
                        // headerCount restarts at 1 for each prescription and numbers its step
                        // messages. The progress shows the overall position: with packages of 3
                        // and 2 prescriptions, the first one of the second package shows 4 / 5.
                        for (int j = 0; j < receteNoList.Count && CanCountinue; j++) {
                            _listeReceteIndex = j;
                            rxBasicInfo cRx = receteNoList[j];
                            string receteNo = cRx.ReceteNo;
                            var headerCount = 1;
                            busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), receteNo, "\t" + (j + 1 + totalCountPreSend).ToString() + " / " + totalCount.ToString(), headerCount++.ToString() + ". Reçete aktarımı başladı");
                            RalsarelMedulaResponse pageSorguDetay = _sorguYap(receteNo, referrer);
                            if (pageSorguDetay?.ResPageData == null || !pageSorguDetay.ResPageData.Contains(ReceteNoHtmlCode))
                            {
                                // If the response or its page data is null this line throws, and
                                // the exception is caught for the whole package, queueing its
                                // remaining recetes.
                                if (pageSorguDetay.ResPageData.Contains("re&#231;ete numaras&#305;na ait re&#231;ete bulunamad&#305"))
                                {
                                    RxListAktarilmayan.Add(new rx() { receteNo = receteNo });
                                    log.Warn("[ReceteleriAktar] receteNo:{0} aktarılamadı.", receteNo);
                                }
                                else
                                {
                                    RxListKuyruktaKalanlar.Add(receteNo);
                                    log.Debug("[ReceteleriAktar] receteNo:{0} kuyruğa alındı.", receteNo);
                                }
                                // From the second query on, the referrer is the prescription page,
                                // since the query is then posted from there.
                                referrer = MedulaUrls.MainUrlWithEczane + "faces/pages/recete/ReceteIslem2.jsp";
                                continue;
                            }

                            log.Debug("[ReceteleriAktar] receteNo aktarımı başladı. {0}.", receteNo);

                            // Hidden fields and the rx are read from the same detail page, with
                            // the parser reloaded between the two.
                            Mp.SetParser(pageSorguDetay.ResPageData, RalsarelEnum.LoadType.HTML);
                            Mp.StartInner(IleriGeriGit, false, false);
                            RxIleriGeriList = Mp.getRx().NvList;
                            Mp.SetParser(pageSorguDetay.ResPageData, RalsarelEnum.LoadType.HTML);
                            Mp.StartInner(RxCatalog, true, false);
                            rx mRx = Mp.getRx();
                            mRx.ERecete = new EreceteDetay();
                            // An empty RaporIlacYetki value counts like "Var", so old medicines
                            // and reports are fetched unless the page shows some other value.
                            var isAvailableInAgreement = MainParser.GetRxDetail(mRx, "RaporIlacYetki");
                            bool ereceteVarmi = isAvailableInAgreement == "Var" || string.IsNullOrEmpty(isAvailableInAgreement);

                            mRx.BasicInfo = cRx;
                            mRx.receteNo = receteNo;
                            mRx.ReceteFaturaTuru = "";

                            busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), receteNo, "\t" + (j + 1 + totalCountPreSend).ToString() + " / " + totalCount.ToString(), headerCount++.ToString() + ". E-Reçete bilgileri alınıyor");
                            bool success = true;
                            // Each step below navigates and comes back; a non-null result replaces
                            // pageSorguDetay so the next step works on the page the server last
                            // showed.
                            RalsarelMedulaResponse ereceteBilgiResponse = _ereceteBilgiAl(ref mRx, pageSorguDetay, "", out success);
                            // Without an invoice type the prescription is marked failed and the
                            // loop moves to the next number.
                            if(!success)
                            {
                                log.Error("[ReceteleriAktar] Fatura türü alınırken bir hata ile karşılaşıldı.");
                                RxListAktarilmayan.Add(mRx);
                                continue;
                            }

                            if (ereceteBilgiResponse != null)
                            {
                                pageSorguDetay = ereceteBilgiResponse;
                            }

                            RalsarelMedulaResponse ereceteResponse = _ereceteDetayAl(mRx, pageSorguDetay, "");
                            if (ereceteResponse != null)
                            {
                                pageSorguDetay = ereceteResponse;
                            }

                            RalsarelMedulaResponse raporSecimResponse = SeciliRaporlariAl(mRx, pageSorguDetay.ResPageData, pageSorguDetay);
                            if (raporSecimResponse != null)
                            {
                                pageSorguDetay = raporSecimResponse;
                            }

                            // Re-saving uses whichever save button the page offers: f:button2 for
                            // the e-prescription save, otherwise f:buttonReceteKaydet.
                            if (ReceteleriYenidenKaydet)
                            {
                                if (pageSorguDetay.ResPageData.Contains("f:button2"))
                                {
                                    mRx = EReceteKaydet(mRx, pageSorguDetay.ResPageData);
                                }
                                else if (pageSorguDetay.ResPageData.Contains("f:buttonReceteKaydet"))
                                {
                                    mRx = ReceteKaydet(mRx, pageSorguDetay.ResPageData);
                                }
                            }

                            // QR codes are read unless KkDurum equals the text for a prescription
                            // with no QR-coded drugs; a failed read marks the prescription failed.
                            if (mRx.KkDurum != "Karekodlu ilaç yok")
                            {
                                busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), receteNo, "\t" + (j + 1 + totalCountPreSend).ToString() + " / " + totalCount.ToString(), headerCount++.ToString() + ". Karekodlar alınıyor");
                                if (!KKAL(ref mRx, pageSorguDetay.ResPageData))
                                {
                                    log.Error("[ReceteleriAktar] Karekod bilgileri alınırken bir hata ile karşılaşıldı.");
                                    RxListAktarilmayan.Add(mRx);
                                    continue;
                                }
                            }

                            // A stored patient found by TCKN can opt out of dosage tracking and of
                            // report tracking; a patient not found counts as not opted out.
                            ralsarel_tbl_cari_hasta sistemde_hasta = null;
                            if (!string.IsNullOrEmpty(mRx.TCKN))
                            {
                                sistemde_hasta = _medulaClientFunction.HastaGetir(mRx.TCKN);
                            }

                            if (pageSorguDetay != null && ereceteVarmi && EskiIlaclariAktar)
                            {
                                if ((sistemde_hasta != null && !sistemde_hasta.ilac_dozaj_takip_iptal) || sistemde_hasta == null)
                                {
                                    busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), receteNo, "\t" + (j + 1 + totalCountPreSend).ToString() + " / " + totalCount.ToString(), headerCount++.ToString() + ". Hastaya ait eski ilaç bilgileri aktarılıyor");
                                    RalsarelMedulaResponse eskiIlaclarResponse = _eskiIlaclariAl(mRx, pageSorguDetay, "");
                                    if (eskiIlaclarResponse != null)
                                    {
                                        pageSorguDetay = eskiIlaclarResponse;
                                    }
                                }
                            }

                            // Warning codes are read when the medula_uyari_kodu_aktarma setting is
                            // false.
                            if (!EczaneAyarlari.Ayarlar.medula_uyari_kodu_aktarma)
                            {
                                ReceteUyariKoduAl(ref mRx, pageSorguDetay.ResPageData);
                            }

                            // The examination step runs for every prescription; a null result
                            // keeps the previous page.
                            RalsarelMedulaResponse muayeneSonucu = _muayeneDetayAl(mRx, pageSorguDetay.ResPageData);
                            if (muayeneSonucu != null)
                            {
                                pageSorguDetay = muayeneSonucu;
                            }

                            if (pageSorguDetay != null && ereceteVarmi && RaporlariAktar)
                            {
                                if ((sistemde_hasta != null && !sistemde_hasta.rapor_takip_iptal) || sistemde_hasta == null){
                                    busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), receteNo, "\t" + (j + 1 + totalCountPreSend).ToString() + " / " + totalCount.ToString(), headerCount++.ToString() + ". Hasta raporları alınıyor");
                                    RalsarelMedulaResponse raporlarResponse = _raporlariAl(mRx, pageSorguDetay.ResPageData);
                                    if (raporlarResponse != null)
                                    {
                                        pageSorguDetay = raporlarResponse;
                                    }
                                }
                            }

                            // The page _majistralAl returns is not kept, so pageSorguDetay is not
                            // moved on by the majistral pages.
                            _majistralAl(mRx, pageSorguDetay);

                            EczaneFarkiDoldur(mRx);

                            // Set when the flow leaves for the drug query page and returns to the
                            // prescription query page; the closing rxGeriGel is then skipped
                            // because the prescription page is already left.
                            bool isGitSorguGeriyeGeldi = false;
                            int newId;
                            MedulaFaturaResponse faturaObj;
                            if (mRx.EskiIlaclar != null)
                            {
                                try
                                {
                                    #region Eski İlaçlar Medula

                                    // Keeps old medicines whose next-dispense date is today or
                                    // later, then applies Distinct.
                                    var items = mRx.EskiIlaclar.Where(item => ConvertHelper.StringToDate(item.VerilebilecegiTarih) >= DateTime.Now.Date).Distinct().ToList();

                                    // Barcoded items update stored definitions through the helper;
                                    // items without a barcode are appended by name so they still
                                    // go through the missing-definition check.
                                    var medulaTanimBilgisi = RalsarelMedulaHelper.EskiIlaclaraGoreMedulaTaniminiGuncelle(items.Where(item => !string.IsNullOrEmpty(item.Barkod)).Select(a => new MdlIlacSorgu() { IlacAdi = a.IlacAdi, Barkod = a.Barkod }).ToList());

                                    medulaTanimBilgisi.AddRange(items.Where(x => string.IsNullOrEmpty(x.Barkod)).Select(ilac => new MedulaTanimBilgi() { medula_tanim = ilac.IlacAdi, barkod = ilac.Barkod }).ToList());

                                    if (medulaTanimBilgisi != null && medulaTanimBilgisi.Count > 0)
                                    {
                                        List<MedulaTanimBilgi> medulaTanimiOlmayanMed = RalsarelMedulaHelper.MedulaTanimiOlmayanIlaclariBul(medulaTanimBilgisi);
                                        if (medulaTanimiOlmayanMed.Count > 0)
                                        {
                                            busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), receteNo, "\t" + (j + 1 + totalCountPreSend).ToString() + " / " + totalCount.ToString(), headerCount++.ToString() + ". Medula ilaç tanımları alınıyor");
                                            isGitSorguGeriyeGeldi = true;
                                            List<MedulaTanimBilgi> medulaTanimiOlmayanlar = new List<MedulaTanimBilgi>();
                                            List<MdlIlacSorgu> ilacSorguResponse = new List<MdlIlacSorgu>();
                                            IlacBilgiSorguSayfasiAc(pageSorguDetay);
                                            // Skips barcodes starting with 1111111 and names
                                            // containing "Majistral İlaç". Barcoded items are
                                            // queried on the drug page; items with no barcode or
                                            // no parse result are collected as not found.
                                            foreach (var item in medulaTanimiOlmayanMed)
                                            {
                                                if (string.IsNullOrEmpty(item.barkod) || !item.barkod.StartsWith("1111111"))
                                                {
                                                    if (!item.medula_tanim.Contains("Majistral İlaç"))
                                                    {
                                                        if (!string.IsNullOrEmpty(item.barkod))
                                                        {
                                                            var sorguPage = _ilacSorguYap(item.barkod, MedulaUrls.listPageReferer);
                                                            var medulaSorguData = ParseHelper.ParseIlacSorgu(item.barkod, sorguPage.ResPageData);
                                                            if (medulaSorguData != null)
                                                            {
                                                                ilacSorguResponse.Add(medulaSorguData);
                                                            }
                                                            else
                                                            {
                                                                medulaTanimiOlmayanlar.Add(item);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            medulaTanimiOlmayanlar.Add(item);
                                                        }
                                                    }
                                                }
                                            }

                                            #region Medula Sorgu Sonrasi

                                            if (ilacSorguResponse.Count > 0)
                                            {
                                                RalsarelMedulaHelper.EskiIlaclaraGoreMedulaTaniminiGuncelle(ilacSorguResponse);
                                            }

                                            foreach (var item in medulaTanimiOlmayanlar)
                                            {
                                                string ilacAdi = string.Format("{0}({1})", item.medula_tanim, item.barkod ?? "");
                                                string urlSafeText = Uri.EscapeDataString(ilacAdi);
                                                // EscapeDataString turns backslashes and quotes into
                                                // %5C and %22; these two are put back so the tracker
                                                // event shows them as written.
                                                urlSafeText = urlSafeText.Replace("%5C", @"\").Replace("%22", @"""");
                                                log.Error("[MedulaIlacSorguBulamama]: İlaç sorgu ekranında ilaç adına göre bulunamayan ilaç:{0}", ilacAdi);
                                                TrackerSingleton.GetTracker().SendProcessFailWarningEvent("MedulaIlacSorguBulamama", urlSafeText);

                                            }

                                            // Returns from the drug query page to the prescription
                                            // query page, ready for the next number.
                                            IlacBilgiSorguSayfasindaReceteSorguSayfasiniAc();

                                            #endregion
                                        }
                                    }

                                    #endregion
                                }
                                catch (Exception exc)
                                {
                                    log.Error("[ReceteleriAktar] Medula ilaç tanımları aktarılırken bir problem ile karşılaşıldı. ", exc);
                                }
                            }

                            // -9 marks that no bill was stored; it stays -9 when conversion throws
                            // or when unmatched products exist and UrunleriAktar is off.
                            newId = -9;

                            busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), receteNo, "\t" + (j + 1 + totalCountPreSend).ToString() + " / " + totalCount.ToString(), headerCount++.ToString() + ". İşleniyor");

                            faturaObj = null;

                            try
                            {
                                faturaObj = RalsarelMedulaHelper.ConvertRxToMedulaFaturaResponse(mRx, false);

                                #region EsleşmeyenUrunlerUzeriden Gecen Esleme Duzeltmesi

                                // Unmatched products are inserted as new products, the list is
                                // cleared and the rx is converted again so the bill refers to
                                // them.
                                if(faturaObj.NotMatchedProducts != null && faturaObj.NotMatchedProducts.Count > 0)
                                {
                                    mRx.NotMatchedProducts = faturaObj.NotMatchedProducts;
                                    busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), receteNo, (j + 1 + totalCountPreSend).ToString() + " / " + totalCount.ToString(), headerCount++.ToString() + ". Eşleşmemiş ürünler bulundu");

                                    if (UrunleriAktar)
                                    {
                                        busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), receteNo, (j + 1 + totalCountPreSend).ToString() + " / " + totalCount.ToString(), headerCount++.ToString() + ". Eşleşmemiş ürünler aktarılıyor");
                                        for(int y = 0; y < mRx.NotMatchedProducts.Count; y++)
                                        {
                                            RalsarelMedulaHelper.InsertNewProduct(mRx.NotMatchedProducts[y]);
                                        }
                                        mRx.NotMatchedProducts = null;

                                        faturaObj = RalsarelMedulaHelper.ConvertRxToMedulaFaturaResponse(mRx, false);
                                        faturaObj.SatisRequest.SatisRecete.toplu_aktarim = topluAktarim;
                                        faturaObj.SatisRequest.MedulaOtomatikAktarim = true;
                                        // newId comes from the SatisFaturaId of the stored bill,
                                        // after the bulk and automatic-transfer flags are set on
                                        // the request.
                                        newId = RalsarelMedulaHelper.InsertOrUpdateBill(faturaObj.SatisRequest).SatisFaturaId;
                                        busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), receteNo, (j + 1 + totalCountPreSend).ToString() + " / " + totalCount.ToString(), headerCount++.ToString() + ". Reçete içeri alınıyor");


                                    }
                                }
                                else
                                {
                                    faturaObj.SatisRequest.MedulaOtomatikAktarim = true;
                                    faturaObj.SatisRequest.SatisRecete.toplu_aktarim = topluAktarim;
                                    newId = RalsarelMedulaHelper.InsertOrUpdateBill(faturaObj.SatisRequest).SatisFaturaId;
                                    busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), receteNo, (j + 1 + totalCountPreSend).ToString() + " / " + totalCount.ToString(), headerCount++.ToString() + ". Reçete içeri alınıyor");

                                }

                                #endregion
                            }
                            catch(Exception exc)
                            {
                                log.Error("[ReceteleriAktar] Reçete aktarımında hata oluştu:", exc);
                            }

                            // Ids -9 and 0 both count as failure.
                            if (newId == -9 || newId == 0) {
                                mRx.ralsarelId = newId;
                                RxListAktarilmayan.Add(mRx);
                                busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), receteNo, (j + 1 + totalCountPreSend).ToString() + " / " + totalCount.ToString(), headerCount++.ToString() + ". Hata oluştu");
                            }
                            else {
                                mRx.ralsarelId = newId;
                                RxList.Add(mRx);
                                busyFunc(MUIHelper.GetFaturaTuru(paket[i].ReceteTuru), receteNo, (j + 1 + totalCountPreSend).ToString() + " / " + totalCount.ToString(), headerCount++.ToString() + ". Reçete kaydedildi");

                            }

                            #region Reçeteyi Kaydetme Sonrası Aktarılamayan Reçetelere Ekleme Kontrolü

                            try
                            {
                                // Outside bulk transfer, a saved bill is also added to
                                // RxListAktarilmayan when it lacks an invoice type, has no QR
                                // state, or is finalized with fewer QR codes than the given count
                                // of items that require QR reporting. Example: two such items
                                // given 2 and 1 (total 3) with 2 codes across all lines gives 3 >
                                // 2, so it is added.
                                if (!RxListAktarilmayan.Contains(mRx) && !topluAktarim)
                                {
                                    if (string.IsNullOrEmpty(
                                            faturaObj.SatisRequest.SatisRecete.medula_fatura_tipi) ||
                                        string.IsNullOrEmpty(mRx.KkDurum) ||
                                        (faturaObj.SatisRequest.SatisRecete.sonlandirilmis && faturaObj.SatisRequest
                                             .SatisKalemler.Where(x =>
                                                 UrunlerSelector.MustahzarTemelById(x.SatisKalemBilgi.urun_id)
                                                     .karekod_bildirimi_zorunlu)
                                             .Sum(x => x.SatisKalemBilgi.verilen_adet) >
                                         faturaObj.SatisRequest.SatisKalemler.Sum(x => x.QrCodeList.Count)))
                                    {
                                        RxListAktarilmayan.Add(mRx);
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                log.Error("Reçete aktarım kontrolü yapılamadı : " + mRx.FileName, exc);
                            }

                            #endregion


                            // Leaves the prescription page with the hidden fields of LatestPage,
                            // so the next query starts from the query form.
                            if (!isGitSorguGeriyeGeldi)
                            {
                                rxGeriGel(LatestPage);
                            }

                            referrer = MedulaUrls.MainUrlWithEczane + "faces/pages/recete/ReceteIslem2.jsp";
                        }

                        
                    }
                }
                catch (MedulaException exc)
                {
                    // Both catches queue the current package from the prescription it reached,
                    // skipping numbers already placed in a result list.
                    log.Error("Medula aktarımı hatası", exc);
                    KalanReceteleriKuyrugaAl(paket[i].ReceteListesi);
                }
                catch (Exception exc) {
                    log.Error("[ReceteleriAktar] Aktarım sırasında hata: ", exc);
                    KalanReceteleriKuyrugaAl(paket[i].ReceteListesi);
                }

                totalCountPreSend += paket[i].ReceteListesi.Count;
            }

            // Queues every recete after the last one reached; with _paketIndex still -1 the loop
            // starts at the first package. The inner start applies only to the first package,
            // then resets to 0.
            for (int i = Math.Max(_paketIndex, 0); i < paket.Count; i++)
            {
                // Example with packages of 3 and 2 stopped at package 0, index 1: queues index 2
                // of package 0, then both of package 1. After a full run both indexes point at the
                // last prescription, so nothing is added.
                for (int j = _listeReceteIndex + 1; j < paket[i].ReceteListesi.Count; j++)
                {
                    RxListKuyruktaKalanlar.Add(paket[i].ReceteListesi[j].ReceteNo);
                }

                _listeReceteIndex = -1;
            }

            return true;
        }

        /// <summary>
        /// Queues from the current index on, including the prescription that failed, unless the
        /// number is already in RxList, RxListAktarilmayan or the queue. Then moves
        /// _listeReceteIndex to the last index so the final sweep in ReceteleriAktar adds nothing
        /// more from this package. Example: 5 numbers with a failure at index 2: indexes 2, 3 and 4
        /// are checked and the index becomes 4.
        /// </summary>
        private void KalanReceteleriKuyrugaAl(List<rxBasicInfo> receteNoList)
        {
            if (receteNoList == null)
            {
                return;
            }
            for (int j = Math.Max(_listeReceteIndex, 0); j < receteNoList.Count; j++)
            {
                string receteNo = receteNoList[j].ReceteNo;
                if (!RxList.Any(x => x != null && x.receteNo == receteNo) && !RxListAktarilmayan.Any(x => x != null && x.receteNo == receteNo) && !RxListKuyruktaKalanlar.Contains(receteNo))
                {
                    RxListKuyruktaKalanlar.Add(receteNo);
                }
            }
            _listeReceteIndex = receteNoList.Count - 1;
        }

        /// <summary>
        /// Fills KalemEczaneFark on each drug row of the rx whose barcode maps to a product. A
        /// stored line for the same product gives its per-unit share scaled to the row count,
        /// otherwise the product's own value is multiplied by the count. Example: a stored line of
        /// 30 for 3 units and a row of 2 gives 30 / 3 * 2 = 20. Rows without barcode or product
        /// keep their values.
        /// </summary>
        private static void EczaneFarkiDoldur(rx mRx)
        {
            log.Debug("Eczane Farkını oluşturmak için sistemden kalem kayıtları alınıyor.");
            var kalemler = RalsarelMedulaHelper.MedulaKalemBilgiGetir(mRx.FileName);

            foreach (resPack rp in mRx.rp_ilacListesi)
            {
                decimal eczaneFarki = 0;
                var barkod = rp.ResList.FirstOrDefault(x => x.Name == "barkod")?.Value;
                var adet = ConvertHelper.StringToInt(rp.ResList.FirstOrDefault(x => x.Name == "adet")?.Value);
                if (!string.IsNullOrEmpty(barkod))
                {
                    var urun = UrunlerSelector.UrunByBarkodAbsolute(barkod)?.UrunListe?.FirstOrDefault();
                    if (urun != null)
                    {
                        var kalem = kalemler.FirstOrDefault(x => x.urun_id == urun.urun_id);

                        if (kalem != null)
                        {
                            eczaneFarki = kalem.eczane_farki / kalem.verilen_adet * adet;
                        }
                        else
                        {
                            eczaneFarki = urun.eczane_farki * adet;
                        }
                        rp.SetResValue("KalemEczaneFark", eczaneFarki.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Opens the prescription list page filtered by type (menu1) and period (menu2).
        /// </summary>
        protected virtual RalsarelMedulaResponse _sorguSayfasiAc(string donem, string receteTur) {
            List<NameValue> values = new List<NameValue>();
            values.Add(new NameValue("form1:menuHtmlCommandExButton51.x", "-6"));
            values.Add(new NameValue("form1:menuHtmlCommandExButton51.y", "-173"));
            values.Add(new NameValue("form1:menu1", receteTur));
            values.Add(new NameValue("form1:menu2", donem));
            values.Add(new NameValue("form1_SUBMIT", "1"));
            values.Add(new NameValue("javax.faces.ViewState", ViewState));
            values.Add(new NameValue("CSRT", Csrt));
            string postData = MedulaClient.ListToString(values, "&", true);
            var res = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListe.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListe.jsp", postData, "POST", true);

            return res;
        }

        /// <summary>
        /// Pager-only variant used by ReceteKontrol and ReceteDetayAl; unlike ReceteSorguSayfasiAc
        /// it sends no HiddenOdak, uses another y value and lets errors propagate.
        /// </summary>
        protected virtual RalsarelMedulaResponse _sorguSayfasiAc(string pager) {
            List<NameValue> values = new List<NameValue>();
            values.Add(new NameValue("form1:menuHtmlCommandExButton51.x", "-6"));
            values.Add(new NameValue("form1:menuHtmlCommandExButton51.y", "-173"));
            values.Add(new NameValue("form1:tableExGenelDuyuruList:web1__pagerWeb", pager));
            values.Add(new NameValue("form1_SUBMIT", "1"));
            values.Add(new NameValue("javax.faces.ViewState", ViewState));
            values.Add(new NameValue("CSRT", Csrt));
            string postData = MedulaClient.ListToString(values, "&", true);
            return PageRequest(MedulaUrls.listPageReferer, MedulaUrls.MainUrlWithEczane, postData, "POST", true);
        }

        /// <summary>
        /// Queries with the login page as referrer.
        /// </summary>
        protected virtual RalsarelMedulaResponse _sorguYap(string receteNo) {
            return _sorguYap(receteNo, MedulaUrls.loginPageReferer);
        }

        /// <summary>
        /// Posts the number to the query form with ViewState but without CSRT; when the number is
        /// found the reply is its detail page, which callers test for ReceteNoHtmlCode.
        /// </summary>
        protected virtual RalsarelMedulaResponse _sorguYap(string receteNo, string referrer) {
            List<NameValue> values = new List<NameValue>();
            values.Add(new NameValue("form1:text2", receteNo));
            values.Add(new NameValue("form1:buttonReceteNoSorgula", "Sorgula"));
            values.Add(new NameValue("form1:text4", "0"));
            values.Add(new NameValue("form1:text16", ""));
            values.Add(new NameValue("form1_SUBMIT", "1"));
            values.Add(new NameValue("javax.faces.ViewState", ViewState));
            string postData = MedulaClient.ListToString(values, "&", true);
            var res = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteSorgu.jsp", referrer, postData, "POST", true);

            return res;
        }

        /// <summary>
        /// Queries the drug info page by barcode; the form has to be open already
        /// (IlacBilgiSorguSayfasiAc) so the ViewState belongs to it.
        /// </summary>
        protected virtual RalsarelMedulaResponse _ilacSorguYap(string barkod, string referrer)
        {
            List<NameValue> values = new List<NameValue>();
            values.Add(new NameValue("form1:text5", barkod));
            values.Add(new NameValue("form1:textIlacAdi", ""));
            values.Add(new NameValue("form1:buttonBarkodSorgula", "Sorgula"));
            values.Add(new NameValue("form1_SUBMIT", "1"));
            values.Add(new NameValue("javax.faces.ViewState", ViewState));
            string postData = MedulaClient.ListToString(values, "&", true);
            var res = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/IlacBilgiSorgu.jsp", referrer, postData, "POST", true);

            return res;
        }

        protected virtual RalsarelMedulaResponse _mustehaklikSorguYap(string tckn, DateTime mustehaklikTarihi, string referrer)
        {
            // The date goes out as day/month/year without zero padding: day 5 of month 3 gives
            // "5/3/" followed by the four-digit year. HtmlDecode of "false" leaves "false".
            string mustehaklikTarihiString = mustehaklikTarihi.Day.ToString() + "/" + mustehaklikTarihi.Month.ToString() + "/" + mustehaklikTarihi.Year.ToString();
            List<NameValue> values = new List<NameValue>();
            values.Add(new NameValue("form1:text2", tckn));
            values.Add(new NameValue("form1:text6", mustehaklikTarihiString));
            values.Add(new NameValue("form1:buttonSorgula", "Sorgula"));
            values.Add(new NameValue("form1:checkbox1", WebUtility.HtmlDecode("false")));
            values.Add(new NameValue("form1_SUBMIT", "1"));
            values.Add(new NameValue("javax.faces.ViewState", ViewState));
            values.Add(new NameValue("CSRT", Csrt));
            string postData = MedulaClient.ListToString(values, "&", true);
            var res = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/haksahibi/MustehaklikSorgu.jsp", referrer, postData, "POST", true);

            return res;
        }

        /// <summary>
        /// Clicks the e-prescription save button on the prescription page; the reply only updates
        /// tokens and LatestPage, and the rx comes back unchanged.
        /// </summary>
        protected virtual rx EReceteKaydet(rx rx, string pageData) {
            string postData = "";
            List<NameValue> values = CreateFormUrlEncodedList();
            values.Add(new NameValue("f:button2", WebUtility.HtmlDecode("E-Reçete Kaydet")));
            values.Add(new NameValue("f:hiddenOdak", "0"));
            values.Add(new NameValue("f_SUBMIT", "1"));
            postData = MedulaClient.ListToString(values, "&", true);
            PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteSorgu.jsp", postData, "POST", true);
            return rx;
        }

        /// <summary>
        /// Same as EReceteKaydet for the plain save button.
        /// </summary>
        protected virtual rx ReceteKaydet(rx rx, string pageData)
        {
            string postData = "";
            List<NameValue> valuesForm = CreateFormUrlEncodedList();
            valuesForm.Add(new NameValue("f:buttonReceteKaydet", WebUtility.HtmlDecode("Kaydet")));
            valuesForm.Add(new NameValue("f:hiddenOdak", "0"));
            valuesForm.Add(new NameValue("f_SUBMIT", "1"));
            valuesForm.Add(new NameValue("javax.faces.ViewState", ViewState));
            postData = MedulaClient.ListToString(valuesForm, "&", true);
            PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteSorgu.jsp", postData, "POST", true);
            return rx;
        }

        /// <summary>
        /// Opens the warning-code panel, parses its rows into rx.TeshisList, then closes the panel.
        /// When the first diagnosis has detail entries, the close post also selects "001" and that
        /// first detail code on row 0. Returns the reply to the close post.
        /// </summary>
        protected virtual RalsarelMedulaResponse ReceteUyariKoduAl(ref rx rx, string pageData)
        {
            log.Debug("[ReceteUyariKoduAl] Reçete No: {0} için uyarı kodları kontrolü yapılıyor.", rx.receteNo);
            string postData = "";
            List<NameValue> valuesForm = CreateFormUrlEncodedList();
            valuesForm.Add(new NameValue("f:buttonReceteTeshis", WebUtility.HtmlDecode("Uyarı Kodu")));
            postData = MedulaClient.ListToString(valuesForm, "&", true);
            var page = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/haksahibi/RaporListe.jsp", postData, "POST", true);
            MainParser Mp2 = null;

            Mp2 = new MainParser(page.ResPageData, RalsarelEnum.LoadType.HTML);
            targetpack _targetpack_yeniuyariKodu = MedulaStatic.Objects["targetpack_yeniuyarikodu"] as targetpack; 

            Mp2.StartInnerAsBlock(_targetpack_yeniuyariKodu, 0, true);
            var teshisList = ParseHelper.YeniUyariKoduEkle(ref rx, Mp2.packList);
            rx.TeshisList = teshisList;


            valuesForm = CreateFormUrlEncodedList();
            valuesForm.Add(new NameValue("f:buttonReceteTeshisPanelVazgecUyari", WebUtility.HtmlDecode("Kapat")));
            if (teshisList.Count > 0)
            {
                if (teshisList.FirstOrDefault()?.TeshisDetayListesi.Count > 0)
                {
                    valuesForm.Add(new NameValue("f:tableExUyariSecim:0:menu100Uyari", "001"));
                    valuesForm.Add(new NameValue("f:tableExUyariSecim:0:menu101Uyari", teshisList.FirstOrDefault().TeshisDetayListesi[0].Kod));
                }
            }

            postData = MedulaClient.ListToString(valuesForm, "&", true);
            return PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", postData, "POST", true);
        }

        /// <summary>
        /// Reads the prescription's QR codes into rx.KKList. For an ended prescription with
        /// KkAktarim on, finalization is cancelled first and redone afterwards, each in up to three
        /// attempts that repeat only while the reply message does not match; an exception in either
        /// loop returns false at once. Returns true when no finalization work was needed, otherwise
        /// whether the last finalization matched.
        /// </summary>
        protected virtual bool KKAL(ref rx rx, string pageData)
        {
            var karekodGeriGelsinMi = true;
            int attempts = 3; // Maksimum deneme sayısı
            int attemptCount = 0;
            string postData = "";

            if (rx.isEnded && KkAktarim)
            {
                karekodGeriGelsinMi = false;
                while (attemptCount < attempts && karekodGeriGelsinMi == false)
                {
                    try
                    {
                        attemptCount++;
                        log.Info($"[KKAL] Karekod Sonlandırma İptal Deneme {attemptCount}: İşlem başlatılıyor...");

                        List<NameValue> valuesForm = CreateFormUrlEncodedList();
                        valuesForm.Add(new NameValue("f:buttonKarekodIptal", WebUtility.HtmlDecode("Karekod Sonlandırma İptal")));
                        postData = MedulaClient.ListToString(valuesForm, "&", true);

                        pageData = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp",
                                               MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp",
                                              postData, "POST", true).ResPageData;

                        var doc = new HtmlDocument();
                        doc.LoadHtml(pageData);

                        // The confirmation text is read from the span in the message cell and
                        // HTML-decoded before the comparison.
                        var messageNode = doc.DocumentNode.SelectSingleNode("//td[@class='message']/span");
                        string onayPageMessageFromNode = messageNode?.InnerText?.Trim();

                        string onayPageMessage =
                            !string.IsNullOrEmpty(onayPageMessageFromNode) ? HttpUtility.HtmlDecode(onayPageMessageFromNode) : string.Empty;

                        if (pageData != null && !string.IsNullOrWhiteSpace(onayPageMessage) && onayPageMessage == "Karekod bilgileri iptal edildi.")
                        {
                            karekodGeriGelsinMi = true;
                            log.Info($"[KKAL] Karekod Sonlandırma İptal Deneme {attemptCount}: Karekod Sonlandırma İptal işlemi basarılı!");
                        }
                        else
                        {
                            karekodGeriGelsinMi = false;
                            log.Error($"[KKAL] Karekod Sonlandırma İptal işlemi başarısız. Mesaj: {onayPageMessage}");
                        }
                    }
                    catch (Exception exc)
                    {
                        log.Error($"[KKAL] Karekod sonlandırma iptal hatası: {exc.Message}");
                        if (attemptCount == attempts)
                        {
                            log.Error($"[KKAL] Karekod Sonlandırma İptali İşlemi Maksimum deneme sayısına ({attempts}) ulaşıldı. İşlem başarısız.");
                        }
                        return false;
                    }
                }
            }

            // Hidden fields come from pageData, which is the cancel reply for an ended
            // prescription and the caller's page otherwise.
            MainParser Mp2 = new MainParser(pageData, RalsarelEnum.LoadType.HTML);
            Mp2.StartInner(IleriGeriGit, false, false);
            List<NameValue> values = Mp2.getRx().NvList;
            values.Add(new NameValue("f:buttonKarekodIslemleri", WebUtility.HtmlDecode("ITS Karekod İşlemleri")));
            postData = MedulaClient.ListToString(values, "&", true);
            var res = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", postData, "POST", true);
            Mp2.SetParser(res.ResPageData, RalsarelEnum.LoadType.HTML);
            Mp2.StartInner(KkGeriDon, true, false);

            List<NameValue> values2 = Mp2.getRx().NvList;
            postData = MedulaClient.ListToString(values2, "&", true);
            // Only a first field named form1:textarea1 is read as the code list; values2 must not
            // be empty.
            if(values2[0].Name == "form1:textarea1")
            {
                var karekodString = values2[0].Value;
                //Karekod tek seferlikte Medular üzerinden kaçarsa tespit edebilmek için log eklendi.
                if ((rx.isEnded && KkAktarim && string.IsNullOrEmpty(karekodString)) || (!rx.isEnded && string.IsNullOrEmpty(karekodString)))
                {
                    log.Error($"[KKAL] Karekod bilgileri alınamadı. " + res.ResPageData);
                }

                // Drops the last character, removes \r and splits on \n: "A\r\nB\r\n" becomes
                // "A\r\nB\r", then "A\nB", giving A and B. An empty textarea sets KKList to null.
                rx.KKList = !string.IsNullOrEmpty(karekodString) ? karekodString.Substring(0, karekodString.Length - 1).Replace("\r", "").Split('\n') : null;
            }
            // Posts the QR page's own fields back to leave that page before finalizing.
            PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/KarekodIslem.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", postData, "POST", true);
            if (rx.isEnded && KkAktarim)
            {
                karekodGeriGelsinMi = false;
                attempts = 3; // Maksimum deneme sayısı
                attemptCount = 0;
                while (attemptCount < attempts && karekodGeriGelsinMi == false)
                {
                    try
                    {
                        attemptCount++;
                        log.Info($"[KKAL] Karekod Sonlandırma Deneme {attemptCount}: İşlem başlatılıyor...");

                        List<NameValue> valuesForm = CreateFormUrlEncodedList();
                        valuesForm.Add(new NameValue("f:buttonKarekodSonlandir", WebUtility.HtmlDecode("Karekod Sonlandır")));
                        postData = MedulaClient.ListToString(valuesForm, "&", true);
                        var res2 = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp",
                                               MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp",
                                              postData, "POST", true);

                        var doc = new HtmlDocument();
                        doc.LoadHtml(res2.ResPageData);

                        var messageNode = doc.DocumentNode.SelectSingleNode("//td[@class='message']/span");
                        string onayPageMessageFromNode = messageNode?.InnerText?.Trim();

                        string onayPageMessage =
                            !string.IsNullOrEmpty(onayPageMessageFromNode) ? HttpUtility.HtmlDecode(onayPageMessageFromNode) : string.Empty;

                        if (res2.ResPageData != null && !string.IsNullOrWhiteSpace(onayPageMessage) && 
                            (onayPageMessage == "Karekod bilgileri IEGM sisteminden çekildi." || onayPageMessageFromNode == "Karekod bilgileri ITS sisteminden çekildi." || onayPageMessage == "Karekod bilgileri İTS'den çekildi."))
                        {
                            karekodGeriGelsinMi = true;
                            log.Info("[KKAL] Karekod Sonlandırma İşlem başarılı!");
                        }
                        else
                        {
                            karekodGeriGelsinMi = false;
                            log.Error($"[KKAL] Karekod Sonlandırma Deneme {attemptCount}: Karekod Sonlandırma başarısız. Mesaj: {onayPageMessage}");
                        }
                    }
                    catch (Exception exc)
                    {
                        log.Error("[KKAL] Karekod sonlandırma hatası: " + exc.Message);
                        if (attemptCount == attempts)
                        {
                            log.Error($"[KKAL] Karekod Sonlandırma Maksimum deneme sayısına ({attempts}) ulaşıldı. İşlem başarısız.");
                        }
                        return false;
                    }
                }
            }

            return karekodGeriGelsinMi;
        }



        /// <summary>
        /// Opens the report list with checkbox8 set and fills rx.HastaRaporListesi, which keeps its
        /// old value when no rows parse. From TargetRapor, the first two values become gender and
        /// birth date when at least two come back, and they are also appended to rx.NvList. With
        /// RaporDetayAl each report row is opened in turn. Ends with Geri Dön from the report list
        /// and returns that reply.
        /// </summary>
        protected virtual RalsarelMedulaResponse _raporlariAl(rx rx, string pageData) {
            string postData = "";
            List<NameValue> valuesForm = CreateFormUrlEncodedList();
            valuesForm.Add(new NameValue("f:buttonRaporListesi", WebUtility.HtmlDecode("Rapor")));
            valuesForm.Add(new NameValue("f:checkbox8", WebUtility.HtmlDecode("true")));
            postData = MedulaClient.ListToString(valuesForm, "&", true);

            RalsarelMedulaResponse rapor = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/haksahibi/IlacListe.jsp", postData, "POST", true);
            Mp.SetParser(rapor.ResPageData, RalsarelEnum.LoadType.HTML);
            Mp.StartInnerAsBlock(TargetpackRapor, 0, true);
            if (Mp.packList != null && Mp.packList.Count > 0) {
                rx.HastaRaporListesi = new List<MdlHastaRapor>();
                for (int a = 0; a < Mp.packList.Count; a++) {
                    MdlHastaRapor item = new MdlHastaRapor(Mp.packList[a].ResList);
                    rx.HastaRaporListesi.Add(item);
                }
            }

            Mp.SetParser(rapor.ResPageData, RalsarelEnum.LoadType.HTML);
            Mp.StartInner(TargetRapor, false, false);
            var yetkiList = Mp.getRx().NvList;

            if (yetkiList != null && yetkiList.Count > 1)
            {
                rx.HastaCinsiyet = yetkiList[0].Value;
                rx.HastaDogumTarihi = yetkiList[1].Value;

                rx.NvList.AddRange(yetkiList);
            }


            if (RaporDetayAl && rx.HastaRaporListesi != null) {
                for (int i = 0; i < rx.HastaRaporListesi.Count; i++) {
                    // Each detail call receives the page of the previous detail reply; the row
                    // index picks the referrer inside _raporDetayAl.
                    rapor = _raporDetayAl(rx, rapor.ResPageData, i);
                }
            }

            List<NameValue> values = new List<NameValue>();
            values.Add(new NameValue("form1:buttonGeriDon", WebUtility.HtmlDecode("Geri Dön")));
            values.Add(new NameValue("form1_SUBMIT", "1"));
            values.Add(new NameValue("javax.faces.ViewState", ViewState));
            values.Add(new NameValue("CSRT", Csrt));
            postData = MedulaClient.ListToString(values, "&", true);
            return PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/haksahibi/RaporListe.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", postData, "POST", true);
        }

        /// <summary>
        /// Builds a new list from RxIleriGeriList and sets its ViewState entry to the current
        /// token, since the stored hidden value belongs to an older page. The Find result is used
        /// without a check, so RxIleriGeriList must contain a ViewState entry.
        /// </summary>
        private List<NameValue> CreateFormUrlEncodedList()
        {
            List<NameValue> listForFormEncode = new List<NameValue>(RxIleriGeriList);
            listForFormEncode.Find(x=> x.Name.Contains("javax.faces.ViewState"))
                .Value = ViewState;
            return listForFormEncode;
        }

        /// <summary>
        /// Opens report row `row` from the list; row 0 uses the prescription page as referrer,
        /// later rows the report view page. An editable report page (form1:buttonRaporKaydet) is
        /// left at once with its own hidden fields and the report page reply is returned; otherwise
        /// details are parsed into rx at that row and the Geri Dön reply is returned.
        /// </summary>
        protected virtual RalsarelMedulaResponse _raporDetayAl(rx rx, string pageData, int row) {
            string referrer = MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp";
            string detayReferrer = MedulaUrls.MainUrlWithEczane + "/faces/pages/haksahibi/RaporGorme.jsp";
            string refr = row == 0 ? referrer : detayReferrer;
            List<NameValue> values = new List<NameValue>();
            values.Add(new NameValue("form1:tableExRaporTeshisList:" + row + ":rowActionRaporSec__hidden_action", "true"));
            values.Add(new NameValue("form1_SUBMIT", "1"));
            values.Add(new NameValue("javax.faces.ViewState", ViewState));
            values.Add(new NameValue("CSRT", Csrt));
            string postData = MedulaClient.ListToString(values, "&", true);

            RalsarelMedulaResponse raporPageResponse = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/haksahibi/RaporListe.jsp", refr, postData, "POST", true);

            if (raporPageResponse.ResPageData.Contains("form1:buttonRaporKaydet")) {
                Mp.SetParser(raporPageResponse.ResPageData, RalsarelEnum.LoadType.HTML);
                Mp.StartInner(RaporDetayGeriGit, false, false);
                RxRaporDetayGeriList = Mp.getRx().NvList;

                List<NameValue> values2 = new List<NameValue>(RxRaporDetayGeriList);
                values2.Add(new NameValue("form1:buttonGeriDon", WebUtility.HtmlDecode("Geri Dön")));
                values2.Add(new NameValue("form1_SUBMIT", "1"));
                postData = MedulaClient.ListToString(values2, "&", true);
                PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/haksahibi/RaporIslem.jsp", refr, postData, "POST", true);
            }
            else {

                ParseHelper.ParseRaporDetay(raporPageResponse.ResPageData,rx,row);
                List<NameValue> valuesForm = new List<NameValue>();
                valuesForm.Add(new NameValue("form1:buttonGeriDon", WebUtility.HtmlDecode("Geri Dön")));
                valuesForm.Add(new NameValue("form1_SUBMIT", "1"));
                valuesForm.Add(new NameValue("javax.faces.ViewState", ViewState));
                valuesForm.Add(new NameValue("CSRT", Csrt));
                postData = MedulaClient.ListToString(valuesForm, "&", true);
                raporPageResponse = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/haksahibi/RaporGorme.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/haksahibi/RaporListe.jsp", postData, "POST", true);
            }

            return raporPageResponse;
        }

        /// <summary>
        /// Runs only when the page shows the majistral table. Each entry of rp_majistralListesi
        /// becomes an MdlMajistral from its barkod, adi, kullanim, tutar and rapor values. Entries
        /// with a barcode are kept and their detail is opened with the same index, so the row
        /// number refers to rp_majistralListesi, not to MajistralListesi.
        /// </summary>
        protected virtual RalsarelMedulaResponse _majistralAl(rx mRx, RalsarelMedulaResponse pageSorguDetay) {
            if (pageSorguDetay.ResPageData.Contains("f:tableExReceteMajistralIlacList")) {
                mRx.MajistralListesi = new List<MdlMajistral>();
                for (int i = 0; i < mRx.rp_majistralListesi.Count; i++) {
                    MdlMajistral item = new MdlMajistral();
                    for (int j = 0; j < mRx.rp_majistralListesi[i].ResList.Count; j++)
                    {
                        if (mRx.rp_majistralListesi[i].ResList[j].Name == "barkod")
                        {
                            item._Barkod = mRx.rp_majistralListesi[i].ResList[j].Value;
                        }
                        else if (mRx.rp_majistralListesi[i].ResList[j].Name == "adi")
                        {
                            item._Adi = mRx.rp_majistralListesi[i].ResList[j].Value;
                        }
                        else if (mRx.rp_majistralListesi[i].ResList[j].Name == "kullanim")
                        {
                            item._Kullanim = mRx.rp_majistralListesi[i].ResList[j].Value;
                        }
                        else if (mRx.rp_majistralListesi[i].ResList[j].Name == "tutar")
                        {
                            item._Tutar = mRx.rp_majistralListesi[i].ResList[j].Value;
                        }
                        else if (mRx.rp_majistralListesi[i].ResList[j].Name == "rapor")
                        {
                            item._Rapor = mRx.rp_majistralListesi[i].ResList[j].Value;
                        }
                    }

                    if (item._Barkod != null) {
                        mRx.MajistralListesi.Add(item);
                        pageSorguDetay = _majistralDetayAl(mRx, pageSorguDetay.ResPageData, i);
                    }
                }
            }

            return pageSorguDetay;
        }

        /// <summary>
        /// Opens majistral row `row`, parses its fields and diagnosis rows into rx at that row,
        /// then posts Geri Dön with the detail page's hidden fields and returns that reply.
        /// </summary>
        protected virtual RalsarelMedulaResponse _majistralDetayAl(rx rx, string pageData, int row) {
            string postData = "";
            List<NameValue> valuesForm = CreateFormUrlEncodedList();
            valuesForm.Add(new NameValue("f:tableExReceteMajistralIlacList:" + row + ":rowAction3__hidden_action", WebUtility.HtmlDecode("true")));
            postData = MedulaClient.ListToString(valuesForm, "&", true);
            RalsarelMedulaResponse majistralPageResponse = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/haksahibi/RaporListe.jsp", postData, "POST", true);

            Mp.SetParser(majistralPageResponse.ResPageData, RalsarelEnum.LoadType.HTML);
            Mp.StartInner(TargetMajistralDetay, true, false);
            rx mRx = Mp.getRx();
            List<NameValue> nvList = mRx.NvList;
            List<resPack> diagnoseList = mRx.PackList;

            ParseHelper.ParseMajistral(rx,nvList,row);
            ParseHelper.ParseMajistralDetaylar(rx,diagnoseList,row);

            Mp.SetParser(majistralPageResponse.ResPageData, RalsarelEnum.LoadType.HTML);
            Mp.StartInner(MajistralDetayGeriGit, false, false);
            RxMajistralDetayGeriList = Mp.getRx().NvList;

            List<NameValue> values2 = new List<NameValue>(RxMajistralDetayGeriList);
            values2.Add(new NameValue("form1:button1", WebUtility.HtmlDecode("Geri Dön")));
            values2.Add(new NameValue("form1_SUBMIT", "1"));
            postData = MedulaClient.ListToString(values2, "&", true);
            return PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/MajistralIslem.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", postData, "POST", true);
        }

        /// <summary>
        /// Opens the examination list and parses it into rx. Returns null when the page says no
        /// person record was found or when the back post fails, so the caller keeps its previous
        /// page; otherwise returns the Geri Dön reply.
        /// </summary>
        protected virtual RalsarelMedulaResponse _muayeneDetayAl(rx rx, string pageData)
        {
            string postData = "";
            List<NameValue> valuesForm = CreateFormUrlEncodedList();
            valuesForm.Add(new NameValue("f:buttonMuayeneListesi", WebUtility.HtmlDecode("Muayene")));
            postData = MedulaClient.ListToString(valuesForm, "&", true);
            RalsarelMedulaResponse rapor = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", "", postData, "POST", true);
            ParseHelper.ParseMuayene(rapor.ResPageData,rx);
            //Kişi kaydı bulunamaması durumunda daha ileriye gitmiyor kontrol altına alındı.
            if(rapor.ResPageData != null && rapor.ResPageData.Contains(MedulaMesajKisiKaydiYok))
            {
                log.Warn("Muayene Sayfasına Ulaşılamadı, Sayfanın Mesajı:" + WebUtility.HtmlEncode(rapor.ResPageData));
                return null;
            }
            try
            {
                List<NameValue> valuesForm2 = new List<NameValue>();
                    valuesForm2.Add(new NameValue("form1:buttonGeriDon", WebUtility.HtmlDecode("Geri Dön")));
                    valuesForm2.Add(new NameValue("form1_SUBMIT", "1"));
                    valuesForm2.Add(new NameValue("javax.faces.ViewState", ViewState));
                    
                postData = MedulaClient.ListToString(valuesForm2, "&", true);
                return PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/haksahibi/MuayeneDetay.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", postData, "POST", true);
            }
            catch (Exception exc)
            {
                log.Error("Muayene-Geri Al işleminde hata:", exc);
            }

            return null;
        }


        /// <summary>
        /// Opens the report selection panel, parses the selected reports into RX, then closes it
        /// with Vazgeç and returns that reply. When the panel says no report was found, that reply
        /// is returned without closing; any exception returns prevResponse.
        /// </summary>
        protected virtual RalsarelMedulaResponse SeciliRaporlariAl(rx RX, string pageData, RalsarelMedulaResponse prevResponse)
        {
            try
            {
                #region Rapor Seçim

                string postData;

                var valuesRaporSecim = CreateFormUrlEncodedList();
                    valuesRaporSecim.Add(new NameValue("f:buttonRaporSecim", WebUtility.HtmlDecode("Rapor Seç")));
                    valuesRaporSecim.Add(new NameValue("f:hiddenOdak", "0"));
                    valuesRaporSecim.Add(new NameValue("f_SUBMIT", "1"));

                postData = MedulaClient.ListToString(valuesRaporSecim, "&", true);
                var raporSecimPageResponse = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", "", postData, "POST", true);

                if (raporSecimPageResponse.ResPageData.Contains("rapor bulunamadı"))
                {
                    return raporSecimPageResponse;
                }

                ParseHelper.ParseRaporSecim(raporSecimPageResponse.ResPageData, RX);

                var valuesRaporSecimVazgec = CreateFormUrlEncodedList();
                    valuesRaporSecimVazgec.Add(new NameValue("f:buttonRaporSecimVazgec", WebUtility.HtmlDecode("Vazgeç")));
                    valuesRaporSecimVazgec.Add(new NameValue("f:hiddenOdak", "0"));
                    valuesRaporSecimVazgec.Add(new NameValue("f_SUBMIT", "1"));

                postData = MedulaClient.ListToString(valuesRaporSecimVazgec, "&", true);
                return PageRequest( MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", "", postData, "POST", true);

                #endregion
            }
            catch (Exception)
            {
                return prevResponse;
            }

        }

        /// <summary>
        /// Leaves the prescription page with Geri Dön built from the hidden fields of prevPage;
        /// this overload sends the QR page as referrer.
        /// </summary>
        protected virtual RalsarelMedulaResponse rxGeriGel(RalsarelMedulaResponse prevPage)
        {
            log.Debug("[rxGeriGel]");
            MainParser Mp2 = new MainParser(prevPage.ResPageData, RalsarelEnum.LoadType.HTML);
            Mp2.StartInner(IleriGeriGit, false, false);
            List<NameValue> values = Mp2.getRx().NvList;
            values.Add(new NameValue("f:buttonGeriDon", WebUtility.HtmlDecode("Geri Dön")));
            string postData = MedulaClient.ListToString(values, "&", true);
            return PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/KarekodIslem.jsp", postData, "POST", true);
        }

        /// <summary>
        /// Same as the overload above, with a referrer chosen by the caller.
        /// </summary>
        protected virtual RalsarelMedulaResponse rxGeriGel(RalsarelMedulaResponse prevPage, string referrer)
        {
            log.Debug("[rxGeriGel]");
            MainParser Mp2 = new MainParser(prevPage.ResPageData, RalsarelEnum.LoadType.HTML);
            Mp2.StartInner(IleriGeriGit, false, false);
            List<NameValue> values = Mp2.getRx().NvList;
            values.Add(new NameValue("f:buttonGeriDon", WebUtility.HtmlDecode("Geri Dön")));
            string postData = MedulaClient.ListToString(values, "&", true);
            return PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", referrer, postData, "POST", true);
        }

        /// <summary>
        /// Without the e-prescription view button the page is returned unchanged. Otherwise the
        /// view is parsed into RX.ERecete, which the caller must have created, and the Geri Dön
        /// reply is returned.
        /// </summary>
        protected virtual RalsarelMedulaResponse _ereceteDetayAl(rx RX, RalsarelMedulaResponse page_sorgu_detay, string referrer) {
            if (!page_sorgu_detay.ResPageData.Contains("f:buttonEreceteGoruntule")) {
                return page_sorgu_detay;
            }

            string postData = "";
            List<NameValue> values = CreateFormUrlEncodedList();
            values.Add(new NameValue("f:buttonEreceteGoruntule", WebUtility.HtmlDecode("E-Reçete Görüntüle")));
            postData = MedulaClient.ListToString(values, "&", true);
            RalsarelMedulaResponse ereceteResponsePage = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", referrer, postData, "POST", true);

            //ERECETE GORUNTULE
            ParseHelper.ParseErecete(ereceteResponsePage.ResPageData,RX.ERecete,Erecete);
            List<NameValue> values2 = new List<NameValue>();
            values2.Add(new NameValue("form1:buttonGeriDon", WebUtility.HtmlDecode("Geri Dön")));
            values2.Add(new NameValue("form1_SUBMIT", "1"));
            values2.Add(new NameValue("javax.faces.ViewState", ViewState));
            values2.Add(new NameValue("CSRT", Csrt));
            postData = MedulaClient.ListToString(values2, "&", true);
            return PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/EreceteGorme.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", postData, "POST", true);
        }

        /// <summary>
        /// Opens the info page once, then parses that reply up to three times until
        /// ReceteFaturaTuru is non-empty; every attempt parses the same reply and no new request is
        /// made. Geri Dön is posted after the loop whatever the result, and its reply is returned
        /// with basariliMi telling whether a type was found. Request failures propagate as
        /// exceptions.
        /// </summary>
        protected virtual RalsarelMedulaResponse _ereceteBilgiAl(ref rx rx, RalsarelMedulaResponse pageSorguDetay, string referrer, out bool basariliMi)
        {
                string postData = "";
                List<NameValue> values = CreateFormUrlEncodedList();
                values.Add(new NameValue("f:buttonReceteBilgi", WebUtility.HtmlDecode("Bilgi")));
                values.Add(new NameValue("f:hiddenOdak", "0"));
                values.Add(new NameValue("f_SUBMIT", "1"));
                values.Add(new NameValue("javax.faces.ViewState", ViewState));

                postData = MedulaClient.ListToString(values, "&", true);
                RalsarelMedulaResponse ereceteBilgiPageResponse = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", referrer, postData, "POST", true);

            //ERECETE BILGI
            int attempts = 3; // Maksimum deneme sayısı
            int attemptCount = 0;
            bool basarili = false;

            while (attemptCount < attempts && !basarili)
            {
                try
                {
                    attemptCount++;
                    log.Info($"[_ereceteBilgiAl] Reçete fatura turu deneme {attemptCount}: İşlem başlatılıyor...");

                    ParseHelper.ParseReceteBilgi(ereceteBilgiPageResponse.ResPageData, ref rx);
                    
                    if (!string.IsNullOrEmpty(rx.ReceteFaturaTuru))
                    {
                        basarili = true;
                        log.Info("[_ereceteBilgiAl] Reçete fatura turu alma işlemi basarılı!");
                    }
                    else
                    {
                        basarili = false;
                        log.Error("[_ereceteBilgiAl] fatura turu boş geldi. sayfa:" + ereceteBilgiPageResponse.ResPageData);
                    }
                }
                catch (Exception exc)
                {
                    log.Error($"[_ereceteBilgiAl] fatura turu hatası: {exc}");
                    if (attemptCount == attempts)
                    {
                        log.Error("[_ereceteBilgiAl] fatura turu işlemi maksimum deneme sayısına (3) ulaşıldı. İşlem başarısız.");
                    }
                }
            }

                values = new List<NameValue>();
                values.Add(new NameValue("form1:buttonGeriDon", WebUtility.HtmlDecode("Geri Dön")));
                values.Add(new NameValue("form1_SUBMIT", "1"));
                values.Add(new NameValue("javax.faces.ViewState", ViewState));
                values.Add(new NameValue("CSRT", Csrt));
                postData = MedulaClient.ListToString(values, "&", true);
                var result = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteBilgi.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", postData, "POST", true);
            basariliMi = basarili;
            return result;
        }

        /// <summary>
        /// Replaces rx.EskiIlaclar and fills it from the drug list opened with checkbox8 set. The
        /// paging block gives the number of extra pages; page i+1 is requested and parsed with a
        /// row offset of (i + 1) * 20, so two paging entries give offsets 20 and 40. Returns
        /// prevPage after Geri Dön, null if the back post fails, and null without any Geri Dön when
        /// an empty list shows the restriction message.
        /// </summary>
        protected virtual RalsarelMedulaResponse _eskiIlaclariAl(rx rx, RalsarelMedulaResponse prevPage, string referrer) {
            rx.EskiIlaclar = new List<MdlEskiIlac>();
            string postData = "";
            List<NameValue> valuesForm = CreateFormUrlEncodedList();
            valuesForm.Add(new NameValue("f:checkbox8", WebUtility.HtmlDecode("true")));
            valuesForm.Add(new NameValue("f:buttonIlacListesi", WebUtility.HtmlDecode("İlaç")));
            postData = MedulaClient.ListToString(valuesForm, "&", true);
            RalsarelMedulaResponse eskiIlacPage = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteIslem2.jsp", "", postData, "POST", true);

            Mp.SetParser(eskiIlacPage.ResPageData, RalsarelEnum.LoadType.HTML);
            Mp.StartInnerAsBlock(TargetpackPagingIlaclar, 0, true);
            // packCount is 0 when the paging block is missing or empty.
            int packCount = Mp.packList!= null && Mp.packList.Count > 0 ? Mp.packList.Count : 0;
            if (Mp.packList == null)
            {
                log.Warn("TargetpackPagingIlaclar: Mp.packList is null");
            }
            Mp.SetParser(eskiIlacPage.ResPageData, RalsarelEnum.LoadType.HTML);
            Mp.StartInnerAsBlock(TargetpackIlaclar, 0, true);
            ParseHelper.EskiIlacEkle(rx, Mp.packList);
            if (packCount != 0) {
                for (int i = 0; i < packCount; i++) {
                    List<NameValue> valuesList = new List<NameValue>();
                    valuesList.Add(new NameValue("form1:tableExKisiIlacList:web1__pagerWeb", (i + 1).ToString()));
                    valuesList.Add(new NameValue("form1_SUBMIT", "1"));
                    valuesList.Add(new NameValue("javax.faces.ViewState", ViewState));
                    valuesList.Add(new NameValue("CSRT", Csrt));
                    postData = MedulaClient.ListToString(valuesList, "&", true);
                    RalsarelMedulaResponse nextPage = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/haksahibi/IlacListe.jsp", "", postData, "POST", true);

                    Mp.SetParser(nextPage.ResPageData, RalsarelEnum.LoadType.HTML);
                    int row = (i + 1) * 20;
                    Mp.StartInnerAsBlock(TargetpackIlaclar, row, true);
                    ParseHelper.EskiIlacEkle(rx, Mp.packList);
                }
            }
            else
            {
                if (rx.EskiIlaclar.Count == 0)
                {
                    try
                    {
                        var doc = new HtmlDocument();
                        doc.LoadHtml(eskiIlacPage.ResPageData);

                        var messageNode = doc.DocumentNode.SelectSingleNode("//td[@class='message']/span");
                        string onayPageMessageFromNode = messageNode?.InnerText?.Trim();

                        // The restriction message is matched against the raw inner text, which is
                        // why the constant keeps its entity-encoded form.
                        if (onayPageMessageFromNode != null && onayPageMessageFromNode.Contains(MedulaMesajEskiIlacKisit))
                        {
                            log.Warn($"İlaç Bilgi Sayfası kıstlı sayfa mesajı : {onayPageMessageFromNode}");
                            return null;
                        }
                        else
                        {
                            log.Info("Eski ilaçları yok sayfa sayısı:0");
                        }
                    }
                    catch (Exception exc)
                    {
                        log.Error("Sayfa mesajı okuma hatası:", exc);
                    }
                } 
            }
            try
            {
                List<NameValue> valuesBack = new List<NameValue>();
                valuesBack.Add(new NameValue("form1:buttonGeriDon", WebUtility.HtmlDecode("Geri Dön")));
                valuesBack.Add(new NameValue("form1_SUBMIT", "1"));
                valuesBack.Add(new NameValue("javax.faces.ViewState", ViewState));
                valuesBack.Add(new NameValue("CSRT", Csrt));
                postData = MedulaClient.ListToString(valuesBack, "&", true);
                PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/haksahibi/IlacListe.jsp", "", postData, "POST", true);

                return prevPage;
            }
            catch(Exception exc)
            {
                log.Error("Geri Dön işlemi gerçekleştirilemedi.", exc);
            }

            return null;
        }

        /// <summary>
        /// Leaves the prescription page through rxGeriGel, then opens the drug info query page
        /// through its menu button with empty query fields. Errors are logged and an empty response
        /// is returned.
        /// </summary>
        protected virtual RalsarelMedulaResponse IlacBilgiSorguSayfasiAc(RalsarelMedulaResponse ralsarelMedulaResponse)
        {
            RalsarelMedulaResponse pageData = new RalsarelMedulaResponse();
            try
            {
                rxGeriGel(ralsarelMedulaResponse, MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteSorgu.jsp");
                List<NameValue> values = new List<NameValue>();
                values.Add(new NameValue("form1:menuHtmlCommandExButton71.x", "-6"));
                values.Add(new NameValue("form1:menuHtmlCommandExButton71.y", "-235"));
                values.Add(new NameValue("form1:text2", ""));
                values.Add(new NameValue("form1:text4", ""));
                values.Add(new NameValue("form1:text16", ""));
                values.Add(new NameValue("form1:text18", ""));
                values.Add(new NameValue("form1_SUBMIT", "1"));
                values.Add(new NameValue("javax.faces.ViewState", ViewState));
                string postData = MedulaClient.ListToString(values, "&", true);
                pageData = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteSorgu.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/IlacBilgiSorgu.jsp", postData, "POST", true);
            }
            catch (Exception exc)
            {
                log.Error("[MedulaRalsarelBaseClient] IlacBilgiSorguSayfasiAc sayfasında hata oluştu.", exc);
            }

            return pageData;
        }

        /// <summary>
        /// Opens the prescription query page from the drug info page so the next _sorguYap posts to
        /// a matching form; errors are logged and an empty response is returned.
        /// </summary>
        protected virtual RalsarelMedulaResponse IlacBilgiSorguSayfasindaReceteSorguSayfasiniAc()
        {
            RalsarelMedulaResponse pageData = new RalsarelMedulaResponse();
            try
            {
                List<NameValue> values = new List<NameValue>();
                values.Add(new NameValue("form1:menuHtmlCommandExButton51.x", "-6"));
                values.Add(new NameValue("form1:menuHtmlCommandExButton51.y", "-185"));
                values.Add(new NameValue("form1:text5", "0"));
                values.Add(new NameValue("form1:textIlacAdi", ""));
                values.Add(new NameValue("form1_SUBMIT", "1"));
                values.Add(new NameValue("javax.faces.ViewState", ViewState));
                string postData = MedulaClient.ListToString(values, "&", true);
                pageData = PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/IlacBilgiSorgu.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteSorgu.jsp", postData, "POST", true);
            }
            catch (Exception exc)
            {
                log.Error("[MedulaRalsarelBaseClient] IlacBilgiSorguSayfasiAc sayfasında hata oluştu.", exc);
            }

            return pageData;
        }

        #endregion

        #region ReceteKontrol

        /// <summary>
        /// Logs in, opens the query page and reports whether the number yields a detail page;
        /// returns false when login fails.
        /// </summary>
        public bool ReceteKontrol(string receteNo) {
            RxListKuyruktaKalanlar = new List<string>();
            CanCountinue = true;
            if (LoginAc() == null) {
                return false;
            }

            _sorguSayfasiAc("0");
            string referrer = MedulaUrls.listPageReferer;

            var response = _sorguYap(receteNo, referrer);

            return response.ResPageData.Contains(MedulaRalsarelBaseClient.ReceteNoHtmlCode);
        }

        #endregion

        #region RX Detay Al

        /// <summary>
        /// Reads the basic rx for each number of one package, without visiting sub-pages. The
        /// result has one entry per prescription processed, in order; a number without a detail
        /// page gets an empty rx and is queued. Every prescription, found or not, is followed by
        /// rxGeriGel on LatestPage. Returns an empty list if login fails.
        /// </summary>
        public List<rx> ReceteDetayAl(MdlReceteListePaket paket, Action<string, string, string, string> busyFunc) {
            RxListKuyruktaKalanlar = new List<string>();
            CanCountinue = true;
            List<rx> rxList = new List<rx>();
            if (LoginAc() == null) {
                return rxList;
            }
            _sorguSayfasiAc("0");
            _paketIndex = -1;
            listeReceteIndex = -1;
            if (paket.ReceteListesi != null && paket.ReceteListesi.Count > 0)
            {
                List<rxBasicInfo> receteNoList = paket.ReceteListesi;
                string referrer = MedulaUrls.listPageReferer;
                for (int i = 0; i < receteNoList.Count && CanCountinue; i++) {
                    rx cRx = new rx();

                    listeReceteIndex = i;
                    string receteNo = receteNoList[i].ReceteNo;


                    var sorguDetayResponse = _sorguYap(receteNo, referrer);
                    busyFunc("Durum", "", "", $"{i + 1}/{receteNoList.Count} Reçete : {receteNo} - Detayı alınıyor");
                    if (!sorguDetayResponse.ResPageData.Contains(ReceteNoHtmlCode)) {
                        RxListKuyruktaKalanlar.Add(receteNo);
                        rxList.Add(cRx);
                        rxGeriGel(LatestPage);
                        continue;
                    }
                    Mp.SetParser(sorguDetayResponse.ResPageData, RalsarelEnum.LoadType.HTML);
                    Mp.StartInner(IleriGeriGit, false, false);
                    RxIleriGeriList = Mp.getRx().NvList;
                    Mp.SetParser(sorguDetayResponse.ResPageData, RalsarelEnum.LoadType.HTML);
                    Mp.StartInner(RxCatalog, true, false);

                    cRx = Mp.getRx();
                    cRx.ERecete = new EreceteDetay();
                    rxList.Add(cRx);
                    rxGeriGel(LatestPage);
                }
            }
            return rxList;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Supplies the OCR code and the optional login HTML to LoginAc and to the MedulaClient it
        /// creates; it must be set before LoginAc runs.
        /// </summary>
        public MedulaOcrObject MedulaOcrObject;

        #endregion
    }
}
