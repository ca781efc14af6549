using System;
using System.Drawing;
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
    public class KullaniciEkleme : RalsarelUserControl
    {
        private readonly ralsarel_tbl_kullanicilar _kullanici;

        public KullaniciFunctions KullaniciFunctions { get; set; }

        private RalsarelLabel lblKullaniciAdi, lblSifre, lblSifreTekrar, lblKullaniciTipi;
        private RalsarelTextBox txtKullaniciAdi;
        private RalsarelPasswordBox pBoxSifre, pBoxSifreTekrar;
        private RalsarelStaticComboBox cBoxKullaniciTipi;
        private RalsarelButton btnKaydet, btnVazgec;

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

            int tip = Convert.ToInt32(cBoxKullaniciTipi.SelectedValue);
            if (_kullanici == null)
                KullaniciFunctions.KullaniciEkle(txtKullaniciAdi.Text, pBoxSifre.TextAsycControl, tip);
            else
                KullaniciFunctions.KullaniciSifreDegistir(_kullanici.kullanici_adi, pBoxSifre.TextAsycControl, tip, (int)_kullanici.id);

            KullaniciFunctions.KullanicilariGetir();
            ClosePopup();
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            ClosePopup();
        }

        private void InitializeComponent()
        {
            lblKullaniciAdi = new RalsarelLabel { Text = "Kullanıcı Adı", Location = new Point(15, 20) };
            lblSifre = new RalsarelLabel { Text = "Şifre", Location = new Point(15, 55) };
            lblSifreTekrar = new RalsarelLabel { Text = "Şifre Tekrar", Location = new Point(15, 90) };
            lblKullaniciTipi = new RalsarelLabel { Text = "Kullanıcı Tipi", Location = new Point(15, 125) };
            txtKullaniciAdi = new RalsarelTextBox { Location = new Point(120, 16), Size = new Size(200, 24) };
            pBoxSifre = new RalsarelPasswordBox { Location = new Point(120, 51), Size = new Size(200, 24) };
            pBoxSifreTekrar = new RalsarelPasswordBox { Location = new Point(120, 86), Size = new Size(200, 24) };
            cBoxKullaniciTipi = new RalsarelStaticComboBox { Location = new Point(120, 121), Size = new Size(200, 24) };
            btnKaydet = new RalsarelButton { Text = "Kaydet", Location = new Point(120, 165), ButtonColor = ButtonColor.Green };
            btnVazgec = new RalsarelButton { Text = "Vazgeç", Location = new Point(225, 165), ButtonColor = ButtonColor.Gray };
            btnKaydet.Click += btnKaydet_Click;
            btnVazgec.Click += btnVazgec_Click;
            SuspendLayout();
            Controls.AddRange(new System.Windows.Forms.Control[] { lblKullaniciAdi, lblSifre, lblSifreTekrar, lblKullaniciTipi, txtKullaniciAdi, pBoxSifre, pBoxSifreTekrar, cBoxKullaniciTipi, btnKaydet, btnVazgec });
            Name = "KullaniciEkleme";
            Size = new Size(345, 210);
            ResumeLayout(false);
        }
    }
}
