namespace RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls
{
    partial class ChangePasswordPage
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
            this.pnlBilgi = new System.Windows.Forms.Panel();
            this.lnkLbl2 = new System.Windows.Forms.LinkLabel();
            this.lnkLbl1 = new System.Windows.Forms.LinkLabel();
            this.txtPassword = new RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox();
            this.btnSkip = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.btnKaydet = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.txtMail = new RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox();
            this.lblResetPassword = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.pnlBilgi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMail.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBilgi
            // 
            this.pnlBilgi.BackColor = System.Drawing.Color.Transparent;
            this.pnlBilgi.Controls.Add(this.lnkLbl2);
            this.pnlBilgi.Controls.Add(this.lnkLbl1);
            this.pnlBilgi.Controls.Add(this.txtPassword);
            this.pnlBilgi.Controls.Add(this.btnSkip);
            this.pnlBilgi.Controls.Add(this.btnKaydet);
            this.pnlBilgi.Controls.Add(this.txtMail);
            this.pnlBilgi.Controls.Add(this.lblResetPassword);
            this.pnlBilgi.Location = new System.Drawing.Point(167, 149);
            this.pnlBilgi.Name = "pnlBilgi";
            this.pnlBilgi.Size = new System.Drawing.Size(545, 193);
            this.pnlBilgi.TabIndex = 8;
            // 
            // lnkLbl2
            // 
            this.lnkLbl2.ActiveLinkColor = System.Drawing.Color.DeepSkyBlue;
            this.lnkLbl2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkLbl2.ForeColor = System.Drawing.Color.White;
            this.lnkLbl2.LinkArea = new System.Windows.Forms.LinkArea(7, 36);
            this.lnkLbl2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkLbl2.LinkColor = System.Drawing.Color.DeepSkyBlue;
            this.lnkLbl2.Location = new System.Drawing.Point(15, 48);
            this.lnkLbl2.Name = "lnkLbl2";
            this.lnkLbl2.Size = new System.Drawing.Size(526, 17);
            this.lnkLbl2.TabIndex = 23;
            this.lnkLbl2.TabStop = true;
            this.lnkLbl2.Text = "Lütfen {0} portalına kayıtlı olan güncel şifrenizi giriniz.";
            this.lnkLbl2.UseCompatibleTextRendering = true;
            this.lnkLbl2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLbl_LinkClicked);
            // 
            // lnkLbl1
            // 
            this.lnkLbl1.ActiveLinkColor = System.Drawing.Color.DeepSkyBlue;
            this.lnkLbl1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkLbl1.ForeColor = System.Drawing.Color.White;
            this.lnkLbl1.LinkArea = new System.Windows.Forms.LinkArea(34, 37);
            this.lnkLbl1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkLbl1.LinkColor = System.Drawing.Color.DeepSkyBlue;
            this.lnkLbl1.Location = new System.Drawing.Point(16, 14);
            this.lnkLbl1.Name = "lnkLbl1";
            this.lnkLbl1.Size = new System.Drawing.Size(526, 37);
            this.lnkLbl1.TabIndex = 22;
            this.lnkLbl1.TabStop = true;
            this.lnkLbl1.Text = "Programınızda kayıtlı şifreniz ile {0} portalımızda kayıtlı şifreniz uyuşmamaktad" +
    "ır, bu durum güncellemeleri alamamanıza sebep olacaktır.";
            this.lnkLbl1.UseCompatibleTextRendering = true;
            this.lnkLbl1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLbl_LinkClicked);
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPassword.DelayedTextChangedTimeout = 500;
            this.txtPassword.EditValue = "";
            this.txtPassword.Location = new System.Drawing.Point(276, 76);
            this.txtPassword.MaximumSize = new System.Drawing.Size(216, 32);
            this.txtPassword.MinimumSize = new System.Drawing.Size(216, 32);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtPassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.txtPassword.Properties.Appearance.Options.UseBorderColor = true;
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtPassword.Properties.LookAndFeel.SkinName = "Office 2013";
            this.txtPassword.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtPassword.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtPassword.Properties.NullValuePrompt = "E-Posta Adresi";
            this.txtPassword.Properties.PasswordChar = '●';
            this.txtPassword.Size = new System.Drawing.Size(216, 32);
            this.txtPassword.TabIndex = 21;
            this.txtPassword.TextAsycControl = "";
            this.txtPassword.Value = null;
            // 
            // btnSkip
            // 
            this.btnSkip.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(87)))), ((int)(((byte)(159)))));
            this.btnSkip.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(87)))), ((int)(((byte)(159)))));
            this.btnSkip.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSkip.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSkip.Appearance.Options.UseBackColor = true;
            this.btnSkip.Appearance.Options.UseFont = true;
            this.btnSkip.Appearance.Options.UseForeColor = true;
            this.btnSkip.Appearance.Options.UseTextOptions = true;
            this.btnSkip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSkip.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnSkip.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Purple;
            this.btnSkip.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnSkip.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSkip.DefaultText = "";
            this.btnSkip.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnSkip.IsDropDownButton = false;
            this.btnSkip.Location = new System.Drawing.Point(276, 143);
            this.btnSkip.LookAndFeel.SkinName = "Office 2013";
            this.btnSkip.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(114, 37);
            this.btnSkip.TabIndex = 20;
            this.btnSkip.Text = "Geç";
            this.btnSkip.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(58)))), ((int)(((byte)(72)))));
            this.btnKaydet.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(58)))), ((int)(((byte)(72)))));
            this.btnKaydet.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKaydet.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnKaydet.Appearance.Options.UseBackColor = true;
            this.btnKaydet.Appearance.Options.UseFont = true;
            this.btnKaydet.Appearance.Options.UseForeColor = true;
            this.btnKaydet.Appearance.Options.UseTextOptions = true;
            this.btnKaydet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnKaydet.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnKaydet.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Red;
            this.btnKaydet.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnKaydet.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnKaydet.DefaultText = "";
            this.btnKaydet.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnKaydet.IsDropDownButton = false;
            this.btnKaydet.Location = new System.Drawing.Point(147, 143);
            this.btnKaydet.LookAndFeel.SkinName = "Office 2013";
            this.btnKaydet.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(114, 37);
            this.btnKaydet.TabIndex = 19;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // txtMail
            // 
            this.txtMail.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtMail.DelayedTextChangedTimeout = 500;
            this.txtMail.EditValue = "";
            this.txtMail.Enabled = false;
            this.txtMail.Location = new System.Drawing.Point(45, 76);
            this.txtMail.MaximumSize = new System.Drawing.Size(216, 32);
            this.txtMail.MinimumSize = new System.Drawing.Size(216, 32);
            this.txtMail.Name = "txtMail";
            this.txtMail.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtMail.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.txtMail.Properties.Appearance.Options.UseBorderColor = true;
            this.txtMail.Properties.Appearance.Options.UseFont = true;
            this.txtMail.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtMail.Properties.LookAndFeel.SkinName = "Office 2013";
            this.txtMail.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtMail.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtMail.Properties.NullValuePrompt = "E-Posta Adresi";
            this.txtMail.Size = new System.Drawing.Size(216, 32);
            this.txtMail.TabIndex = 18;
            this.txtMail.TextAsycControl = "";
            this.txtMail.Value = null;
            // 
            // lblResetPassword
            // 
            this.lblResetPassword.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblResetPassword.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblResetPassword.Appearance.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lblResetPassword.Appearance.Options.UseFont = true;
            this.lblResetPassword.Appearance.Options.UseForeColor = true;
            this.lblResetPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblResetPassword.DefaultText = "Simple Ralsarel Label";
            this.lblResetPassword.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.lblResetPassword.Location = new System.Drawing.Point(69, 116);
            this.lblResetPassword.Name = "lblResetPassword";
            this.lblResetPassword.PassEventToParent = false;
            this.lblResetPassword.Size = new System.Drawing.Size(399, 17);
            this.lblResetPassword.TabIndex = 16;
            this.lblResetPassword.Text = "Şifrenizi unuttuysanız, Kullanıcı Portalı\'na bağlanarak sıfırlayabilirsiniz.";
            this.lblResetPassword.Click += new System.EventHandler(this.lblResetPassword_Click);
            // 
            // ChangePasswordPage
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBilgi);
            this.Name = "ChangePasswordPage";
            this.Size = new System.Drawing.Size(850, 364);
            this.pnlBilgi.ResumeLayout(false);
            this.pnlBilgi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMail.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel pnlBilgi;
        private Controls.Components.RalsarelLabel lblResetPassword;
        private Controls.BaseControls.RalsarelTextBox txtMail;
        private Controls.BaseControls.RalsarelButton btnKaydet;
        private Controls.BaseControls.RalsarelButton btnSkip;
        private Controls.BaseControls.RalsarelTextBox txtPassword;
        private System.Windows.Forms.LinkLabel lnkLbl1;
        private System.Windows.Forms.LinkLabel lnkLbl2;
    }
}
