/*
 * Collects a user name, a password typed twice and a user type, and saves them through
 * KullaniciFunctions. KullaniciFunctions must be set before SetDefaultValues runs, because the
 * type list is read from it. Without a user the save adds a new one. With a user the name is shown
 * read-only, and the save changes that user's password and type by its id.
 */
using System;
using System.Linq;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Presentation.Controls.BaseControls;
using RALSAREL.Presentation.Controls.Components;
using RALSAREL.Presentation.Starter.Pages.Kullanicilar.Functions;

namespace RALSAREL.Presentation.Starter.Pages.Kullanicilar
{
    /// <summary>
    /// Add-user popup of KullaniciGrid; opened with a user it changes that user's password and type.
    /// Saving goes through KullaniciFunctions and reloads the user list.
    /// </summary>
    public partial class KullaniciEkleme : RalsarelUserControl
    {
        /// <summary>
        /// Null in add mode; btnKaydet_Click uses it to choose between adding and changing.
        /// </summary>
        private readonly ralsarel_tbl_kullanicilar _kullanici;

        public KullaniciFunctions KullaniciFunctions { get; set; }

        public KullaniciEkleme() : this(null)
        {
        }

        public KullaniciEkleme(ralsarel_tbl_kullanicilar kullanici)
        {
            _kullanici = kullanici;
            InitializeComponent();
            Caption = "Kullanıcı Ekle";
        }

        public override void SetDefaultValues()
        {
            // Items are keyed by the type id cast to int, so SelectedValue holds that int, and
            // edit mode selects the user's type by the same key.
            cBoxKullaniciTipi.SetStaticData(KullaniciFunctions.KullaniciTipi.ToDictionary(x => (int)x.id, x => x.isim));
            if (_kullanici != null)
            {
                txtKullaniciAdi.Text = _kullanici.kullanici_adi;
                txtKullaniciAdi.ReadOnly = true;
                cBoxKullaniciTipi.SelectedValue = (int)_kullanici.kullanici_tipi;
            }
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // The name must contain non-space text, but the password only has to be non-empty. The
            // password is required in edit mode too.
            if (string.IsNullOrWhiteSpace(txtKullaniciAdi.Text) || string.IsNullOrEmpty(pBoxSifre.TextAsycControl) || cBoxKullaniciTipi.SelectedValue == null)
            {
                RalsarelCustomAlert.Show("Lütfen tüm alanları doldurunuz.", AlertEnum.AlertType.Warning, "Uyarı");
                return;
            }
            if (pBoxSifre.TextAsycControl != pBoxSifreTekrar.TextAsycControl)
            {
                RalsarelCustomAlert.Show("Girilen şifreler aynı değil.", AlertEnum.AlertType.Warning, "Uyarı");
                return;
            }

            // Converts the selected key back to the int type id that both save calls take.
            int tip = Convert.ToInt32(cBoxKullaniciTipi.SelectedValue);
            if (_kullanici == null)
                KullaniciFunctions.KullaniciEkle(txtKullaniciAdi.Text, pBoxSifre.TextAsycControl, tip);
            else
                KullaniciFunctions.KullaniciSifreDegistir(_kullanici.kullanici_adi, pBoxSifre.TextAsycControl, tip, (int)_kullanici.id);

            // Reloads the user list before closing, so the grid shows the saved change.
            KullaniciFunctions.KullanicilariGetir();
            ClosePopup();
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            ClosePopup();
        }
    }
}
