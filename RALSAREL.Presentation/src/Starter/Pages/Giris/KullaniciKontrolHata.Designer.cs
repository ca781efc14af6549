namespace RALSAREL.Presentation.Starter.Pages.Giris
{
    partial class KullaniciKontrolHata
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KullaniciKontrolHata));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHayir = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.btnEvet = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblAnahtar = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.lblSifre = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.lblSeriNo = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.ralsarelLabel6 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.ralsarelLabel5 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.ralsarelLabel4 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.ralsarelLabel3 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.ralsarelLabel2 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.ralsarelLabel1 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnHayir);
            this.panel1.Controls.Add(this.btnEvet);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 272);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(595, 32);
            this.panel1.TabIndex = 0;
            // 
            // btnHayir
            // 
            this.btnHayir.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(43)))), ((int)(((byte)(39)))));
            this.btnHayir.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(43)))), ((int)(((byte)(39)))));
            this.btnHayir.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnHayir.Appearance.Options.UseBackColor = true;
            this.btnHayir.Appearance.Options.UseForeColor = true;
            this.btnHayir.Appearance.Options.UseTextOptions = true;
            this.btnHayir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHayir.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnHayir.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Red;
            this.btnHayir.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnHayir.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnHayir.DefaultText = "";
            this.btnHayir.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnHayir.Location = new System.Drawing.Point(301, 5);
            this.btnHayir.LookAndFeel.SkinName = "Office 2013";
            this.btnHayir.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnHayir.Name = "btnHayir";
            this.btnHayir.Size = new System.Drawing.Size(100, 22);
            this.btnHayir.TabIndex = 1;
            this.btnHayir.Text = "HAYIR";
            this.btnHayir.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnHayir.Click += new System.EventHandler(this.btnHayir_Click);
            // 
            // btnEvet
            // 
            this.btnEvet.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(106)))), ((int)(((byte)(193)))));
            this.btnEvet.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.btnEvet.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnEvet.Appearance.Options.UseBackColor = true;
            this.btnEvet.Appearance.Options.UseForeColor = true;
            this.btnEvet.Appearance.Options.UseTextOptions = true;
            this.btnEvet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEvet.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnEvet.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Blue;
            this.btnEvet.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnEvet.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnEvet.DefaultText = "";
            this.btnEvet.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnEvet.Location = new System.Drawing.Point(196, 5);
            this.btnEvet.LookAndFeel.SkinName = "Office 2013";
            this.btnEvet.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnEvet.Name = "btnEvet";
            this.btnEvet.Size = new System.Drawing.Size(100, 22);
            this.btnEvet.TabIndex = 0;
            this.btnEvet.Text = "EVET";
            this.btnEvet.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnEvet.Click += new System.EventHandler(this.btnEvet_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.lblAnahtar);
            this.panel2.Controls.Add(this.lblSifre);
            this.panel2.Controls.Add(this.lblSeriNo);
            this.panel2.Controls.Add(this.ralsarelLabel6);
            this.panel2.Controls.Add(this.ralsarelLabel5);
            this.panel2.Controls.Add(this.ralsarelLabel4);
            this.panel2.Controls.Add(this.ralsarelLabel3);
            this.panel2.Controls.Add(this.ralsarelLabel2);
            this.panel2.Controls.Add(this.pictureEdit1);
            this.panel2.Controls.Add(this.ralsarelLabel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(595, 272);
            this.panel2.TabIndex = 1;
            // 
            // lblAnahtar
            // 
            this.lblAnahtar.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblAnahtar.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblAnahtar.Appearance.Options.UseFont = true;
            this.lblAnahtar.Appearance.Options.UseForeColor = true;
            this.lblAnahtar.DefaultText = "Simple Ralsarel Label";
            this.lblAnahtar.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.lblAnahtar.Location = new System.Drawing.Point(108, 173);
            this.lblAnahtar.Name = "lblAnahtar";
            this.lblAnahtar.PassEventToParent = false;
            this.lblAnahtar.Size = new System.Drawing.Size(8, 25);
            this.lblAnahtar.TabIndex = 11;
            this.lblAnahtar.Text = "-";
            // 
            // lblSifre
            // 
            this.lblSifre.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblSifre.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblSifre.Appearance.Options.UseFont = true;
            this.lblSifre.Appearance.Options.UseForeColor = true;
            this.lblSifre.DefaultText = "Simple Ralsarel Label";
            this.lblSifre.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.lblSifre.Location = new System.Drawing.Point(108, 142);
            this.lblSifre.Name = "lblSifre";
            this.lblSifre.PassEventToParent = false;
            this.lblSifre.Size = new System.Drawing.Size(8, 25);
            this.lblSifre.TabIndex = 10;
            this.lblSifre.Text = "-";
            // 
            // lblSeriNo
            // 
            this.lblSeriNo.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblSeriNo.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblSeriNo.Appearance.Options.UseFont = true;
            this.lblSeriNo.Appearance.Options.UseForeColor = true;
            this.lblSeriNo.DefaultText = "Simple Ralsarel Label";
            this.lblSeriNo.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.lblSeriNo.Location = new System.Drawing.Point(108, 111);
            this.lblSeriNo.Name = "lblSeriNo";
            this.lblSeriNo.PassEventToParent = false;
            this.lblSeriNo.Size = new System.Drawing.Size(8, 25);
            this.lblSeriNo.TabIndex = 9;
            this.lblSeriNo.Text = "-";
            // 
            // ralsarelLabel6
            // 
            this.ralsarelLabel6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.ralsarelLabel6.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel6.Appearance.Options.UseFont = true;
            this.ralsarelLabel6.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel6.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel6.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel6.Location = new System.Drawing.Point(87, 219);
            this.ralsarelLabel6.Name = "ralsarelLabel6";
            this.ralsarelLabel6.PassEventToParent = false;
            this.ralsarelLabel6.Size = new System.Drawing.Size(432, 25);
            this.ralsarelLabel6.TabIndex = 8;
            this.ralsarelLabel6.Text = "Lisans işlemlerini yeniden yapmak istiyor musunuz?";
            // 
            // ralsarelLabel5
            // 
            this.ralsarelLabel5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.ralsarelLabel5.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel5.Appearance.Options.UseFont = true;
            this.ralsarelLabel5.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel5.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel5.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel5.Location = new System.Drawing.Point(16, 173);
            this.ralsarelLabel5.Name = "ralsarelLabel5";
            this.ralsarelLabel5.PassEventToParent = false;
            this.ralsarelLabel5.Size = new System.Drawing.Size(71, 25);
            this.ralsarelLabel5.TabIndex = 7;
            this.ralsarelLabel5.Text = "Anahtar:";
            // 
            // ralsarelLabel4
            // 
            this.ralsarelLabel4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.ralsarelLabel4.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel4.Appearance.Options.UseFont = true;
            this.ralsarelLabel4.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel4.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel4.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel4.Location = new System.Drawing.Point(16, 142);
            this.ralsarelLabel4.Name = "ralsarelLabel4";
            this.ralsarelLabel4.PassEventToParent = false;
            this.ralsarelLabel4.Size = new System.Drawing.Size(42, 25);
            this.ralsarelLabel4.TabIndex = 6;
            this.ralsarelLabel4.Text = "Şifre:";
            // 
            // ralsarelLabel3
            // 
            this.ralsarelLabel3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.ralsarelLabel3.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel3.Appearance.Options.UseFont = true;
            this.ralsarelLabel3.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel3.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel3.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel3.Location = new System.Drawing.Point(16, 111);
            this.ralsarelLabel3.Name = "ralsarelLabel3";
            this.ralsarelLabel3.PassEventToParent = false;
            this.ralsarelLabel3.Size = new System.Drawing.Size(66, 25);
            this.ralsarelLabel3.TabIndex = 5;
            this.ralsarelLabel3.Text = "Seri No:";
            // 
            // ralsarelLabel2
            // 
            this.ralsarelLabel2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.ralsarelLabel2.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel2.Appearance.Options.UseFont = true;
            this.ralsarelLabel2.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel2.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel2.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel2.Location = new System.Drawing.Point(90, 65);
            this.ralsarelLabel2.Name = "ralsarelLabel2";
            this.ralsarelLabel2.PassEventToParent = false;
            this.ralsarelLabel2.Size = new System.Drawing.Size(429, 25);
            this.ralsarelLabel2.TabIndex = 4;
            this.ralsarelLabel2.Text = "Devam etmeden önce aşağıdaki bilgileri not ediniz.";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit1.EditValue = ((object)(resources.GetObject("pictureEdit1.EditValue")));
            this.pictureEdit1.Location = new System.Drawing.Point(264, 21);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.ZoomAccelerationFactor = 1D;
            this.pictureEdit1.Size = new System.Drawing.Size(37, 38);
            this.pictureEdit1.TabIndex = 3;
            // 
            // ralsarelLabel1
            // 
            this.ralsarelLabel1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.ralsarelLabel1.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel1.Appearance.Options.UseFont = true;
            this.ralsarelLabel1.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel1.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel1.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel1.Location = new System.Drawing.Point(307, 27);
            this.ralsarelLabel1.Name = "ralsarelLabel1";
            this.ralsarelLabel1.PassEventToParent = false;
            this.ralsarelLabel1.Size = new System.Drawing.Size(52, 25);
            this.ralsarelLabel1.TabIndex = 2;
            this.ralsarelLabel1.Text = "HATA";
            // 
            // KullaniciKontrolHata
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "KullaniciKontrolHata";
            this.Size = new System.Drawing.Size(595, 304);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnEvet;
        private System.Windows.Forms.Panel panel2;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnHayir;
        private Controls.Components.RalsarelLabel ralsarelLabel1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private Controls.Components.RalsarelLabel ralsarelLabel2;
        private Controls.Components.RalsarelLabel lblSeriNo;
        private Controls.Components.RalsarelLabel ralsarelLabel6;
        private Controls.Components.RalsarelLabel ralsarelLabel5;
        private Controls.Components.RalsarelLabel ralsarelLabel4;
        private Controls.Components.RalsarelLabel ralsarelLabel3;
        private Controls.Components.RalsarelLabel lblAnahtar;
        private Controls.Components.RalsarelLabel lblSifre;
           
    }
}
