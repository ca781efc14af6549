// Stand-in for DevExpress.XtraGrid (not served): GridControl is a DataGridView; its GridView keeps
// the DevExpress column list (GridColumn) and settings, and builds the DataGridView columns from it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        private BaseView _mainView;
        private InfoCollection _available;
        private bool _loaded;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = Color.White;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            ReadOnly = true;
            ViewCollection = new ViewCollection(this);
        }

        public event EventHandler Load;
        public ViewCollection ViewCollection { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// Stored only: no navigator is drawn, whereas DevExpress shows its embedded record
        /// navigator under the grid when this is true.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }

        public BaseView MainView
        {
            get
            {
                if (_mainView == null && !IsDisposed && !Disposing)
                {
                    _mainView = CreateDefaultView();
                    if (_mainView != null) _mainView.GridControl = this;
                }
                return _mainView;
            }
            set
            {
                _mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    (value as ColumnView)?.RebuildColumns();
                }
            }
        }

        protected virtual BaseView CreateDefaultView() => CreateView("GridView");

        public BaseView CreateView(string name)
        {
            if (_available == null)
            {
                _available = new InfoCollection();
                RegisterAvailableViewsCore(_available);
            }
            var reg = _available.LastOrDefault(r => r.ViewName == name);
            return reg != null ? reg.CreateView(this) : new GridView(this);
        }

        protected virtual void RegisterAvailableViewsCore(InfoCollection collection)
        {
            collection.Add(new GridInfoRegistrator());
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!_loaded)
            {
                _loaded = true;
                Load?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            (MainView as ColumnView)?.RebuildColumns();
            base.OnDataSourceChanged(e);
        }

        /// <summary>Prints the grid through a PrintPreviewDialog, one row of cell texts a line.</summary>
        public void ShowPrintPreview()
        {
            var doc = new System.Drawing.Printing.PrintDocument();
            int next = 0;
            doc.PrintPage += (s, e) =>
            {
                float y = e.MarginBounds.Top;
                var font = DefaultCellStyle.Font ?? Font;
                // Cell texts are only joined by two spaces, not laid out in the column widths, and
                // no grid lines, colours or cell styles are printed, unlike the DevExpress print
                // preview of the grid.
                var header = string.Join("  ", Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                e.Graphics.DrawString(header, font, Brushes.Black, e.MarginBounds.Left, y);
                y += font.GetHeight(e.Graphics) * 1.5f;
                for (; next < Rows.Count && y < e.MarginBounds.Bottom; next++)
                {
                    var line = string.Join("  ", Rows[next].Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).Select(c => Convert.ToString(c.FormattedValue)));
                    e.Graphics.DrawString(line, font, Brushes.Black, e.MarginBounds.Left, y);
                    y += font.GetHeight(e.Graphics);
                }
                e.HasMorePages = next < Rows.Count;
                if (!e.HasMorePages) next = 0;
            };
            using (var dlg = new PrintPreviewDialog { Document = doc }) dlg.ShowDialog(FindForm());
        }
    }

    public class ViewCollection : List<BaseView>
    {
        private readonly GridControl _grid;
        public ViewCollection(GridControl grid) { _grid = grid; }
        public void AddRange(BaseView[] views)
        {
            foreach (var v in views) { v.GridControl = _grid; if (!Contains(v)) Add(v); }
        }
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    public class GridInfoRegistrator
    {
        public virtual string ViewName => "GridView";
        public virtual BaseView CreateView(GridControl grid) => new GridView(grid);
    }

    public class InfoCollection : List<GridInfoRegistrator> { }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
        public bool AllowSize { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }

    /// <summary>A grid column: its field, caption, width limits and position in the view.</summary>
    public class GridColumn : Component
    {
        private int _visibleIndex = -1;
        private bool _visible;
        private int _width = 75, _minWidth = 20, _maxWidth;

        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get; set; }
        public RepositoryItem RealColumnEdit => ColumnEdit ?? new RepositoryItemTextEdit();
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;
        /// <summary>The width that shows every cell of the column.</summary>
        public int GetBestWidth()
        {
            var col = View?.GridControl?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == this);
            return col?.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true) ?? Width;
        }
        public string GetCaption() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            // Only this column's index changes here; in DevExpress, setting it also moves the
            // other visible columns' VisibleIndex values so they stay in sequence.
            set { _visibleIndex = value; _visible = value >= 0; View?.RebuildColumns(); }
        }
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value) return;
                _visible = value;
                if (value && _visibleIndex < 0) _visibleIndex = View?.Columns.Count(c => c.Visible) ?? 0;
                if (!value) _visibleIndex = -1;
                View?.RebuildColumns();
            }
        }
        public int Width { get { return _width; } set { _width = value; View?.ApplyWidths(); } }
        public int MinWidth { get { return _minWidth; } set { _minWidth = value; View?.ApplyWidths(); } }
        public int MaxWidth { get { return _maxWidth; } set { _maxWidth = value; View?.ApplyWidths(); } }

        /// <summary>Sizes the column to its widest cell, within MinWidth and MaxWidth.</summary>
        public void BestFit()
        {
            var grid = View?.GridControl;
            var col = grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == this);
            if (col == null) return;
            int w = col.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);
            Width = w;
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly ColumnView _view;
        public GridColumnCollection(ColumnView view) { _view = view; }
        protected virtual GridColumn CreateColumn() => new GridColumn();

        public GridColumn AddField(string fieldName)
        {
            var c = CreateColumn();
            c.FieldName = fieldName;
            c.Name = "col" + fieldName;
            Add(c);
            return c;
        }
        public new void Add(GridColumn c) { c.View = _view; base.Add(c); _view?.RebuildColumns(); }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) { c.View = _view; base.Add(c); } _view?.RebuildColumns(); }
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
