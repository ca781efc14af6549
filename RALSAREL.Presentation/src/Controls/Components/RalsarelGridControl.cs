/*
 * Extends the DevExpress GridControl so that its default view is a RalsarelGridView, which
 * RalsarelGridRegistration registers and CreateDefaultView creates by name. Data comes in through
 * BindSource, which swaps in a fresh BindingSource, points the grid at it and then re-applies the
 * column width rules; ClearData and GetSource work on the same _mBinder field. On Load the control
 * caches the view in ralsarelGridView and applies row alternation, scrolling and best fit. It then
 * runs SutunAyarlari to show or hide columns from stored per-form settings and permissions, and
 * SutunGenislikAyarlari to size columns by their field type. The width rules do nothing until Load
 * has cached the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using RALSAREL.Common.StaticData;
using DevExpress.XtraGrid.Columns;

namespace RALSAREL.Presentation.Controls.Components
{
    /// <summary>
    /// Makes the control appear in the designer toolbox; the Browsable and EditorBrowsable
    /// attributes on the properties below expose them in the property grid and IntelliSense.
    /// </summary>
    [ToolboxItem(true)]
    public class RalsarelGridControl : GridControl
    {
        #region Global Variables

        private string _printTitle = "Rapor";
        private bool _hasAlteration = true;
        private bool _showFindPanel = true;
        /// <summary>
        /// Set only in OnLoad, from MainView; it stays null until the control has loaded or if
        /// MainView is not a RalsarelGridView.
        /// </summary>
        private RalsarelGridView ralsarelGridView;
        private GridControlListType _listType;
        private bool _disableBestFitColumns;
        /// <summary>
        /// Null until the first BindSource or ClearData call, which go through ResetDataGridView;
        /// it is replaced by a new BindingSource on every bind.
        /// </summary>
        private BindingSource _mBinder;
        #endregion

        #region Global Properties

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool ShowFindPanel
        {
            get
            {
                return _showFindPanel;
            }
            set
            {
                // Applies the change to the current view at once, but only when MainView is a
                // RalsarelGridView; otherwise only the stored flag changes.
                SetFindPanel(value);
                _showFindPanel = value;
            }
        }

        private void SetFindPanel(bool value)
        {
            if (!value)
            {
                var localView = MainView as RalsarelGridView;
                localView?.HideFindPanel();
            }
            else
            {
                var localView = MainView as RalsarelGridView;
                localView?.ShowFindPanel();
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string PrintTitle
        {
            get
            {
                return _printTitle;
            }
            set
            {
                _printTitle = value;
            }
        }

        /// <summary>
        /// Only suppresses the view-wide BestFitColumns call in OnLoad; the per-column BestFit
        /// calls in SutunGenislikAyarlari still run.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool DisableBestFitColumns
        {
            get
            {
                return _disableBestFitColumns;
            }
            set
            {
                _disableBestFitColumns = value;
            }
        }

        /// <summary>
        /// Read only in OnLoad to turn even/odd row appearance on or off, so setting it after the
        /// control has loaded does not change the current view.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool HasAlteration
        {
            get
            {
                return _hasAlteration;
            }
            set
            {
                _hasAlteration = value;
            }
        }
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public GridControlListType ListType
        {
            get
            {
                return _listType;
            }
            set
            {
                _listType = value;
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// The name must match RalsarelGridRegistration.ViewName, or the view cannot be created.
        /// </summary>
        protected override BaseView CreateDefaultView()
        {
            return CreateView("RalsarelGridView");
        }

        /// <summary>
        /// Adds the custom registration to the views the grid knows, so that
        /// CreateView("RalsarelGridView") in CreateDefaultView can resolve the name.
        /// </summary>
        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            collection.Add(new RalsarelGridRegistration());
        }

        #endregion

        #region Constructor

        public RalsarelGridControl()
        {
            Load += OnLoad;
        }

        #endregion

        #region Public Methods

        public void BindSource(object source)
        {
            // When called from a worker thread, the same steps are run synchronously on the UI
            // thread through Invoke; the two branches must be kept identical.
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    // The binder is replaced before the new source is assigned, so the grid never
                    // stays attached to the previous list.
                    ResetDataGridView();

                    this._mBinder.DataSource = source;
                    this.DataSource = this._mBinder;

                    // Widths are recalculated after binding because the RowNumber width depends on
                    // RowCount and the BestFit cases measure the new cell contents.
                    this.SutunGenislikAyarlari();
                }));
            }
            else
            {
                ResetDataGridView();

                this._mBinder.DataSource = source;
                this.DataSource = this._mBinder;

                this.SutunGenislikAyarlari();
            }
        }

        public void Export()
        {
            // ralsarelGridView is assigned in OnLoad, so this call relies on the control having
            // loaded.
            ralsarelGridView.OptionsPrint.PrintFooter = ralsarelGridView.OptionsView.ShowFooter;
            ShowPrintPreview();
        }

        public List<T> GetSource<T>()
        {
            // Returns null if nothing has been bound, after ClearData, or if the bound object is
            // not exactly a List<T>, because the as cast fails instead of converting.
            return _mBinder?.DataSource as List<T>;
        }

        #endregion

        #region Local Methods

        private void ResetDataGridView()
        {
            // Detaches the old source first, so a grid still bound to this binder shows no rows
            // once the binder is replaced.
            if (_mBinder?.DataSource != null)
                _mBinder.DataSource = null;

            if (_mBinder != null)
                _mBinder = null;

            // The grid's DataSource is not changed here; BindSource assigns the new binder
            // afterwards, while ClearData leaves the grid on the emptied old binder.
            _mBinder = new BindingSource();
        }

        protected override void Dispose(bool disposing)
        {
            // Unhooks Load and detaches the data and the view before the base class disposes the
            // control.
            Load -= OnLoad;
            DataSource = null;
            MainView = null;

            if (_mBinder != null)
            {
                _mBinder.DataSource = null;
                _mBinder = null;
            }

            base.Dispose(disposing);
        }

        private void OnLoad(object sender, EventArgs eventArgs)
        {
            // Caches the view for Export and for both column-setup methods; a view of another type
            // leaves it null.
            ralsarelGridView = this.MainView as RalsarelGridView;

            if (ralsarelGridView != null)
            {
                ralsarelGridView.OptionsView.EnableAppearanceEvenRow = _hasAlteration;
                ralsarelGridView.OptionsView.EnableAppearanceOddRow = _hasAlteration;
                // Auto shows the horizontal scrollbar only when the columns are wider than the
                // grid.
                ralsarelGridView.HorzScrollVisibility = ScrollVisibility.Auto;
                if (!DisableBestFitColumns)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action((() =>
                        {
                            ralsarelGridView.BestFitColumns();
                        })));
                    }
                    else
                    {
                        ralsarelGridView.BestFitColumns();
                    }
                }
            }
            // SutunAyarlari dereferences ralsarelGridView without a null check, unlike the block
            // above.
            this.SutunAyarlari();
            // Visibility is settled before widths are set, so the width rules run on the final
            // column set.
            this.SutunGenislikAyarlari();
        }
        private void SutunGenislikAyarlari()
        {
            if (ralsarelGridView == null)
                return;

            // Caps how many rows best-fit measuring looks at when it computes a column width.
            ralsarelGridView.BestFitMaxRowCount = 5000;
            foreach (GridColumn column in ralsarelGridView.Columns)
            {
                RalsarelGridColumn ralsarelColumn = column as RalsarelGridColumn;
                // Plain GridColumn instances, and field types with no case below, keep whatever
                // widths they already have.
                if (ralsarelColumn != null)
                {
                    switch (ralsarelColumn.RalsarelGridColumnFieldType)
                    {
                        case RalsarelGridColumnField.RowNumber:
                            // Width grows with the number of digits to show: 100 rows gives 40,
                            // 500 gives 45, 1000 gives 50 and 30000 or more gives 55; min and max
                            // are equal, so the width is fixed.
                            int width = 40;
                            if (ralsarelGridView.RowCount > 100 &&
                                ralsarelGridView.RowCount < 1000)
                                width = 45;
                            else if (ralsarelGridView.RowCount >= 1000 &&
                                     ralsarelGridView.RowCount < 30000)
                                width = 50;
                            else if (ralsarelGridView.RowCount >= 30000)
                                width = 55;
                            column.MinWidth = width;
                            column.MaxWidth = width;
                            break;

                        case RalsarelGridColumnField.HastaAdiSoyadi:
                        case RalsarelGridColumnField.Cari:
                            // Setting MinWidth before BestFit keeps best fit from shrinking the
                            // column below 185.
                            column.MinWidth = 185;
                            if (InvokeRequired)
                            {
                                Invoke(new Action((() => { column.BestFit(); })));
                            }
                            else
                            {
                                column.BestFit();
                            }
                            break;

                        case RalsarelGridColumnField.UrunAdi:
                            column.MinWidth = 200;
                            if (InvokeRequired)
                            {
                                Invoke(new Action((() => { column.BestFit(); })));
                            }
                            else
                            {
                                column.BestFit();
                            }
                            break;
                        case RalsarelGridColumnField.UrunAdiUzun:
                            column.MinWidth = 380;
                            if (InvokeRequired)
                            {
                                Invoke(new Action((() => { column.BestFit(); })));
                            }
                            else
                            {
                                column.BestFit();
                            }
                            break;

                        case RalsarelGridColumnField.CariAdi:
                        case RalsarelGridColumnField.CariSoyadi:
                            column.MinWidth = 150;
                            if (InvokeRequired)
                            {
                                Invoke(new Action((() => { column.BestFit(); })));
                            }
                            else
                            {
                                column.BestFit();
                            }
                            break;

                        case RalsarelGridColumnField.BestFit:
                            column.MinWidth = 100;
                            if (InvokeRequired)
                            {
                                Invoke(new Action((() => { column.BestFit(); })));
                            }
                            else
                            {
                                column.BestFit();
                            }
                            break;

                        case RalsarelGridColumnField.EditButtonField:
                            // Fixed-width cases set min and max to the same value, so the user
                            // cannot resize these columns.
                            column.MinWidth = column.MaxWidth = 26;
                            break;
                        case RalsarelGridColumnField.LargeEditButtonField:
                            column.MinWidth = 60;
                            column.MaxWidth = 75;
                            break;

                        case RalsarelGridColumnField.CheckboxField:
                            column.MinWidth = 55;
                            column.MaxWidth = 55;
                            break;

                        case RalsarelGridColumnField.Tckn:
                        case RalsarelGridColumnField.GsmTelNo:
                            column.MinWidth = column.MaxWidth = 90;
                            break;

                        case RalsarelGridColumnField.Tarih:
                            column.MinWidth = column.MaxWidth = 75;
                            break;

                        case RalsarelGridColumnField.Tutar:
                            // Range cases let the column be resized only between the two values,
                            // here from 70 to 90.
                            column.MinWidth = 70;
                            column.MaxWidth = 90;
                            break;
                        case RalsarelGridColumnField.AdetTutarKucukSutun:
                            column.MinWidth = 60;
                            column.MaxWidth = 60;
                            break;

                        case RalsarelGridColumnField.BarkodGtin:
                            column.MaxWidth = column.MinWidth = 120;
                            break;

                        case RalsarelGridColumnField.PartiNo:
                            column.MaxWidth = column.MinWidth = 120;
                            break;

                        case RalsarelGridColumnField.SeriNo:
                            column.MaxWidth = column.MinWidth = 130;
                            break;

                        case RalsarelGridColumnField.KisaMetin:
                            column.MinWidth = 60;
                            column.MaxWidth = 100;
                            break;

                        case RalsarelGridColumnField.OrtaMetin:
                            column.MinWidth = 100;
                            column.MaxWidth = 150;
                            break;

                        case RalsarelGridColumnField.UzunMetin:
                            column.MinWidth = 150;
                            column.MaxWidth = 250;
                            break;

                        case RalsarelGridColumnField.AdetMiktar:
                            column.MinWidth = 65;
                            column.MaxWidth = 75;
                            break;
                        case RalsarelGridColumnField.AdetMiktarUzunSutun:
                            column.MinWidth = 75;
                            column.MaxWidth = 80;
                            break;
                    }
                }
            }
        }
        private void SutunAyarlari()
        {
            // A single-slot counter shared by the Invoke lambda and the direct branch; it is
            // incremented before use, so the first shown column gets VisibleIndex 1, the next 2,
            // and so on.
            int[] indis = new int[1];
            List<string> sutunList;
            var formName = "";
            // A control that is not on a form has no settings key, so column settings are skipped
            // entirely.
            if (ralsarelGridView.GridControl.FindForm() == null)
                return;
            if (ralsarelGridView.GridControl.FindForm()?.ActiveControl != null)
            {
                // The settings key is the form's Name plus "." plus the view name. If no control
                // is active, the key stays empty and the method returns after BuildData.
                formName = ralsarelGridView.GridControl.FindForm()?.Name + "." + ralsarelGridView.Name;
            }
            // Settings are rebuilt on every load, before the lookup, even when the method then
            // returns because the key is empty.
            RALSAREL.Common.StaticData.Ayarlar.SutunBilgiAyarlari.BuildData();
            if (string.IsNullOrEmpty(formName))
                return;

            sutunList = RALSAREL.Common.StaticData.Ayarlar.SutunBilgiAyarlari.SutunGetir(formName);

            // With no saved column list, columns keep their designed visibility, and only
            // YetkiAyarla is called on each custom column; its result is not used here.
            if (sutunList == null || sutunList.Count == 0)
            {
                foreach (var column1 in ralsarelGridView.Columns)
                {
                    RalsarelGridColumn ralsarelColumn = column1 as RalsarelGridColumn;
                    if (ralsarelColumn != null)
                    {
                        ralsarelColumn.YetkiAyarla();
                    }
                }
            }
            else
            {
                // Shown columns keep the order of ralsarelGridView.Columns, not the order of
                // sutunList. Every column is hidden first and only re-shown if it is both listed
                // and authorised.
                foreach (var column1 in ralsarelGridView.Columns)
                {
                    var column = column1 as GridColumn;
                    // Columns that are not RalsarelGridColumn count as allowed, so the saved list
                    // alone decides whether they are shown.
                    bool yetkilendirilmis = true;
                    RalsarelGridColumn ralsarelColumn = column as RalsarelGridColumn;
                    if (ralsarelColumn != null)
                    {
                        yetkilendirilmis = ralsarelColumn.YetkiAyarla();
                    }

                    if (InvokeRequired)
                    {
                        Invoke(new Action(() =>
                        {
                            column.VisibleIndex = -1;
                            // The Where/FirstOrDefault pair acts as a membership test: it yields
                            // the column's own name when the list contains it; example: list
                            // {"A","C"} with columns A, B, C shows A as 1, hides B and shows C as
                            // 2.
                            if (sutunList.Where(x => x == column.Name).FirstOrDefault() == column.Name && yetkilendirilmis)
                            {
                                indis[0]++;
                                column.VisibleIndex = indis[0];
                            }
                        }));
                    }
                    else
                    {
                        column.VisibleIndex = -1;
                        if (sutunList.Where(x => x == column.Name).FirstOrDefault() == column.Name && yetkilendirilmis)
                        {
                            indis[0]++;
                            column.VisibleIndex = indis[0];
                        }
                    }
                }
            }
        }
        #endregion

        public void ClearData()
        {
            // Empties the grid through the old binder and leaves a new, unbound binder, so
            // GetSource returns null until the next BindSource.
            ResetDataGridView();
        }
    }

    public class RalsarelGridRegistration : GridInfoRegistrator
    {
        /// <summary>
        /// Must equal the name passed to CreateView in CreateDefaultView; the grid looks up
        /// registrations by this string.
        /// </summary>
        public override string ViewName => "RalsarelGridView";

        public override BaseView CreateView(GridControl grid)
        {
            // Each call creates a new RalsarelGridView tied to the grid that asks for it.
            return new RalsarelGridView(grid);
        }
    }
}
