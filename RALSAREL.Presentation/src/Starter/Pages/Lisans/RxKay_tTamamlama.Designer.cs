using RALSAREL.Presentation.Controls.BaseControls;
namespace RALSAREL.Presentation.Starter.Pages.Lisans
{
    partial class RxKayıtTamamlama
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
            this.ralsarelLblLisansDurum = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.pnlBasarili = new System.Windows.Forms.Panel();
            this.lblBasarili = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.pnlUyari = new System.Windows.Forms.Panel();
            this.lblUyariKod = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.ralsarelLblUyari = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.pnlKayitDurum = new System.Windows.Forms.Panel();
            this.lblAciklama = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.pnlBasarili.SuspendLayout();
            this.pnlUyari.SuspendLayout();
            this.pnlKayitDurum.SuspendLayout();
            this.SuspendLayout();
            // 
            // ralsarelLblLisansDurum
            // 
            this.ralsarelLblLisansDurum.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.ralsarelLblLisansDurum.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLblLisansDurum.Appearance.Options.UseFont = true;
            this.ralsarelLblLisansDurum.Appearance.Options.UseForeColor = true;
            this.ralsarelLblLisansDurum.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLblLisansDurum.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLblLisansDurum.LineVisible = true;
            this.ralsarelLblLisansDurum.Location = new System.Drawing.Point(90, 23);
            this.ralsarelLblLisansDurum.Name = "ralsarelLblLisansDurum";
            this.ralsarelLblLisansDurum.PassEventToParent = false;
            this.ralsarelLblLisansDurum.Size = new System.Drawing.Size(329, 25);
            this.ralsarelLblLisansDurum.TabIndex = 3;
            this.ralsarelLblLisansDurum.Text = "Lisans işlemleri başarıyla tamamlandı.";
            // 
            // pnlBasarili
            // 
            this.pnlBasarili.Controls.Add(this.lblBasarili);
            this.pnlBasarili.Controls.Add(this.ralsarelLblLisansDurum);
            this.pnlBasarili.Location = new System.Drawing.Point(0, 0);
            this.pnlBasarili.Name = "pnlBasarili";
            this.pnlBasarili.Size = new System.Drawing.Size(590, 63);
            this.pnlBasarili.TabIndex = 5;
            // 
            // lblBasarili
            // 
            this.lblBasarili.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblBasarili.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblBasarili.Appearance.Options.UseFont = true;
            this.lblBasarili.Appearance.Options.UseForeColor = true;
            this.lblBasarili.DefaultText = "Simple Ralsarel Label";
            this.lblBasarili.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.lblBasarili.LineVisible = true;
            this.lblBasarili.Location = new System.Drawing.Point(100, 111);
            this.lblBasarili.Name = "lblBasarili";
            this.lblBasarili.PassEventToParent = false;
            this.lblBasarili.Size = new System.Drawing.Size(0, 25);
            this.lblBasarili.TabIndex = 7;
            // 
            // pnlUyari
            // 
            this.pnlUyari.Controls.Add(this.lblUyariKod);
            this.pnlUyari.Controls.Add(this.ralsarelLblUyari);
            this.pnlUyari.Location = new System.Drawing.Point(0, 63);
            this.pnlUyari.Name = "pnlUyari";
            this.pnlUyari.Size = new System.Drawing.Size(590, 42);
            this.pnlUyari.TabIndex = 6;
            this.pnlUyari.Visible = false;
            this.pnlUyari.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlUyari_Paint);
            // 
            // lblUyariKod
            // 
            this.lblUyariKod.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblUyariKod.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblUyariKod.Appearance.Options.UseFont = true;
            this.lblUyariKod.Appearance.Options.UseForeColor = true;
            this.lblUyariKod.DefaultText = "Simple Ralsarel Label";
            this.lblUyariKod.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.lblUyariKod.LineVisible = true;
            this.lblUyariKod.Location = new System.Drawing.Point(180, 6);
            this.lblUyariKod.Name = "lblUyariKod";
            this.lblUyariKod.PassEventToParent = false;
            this.lblUyariKod.Size = new System.Drawing.Size(0, 25);
            this.lblUyariKod.TabIndex = 6;
            // 
            // ralsarelLblUyari
            // 
            this.ralsarelLblUyari.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.ralsarelLblUyari.Appearance.ForeColor = System.Drawing.Color.White;
            this.ralsarelLblUyari.Appearance.Options.UseFont = true;
            this.ralsarelLblUyari.Appearance.Options.UseForeColor = true;
            this.ralsarelLblUyari.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLblUyari.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLblUyari.LineVisible = true;
            this.ralsarelLblUyari.Location = new System.Drawing.Point(90, 6);
            this.ralsarelLblUyari.Name = "ralsarelLblUyari";
            this.ralsarelLblUyari.PassEventToParent = false;
            this.ralsarelLblUyari.Size = new System.Drawing.Size(62, 25);
            this.ralsarelLblUyari.TabIndex = 5;
            this.ralsarelLblUyari.Text = "UYARI:";
            // 
            // pnlKayitDurum
            // 
            this.pnlKayitDurum.Controls.Add(this.lblAciklama);
            this.pnlKayitDurum.Controls.Add(this.pnlUyari);
            this.pnlKayitDurum.Controls.Add(this.pnlBasarili);
            this.pnlKayitDurum.Location = new System.Drawing.Point(170, 50);
            this.pnlKayitDurum.Name = "pnlKayitDurum";
            this.pnlKayitDurum.Size = new System.Drawing.Size(590, 183);
            this.pnlKayitDurum.TabIndex = 9;
            // 
            // lblAciklama
            // 
            this.lblAciklama.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblAciklama.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblAciklama.Appearance.Options.UseFont = true;
            this.lblAciklama.Appearance.Options.UseForeColor = true;
            this.lblAciklama.Appearance.Options.UseTextOptions = true;
            this.lblAciklama.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblAciklama.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAciklama.DefaultText = "Simple Ralsarel Label";
            this.lblAciklama.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.lblAciklama.Location = new System.Drawing.Point(90, 98);
            this.lblAciklama.Name = "lblAciklama";
            this.lblAciklama.PassEventToParent = false;
            this.lblAciklama.Size = new System.Drawing.Size(497, 25);
            this.lblAciklama.TabIndex = 8;
            this.lblAciklama.Text = "----";
            // 
            // RxKayıtTamamlama
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlKayitDurum);
            this.Name = "RxKayıtTamamlama";
            this.Size = new System.Drawing.Size(850, 255);
            this.Tag = "RegisterFinish";
            this.pnlBasarili.ResumeLayout(false);
            this.pnlBasarili.PerformLayout();
            this.pnlUyari.ResumeLayout(false);
            this.pnlUyari.PerformLayout();
            this.pnlKayitDurum.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLblLisansDurum;
        private System.Windows.Forms.Panel pnlBasarili;
        private System.Windows.Forms.Panel pnlUyari;
        private Controls.Components.RalsarelLabel lblUyariKod;
        private Controls.Components.RalsarelLabel ralsarelLblUyari;
        private System.Windows.Forms.Panel pnlKayitDurum;
        private Controls.Components.RalsarelLabel lblBasarili;
        private Controls.Components.RalsarelLabel lblAciklama;
    }
}
