/*
 * Runs a borderless, partly transparent start window whose pages (database settings, login,
 * licence, password change, update) are swapped into pnlMain one after another. Half a second
 * after the window is shown, a pool-thread timer hands control to
 * ralsarelMainWindowFunctions.DBIslemleri, which is why page changes marshal to the UI thread.
 * Each page reports back through events wired here: a working database leads to login, a completed
 * login to the licence check, and the licence outcome to the update page, another page, or a
 * direct start of the main application. Every path that ends in OnApplicationUpdateComplete hands
 * over to the other application and closes this window.
 */
namespace RALSAREL.Presentation.Starter
{
    using RALSAREL.Business.Transactions.RXWS.Lisans;
    using RALSAREL.Common.Exceptions;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Common.Objects;
    using RALSAREL.Common.Objects.Logs;
    using RALSAREL.Common.Objects.Startup;
    using RALSAREL.Common.StaticData;
    using RALSAREL.Common.StaticData.Ayarlar;
    using RALSAREL.Entegration.Track;
    using RALSAREL.Presentation.Controls.BaseControls;
    using RALSAREL.Presentation.Starter.Helper;
    using RALSAREL.Presentation.Starter.Object;
    using RALSAREL.Presentation.Starter.Pages;
    using RALSAREL.Presentation.Starter.Pages.Giris;
    using RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls;
    using RALSAREL.Presentation.Starter.Pages.Lisans;
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;   
    using DevExpress.XtraGrid.Columns;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using System.Reflection;    

    using System.Xml.Serialization;
    using RALSAREL.Presentation.Starter.Exceptions;

    public partial class RalsarelMainWindow : MainForm
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        private System.Timers.Timer startTimer;
        /// <summary>
        /// Holds the latest login page; every GirisSayfasiAc or GirisSayfasiOlustur call replaces
        /// it, and OnLoginCompleted clears the login lock on this instance.
        /// </summary>
        public KullaniciGiris kullaniciGiris;

        /// <summary>
        /// These are the Win32 non-client mouse-down message and the title-bar hit-test code;
        /// together they let the borderless form be dragged.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Releasing the mouse capture first lets Windows start its own move loop, as if the title
        /// bar had been pressed.
        /// </summary>
        private void MainWindow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// The field initializer runs before the constructor body, so SetDefaultValues can give
        /// this helper a back reference to the window.
        /// </summary>
        public RalsarelMainWindowFunctions ralsarelMainWindowFunctions = new RalsarelMainWindowFunctions();
        public RalsarelMainWindow()
        {
            InitializeComponent();
            SetDefaultValues();
            // The work is tied to Shown rather than the constructor, so the window and its loading
            // label are visible before the database work starts.
            Shown += OnShown;
        }

