namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    partial class RxPasifEkrani
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ralsarelLabel1 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.lblMesaj = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.ralsarelLabel3 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.tbnTamam = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.btnVazgec = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ralsarelLabel1
            // 
            this.ralsarelLabel1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.ralsarelLabel1.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel1.Appearance.Options.UseFont = true;
            this.ralsarelLabel1.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel1.Appearance.Options.UseTextOptions = true;
            this.ralsarelLabel1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ralsarelLabel1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.ralsarelLabel1.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel1.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel1.Location = new System.Drawing.Point(0, 179);
            this.ralsarelLabel1.Name = "ralsarelLabel1";
            this.ralsarelLabel1.PassEventToParent = false;
            this.ralsarelLabel1.Size = new System.Drawing.Size(850, 25);
            this.ralsarelLabel1.TabIndex = 2;
            this.ralsarelLabel1.Text = "RxMediaPharma® Kullanıcı Portalı Üyelik Durumu";
            // 
            // lblMesaj
            // 
            this.lblMesaj.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.lblMesaj.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblMesaj.Appearance.Options.UseFont = true;
            this.lblMesaj.Appearance.Options.UseForeColor = true;
            this.lblMesaj.Appearance.Options.UseTextOptions = true;
            this.lblMesaj.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMesaj.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblMesaj.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMesaj.DefaultText = "Simple Ralsarel Label";
            this.lblMesaj.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.lblMesaj.Location = new System.Drawing.Point(0, 210);
            this.lblMesaj.Name = "lblMesaj";
            this.lblMesaj.PassEventToParent = false;
            this.lblMesaj.Size = new System.Drawing.Size(850, 65);
            this.lblMesaj.TabIndex = 3;
            this.lblMesaj.Text = " Lisansınız Pasif Duruma Çekilmiş. Lütfen bizimle iletişime geçiniz.";
            // 
            // ralsarelLabel3
            // 
            this.ralsarelLabel3.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ralsarelLabel3.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel3.Appearance.Options.UseFont = true;
            this.ralsarelLabel3.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel3.Appearance.Options.UseTextOptions = true;
            this.ralsarelLabel3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ralsarelLabel3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.ralsarelLabel3.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel3.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel3.Location = new System.Drawing.Point(0, 281);
            this.ralsarelLabel3.Name = "ralsarelLabel3";
            this.ralsarelLabel3.PassEventToParent = false;
            this.ralsarelLabel3.Size = new System.Drawing.Size(850, 34);
            this.ralsarelLabel3.TabIndex = 4;
            this.ralsarelLabel3.Text = "Üyelik işlemleri {0} adresindeki Kullanıcı Portalı'na bağlanarak gerçekleştirilecektir.";
            // 
            // tbnTamam
            // 
            this.tbnTamam.Appearance.BackColor = System.Drawing.Color.FromArgb(62, 134, 87);
            this.tbnTamam.Appearance.BackColor2 = System.Drawing.Color.FromArgb(62, 134, 87);
            this.tbnTamam.Appearance.ForeColor = System.Drawing.Color.White;
            this.tbnTamam.Appearance.Options.UseBackColor = true;
            this.tbnTamam.Appearance.Options.UseForeColor = true;
            this.tbnTamam.Appearance.Options.UseTextOptions = true;
            this.tbnTamam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tbnTamam.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.tbnTamam.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Green;
            this.tbnTamam.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.tbnTamam.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tbnTamam.DefaultText = "";
            this.tbnTamam.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.tbnTamam.IsDropDownButton = false;
            this.tbnTamam.Location = new System.Drawing.Point(734, 3);
            this.tbnTamam.LookAndFeel.SkinName = "Office 2013";
            this.tbnTamam.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbnTamam.Name = "tbnTamam";
            this.tbnTamam.Size = new System.Drawing.Size(100, 22);
            this.tbnTamam.TabIndex = 5;
            this.tbnTamam.Text = "Tamam";
            this.tbnTamam.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.tbnTamam.Click += new System.EventHandler(this.tbnTamam_Click);
            // 
            // btnVazgec
            // 
            this.btnVazgec.Appearance.BackColor = System.Drawing.Color.FromArgb(196, 58, 72);
            this.btnVazgec.Appearance.BackColor2 = System.Drawing.Color.FromArgb(196, 58, 72);
            this.btnVazgec.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnVazgec.Appearance.Options.UseBackColor = true;
            this.btnVazgec.Appearance.Options.UseForeColor = true;
            this.btnVazgec.Appearance.Options.UseTextOptions = true;
            this.btnVazgec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnVazgec.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnVazgec.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Red;
            this.btnVazgec.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnVazgec.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnVazgec.DefaultText = "";
            this.btnVazgec.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnVazgec.IsDropDownButton = false;
            this.btnVazgec.Location = new System.Drawing.Point(628, 3);
            this.btnVazgec.LookAndFeel.SkinName = "Office 2013";
            this.btnVazgec.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(100, 22);
            this.btnVazgec.TabIndex = 6;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnVazgec);
            this.panel1.Controls.Add(this.tbnTamam);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 321);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 44);
            this.panel1.TabIndex = 7;
            // 
            // RxPasifEkrani
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ralsarelLabel3);
            this.Controls.Add(this.lblMesaj);
            this.Controls.Add(this.ralsarelLabel1);
            this.Name = "RxPasifEkrani";
            this.Size = new System.Drawing.Size(850, 365);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel1;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel lblMesaj;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel3;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton tbnTamam;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnVazgec;
        private System.Windows.Forms.Panel panel1;
    }
}
