using RALSAREL.Presentation.Controls.BaseControls;
namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    partial class RxKullaniciGiris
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.ralsarelLabel5 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.ralsarelLabel4 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.pBoxSifre = new RALSAREL.Presentation.Controls.Components.RalsarelPasswordBox();
            this.txtMail = new RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox();
            this.ralsarelLabel1 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMail.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.ralsarelLabel5);
            this.panel1.Controls.Add(this.ralsarelLabel4);
            this.panel1.Controls.Add(this.pBoxSifre);
            this.panel1.Controls.Add(this.txtMail);
            this.panel1.Controls.Add(this.ralsarelLabel1);
            this.panel1.Location = new System.Drawing.Point(170, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(510, 255);
            this.panel1.TabIndex = 7;
            // 
            // ralsarelLabel5
            // 
            this.ralsarelLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ralsarelLabel5.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ralsarelLabel5.Appearance.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.ralsarelLabel5.Appearance.Options.UseFont = true;
            this.ralsarelLabel5.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel5.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel5.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel5.Location = new System.Drawing.Point(46, 182);
            this.ralsarelLabel5.Name = "ralsarelLabel5";
            this.ralsarelLabel5.PassEventToParent = false;
            this.ralsarelLabel5.Size = new System.Drawing.Size(411, 17);
            this.ralsarelLabel5.TabIndex = 13;
            this.ralsarelLabel5.Text = "Şifrenizi unuttumuz mu? Kullanıcı Portalı\'na bağlanarak öğrenebilirsiniz.";
            // 
            // ralsarelLabel4
            // 
            this.ralsarelLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ralsarelLabel4.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ralsarelLabel4.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel4.Appearance.Options.UseFont = true;
            this.ralsarelLabel4.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel4.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel4.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel4.Location = new System.Drawing.Point(28, 142);
            this.ralsarelLabel4.Name = "ralsarelLabel4";
            this.ralsarelLabel4.PassEventToParent = false;
            this.ralsarelLabel4.Size = new System.Drawing.Size(447, 17);
            this.ralsarelLabel4.TabIndex = 12;
            this.ralsarelLabel4.Text = "Kullanıcı şifresi büyük/küçük harfe duyarlıdır. En az 6 karakter uzunluğundadır";
            // 
            // pBoxSifre
            // 
            this.pBoxSifre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pBoxSifre.BackColor = System.Drawing.Color.Transparent;
            this.pBoxSifre.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.pBoxSifre.ForeColor = System.Drawing.Color.Black;
            this.pBoxSifre.Location = new System.Drawing.Point(260, 85);
            this.pBoxSifre.Name = "pBoxSifre";
            this.pBoxSifre.Size = new System.Drawing.Size(245, 32);
            this.pBoxSifre.TabIndex = 2;
            this.pBoxSifre.TextAsycControl = "";
            // 
            // txtMail
            // 
            this.txtMail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtMail.DelayedTextChangedTimeout = 500;
            this.txtMail.EditValue = "";
            this.txtMail.Location = new System.Drawing.Point(10, 85);
            this.txtMail.MinimumSize = new System.Drawing.Size(216, 32);
            this.txtMail.Name = "txtMail";
            this.txtMail.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtMail.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.txtMail.Properties.Appearance.Options.UseBorderColor = true;
            this.txtMail.Properties.Appearance.Options.UseFont = true;
            this.txtMail.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMail.Properties.LookAndFeel.SkinName = "Office 2013";
            this.txtMail.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtMail.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtMail.Properties.NullValuePrompt = "E-Posta Adresi";
            this.txtMail.Size = new System.Drawing.Size(245, 32);
            this.txtMail.TabIndex = 1;
            this.txtMail.TextAsycControl = "";
            this.txtMail.Value = null;
            // 
            // ralsarelLabel1
            // 
            this.ralsarelLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ralsarelLabel1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.ralsarelLabel1.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel1.Appearance.Options.UseFont = true;
            this.ralsarelLabel1.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel1.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel1.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel1.Location = new System.Drawing.Point(31, 50);
            this.ralsarelLabel1.Name = "ralsarelLabel1";
            this.ralsarelLabel1.PassEventToParent = false;
            this.ralsarelLabel1.Size = new System.Drawing.Size(439, 25);
            this.ralsarelLabel1.TabIndex = 7;
            this.ralsarelLabel1.Text = "RxMediaPharma® Kullanıcı Portalı Üyelik Bilgileri";
            // 
            // RxKullaniciGiris
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Name = "RxKullaniciGiris";
            this.Size = new System.Drawing.Size(850, 255);
            this.Tag = "UserLogin";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMail.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private Controls.Components.RalsarelPasswordBox pBoxSifre;
        private Controls.BaseControls.RalsarelTextBox txtMail;
        private Controls.Components.RalsarelLabel ralsarelLabel1;
        private Controls.Components.RalsarelLabel ralsarelLabel5;
        private Controls.Components.RalsarelLabel ralsarelLabel4;
    }
}
