namespace RALSAREL.Presentation.Starter.Pages.Kullanicilar
{
    partial class KullaniciEkleme
    {
        private void InitializeComponent()
        {
            this.lblKullaniciAdi = new RALSAREL.Presentation.Controls.Components.RalsarelLabel { Name = "lblKullaniciAdi", Text = "Kullanıcı Adı", Location = new System.Drawing.Point(15, 20) };
            this.lblSifre = new RALSAREL.Presentation.Controls.Components.RalsarelLabel { Name = "lblSifre", Text = "Şifre", Location = new System.Drawing.Point(15, 55) };
            this.lblSifreTekrar = new RALSAREL.Presentation.Controls.Components.RalsarelLabel { Name = "lblSifreTekrar", Text = "Şifre Tekrar", Location = new System.Drawing.Point(15, 90) };
            this.lblKullaniciTipi = new RALSAREL.Presentation.Controls.Components.RalsarelLabel { Name = "lblKullaniciTipi", Text = "Kullanıcı Tipi", Location = new System.Drawing.Point(15, 125) };
            this.txtKullaniciAdi = new RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox { Name = "txtKullaniciAdi", Location = new System.Drawing.Point(120, 16), Size = new System.Drawing.Size(200, 24) };
            this.txtKullaniciAdi.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pBoxSifre = new RALSAREL.Presentation.Controls.Components.RalsarelPasswordBox { Name = "pBoxSifre", Location = new System.Drawing.Point(120, 51), Size = new System.Drawing.Size(200, 24) };
            this.pBoxSifreTekrar = new RALSAREL.Presentation.Controls.Components.RalsarelPasswordBox { Name = "pBoxSifreTekrar", Location = new System.Drawing.Point(120, 86), Size = new System.Drawing.Size(200, 24) };
            this.cBoxKullaniciTipi = new RALSAREL.Presentation.Controls.Components.RalsarelStaticComboBox { Name = "cBoxKullaniciTipi", Location = new System.Drawing.Point(120, 121), Size = new System.Drawing.Size(200, 24) };
            this.btnKaydet = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton { Name = "btnKaydet", Text = "Kaydet", Location = new System.Drawing.Point(120, 165), ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Green };
            this.btnVazgec = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton { Name = "btnVazgec", Text = "Vazgeç", Location = new System.Drawing.Point(225, 165), ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Gray };
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            this.SuspendLayout();
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblKullaniciAdi, this.lblSifre, this.lblSifreTekrar, this.lblKullaniciTipi, this.txtKullaniciAdi, this.pBoxSifre, this.pBoxSifreTekrar, this.cBoxKullaniciTipi, this.btnKaydet, this.btnVazgec });
            this.Name = "KullaniciEkleme";
            this.Size = new System.Drawing.Size(345, 210);
            this.ResumeLayout(false);
        }

        private RALSAREL.Presentation.Controls.Components.RalsarelLabel lblKullaniciAdi, lblSifre, lblSifreTekrar, lblKullaniciTipi;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox txtKullaniciAdi;
        private RALSAREL.Presentation.Controls.Components.RalsarelPasswordBox pBoxSifre, pBoxSifreTekrar;
        private RALSAREL.Presentation.Controls.Components.RalsarelStaticComboBox cBoxKullaniciTipi;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnKaydet, btnVazgec;
    }
}
