/*
 * A user control that asks whether the user already has a portal account. One button raises
 * OnRxKullaniciClicked for the host to handle; the other opens the link from the RxPortalLinki app
 * setting through the shell.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Presentation.Controls.BaseControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    public class RxUyelikDurumu : RALSAREL.Presentation.Controls.BaseControls.RalsarelUserControl
    {
        public EventHandler OnRxKullaniciClicked;
        public RxUyelikDurumu()
        {
            InitializeComponent();
            // Fills the {0} placeholder of the designer text with the same configured link.
            ralsarelLabel2.Text = String.Format(ralsarelLabel2.Text,System.Configuration.ConfigurationManager.AppSettings["RxPortalLinki"]);
        }

        private void ralsarelButton2_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(System.Configuration.ConfigurationManager.AppSettings["RxPortalLinki"]);
        }

        private void btnUye_Click(object sender, EventArgs e)
        {
            // Raised with a null sender and null arguments, so handlers must not depend on them.
            OnRxKullaniciClicked?.Invoke(null, null);
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        #region Designer

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then defers to the base
        /// control.
        /// </summary>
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
            this.panelUyelik = new System.Windows.Forms.Panel();
            this.btnUyeDegil = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.btnUye = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.ralsarelLabel1 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.ralsarelLabel2 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.panelUyelik.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panelUyelik.BackColor = System.Drawing.Color.Transparent;
            this.panelUyelik.Controls.Add(this.ralsarelLabel2);
            this.panelUyelik.Controls.Add(this.btnUyeDegil);
            this.panelUyelik.Controls.Add(this.btnUye);
            this.panelUyelik.Controls.Add(this.ralsarelLabel1);
            this.panelUyelik.Dock = System.Windows.Forms.DockStyle.None;
            this.panelUyelik.Location = new System.Drawing.Point(170, 0);
            this.panelUyelik.Name = "panel1";
            this.panelUyelik.Size = new System.Drawing.Size(510, 255);
            this.panelUyelik.TabIndex = 3;
            this.panelUyelik.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btnUyeDegil
            // 
            this.btnUyeDegil.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.btnUyeDegil.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.btnUyeDegil.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnUyeDegil.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnUyeDegil.Appearance.Options.UseBackColor = true;
            this.btnUyeDegil.Appearance.Options.UseFont = true;
            this.btnUyeDegil.Appearance.Options.UseForeColor = true;
            this.btnUyeDegil.Appearance.Options.UseTextOptions = true;
            this.btnUyeDegil.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUyeDegil.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnUyeDegil.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Blue;
            this.btnUyeDegil.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnUyeDegil.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.btnUyeDegil.DefaultText = "";
            this.btnUyeDegil.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnUyeDegil.Location = new System.Drawing.Point(44, 114);
            this.btnUyeDegil.LookAndFeel.SkinName = "Office 2013";
            this.btnUyeDegil.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnUyeDegil.Name = "btnUyeDegil";
            this.btnUyeDegil.Size = new System.Drawing.Size(417, 25);
            this.btnUyeDegil.TabIndex = 3;
            this.btnUyeDegil.Text = "Üye Olmak İstiyorum";
            this.btnUyeDegil.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnUyeDegil.Click += new System.EventHandler(this.ralsarelButton2_Click);
            // 
            // btnUye
            // 
            this.btnUye.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.btnUye.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.btnUye.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnUye.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnUye.Appearance.Options.UseBackColor = true;
            this.btnUye.Appearance.Options.UseFont = true;
            this.btnUye.Appearance.Options.UseForeColor = true;
            this.btnUye.Appearance.Options.UseTextOptions = true;
            this.btnUye.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUye.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnUye.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Blue;
            this.btnUye.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnUye.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.btnUye.DefaultText = "";
            this.btnUye.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnUye.Location = new System.Drawing.Point(44, 83);
            this.btnUye.LookAndFeel.SkinName = "Office 2013";
            this.btnUye.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnUye.Name = "btnUye";
            this.btnUye.Size = new System.Drawing.Size(417, 25);
            this.btnUye.TabIndex = 2;
            this.btnUye.Text = "RxMediaPharma® Kullanıcı Portalı'na ÜYEYİM";
            this.btnUye.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnUye.Click += new System.EventHandler(this.btnUye_Click);
            // 
            // ralsarelLabel1
            // 
            this.ralsarelLabel1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.ralsarelLabel1.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel1.Appearance.Options.UseFont = true;
            this.ralsarelLabel1.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel1.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel1.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel1.Location = new System.Drawing.Point(25, 45);
            this.ralsarelLabel1.Name = "ralsarelLabel1";
            this.ralsarelLabel1.PassEventToParent = false;
            this.ralsarelLabel1.Size = new System.Drawing.Size(452, 25);
            this.ralsarelLabel1.TabIndex = 0;
            this.ralsarelLabel1.Text = " RxMediaPharma® Kullanıcı Portalı Üyelik Durumu";
            // 
            // ralsarelLabel2
            // 
            this.ralsarelLabel2.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel2.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel2.Appearance.Options.UseTextOptions = true;
            this.ralsarelLabel2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.ralsarelLabel2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ralsarelLabel2.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel2.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel2.Location = new System.Drawing.Point(15, 145);
            this.ralsarelLabel2.Name = "ralsarelLabel2";
            this.ralsarelLabel2.PassEventToParent = false;
            this.ralsarelLabel2.Size = new System.Drawing.Size(490, 52);
            this.ralsarelLabel2.TabIndex = 4;
            this.ralsarelLabel2.Text = "Üyelik işlemleri {0} adresindeki Kullanıcı Portalı'na bağlanarak gerçekleştirilecek" +
    "tir. Üye olduğunuz halde şifrenizi unutmuşsanız Kullanıcı Portalı'na bağlanarak " +
    "öğrenebilirsiniz.";
            // 
            // RxUyelikDurumu
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelUyelik);
            this.Name = "RxUyelikDurumu";
            this.Size = new System.Drawing.Size(850, 255);
            this.Tag = "LoginSelection";
            this.panelUyelik.ResumeLayout(false);
            this.panelUyelik.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelUyelik;
        private RalsarelButton btnUyeDegil;
        private RalsarelButton btnUye;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel1;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel2;
    }
}