        private void OnShown(object sender, EventArgs eventArgs)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the UI thread stays
            // free to paint during the database work.
            startTimer = new System.Timers.Timer(500);
            startTimer.Elapsed += StartTimerOnElapsed;
            startTimer.Start();
        }

        private void StartTimerOnElapsed(object sender, System.Timers.ElapsedEventArgs elapsedEventArgs)
        {
            // The timer repeats every 500 ms until it is stopped, so the handler is removed first;
            // without this, DBIslemleri could be entered again while a long first run is still
            // going.
            startTimer.Elapsed -= StartTimerOnElapsed;
            ralsarelMainWindowFunctions.DBIslemleri(this);
            startTimer.Stop();
            // Mono leaves the window's synchronization context on this pool thread: a task continued here later
            // would post to the window thread while that thread waits for the task, and neither would go on.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
        }

        /// <summary>
        /// Using LightBlue as both the back colour and the transparency key makes every LightBlue
        /// pixel see-through, so only the picture and the pages remain visible.
        /// </summary>
        private void SetDefaultValues()
        {
            this.BackColor = Color.LightBlue;
            this.TransparencyKey = Color.LightBlue;
            this.MouseDown += MainWindow_MouseDown;

            // With pcbInfo as its parent, the panel's transparent background shows the picture
            // instead of the form.
            pnlMain.Parent = this.pcbInfo;
            pnlMain.BackColor = Color.Transparent;
            this.ralsarelMainWindowFunctions.RalsarelMainWindow = this;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Painting the whole clip in the key colour keeps the form's background fully
            // transparent.
            e.Graphics.FillRectangle(Brushes.LightBlue, e.ClipRectangle);
        }

        /// <summary>
        /// Calls coming from the timer's pool thread are marshalled to the UI thread with a
        /// blocking Invoke; both branches do the same work. A control that is already in the panel
        /// is only brought to the front, so pages shown earlier stay in the panel beneath the
        /// current one.
        /// </summary>
        public void ChangePanelKontorl(UserControl control)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    control.Dock = DockStyle.Fill;
                    if (pnlMain.Controls.Contains(control))
                    {
                        control.BringToFront();
                    }
                    else
                    {
                        pnlMain.Controls.Add(control);
                        control.BringToFront();
                    }
                }));
            }
            else
            {
                control.Dock = DockStyle.Fill;
                if (pnlMain.Controls.Contains(control))
                {
                    control.BringToFront();
                }
                else
                {
                    pnlMain.Controls.Add(control);
                    control.BringToFront();
                }
            }
        }       

        internal void LoadingMessage(string message)
        {
            this.ralsarelLabelLoading.SetTextAsycControl = message;
        }

        /// <summary>
        /// Reports the failed login to the tracker, then shows the password page. OnExit continues
        /// to the update page, OnExitFault runs the licence check again, and OnExitWithoutUpdate
        /// starts the application without an update.
        /// </summary>
        private void OpenChangePasswordPage()
        {
            TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("LicenceCheck", "Kontrol edilen kullanıcı bilgileri ile giriş sağlanamamıştır.");
            ChangePasswordPage control = new ChangePasswordPage
            {
                OnExit = (o, args) =>
                {
                    GuncellemeSayfasiniAc();
                },
                OnExitFault = (o, args) =>
                {
                    this.CallUserCheckService();
                },
                OnExitWithoutUpdate = (o, args) =>
                {
                    this.StartAppWithFault();
                }
            };
            ChangePanelKontorl(control);
        }

        private void LisansPasifSayfasiAc(string mesaj)
        {
            RxPasifEkrani control = new RxPasifEkrani(mesaj);
            control.Dock = DockStyle.Fill;
            ChangePanelKontorl(control);
        }

        /// <summary>
        /// If CheckUserLisans returns false, no page changes. The catch order matters: the filtered
        /// RestServiceException clauses must come before the plain one. A 500 or 403, a 503 or 502,
        /// and a 504 or 404 each start the application without an update, while any other REST
        /// error first shows an alert.
        /// </summary>
        public void CallUserCheckService()
        {
            try
            {
                if (UserLisansKontrolTransaction.CheckUserLisans(EczaneAyarlari.Ayarlar.rx_portal_kullanici_adi, EczaneAyarlari.Ayarlar.rx_portal_sifre))
                {
                    GuncellemeSayfasiniAc();
                }
            }
            catch (LicencePasifException ex)
            {
                log.Error("[CallUserCheckService] Uygulama lisansı pasif gözükmektedir. ", ex);
                TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("LicencePasifException", $"Kullanici Adi:{EczaneAyarlari.Ayarlar.rx_portal_kullanici_adi}. Uygulama lisansı pasif gözükmektedir." + ex.Message);
                LisansPasifSayfasiAc(ex.Message);
            }
            catch (UnauthorizedRestServiceException ex)
            {
                log.Error("[CallUserCheckService] Uygulama lisans kontrolünde  kullanıcı bilgileri doğrulanamadı. ", ex);
                TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("UnauthorizedRestServiceException", $"Kullanici Adi:{EczaneAyarlari.Ayarlar.rx_portal_kullanici_adi}. Uygulama lisans kontrolünde  kullanıcı bilgileri doğrulanamadı" + ex.Message);
                OpenChangePasswordPage();
            }
            catch (RestServiceException ex) when (ex is InternalServerErrorRestServiceException || ex is ForbiddenRestServiceException)
            {
                log.Error("[CallUserCheckService] Uygulama lisans kontrolü gerçekleştirilemedi. Servis içinde bir hata oluştu. Lisans sorgulaması yapılamadı. ", ex);
                TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("InternalServerErrorRestServiceException", "Uygulama lisans kontrolünde  servislerden hata alındı." + ex.Message);
                StartAppWithFault();
            }
            catch (RestServiceException ex) when (ex is ServiceUnavailableRestServiceException || ex is BadGatewayRestServiceException)
            {
                log.Error("[CallUserCheckService] Uygulama lisans kontrolü gerçekleştirilemedi. Servise ulaşılamadı. Lisans sorgulaması yapılamadı. ", ex);
                TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("ServiceUnavailableRestServiceException", "Uygulama lisans kontrolünde  servislerden hata alındı." + ex.Message);
                StartAppWithFault();
            }
            catch (RestServiceException ex) when (ex is GatewayTimeoutRestServiceException || ex is NotFoundRestServiceException)
            {
                log.Error("[CallUserCheckService] Uygulama lisans kontrolü gerçekleştirilemedi. Servise cevap vermedi. Lisans sorgulaması yapılamadı. ", ex);
                TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("GatewayTimeoutRestServiceException", "Uygulama lisans kontrolünde  servislerden hata alındı." + ex.Message);
                StartAppWithFault();
            }
            catch (RestServiceException ex)
            {
                log.Error("[CallUserCheckService] Uygulama lisans kontrolünde  servislerden hata alındı. ", ex);
                TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("LicenceCheck", "RestServiceException Uygulama lisans kontrolünde  servislerden hata alındı." + ex.Message);
                RalsarelCustomAlert.Show($"Lisans kontrolünüzde hata olduğu için güncelleme kontrolu yapılamayacaktır. Lütfen destek ekibi ile iletişime geçiniz. ",
                              AlertEnum.AlertType.Error, "Uyarı", ex: null, isExceptionDetailVisible: false);
                StartAppWithFault();
            }
            catch (LicenceException ex)
            {
                log.Error("[CallUserCheckService] Uygulama lisans kontrolünde  hata oluştu. ", ex);
                TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("LicenceCheck", ex.Message);
                ShowLicenceWarning();
            }
            catch (Exception ex) when (ex is LicenceInvalidInfoException || ex is LicenceInsufficientInfoException)
            {
                log.Error("[CallUserCheckService] Uygulama lisans kontrolünde bilgilerin eksik olduğu tespit edildi. Lisans sorgulaması yapılamadı. ", ex);
                LisanslamaSayfasiniAc(true, ex.Message);
            }
            catch (Exception ex)
            {
                log.Error("[CallUserCheckService] Uygulama lisans kontrolünde  hata oluştu. ", ex);
                TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("LicenceCheck", "Lisans kontrolünde beklenmeyen bir hata alındı");
                ShowLicenceWarning();
            }
        }

        /// <summary>
        /// Each call adds one more LoadMessage subscription, so the server search can post progress
        /// text to the loading label.
        /// </summary>
        public void CheckDBConnection()
        {
            try
            {
                DBServerManager.LoadEvent += this.LoadMessage;
                var dbServer = DBServerManager.CheckServer();

                // Take a stored server "A": if the search finds "B", the server has changed, the
                // new value is stored, and an alert is shown. With nothing stored and "B" found,
                // the server is missing, and "B" is stored silently. With nothing stored and
                // nothing found, neither flag is set.
                bool changedServer = !String.IsNullOrEmpty(RegHelper.DBServer) && dbServer != RegHelper.DBServer;
                bool missingServer = String.IsNullOrEmpty(RegHelper.DBServer) && !String.IsNullOrEmpty(dbServer);

                if (changedServer || missingServer)
                {
                    RegHelper.DBServer = dbServer;
                    // This runs only after the registry value has been written.
                    DatabaseConnectionHelper.SetDBConnectionInfo();
                    if (changedServer)
                    {
                        RalsarelCustomAlert.ShowMultilineMessage("Ana bilgisayarınızın IP bilgisi değişmiş gözükmektedir. Program açılışlarında benzer şekilde bekleme yaşamak istemiyorsanız lütfen Ana bilgisayar IP'nizi bilgisayarcınıza sabitlettiriniz", "Uyari");
                    }
                }

                // If either check throws, the login page is skipped, and one of the catches below
                // chooses the next page.
                DBServerManager.CheckDbServerKey(false);
                DBServerManager.CheckKibrisSurum();
                GirisSayfasiAc();
            }
            catch (InvalidDBServerException ex)
            {
                log.Error("Ağda geçersiz sunucu durumu:", ex);
                TrackerSingleton.GetTracker().SendProcessFailAlertEvent("CheckDBServer", ex.Message);
                RalsarelCustomAlert.ShowMultilineMessage(ex.Message, "Uyari");
                // The settings page opens with the host carried by the exception already filled
                // in.
                DBAyarlariSayfasiAc(ex.Host);
            }
            catch (Common.Objects.CommonObjects.Exception.DatabaseConnectionException ex)
            {
                log.Error("Db bağlantısı kontrol edilirken hata oluştu.", ex);
                RalsarelCustomAlert.ShowMultilineMessage(ex.Message, "Uyari");
                DBAyarlariSayfasiAc();
            }
            catch (Exception ex)
            {
                log.Error("Db bağlantısı kontrol edilirken hata oluştu.", ex);
                // For any other error, a terminal machine, or a machine with no terminal setting,
                // goes to database settings; every other machine goes on to login anyway.
                if (RegHelper.IsTerminalMachine || String.IsNullOrEmpty(RegHelper.IsTerminal))
                {
                    DBAyarlariSayfasiAc();
                }
                else
                {
                    GirisSayfasiAc();
                }
            }
        }

        private void LoadMessage(object sender, EventArgs e)
        {
            // Event senders carry the message text in the sender argument; a sender that is not a
            // string shows a null message.
            LoadingMessage(sender as string);
        }

        /// <summary>
        /// Cancel exits the application. Tamam reruns the licence check through
        /// OnRegistrationComplete, so a licence that fails again can bring the user back here.
        /// </summary>
        public void LisanslamaSayfasiniAc(bool isGetHelp = false, string logMessage = "")
        {
            if (!String.IsNullOrEmpty(logMessage))
            {
                log.Error(logMessage);
            }
            LisansKontrol control = new LisansKontrol(isGetHelp);
            control.OnCancelClicked += OnApplicationExitComplate;
            control.OnTamamClicked += OnRegistrationComplete;
            ChangePanelKontorl(control);
        }

        #region "Sayfalari Doldurmak ve Actigimiz Sayfalardan Sonucu Almak Icin Kullandigimiz Metotlar"

        /// <summary>
        /// Both arguments are null, and the path is the same one a finished update takes.
        /// </summary>
        public void StartAppWithFault()
        {
            OnApplicationUpdateComplete(null, null);
        }

        /// <summary>
        /// A finished update hands over to the main application; OnUpdateWait shows a new login
        /// page instead.
        /// </summary>
        private void GuncellemeSayfasiniAc()
        {
			RALSAREL.Common.Helpers.SystemHelpers.LogInfo("RalsarelMainWindow GuncellemeSayfasiniAc uygulanıyor. ");
            GuncellemeSayfasi control = new GuncellemeSayfasi(ralsarelMainWindowFunctions);
            control.OnUpdateComplete += this.OnApplicationUpdateComplete;
            control.OnUpdateWait += this.OnUpdateWait;
            ChangePanelKontorl(control);
            RALSAREL.Common.Helpers.SystemHelpers.LogInfo("RalsarelMainWindow GuncellemeSayfasiniAc uygulandı. ");
        }

        /// <summary>
        /// Unlike GirisSayfasiAc, this always shows the page and never auto-logs in.
        /// </summary>
        public void GirisSayfasiOlustur()
        {
            kullaniciGiris = new KullaniciGiris();
            kullaniciGiris.ralsarelMainWindowFunctions = this.ralsarelMainWindowFunctions;
            kullaniciGiris.OnLoginCompleted += new EventHandler(OnLoginCompleted);
            kullaniciGiris.Dock = DockStyle.Fill;
            kullaniciGiris.OnCancelClicked += new EventHandler(OnApplicationExitComplate);
            ChangePanelKontorl(kullaniciGiris);
        }

        public void GirisSayfasiAc()
        {
            kullaniciGiris = new KullaniciGiris();
            kullaniciGiris.ralsarelMainWindowFunctions = this.ralsarelMainWindowFunctions;
            kullaniciGiris.OnLoginCompleted += new EventHandler(OnLoginCompleted);
            kullaniciGiris.Dock = DockStyle.Fill;
            kullaniciGiris.OnCancelClicked += new EventHandler(OnApplicationExitComplate);

            // When Program stored three start-up arguments, the fields are filled and the login
            // button handler is called directly, with null arguments, without showing the page;
            // otherwise the page is shown for manual entry.
            if (StarterStaticData.IsInited && StarterStaticData.AutoLogin && !string.IsNullOrEmpty(StarterStaticData.UserName))
            {
                kullaniciGiris.KullaniciAyarla(StarterStaticData.UserName);
                kullaniciGiris.AlanlariDoldur(StarterStaticData.UserName, StarterStaticData.UserPassword);
                kullaniciGiris.btnGiris_Click(null, null);
            }
            else
            {
                ChangePanelKontorl(kullaniciGiris);
            }

        }

        public void ShowLicenceWarning()
        {
            ConfirmPromptEnum.Result result = RalsarelCustomConfirmPrompt.Show(
                $"Lisans bilgileriniz ile ilgili bir sorun oluştu. \n" +
                $"Düzeltilmez ise güncellemeleri alamayacaksınız!\n" +
                $"Nasıl Devam etmek istersiniz?",
                "Uyarı",
                "Lisansla",
                "",
                false,
                null,
                "Sonra Lisansla");
            // An Option1 answer opens licensing in help mode; any other answer is reported to the
            // tracker, and the application starts without updates.
            if (result == ConfirmPromptEnum.Result.Option1)
            {
                this.LisanslamaSayfasiniAc(true);
                return;
            }
            TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("LicenceCheck", "Eczane sorunlu lisans ile devam etmektedir. Sürüm güncellemeleri alınmayacaktır.");
            StartAppWithFault();
        }

        public void DBAyarlariSayfasiAc(string offeredHost = null)
        {
            DBAyarlari control = new DBAyarlari();
            // With the default null, the server field starts with no value.
            control.txtServer.Value = offeredHost;
            control.OnDbSettingsComplete += this.OnDbSettingsComplete;
            control.Dock = DockStyle.Fill;
            ChangePanelKontorl(control);
        }

        #endregion

        #region "Buton ve Sayfalar Arasındaki Gecişi Sağlayan Metotlar"

        public void OnUpdateWait(object sender, EventArgs eArgs)
        {
            try
            {
                // The shared login lock is cleared before a fresh login page is built, so that
                // page can log in again.
                ralsarelMainWindowFunctions.loginLock = false;

                GirisSayfasiOlustur();
            }
            catch (Exception ex)
            {
                log.Error("RalsarelMainWindow OnUpdateWait", ex);
            }
        }

        public void OnLoginCompleted(object sender, EventArgs eArgs)
        {
            // The sender must be a RALSARELLoginInfo; any other sender makes the as cast null and
            // throws here.
            RegHelper.CurrentAppUser = (sender as RALSARELLoginInfo).LoginUser;
            RegHelper.CurrentAppUserPassword = (sender as RALSARELLoginInfo).LoginPassword;

            if (NetworkHelper.CheckForInternetConnection())
            {
                CallUserCheckService();
                // The lock is cleared only after CallUserCheckService returns, whichever page that
                // call opened.
                kullaniciGiris.KullaniciGirisFunctions.loginLock = false;
            }
            else
            {
                RalsarelCustomAlert.Show("İnternet bağlantınızda veya yerel ağ ayarlarınızda problem olduğu için " +
                               "güncelleme kontrolu yapılamayacaktır.", AlertEnum.AlertType.Warning, "Uyarı");
                StartAppWithFault();
            }
        }

        public void OnDbSettingsComplete(object sender, EventArgs e)
        {
            try
            {
                // Here CheckDbServerKey is given true, while the automatic check in
                // CheckDBConnection passes false. Only database connection errors are caught, and
                // they reopen the settings page.
                DBServerManager.CheckDbServerKey(true);
            DBServerManager.CheckKibrisSurum();
                GirisSayfasiAc();
            }
            catch (Common.Objects.CommonObjects.Exception.DatabaseConnectionException ex)
            {
                log.Error("Sunucu ayarları girildikten sonra bağlantı tamamlanamadı.", ex);
                RalsarelCustomAlert.ShowMultilineMessage(ex.Message, "Uyari");
                DBAyarlariSayfasiAc();
            }
        }

        public void OnApplicationExitComplate(object sender, EventArgs eArgs)
        {
			this.Close();
            // Closing the form first, then Application.Exit, ends the message loop even if Close
            // did not finish.
            Application.Exit();
        }

        public void OnApplicationUpdateComplete(object sender, EventArgs eArgs)
        {
            // The other application is opened first; the window closes afterwards.
            ralsarelMainWindowFunctions.OpenRxRALSARELMediaPharmaApp();
            // Mono closes no window while a dialog is open over it (Windows closes the dialog with it): the
            // window closes as soon as the dialogs shown before the hand-over are answered.
            BeginInvoke(new Action(() =>
            {
                // BeginInvoke lets this handler return before the timer starts. The timer then
                // tries Close every 100 ms and disposes itself once the form has been disposed.
                var closer = new Timer { Interval = 100, Enabled = true };
                closer.Tick += (s, e) => { Close(); if (IsDisposed) closer.Dispose(); };
            }));
        }

        public void OnRegistrationComplete(object sender, EventArgs eArgs)
        {
            // After licensing, the full licence check runs again.
            this.CallUserCheckService();
        }

        public void OnErrorPageConfirmed(object sender, EventArgs eArgs)
        {
            // Opens licensing without help mode or a log message.
            this.LisanslamaSayfasiniAc();
        }

        private void OnErrorPageCanceled(object sender, EventArgs eArgs)
        {
            // Closes only this window, without calling Application.Exit.
            this.Close();
        }

        #endregion
    }
}
