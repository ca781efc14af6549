namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    partial class LisansKontrol
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnVazgec;
        private Controls.BaseControls.RalsarelButton btnNext;
        private Controls.BaseControls.RalsarelButton btnPrev;
        private Controls.BaseControls.RalsarelButton btnTamam;
        private System.Windows.Forms.Panel pnlIleriGeri;
        private System.Windows.Forms.Panel pnlMain;
        private DevExpress.Utils.Animation.TransitionManager transitionManager1;
        private System.Windows.Forms.Panel panel1;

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
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.Animation.Transition transition1 = new DevExpress.Utils.Animation.Transition();
            DevExpress.Utils.Animation.FadeTransition fadeTransition1 = new DevExpress.Utils.Animation.FadeTransition();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlIleriGeri = new System.Windows.Forms.Panel();
            this.btnTamam = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.btnNext = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.btnVazgec = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.btnPrev = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.transitionManager1 = new DevExpress.Utils.Animation.TransitionManager(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3.SuspendLayout();
            this.pnlIleriGeri.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 110);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(850, 225);
            this.pnlMain.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.pnlIleriGeri);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 335);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(850, 50);
            this.panel3.TabIndex = 1;
            // 
            // pnlIleriGeri
            // 
            this.pnlIleriGeri.Controls.Add(this.btnTamam);
            this.pnlIleriGeri.Controls.Add(this.btnNext);
            this.pnlIleriGeri.Controls.Add(this.btnVazgec);
            this.pnlIleriGeri.Controls.Add(this.btnPrev);
            this.pnlIleriGeri.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlIleriGeri.Location = new System.Drawing.Point(0, 0);
            this.pnlIleriGeri.Name = "pnlIleriGeri";
            this.pnlIleriGeri.Size = new System.Drawing.Size(850, 50);
            this.pnlIleriGeri.TabIndex = 3;
            // 
            // btnTamam
            // 
            this.btnTamam.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnTamam.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(134)))), ((int)(((byte)(87)))));
            this.btnTamam.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(134)))), ((int)(((byte)(87)))));
            this.btnTamam.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnTamam.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnTamam.Appearance.Options.UseBackColor = true;
            this.btnTamam.Appearance.Options.UseFont = true;
            this.btnTamam.Appearance.Options.UseForeColor = true;
            this.btnTamam.Appearance.Options.UseTextOptions = true;
            this.btnTamam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTamam.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnTamam.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Green;
            this.btnTamam.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnTamam.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnTamam.DefaultText = "";
            this.btnTamam.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnTamam.IsDropDownButton = false;
            this.btnTamam.Location = new System.Drawing.Point(376, 5);
            this.btnTamam.LookAndFeel.SkinName = "Office 2013";
            this.btnTamam.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(100, 22);
            this.btnTamam.TabIndex = 1;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnTamam.Visible = false;
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNext.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(134)))), ((int)(((byte)(87)))));
            this.btnNext.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(134)))), ((int)(((byte)(87)))));
            this.btnNext.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnNext.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnNext.Appearance.Options.UseBackColor = true;
            this.btnNext.Appearance.Options.UseFont = true;
            this.btnNext.Appearance.Options.UseForeColor = true;
            this.btnNext.Appearance.Options.UseTextOptions = true;
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNext.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnNext.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Green;
            this.btnNext.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnNext.DefaultText = "";
            this.btnNext.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnNext.IsDropDownButton = false;
            this.btnNext.Location = new System.Drawing.Point(479, 5);
            this.btnNext.LookAndFeel.SkinName = "Office 2013";
            this.btnNext.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 22);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "İleri";
            this.btnNext.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnVazgec
            // 
            this.btnVazgec.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnVazgec.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(58)))), ((int)(((byte)(72)))));
            this.btnVazgec.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(58)))), ((int)(((byte)(72)))));
            this.btnVazgec.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnVazgec.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnVazgec.Appearance.Options.UseBackColor = true;
            this.btnVazgec.Appearance.Options.UseFont = true;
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
            this.btnVazgec.Location = new System.Drawing.Point(376, 5);
            this.btnVazgec.LookAndFeel.SkinName = "Office 2013";
            this.btnVazgec.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(100, 22);
            this.btnVazgec.TabIndex = 0;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrev.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(131)))), ((int)(((byte)(222)))));
            this.btnPrev.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(131)))), ((int)(((byte)(222)))));
            this.btnPrev.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnPrev.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPrev.Appearance.Options.UseBackColor = true;
            this.btnPrev.Appearance.Options.UseFont = true;
            this.btnPrev.Appearance.Options.UseForeColor = true;
            this.btnPrev.Appearance.Options.UseTextOptions = true;
            this.btnPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPrev.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnPrev.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Blue;
            this.btnPrev.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnPrev.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnPrev.DefaultText = "";
            this.btnPrev.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnPrev.IsDropDownButton = false;
            this.btnPrev.Location = new System.Drawing.Point(273, 5);
            this.btnPrev.LookAndFeel.SkinName = "Office 2013";
            this.btnPrev.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(100, 22);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.Text = "Geri";
            this.btnPrev.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // transitionManager1
            // 
            this.transitionManager1.FrameInterval = 4000;
            transition1.Control = this.pnlMain;
            transition1.ShowWaitingIndicator = DevExpress.Utils.DefaultBoolean.False;
            transition1.TransitionType = fadeTransition1;
            this.transitionManager1.Transitions.Add(transition1);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 110);
            this.panel1.TabIndex = 9;
            // 
            // LisansKontrol
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Name = "LisansKontrol";
            this.Size = new System.Drawing.Size(850, 367);
            this.panel3.ResumeLayout(false);
            this.pnlIleriGeri.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
