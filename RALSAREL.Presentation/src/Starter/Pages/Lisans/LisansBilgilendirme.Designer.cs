namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    partial class LisansBilgilendirme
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LisansBilgilendirme));
            this.panelBilgi = new System.Windows.Forms.Panel();
            this.ralsarelLblBilgi = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.panelBilgi.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBilgi
            // 
            this.panelBilgi.BackColor = System.Drawing.Color.Transparent;
            this.panelBilgi.Controls.Add(this.ralsarelLblBilgi);
            this.panelBilgi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBilgi.Location = new System.Drawing.Point(0, 0);
            this.panelBilgi.Name = "panelBilgi";
            this.panelBilgi.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.panelBilgi.Size = new System.Drawing.Size(850, 255);
            this.panelBilgi.TabIndex = 1;
            // 
            // ralsarelLblBilgi
            // 
            this.ralsarelLblBilgi.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.ralsarelLblBilgi.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLblBilgi.Appearance.Options.UseFont = true;
            this.ralsarelLblBilgi.Appearance.Options.UseForeColor = true;
            this.ralsarelLblBilgi.Appearance.Options.UseTextOptions = true;
            this.ralsarelLblBilgi.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ralsarelLblBilgi.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ralsarelLblBilgi.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ralsarelLblBilgi.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLblBilgi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ralsarelLblBilgi.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLblBilgi.Location = new System.Drawing.Point(60, 0);
            this.ralsarelLblBilgi.Name = "ralsarelLabel1";
            this.ralsarelLblBilgi.PassEventToParent = false;
            this.ralsarelLblBilgi.Size = new System.Drawing.Size(710, 255);
            this.ralsarelLblBilgi.TabIndex = 1;
            this.ralsarelLblBilgi.Text = resources.GetString("ralsarelLblBilgi.Text");
            // 
            // LisansBilgilendirme
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelBilgi);
            this.Name = "LisansBilgilendirme";
            this.Size = new System.Drawing.Size(850, 255);
            this.Tag = "FirstInfo";
            this.panelBilgi.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelBilgi;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLblBilgi;
    }
}
