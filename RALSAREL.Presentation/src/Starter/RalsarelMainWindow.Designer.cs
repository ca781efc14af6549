namespace RALSAREL.Presentation.Starter
{
    partial class RalsarelMainWindow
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RalsarelMainWindow));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.ralsarelLabelLoading = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.marqueeProgressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.transitionManager1 = new DevExpress.Utils.Animation.TransitionManager();
            this.pcbInfo = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.panelLoading);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(850, 365);
            this.pnlMain.TabIndex = 7;
            // 
            // panelLoading
            // 
            this.panelLoading.Controls.Add(this.ralsarelLabelLoading);
            this.panelLoading.Controls.Add(this.marqueeProgressBarControl);
            this.panelLoading.Location = new System.Drawing.Point(60, 0);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(710, 290);
            this.panelLoading.TabIndex = 1;
            // 
            // ralsarelLabelLoading
            // 
            this.ralsarelLabelLoading.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLabelLoading.Appearance.Options.UseForeColor = true;
            this.ralsarelLabelLoading.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.ralsarelLabelLoading.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabelLoading.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabelLoading.Location = new System.Drawing.Point(5, 223);
            this.ralsarelLabelLoading.Name = "ralsarelLabelLoading";
            this.ralsarelLabelLoading.PassEventToParent = false;
            this.ralsarelLabelLoading.Size = new System.Drawing.Size(702, 45);
            this.ralsarelLabelLoading.TabIndex = 14;
            this.ralsarelLabelLoading.Text = "Lütfen Bekleyiniz...";
            // 
            // marqueeProgressBarControl
            // 
            this.marqueeProgressBarControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marqueeProgressBarControl.EditValue = 0;
            this.marqueeProgressBarControl.Location = new System.Drawing.Point(0, 272);
            this.marqueeProgressBarControl.Name = "marqueeProgressBarControl";
            this.marqueeProgressBarControl.Size = new System.Drawing.Size(710, 18);
            this.marqueeProgressBarControl.TabIndex = 7;
            // 
            // transitionManager1
            // 
            this.transitionManager1.FrameInterval = 4000;
            // 
            // pcbInfo
            // 
            this.pcbInfo.BackColor = System.Drawing.Color.Transparent;
            this.pcbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcbInfo.Image = ((System.Drawing.Image)(resources.GetObject("pcbInfo.Image")));
            this.pcbInfo.Location = new System.Drawing.Point(0, 0);
            this.pcbInfo.Name = "pcbInfo";
            this.pcbInfo.Size = new System.Drawing.Size(850, 365);
            this.pcbInfo.TabIndex = 6;
            this.pcbInfo.TabStop = false;
            // 
            // RalsarelMainWindow
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(850, 365);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pcbInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RalsarelMainWindow";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SyteZo® Eczane Yönetim Sistemi";
            this.TransparencyKey = System.Drawing.Color.Transparent;
            this.pnlMain.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pcbInfo;
        private System.Windows.Forms.Panel pnlMain;
        private DevExpress.Utils.Animation.TransitionManager transitionManager1;
        private System.Windows.Forms.Panel panelLoading;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabelLoading;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl;
    }
}
