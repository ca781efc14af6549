namespace RALSAREL.Presentation.Starter.Pages.Giris
{
    partial class DBAyarlari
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
            this.ralsarelLabelUstBilgi = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.panelButton = new System.Windows.Forms.Panel();
            this.btnVazgec = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.btnKaydet = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.btnTest = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.panelAyarMain = new System.Windows.Forms.Panel();
            this.pnlTerminal = new System.Windows.Forms.Panel();
            this.pnlPort = new System.Windows.Forms.Panel();
            this.txtPort = new RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox();
            this.ralsarelLabelPort = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.pnlTerminalAciklama = new System.Windows.Forms.Panel();
            this.ralsarelLabelAciklama = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.txtServer = new RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox();
            this.cBoxOnTanımli = new RALSAREL.Presentation.Controls.Components.RalsarelCheckBox();
            this.ralsarelLabelSunucuIp = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.panelUstSecim = new System.Windows.Forms.Panel();
            this.rbtnTerminal = new System.Windows.Forms.RadioButton();
            this.rbtnSunucu = new System.Windows.Forms.RadioButton();
            this.panelButton.SuspendLayout();
            this.panelAyarMain.SuspendLayout();
            this.pnlTerminal.SuspendLayout();
            this.pnlPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).BeginInit();
            this.pnlTerminalAciklama.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).BeginInit();
            this.panelUstSecim.SuspendLayout();
            this.SuspendLayout();
            // 
            // ralsarelLabelUstBilgi
            // 
            this.ralsarelLabelUstBilgi.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.ralsarelLabelUstBilgi.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabelUstBilgi.Appearance.Options.UseFont = true;
            this.ralsarelLabelUstBilgi.Appearance.Options.UseForeColor = true;
            this.ralsarelLabelUstBilgi.Appearance.Options.UseTextOptions = true;
            this.ralsarelLabelUstBilgi.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ralsarelLabelUstBilgi.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabelUstBilgi.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabelUstBilgi.Location = new System.Drawing.Point(110, 180);
            this.ralsarelLabelUstBilgi.Name = "ralsarelLabelUstBilgi";
            this.ralsarelLabelUstBilgi.PassEventToParent = false;
            this.ralsarelLabelUstBilgi.Size = new System.Drawing.Size(612, 21);
            this.ralsarelLabelUstBilgi.TabIndex = 1;
            this.ralsarelLabelUstBilgi.Text = "Veritabanı bağlantısı kurulamadı.Veritabanı ayarlarını yapmanız gerekmektedir.";
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.btnVazgec);
            this.panelButton.Controls.Add(this.btnKaydet);
            this.panelButton.Controls.Add(this.btnTest);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButton.Location = new System.Drawing.Point(0, 330);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(850, 35);
            this.panelButton.TabIndex = 3;
            // 
            // btnVazgec
            // 
            this.btnVazgec.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(58)))), ((int)(((byte)(72)))));
            this.btnVazgec.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(58)))), ((int)(((byte)(72)))));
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
            this.btnVazgec.Location = new System.Drawing.Point(527, 6);
            this.btnVazgec.LookAndFeel.SkinName = "Office 2013";
            this.btnVazgec.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(110, 22);
            this.btnVazgec.TabIndex = 2;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(131)))), ((int)(((byte)(222)))));
            this.btnKaydet.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(131)))), ((int)(((byte)(222)))));
            this.btnKaydet.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnKaydet.Appearance.Options.UseBackColor = true;
            this.btnKaydet.Appearance.Options.UseForeColor = true;
            this.btnKaydet.Appearance.Options.UseTextOptions = true;
            this.btnKaydet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnKaydet.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnKaydet.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Blue;
            this.btnKaydet.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnKaydet.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnKaydet.DefaultText = "";
            this.btnKaydet.Enabled = false;
            this.btnKaydet.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnKaydet.IsDropDownButton = false;
            this.btnKaydet.Location = new System.Drawing.Point(399, 6);
            this.btnKaydet.LookAndFeel.SkinName = "Office 2013";
            this.btnKaydet.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(110, 22);
            this.btnKaydet.TabIndex = 1;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnTest
            // 
            this.btnTest.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(134)))), ((int)(((byte)(87)))));
            this.btnTest.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(134)))), ((int)(((byte)(87)))));
            this.btnTest.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnTest.Appearance.Options.UseBackColor = true;
            this.btnTest.Appearance.Options.UseForeColor = true;
            this.btnTest.Appearance.Options.UseTextOptions = true;
            this.btnTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTest.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnTest.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Green;
            this.btnTest.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnTest.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnTest.DefaultText = "";
            this.btnTest.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnTest.IsDropDownButton = false;
            this.btnTest.Location = new System.Drawing.Point(273, 6);
            this.btnTest.LookAndFeel.SkinName = "Office 2013";
            this.btnTest.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(110, 22);
            this.btnTest.TabIndex = 0;
            this.btnTest.Text = "Bağlantıyı Test Et";
            this.btnTest.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // panelAyarMain
            // 
            this.panelAyarMain.Controls.Add(this.pnlTerminal);
            this.panelAyarMain.Controls.Add(this.panelUstSecim);
            this.panelAyarMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAyarMain.Location = new System.Drawing.Point(0, 0);
            this.panelAyarMain.Name = "panelAyarMain";
            this.panelAyarMain.Size = new System.Drawing.Size(850, 330);
            this.panelAyarMain.TabIndex = 4;
            // 
            // pnlTerminal
            // 
            this.pnlTerminal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlTerminal.Controls.Add(this.pnlPort);
            this.pnlTerminal.Controls.Add(this.pnlTerminalAciklama);
            this.pnlTerminal.Controls.Add(this.txtServer);
            this.pnlTerminal.Controls.Add(this.cBoxOnTanımli);
            this.pnlTerminal.Controls.Add(this.ralsarelLabelSunucuIp);
            this.pnlTerminal.Location = new System.Drawing.Point(0, 232);
            this.pnlTerminal.Name = "pnlTerminal";
            this.pnlTerminal.Size = new System.Drawing.Size(850, 98);
            this.pnlTerminal.TabIndex = 11;
            // 
            // pnlPort
            // 
            this.pnlPort.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlPort.Controls.Add(this.txtPort);
            this.pnlPort.Controls.Add(this.ralsarelLabelPort);
            this.pnlPort.Enabled = false;
            this.pnlPort.Location = new System.Drawing.Point(524, 0);
            this.pnlPort.Name = "pnlPort";
            this.pnlPort.Size = new System.Drawing.Size(150, 52);
            this.pnlPort.TabIndex = 12;
            // 
            // txtPort
            // 
            this.txtPort.DelayedTextChangedTimeout = 500;
            this.txtPort.EditValue = "";
            this.txtPort.Location = new System.Drawing.Point(5, 25);
            this.txtPort.Name = "txtPort";
            this.txtPort.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtPort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.txtPort.Properties.Appearance.Options.UseBorderColor = true;
            this.txtPort.Properties.Appearance.Options.UseFont = true;
            this.txtPort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtPort.Properties.LookAndFeel.SkinName = "Office 2013";
            this.txtPort.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtPort.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtPort.Size = new System.Drawing.Size(100, 28);
            this.txtPort.TabIndex = 15;
            this.txtPort.TextAsycControl = "";
            this.txtPort.Value = null;
            // 
            // ralsarelLabelPort
            // 
            this.ralsarelLabelPort.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.ralsarelLabelPort.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabelPort.Appearance.Options.UseFont = true;
            this.ralsarelLabelPort.Appearance.Options.UseForeColor = true;
            this.ralsarelLabelPort.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabelPort.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabelPort.Location = new System.Drawing.Point(5, 5);
            this.ralsarelLabelPort.Name = "ralsarelLabelPort";
            this.ralsarelLabelPort.PassEventToParent = false;
            this.ralsarelLabelPort.Size = new System.Drawing.Size(32, 17);
            this.ralsarelLabelPort.TabIndex = 14;
            this.ralsarelLabelPort.Text = "Port*";
            // 
            // pnlTerminalAciklama
            // 
            this.pnlTerminalAciklama.Controls.Add(this.ralsarelLabelAciklama);
            this.pnlTerminalAciklama.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTerminalAciklama.Font = new System.Drawing.Font("Arial", 8F);
            this.pnlTerminalAciklama.ForeColor = System.Drawing.Color.White;
            this.pnlTerminalAciklama.Location = new System.Drawing.Point(0, 77);
            this.pnlTerminalAciklama.Name = "pnlTerminalAciklama";
            this.pnlTerminalAciklama.Size = new System.Drawing.Size(850, 21);
            this.pnlTerminalAciklama.TabIndex = 13;
            // 
            // ralsarelLabelAciklama
            // 
            this.ralsarelLabelAciklama.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Italic);
            this.ralsarelLabelAciklama.Appearance.Options.UseFont = true;
            this.ralsarelLabelAciklama.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabelAciklama.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ralsarelLabelAciklama.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabelAciklama.Location = new System.Drawing.Point(0, 0);
            this.ralsarelLabelAciklama.Name = "ralsarelLabelAciklama";
            this.ralsarelLabelAciklama.PassEventToParent = false;
            this.ralsarelLabelAciklama.Size = new System.Drawing.Size(822, 17);
            this.ralsarelLabelAciklama.TabIndex = 16;
            this.ralsarelLabelAciklama.Text = "       *Bağlantı ayarları ile bilgileri bilgisayarın adını veya sabit ip kullanan sunu" +
    "cu bilgisayar kullanıyorsanız ip/port adresini girerek ayarlayabilirsiniz";
            // 
            // txtServer
            // 
            this.txtServer.DelayedTextChangedTimeout = 500;
            this.txtServer.EditValue = "";
            this.txtServer.Location = new System.Drawing.Point(200, 25);
            this.txtServer.Name = "txtServer";
            this.txtServer.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtServer.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.txtServer.Properties.Appearance.Options.UseBorderColor = true;
            this.txtServer.Properties.Appearance.Options.UseFont = true;
            this.txtServer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtServer.Properties.LookAndFeel.SkinName = "Office 2013";
            this.txtServer.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtServer.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtServer.Size = new System.Drawing.Size(300, 28);
            this.txtServer.TabIndex = 14;
            this.txtServer.TextAsycControl = "";
            this.txtServer.Value = null;
            // 
            // cBoxOnTanımli
            // 
            this.cBoxOnTanımli.AutoSize = true;
            this.cBoxOnTanımli.Checked = true;
            this.cBoxOnTanımli.CheckedAsycControl = true;
            this.cBoxOnTanımli.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxOnTanımli.DefaultText = "Simple Ralsarel Checkbox";
            this.cBoxOnTanımli.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.cBoxOnTanımli.ForeColor = System.Drawing.Color.White;
            this.cBoxOnTanımli.Location = new System.Drawing.Point(524, 58);
            this.cBoxOnTanımli.Name = "cBoxOnTanımli";
            this.cBoxOnTanımli.Size = new System.Drawing.Size(150, 19);
            this.cBoxOnTanımli.TabIndex = 12;
            this.cBoxOnTanımli.Text = "Öntanımlı portu kullan";
            this.cBoxOnTanımli.UseVisualStyleBackColor = true;
            this.cBoxOnTanımli.CheckedChanged += new System.EventHandler(this.cBoxOnTanımli_CheckedChanged);
            // 
            // ralsarelLabelSunucuIp
            // 
            this.ralsarelLabelSunucuIp.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.ralsarelLabelSunucuIp.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabelSunucuIp.Appearance.Options.UseFont = true;
            this.ralsarelLabelSunucuIp.Appearance.Options.UseForeColor = true;
            this.ralsarelLabelSunucuIp.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabelSunucuIp.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabelSunucuIp.Location = new System.Drawing.Point(200, 5);
            this.ralsarelLabelSunucuIp.Name = "ralsarelLabelSunucuIp";
            this.ralsarelLabelSunucuIp.PassEventToParent = false;
            this.ralsarelLabelSunucuIp.Size = new System.Drawing.Size(248, 17);
            this.ralsarelLabelSunucuIp.TabIndex = 10;
            this.ralsarelLabelSunucuIp.Text = "Sunucu Bilgisayar Adı / Sabit IP Adresi *";
            // 
            // panelUstSecim
            // 
            this.panelUstSecim.Controls.Add(this.rbtnTerminal);
            this.panelUstSecim.Controls.Add(this.rbtnSunucu);
            this.panelUstSecim.Controls.Add(this.ralsarelLabelUstBilgi);
            this.panelUstSecim.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUstSecim.Location = new System.Drawing.Point(0, 0);
            this.panelUstSecim.Name = "panelUstSecim";
            this.panelUstSecim.Size = new System.Drawing.Size(850, 232);
            this.panelUstSecim.TabIndex = 10;
            // 
            // rbtnTerminal
            // 
            this.rbtnTerminal.AutoSize = true;
            this.rbtnTerminal.Checked = true;
            this.rbtnTerminal.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.rbtnTerminal.ForeColor = System.Drawing.Color.White;
            this.rbtnTerminal.Location = new System.Drawing.Point(442, 201);
            this.rbtnTerminal.Name = "rbtnTerminal";
            this.rbtnTerminal.Size = new System.Drawing.Size(174, 25);
            this.rbtnTerminal.TabIndex = 5;
            this.rbtnTerminal.TabStop = true;
            this.rbtnTerminal.Text = "Terminal Bilgisayar";
            this.rbtnTerminal.UseVisualStyleBackColor = true;
            // 
            // rbtnSunucu
            // 
            this.rbtnSunucu.AutoSize = true;
            this.rbtnSunucu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.rbtnSunucu.ForeColor = System.Drawing.Color.White;
            this.rbtnSunucu.Location = new System.Drawing.Point(236, 201);
            this.rbtnSunucu.Name = "rbtnSunucu";
            this.rbtnSunucu.Size = new System.Drawing.Size(164, 25);
            this.rbtnSunucu.TabIndex = 4;
            this.rbtnSunucu.Text = "Sunucu Bilgisayar";
            this.rbtnSunucu.UseVisualStyleBackColor = true;
            this.rbtnSunucu.CheckedChanged += new System.EventHandler(this.rbtnSunucu_CheckedChanged);
            // 
            // DBAyarlari
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelAyarMain);
            this.Controls.Add(this.panelButton);
            this.Name = "DBAyarlari";
            this.Size = new System.Drawing.Size(850, 365);
            this.panelButton.ResumeLayout(false);
            this.panelAyarMain.ResumeLayout(false);
            this.pnlTerminal.ResumeLayout(false);
            this.pnlTerminal.PerformLayout();
            this.pnlPort.ResumeLayout(false);
            this.pnlPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).EndInit();
            this.pnlTerminalAciklama.ResumeLayout(false);
            this.pnlTerminalAciklama.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).EndInit();
            this.panelUstSecim.ResumeLayout(false);
            this.panelUstSecim.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabelUstBilgi;
        private System.Windows.Forms.Panel panelButton;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnVazgec;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnKaydet;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnTest;
        private System.Windows.Forms.Panel panelAyarMain;
        private System.Windows.Forms.Panel pnlTerminalAciklama;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabelAciklama;
        private System.Windows.Forms.Panel pnlPort;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox txtPort;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabelPort;
        private System.Windows.Forms.Panel pnlTerminal;
        public RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox txtServer;
        private RALSAREL.Presentation.Controls.Components.RalsarelCheckBox cBoxOnTanımli;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabelSunucuIp;
        private System.Windows.Forms.Panel panelUstSecim;
        private System.Windows.Forms.RadioButton rbtnTerminal;
        private System.Windows.Forms.RadioButton rbtnSunucu;

    }
}
