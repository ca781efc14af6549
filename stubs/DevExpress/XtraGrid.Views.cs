// Stand-in for DevExpress.XtraGrid.Views (not served): the view of a GridControl stand-in. Rows,
// focus and selection are the DataGridView's; display-text, click, key and selection events are
// raised from the DataGridView's own events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Always, Never }

    public class BaseView : Component, ISupportInitialize
    {
        private GridControl _grid;
        public string Name { get; set; } = "";
        public BorderStyles BorderStyle { get; set; }
        public GridControl GridControl
        {
            get { return _grid; }
            set { if (_grid == value) return; var old = _grid; _grid = value; OnGridControlChanged(old); }
        }
        protected virtual void OnGridControlChanged(GridControl old) { }
        protected virtual string ViewName => "BaseView";
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, unlike DevExpress, where BeginInit holds
        /// back view updates until the matching EndInit applies them.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, object value, string displayText)
        { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; DisplayText = displayText; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomDrawEventArgs : EventArgs
    {
        public Graphics Graphics { get; set; }
        public GraphicsCache Cache { get; set; }
        public Rectangle Bounds { get; set; }
        public bool Handled { get; set; }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
        public ObjectPainter Painter { get; set; } = new ObjectPainter();
    }

    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs { }
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public GridColumn Column { get; set; }
        public int RowHandle { get; set; }
        public object CellValue { get; set; }
        public string DisplayText { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class OptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
    }

    /// <summary>A view with columns over the GridControl's rows.</summary>
    public class ColumnView : BaseView
    {
        private string findFilterText = "";
        private object lastParserResults;
        private bool _inRebuild;
        private int _focusedHandle = -1;

        public ColumnView() : this(null) { }
        public ColumnView(GridControl grid)
        {
            Columns = CreateColumnCollection();
            GridControl = grid;
        }

        public GridColumnCollection Columns { get; }
        protected virtual GridColumnCollection CreateColumnCollection() => new GridColumnCollection(this);
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public GridColumn FocusedColumn { get; set; }
        public string FindFilterText { get { return findFilterText; } set { findFilterText = value; ApplyFindFilter(); } }
        /// <summary>
        /// This is always false in this stub, unlike DevExpress, where it is true when the view is
        /// bound to a server-mode data source.
        /// </summary>
        public bool IsServerMode => false;
        public TextEdit ActiveEditor { get; protected set; }

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event KeyEventHandler KeyDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler Click;
        public event EventHandler DoubleClick;

        protected ICollection<string> GetFindToColumnsCollection() => Columns.Where(c => c.Visible).Select(c => c.FieldName).ToList();

        protected virtual CriteriaOperator ConvertGridFilterToDataFilter(CriteriaOperator criteria) => criteria;

        /// <summary>Hides the rows whose visible cells do not contain the find text.</summary>
        private void ApplyFindFilter()
        {
            var grid = GridControl;
            if (grid == null) return;
            ConvertGridFilterToDataFilter(null);
            var text = findFilterText ?? "";
            var cm = grid.BindingContext?[grid.DataSource ?? new object()] as CurrencyManager;
            cm?.SuspendBinding();
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Visible = text.Length == 0 || row.Cells.Cast<DataGridViewCell>().Any(c =>
                    Convert.ToString(c.FormattedValue).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);
            }
            cm?.ResumeBinding();
        }

        protected override void OnGridControlChanged(GridControl old)
        {
            if (old != null)
            {
                old.CellFormatting -= OnCellFormatting;
                old.CellClick -= OnCellClick;
                old.CellDoubleClick -= OnCellDoubleClick;
                old.CellContentClick -= OnCellContentClick;
                old.SelectionChanged -= OnGridSelectionChanged;
                old.CurrentCellChanged -= OnCurrentCellChanged;
                old.KeyDown -= OnGridKeyDown;
                old.MouseUp -= OnGridMouseUp;
                old.ColumnWidthChanged -= OnColumnWidthChanged;
            }
            var g = GridControl;
            if (g == null) return;
            g.CellFormatting += OnCellFormatting;
            g.CellClick += OnCellClick;
            g.CellDoubleClick += OnCellDoubleClick;
            g.CellContentClick += OnCellContentClick;
            g.SelectionChanged += OnGridSelectionChanged;
            g.CurrentCellChanged += OnCurrentCellChanged;
            g.KeyDown += OnGridKeyDown;
            g.MouseUp += OnGridMouseUp;
            g.ColumnWidthChanged += OnColumnWidthChanged;
            RebuildColumns();
        }

        /// <summary>One DataGridView column per visible GridColumn (by VisibleIndex); a button editor gives one button column per button.</summary>
        internal void RebuildColumns()
        {
            var g = GridControl;
            if (g == null || _inRebuild || g.MainView != this && g.MainView != null && !ReferenceEquals(g.MainView, this)) return;
            if (Columns.Count == 0) { g.AutoGenerateColumns = true; return; }
            _inRebuild = true;
            try
            {
                g.AutoGenerateColumns = false;
                g.Columns.Clear();
                foreach (var col in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    if (col.ColumnEdit is RepositoryItemButtonEdit be && be.Buttons.Count > 0)
                    {
                        foreach (var b in be.Buttons.Where(x => x.Visible))
                        {
                            g.Columns.Add(new DataGridViewButtonColumn
                            {
                                Name = col.Name + "_" + be.Buttons.IndexOf(b), HeaderText = col.GetCaption(), Text = b.Text,
                                UseColumnTextForButtonValue = true, Tag = col, ToolTipText = b.ToolTip, FlatStyle = FlatStyle.Flat,
                                AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells
                            });
                        }
                        continue;
                    }
                    var dc = new DataGridViewTextBoxColumn
                    {
                        Name = col.Name, DataPropertyName = col.FieldName, HeaderText = col.GetCaption(), Tag = col,
                        ReadOnly = !OptionsBehavior.Editable || col.OptionsColumn.ReadOnly || !col.OptionsColumn.AllowEdit
                    };
                    var align = AppearanceObject.ToContentAlignment(col.AppearanceCell.TextOptions.HAlignment, VertAlignment.Center);
                    if (align.HasValue) dc.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)(int)align.Value;
                    g.Columns.Add(dc);
                }
            }
            finally { _inRebuild = false; }
            ApplyWidths();
        }

        internal void ApplyWidths()
        {
            var g = GridControl;
            if (g == null || _inRebuild) return;
            foreach (DataGridViewColumn dc in g.Columns)
            {
                if (!(dc.Tag is GridColumn col) || dc is DataGridViewButtonColumn) continue;
                dc.MinimumWidth = Math.Max(2, col.MinWidth);
                int w = Math.Max(col.Width, dc.MinimumWidth);
                if (col.MaxWidth > 0) w = Math.Min(w, Math.Max(col.MaxWidth, dc.MinimumWidth));
                dc.Width = w;
            }
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) { }

        private GridColumn ColumnOf(int index) => index >= 0 && GridControl != null && index < GridControl.Columns.Count ? GridControl.Columns[index].Tag as GridColumn : null;

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var col = ColumnOf(e.ColumnIndex);
            if (col == null || e.RowIndex < 0 || GridControl.Columns[e.ColumnIndex] is DataGridViewButtonColumn) return;
            var args = new CustomColumnDisplayTextEventArgs(col, e.RowIndex, e.Value, col.DisplayFormat.GetDisplayText(e.Value));
            RaiseCustomColumnDisplayText(args);
            e.Value = args.DisplayText;
            e.FormattingApplied = true;
        }

        protected internal virtual void RaiseCustomColumnDisplayText(CustomColumnDisplayTextEventArgs e)
        {
            CustomColumnDisplayText?.Invoke(this, e);
        }

        private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var g = GridControl;
            if (e.RowIndex < 0 || !(g.Columns[e.ColumnIndex] is DataGridViewButtonColumn bc) || !(bc.Tag is GridColumn col)) return;
            var be = (RepositoryItemButtonEdit)col.ColumnEdit;
            int n = int.Parse(bc.Name.Substring(bc.Name.LastIndexOf('_') + 1));
            FocusedColumn = col;
            be.RaiseButtonClick(new ButtonPressedEventArgs(be.Buttons[n]));
        }

        protected virtual void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            FocusedColumn = ColumnOf(e.ColumnIndex);
            Click?.Invoke(this, EventArgs.Empty);
        }

        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e) { DoubleClick?.Invoke(this, EventArgs.Empty); }

        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            OnSelectionChangedCore(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, -1));
        }

        protected virtual void OnSelectionChangedCore(SelectionChangedEventArgs e)
        {
            SelectionChanged?.Invoke(this, e);
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            int row = GridControl.CurrentCell?.RowIndex ?? -1;
            if (row != _focusedHandle) DoChangeFocusedRowInternal(row, true);
        }

        protected virtual void DoChangeFocusedRowInternal(int newRowHandle, bool updateCurrentRow)
        {
            int prev = _focusedHandle;
            _focusedHandle = newRowHandle;
            var g = GridControl;
            if (updateCurrentRow && g != null && newRowHandle >= 0 && newRowHandle < g.Rows.Count && g.CurrentCell?.RowIndex != newRowHandle)
            {
                var cell = g.Rows[newRowHandle].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) g.CurrentCell = cell;
            }
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, newRowHandle));
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(this, e); }

        private void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            MouseUp?.Invoke(this, new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }

        public int RowCount => GridControl?.Rows.Count ?? 0;
        public int FocusedRowHandle
        {
            // With no current cell this gives the last handle set, which starts at -1. DevExpress
            // differs: its no-row value is GridControl.InvalidRowHandle, and a handle of -1 there
            // marks a group row.
            get { return GridControl?.CurrentCell?.RowIndex ?? _focusedHandle; }
            set { DoChangeFocusedRowInternal(value, true); }
        }
        public int TopRowIndex
        {
            get { return GridControl?.FirstDisplayedScrollingRowIndex ?? 0; }
            set { if (GridControl != null && value >= 0 && value < GridControl.Rows.Count) GridControl.FirstDisplayedScrollingRowIndex = value; }
        }
        public object GetRow(int rowHandle) => GridControl != null && rowHandle >= 0 && rowHandle < GridControl.Rows.Count ? GridControl.Rows[rowHandle].DataBoundItem : null;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        /// <summary>
        /// This returns the list source index unchanged in this stub. In DevExpress, row handles
        /// follow the view's sort, group and filter order, so they can differ from list source
        /// indices.
        /// </summary>
        public int GetRowHandle(int listSourceRowIndex) => listSourceRowIndex;
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            return row == null || column == null ? null : TypeDescriptor.GetProperties(row)[column.FieldName]?.GetValue(row);
        }
        public int SelectedRowsCount => GridControl?.SelectedRows.Count ?? 0;
        public int[] GetSelectedRows() => GridControl?.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray() ?? new int[0];
        public void SelectRow(int rowHandle) { if (GridControl != null && rowHandle >= 0 && rowHandle < GridControl.Rows.Count) GridControl.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (GridControl != null && rowHandle >= 0 && rowHandle < GridControl.Rows.Count) GridControl.Rows[rowHandle].Selected = false; }
        public void InvertRowSelection(int rowHandle) { if (GridControl != null && rowHandle >= 0 && rowHandle < GridControl.Rows.Count) GridControl.Rows[rowHandle].Selected = !GridControl.Rows[rowHandle].Selected; }
        public void ClearSelection() { GridControl?.ClearSelection(); }
        /// <summary>
        /// This only repaints the DataGridView in this stub, unlike DevExpress, where RefreshData
        /// reloads the rows from the data source.
        /// </summary>
        public void RefreshData() { GridControl?.Refresh(); }
        /// <summary>
        /// ShowEditor and HideEditor do nothing in this stub, unlike DevExpress, where they open
        /// and close the in-place editor of the focused cell.
        /// </summary>
        public void ShowEditor() { }
        public void HideEditor() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public class OptionsView
    {
        public bool ShowIndicator { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public int BestFitMaxRowCount { get; set; } = -1;
        public DevExpress.XtraEditors.Controls.FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
    }
    public class OptionsMenu
    {
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public DevExpress.XtraEditors.FormBorderEffect DialogFormBorderEffect { get; set; }
        public DefaultBoolean ShowAddNewSummaryItem { get; set; }
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowSplitItem { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
    }
    public class OptionsPrint { public bool PrintFooter { get; set; } = true; public bool PrintHeader { get; set; } = true; }
    public class OptionsCustomization { public bool AllowColumnResizing { get; set; } = true; public bool AllowColumnMoving { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowGroup { get; set; } = true; public bool AllowSort { get; set; } = true; public bool AllowQuickHideColumns { get; set; } = true; }
    public class OptionsSelection { public bool MultiSelect { get; set; } public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceHideSelection { get; set; } = true; }
    public class OptionsFind { public bool AlwaysVisible { get; set; } public bool ShowCloseButton { get; set; } = true; }

    public class GridViewAppearances
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Point point, GridHitInfo hitInfo) { Point = point; HitInfo = hitInfo; }
        public Point Point { get; }
        public GridHitInfo HitInfo { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class GridColumnInfoArgs : StyleObjectInfoArgs
    {
        public string Caption { get; set; } = "";
        public GridColumn Column { get; set; }
        public List<DrawElementInfo> InnerElements { get; } = new List<DrawElementInfo>();
    }

    public class HeaderObjectPainter : ObjectPainter
    {
        public void DrawCaption(ObjectInfoArgs info, string caption, Font font, Brush brush, Rectangle bounds, StringFormat format)
        {
            info?.Cache?.Graphics.DrawString(caption, font, brush, bounds, format);
        }
    }

    public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public GridColumn Column { get; set; }
        public GridColumnInfoArgs Info { get; set; } = new GridColumnInfoArgs();
        public new HeaderObjectPainter Painter { get; set; } = new HeaderObjectPainter();
    }
    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

    public class FooterCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public GridColumn Column { get; set; }
        public StyleObjectInfoArgs Info { get; set; } = new StyleObjectInfoArgs();
        public void DefaultDraw() { Painter.DrawObject(Info); }
    }
    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);

    /// <summary>Grid view: rows and columns shown by the GridControl (DataGridView) it belongs to.</summary>
    public class GridView : ColumnView
    {
        public GridView() : this(null) { }
        public GridView(GridControl grid) : base(grid)
        {
            Appearance.SelectedRow.Changed += (s, e) => ApplyAppearance();
            Appearance.EvenRow.Changed += (s, e) => ApplyAppearance();
        }

        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsMenu OptionsMenu { get; } = new OptionsMenu();
        public OptionsPrint OptionsPrint { get; } = new OptionsPrint();
        public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();
        public OptionsSelection OptionsSelection { get; } = new OptionsSelection();
        public OptionsFind OptionsFind { get; } = new OptionsFind();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public int BestFitMaxRowCount { get; set; } = -1;
        public bool IsMultiSelect => OptionsSelection.MultiSelect;
        public bool IsFindPanelVisible { get; private set; }
        public int RowHeight { get; set; } = -1;

        private ScrollVisibility _horz;
        public ScrollVisibility HorzScrollVisibility
        {
            get { return _horz; }
            set
            {
                _horz = value;
                if (GridControl != null) GridControl.ScrollBars = value == ScrollVisibility.Never ? ScrollBars.Vertical : ScrollBars.Both;
            }
        }

        public event RowClickEventHandler RowClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event RowObjectCustomDrawEventHandler CustomDrawFooter;
        public event RowObjectCustomDrawEventHandler CustomDrawRowFooter;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        protected override void OnGridControlChanged(GridControl old)
        {
            if (old != null) old.MouseClick -= OnGridMouseClick;
            base.OnGridControlChanged(old);
            if (GridControl != null)
            {
                GridControl.MouseClick += OnGridMouseClick;
                GridControl.MultiSelect = OptionsSelection.MultiSelect;
                ApplyAppearance();
            }
        }

        private void ApplyAppearance()
        {
            var g = GridControl;
            if (g == null) return;
            if (!Appearance.SelectedRow.BackColor.IsEmpty) g.DefaultCellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
            g.DefaultCellStyle.SelectionForeColor = Color.Black;
            if (OptionsView.EnableAppearanceEvenRow && !Appearance.EvenRow.BackColor.IsEmpty)
                g.AlternatingRowsDefaultCellStyle.BackColor = Appearance.EvenRow.BackColor;
        }

        private void OnGridMouseClick(object sender, MouseEventArgs e)
        {
            var hit = CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(e.Location, hit));
                return;
            }
            if (hit.InRow) RowClick?.Invoke(this, new RowClickEventArgs(e, hit.RowHandle));
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var h = GridControl?.HitTest(pt.X, pt.Y);
            var col = h != null && h.ColumnIndex >= 0 ? GridControl.Columns[h.ColumnIndex].Tag as GridColumn : null;
            return new GridHitInfo(h?.RowIndex ?? -1, col, h?.Type == DataGridViewHitTestType.Cell);
        }

        public void BestFitColumns()
        {
            foreach (var c in Columns.Where(c => c.Visible)) c.BestFit();
        }

        private TextBox _findBox;

        /// <summary>Shows a search box over the grid; typing filters the rows.</summary>
        public void ShowFindPanel()
        {
            IsFindPanelVisible = true;
            if (GridControl == null) return;
            if (_findBox == null)
            {
                _findBox = new TextBox { Dock = DockStyle.Top };
                _findBox.TextChanged += (s, e) => FindFilterText = _findBox.Text;
            }
            GridControl.Controls.Add(_findBox);
            _findBox.Focus();
        }

        public void HideFindPanel()
        {
            IsFindPanelVisible = false;
            if (_findBox != null) { GridControl?.Controls.Remove(_findBox); _findBox.Text = ""; }
        }

        public ArrayList GetSelectedData() => new ArrayList(GetSelectedRows().Select(GetRow).ToList());
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public GridHitInfo(int rowHandle, GridColumn column, bool inCell) { RowHandle = rowHandle; Column = column; InRowCell = inCell; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public bool InRowCell { get; }
        public bool InRow => RowHandle >= 0;
    }

    public class GridFilterButtonInfoArgs : DevExpress.Utils.Drawing.StyleObjectInfoArgs
    {
        public bool Filtered { get; set; }
    }
}
