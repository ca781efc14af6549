/*
 * Fills a user control with a DevExpress progress panel that shows a caption and a description. A
 * null header or message falls back to a resource string, both in the constructor and in SetText.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using System;
using System.Windows.Forms;
using RALSAREL.Presentation.Resources;
using System.Drawing;

namespace RALSAREL.Presentation.Controls.BaseControls
{
    public class RalsarelWaitControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private ProgressPanel prpBusy;

        public RalsarelWaitControl(string header = null, string message = null)
        {
            InitializeComponent();
            prpBusy.Caption = header ?? Helper.GetObject<string>("WaitFormDefaultCaption");
            prpBusy.Description = message ?? Helper.GetObject<string>("WaitFormDefaultMessage");
        }

        public void SetText(string header = null, string message = null)
        {
            // From a worker thread, Invoke applies the text synchronously on the UI thread and
            // then returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    prpBusy.Caption = header ?? Helper.GetObject<string>("WaitFormDefaultCaption");
                    prpBusy.Description = message ?? Helper.GetObject<string>("WaitFormDefaultMessage");
                }));
                return;
            }
            prpBusy.Caption = header ?? Helper.GetObject<string>("WaitFormDefaultCaption");
            prpBusy.Description = message ?? Helper.GetObject<string>("WaitFormDefaultMessage");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The caption and description set here are always replaced by the constructor's
        /// assignments.
        /// </summary>
        private void InitializeComponent()
        {
            this.prpBusy = new ProgressPanel();
            this.SuspendLayout();
            // 
            // prpBusy
            // 
            this.prpBusy.Appearance.BackColor = Color.Transparent;
            this.prpBusy.Appearance.Options.UseBackColor = true;
            this.prpBusy.BarAnimationElementThickness = 2;
            this.prpBusy.Caption = "Lütfen Bekleyiniz";
            this.prpBusy.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.prpBusy.Description = "Yükleniyor ...";
            this.prpBusy.Dock = DockStyle.Fill;
            this.prpBusy.Location = new Point(0, 0);
            this.prpBusy.Name = "prpBusy";
            this.prpBusy.Size = new Size(656, 371);
            this.prpBusy.TabIndex = 0;
            // 
            // RalsarelWaitControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.prpBusy);
            this.Name = "RalsarelWaitControl";
            this.Size = new Size(656, 371);
            this.ResumeLayout(false);
        }
    }
}
