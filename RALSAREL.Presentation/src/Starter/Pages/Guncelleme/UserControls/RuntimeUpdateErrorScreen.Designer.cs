namespace RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls
{
    partial class RuntimeUpdateErrorScreen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuntimeUpdateErrorScreen));
            this.ralsarelLabel1 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.ralsarelLabel2 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.btnGoToHome = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.SuspendLayout();
            // 
            // ralsarelLabel1
            // 
            this.ralsarelLabel1.Appearance.BackColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.ralsarelLabel1.Appearance.Font = new System.Drawing.Font("Tahoma", 13F);
            this.ralsarelLabel1.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabel1.Appearance.Options.UseBackColor = true;
            this.ralsarelLabel1.Appearance.Options.UseFont = true;
            this.ralsarelLabel1.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ralsarelLabel1.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ralsarelLabel1.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel1.Location = new System.Drawing.Point(0, 0);
            this.ralsarelLabel1.Name = "ralsarelLabel1";
            this.ralsarelLabel1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ralsarelLabel1.PassEventToParent = false;
            this.ralsarelLabel1.Size = new System.Drawing.Size(510, 31);
            this.ralsarelLabel1.TabIndex = 0;
            this.ralsarelLabel1.Text = "Uygulama Güncellemesi";
            // 
            // ralsarelLabel2
            // 
            this.ralsarelLabel2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.ralsarelLabel2.Appearance.Options.UseFont = true;
            this.ralsarelLabel2.Appearance.Options.UseTextOptions = true;
            this.ralsarelLabel2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.ralsarelLabel2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ralsarelLabel2.DefaultText = "";
            this.ralsarelLabel2.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel2.Location = new System.Drawing.Point(25, 33);
            this.ralsarelLabel2.Name = "ralsarelLabel2";
            this.ralsarelLabel2.PassEventToParent = false;
            this.ralsarelLabel2.Size = new System.Drawing.Size(458, 121);
            this.ralsarelLabel2.TabIndex = 1;
            this.ralsarelLabel2.Text = resources.GetString("ralsarelLabel2.Text");
            // 
            // btnGoToHome
            // 
            this.btnGoToHome.Appearance.BackColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.btnGoToHome.Appearance.BackColor2 = System.Drawing.Color.FromArgb(100, 100, 100);
            this.btnGoToHome.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnGoToHome.Appearance.Options.UseBackColor = true;
            this.btnGoToHome.Appearance.Options.UseForeColor = true;
            this.btnGoToHome.Appearance.Options.UseTextOptions = true;
            this.btnGoToHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnGoToHome.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnGoToHome.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Blue;
            this.btnGoToHome.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnGoToHome.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.btnGoToHome.DefaultText = "";
            this.btnGoToHome.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnGoToHome.Location = new System.Drawing.Point(406, 156);
            this.btnGoToHome.LookAndFeel.SkinName = "Office 2013";
            this.btnGoToHome.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnGoToHome.Name = "btnGoToHome";
            this.btnGoToHome.Size = new System.Drawing.Size(100, 22);
            this.btnGoToHome.TabIndex = 2;
            this.btnGoToHome.Text = "Giriş Ekranına Dön";
            this.btnGoToHome.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnGoToHome.Click += new System.EventHandler(this.btnGoToHome_Click);
            // 
            // RuntimeUpdateErrorScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnGoToHome);
            this.Controls.Add(this.ralsarelLabel2);
            this.Controls.Add(this.ralsarelLabel1);
            this.Name = "RuntimeUpdateErrorScreen";
            this.Size = new System.Drawing.Size(510, 190);
            this.ResumeLayout(false);
        }

        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel1;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel2;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnGoToHome;
    }
}
