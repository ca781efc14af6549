/*
 * Checks a re-entered portal password against the remote service and stores it if the check
 * passes. The host calls SetDefaultValues to put the saved portal user name into the disabled mail
 * box. It then listens on three public event fields to learn how the page ended: verified with
 * licence state KURULMUS, verified with any other state, or skipped after a confirmation. The
 * labels open the portal address read from the RxPortalLinki application setting.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Objects.CommonObjects.RxApp.Response;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Entegration.RxAppEntegration.Service;
using RALSAREL.Presentation.Controls.BaseControls;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls
{
    public partial class ChangePasswordPage : RalsarelUserControl
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #region Methods

        public ChangePasswordPage()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because the designer sets both texts with a
            // {0} placeholder for the portal address.
            lnkLbl1.Text = string.Format(lnkLbl1.Text, ConfigurationManager.AppSettings["RxPortalLinki"]);
            lnkLbl2.Text = string.Format(lnkLbl2.Text, ConfigurationManager.AppSettings["RxPortalLinki"]);
        }

        public override void SetDefaultValues()
        {
            txtMail.TextAsycControl = EczaneAyarlari.Ayarlar.rx_portal_kullanici_adi;
        }

        #endregion

        #region ExternalEvents
        /// <summary>
        /// These are raised with null sender and args, so handlers must not rely on either.
        /// </summary>
        public EventHandler OnExit;
        public EventHandler OnExitFault;
        public EventHandler OnExitWithoutUpdate;
        #endregion

        #region Events

        private void lblResetPassword_Click(object sender, EventArgs e)
        {
            // The path is appended directly, so the setting must end with a slash for the URL to
            // be well formed.
            System.Diagnostics.Process.Start(ConfigurationManager.AppSettings["RxPortalLinki"] + "Hesap/SifremiUnuttum");
        }


        private void btnKaydet_Click(object sender, EventArgs e)
        {
            string mail = txtMail.TextAsycControl;
            string sifre = txtPassword.TextAsycControl;

            // An empty or whitespace password stops here without a network call. The mail value is
            // not checked.
            if (string.IsNullOrWhiteSpace(sifre))
            {
                RalsarelCustomAlert.Show("Lütfen şifre giriniz.", AlertEnum.AlertType.Warning, "Uyarı");
                return;
            }

            try
            {
                var state = RxAppRestHelper.UserCheck(mail, sifre, RegHelper.RxLicenceKey, RegHelper.RxUDID, RegHelper.RxUDIDKey);

                if (!state.IsResponseSuccess)
                {
                    log.Warn("Girilen portal şifresi doğrulanamadı.");
                    RalsarelCustomAlert.Show("Girdiğiniz şifre yanlış.", AlertEnum.AlertType.Error, "Uyarı");
                }
                else
                {
                    // The password is saved before the state is checked, so it is stored in both
                    // branches below. A failed check saves nothing.
                    EczaneAyarlari.Kaydet(new List<Common.Objects.DataBaseTypes.ralsarel_sys_settings_keyvalue>()
                {
                    new Common.Objects.DataBaseTypes.ralsarel_sys_settings_keyvalue() { key = "rx_portal_sifre", value = sifre }
                });
                    if(state.durum == AuthRxLisansDurum.KURULMUS)
                    {
                        log.Info("Girilen portal şifresi doğrulandı ve kaydedildi.");
                        OnExit?.Invoke(null, null);
                    }
                    else
                    {
                        log.Info("Girilen portal şifresi doğrulandı ve kaydedildi. Fakat Aktif değil ");
                        OnExitFault?.Invoke(null, null);
                    }
                }

            }
            catch (RALSARELException RALSARELEx)
            {
                log.Error("[ChangePasswordPage btnKaydet_Click RALSARELException]", RALSARELEx);
                // Errors raised as RALSARELException show their own message. Any other exception
                // shows a generic message.
                RalsarelCustomAlert.Show(RALSARELEx.Message, AlertEnum.AlertType.Error, "Uyarı");
            }
            catch (Exception ex)
            {
                log.Error("[ChangePasswordPage btnKaydet_Click]", ex);
                RalsarelCustomAlert.Show("Bir hata oluştu.", AlertEnum.AlertType.Error, "Uyarı");
            }
        }

        private void btnSkip_Click(object sender, EventArgs e)
        {
            // Only Option1 ("Devam Et") raises the event. Cancelling leaves the page open.
            if (RalsarelCustomConfirmPrompt.Show("Şifrenizi düzenlemezseniz güncellemeleri alamayacaksınız!\nDüzenlemeden devam etmek istiyor musunuz?", "Uyarı", "Devam Et", "", false, null, "Vazgeç") == ConfirmPromptEnum.Result.Option1)
            {
                OnExitWithoutUpdate?.Invoke(null, null);
            }
        }

        #endregion

        /// <summary>
        /// Both link labels share this handler and open the portal root, whichever link was
        /// clicked.
        /// </summary>
        private void lnkLbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(ConfigurationManager.AppSettings["RxPortalLinki"]);
        }
    }
}
