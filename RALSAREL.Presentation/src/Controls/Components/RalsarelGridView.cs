/*
 * Wraps a DevExpress GridView with a fixed look and behavior for the application's grids:
 * custom-painted headers and footers, read-only rows with no add or delete, and Up/Down keys that
 * wrap around. The view keeps its own ordered list of selected row handles, fed by the
 * SelectionChanged handler and by button-cell clicks, so that in multi-select mode GetSelectedItem
 * returns the row added most recently. Selection changes and focused-row changes both restart one
 * WinForms timer, and only its tick raises OnSelectionChangedWithDelay, so a burst of changes
 * produces one notification. The find-panel filter is rebuilt through reflection on ColumnView's
 * private fields, with the find text wrapped in double quotes while it is parsed. Columns come
 * from RalsarelGridColumnCollection, which is what lets the handlers cast columns to
 * RalsarelGridColumn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace RALSAREL.Presentation.Controls.Components
{
    public class RalsarelGridView : GridView
    {
        #region Codes
        /// <summary>
        /// Created on the first selection or focus change that happens while SelectionChangeDelay
        /// is non-zero, and null until then.
        /// </summary>
        private System.Windows.Forms.Timer _delayedSelectionChangedTimer;
        //Tüm SelectedRowHandle larin queue halinde tutulup en son eklenenin secilmesi
        private List<int> _selectedRowIndexList = new List<int>();
        private bool _isButtonInclude;
        public string _printText;


        public string PrintTitle { get; set; }

        private ContextMenuType _contextMenuTip = ContextMenuType.Default;
        public ContextMenuType ContextMenuTip { get; set; }
        /// <summary>
        /// Setting this also switches OptionsBehavior.Editable, which the constructor turns off.
        /// Grids with button cells therefore become editable, and OnMouseUp can open the button
        /// editor with ShowEditor.
        /// </summary>
        public bool IsButtonInclude
        {
            get
            {
                return _isButtonInclude;
            }
            set
            {
                _isButtonInclude = value;
                OptionsBehavior.Editable = value;
            }
        }
        public string PrintText
        {
            get { return _printText; }
            set { _printText = value; }
        }
        /// <summary>
        /// Gates all the custom handling in OnMouseUp; when false, mouse-up on button cells gets
        /// only the grid's default behavior.
        /// </summary>
        public bool IsButtonClickedBeforeMultiSelect { get; set; }

        /// <summary>
        /// Milliseconds, used as the timer Interval. Zero means the delayed event is raised at
        /// once, synchronously, on every change.
        /// </summary>
        private int _selectionChangeDelay = 500;
        public int SelectionChangeDelay
        {
            get { return _selectionChangeDelay; }
            set { _selectionChangeDelay = value; }
        }

        /// <summary>
        /// Chains to the GridControl constructor with null first, so every option and handler set
        /// there applies here too; this body then assigns the same appearance options again.
        /// </summary>
        public RalsarelGridView() : this(null)
        {
            BorderStyle = BorderStyles.NoBorder;
            Appearance.EvenRow.Options.UseBackColor = false;
            Appearance.OddRow.Options.UseBackColor = false;
            Appearance.FooterPanel.Options.UseTextOptions = true;
            CustomDrawFooterCell += OnCustomDrawFooterCell;
            CustomDrawFooter += gridView1_CustomDrawRowFooter;
            OptionsMenu.EnableFooterMenu = false;
            OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            OptionsBehavior.ImmediateUpdateRowPosition = false;
            OptionsBehavior.Editable = false;
            OptionsView.ShowIndicator = false;
            OptionsView.ShowGroupPanel = false;
            OptionsView.HeaderFilterButtonShowMode = FilterButtonShowMode.Button;
            Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(204, 229, 255);
            Appearance.SelectedRow.Options.UseBackColor = true;
            Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(204, 229, 255);
            Appearance.FocusedRow.Options.UseBackColor = true;
            CustomDrawColumnHeader += OnCustomDrawColumnHeader;
            OptionsCustomization.AllowColumnResizing = true;
        }

        /// <summary>
        /// Rows start read-only (Editable false) with add and delete disabled. Besides painting,
        /// this wires the popup, key, row-click, selection and mouse-up handlers that drive the
        /// custom selection behavior.
        /// </summary>
        public RalsarelGridView(GridControl grid) : base(grid)
        {
            BorderStyle = BorderStyles.NoBorder;
            Appearance.EvenRow.Options.UseBackColor = false;
            Appearance.OddRow.Options.UseBackColor = false;
            CustomDrawFooter += gridView1_CustomDrawRowFooter;
            CustomDrawFooterCell += OnCustomDrawFooterCell;
            OptionsMenu.EnableFooterMenu = false;
            OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            OptionsBehavior.ImmediateUpdateRowPosition = false;
            OptionsBehavior.Editable = false;
            OptionsView.ShowIndicator = false;
            OptionsView.ShowGroupPanel = false;
            // Selected and focused rows get the same back color, so focus and selection look
            // identical.
            Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(204, 229, 255);
            Appearance.SelectedRow.Options.UseBackColor = true;
            Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(204, 229, 255);
            Appearance.FocusedRow.Options.UseBackColor = true;
            OptionsView.HeaderFilterButtonShowMode = FilterButtonShowMode.Button;
            OptionsCustomization.AllowColumnResizing = true;
            PopupMenuShowing += OnPopupMenuShowing;
            KeyDown += OnKeyDown;

            RowClick += OnRowClick;
            SelectionChanged += OnSelectionChanged;

            CustomDrawColumnHeader += OnCustomDrawColumnHeader;

            MouseUp += OnMouseUp;

            CustomBestFit();
        }

        /// <summary>
        /// Paints each column header itself: the default painter runs first, then the bounds are
        /// filled with a solid color and framed with a 1-pixel white pen, and the caption is drawn
        /// in white. Handled is set at the end so the default drawing does not paint over the
        /// result.
        /// </summary>
        void OnCustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Color.FromArgb(70, 131, 222));
            e.Painter.DrawObject(e.Info);
            e.Graphics.FillRectangle(brush, e.Bounds);
            Color fcolor = System.Drawing.Color.White;
            // The caption rectangle is inset by 4 pixels right and down but keeps the full size.
            // For bounds at (100,0) sized 80x20, text is drawn in (104,4) sized 80x20.
            Rectangle rect = new Rectangle(e.Bounds.X + 4,
                                                     e.Bounds.Y + 4,
                                                     e.Bounds.Width,
                                                     e.Bounds.Height);

            using (Pen p = new Pen(Color.White, 1))
            {
                e.Graphics.DrawRectangle(p, e.Bounds);
            }

            // A column captioned "Selection" gets no caption text; its header shows only its inner
            // elements.
            if (e.Info.Caption != "Selection")
            {
                e.Painter.DrawCaption(e.Info, e.Info.Caption, e.Appearance.Font,

                    new System.Drawing.SolidBrush(fcolor), rect, System.Drawing.StringFormat.GenericDefault);
            }
            foreach (DevExpress.Utils.Drawing.DrawElementInfo info in e.Info.InnerElements)
            {
                //Here we force the filter button to have the filtered appearance.
                GridFilterButtonInfoArgs filterInfo = info.ElementInfo as GridFilterButtonInfoArgs;
                // Visible is also set, so the next line paints a filter button on every header
                // that has one, in the filtered state whether or not a filter is active.
                if (filterInfo != null)
                {
                    filterInfo.Filtered = true;
                    info.Visible = true;
                }

                if (info.Visible) ObjectPainter.DrawObject(e.Cache, info.ElementPainter, info.ElementInfo);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Raised only from the timer tick, with a new empty SelectionChangedEventArgs, so handlers
        /// get no action or row details and must read the view's current state.
        /// </summary>
        public delegate void SelectionChangedWithDelay(object sender, SelectionChangedEventArgs args);
        public event SelectionChangedWithDelay OnSelectionChangedWithDelay;

        /// <summary>
        /// Handles a plain left click (Ctrl not held) on a button-edit cell: it focuses that row,
        /// records it as selected, opens the editor and fires the click of the right-side button
        /// under the pointer. Ctrl-clicks skip all of this so ordinary multi-select still works.
        /// </summary>
        void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (IsButtonClickedBeforeMultiSelect && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                RalsarelGridView view = sender as RalsarelGridView;
                if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                {
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = view.CalcHitInfo(e.Location);

                    // The type check is an exact match, so a column whose editor derives from
                    // RepositoryItemButtonEdit does not qualify.
                    if (hit.InRowCell && hit.Column.RealColumnEdit.GetType() == typeof(RepositoryItemButtonEdit))
                    {
                        view.FocusedRowHandle = hit.RowHandle;

                        // The row goes to the end of the list only if it is not already there, so
                        // it becomes the one GetSelectedItem returns only when newly added.
                        if (!_selectedRowIndexList.Contains(hit.RowHandle))
                            _selectedRowIndexList.Add(hit.RowHandle);

                        view.FocusedColumn = hit.Column;
                        view.ShowEditor();
                        if (view.ActiveEditor?.Properties.GetType() == typeof(RepositoryItemButtonEdit))
                        {
                            ButtonEdit btnEdit = view.ActiveEditor as ButtonEdit;
                            ButtonEditViewInfo info = btnEdit.GetViewInfo() as ButtonEditViewInfo;
                            // The click X is converted to the editor's own coordinates and Y is
                            // fixed at 1, so the hit test below picks a button by horizontal
                            // position.
                            Point pt = new Point(e.X - btnEdit.Location.X, 1);
                            // The loop checks every right-side button and fires each one whose
                            // bounds contain the point.
                            for (int i = 0; i < info.RightButtons.Count; i++)
                            {
                                EditorButtonObjectInfoArgs infoArgs = info.RightButtons[i];
                                if (info.RightButtons[i].Bounds.Contains(pt))
                                    PerformClick(btnEdit, new ButtonPressedEventArgs(infoArgs.Button));
                            }
                            (e as DXMouseEventArgs).Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises the repository item's ButtonClick as if the button had been pressed, by calling
        /// its non-public RaiseButtonClick through reflection. DeclaredOnly requires the method to
        /// be declared on RepositoryItemButtonEdit itself. If it is not found, or either argument
        /// is null, nothing happens.
        /// </summary>
        void PerformClick(ButtonEdit editor, ButtonPressedEventArgs e)
        {
            if (editor == null || e == null)
                return;

            MethodInfo mi = typeof(RepositoryItemButtonEdit).GetMethod("RaiseButtonClick",
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (mi != null)
                mi.Invoke(editor.Properties, new object[] { e });
        }

        /// <summary>
        /// Paints the whole footer panel white with a solid gray border; Handled suppresses the
        /// default footer drawing.
        /// </summary>
        private void gridView1_CustomDrawRowFooter(object sender, RowObjectCustomDrawEventArgs e)
        {
            e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.White), e.Bounds);
            ControlPaint.DrawBorder(e.Graphics, e.Bounds, System.Drawing.Color.FromArgb(100, 100, 100), ButtonBorderStyle.Solid);
            e.Handled = true;

        }
        /// <summary>
        /// Draws each footer cell in two passes. First the default drawing runs with the summary
        /// text right-aligned. Then the bounds are restored and the cell is painted again with a
        /// Lavender background, followed by a gray border.
        /// </summary>
        private void OnCustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            var initialTextBounds = e.Info.Bounds;
            e.Info.Bounds = new Rectangle(e.Info.Bounds.Location, new Size(e.Info.Bounds.Width, e.Info.Bounds.Height));
            //for counting
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            e.DefaultDraw();
            //return to real text bounds
            e.Info.Bounds = initialTextBounds;
            //for counting area
            e.Appearance.BackColor = Color.Lavender;
            e.Painter.DrawObject(e.Info);
            //border
            ControlPaint.DrawBorder(e.Graphics, e.Bounds, System.Drawing.Color.FromArgb(100, 100, 100), ButtonBorderStyle.Solid);
            e.Handled = true;
        }
        /// <summary>
        /// With no selected rows, multi-select returns default(T) and single-select falls back to
        /// the focused row. With selected rows, multi-select returns the row for the last handle in
        /// the tracked list: if rows 3 then 7 were selected, the list is [3,7] and row 7 is
        /// returned. A row that is not a T gives default(T).
        /// </summary>
        public T GetSelectedItem<T>()
        {
            object value = null;
            if (SelectedRowsCount == 0)
            {
                if (IsMultiSelect)
                    return default(T);
                object instance = GetFocusedRow();
                if (instance is T)
                    return (T)Convert.ChangeType(instance, typeof(T));
                return default(T);
            }
            if (IsMultiSelect)
                value = GetRow(_selectedRowIndexList.LastOrDefault());
            else
                value = GetFocusedRow();

            if (value is T)
                return (T)Convert.ChangeType(value, typeof(T));

            return default(T);
        }
        /// <summary>
        /// Reads only the focused row and ignores the selection.
        /// </summary>
        public T GetFocusedRowItem<T>()
        {
            object value = GetFocusedRow();
            if (value is T)
                return (T)Convert.ChangeType(value, typeof(T));
            else
                return default(T);
        }
        /// <summary>
        /// Multi-select returns every selected row's data, cast to T, so a row of another type
        /// makes Cast throw. Single-select always returns a one-element list, whose element may be
        /// default(T) when nothing matches.
        /// </summary>
        public List<T> GetSelectedItemList<T>()
        {
            List<T> list = new List<T>();
            if (IsMultiSelect)
            {
                // https://www.devexpress.com/Support/Center/Question/Details/A3473 - GetSelectedData Methodu ketcode cozumu
                list.AddRange(((ArrayList)this.GetSelectedData()).Cast<T>());
            }
            else
                list.Add(GetSelectedItem<T>());
            return list;
        }

        /// <summary>
        /// For a row-number column the text is the row handle plus one, so a source row shown at
        /// handle 4 displays "5"; the numbering therefore follows the current sort and filter. Rows
        /// with a negative source index are skipped. The base call still raises the event, so other
        /// handlers can override the text.
        /// </summary>
        protected override void RaiseCustomColumnDisplayText(CustomColumnDisplayTextEventArgs e)
        {
            if ( e.ListSourceRowIndex >= 0 && ((RalsarelGridColumn)e.Column).DataType == RalsarelGridColumnDataType.RowNumber)
            {

                e.DisplayText = (GetRowHandle(e.ListSourceRowIndex) + 1).ToString();
            }
          base.RaiseCustomColumnDisplayText(e);
        }
        /// <summary>
        /// Ctrl+F toggles the find panel. Up and Down are marked handled and go through SelectPre
        /// and SelectPost, which replace the default move with a single-row select that wraps
        /// around.
        /// </summary>
        void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                if (IsFindPanelVisible)
                    HideFindPanel();
                else
                    ShowFindPanel();
            }

            if (e.KeyCode == Keys.Down)
            {
                SelectPost();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                SelectPre();
                e.Handled = true;
            }

        }
        /// <summary>
        /// Toggles selection of the clicked row unless the focused column is flagged
        /// isNotSelection. The flag is read from the focused column, not from the column under the
        /// click.
        /// </summary>
        void OnRowClick(object sender, RowClickEventArgs rowClickEventArgs)
        {
            var control = (RalsarelGridView)sender;
            var column = (RalsarelGridColumn)control.FocusedColumn;
            if (column != null && control.FocusedColumn.AbsoluteIndex != -1 && !column.isNotSelection)
                InvertRowSelection(rowClickEventArgs.RowHandle);
        }


        /// <summary>
        /// Mirrors the grid's selection into the ordered list. Add appends the row if it is new and
        /// Remove deletes it. Refresh, used for bulk changes such as ClearSelection, resets the
        /// list to only the first selected row, or to an empty list when nothing is selected.
        /// </summary>
        void OnSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {

            if (selectionChangedEventArgs.Action == System.ComponentModel.CollectionChangeAction.Add)
            {
                if (!_selectedRowIndexList.Contains(selectionChangedEventArgs.ControllerRow))
                    _selectedRowIndexList.Add(selectionChangedEventArgs.ControllerRow);
            }
            else if (selectionChangedEventArgs.Action == System.ComponentModel.CollectionChangeAction.Remove)
            {
                _selectedRowIndexList.Remove(selectionChangedEventArgs.ControllerRow);
            }
            else if (selectionChangedEventArgs.Action == System.ComponentModel.CollectionChangeAction.Refresh)
            {
                _selectedRowIndexList.Clear();
                if (SelectedRowsCount > 0)
                    _selectedRowIndexList.Add(GetSelectedRows()[0]);
            }
        }

        /// <summary>
        /// Both this override and the focus override below restart the same timer, so a click that
        /// changes both focus and selection still ends in a single delayed event.
        /// </summary>
        protected override void OnSelectionChangedCore(SelectionChangedEventArgs e)
        {
            base.OnSelectionChangedCore(e);
            DoSelectionChangedWithDelay();
        }
        protected override void DoChangeFocusedRowInternal(int newRowHandle, bool updateCurrentRow)
        {
            base.DoChangeFocusedRowInternal(newRowHandle, updateCurrentRow);
            DoSelectionChangedWithDelay();
        }

        /// <summary>
        /// Debounces notifications. With a 500 ms delay and changes at 0, 200 and 400 ms, each call
        /// stops and restarts the timer, so the event fires once at about 900 ms.
        /// </summary>
        private void DoSelectionChangedWithDelay()
        {
            if (SelectionChangeDelay == 0)
            {
                HandleDelayedSelectionChangedTimerTick(this, EventArgs.Empty);
                return;
            }
            if (_delayedSelectionChangedTimer != null)
            {
                _delayedSelectionChangedTimer.Stop();
            }
            // A new timer is made the first time and whenever the delay has changed since the last
            // one was created; the previous timer was already stopped above.
            if (_delayedSelectionChangedTimer == null || _delayedSelectionChangedTimer.Interval != SelectionChangeDelay)
            {
                _delayedSelectionChangedTimer = new System.Windows.Forms.Timer();
                _delayedSelectionChangedTimer.Tick += HandleDelayedSelectionChangedTimerTick;
                _delayedSelectionChangedTimer.Interval = SelectionChangeDelay;
            }
            if (_delayedSelectionChangedTimer != null)
            {
                _delayedSelectionChangedTimer.Start();
            }
        }

        /// <summary>
        /// Builds the find-panel part of the filter. The private find text is wrapped in double
        /// quotes during parsing, so text like abc def is searched as one phrase rather than two
        /// words. The result is stored in the private lastParserResults, and a Contains condition
        /// is built from it. Outside server mode, column field prefixes are added first.
        /// </summary>
        protected override CriteriaOperator ConvertGridFilterToDataFilter(CriteriaOperator criteria)
        {
            string findFilterText = System.Convert.ToString(typeof(ColumnView).InvokeMember("findFilterText",
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, new object[0]));
            if (!string.IsNullOrEmpty(findFilterText))
            {
                typeof(ColumnView).InvokeMember("findFilterText", BindingFlags.Instance | BindingFlags.NonPublic |
                    BindingFlags.SetField, null, this, new object[] { "\"" + findFilterText + "\"" });
            }

            CriteriaOperator findOperator = null;
            FindSearchParserResults findParserResults = null;
            if (!string.IsNullOrEmpty(FindFilterText))
            {
                findParserResults = new FindSearchParser().Parse(FindFilterText, GetFindToColumnsCollection());
                typeof(ColumnView).GetField("lastParserResults", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(this, findParserResults);
                if (!IsServerMode)
                {
                    findParserResults.AppendColumnFieldPrefixes();
                }
                findOperator = DxFtsContainsHelperAlt.Create(findParserResults, FilterCondition.Contains, IsServerMode);
            }
            // Writes back the unquoted text, so the quotes exist only while parsing; this runs
            // even when the text was empty.
            typeof(ColumnView).InvokeMember("findFilterText", BindingFlags.Instance | BindingFlags.NonPublic |
                BindingFlags.SetField, null, this, new object[] { findFilterText });
            // With no find text, findOperator stays null, and the & combination leaves only the
            // grid's own criteria.
            return criteria & findOperator;
        }
        /// <summary>
        /// Stopping the timer first makes each restart produce exactly one event. With a zero delay
        /// this is called directly, while the timer may still be null.
        /// </summary>
        private void HandleDelayedSelectionChangedTimerTick(object sender, EventArgs e)
        {
            if (this._delayedSelectionChangedTimer != null) this._delayedSelectionChangedTimer.Stop();
            if (OnSelectionChangedWithDelay != null)
                OnSelectionChangedWithDelay(this, new SelectionChangedEventArgs());
        }
        protected override string ViewName
        {
            get
            {
                return "RalsarelGridView";
            }
        }
        /// <summary>
        /// Right-clicking a row focuses it before the menu opens, so menu commands act on the row
        /// under the pointer; the selection itself is not changed.
        /// </summary>
        void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs popupMenuShowingEventArgs)
        {
            GridView gridView = sender as GridView;
            if (gridView != null)
            {
                GridHitInfo hitInfo = gridView.CalcHitInfo(popupMenuShowingEventArgs.Point);

                if (hitInfo.InRow)
                {
                    gridView.FocusedRowHandle = hitInfo.RowHandle;
                }
            }
        }


        /// <summary>
        /// Detaches the view's event handlers and the timer's Tick handler before the base dispose
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            KeyDown -= OnKeyDown;
            SelectionChanged -= OnSelectionChanged;
            CustomDrawRowFooter -= gridView1_CustomDrawRowFooter;
            CustomDrawColumnHeader -= OnCustomDrawColumnHeader;
            MouseUp -= OnMouseUp;
            CustomDrawFooterCell -= OnCustomDrawFooterCell;
            if (_delayedSelectionChangedTimer != null)
            {
                _delayedSelectionChangedTimer.Tick -= this.HandleDelayedSelectionChangedTimerTick;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Moves to the next row, clearing the selection and selecting only that row. Past the end
        /// it wraps to row 0 and scrolls it to the top: with RowCount 5 and focus on 4, the index 5
        /// becomes 0. ClearSelection raises a Refresh, which resets the tracked list.
        /// </summary>
        public void SelectPost()
        {
            int rowindex = this.FocusedRowHandle;
            rowindex++;
            if (rowindex >= this.RowCount)
            {
                rowindex = 0;
                this.ClearSelection();
                this.SelectRow(rowindex);
                this.FocusedRowHandle = rowindex;
                this.TopRowIndex = rowindex;
            }
            else
            {
                this.ClearSelection();
                this.SelectRow(rowindex);
                this.FocusedRowHandle = rowindex;
            }
        }
        /// <summary>
        /// Mirror of SelectPost. Before row 0 it wraps to RowCount - 1 and makes that the top row:
        /// with 5 rows and focus on 0, the index -1 becomes 4.
        /// </summary>
        public void SelectPre()
        {
            int rowindex = this.FocusedRowHandle;
            rowindex--;

            if (rowindex < 0)
            {
                rowindex = this.RowCount - 1;
                this.ClearSelection();
                this.SelectRow(rowindex);
                this.FocusedRowHandle = rowindex;
                this.TopRowIndex = rowindex;
            }
            else
            {
                this.ClearSelection();
                this.SelectRow(rowindex);
                this.FocusedRowHandle = rowindex;
            }
        }

        /// <summary>
        /// Supplies the column collection that creates RalsarelGridColumn instances.
        /// </summary>
        protected override GridColumnCollection CreateColumnCollection()
        {
            return new RalsarelGridColumnCollection(this);
        }

        public void CustomBestFit()
        {
        }
        #endregion
    }
    /// <summary>
    /// Column creation is overridden so that every column in this view is an RalsarelGridColumn. The
    /// casts in the click and display-text handlers rely on this.
    /// </summary>
    public class RalsarelGridColumnCollection : GridColumnCollection
    {
        public RalsarelGridColumnCollection(ColumnView view) : base(view) { }
        protected override GridColumn CreateColumn()
        {
            return new RalsarelGridColumn();
        }
    }
}
