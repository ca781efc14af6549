namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    partial class LisansNumarasi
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLisansSayisi = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.lblLisansSayiBilgi = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.txtSerial1 = new RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox();
            this.txtSerial4 = new RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox();
            this.ralsarelLabel5 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.txtSerial3 = new RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox();
            this.ralsarelLabel4 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.ralsarelLabel3 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.txtSerial2 = new RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox();
            this.lblLisansBilgi = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.lblLisansSayisi);
            this.panel1.Controls.Add(this.lblLisansSayiBilgi);
            this.panel1.Controls.Add(this.txtSerial1);
            this.panel1.Controls.Add(this.txtSerial4);
            this.panel1.Controls.Add(this.ralsarelLabel5);
            this.panel1.Controls.Add(this.txtSerial3);
            this.panel1.Controls.Add(this.ralsarelLabel4);
            this.panel1.Controls.Add(this.ralsarelLabel3);
            this.panel1.Controls.Add(this.txtSerial2);
            this.panel1.Controls.Add(this.lblLisansBilgi);
            this.panel1.Dock = System.Windows.Forms.DockStyle.None;
            this.panel1.Location = new System.Drawing.Point(165, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 255);
            this.panel1.TabIndex = 2;
            // 
            // lblLisansSayisi
            // 
            this.lblLisansSayisi.Appearance.BackColor = System.Drawing.Color.White;
            this.lblLisansSayisi.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblLisansSayisi.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lblLisansSayisi.Appearance.Options.UseBackColor = true;
            this.lblLisansSayisi.Appearance.Options.UseFont = true;
            this.lblLisansSayisi.Appearance.Options.UseForeColor = true;
            this.lblLisansSayisi.DefaultText = "Simple Ralsarel Label";
            this.lblLisansSayisi.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.lblLisansSayisi.Location = new System.Drawing.Point(234, 175);
            this.lblLisansSayisi.Name = "lblLisansSayisi";
            this.lblLisansSayisi.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblLisansSayisi.PassEventToParent = false;
            this.lblLisansSayisi.Size = new System.Drawing.Size(30, 20);
            this.lblLisansSayisi.TabIndex = 11;
            // 
            // lblLisansSayiBilgi
            // 
            this.lblLisansSayiBilgi.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblLisansSayiBilgi.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblLisansSayiBilgi.Appearance.Options.UseFont = true;
            this.lblLisansSayiBilgi.Appearance.Options.UseForeColor = true;
            this.lblLisansSayiBilgi.DefaultText = "Simple Ralsarel Label";
            this.lblLisansSayiBilgi.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.lblLisansSayiBilgi.Location = new System.Drawing.Point(210, 151);
            this.lblLisansSayiBilgi.Name = "ralsarelLabel6";
            this.lblLisansSayiBilgi.PassEventToParent = false;
            this.lblLisansSayiBilgi.Size = new System.Drawing.Size(103, 20);
            this.lblLisansSayiBilgi.TabIndex = 10;
            this.lblLisansSayiBilgi.Text = "Lisans Sayısı";
            // 
            // txtSerial1
            // 
            this.txtSerial1.DelayedTextChangedTimeout = 500;
            this.txtSerial1.EditValue = "";
            this.txtSerial1.Location = new System.Drawing.Point(70, 113);
            this.txtSerial1.Name = "txtSerial1";
            this.txtSerial1.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtSerial1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.txtSerial1.Properties.Appearance.Options.UseBorderColor = true;
            this.txtSerial1.Properties.Appearance.Options.UseFont = true;
            this.txtSerial1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtSerial1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSerial1.Properties.LookAndFeel.SkinName = "Office 2013";
            this.txtSerial1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtSerial1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtSerial1.Properties.MaxLength = 4;
            this.txtSerial1.Size = new System.Drawing.Size(75, 32);
            this.txtSerial1.TabIndex = 1;
            this.txtSerial1.Tag = "1";
            this.txtSerial1.TextAsycControl = "";
            this.txtSerial1.Value = null;
            this.txtSerial1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt1_KeyDown);
            this.txtSerial1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSerial1_KeyPress);
            // 
            // txtSerial4
            // 
            this.txtSerial4.DelayedTextChangedTimeout = 500;
            this.txtSerial4.EditValue = "";
            this.txtSerial4.Location = new System.Drawing.Point(337, 113);
            this.txtSerial4.Name = "txtSerial4";
            this.txtSerial4.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtSerial4.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.txtSerial4.Properties.Appearance.Options.UseBorderColor = true;
            this.txtSerial4.Properties.Appearance.Options.UseFont = true;
            this.txtSerial4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtSerial4.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSerial4.Properties.LookAndFeel.SkinName = "Office 2013";
            this.txtSerial4.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtSerial4.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtSerial4.Properties.MaxLength = 4;
            this.txtSerial4.Size = new System.Drawing.Size(75, 32);
            this.txtSerial4.TabIndex = 4;
            this.txtSerial4.Tag = "4";
            this.txtSerial4.TextAsycControl = "";
            this.txtSerial4.Value = null;
            this.txtSerial4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt1_KeyDown);
            // 
            // ralsarelLabel5
            // 
            this.ralsarelLabel5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.ralsarelLabel5.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel5.Appearance.Options.UseFont = true;
            this.ralsarelLabel5.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel5.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel5.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel5.Location = new System.Drawing.Point(326, 116);
            this.ralsarelLabel5.Name = "ralsarelLabel5";
            this.ralsarelLabel5.PassEventToParent = false;
            this.ralsarelLabel5.Size = new System.Drawing.Size(8, 25);
            this.ralsarelLabel5.TabIndex = 7;
            this.ralsarelLabel5.Text = "-";
            // 
            // txtSerial3
            // 
            this.txtSerial3.DelayedTextChangedTimeout = 500;
            this.txtSerial3.EditValue = "";
            this.txtSerial3.Location = new System.Drawing.Point(248, 113);
            this.txtSerial3.Name = "txtSerial3";
            this.txtSerial3.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtSerial3.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.txtSerial3.Properties.Appearance.Options.UseBorderColor = true;
            this.txtSerial3.Properties.Appearance.Options.UseFont = true;
            this.txtSerial3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtSerial3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSerial3.Properties.LookAndFeel.SkinName = "Office 2013";
            this.txtSerial3.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtSerial3.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtSerial3.Properties.MaxLength = 4;
            this.txtSerial3.Size = new System.Drawing.Size(75, 32);
            this.txtSerial3.TabIndex = 3;
            this.txtSerial3.Tag = "3";
            this.txtSerial3.TextAsycControl = "";
            this.txtSerial3.Value = null;
            this.txtSerial3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt1_KeyDown);
            // 
            // ralsarelLabel4
            // 
            this.ralsarelLabel4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.ralsarelLabel4.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel4.Appearance.Options.UseFont = true;
            this.ralsarelLabel4.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel4.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel4.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel4.Location = new System.Drawing.Point(237, 116);
            this.ralsarelLabel4.Name = "ralsarelLabel4";
            this.ralsarelLabel4.PassEventToParent = false;
            this.ralsarelLabel4.Size = new System.Drawing.Size(8, 25);
            this.ralsarelLabel4.TabIndex = 5;
            this.ralsarelLabel4.Text = "-";
            // 
            // ralsarelLabel3
            // 
            this.ralsarelLabel3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.ralsarelLabel3.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel3.Appearance.Options.UseFont = true;
            this.ralsarelLabel3.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel3.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel3.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel3.Location = new System.Drawing.Point(148, 116);
            this.ralsarelLabel3.Name = "ralsarelLabel3";
            this.ralsarelLabel3.PassEventToParent = false;
            this.ralsarelLabel3.Size = new System.Drawing.Size(8, 25);
            this.ralsarelLabel3.TabIndex = 4;
            this.ralsarelLabel3.Text = "-";
            // 
            // txtSerial2
            // 
            this.txtSerial2.DelayedTextChangedTimeout = 500;
            this.txtSerial2.EditValue = "";
            this.txtSerial2.Location = new System.Drawing.Point(159, 113);
            this.txtSerial2.Name = "txtSerial2";
            this.txtSerial2.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.txtSerial2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.txtSerial2.Properties.Appearance.Options.UseBorderColor = true;
            this.txtSerial2.Properties.Appearance.Options.UseFont = true;
            this.txtSerial2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtSerial2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSerial2.Properties.LookAndFeel.SkinName = "Office 2013";
            this.txtSerial2.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.txtSerial2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtSerial2.Properties.MaxLength = 4;
            this.txtSerial2.Size = new System.Drawing.Size(75, 32);
            this.txtSerial2.TabIndex = 2;
            this.txtSerial2.Tag = "2";
            this.txtSerial2.TextAsycControl = "";
            this.txtSerial2.Value = null;
            this.txtSerial2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt1_KeyDown);
            // 
            // lblLisansBilgi
            // 
            this.lblLisansBilgi.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblLisansBilgi.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblLisansBilgi.Appearance.Options.UseFont = true;
            this.lblLisansBilgi.Appearance.Options.UseForeColor = true;
            this.lblLisansBilgi.Appearance.Options.UseTextOptions = true;
            this.lblLisansBilgi.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblLisansBilgi.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblLisansBilgi.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLisansBilgi.DefaultText = "Simple Ralsarel Label";
            this.lblLisansBilgi.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.lblLisansBilgi.Location = new System.Drawing.Point(3, 75);
            this.lblLisansBilgi.Name = "ralsarelLabel1";
            this.lblLisansBilgi.PassEventToParent = false;
            this.lblLisansBilgi.Size = new System.Drawing.Size(500, 25);
            this.lblLisansBilgi.TabIndex = 0;
            this.lblLisansBilgi.Text = "RxRalsarel lisanslaması için lütfen 16 haneli lisans numarasını giriniz.";
            // 
            // LisansNumarasi
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Name = "LisansNumarasi";
            this.Size = new System.Drawing.Size(850, 255);
            this.Tag = "SerialPage";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial2.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel lblLisansBilgi;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox txtSerial4;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel5;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox txtSerial3;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel4;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel3;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox txtSerial2;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel lblLisansSayisi;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel lblLisansSayiBilgi;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelTextBox txtSerial1;
    }
}
