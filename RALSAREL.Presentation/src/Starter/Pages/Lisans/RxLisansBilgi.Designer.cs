namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    partial class RxLisansBilgi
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
            this.ralsarelLabel2 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.ralsarelLabel3 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.ralsarelLabel4 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.lblLisansNo = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.pnlKayitDurum = new System.Windows.Forms.Panel();
            this.pnlKayitDurum.SuspendLayout();
            this.SuspendLayout();
            // 
            // ralsarelLabel1
            // 
            this.ralsarelLabel1.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.ralsarelLabel1.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel1.Appearance.Options.UseFont = true;
            this.ralsarelLabel1.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel1.Appearance.Options.UseTextOptions = true;
            this.ralsarelLabel1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ralsarelLabel1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.ralsarelLabel1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.ralsarelLabel1.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel1.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel1.Location = new System.Drawing.Point(3, 30);
            this.ralsarelLabel1.Name = "ralsarelLabel1";
            this.ralsarelLabel1.PassEventToParent = false;
            this.ralsarelLabel1.Size = new System.Drawing.Size(700, 93);
            this.ralsarelLabel1.TabIndex = 2;
            this.ralsarelLabel1.Text = " İnternet bağlantınız aktif durumdaysa ve ÜYELİK işlemlerini tamamlamışsanız. \r\nLİSANS KAYIT işlemleriniz";
            // 
            // ralsarelLabel2
            // 
            this.ralsarelLabel2.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.ralsarelLabel2.Appearance.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.ralsarelLabel2.Appearance.Options.UseFont = true;
            this.ralsarelLabel2.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel2.Appearance.Options.UseTextOptions = true;
            this.ralsarelLabel2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ralsarelLabel2.AppearanceHovered.ForeColor = System.Drawing.Color.Red;
            this.ralsarelLabel2.AppearanceHovered.Options.UseForeColor = true;
            this.ralsarelLabel2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.ralsarelLabel2.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel2.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel2.Location = new System.Drawing.Point(14, 100);
            this.ralsarelLabel2.Name = "ralsarelLabel2";
            this.ralsarelLabel2.PassEventToParent = false;
            this.ralsarelLabel2.Size = new System.Drawing.Size(650, 25);
            this.ralsarelLabel2.TabIndex = 3;
            this.ralsarelLabel2.Text = "RxMediaPharma® Kullanıcı Portalı ({0})";
            this.ralsarelLabel2.Click += new System.EventHandler(this.ralsarelLabel2_Click);
            // 
            // ralsarelLabel3
            // 
            this.ralsarelLabel3.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.ralsarelLabel3.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel3.Appearance.Options.UseFont = true;
            this.ralsarelLabel3.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel3.Appearance.Options.UseTextOptions = true;
            this.ralsarelLabel3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ralsarelLabel3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.ralsarelLabel3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.ralsarelLabel3.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel3.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel3.Location = new System.Drawing.Point(3, 125);
            this.ralsarelLabel3.Name = "ralsarelLabel3";
            this.ralsarelLabel3.PassEventToParent = false;
            this.ralsarelLabel3.ShowLineShadow = false;
            this.ralsarelLabel3.Size = new System.Drawing.Size(700, 50);
            this.ralsarelLabel3.TabIndex = 4;
            this.ralsarelLabel3.Text = "yardımıyla otomatik olarak yapılacaktır.\r\nLİSANS KAYIT işlemlerini tamamlamak için lütfen \"İLERİ\" düğmesini çalıştırınız.";
            // 
            // ralsarelLabel4
            // 
            this.ralsarelLabel4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.ralsarelLabel4.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel4.Appearance.Options.UseFont = true;
            this.ralsarelLabel4.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel4.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel4.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel4.LineVisible = true;
            this.ralsarelLabel4.Location = new System.Drawing.Point(190, 175);
            this.ralsarelLabel4.Name = "ralsarelLabel4";
            this.ralsarelLabel4.PassEventToParent = false;
            this.ralsarelLabel4.Size = new System.Drawing.Size(105, 25);
            this.ralsarelLabel4.TabIndex = 5;
            this.ralsarelLabel4.Text = "LİSANS NO:";
            // 
            // lblLisansNo
            // 
            this.lblLisansNo.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblLisansNo.Appearance.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lblLisansNo.Appearance.Options.UseFont = true;
            this.lblLisansNo.Appearance.Options.UseForeColor = true;
            this.lblLisansNo.DefaultText = "Simple Ralsarel Label";
            this.lblLisansNo.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.lblLisansNo.LineVisible = true;
            this.lblLisansNo.Location = new System.Drawing.Point(300, 175);
            this.lblLisansNo.Name = "lblLisansNo";
            this.lblLisansNo.PassEventToParent = false;
            this.lblLisansNo.Size = new System.Drawing.Size(8, 25);
            this.lblLisansNo.TabIndex = 6;
            this.lblLisansNo.Text = "-";
            // 
            // pnlKayitDurum
            // 
            this.pnlKayitDurum.Controls.Add(this.lblLisansNo);
            this.pnlKayitDurum.Controls.Add(this.ralsarelLabel4);
            this.pnlKayitDurum.Controls.Add(this.ralsarelLabel3);
            this.pnlKayitDurum.Controls.Add(this.ralsarelLabel2);
            this.pnlKayitDurum.Controls.Add(this.ralsarelLabel1);
            this.pnlKayitDurum.Location = new System.Drawing.Point(100, 0);
            this.pnlKayitDurum.Name = "pnlKayitDurum";
            this.pnlKayitDurum.Size = new System.Drawing.Size(710, 255);
            this.pnlKayitDurum.TabIndex = 9;
            // 
            // RxLisansBilgi
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlKayitDurum);
            this.Name = "RxLisansBilgi";
            this.Size = new System.Drawing.Size(850, 255);
            this.Tag = "LastLicance";
            this.pnlKayitDurum.ResumeLayout(false);
            this.pnlKayitDurum.PerformLayout();
            this.ResumeLayout(false);
        }

        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel1;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel2;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel3;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel4;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel lblLisansNo;
        private System.Windows.Forms.Panel pnlKayitDurum;
    }
}
