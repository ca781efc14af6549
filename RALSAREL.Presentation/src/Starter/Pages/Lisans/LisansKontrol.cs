/*
 * A license setup wizard that shows one page at a time inside pnlMain and tracks the current step
 * in LisansKontrolFunction.LisansPageType. Next and Prev switch on that step to pick the next
 * page, set the new step and enable or disable the buttons. Pages are created lazily and wired to
 * validation events that toggle Next and store license or login info on the shared
 * LisansKontrolFunction. At the last step registration is started, and RxKullaniciKayitTamamlandi
 * later reads RegisterResponse, saves the license and shows the result page. SetDefaultValues must
 * run before any button is used, because it creates LisansKontrolFunction.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects.Startup;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Entegration.Track;
using RALSAREL.Entegration.Track.Models.Events;
using RALSAREL.Presentation.Controls.BaseControls;
using RALSAREL.Presentation.Starter.Pages.Lisans.Functions;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    public partial class LisansKontrol : RalsarelUserControl
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Raised by the Vazgeç button, with null sender and null args, so a listener gets no data
        /// from the call.
        /// </summary>
        public EventHandler OnCancelClicked;
        /// <summary>
        /// Raised by the Tamam button, which is shown only after a successful registration.
        /// </summary>
        public EventHandler OnTamamClicked;
        /// <summary>
        /// isGetHelp is stored here but only acted on later, in SetDefaultValues.
        /// </summary>
        public LisansKontrol(bool isGetHelp = false)
        {
            InitializeComponent();
            this.isGetHelp = isGetHelp;
        }

        /// <summary>
        /// A call with no arguments binds to this overload rather than the optional-parameter one,
        /// so isGetHelp stays false.
        /// </summary>
        public LisansKontrol()
        {
            InitializeComponent();
        }
        public override void SetDefaultValues()
        {
            // Each call replaces the shared state with a fresh object whose license info is empty.
            LisansKontrolFunction = new LisansKontrolFunction()
            {
                LicenceInfo = new RxLicenceInfo(),
                LisansKontrol = this,
                isGetHelp = isGetHelp
            };

            if (LisansBilgilendirme == null)
            {
                LisansBilgilendirme = new LisansBilgilendirme();
            }
            // The first page is added directly rather than through ChangeUc, so it appears without
            // the fade.
            pnlMain.Controls.Add(LisansBilgilendirme);
            pnlIleriGeri.BringToFront();
            pnlIleriGeri.Visible = true;
            LisansKontrolFunction.LisansPageType = LisansPageType.FirstInfo;
            // Prev is disabled because FirstInfo is the first step and Prev has no case for it.
            btnPrev.Enabled = false;

            // Help mode skips the intro and goes straight to the login page.
            if (isGetHelp)
            {
                this.helpUser();
            }
        }
        private void helpUser()
        {
            try
            {
                // Passing null args is safe here because OnRxUserButtonClicked ignores them; it
                // creates the login page and sets the step to UserLogin.
                this.OnRxUserButtonClicked(null, null);
                LisansKontrolFunction.LoginInfo = new RxLoginInfo()
                {
                    LoginUser = EczaneAyarlari.Ayarlar.rx_portal_kullanici_adi,
                    LoginPassword = EczaneAyarlari.Ayarlar.rx_portal_sifre
                };

                // With a stored license number the wizard jumps to LastLicence, and the Next call
                // below starts registration at once with a user count of 1.
                if (!String.IsNullOrEmpty(LisansKontrolFunction.LisansNoAl()))
                {
                    LisansKontrolFunction.LicenceInfo = new RxLicenceInfo()
                    {
                        LicenceKey = LisansKontrolFunction.LisansNoAl(),
                        UserCount = 1
                    };
                    LisansKontrolFunction.LisansPageType = LisansPageType.LastLicence;
                    btnNext_Click(null,null);
                }
                else
                {
                    // Without a license number the step is reset, so the Next call moves to the
                    // serial page and replaces the login page just shown.
                    LisansKontrolFunction.LisansPageType = LisansPageType.FirstInfo;
                    btnNext_Click(null, null);
                }
                
            }
            catch (Exception ex)
            {
                log.Error("[LisansKontrol] helpUser  hata oluştu: ", ex);
            }
        }
        /// <summary>
        /// Both buttons are enabled first, and each case then disables only the one that does not
        /// apply.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            btnNext.Enabled = true;
            btnPrev.Enabled = true;
            switch (LisansKontrolFunction.LisansPageType)
            {
                case LisansPageType.FirstInfo:
                    LisansNumarasiComponentCheckAndCreate();
                    ChangeUc(LisansNumarasi);
                    LisansKontrolFunction.LisansPageType = LisansPageType.SerialPage;
                    // The page's own check is called after the step is set, once the page is on
                    // screen.
                    LisansNumarasi.SeriNumarasiKontrolEt();
                    break;
                case LisansPageType.SerialPage:
                    RxUyelikDurumuComponentCheckAndCreate();
                    ChangeUc(RxUyelikDurumu);
                    LisansKontrolFunction.LisansPageType = LisansPageType.LoginSelection;
                    // Next stays off at LoginSelection, whose case is empty. Leaving this step
                    // needs the membership page's user button, which is wired to
                    // OnRxUserButtonClicked.
                    btnNext.Enabled = false;
                    break;
                case LisansPageType.LoginSelection:
                    break;
                case LisansPageType.UserLogin:
                    RxLisansBilgiComponentCheckAndCreate();
                    // The serial page is created here too because its RxSeriNo is read below, and
                    // the help path can reach UserLogin without it existing.
                    LisansNumarasiComponentCheckAndCreate();
                    ChangeUc(RxLisansBilgi);
                    LisansKontrolFunction.LisansPageType = LisansPageType.LastLicence;
                    RxLisansBilgi.LisansNumarasiGoster(LisansNumarasi.RxSeriNo);
                    break;
                case LisansPageType.LastLicence:
                    // At the last step Next does not change pages; it starts registration instead.
                    RxKullaniciKayit();
                    break;
                default:
                    break;
            }
        }
        private void RxUyelikDurumuComponentCheckAndCreate()
        {
            // Handlers are attached only when the page is created, so a page shown more than once
            // never gets duplicate subscriptions.
            if (RxUyelikDurumu == null)
            {
                RxUyelikDurumu = new RxUyelikDurumu();
                RxUyelikDurumu.OnRxKullaniciClicked += this.OnRxUserButtonClicked;
            }
        }
        private void LisansNumarasiComponentCheckAndCreate()
        {
            if (LisansNumarasi == null)
            {
                LisansNumarasi = new LisansNumarasi() { LisansKontrolFunction = LisansKontrolFunction };
                LisansKontrolFunction.LisansNumarasi = LisansNumarasi;
                LisansNumarasi.OnRxKeyNotValid += this.OnRxLicanceKeyNotValidated;
                LisansNumarasi.OnRxKeyValid += this.OnRxLicanceKeyValidated;
            }
        }
        private void RxLisansBilgiComponentCheckAndCreate()
        {
            if (RxLisansBilgi == null)
            {
                RxLisansBilgi = new RxLisansBilgi();
            }
        }
        private void RxKullaniciKayit()
        {
            // The loading state set here is cleared at the end of RxKullaniciKayitTamamlandi.
            IsLoading = true;
            LoadingMessage = "Lisans kontrolü yapılıyor. Lütfen bekleyiniz.";
            LisansKontrolFunction.UserRegister();
        }
        private void btnPrev_Click(object sender, EventArgs e)
        {
            btnNext.Enabled = true;
            btnPrev.Enabled = true;
            switch (LisansKontrolFunction.LisansPageType)
            {
                // From the result page, Prev goes back to login, so the user can change
                // credentials and register again.
                case LisansPageType.RegisterFinish:
                    ChangeUc(RxKullaniciGiris);
                    LisansKontrolFunction.LisansPageType = LisansPageType.UserLogin;
                    break;
                case LisansPageType.SerialPage:
                    ChangeUc(LisansBilgilendirme);
                    LisansKontrolFunction.LisansPageType = LisansPageType.FirstInfo;
                    // Back at the first step, Prev is disabled again, matching SetDefaultValues.
                    btnPrev.Enabled = false;
                    break;
                case LisansPageType.LoginSelection:
                    ChangeUc(LisansNumarasi);
                    LisansKontrolFunction.LisansPageType = LisansPageType.SerialPage;
                    break;
                case LisansPageType.UserLogin:
                    // The serial page may not exist on the help path, so it is created before it
                    // is shown.
                    LisansNumarasiComponentCheckAndCreate();
                    ChangeUc(LisansNumarasi);
                    LisansKontrolFunction.LisansPageType = LisansPageType.SerialPage;
                    LisansNumarasi.SeriNumarasiKontrolEt();
                    break;
                case LisansPageType.LastLicence:
                    ChangeUc(RxKullaniciGiris);
                    LisansKontrolFunction.LisansPageType = LisansPageType.UserLogin;
                    RxKullaniciGiris.KullaniciBilgiKontrol();
                    break;
                default:
                    break;
            }
        }
        private void OnRxLicanceKeyValidated(object sender, EventArgs e)
        {
            btnNext.Enabled = true;
            // The validated license info arrives as the sender; as gives null if the sender is of
            // another type.
            LisansKontrolFunction.LicenceInfo = sender as RxLicenceInfo;
        }
        private void OnRxLicanceKeyNotValidated(object sender, EventArgs e)
        {
            btnNext.Enabled = false;
            // An empty object replaces the old info, so a key that is no longer valid is not kept
            // for registration.
            LisansKontrolFunction.LicenceInfo = new RxLicenceInfo();
        }
        private void OnRxUserButtonClicked(object sender, EventArgs e)
        {
            // This handler is shared by the membership page's button and by helpUser.
            if (RxKullaniciGiris == null)
            {
                RxKullaniciGiris = new RxKullaniciGiris() { LisansKontrolFunction = LisansKontrolFunction };
                LisansKontrolFunction.RxKullaniciGiris = RxKullaniciGiris;
                RxKullaniciGiris.OnMailPasswordNotValidated += this.OnRxMailPasswordNotValidated;
                RxKullaniciGiris.OnMailPasswordValidated += this.OnRxMailPasswordValidated;
            }
            ChangeUc(RxKullaniciGiris);
            LisansKontrolFunction.LisansPageType = LisansPageType.UserLogin;
            RxKullaniciGiris.KullaniciBilgiKontrol();
        }
        private void OnRxMailPasswordNotValidated(object sender, EventArgs e)
        {
            btnNext.Enabled = false;
            // The login info is reset to an empty object when validation fails, the same way as
            // for the license key.
            LisansKontrolFunction.LoginInfo = new RxLoginInfo();
        }
        private void OnRxMailPasswordValidated(object sender, EventArgs e)
        {
            btnNext.Enabled = true;
            LisansKontrolFunction.LoginInfo = sender as RxLoginInfo;
        }

        public void RxKullaniciKayitTamamlandi()
        {
            // kayitTamamlandi is true on every failure path and false only after all saves
            // succeed. True keeps the wizard buttons, false leaves only Tamam.
            var kayitTamamlandi = true;
            if (LisansKontrolFunction.RegisterResponse != null)
            {
                // The expected key is built from the license key, user count and UDID. The
                // response is accepted only if code and message are empty and its key equals this
                // value.
                string rxUDIDKey = RALSAREL.Common.Helpers.RxHelper.RxHelper.GenerateAnahtar(LisansKontrolFunction.LicenceInfo.LicenceKey, LisansKontrolFunction.LicenceInfo.UserCount, LisansKontrolFunction.RxUDID);
                if (RxKayıtTamamlama == null)
                {
                    RxKayıtTamamlama = new RxKayıtTamamlama();
                }
                if (string.IsNullOrEmpty(LisansKontrolFunction.RegisterResponse.code)
                    && string.IsNullOrEmpty(LisansKontrolFunction.RegisterResponse.message)
                    && LisansKontrolFunction.RegisterResponse.key == rxUDIDKey
                    )
                {
                    try
                    {
                        // Portal info is saved first, then license info, then registry values,
                        // then the tracking event. If any step throws, the steps after it are
                        // skipped, but the earlier saves are not undone.
                        RALSAREL.Common.Helpers.Repository.KullaniciLisansBilgiRepository.UpdatePortalInfo(LisansKontrolFunction.LoginInfo.LoginUser, LisansKontrolFunction.LoginInfo.LoginPassword, LisansKontrolFunction.LicenceInfo.LicenceKey);

                        RALSAREL.Common.Helpers.Repository.KullaniciLisansBilgiRepository.InsertOrUpdateLicenceInfo(
                            LisansKontrolFunction.RxUDID,
                            rxUDIDKey,
                            LisansKontrolFunction.LicenceInfo.LicenceKey,
                            RegHelper.RuntimeVersion,
                            LisansKontrolFunction.LicenceInfo.UserCount,
                            Environment.MachineName);

                        RegHelper.RxUDID = LisansKontrolFunction.RxUDID;
                        RegHelper.RxUDIDKey = rxUDIDKey; ;
                        RegHelper.RxLicenceKey = LisansKontrolFunction.LicenceInfo.LicenceKey;
                        RegHelper.RxLicenceCount = LisansKontrolFunction.LicenceInfo.UserCount.ToString();

                        kayitTamamlandi = false;
                        // The tracking call is inside the try block, so if it throws, the
                        // registration is treated as failed.
                        TrackerSingleton.GetTracker().SendEvent(
                            new LicenceInfoEvent(false,
                                        LisansKontrolFunction.LicenceInfo.UserCount,
                                        RegHelper.RuntimeVersion));

                    }
                    catch (Exception ex)
                    {
                        kayitTamamlandi = true;
                        // The user-facing message is overwritten so that the result page shows a
                        // database error instead of an empty success message.
                        LisansKontrolFunction.RegisterResponse.message = "Veritabanı kaydı sırasında hata oluştu.\nLütfen teknik ekip ile iletişime geçiniz";
                        LisansKontrolFunction.RegisterResponse.ErrorMessage = "Veritabanı kaydı sırasında hata oluştu.\nLütfen teknik ekip ile iletişime geçiniz";
                        log.Error("[Starter RxKullaniciKayitTamamlandi] hata alındi.", ex);
                    }
                }
                else
                {
                    kayitTamamlandi = true;
                }

                if (kayitTamamlandi)
                {
                    // On failure Next is disabled, so the user must use Prev to retry.
                    btnTamam.Visible = false;
                    pnlIleriGeri.Visible = true;
                    btnNext.Enabled = false;
                }
                else
                {
                    btnNext.Visible = false;
                    btnPrev.Visible = false;
                    btnVazgec.Visible = false;
                    btnTamam.Visible = true;
                }
                // The result page is shown for both outcomes. The RegisterFinish step lets Prev
                // return to login.
                RxKayıtTamamlama.Sonuc(LisansKontrolFunction.RegisterResponse);
                ChangeUc(RxKayıtTamamlama);
                LisansKontrolFunction.LisansPageType = LisansPageType.RegisterFinish;
            }
            // Loading is cleared even when RegisterResponse is null; in that case the page does
            // not change.
            IsLoading = false;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            OnCancelClicked?.Invoke(null, null);
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            OnTamamClicked?.Invoke(null, null);
        }
        private void ChangeUc(RalsarelUserControl control)
        {
            // Any running fade is ended first, so the new transition starts from the page
            // currently on screen.
            if (transitionManager1.IsTransition)
            {
                transitionManager1.EndTransition();
            }

            transitionManager1.StartTransition(pnlMain);
            try
            {
                // Clear removes the old page without disposing it, so the cached page in its
                // property can be shown again later.
                pnlMain.Controls.Clear();
                control.Dock = DockStyle.Fill;
                pnlMain.Controls.Add(control);
            }
            finally
            {
                // The transition is ended in finally, so pnlMain is not left mid-fade if adding
                // the page throws.
                transitionManager1.EndTransition();
            }
        }
        #region Properties

        /// <summary>
        /// Each page is cached here; it stays null until first needed and is reused afterwards.
        /// </summary>
        private LisansBilgilendirme LisansBilgilendirme { get; set; }
        private LisansNumarasi LisansNumarasi { get; set; }
        private RxKayıtTamamlama RxKayıtTamamlama { get; set; }
        private RxKullaniciGiris RxKullaniciGiris { get; set; }
        private RxLisansBilgi RxLisansBilgi { get; set; }
        private RxUyelikDurumu RxUyelikDurumu { get; set; }
        private LisansKontrolFunction LisansKontrolFunction { get; set; }

        /// <summary>
        /// This is read only in SetDefaultValues, so setting it after that call has no effect.
        /// </summary>
        public bool isGetHelp { get; set; } = false;
        #endregion
    }
}
