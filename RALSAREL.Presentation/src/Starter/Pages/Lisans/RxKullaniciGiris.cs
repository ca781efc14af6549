/*
 * Collects the portal e-mail and password for licence login, then uses two event handlers to
 * report whether the pair passes the format checks. SetDefaultValues wires both inputs to
 * EpostaSifreKontrol. On a terminal, or when help was requested, it also pre-fills them from
 * LisansKontrolFunction.GirisBilgiAl. Each edit, and each KullaniciBilgiKontrol call, runs the
 * check again. The check raises OnMailPasswordValidated with an RxLoginInfo as sender, or
 * OnMailPasswordNotValidated with null.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Startup;
using RALSAREL.Presentation.Controls.BaseControls;
using RALSAREL.Presentation.Starter.Pages.Lisans.Functions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    public partial class RxKullaniciGiris:RalsarelUserControl
    {

        #region fields

        /// <summary>
        /// Must be set before SetDefaultValues, because that method reads isGetHelp or calls
        /// GirisBilgiAl on it.
        /// </summary>
        public LisansKontrolFunction LisansKontrolFunction;

        /// <summary>
        /// Raised with the RxLoginInfo as the sender argument and null event args, so handlers must
        /// cast sender to read the credentials.
        /// </summary>
        public EventHandler OnMailPasswordValidated;
        public EventHandler OnMailPasswordNotValidated; 

        #endregion

        #region ctor

        public RxKullaniciGiris()
        {
            InitializeComponent();
        }

        #endregion

        #region functions

        public override void SetDefaultValues()
        {
            txtMail.Focus();

            // Each call adds new subscriptions, so calling SetDefaultValues again makes every edit
            // run the check once more per call.
            pBoxSifre.TextBox.TextChanged += PasswordTextChanged;
            txtMail.TextChanged += PasswordTextChanged;

            if (RegHelper.IsTerminal == "true" || LisansKontrolFunction.isGetHelp)
            {
                var sData = LisansKontrolFunction.GirisBilgiAl();
                if (sData.Any())
                {
                    TxtGirisBilgiAyarla(sData);
                }
            }
        }

        private void TxtGirisBilgiAyarla(List<string> girisBilgi)
        {
            // Index 0 is the e-mail and index 1 the password. A list with only one item throws
            // here.
            txtMail.TextAsycControl = girisBilgi[0];
            pBoxSifre.TextAsycControl = girisBilgi[1];
        }

        private void PasswordTextChanged(object sender, EventArgs e)
        {
            EpostaSifreKontrol();
        }

        private void ralsarelLabel5_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(System.Configuration.ConfigurationManager.AppSettings["RxPortalLinki"]);
        }

        private void PasswordTextChanged(object sender, DevExpress.XtraSpreadsheet.Model.TextChangedEventArgs e)
        {
           
        }

        private void EpostaSifreKontrol()
        {
            string mail = txtMail.TextAsycControl;
            System.Text.RegularExpressions.Regex mRegex = new System.Text.RegularExpressions.Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$"); //mail formatı kontrolü   
            if (mRegex.Match(mail).Success)
            {
                string sifre = pBoxSifre.TextAsycControl;
                // Validation needs a password of six or more characters and at least one
                // subscriber. Otherwise control falls through to the not-validated event.
                if (sifre.Length >= 6 && OnMailPasswordValidated != null)
                {
                    OnMailPasswordValidated?.Invoke(new RxLoginInfo
                    {
                        LoginPassword = sifre,
                        LoginUser = txtMail.Text
                    }, null);
                    return;
                }
            }
            OnMailPasswordNotValidated?.Invoke(null, null); 
        }

        #endregion

        /// <summary>
        /// Runs the same check as a text edit, so the host can ask for a fresh result at any time.
        /// </summary>
        public void KullaniciBilgiKontrol()
        {
            EpostaSifreKontrol();
        }
    }
}
