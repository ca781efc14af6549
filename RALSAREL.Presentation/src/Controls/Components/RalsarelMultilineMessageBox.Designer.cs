namespace RALSAREL.Presentation.Controls.Components
{
    using BaseControls;

    public partial class RalsarelMultilineMessageBox
    {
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
            this.mtbMesaj = new RalsarelMultilineTextBox();
            this.btnKapat = new RalsarelButton();
            ((System.ComponentModel.ISupportInitialize)(this.mtbMesaj.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mtbMesaj
            // 
            this.mtbMesaj.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
            this.mtbMesaj.DelayedTextChangedTimeout = 500;
            this.mtbMesaj.DrawBorder = true;
            this.mtbMesaj.EditValue = "";
            this.mtbMesaj.Location = new System.Drawing.Point(3, 3);
            this.mtbMesaj.Name = "mtbMesaj";
            this.mtbMesaj.Properties.ReadOnly = true;
            this.mtbMesaj.Size = new System.Drawing.Size(446, 147);
            this.mtbMesaj.TabIndex = 0;
            this.mtbMesaj.TextAsycControl = "";
            this.mtbMesaj.Value = null;
            // 
            // btnKapat
            // 
            this.btnKapat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKapat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnKapat.ButtonAlignment = RalsarelButtonAlignment.Horizontal;
            this.btnKapat.ButtonColor = BaseControls.ButtonColor.Blue;
            this.btnKapat.ButtonSize = RalsarelButtonSize.Medium;
            this.btnKapat.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnKapat.DefaultText = "";
            this.btnKapat.ImageShow = ShowImage.Default;
            this.btnKapat.IsDropDownButton = false;
            this.btnKapat.Location = new System.Drawing.Point(374, 156);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(75, 23);
            this.btnKapat.TabIndex = 1;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.TextShow = ShowText.Default;
            this.btnKapat.Click += btnKapat_Click;
            // 
            // RalsarelMultilineMessageBox
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.mtbMesaj);
            this.Name = "RalsarelMultilineMessageBox";
            this.Size = new System.Drawing.Size(452, 182);
            ((System.ComponentModel.ISupportInitialize)(this.mtbMesaj.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private RalsarelMultilineTextBox mtbMesaj;
        private RalsarelButton btnKapat;
    }
}
