/*
 * Shows the active users in a read-only grid inside a popup and lets the operator either end their
 * sessions or cancel. The code relies on SetDefaultValues running first, because it creates the
 * _functions helper. OnSetDefaultValuesCompleted and the cell-drawing handler both use that
 * helper. The grid's type column is drawn as names taken from that helper instead of raw numbers.
 * Both buttons invoke the optional onUpdateWait callback and then close the popup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RALSAREL.Presentation.Starter.Updaters;

namespace RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls
{
    public class DbGuncellemeSayfasi : Controls.BaseControls.RalsarelUserControl
    {
        //Constructor
        public DbGuncellemeSayfasi()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor sets the callback and the warning image; with the parameterless
        /// one both buttons just close the popup.
        /// </summary>
        public DbGuncellemeSayfasi(EventHandler onUpdateWait)
        {
            InitializeComponent();
            this.onUpdateWait = onUpdateWait;

            // Runs after InitializeComponent because pictureBox1 only exists once that call has
            // created it; the bitmap is looked up by its resource key.
            pictureBox1.Image = Resources.Helper.GetObject<Bitmap>("uyariMavi64");
        }

        /// <summary>
        /// Stays null with the parameterless constructor, so the null-conditional invokes in both
        /// click handlers simply do nothing.
        /// </summary>
        private EventHandler onUpdateWait;
        /// <summary>
        /// Null until SetDefaultValues runs; the sessions click handler and the cell drawing would
        /// throw NullReferenceException if reached before then.
        /// </summary>
        private Functions.DbGuncellemeFunctions _functions;

        #region Varsayılan Görünüm Yazıları

        /// <summary>
        /// Form açılınca çalışır varsayılan değerler atanır
        /// </summary>
        public override void SetDefaultValues()
        {
            // Must run before OnSetDefaultValuesCompleted and any cell drawing, which both use
            // _functions.
            _functions = new Functions.DbGuncellemeFunctions();
        }

        /// <summary>
        /// Formda yeni bir nesneyle contral açıldığı zaman çaslışır varsayılan değerler atanır
        /// </summary>
        public override void OnSetDefaultValuesCompleted()
        {
            //Gösterilecek kullanıcıları getir
            var kullanicilar = ActiveUsers.GetActiveUsers();

            // Type names are loaded after binding, so cells drawn before KullaniciTipleriGetir
            // finishes may show names TipAdiGetir cannot yet resolve.
            gcKullanicilar.BindSource(kullanicilar);

            //Kullanıcı tiplerini getir
            _functions.KullaniciTipleriGetir();
        }

        #endregion            

        #region Button Click Events
        private void btnOturumlariSonlandir_Click(object sender, EventArgs e)
        {
            // Sessions are ended before the functions call and the alert; only this result decides
            // success or error, whatever KullaniciOturumSonlandir does.
            bool updated = ActiveUsers.TerminateUserSessions();

            _functions.KullaniciOturumSonlandir();

            // The success and error alerts differ only in message text and AlertType; the
            // remaining arguments are identical.
            if(updated)
                RALSAREL.Presentation.Controls.BaseControls.RalsarelCustomAlert.Show(
                    "Kullanıcı oturumları sonlandırılmıştır.", 
                    RALSAREL.Presentation.Controls.BaseControls.AlertEnum.AlertType.Success, "Uyarı", 
                    null, false,  true);
            else
                RALSAREL.Presentation.Controls.BaseControls.RalsarelCustomAlert.Show(
                    "Bir hata oluştu. Lütfen daha sonra tekrar deneyin.", 
                    RALSAREL.Presentation.Controls.BaseControls.AlertEnum.AlertType.Error, 
                    "Uyarı", null, 
                    false,  true);

            // Raised on both success and failure, with null sender and args, so the caller keeps
            // waiting in every outcome; the handler must not rely on either argument.
            onUpdateWait?.Invoke(null, null);
            // The callback has already returned by this point, so any handler it ran saw the popup
            // still open.
            ClosePopup();
        }
        private void btnVazgec_Click(object sender, EventArgs e)
        {
            // Cancelling also signals the caller to carry on waiting, the same as ending sessions.
            onUpdateWait?.Invoke(null, null);
            // No alert and no session call happen here, so cancelling changes nothing beyond
            // notifying the caller and closing.
            ClosePopup();
        }
        #endregion

        private void gvKullanicilar_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // The cast to int assumes kullanici_tipi holds a boxed int; any other type throws
            // here. Null cells keep the grid's default text. Relies on _functions being set in
            // SetDefaultValues before the grid draws.
            if (e.Column.Name == "colKulTip" && e.CellValue != null)
                e.DisplayText = _functions.TipAdiGetir((int)e.CellValue);
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes components only when called from Dispose(), not from a finalizer, then lets the
        /// base release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header panel docks to the top and holds the icon and label. A 6-pixel grey strip
        /// sits below it, and the button bar docks to the bottom. The grid is added to Controls
        /// first, so WinForms docks it last and it fills whatever height is left, 230 of the 371
        /// pixels at design size.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbGuncellemeSayfasi));
            this.panel1 = new System.Windows.Forms.Panel();
            this.ralsarelLabel1 = new RALSAREL.Presentation.Controls.Components.RalsarelLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gcKullanicilar = new RALSAREL.Presentation.Controls.Components.RalsarelGridControl();
            this.gvKullanicilar = new RALSAREL.Presentation.Controls.Components.RalsarelGridView();
            this.ralsarelGridColumn1 = new RALSAREL.Presentation.Controls.Components.RalsarelGridColumn();
            this.ralsarelGridColumn3 = new RALSAREL.Presentation.Controls.Components.RalsarelGridColumn();
            this.colKulTip = new RALSAREL.Presentation.Controls.Components.RalsarelGridColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnOturumlariSonlandir = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.btnVazgec = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcKullanicilar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKullanicilar)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ralsarelLabel1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(672, 103);
            this.panel1.TabIndex = 0;
            // 
            // ralsarelLabel1
            // 
            this.ralsarelLabel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ralsarelLabel1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ralsarelLabel1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.ralsarelLabel1.Appearance.Options.UseBackColor = true;
            this.ralsarelLabel1.Appearance.Options.UseFont = true;
            this.ralsarelLabel1.Appearance.Options.UseForeColor = true;
            this.ralsarelLabel1.Appearance.Options.UseTextOptions = true;
            this.ralsarelLabel1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ralsarelLabel1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.ralsarelLabel1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.ralsarelLabel1.DefaultText = "Simple Ralsarel Label";
            this.ralsarelLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ralsarelLabel1.LabelType = RALSAREL.Presentation.Controls.Components.RalsarelLabelFunctionType.Text;
            this.ralsarelLabel1.Location = new System.Drawing.Point(103, 0);
            this.ralsarelLabel1.Name = "ralsarelLabel1";
            this.ralsarelLabel1.PassEventToParent = false;
            this.ralsarelLabel1.Size = new System.Drawing.Size(569, 85);
            this.ralsarelLabel1.TabIndex = 2;
            this.ralsarelLabel1.Text = resources.GetString("ralsarelLabel1.Text");
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(103, 103);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 103);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(672, 6);
            this.panel2.TabIndex = 1;
            // 
            // gcKullanicilar
            // 
            this.gcKullanicilar.DisableBestFitColumns = false;
            this.gcKullanicilar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcKullanicilar.HasAlteration = true;
            this.gcKullanicilar.ListType = RALSAREL.Presentation.Controls.Components.GridControlListType.Default;
            this.gcKullanicilar.Location = new System.Drawing.Point(0, 109);
            this.gcKullanicilar.MainView = this.gvKullanicilar;
            this.gcKullanicilar.Name = "gcKullanicilar";
            this.gcKullanicilar.PrintTitle = "Rapor";
            this.gcKullanicilar.ShowFindPanel = false;
            this.gcKullanicilar.Size = new System.Drawing.Size(672, 230);
            this.gcKullanicilar.TabIndex = 2;
            this.gcKullanicilar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvKullanicilar});
            // 
            // gvKullanicilar
            // 
            this.gvKullanicilar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvKullanicilar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ralsarelGridColumn1,
            this.ralsarelGridColumn3,
            this.colKulTip});
            this.gvKullanicilar.ContextMenuTip = RALSAREL.Presentation.Controls.Components.ContextMenuType.none;
            this.gvKullanicilar.GridControl = this.gcKullanicilar;
            this.gvKullanicilar.IsButtonClickedBeforeMultiSelect = false;
            this.gvKullanicilar.IsButtonInclude = false;
            this.gvKullanicilar.Name = "gvKullanicilar";
            this.gvKullanicilar.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvKullanicilar.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvKullanicilar.OptionsBehavior.Editable = false;
            this.gvKullanicilar.OptionsMenu.EnableFooterMenu = false;
            this.gvKullanicilar.OptionsView.BestFitMaxRowCount = 5000;
            this.gvKullanicilar.OptionsView.EnableAppearanceEvenRow = true;
            this.gvKullanicilar.OptionsView.EnableAppearanceOddRow = true;
            this.gvKullanicilar.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.gvKullanicilar.OptionsView.ShowGroupPanel = false;
            this.gvKullanicilar.OptionsView.ShowIndicator = false;
            this.gvKullanicilar.PrintText = null;
            this.gvKullanicilar.PrintTitle = null;
            this.gvKullanicilar.SelectionChangeDelay = 500;
            this.gvKullanicilar.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvKullanicilar_CustomDrawCell);
            // 
            // ralsarelGridColumn1
            // 
            this.ralsarelGridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.ralsarelGridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ralsarelGridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.ralsarelGridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ralsarelGridColumn1.Caption = "#";
            this.ralsarelGridColumn1.DataType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnDataType.RowNumber;
            this.ralsarelGridColumn1.RalsarelGridColumnFieldType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnField.RowNumber;
            this.ralsarelGridColumn1.FlexibleWidth = false;
            this.ralsarelGridColumn1.IsButtonInclude = false;
            this.ralsarelGridColumn1.IsFilterColumn = true;
            this.ralsarelGridColumn1.isNotSelection = false;
            this.ralsarelGridColumn1.MaxWidth = 40;
            this.ralsarelGridColumn1.MinWidth = 40;
            this.ralsarelGridColumn1.Name = "ralsarelGridColumn1";
            this.ralsarelGridColumn1.OptionsColumn.AllowEdit = false;
            this.ralsarelGridColumn1.OptionsColumn.ReadOnly = true;
            this.ralsarelGridColumn1.SutunAyarlarindaGoster = true;
            this.ralsarelGridColumn1.Visible = true;
            this.ralsarelGridColumn1.VisibleIndex = 0;
            this.ralsarelGridColumn1.Width = 40;
            // 
            // ralsarelGridColumn3
            // 
            this.ralsarelGridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.ralsarelGridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ralsarelGridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.ralsarelGridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ralsarelGridColumn3.Caption = "Kullanıcı Adı";
            this.ralsarelGridColumn3.DataType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnDataType.NotSet;
            this.ralsarelGridColumn3.RalsarelGridColumnFieldType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnField.CariAdi;
            this.ralsarelGridColumn3.FieldName = "kullanici_adi";
            this.ralsarelGridColumn3.FlexibleWidth = false;
            this.ralsarelGridColumn3.IsButtonInclude = false;
            this.ralsarelGridColumn3.IsFilterColumn = true;
            this.ralsarelGridColumn3.isNotSelection = false;
            this.ralsarelGridColumn3.MinWidth = 150;
            this.ralsarelGridColumn3.Name = "ralsarelGridColumn3";
            this.ralsarelGridColumn3.OptionsColumn.AllowEdit = false;
            this.ralsarelGridColumn3.OptionsColumn.ReadOnly = true;
            this.ralsarelGridColumn3.SutunAyarlarindaGoster = true;
            this.ralsarelGridColumn3.Visible = true;
            this.ralsarelGridColumn3.VisibleIndex = 1;
            this.ralsarelGridColumn3.Width = 157;
            // 
            // colKulTip
            // 
            this.colKulTip.AppearanceCell.Options.UseTextOptions = true;
            this.colKulTip.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colKulTip.AppearanceHeader.Options.UseTextOptions = true;
            this.colKulTip.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colKulTip.Caption = "Kullanıcı Tipi";
            this.colKulTip.DataType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnDataType.NotSet;
            this.colKulTip.RalsarelGridColumnFieldType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnField.OrtaMetin;
            this.colKulTip.FieldName = "kullanici_tipi";
            this.colKulTip.FlexibleWidth = false;
            this.colKulTip.IsButtonInclude = false;
            this.colKulTip.IsFilterColumn = true;
            this.colKulTip.isNotSelection = false;
            this.colKulTip.MaxWidth = 150;
            this.colKulTip.MinWidth = 100;
            this.colKulTip.Name = "colKulTip";
            this.colKulTip.OptionsColumn.AllowEdit = false;
            this.colKulTip.OptionsColumn.ReadOnly = true;
            this.colKulTip.SutunAyarlarindaGoster = true;
            this.colKulTip.Visible = true;
            this.colKulTip.VisibleIndex = 2;
            this.colKulTip.Width = 150;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnOturumlariSonlandir);
            this.panel3.Controls.Add(this.btnVazgec);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 339);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(672, 32);
            this.panel3.TabIndex = 3;
            // 
            // btnOturumlariSonlandir
            // 
            this.btnOturumlariSonlandir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOturumlariSonlandir.Appearance.BackColor = System.Drawing.Color.FromArgb(70, 131, 222);
            this.btnOturumlariSonlandir.Appearance.BackColor2 = System.Drawing.Color.FromArgb(70, 131, 222);
            this.btnOturumlariSonlandir.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnOturumlariSonlandir.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnOturumlariSonlandir.Appearance.Options.UseBackColor = true;
            this.btnOturumlariSonlandir.Appearance.Options.UseFont = true;
            this.btnOturumlariSonlandir.Appearance.Options.UseForeColor = true;
            this.btnOturumlariSonlandir.Appearance.Options.UseTextOptions = true;
            this.btnOturumlariSonlandir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOturumlariSonlandir.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnOturumlariSonlandir.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Blue;
            this.btnOturumlariSonlandir.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnOturumlariSonlandir.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnOturumlariSonlandir.DefaultText = "";
            this.btnOturumlariSonlandir.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnOturumlariSonlandir.IsDropDownButton = false;
            this.btnOturumlariSonlandir.Location = new System.Drawing.Point(413, 5);
            this.btnOturumlariSonlandir.LookAndFeel.SkinName = "Office 2013";
            this.btnOturumlariSonlandir.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnOturumlariSonlandir.Name = "btnOturumlariSonlandir";
            this.btnOturumlariSonlandir.Size = new System.Drawing.Size(135, 25);
            this.btnOturumlariSonlandir.TabIndex = 1;
            this.btnOturumlariSonlandir.Text = "Oturumları Sonlandır";
            this.btnOturumlariSonlandir.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnOturumlariSonlandir.Click += new System.EventHandler(this.btnOturumlariSonlandir_Click);
            // 
            // btnVazgec
            // 
            this.btnVazgec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVazgec.Appearance.BackColor = System.Drawing.Color.FromArgb(196, 58, 72);
            this.btnVazgec.Appearance.BackColor2 = System.Drawing.Color.FromArgb(196, 58, 72);
            this.btnVazgec.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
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
            this.btnVazgec.Location = new System.Drawing.Point(554, 5);
            this.btnVazgec.LookAndFeel.SkinName = "Office 2013";
            this.btnVazgec.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(115, 25);
            this.btnVazgec.TabIndex = 0;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            // 
            // DbGuncellemeSayfasi
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcKullanicilar);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "DbGuncellemeSayfasi";
            this.Size = new System.Drawing.Size(672, 371);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcKullanicilar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKullanicilar)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private RALSAREL.Presentation.Controls.Components.RalsarelLabel ralsarelLabel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Bound to the active-user list in OnSetDefaultValuesCompleted; gvKullanicilar is its only
        /// view.
        /// </summary>
        private RALSAREL.Presentation.Controls.Components.RalsarelGridControl gcKullanicilar;
        private RALSAREL.Presentation.Controls.Components.RalsarelGridView gvKullanicilar;
        private System.Windows.Forms.Panel panel3;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnOturumlariSonlandir;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnVazgec;
        private RALSAREL.Presentation.Controls.Components.RalsarelGridColumn ralsarelGridColumn1;
        private RALSAREL.Presentation.Controls.Components.RalsarelGridColumn ralsarelGridColumn3;
        /// <summary>
        /// Its Name, "colKulTip", is the string the CustomDrawCell handler compares against, so
        /// renaming this column stops the type-name lookup.
        /// </summary>
        private RALSAREL.Presentation.Controls.Components.RalsarelGridColumn colKulTip;

        #endregion
    }
}
