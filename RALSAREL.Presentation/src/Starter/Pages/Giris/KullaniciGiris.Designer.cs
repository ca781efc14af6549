namespace RALSAREL.Presentation.Starter.Pages.Giris
{
    partial class KullaniciGiris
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
            this.btnGiris = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.btnVazgec = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.panelKulGiris = new System.Windows.Forms.Panel();
            this.cBoxEczaneSecim = new RALSAREL.Presentation.Controls.Components.RalsarelStaticComboBox();
            this.flowLayoutButtonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnKullaniciDuzenle = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.cBoxKullaniciAdi = new RALSAREL.Presentation.Controls.Components.RalsarelStaticComboBox();
            this.pBoxSifre = new RALSAREL.Presentation.Controls.Components.RalsarelPasswordBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelKulGiris.SuspendLayout();
            this.flowLayoutButtonPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGiris
            // 
            this.btnGiris.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGiris.Appearance.BackColor = System.Drawing.Color.FromArgb(62, 134, 87);
            this.btnGiris.Appearance.BackColor2 = System.Drawing.Color.FromArgb(62, 134, 87);
            this.btnGiris.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 106, 193);
            this.btnGiris.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.btnGiris.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnGiris.Appearance.Options.UseBackColor = true;
            this.btnGiris.Appearance.Options.UseBorderColor = true;
            this.btnGiris.Appearance.Options.UseFont = true;
            this.btnGiris.Appearance.Options.UseForeColor = true;
            this.btnGiris.Appearance.Options.UseTextOptions = true;
            this.btnGiris.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnGiris.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnGiris.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Green;
            this.btnGiris.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnGiris.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.btnGiris.DefaultText = "";
            this.btnGiris.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnGiris.IsDropDownButton = false;
            this.btnGiris.Location = new System.Drawing.Point(137, 3);
            this.btnGiris.LookAndFeel.SkinName = "Office 2013";
            this.btnGiris.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnGiris.Name = "btnGiris";
            this.btnGiris.Size = new System.Drawing.Size(100, 22);
            this.btnGiris.TabIndex = 3;
            this.btnGiris.Text = "Giriş";
            this.btnGiris.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnGiris.Click += new System.EventHandler(this.btnGiris_Click);
            // 
            // btnVazgec
            // 
            this.btnVazgec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVazgec.Appearance.BackColor = System.Drawing.Color.FromArgb(196, 58, 72);
            this.btnVazgec.Appearance.BackColor2 = System.Drawing.Color.FromArgb(196, 58, 72);
            this.btnVazgec.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 106, 193);
            this.btnVazgec.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.btnVazgec.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnVazgec.Appearance.Options.UseBackColor = true;
            this.btnVazgec.Appearance.Options.UseBorderColor = true;
            this.btnVazgec.Appearance.Options.UseFont = true;
            this.btnVazgec.Appearance.Options.UseForeColor = true;
            this.btnVazgec.Appearance.Options.UseTextOptions = true;
            this.btnVazgec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnVazgec.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnVazgec.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Red;
            this.btnVazgec.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnVazgec.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.btnVazgec.DefaultText = "";
            this.btnVazgec.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnVazgec.IsDropDownButton = false;
            this.btnVazgec.Location = new System.Drawing.Point(243, 3);
            this.btnVazgec.LookAndFeel.SkinName = "Office 2013";
            this.btnVazgec.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(100, 22);
            this.btnVazgec.TabIndex = 4;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            // 
            // panelKulGiris
            // 
            this.panelKulGiris.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelKulGiris.Controls.Add(this.cBoxEczaneSecim);
            this.panelKulGiris.Controls.Add(this.flowLayoutButtonPanel);
            this.panelKulGiris.Controls.Add(this.cBoxKullaniciAdi);
            this.panelKulGiris.Controls.Add(this.pBoxSifre);
            this.panelKulGiris.Controls.Add(this.panel1);
            this.panelKulGiris.Location = new System.Drawing.Point(370, 50);
            this.panelKulGiris.Name = "panelKulGiris";
            this.panelKulGiris.Size = new System.Drawing.Size(380, 280);
            this.panelKulGiris.TabIndex = 5;
            // 
            // cBoxEczaneSecim
            // 
            this.cBoxEczaneSecim.ComboboxSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBoxSize.ExtraSmall;
            this.cBoxEczaneSecim.ComboBoxType = RALSAREL.Presentation.Controls.Components.RalsarelComboBoxType.NaN;
            this.cBoxEczaneSecim.DisplayMember = "Value";
            this.cBoxEczaneSecim.DrawBorder = true;
            this.cBoxEczaneSecim.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cBoxEczaneSecim.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cBoxEczaneSecim.FormattingEnabled = true;
            this.cBoxEczaneSecim.ItemHeight = 13;
            this.cBoxEczaneSecim.Location = new System.Drawing.Point(23, 158);
            this.cBoxEczaneSecim.Name = "cBoxEczaneSecim";
            this.cBoxEczaneSecim.SelectedIndexAsycControl = -1;
            this.cBoxEczaneSecim.SelectedValueAsycControl = null;
            this.cBoxEczaneSecim.Size = new System.Drawing.Size(335, 21);
            this.cBoxEczaneSecim.TabIndex = 8;
            this.cBoxEczaneSecim.TextAsycControl = "";
            this.cBoxEczaneSecim.ValueMember = "Key";
            this.cBoxEczaneSecim.Visible = false;
            this.cBoxEczaneSecim.SelectedIndexChanged += new System.EventHandler(this.cBoxEczaneSecim_SelectedIndexChanged);
            // 
            // flowLayoutButtonPanel
            // 
            this.flowLayoutButtonPanel.Controls.Add(this.btnKullaniciDuzenle);
            this.flowLayoutButtonPanel.Controls.Add(this.btnVazgec);
            this.flowLayoutButtonPanel.Controls.Add(this.btnGiris);
            this.flowLayoutButtonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutButtonPanel.Location = new System.Drawing.Point(21, 239);
            this.flowLayoutButtonPanel.Name = "flowLayoutButtonPanel";
            this.flowLayoutButtonPanel.Size = new System.Drawing.Size(346, 32);
            this.flowLayoutButtonPanel.TabIndex = 6;
            // 
            // btnKullaniciDuzenle
            // 
            this.btnKullaniciDuzenle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKullaniciDuzenle.Appearance.BackColor = System.Drawing.Color.White;
            this.btnKullaniciDuzenle.Appearance.BackColor2 = System.Drawing.Color.White;
            this.btnKullaniciDuzenle.Appearance.BorderColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.btnKullaniciDuzenle.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.btnKullaniciDuzenle.Appearance.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.btnKullaniciDuzenle.Appearance.Options.UseBackColor = true;
            this.btnKullaniciDuzenle.Appearance.Options.UseBorderColor = true;
            this.btnKullaniciDuzenle.Appearance.Options.UseFont = true;
            this.btnKullaniciDuzenle.Appearance.Options.UseForeColor = true;
            this.btnKullaniciDuzenle.Appearance.Options.UseTextOptions = true;
            this.btnKullaniciDuzenle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnKullaniciDuzenle.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnKullaniciDuzenle.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.White;
            this.btnKullaniciDuzenle.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnKullaniciDuzenle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.btnKullaniciDuzenle.DefaultText = "";
            this.btnKullaniciDuzenle.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnKullaniciDuzenle.IsDropDownButton = false;
            this.btnKullaniciDuzenle.Location = new System.Drawing.Point(223, 3);
            this.btnKullaniciDuzenle.LookAndFeel.SkinName = "Office 2013";
            this.btnKullaniciDuzenle.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnKullaniciDuzenle.Name = "btnKullaniciDuzenle";
            this.btnKullaniciDuzenle.Size = new System.Drawing.Size(120, 22);
            this.btnKullaniciDuzenle.TabIndex = 5;
            this.btnKullaniciDuzenle.Text = "Kullanıcı Düzenle";
            this.btnKullaniciDuzenle.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnKullaniciDuzenle.Visible = false;
            this.btnKullaniciDuzenle.Click += new System.EventHandler(this.btnKullaniciDuzenle_Click);
            // 
            // cBoxKullaniciAdi
            // 
            this.cBoxKullaniciAdi.ComboboxSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBoxSize.ExtraSmall;
            this.cBoxKullaniciAdi.ComboBoxType = RALSAREL.Presentation.Controls.Components.RalsarelComboBoxType.NaN;
            this.cBoxKullaniciAdi.DisplayMember = "Value";
            this.cBoxKullaniciAdi.DrawBorder = true;
            this.cBoxKullaniciAdi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cBoxKullaniciAdi.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cBoxKullaniciAdi.FormattingEnabled = true;
            this.cBoxKullaniciAdi.IntegralHeight = false;
            this.cBoxKullaniciAdi.ItemHeight = 13;
            this.cBoxKullaniciAdi.Location = new System.Drawing.Point(23, 185);
            this.cBoxKullaniciAdi.Name = "cBoxKullaniciAdi";
            this.cBoxKullaniciAdi.SelectedIndexAsycControl = -1;
            this.cBoxKullaniciAdi.SelectedValueAsycControl = null;
            this.cBoxKullaniciAdi.Size = new System.Drawing.Size(335, 21);
            this.cBoxKullaniciAdi.TabIndex = 1;
            this.cBoxKullaniciAdi.TextAsycControl = "";
            this.cBoxKullaniciAdi.ValueMember = "Key";
            // 
            // pBoxSifre
            // 
            this.pBoxSifre.BackColor = System.Drawing.Color.Transparent;
            this.pBoxSifre.ForeColor = System.Drawing.Color.Black;
            this.pBoxSifre.Location = new System.Drawing.Point(23, 212);
            this.pBoxSifre.Name = "pBoxSifre";
            this.pBoxSifre.Size = new System.Drawing.Size(335, 21);
            this.pBoxSifre.TabIndex = 2;
            this.pBoxSifre.TextAsycControl = "";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 116);
            this.panel1.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panelKulGiris);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(850, 375);
            this.panel3.TabIndex = 8;
            // 
            // KullaniciGiris
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel3);
            this.Name = "KullaniciGiris";
            this.Size = new System.Drawing.Size(850, 375);
            this.panelKulGiris.ResumeLayout(false);
            this.flowLayoutButtonPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnVazgec;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnGiris;
        private System.Windows.Forms.Panel panelKulGiris;
        private System.Windows.Forms.Panel panel3;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnKullaniciDuzenle;
        private RALSAREL.Presentation.Controls.Components.RalsarelStaticComboBox cBoxKullaniciAdi;
        private RALSAREL.Presentation.Controls.Components.RalsarelPasswordBox pBoxSifre;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutButtonPanel;
        private RALSAREL.Presentation.Controls.Components.RalsarelStaticComboBox cBoxEczaneSecim;
    }
}
