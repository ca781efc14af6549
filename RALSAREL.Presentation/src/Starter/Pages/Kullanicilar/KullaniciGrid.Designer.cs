namespace RALSAREL.Presentation.Starter.Pages.Kullanicilar
{
    partial class KullaniciGrid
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KullaniciGrid));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnKapat = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.btnOturSon = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.btnKullaniciEkle = new RALSAREL.Presentation.Controls.BaseControls.RalsarelButton();
            this.grcKullanicilar = new RALSAREL.Presentation.Controls.Components.RalsarelGridControl();
            this.grViewKullanicilar = new RALSAREL.Presentation.Controls.Components.RalsarelGridView();
            this.colKullaniciAdi = new RALSAREL.Presentation.Controls.Components.RalsarelGridColumn();
            this.colKullaniciTipi = new RALSAREL.Presentation.Controls.Components.RalsarelGridColumn();
            this.colAktif = new RALSAREL.Presentation.Controls.Components.RalsarelGridColumn();
            this.AktifText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colIslemler = new RALSAREL.Presentation.Controls.Components.RalsarelGridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ralsarelGridView2 = new RALSAREL.Presentation.Controls.Components.RalsarelGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcKullanicilar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grViewKullanicilar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AktifText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ralsarelGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnKapat);
            this.panel1.Controls.Add(this.btnOturSon);
            this.panel1.Controls.Add(this.btnKullaniciEkle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 287);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(652, 32);
            this.panel1.TabIndex = 1;
            // 
            // btnKapat
            // 
            this.btnKapat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKapat.Appearance.BackColor = System.Drawing.Color.FromArgb(196, 58, 72);
            this.btnKapat.Appearance.BackColor2 = System.Drawing.Color.FromArgb(196, 58, 72);
            this.btnKapat.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnKapat.Appearance.Options.UseBackColor = true;
            this.btnKapat.Appearance.Options.UseForeColor = true;
            this.btnKapat.Appearance.Options.UseTextOptions = true;
            this.btnKapat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnKapat.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnKapat.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Red;
            this.btnKapat.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnKapat.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnKapat.DefaultText = "";
            this.btnKapat.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnKapat.IsDropDownButton = false;
            this.btnKapat.Location = new System.Drawing.Point(549, 5);
            this.btnKapat.LookAndFeel.SkinName = "Office 2013";
            this.btnKapat.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(100, 22);
            this.btnKapat.TabIndex = 3;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // btnOturSon
            // 
            this.btnOturSon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOturSon.Appearance.BackColor = System.Drawing.Color.FromArgb(163, 131, 222);
            this.btnOturSon.Appearance.BackColor2 = System.Drawing.Color.FromArgb(163, 131, 222);
            this.btnOturSon.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 106, 193);
            this.btnOturSon.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnOturSon.Appearance.Options.UseBackColor = true;
            this.btnOturSon.Appearance.Options.UseBorderColor = true;
            this.btnOturSon.Appearance.Options.UseForeColor = true;
            this.btnOturSon.Appearance.Options.UseTextOptions = true;
            this.btnOturSon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOturSon.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnOturSon.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Purple;
            this.btnOturSon.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnOturSon.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnOturSon.DefaultText = "";
            this.btnOturSon.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnOturSon.IsDropDownButton = false;
            this.btnOturSon.Location = new System.Drawing.Point(436, 5);
            this.btnOturSon.LookAndFeel.SkinName = "Office 2013";
            this.btnOturSon.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnOturSon.Name = "btnOturSon";
            this.btnOturSon.Size = new System.Drawing.Size(110, 22);
            this.btnOturSon.TabIndex = 2;
            this.btnOturSon.Text = "Oturumları Sonlandır";
            this.btnOturSon.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnOturSon.Click += new System.EventHandler(this.btnOturSon_Click);
            // 
            // btnKullaniciEkle
            // 
            this.btnKullaniciEkle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKullaniciEkle.Appearance.BackColor = System.Drawing.Color.FromArgb(70, 131, 222);
            this.btnKullaniciEkle.Appearance.BackColor2 = System.Drawing.Color.FromArgb(70, 131, 222);
            this.btnKullaniciEkle.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnKullaniciEkle.Appearance.Options.UseBackColor = true;
            this.btnKullaniciEkle.Appearance.Options.UseForeColor = true;
            this.btnKullaniciEkle.Appearance.Options.UseTextOptions = true;
            this.btnKullaniciEkle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnKullaniciEkle.ButtonAlignment = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonAlignment.Horizontal;
            this.btnKullaniciEkle.ButtonColor = RALSAREL.Presentation.Controls.BaseControls.ButtonColor.Blue;
            this.btnKullaniciEkle.ButtonSize = RALSAREL.Presentation.Controls.BaseControls.RalsarelButtonSize.Medium;
            this.btnKullaniciEkle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnKullaniciEkle.DefaultText = "";
            this.btnKullaniciEkle.ImageShow = RALSAREL.Presentation.Controls.BaseControls.ShowImage.Default;
            this.btnKullaniciEkle.IsDropDownButton = false;
            this.btnKullaniciEkle.Location = new System.Drawing.Point(333, 5);
            this.btnKullaniciEkle.LookAndFeel.SkinName = "Office 2013";
            this.btnKullaniciEkle.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnKullaniciEkle.Name = "btnKullaniciEkle";
            this.btnKullaniciEkle.Size = new System.Drawing.Size(100, 22);
            this.btnKullaniciEkle.TabIndex = 1;
            this.btnKullaniciEkle.Text = "Yeni Kullanıcı";
            this.btnKullaniciEkle.TextShow = RALSAREL.Presentation.Controls.BaseControls.ShowText.Default;
            this.btnKullaniciEkle.Click += new System.EventHandler(this.btnKullaniciEkle_Click);
            // 
            // grcKullanicilar
            // 
            this.grcKullanicilar.DisableBestFitColumns = false;
            this.grcKullanicilar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grcKullanicilar.HasAlteration = true;
            this.grcKullanicilar.ListType = RALSAREL.Presentation.Controls.Components.GridControlListType.Default;
            this.grcKullanicilar.Location = new System.Drawing.Point(0, 0);
            this.grcKullanicilar.MainView = this.grViewKullanicilar;
            this.grcKullanicilar.Name = "grcKullanicilar";
            this.grcKullanicilar.PrintTitle = "Rapor";
            this.grcKullanicilar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.AktifText});
            this.grcKullanicilar.ShowFindPanel = false;
            this.grcKullanicilar.Size = new System.Drawing.Size(652, 281);
            this.grcKullanicilar.TabIndex = 4;
            this.grcKullanicilar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grViewKullanicilar});
            // 
            // grViewKullanicilar
            // 
            this.grViewKullanicilar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grViewKullanicilar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colKullaniciAdi,
            this.colKullaniciTipi,
            this.colAktif,
            this.colIslemler});
            this.grViewKullanicilar.ContextMenuTip = RALSAREL.Presentation.Controls.Components.ContextMenuType.none;
            this.grViewKullanicilar.GridControl = this.grcKullanicilar;
            this.grViewKullanicilar.IsButtonClickedBeforeMultiSelect = false;
            this.grViewKullanicilar.IsButtonInclude = true;
            this.grViewKullanicilar.Name = "grViewKullanicilar";
            this.grViewKullanicilar.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grViewKullanicilar.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grViewKullanicilar.OptionsMenu.DialogFormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
            this.grViewKullanicilar.OptionsMenu.EnableColumnMenu = false;
            this.grViewKullanicilar.OptionsMenu.EnableFooterMenu = false;
            this.grViewKullanicilar.OptionsMenu.EnableGroupPanelMenu = false;
            this.grViewKullanicilar.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.grViewKullanicilar.OptionsMenu.ShowAutoFilterRowItem = false;
            this.grViewKullanicilar.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grViewKullanicilar.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grViewKullanicilar.OptionsMenu.ShowSplitItem = false;
            this.grViewKullanicilar.OptionsView.BestFitMaxRowCount = 5000;
            this.grViewKullanicilar.OptionsView.EnableAppearanceEvenRow = true;
            this.grViewKullanicilar.OptionsView.EnableAppearanceOddRow = true;
            this.grViewKullanicilar.OptionsView.ShowGroupPanel = false;
            this.grViewKullanicilar.OptionsView.ShowIndicator = false;
            this.grViewKullanicilar.PrintTitle = null;
            this.grViewKullanicilar.SelectionChangeDelay = 500;
            this.grViewKullanicilar.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grViewKullanicilar_CustomColumnDisplayText);
            // 
            // colKullaniciAdi
            // 
            this.colKullaniciAdi.AppearanceCell.Options.UseTextOptions = true;
            this.colKullaniciAdi.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colKullaniciAdi.AppearanceHeader.Options.UseTextOptions = true;
            this.colKullaniciAdi.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colKullaniciAdi.Caption = "Kullanıcı Adı";
            this.colKullaniciAdi.DataType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnDataType.NotSet;
            this.colKullaniciAdi.RalsarelGridColumnFieldType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnField.BestFit;
            this.colKullaniciAdi.FieldName = "kullanici_adi";
            this.colKullaniciAdi.FlexibleWidth = false;
            this.colKullaniciAdi.IsButtonInclude = false;
            this.colKullaniciAdi.IsFilterColumn = false;
            this.colKullaniciAdi.isNotSelection = false;
            this.colKullaniciAdi.MinWidth = 100;
            this.colKullaniciAdi.Name = "colKullaniciAdi";
            this.colKullaniciAdi.OptionsColumn.AllowEdit = false;
            this.colKullaniciAdi.OptionsColumn.AllowShowHide = false;
            this.colKullaniciAdi.OptionsColumn.ReadOnly = true;
            this.colKullaniciAdi.OptionsFilter.AllowFilter = false;
            this.colKullaniciAdi.Visible = true;
            this.colKullaniciAdi.VisibleIndex = 0;
            this.colKullaniciAdi.Width = 150;
            // 
            // colKullaniciTipi
            // 
            this.colKullaniciTipi.AppearanceCell.Options.UseTextOptions = true;
            this.colKullaniciTipi.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colKullaniciTipi.AppearanceHeader.Options.UseTextOptions = true;
            this.colKullaniciTipi.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colKullaniciTipi.Caption = "Kullanıcı Tipi";
            this.colKullaniciTipi.DataType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnDataType.NotSet;
            this.colKullaniciTipi.RalsarelGridColumnFieldType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnField.UzunMetin;
            this.colKullaniciTipi.FieldName = "kullanici_tipi";
            this.colKullaniciTipi.FlexibleWidth = false;
            this.colKullaniciTipi.IsButtonInclude = false;
            this.colKullaniciTipi.IsFilterColumn = false;
            this.colKullaniciTipi.isNotSelection = false;
            this.colKullaniciTipi.MaxWidth = 250;
            this.colKullaniciTipi.MinWidth = 150;
            this.colKullaniciTipi.Name = "colKullaniciTipi";
            this.colKullaniciTipi.OptionsColumn.AllowEdit = false;
            this.colKullaniciTipi.OptionsColumn.AllowShowHide = false;
            this.colKullaniciTipi.OptionsColumn.ReadOnly = true;
            this.colKullaniciTipi.OptionsFilter.AllowFilter = false;
            this.colKullaniciTipi.Visible = true;
            this.colKullaniciTipi.VisibleIndex = 1;
            this.colKullaniciTipi.Width = 250;
            // 
            // colAktif
            // 
            this.colAktif.AppearanceCell.Options.UseTextOptions = true;
            this.colAktif.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colAktif.AppearanceHeader.Options.UseTextOptions = true;
            this.colAktif.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colAktif.Caption = "Aktif";
            this.colAktif.ColumnEdit = this.AktifText;
            this.colAktif.DataType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnDataType.NotSet;
            this.colAktif.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colAktif.RalsarelGridColumnFieldType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnField.KisaMetin;
            this.colAktif.FieldName = "kullanici_aktif";
            this.colAktif.FlexibleWidth = false;
            this.colAktif.IsButtonInclude = true;
            this.colAktif.IsFilterColumn = false;
            this.colAktif.isNotSelection = false;
            this.colAktif.MaxWidth = 100;
            this.colAktif.MinWidth = 60;
            this.colAktif.Name = "colAktif";
            this.colAktif.OptionsColumn.AllowEdit = false;
            this.colAktif.OptionsColumn.AllowShowHide = false;
            this.colAktif.OptionsFilter.AllowFilter = false;
            this.colAktif.Visible = true;
            this.colAktif.VisibleIndex = 2;
            this.colAktif.Width = 100;
            // 
            // AktifText
            // 
            this.AktifText.AutoHeight = false;
            this.AktifText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.AktifText.Name = "AktifText";
            // 
            // colIslemler
            // 
            this.colIslemler.AppearanceCell.Options.UseTextOptions = true;
            this.colIslemler.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colIslemler.AppearanceHeader.Options.UseTextOptions = true;
            this.colIslemler.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colIslemler.Caption = "İşlemler";
            this.colIslemler.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colIslemler.DataType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnDataType.NotSet;
            this.colIslemler.RalsarelGridColumnFieldType = RALSAREL.Presentation.Controls.Components.RalsarelGridColumnField.LargeEditButtonField;
            this.colIslemler.FlexibleWidth = false;
            this.colIslemler.IsButtonInclude = true;
            this.colIslemler.IsFilterColumn = false;
            this.colIslemler.isNotSelection = false;
            this.colIslemler.MaxWidth = 75;
            this.colIslemler.MinWidth = 60;
            this.colIslemler.Name = "colIslemler";
            this.colIslemler.OptionsColumn.AllowShowHide = false;
            this.colIslemler.OptionsFilter.AllowFilter = false;
            this.colIslemler.Visible = true;
            this.colIslemler.VisibleIndex = 3;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject1.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject1.BackColor2 = System.Drawing.Color.Transparent;
            serializableAppearanceObject1.Options.UseBackColor = true;
            serializableAppearanceObject2.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject2.BackColor2 = System.Drawing.Color.Transparent;
            serializableAppearanceObject2.Options.UseBackColor = true;
            serializableAppearanceObject3.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject3.BackColor2 = System.Drawing.Color.Transparent;
            serializableAppearanceObject3.Options.UseBackColor = true;
            serializableAppearanceObject4.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject4.BackColor2 = System.Drawing.Color.Transparent;
            serializableAppearanceObject4.Options.UseBackColor = true;
            serializableAppearanceObject5.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject5.BackColor2 = System.Drawing.Color.Transparent;
            serializableAppearanceObject5.Options.UseBackColor = true;
            serializableAppearanceObject6.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject6.BackColor2 = System.Drawing.Color.Transparent;
            serializableAppearanceObject6.Options.UseBackColor = true;
            serializableAppearanceObject7.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject7.BackColor2 = System.Drawing.Color.Transparent;
            serializableAppearanceObject7.Options.UseBackColor = true;
            serializableAppearanceObject8.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject8.BackColor2 = System.Drawing.Color.Transparent;
            serializableAppearanceObject8.Options.UseBackColor = true;
            serializableAppearanceObject9.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject9.BackColor2 = System.Drawing.Color.Transparent;
            serializableAppearanceObject9.Options.UseBackColor = true;
            serializableAppearanceObject10.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject10.BackColor2 = System.Drawing.Color.Transparent;
            serializableAppearanceObject10.Options.UseBackColor = true;
            serializableAppearanceObject11.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject11.BackColor2 = System.Drawing.Color.Transparent;
            serializableAppearanceObject11.Options.UseBackColor = true;
            serializableAppearanceObject12.BackColor = System.Drawing.Color.Transparent;
            serializableAppearanceObject12.BackColor2 = System.Drawing.Color.Transparent;
            serializableAppearanceObject12.Options.UseBackColor = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Kullanıcıyı sil", "Sil", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit1.Buttons1"))), "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Şifre Değiştir", "SifreDegistir", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Oturumu Kapat", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "Oturumu Kapat", "OturumuKapat", null, true)});
            this.repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // ralsarelGridView2
            // 
            this.ralsarelGridView2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ralsarelGridView2.ContextMenuTip = RALSAREL.Presentation.Controls.Components.ContextMenuType.none;
            this.ralsarelGridView2.IsButtonClickedBeforeMultiSelect = false;
            this.ralsarelGridView2.IsButtonInclude = false;
            this.ralsarelGridView2.Name = "ralsarelGridView2";
            this.ralsarelGridView2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.ralsarelGridView2.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.ralsarelGridView2.OptionsBehavior.Editable = false;
            this.ralsarelGridView2.OptionsMenu.EnableFooterMenu = false;
            this.ralsarelGridView2.OptionsView.EnableAppearanceEvenRow = true;
            this.ralsarelGridView2.OptionsView.EnableAppearanceOddRow = true;
            this.ralsarelGridView2.OptionsView.ShowGroupPanel = false;
            this.ralsarelGridView2.OptionsView.ShowIndicator = false;
            this.ralsarelGridView2.PrintTitle = null;
            this.ralsarelGridView2.SelectionChangeDelay = 500;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 281);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(652, 6);
            this.panel2.TabIndex = 3;
            // 
            // KullaniciGrid
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Caption = "Kullanıcı Listesi";
            this.Controls.Add(this.grcKullanicilar);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "KullaniciGrid";
            this.Size = new System.Drawing.Size(652, 319);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcKullanicilar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grViewKullanicilar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AktifText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ralsarelGridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private RALSAREL.Presentation.Controls.Components.RalsarelGridControl grcKullanicilar;
        private RALSAREL.Presentation.Controls.Components.RalsarelGridView grViewKullanicilar;
        private RALSAREL.Presentation.Controls.Components.RalsarelGridView ralsarelGridView2;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnOturSon;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnKullaniciEkle;
        private RALSAREL.Presentation.Controls.Components.RalsarelGridColumn colKullaniciAdi;
        private RALSAREL.Presentation.Controls.Components.RalsarelGridColumn colKullaniciTipi;
        private RALSAREL.Presentation.Controls.Components.RalsarelGridColumn colAktif;
        private RALSAREL.Presentation.Controls.Components.RalsarelGridColumn colIslemler;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit AktifText;
        private System.Windows.Forms.Panel panel2;
        private RALSAREL.Presentation.Controls.BaseControls.RalsarelButton btnKapat;
    }
}
