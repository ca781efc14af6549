/*
 * A login control that lists the active users, checks the typed password against the loaded user
 * list and, on a match, raises OnLoginCompleted with the credentials. SetDefaultValues fills the
 * user combo and an optional pharmacy combo, and it also gives KullaniciGirisFunctions a reference
 * back to this control. Choosing a different pharmacy copies registry values between subkeys,
 * rebuilds the database connection and reloads the users. The host must assign
 * ralsarelMainWindowFunctions before a login attempt, because its loginLock flag is read on every
 * attempt and is set after a success.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Starter;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects.Startup;
using RALSAREL.Presentation.Controls.BaseControls;
using RALSAREL.Presentation.Starter.Helper;
using RALSAREL.Presentation.Starter.Pages.Giris.Functions;
using RALSAREL.Presentation.Starter.Pages.Kullanicilar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RALSAREL.Presentation.Starter.Pages.Giris
{
    public partial class KullaniciGiris : RalsarelUserControl
    {
        /// <summary>
        /// The KullaniciGrid popup gets this same instance, so edits made there act on the list
        /// this control reads.
        /// </summary>
        public KullaniciGirisFunctions KullaniciGirisFunctions = new KullaniciGirisFunctions();
        public EventHandler OnLoginCompleted;
        public EventHandler OnCancelClicked;
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public RalsarelMainWindowFunctions ralsarelMainWindowFunctions;

        public KullaniciGiris()
        {
            InitializeComponent();

            //Load event'inde değiştirildiğinden dolayı burada bir daha set ediyoruz.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            CreateParams.ExStyle |= 0x00000020; //WS_EX_TRANSPARENT

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // PharmacySwitchMode.ShowMessage is a static event, so each new instance adds its own
            // handler.
            PharmacySwitchMode.ShowMessage += ShowError;
        }

        public override void SetDefaultValues()
        {
            KullaniciGirisFunctions.KullaniciGiris = this;

            string lastUser = RegHelper.LUser;

            KullaniciAyarla(lastUser);
            RegisterEczaneListeKontrol();
            BackColor = Color.Transparent;

            Appearance.BackColor = Color.Transparent;
            Appearance.BackColor2 = Color.Transparent;
        }

        public void KullaniciAyarla(string defUser)
        {
            // Only users with id above -1 that are not deleted become combo items, keyed by id;
            // two such users with the same id would make Add throw.
            KullaniciGirisFunctions.KullanicilariGetir();
            var keyPairs = new Dictionary<int, string>();

            foreach (var user in KullaniciGirisFunctions.KullaniciListesi.Where(x => x.id > -1 && !x.is_deleted))
            {
                keyPairs.Add((int)user.id, user.kullanici_adi);
            }

            cBoxKullaniciAdi.SetStaticData(keyPairs);

            // The user edit button appears only when there is no eligible user, the machine is not
            // a terminal and the database answers, so a first user can be created.
            if (KullaniciGirisFunctions.KullaniciListesi.Where(x => x.id > -1 && !x.is_deleted).ToList().Count == 0 && !RegHelper.IsTerminalMachine && DatabaseConnectionHelper.CheckDBConnection())
            {
                btnKullaniciDuzenle.Visible = true;
            }

            // The saved user is preselected only if it matches an item name exactly, and the
            // cursor then moves to the password box.
            cBoxKullaniciAdi.Text = keyPairs.ContainsValue(defUser) ? defUser : "";

            if (!string.IsNullOrEmpty(cBoxKullaniciAdi.Text))
            {
                pBoxSifre.FocusPassword();
            }
        }

        public void btnGiris_Click(object sender, EventArgs e)
        {
            // After a successful login the lock stays set, so later clicks and Enter presses do
            // nothing.
            if (ralsarelMainWindowFunctions.loginLock)
            {
                return;
            }

            if (string.IsNullOrEmpty(pBoxSifre.TextAsycControl))
            {
                RalsarelCustomAlert.Show("Lütfen şifrenizi giriniz.", AlertEnum.AlertType.Warning, "Uyarı");
                return;
            }

            if (!DatabaseConnectionHelper.CheckDBConnection())
            {
                RalsarelCustomAlert.ShowWithoutTimer("Veritabanı sunucusu ile bağlantınız yapılamadı. Lütfen teknik ekip ile görüşünüz. ", AlertEnum.AlertType.Error, "Uyarı");
                return;
            }

            KullaniciGirisFunctions.KullaniciOturumSonlandir();

            // The user is matched by the exact combo text, and the first non-deleted entry with
            // that name wins.
            var user = KullaniciGirisFunctions.KullaniciListesi.Where(x => x.kullanici_adi == cBoxKullaniciAdi.Text && !x.is_deleted).FirstOrDefault();
            if (user != null)
            {
                if (user.kullanici_sifre != pBoxSifre.TextAsycControl)
                {
                    RalsarelCustomAlert.Show("Kullanıcı şifresi hatalı. Lütfen tekrar deneyiniz", AlertEnum.AlertType.Error, "Uyarı");
                    return;
                }
                else
                {
                    // Id 0 passes the list filter but is never stored as the last user; only ids
                    // above 0 are remembered.
                    if (user.id > 0)
                    {
                        RegHelper.LUser = user.kullanici_adi;
                    }

                    // loginLock is set only when a handler is attached; with no handler, a correct
                    // password has no further effect.
                    if (OnLoginCompleted != null)
                    {
                        ralsarelMainWindowFunctions.loginLock = true;
                        OnLoginCompleted(new RALSARELLoginInfo { LoginUser = user.kullanici_adi, LoginPassword = user.kullanici_sifre }, null);
                    }
                }
            }
            else
            {
                RalsarelCustomAlert.Show("Kayıtlı kullanıcı bulunamadı. Lütfen tekrar deneyiniz.", AlertEnum.AlertType.Error, "Uyarı");
            }
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            if (OnCancelClicked != null)
            {
                OnCancelClicked(null, null);
            }
        }

        private void btnKullaniciDuzenle_Click(object sender, EventArgs e)
        {
            StarterPageHelper.ShowPopup(new KullaniciGrid { KullaniciGirisFunctions = KullaniciGirisFunctions }, true);
        }

        public void AlanlariDoldur(string kullaniciAdi, string password)
        {
            cBoxKullaniciAdi.TextAsycControl = kullaniciAdi;
            pBoxSifre.TextAsycControl = password;
        }

        private void RegisterEczaneListeKontrol()
        {
            try
            {
                if (string.IsNullOrEmpty(RegHelper.REG_ECZANE_SELECTED_INDEX) && string.IsNullOrEmpty("REG_ECZ_BIL_JSON"))
                    return;

                // A missing or non-numeric registry value falls back to 1.
                int selectedIndex = int.TryParse(RegHelper.REG_ECZANE_SELECTED_INDEX, out int index) ? index : 1;

                Dictionary<int, string> statikData = PharmacySwitchMode.PharmacyChecker();

                if (statikData == null || statikData.Count() == 0)
                    return;

                // The entry at position selectedIndex is moved first, and the rest keep their
                // order; with three entries and selectedIndex 2 the positions become 2, 0, 1.
                // Later steps compare selectedIndex with the key instead.
                statikData = statikData
                .Select((kv, i) => new { kv, i })
                .OrderBy(x => x.i == selectedIndex ? 0 : 1)
                .ThenBy(x => x.i).Select(x => x.kv).ToDictionary(kv => kv.Key, kv => kv.Value);

                cBoxEczaneSecim.Visible = statikData != null && statikData.Count() > 0 ? true : false;

                cBoxEczaneSecim.SetStaticData(statikData);
                // First throws when no key equals selectedIndex; the catch below logs it.
                if (PharmacySwitchMode.PharmacyInfoSavedBefore())
                    cBoxEczaneSecim.Text = statikData.Where(x => x.Key == selectedIndex).First().Value;
            }
            catch (Exception ex)
            {
                log.Error("[KullaniciGiris] RegisterEczaneListeKontrol metodunda bir hata oluştu.", ex);
            }
        }

        private void cBoxEczaneSecim_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected value is parsed as the pharmacy key.
            RalsarelPharmacyInfo pharmacyInfo = PharmacySwitchMode.GetPharmacy(Int32.Parse(cBoxEczaneSecim.SelectedValue.ToString()));

            if (pharmacyInfo == null ||
            PharmacySwitchMode.IsSelectedPharmacySame(pharmacyInfo))
                return;

            if (!PharmacySwitchMode.IsPharmacyPathValid(pharmacyInfo.PharmacyPath))
                return;

            // The current application values are saved back to the previously selected pharmacy's
            // subkey before the new pharmacy's values are copied in. Reversing these steps would
            // overwrite the old pharmacy's settings with the new ones. Each failed copy stops the
            // switch.
            if (PharmacySwitchMode.PharmacyInfoSavedBefore())
            {
                string pharmacyRegistryPath = RegHelper.DEFAULT_REG_KEY_MAIN_PATH + "\\" + PharmacySwitchMode.GetPharmacy(Convert.ToInt32(RegHelper.REG_ECZANE_SELECTED_INDEX)).PharmacyPath;

                if (!PharmacySwitchMode.CopyRegistryValues(RegHelper.APP_REG_KEY_PATH, pharmacyRegistryPath))
                    return;
            }

            if (!PharmacySwitchMode.CopyRegistryValues(RegHelper.DEFAULT_REG_KEY_MAIN_PATH + "\\" + pharmacyInfo.PharmacyPath, RegHelper.APP_REG_KEY_PATH))
                return;

            // The registry info is updated first, because the database connection is then rebuilt
            // from those values, and the users are reloaded from the new database.
            PharmacySwitchMode.ChangeRegisterInfo(pharmacyInfo);

            DatabaseConnectionHelper.SetDBConnectionInfo();

            KullaniciAyarla(RegHelper.LUser);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere in the control starts a login, and the key is still passed on to the
            // base class.
            if (keyData == Keys.Return)
            {
                btnGiris_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A message that is not a string becomes null here.
        /// </summary>
        private void ShowError(object message, EventArgs eventArgs)
        {
            RalsarelCustomAlert.ShowMultilineMessage(message as string, "Bir Hata oluştu", ParentForm);
        }
    }
}
