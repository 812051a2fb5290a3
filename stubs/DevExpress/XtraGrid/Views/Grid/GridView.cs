// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.CheckedColumnFilterPopup;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>The table view. A row handle is the index of a row as shown (after sorting); the rows are
    /// a snapshot of the GridControl's DataSource, taken again when the source reports a change (or at
    /// EndDataUpdate). Unbound columns keep their values per data row. Drawing goes to the GridControl's
    /// inner DataGridView, which asks this view for every cell value, text and look.</summary>
    public class GridView : ColumnView
    {
        private IList source;
        private IBindingList bindingList;
        private PropertyDescriptorCollection fields = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
        private List<object> rows = new List<object>();
        private volatile bool rowsDirty = true;
        private int refreshPosted;
        private int focusedRow = GridControl.InvalidRowHandle;
        private int shownRowCount = -1;
        private GridColumn sortColumn;
        private ListSortDirection sortDirection;
        private readonly Dictionary<GridColumn, Dictionary<object, object>> unboundValues = new Dictionary<GridColumn, Dictionary<object, object>>();
        private bool syncing;
        private bool columnsDirty = true;
        private int rowHeight = -1;
        private int appliedRowHeight = -1;
        private DrawFocusRectStyle focusRectStyle = DrawFocusRectStyle.CellFocus;
        private List<ColumnFilter> filters = new List<ColumnFilter>();
        private Form filterPopup;

        public GridView()
        {
            OptionsView = new GridOptionsView(this);
            OptionsBehavior = new GridOptionsBehavior(this);
            OptionsSelection = new GridOptionsSelection(this);
            OptionsCustomization = new GridOptionsCustomization(this);
            OptionsMenu = new GridOptionsMenu();
            OptionsHint = new GridOptionsHint();
            Appearance = new GridViewAppearances((s, e) => RequestStyle());
            AppearancePrint = new GridViewPrintAppearances();
        }

        #region settings

        public GridOptionsView OptionsView { get; private set; }

        public GridOptionsBehavior OptionsBehavior { get; private set; }

        public GridOptionsSelection OptionsSelection { get; private set; }

        public GridOptionsCustomization OptionsCustomization { get; private set; }

        public GridOptionsMenu OptionsMenu { get; private set; }

        public GridOptionsHint OptionsHint { get; private set; }

        public GridViewAppearances Appearance { get; private set; }

        public GridViewPrintAppearances AppearancePrint { get; private set; }

        /// <summary>
        /// ApplyStyle does not read this value, so the setter only restyles the grid. DevExpress
        /// draws the focus rectangle around the cell or row that the style names.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle
        {
            get { return focusRectStyle; }
            set { focusRectStyle = value; RequestStyle(); }
        }

        public int FixedLineWidth { get; set; } = 2;

        /// <summary>Height of the data rows in pixels; -1 = the font's height.</summary>
        public int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = value; RequestStyle(); }
        }

        /// <summary>The row filter: conditions on the shown text of columns, joined by And (see ColumnFilter);
        /// "" shows every row. Set by the header filter list and the custom filter dialog.</summary>
        public string ActiveFilterString
        {
            get { return string.Join(" And ", filters); }
            set
            {
                // Each ColumnFilter condition is matched against the row's shown text, which
                // FilterText builds after DisplayFormat and CustomColumnDisplayText. DevExpress
                // filter criteria compare field values by default.
                filters = ColumnFilter.Parse(value);
                rowsDirty = true;
                RefreshView();
            }
        }

        #endregion

        #region events

        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event CustomSummaryExistEventHandler CustomSummaryExists;
        public event ColumnEventHandler ColumnWidthChanged;
        public event EventHandler ColumnPositionChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler RowCountChanged;

        #endregion

        private GridPanel Panel
        {
            get { return GridControl != null && GridControl.MainView == this ? GridControl.Grid : null; }
        }

        #region binding

        internal override void OnGridControlSet()
        {
            OnAttached();
        }

        internal void OnAttached()
        {
            styleApplied = false;
            OnDataSourceChanged();
        }

        internal void OnDetached()
        {
            Unhook();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Unhook();
            base.Dispose(disposing);
        }

        private void Unhook()
        {
            if (bindingList != null) bindingList.ListChanged -= Source_ListChanged;
            bindingList = null;
        }

        /// <summary>Takes the GridControl's DataSource; makes a column per field when the view has none.</summary>
        internal void OnDataSourceChanged()
        {
            Unhook();
            object ds = GridControl == null ? null : GridControl.DataSource;
            IList list = null;
            if (ds is IListSource) list = ((IListSource)ds).GetList();
            else if (ds is IList) list = (IList)ds;
            source = list;
            fields = list == null ? new PropertyDescriptorCollection(new PropertyDescriptor[0]) : ListBindingHelper.GetListItemProperties(list);
            bindingList = list as IBindingList;
            if (bindingList != null) bindingList.ListChanged += Source_ListChanged;
            if (Columns.Count == 0 && list != null) PopulateColumns();
            columnsDirty = true;
            rowsDirty = true;
            RefreshView();
        }

        /// <summary>One shown column per field of the data source, in field order.</summary>
        public void PopulateColumns()
        {
            List<GridColumn> made = new List<GridColumn>();
            foreach (PropertyDescriptor p in fields)
            {
                GridColumn c = new GridColumn();
                c.FieldName = p.Name;
                c.Caption = p.DisplayName;
                c.Name = "col" + p.Name;
                c.VisibleIndex = made.Count;
                made.Add(c);
            }
            Columns.AddRange(made.ToArray());
        }

        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            rowsDirty = true;
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                fields = ListBindingHelper.GetListItemProperties(source);
            }
            if (!IsDataUpdating) PostRefresh();
        }

        internal override Type GetFieldType(string fieldName)
        {
            PropertyDescriptor p = fields.Find(fieldName, false);
            return p == null ? null : p.PropertyType;
        }

        /// <summary>Repaints from the grid's thread (at once when called on it).</summary>
        private void PostRefresh()
        {
            GridPanel p = Panel;
            if (p == null) return;
            if (!p.InvokeRequired)
            {
                RefreshView();
                return;
            }
            if (!p.IsHandleCreated || Interlocked.Exchange(ref refreshPosted, 1) == 1) return;
            try
            {
                p.BeginInvoke(new Action(() => { Interlocked.Exchange(ref refreshPosted, 0); RefreshView(); }));
            }
            catch (InvalidOperationException)
            {
                Interlocked.Exchange(ref refreshPosted, 0);
            }
        }

        private static object RowKey(object row)
        {
            DataRowView drv = row as DataRowView;
            return drv != null ? drv.Row : row;
        }

        /// <summary>Takes the rows again from the source when it has changed, keeping the focused row.</summary>
        private List<object> EnsureRows()
        {
            if (!rowsDirty) return rows;
            rowsDirty = false;
            List<object> old = rows;
            object focusedKey = focusedRow >= 0 && focusedRow < old.Count ? RowKey(old[focusedRow]) : null;
            List<object> list = new List<object>();
            if (source != null)
            {
                foreach (object o in source) list.Add(o);
            }
            if (filters.Count > 0) list = list.Where(r => filters.All(f => f.Matches(FilterText(r, f.Field)))).ToList();
            if (sortColumn != null && Columns.Contains(sortColumn))
            {
                GridColumn sc = sortColumn;
                Func<object, object> key = r => GetValue(r, sc);
                list = (sortDirection == ListSortDirection.Ascending ? list.OrderBy(key, ValueComparer.Instance) : list.OrderByDescending(key, ValueComparer.Instance)).ToList();
            }
            rows = list;
            int newFocus = focusedRow;
            if (focusedKey != null)
            {
                int i = list.FindIndex(r => ReferenceEquals(RowKey(r), focusedKey));
                if (i >= 0) newFocus = i;
            }
            if (list.Count == 0) newFocus = GridControl.InvalidRowHandle;
            else if (newFocus < 0) newFocus = 0;
            else if (newFocus >= list.Count) newFocus = list.Count - 1;
            SetFocusedRow(newFocus, false);
            return list;
        }

        /// <summary>Brings the inner grid to the current rows, columns and settings.</summary>
        private void RefreshView()
        {
            GridPanel p = Panel;
            if (IsDataUpdating) return;
            List<object> list = EnsureRows();
            if (p == null) return;
            if (p.InvokeRequired)
            {
                PostRefresh();
                return;
            }
            if (columnsDirty) SyncColumns();
            if (!styleApplied) ApplyStyle();
            syncing = true;
            try
            {
                SyncRowCount(p, list.Count);
                SyncCurrentCell();
            }
            finally
            {
                syncing = false;
            }
            if (shownRowCount != list.Count)
            {
                bool first = shownRowCount < 0;
                shownRowCount = list.Count;
                if (!first) RowCountChanged?.Invoke(this, EventArgs.Empty);
            }
            FitColumns();
            p.Invalidate();
            GridControl.Footer.Invalidate();
        }

        /// <summary>Gives the inner grid the row count (it can hold rows only while it has columns). Rows are
        /// taken away with no current cell: Mono moves a current cell on each removed row and repaints in between.</summary>
        private void SyncRowCount(GridPanel p, int count)
        {
            if (p.ColumnCount == 0) count = 0;
            if (p.RowCount == count) return;
            if (p.IsCurrentCellInEditMode) p.CancelEdit();
            if (count < p.RowCount) p.CurrentCell = null;
            p.RowCount = count;
        }

        internal override void OnUpdateEnded()
        {
            RefreshView();
        }

        internal override void OnDataUpdateEnded()
        {
            rowsDirty = true;
            GridPanel p = Panel;
            if (p != null && p.InvokeRequired) PostRefresh();
            else RefreshView();
        }

        #endregion

        #region row API

        /// <summary>The number of rows shown.</summary>
        public int RowCount
        {
            get { return EnsureRows().Count; }
        }

        /// <summary>The number of data rows: the stand-in has no group rows, so the rows shown.</summary>
        public int DataRowCount
        {
            get { return EnsureRows().Count; }
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < EnsureRows().Count;
        }

        /// <summary>The row object (a DataRowView for a DataTable source), or null.</summary>
        public object GetRow(int rowHandle)
        {
            List<object> list = EnsureRows();
            return rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            DataRowView drv = row as DataRowView;
            return drv != null ? drv.Row : row as DataRow;
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(FocusedRowHandle);
        }

        /// <summary>The index of the row in the data source (its DataTable row index), or -1.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null) return -1;
            DataRowView drv = row as DataRowView;
            if (drv != null) return drv.Row.Table.Rows.IndexOf(drv.Row);
            return source == null ? -1 : source.IndexOf(row);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn c = Columns[fieldName];
            object row = GetRow(rowHandle);
            if (row == null) return null;
            if (c != null && c.IsUnbound) return GetUnboundValue(rowHandle, row, c);
            return GetFieldValue(row, fieldName);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            object row = GetRow(rowHandle);
            if (row == null) return null;
            if (column.IsUnbound) return GetUnboundValue(rowHandle, row, column);
            return GetFieldValue(row, column.FieldName);
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(FocusedRowHandle, fieldName);
        }

        public object GetFocusedRowCellValue(GridColumn column)
        {
            return GetRowCellValue(FocusedRowHandle, column);
        }

        /// <summary>The cell's text as shown: formatted, then passed through CustomColumnDisplayText.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return "";
            return GetDisplayText(rowHandle, column, GetRowCellValue(rowHandle, column));
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            GridColumn c = Columns[fieldName];
            return c == null ? FormatPlain(GetRowCellValue(rowHandle, fieldName)) : GetRowCellDisplayText(rowHandle, c);
        }

        public string GetFocusedRowCellDisplayText(string fieldName)
        {
            return GetRowCellDisplayText(FocusedRowHandle, fieldName);
        }

        /// <summary>Writes a cell (the data row's field, or the unbound column's kept value) and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn c = Columns[fieldName];
            if (c != null) SetRowCellValue(rowHandle, c, value);
            else SetFieldValue(GetRow(rowHandle), fieldName, value);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null) return;
            if (column.IsUnbound)
            {
                Dictionary<object, object> kept;
                if (!unboundValues.TryGetValue(column, out kept)) unboundValues[column] = kept = new Dictionary<object, object>(ReferenceComparer.Instance);
                kept[RowKey(row)] = value;
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, rowHandle, value, false));
            }
            else
            {
                SetFieldValue(row, column.FieldName, value);
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            InvalidateRow(rowHandle);
        }

        public void SetFocusedRowCellValue(string fieldName, object value)
        {
            SetRowCellValue(FocusedRowHandle, fieldName, value);
        }

        private object GetFieldValue(object row, string fieldName)
        {
            DataRowView drv = row as DataRowView;
            if (drv != null)
            {
                DataRow dr = drv.Row;
                if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached || !dr.Table.Columns.Contains(fieldName)) return null;
                return dr[fieldName];
            }
            PropertyDescriptor p = fields.Find(fieldName, false);
            return p == null ? null : p.GetValue(row);
        }

        private void SetFieldValue(object row, string fieldName, object value)
        {
            if (row == null) return;
            DataRowView drv = row as DataRowView;
            if (drv != null)
            {
                DataColumn dc = drv.Row.Table.Columns[fieldName];
                if (dc != null) drv.Row[dc] = ConvertTo(value, dc.DataType);
                return;
            }
            PropertyDescriptor p = fields.Find(fieldName, false);
            if (p != null && !p.IsReadOnly) p.SetValue(row, ConvertTo(value, p.PropertyType));
        }

        /// <summary>A value in the field's type (null and "" become DBNull for DataTable fields).</summary>
        private static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? (object)DBNull.Value : null;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value) || t == typeof(object)) return value;
            if (t == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            string s = value as string;
            if (s != null && s.Trim().Length == 0) return DBNull.Value;
            if (t.IsEnum) return s != null ? Enum.Parse(t, s) : Enum.ToObject(t, value);
            if (value is IConvertible) return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
            return value;
        }

        private object GetValue(object row, GridColumn column)
        {
            return column.IsUnbound ? GetUnboundValue(rows.IndexOf(row), row, column) : GetFieldValue(row, column.FieldName);
        }

        /// <summary>The kept value of an unbound cell (false for a Boolean column never set), as CustomUnboundColumnData leaves it.</summary>
        private object GetUnboundValue(int rowHandle, object row, GridColumn column)
        {
            object value = null;
            Dictionary<object, object> kept;
            if (!unboundValues.TryGetValue(column, out kept) || !kept.TryGetValue(RowKey(row), out value))
                value = column.UnboundType == UnboundColumnType.Boolean ? (object)false : null;
            CustomColumnDataEventHandler handler = CustomUnboundColumnData;
            if (handler == null) return value;
            CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, rowHandle, value, true);
            handler(this, e);
            return e.Value;
        }

        private string GetDisplayText(int rowHandle, GridColumn column, object value)
        {
            string text;
            if (column.DisplayFormat.FormatType != FormatType.None) text = column.DisplayFormat.GetDisplayText(value);
            else if (column.ColumnEdit != null && column.ColumnEdit.DisplayFormat.FormatType != FormatType.None) text = column.ColumnEdit.DisplayFormat.GetDisplayText(value);
            else text = FormatPlain(value);
            CustomColumnDisplayTextEventHandler handler = CustomColumnDisplayText;
            if (handler == null) return text;
            CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, text);
            handler(this, e);
            return e.DisplayText ?? "";
        }

        private static string FormatPlain(object value)
        {
            return value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        #endregion

        #region focus and selection

        /// <summary>The focused row; GridControl.InvalidRowHandle when there are no rows.</summary>
        public int FocusedRowHandle
        {
            get
            {
                EnsureRows();
                return focusedRow;
            }
            set
            {
                int count = EnsureRows().Count;
                if (value < 0 || value >= count) return;
                SetFocusedRow(value, true);
            }
        }

        private void SetFocusedRow(int handle, bool moveCell)
        {
            if (handle == focusedRow)
            {
                if (moveCell) SyncCurrentCell();
                return;
            }
            int prev = focusedRow;
            focusedRow = handle;
            if (moveCell) SyncCurrentCell();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
        }

        public GridColumn FocusedColumn
        {
            get
            {
                EnsureColumns();
                GridPanel p = Panel;
                return p == null || p.CurrentCell == null ? null : p.Columns[p.CurrentCell.ColumnIndex].Tag as GridColumn;
            }
            set
            {
                GridPanel p = Panel;
                DataGridViewColumn dc = PanelColumn(value);
                if (p == null || dc == null || focusedRow < 0 || focusedRow >= p.RowCount) return;
                syncing = true;
                try
                {
                    p.CurrentCell = p.Rows[focusedRow].Cells[dc.Index];
                }
                finally
                {
                    syncing = false;
                }
            }
        }

        /// <summary>Moves the inner grid's current cell to the focused row.</summary>
        private void SyncCurrentCell()
        {
            GridPanel p = Panel;
            if (p == null || p.InvokeRequired || p.ColumnCount == 0) return;
            if (focusedRow < 0 || focusedRow >= p.RowCount) return;
            if (p.CurrentCell != null && p.CurrentCell.RowIndex == focusedRow) return;
            int col = p.CurrentCell != null ? p.CurrentCell.ColumnIndex : FirstShownColumnIndex(p);
            if (col < 0) return;
            bool was = syncing;
            syncing = true;
            try
            {
                p.CurrentCell = p.Rows[focusedRow].Cells[col];
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                syncing = was;
            }
        }

        private static int FirstShownColumnIndex(DataGridView p)
        {
            DataGridViewColumn c = p.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return c == null ? -1 : c.Index;
        }

        public int SelectedRowsCount
        {
            get { return GetSelectedRows().Length; }
        }

        /// <summary>The selected rows (the focused one when only one row can be selected).</summary>
        public int[] GetSelectedRows()
        {
            GridPanel p = Panel;
            int count = EnsureRows().Count;
            if (p != null && OptionsSelection.MultiSelect)
            {
                SortedSet<int> set = new SortedSet<int>();
                foreach (DataGridViewCell cell in p.SelectedCells) if (cell.RowIndex >= 0 && cell.RowIndex < count) set.Add(cell.RowIndex);
                foreach (DataGridViewRow row in p.SelectedRows) if (row.Index >= 0 && row.Index < count) set.Add(row.Index);
                return set.ToArray();
            }
            return focusedRow >= 0 && focusedRow < count ? new[] { focusedRow } : new int[0];
        }

        /// <summary>Selects the rows from one handle to another.</summary>
        public void SelectRows(int startRowHandle, int endRowHandle)
        {
            GridPanel p = Panel;
            int count = EnsureRows().Count;
            if (!OptionsSelection.MultiSelect || p == null)
            {
                FocusedRowHandle = endRowHandle;
                return;
            }
            for (int i = Math.Max(0, Math.Min(startRowHandle, endRowHandle)); i <= Math.Min(count - 1, Math.Max(startRowHandle, endRowHandle)); i++)
            {
                if (p.SelectionMode == DataGridViewSelectionMode.FullRowSelect) p.Rows[i].Selected = true;
                else foreach (DataGridViewCell cell in p.Rows[i].Cells) cell.Selected = true;
            }
        }

        public void SelectRow(int rowHandle)
        {
            SelectRows(rowHandle, rowHandle);
        }

        /// <summary>The selected cells (cell selection mode), or every shown cell of the selected rows.</summary>
        public GridCell[] GetSelectedCells()
        {
            EnsureColumns();
            GridPanel p = Panel;
            if (p == null) return new GridCell[0];
            List<GridCell> cells = new List<GridCell>();
            foreach (DataGridViewCell cell in p.SelectedCells)
            {
                GridColumn c = p.Columns[cell.ColumnIndex].Tag as GridColumn;
                if (c != null && cell.RowIndex >= 0) cells.Add(new GridCell(cell.RowIndex, c));
            }
            return cells.OrderBy(c => c.RowHandle).ThenBy(c => c.Column.VisibleIndex).ToArray();
        }

        public void SelectCell(int rowHandle, GridColumn column)
        {
            GridPanel p = Panel;
            DataGridViewColumn dc = PanelColumn(column);
            if (p == null || dc == null || rowHandle < 0 || rowHandle >= p.RowCount) return;
            p.Rows[rowHandle].Cells[dc.Index].Selected = true;
        }

        /// <summary>Unselects the cells of the block between two corners (columns by shown position).</summary>
        public void UnSelectCells(int startRowHandle, GridColumn startColumn, int endRowHandle, GridColumn endColumn)
        {
            GridPanel p = Panel;
            if (p == null || startColumn == null || endColumn == null) return;
            int c1 = Math.Min(startColumn.VisibleIndex, endColumn.VisibleIndex), c2 = Math.Max(startColumn.VisibleIndex, endColumn.VisibleIndex);
            int r1 = Math.Max(0, Math.Min(startRowHandle, endRowHandle)), r2 = Math.Min(p.RowCount - 1, Math.Max(startRowHandle, endRowHandle));
            for (int r = r1; r <= r2; r++)
            {
                for (int v = Math.Max(0, c1); v <= c2 && v < Columns.Shown.Count; v++)
                {
                    DataGridViewColumn dc = PanelColumn(Columns.Shown[v]);
                    if (dc != null) p.Rows[r].Cells[dc.Index].Selected = false;
                }
            }
        }

        public void ClearSelection()
        {
            GridPanel p = Panel;
            if (p != null) p.ClearSelection();
        }

        public override void Focus()
        {
            GridPanel p = Panel;
            if (p != null) p.Focus();
        }

        #endregion

        #region grouping (this stand-in never groups)

        /// <summary>
        /// DevExpress gives group rows negative handles and answers true for them here. This stub
        /// has no group rows, so this method is false for every handle, and GetChildRowCount and
        /// GetChildRowHandle give 0 and InvalidRowHandle for any handle.
        /// </summary>
        public bool IsGroupRow(int rowHandle)
        {
            return false;
        }

        public int GetChildRowCount(int rowHandle)
        {
            return 0;
        }

        public int GetChildRowHandle(int rowHandle, int childIndex)
        {
            return GridControl.InvalidRowHandle;
        }

        #endregion

        #region editing

        /// <summary>The value in the open cell editor (the focused cell's value when none is open).</summary>
        public object EditingValue
        {
            get
            {
                GridPanel p = Panel;
                IGridEditor editor = p == null ? null : p.EditingControl as IGridEditor;
                if (editor != null) return editor.EditValue;
                if (p != null && p.EditingControl != null) return p.EditingControl.Text;
                GridColumn c = FocusedColumn;
                return c == null ? null : GetRowCellValue(focusedRow, c);
            }
            set
            {
                GridPanel p = Panel;
                IGridEditor editor = p == null ? null : p.EditingControl as IGridEditor;
                if (editor != null) editor.EditValue = value;
                else if (p != null && p.EditingControl != null) p.EditingControl.Text = FormatPlain(value);
            }
        }

        /// <summary>Writes the open editor's value to the cell.</summary>
        public void PostEditor()
        {
            GridPanel p = Panel;
            if (p != null && !pushing && p.IsCurrentCellInEditMode) p.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private bool pushing;

        public void CloseEditor()
        {
            GridPanel p = Panel;
            if (p != null && p.IsCurrentCellInEditMode) p.EndEdit();
        }

        public void ShowEditor()
        {
            EnsureColumns();
            GridPanel p = Panel;
            if (p != null) p.BeginEdit(true);
        }

        /// <summary>The editor a cell opens with: CustomRowCellEditForEditing may choose another.</summary>
        internal RepositoryItem EditorFor(int rowHandle, GridColumn column)
        {
            return editingItem != null && editingColumn == column ? editingItem : column.ColumnEdit;
        }

        private RepositoryItem editingItem;
        private GridColumn editingColumn;

        internal bool PanelCellBeginEdit(int rowHandle, GridColumn column)
        {
            if (!OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return false;
            editingColumn = column;
            editingItem = column.ColumnEdit;
            CustomRowCellEditEventHandler handler = CustomRowCellEditForEditing;
            if (handler != null)
            {
                CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
                handler(this, e);
                editingItem = e.RepositoryItem;
            }
            return true;
        }

        internal bool IsCheckColumn(GridColumn c)
        {
            return c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && c.ColumnType == typeof(bool));
        }

        private static bool ToBool(object value, RepositoryItemCheckEdit item)
        {
            if (item != null && (item.ValueChecked != null || item.ValueUnchecked != null))
            {
                if (Equals(value, item.ValueChecked)) return true;
                if (Equals(value, item.ValueUnchecked)) return false;
            }
            if (value is bool) return (bool)value;
            string s = value as string;
            bool b;
            if (s != null) return bool.TryParse(s, out b) ? b : s.Trim() == "1";
            if (value is IConvertible && !(value is DBNull)) return Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0m;
            return false;
        }

        #endregion

        #region hit test

        /// <summary>What is under a point given in the GridControl's client coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            EnsureColumns();
            GridPanel p = Panel;
            if (p == null) return new GridHitInfo(GridHitTest.None, GridControl.InvalidRowHandle, null, pt);
            if (GridControl.Footer.Visible && pt.Y >= GridControl.Footer.Top)
                return new GridHitInfo(GridHitTest.Footer, GridControl.InvalidRowHandle, null, pt);
            DataGridView.HitTestInfo hti = p.HitTest(pt.X, pt.Y);
            GridColumn c = hti.ColumnIndex >= 0 && hti.ColumnIndex < p.ColumnCount ? p.Columns[hti.ColumnIndex].Tag as GridColumn : null;
            switch (hti.Type)
            {
                case DataGridViewHitTestType.ColumnHeader:
                    return new GridHitInfo(GridHitTest.Column, GridControl.InvalidRowHandle, c, pt);
                case DataGridViewHitTestType.RowHeader:
                    return new GridHitInfo(GridHitTest.RowIndicator, hti.RowIndex, null, pt);
                case DataGridViewHitTestType.Cell:
                    return new GridHitInfo(GridHitTest.RowCell, hti.RowIndex, c, pt);
                case DataGridViewHitTestType.VerticalScrollBar:
                    return new GridHitInfo(GridHitTest.VScrollBar, GridControl.InvalidRowHandle, null, pt);
                case DataGridViewHitTestType.HorizontalScrollBar:
                    return new GridHitInfo(GridHitTest.HScrollBar, GridControl.InvalidRowHandle, null, pt);
                case DataGridViewHitTestType.None:
                    return new GridHitInfo(p.ClientRectangle.Contains(pt) ? GridHitTest.EmptyRow : GridHitTest.None, GridControl.InvalidRowHandle, null, pt);
            }
            return new GridHitInfo(GridHitTest.None, GridControl.InvalidRowHandle, null, pt);
        }

        public BaseViewInfo GetViewInfo()
        {
            GridViewInfo info = new GridViewInfo();
            GridPanel p = Panel;
            if (p == null) return info;
            foreach (DataGridViewRow r in p.Rows.Cast<DataGridViewRow>().Where(r => r.Displayed))
                info.RowsInfo.Add(new GridRowInfo(r.Index, p.GetRowDisplayRectangle(r.Index, false)));
            return info;
        }

        #endregion

        #region columns and layout

        /// <summary>Fits each shown column to its header and the shown cells.</summary>
        public void BestFitColumns()
        {
            EnsureColumns();
            GridPanel p = Panel;
            if (p == null) return;
            // Only the displayed cells are measured, so rows scrolled out of view do not widen a
            // column. DevExpress measures every row by default.
            p.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            foreach (DataGridViewColumn dc in p.Columns)
            {
                GridColumn c = dc.Tag as GridColumn;
                if (c != null) c.SetWidthFromView(dc.Width);
            }
            FitColumns();
            GridControl.Footer.Invalidate();
        }

        #region column filter

        /// <summary>A cell's shown text, as filters compare it.</summary>
        private string FilterText(object row, string fieldName)
        {
            GridColumn c = Columns[fieldName];
            return c == null ? FormatPlain(GetFieldValue(row, fieldName)) : GetDisplayText(GridControl.InvalidRowHandle, c, GetValue(row, c));
        }

        /// <summary>The column's distinct shown texts over all rows of the source, in value order.</summary>
        private List<string> FilterTexts(GridColumn column)
        {
            List<object> all = source == null ? new List<object>() : source.Cast<object>().ToList();
            return all.OrderBy(r => GetValue(r, column), ValueComparer.Instance).Select(r => FilterText(r, column.FieldName)).Distinct().ToList();
        }

        /// <summary>The filter glyph of a shown column header (client coordinates of the inner grid), or
        /// an empty rectangle when the column has no checked filter list.</summary>
        internal Rectangle FilterButton(DataGridViewColumn dc)
        {
            GridColumn c = dc.Tag as GridColumn;
            if (c == null || !OptionsCustomization.AllowFilter || c.OptionsFilter.FilterPopupMode != FilterPopupMode.CheckedList) return Rectangle.Empty;
            Rectangle r = Panel.GetCellDisplayRectangle(dc.Index, -1, false);
            // Left of the 4-pixel band where a press starts a width drag.
            return r.Width < 30 ? Rectangle.Empty : new Rectangle(r.Right - 18, r.Top + (r.Height - 12) / 2, 12, 12);
        }

        /// <summary>Draws a down arrow in each filterable header, highlighted while its column is filtered.</summary>
        internal void PanelPaintFilterButtons(Graphics g)
        {
            foreach (DataGridViewColumn dc in Panel.Columns)
            {
                Rectangle b = FilterButton(dc);
                if (b.IsEmpty) continue;
                bool active = filters.Any(f => f.Field == ((GridColumn)dc.Tag).FieldName);
                g.FillPolygon(active ? SystemBrushes.Highlight : SystemBrushes.ControlDarkDark, new[] { new Point(b.Left + 2, b.Top + 4), new Point(b.Right - 2, b.Top + 4), new Point(b.Left + b.Width / 2, b.Bottom - 3) });
            }
        }

        /// <summary>Replaces the column's conditions by one (none when null) and shows the rows again.</summary>
        private void SetColumnFilter(GridColumn column, ColumnFilter filter)
        {
            List<ColumnFilter> list = filters.Where(f => f.Field != column.FieldName).ToList();
            if (filter != null) list.Add(filter);
            ActiveFilterString = string.Join(" And ", list);
        }

        /// <summary>The checked filter list of a column: its distinct shown texts, checked where the filter
        /// lets them through. ShowFilterPopupCheckedListBox handlers may add items; the CheckedComboBoxEdit's
        /// Popup is raised with the window; OK filters on the checked texts.</summary>
        private void ShowFilterPopup(GridColumn column, Point location)
        {
            ColumnFilter current = filters.FirstOrDefault(f => f.Field == column.FieldName);
            List<CheckedListBoxItem> values = new List<CheckedListBoxItem>();
            foreach (string text in FilterTexts(column))
                values.Add(new CheckedListBoxItem(text) { CheckState = current == null || current.Matches(text) ? CheckState.Checked : CheckState.Unchecked });
            CheckedComboBoxEdit edit = new CheckedComboBoxEdit();
            foreach (CheckedListBoxItem item in values) edit.Items.Add(item);
            RaiseShowFilterPopupCheckedListBox(new FilterPopupCheckedListBoxEventArgs(column, edit));
            using (FilterCheckedPopupContainerForm popup = new FilterCheckedPopupContainerForm(edit, values))
            {
                popup.Location = Panel.PointToScreen(location);
                edit.RaisePopup(popup);
                filterPopup = popup;
                try
                {
                    if (popup.ShowDialog(GridControl.FindForm()) != DialogResult.OK) return;
                }
                finally
                {
                    filterPopup = null;
                }
            }
            List<string> chosen = values.Where(v => v.CheckState == CheckState.Checked).Select(v => v.ToString()).ToList();
            SetColumnFilter(column, chosen.Count == values.Count ? null : new ColumnFilter(column.FieldName, "In", chosen));
        }

        /// <summary>Opens the custom filter dialog of a column (over its filter list when that is open, which
        /// then closes); OK sets the column's condition.</summary>
        public void ShowCustomFilterDialog(GridColumn column)
        {
            if (column == null) return;
            using (CustomFilterDialog dialog = new CustomFilterDialog(column.HeaderText, filters.FirstOrDefault(f => f.Field == column.FieldName), FilterTexts(column)))
            {
                if (dialog.ShowDialog((IWin32Window)filterPopup ?? GridControl.FindForm()) != DialogResult.OK) return;
                if (filterPopup != null) filterPopup.DialogResult = DialogResult.Cancel;
                SetColumnFilter(column, dialog.Filter(column.FieldName));
            }
        }

        #endregion

        /// <summary>Column set or order changed: the inner grid's columns are rebuilt once, on the next
        /// turn of the grid's message loop (or at once when something needs them).</summary>
        internal override void OnColumnsChanged()
        {
            columnsDirty = true;
            GridPanel p = Panel;
            if (p == null || syncing || columnsPosted || !p.IsHandleCreated) return;
            columnsPosted = true;
            p.BeginInvoke(new Action(() =>
            {
                columnsPosted = false;
                EnsureColumns();
            }));
        }

        private bool columnsPosted;

        private void EnsureColumns()
        {
            GridPanel p = Panel;
            if (p != null && columnsDirty && !syncing && !p.InvokeRequired) SyncColumns();
        }

        internal void OnPanelHandleCreated()
        {
            RefreshView();
        }

        internal override void OnColumnChanged(GridColumn column)
        {
            DataGridViewColumn dc = PanelColumn(column);
            if (dc != null && !dc.DataGridView.InvokeRequired) ApplyColumn(column, dc);
        }

        internal override void OnColumnWidthSet(GridColumn column)
        {
            DataGridViewColumn dc = PanelColumn(column);
            if (dc != null && !dc.DataGridView.InvokeRequired) ApplyWidth(column, dc);
            if (GridControl != null) GridControl.Footer.Invalidate();
        }

        /// <summary>The column's Width; with ColumnAutoWidth the shown columns share the view's width instead.</summary>
        private void ApplyWidth(GridColumn c, DataGridViewColumn dc)
        {
            if (OptionsView.ColumnAutoWidth)
            {
                FitColumns();
                return;
            }
            bool was = syncing;
            syncing = true;
            try
            {
                if (dc.Width != c.Width) dc.Width = c.Width;
            }
            finally
            {
                syncing = was;
            }
        }

        /// <summary>With ColumnAutoWidth: gives each shown column a share of the view's width in proportion to its Width.</summary>
        internal void FitColumns()
        {
            GridPanel p = Panel;
            if (p == null || !OptionsView.ColumnAutoWidth || p.ColumnCount == 0) return;
            int total = p.ClientSize.Width - (p.RowHeadersVisible ? p.RowHeadersWidth : 0) - (p.VerticalScrollVisible ? SystemInformation.VerticalScrollBarWidth : 0) - 2;
            List<DataGridViewColumn> shown = p.Columns.Cast<DataGridViewColumn>().Where(dc => dc.Visible && dc.Tag is GridColumn).ToList();
            double sum = shown.Sum(dc => (double)((GridColumn)dc.Tag).Width);
            if (total <= 0 || sum <= 0) return;
            bool was = syncing;
            syncing = true;
            try
            {
                int left = total;
                for (int i = 0; i < shown.Count; i++)
                {
                    int w = i == shown.Count - 1 ? left : (int)(total * ((GridColumn)shown[i].Tag).Width / sum);
                    w = Math.Max(shown[i].MinimumWidth, w);
                    left -= w;
                    if (shown[i].Width != w) shown[i].Width = w;
                }
            }
            finally
            {
                syncing = was;
            }
            GridControl.Footer.Invalidate();
        }

        internal override void OnSummaryChanged()
        {
            if (GridControl != null) GridControl.Footer.Invalidate();
        }

        private DataGridViewColumn PanelColumn(GridColumn column)
        {
            EnsureColumns();
            GridPanel p = Panel;
            if (p == null || column == null) return null;
            foreach (DataGridViewColumn dc in p.Columns) if (dc.Tag == column) return dc;
            return null;
        }

        /// <summary>Makes the inner grid's columns the shown columns, in their order.</summary>
        private void SyncColumns()
        {
            GridPanel p = Panel;
            if (p == null) return;
            columnsDirty = false;
            bool was = syncing;
            syncing = true;
            try
            {
                if (p.IsCurrentCellInEditMode) p.CancelEdit();
                p.Columns.Clear();
                foreach (GridColumn c in Columns.Shown)
                {
                    DataGridViewColumn dc;
                    if (IsCheckColumn(c)) dc = new DataGridViewCheckBoxColumn { ThreeState = false };
                    else dc = new DataGridViewColumn(new EditorCell());
                    dc.Tag = c;
                    dc.Name = c.Name.Length > 0 ? c.Name : c.FieldName;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    p.Columns.Add(dc);
                    ApplyColumn(c, dc);
                    ApplyWidth(c, dc);
                }
                SyncRowCount(p, EnsureRows().Count);
                if (sortColumn != null)
                {
                    DataGridViewColumn sc = PanelColumn(sortColumn);
                    if (sc != null) sc.HeaderCell.SortGlyphDirection = sortDirection == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                }
            }
            finally
            {
                syncing = was;
            }
            SyncCurrentCell();
            p.Invalidate();
            GridControl.Footer.Invalidate();
        }

        private void ApplyColumn(GridColumn c, DataGridViewColumn dc)
        {
            bool was = syncing;
            syncing = true;
            try
            {
                dc.HeaderText = c.OptionsColumn.ShowCaption ? c.HeaderText : "";
                dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                dc.Frozen = c.Fixed == FixedStyle.Left;
                DataGridViewContentAlignment? a = ToAlignment(c.AppearanceCell.TextOptions.HAlignment);
                if (a.HasValue) dc.DefaultCellStyle.Alignment = a.Value;
                ApplyAppearance(c.AppearanceCell, dc.DefaultCellStyle, false);
                DataGridViewContentAlignment? h = ToAlignment(c.AppearanceHeader.TextOptions.HAlignment);
                if (h.HasValue) dc.HeaderCell.Style.Alignment = h.Value;
                ApplyAppearance(c.AppearanceHeader, dc.HeaderCell.Style, false);
            }
            finally
            {
                syncing = was;
            }
        }

        private static DataGridViewContentAlignment? ToAlignment(HorzAlignment a)
        {
            switch (a)
            {
                case HorzAlignment.Near: return DataGridViewContentAlignment.MiddleLeft;
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
            }
            return null;
        }

        /// <summary>Copies the set values of an appearance into a cell style.</summary>
        private static void ApplyAppearance(AppearanceObject a, DataGridViewCellStyle s, bool alignment)
        {
            // Only back color, fore color, font and, when asked, alignment are copied. BackColor2
            // and GradientMode are left out, so a gradient that DevExpress would draw shows here
            // as the flat BackColor, and only when it is opaque.
            if (a.Options.UseBackColor && a.BackColor != Color.Empty && a.BackColor.A == 255) s.BackColor = a.BackColor;
            if (a.Options.UseForeColor && a.ForeColor != Color.Empty && a.ForeColor.A == 255) s.ForeColor = a.ForeColor;
            if (a.Options.UseFont) s.Font = a.Font;
            if (alignment)
            {
                DataGridViewContentAlignment? al = ToAlignment(a.TextOptions.HAlignment);
                if (al.HasValue) s.Alignment = al.Value;
            }
        }

        internal void PanelColumnWidthChanged(DataGridViewColumn dc)
        {
            GridColumn c = dc.Tag as GridColumn;
            if (c == null) return;
            GridControl.Footer.Invalidate();
            // The shares FitColumns hands out leave Width as set; a width the user drags is kept.
            if (syncing) return;
            c.SetWidthFromView(dc.Width);
            // Mono applies a dragged width in OnMouseUp, when no button is down any more.
            if (Control.MouseButtons != MouseButtons.None || Panel.InMouseUp) ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(c));
            if (OptionsView.ColumnAutoWidth && dc.DataGridView.IsHandleCreated) dc.DataGridView.BeginInvoke(new Action(FitColumns));
        }

        /// <summary>The user dragged a header onto another: the column takes that one's place among the shown
        /// columns (the inner grid's columns are made again in the new order).</summary>
        internal void PanelColumnMoved(DataGridViewColumn moved, DataGridViewColumn target)
        {
            GridColumn c = moved.Tag as GridColumn, to = target.Tag as GridColumn;
            if (c == null || to == null) return;
            c.VisibleIndex = to.VisibleIndex;
            ColumnPositionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A header click opens the column's filter list when on its glyph; otherwise it sorts by
        /// that column (again: the other way). The point is in the inner grid's client coordinates.</summary>
        internal void PanelHeaderClick(int columnIndex, Point point)
        {
            GridPanel p = Panel;
            GridColumn c = p.Columns[columnIndex].Tag as GridColumn;
            Rectangle button = FilterButton(p.Columns[columnIndex]);
            if (button.Contains(point))
            {
                ShowFilterPopup(c, new Point(button.Left, button.Bottom));
                return;
            }
            if (c == null || !OptionsCustomization.AllowSort || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            if (sortColumn == c) sortDirection = sortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            else
            {
                sortColumn = c;
                sortDirection = ListSortDirection.Ascending;
            }
            foreach (DataGridViewColumn dc in p.Columns) dc.HeaderCell.SortGlyphDirection = SortOrder.None;
            p.Columns[columnIndex].HeaderCell.SortGlyphDirection = sortDirection == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            rowsDirty = true;
            RefreshView();
        }

        #endregion

        #region style

        /// <summary>Applies the view's settings to the inner grid (on the grid's thread).</summary>
        internal void RequestStyle()
        {
            GridPanel p = Panel;
            if (p == null || p.InvokeRequired) return;
            ApplyStyle();
            p.Invalidate();
        }

        /// <summary>Sets an inner grid property only when it differs (the grid lays itself out again on each set).</summary>
        private static void Set<T>(T current, T value, Action<T> set)
        {
            if (!Equals(current, value)) set(value);
        }

        private bool styleApplied;

        private void ApplyStyle()
        {
            styleApplied = true;
            GridPanel p = Panel;
            if (p == null) return;
            bool was = syncing;
            syncing = true;
            try
            {
                Set(p.RowHeadersVisible, OptionsView.ShowIndicator, v => p.RowHeadersVisible = v);
                Set(p.ReadOnly, !OptionsBehavior.Editable, v => p.ReadOnly = v);
                // Every mode other than Click maps to EditOnKeystrokeOrF2, so a mouse click never
                // opens the editor in those modes. In DevExpress, the Default, MouseDown and
                // MouseUp modes open it on a mouse press or release.
                DataGridViewEditMode mode = OptionsBehavior.EditorShowMode == EditorShowMode.Click ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2;
                if (p.EditMode != mode && !p.IsCurrentCellInEditMode) p.EditMode = mode;
                Set(p.MultiSelect, OptionsSelection.MultiSelect, v => p.MultiSelect = v);
                DataGridViewSelectionMode sel = OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect
                    ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                if (p.SelectionMode != sel) p.SelectionMode = sel;
                Set(p.AllowUserToOrderColumns, OptionsCustomization.AllowColumnMoving, v => p.AllowUserToOrderColumns = v);
                Set(p.AllowUserToResizeColumns, OptionsCustomization.AllowColumnResizing, v => p.AllowUserToResizeColumns = v);

                DataGridViewCellStyle s = p.DefaultCellStyle;
                s.BackColor = SystemColors.Window;
                s.ForeColor = SystemColors.WindowText;
                ApplyAppearance(Appearance.Row, s, true);
                AppearanceObject focused = Appearance.FocusedRow;
                s.SelectionBackColor = focused.Options.UseBackColor && focused.BackColor.A == 255 ? focused.BackColor : SystemColors.Highlight;
                s.SelectionForeColor = focused.Options.UseForeColor && focused.ForeColor.A == 255 ? focused.ForeColor : SystemColors.HighlightText;
                Set(p.BackgroundColor, Appearance.Empty.Options.UseBackColor && Appearance.Empty.BackColor.A == 255 ? Appearance.Empty.BackColor : SystemColors.Window, v => p.BackgroundColor = v);

                AppearanceObject header = Appearance.HeaderPanel;
                Set(p.EnableHeadersVisualStyles, !(header.Options.UseBackColor || header.Options.UseForeColor), v => p.EnableHeadersVisualStyles = v);
                ApplyAppearance(header, p.ColumnHeadersDefaultCellStyle, true);
                Font headerFont = p.ColumnHeadersDefaultCellStyle.Font ?? p.Font;
                Set(p.ColumnHeadersHeight, Math.Max(24, headerFont.Height + 8), v => p.ColumnHeadersHeight = v);

                bool h = OptionsView.ShowHorizontalLines != DefaultBoolean.False, v = OptionsView.ShowVerticalLines != DefaultBoolean.False;
                Set(p.CellBorderStyle, h && v ? DataGridViewCellBorderStyle.Single : h ? DataGridViewCellBorderStyle.SingleHorizontal
                    : v ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None, b => p.CellBorderStyle = b);
                AppearanceObject line = Appearance.HorzLine.Options.UseBackColor ? Appearance.HorzLine : Appearance.VertLine;
                Set(p.GridColor, line.Options.UseBackColor && line.BackColor.A == 255 ? line.BackColor : SystemColors.ControlDark, v => p.GridColor = v);

                int height = rowHeight > 0 ? rowHeight : Math.Max(20, s.Font == null ? 20 : s.Font.Height + 8); // under Mono a CJK text taller than the cell is not drawn
                if (height != appliedRowHeight)
                {
                    appliedRowHeight = height;
                    p.RowTemplate.Height = height;
                    if (p.RowCount > 0)
                    {
                        int n = p.RowCount;
                        SyncRowCount(p, 0);
                        SyncRowCount(p, n);
                        SyncCurrentCell();
                    }
                }
                GridControl.Footer.Visible = OptionsView.ShowFooter;
                GridControl.Footer.Height = height + 4;
            }
            finally
            {
                syncing = was;
            }
            FitColumns();
        }

        #endregion

        #region inner grid callbacks

        internal void PanelCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            GridColumn c = Panel.Columns[e.ColumnIndex].Tag as GridColumn;
            List<object> list = rows;
            if (c == null || IsDataUpdating || e.RowIndex >= list.Count) return;
            object value = GetRowCellValue(e.RowIndex, c);
            e.Value = IsCheckColumn(c) ? ToBool(value, c.ColumnEdit as RepositoryItemCheckEdit) : value;
        }

        internal void PanelCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            GridColumn c = Panel.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || syncing || pushing) return;
            object value = e.Value;
            RepositoryItem item = EditorFor(e.RowIndex, c);
            RepositoryItemCheckEdit check = IsCheckColumn(c) ? item as RepositoryItemCheckEdit : null;
            if (IsCheckColumn(c))
            {
                bool b = value is CheckState ? (CheckState)value == CheckState.Checked : ToBool(value, null);
                value = check != null ? (b ? check.ValueChecked : check.ValueUnchecked) : b;
            }
            // The inner grid posts again on every commit; an unchanged value is not a change.
            if (ValueComparer.Instance.Compare(GetRowCellValue(e.RowIndex, c), value) == 0 && !(value is string && GetRowCellValue(e.RowIndex, c) is DBNull)) return;
            pushing = true;
            try
            {
                SetRowCellValue(e.RowIndex, c, value);
                // PostEditor from an EditValueChanged handler finds the value already posted.
                if (check != null) check.RaiseEditValueChanged(this);
            }
            finally
            {
                pushing = false;
            }
        }

        /// <summary>Text and look of a data cell: row, odd/even and column looks, then RowStyle,
        /// RowCellStyle and CustomDrawCell handlers.</summary>
        internal void PanelCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            GridPanel p = Panel;
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || IsDataUpdating) return;
            GridColumn c = p.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || e.RowIndex >= rows.Count) return;
            int h = e.RowIndex;
            object value = IsCheckColumn(c) ? e.Value : GetRowCellValue(h, c);
            if (!IsCheckColumn(c))
            {
                e.Value = GetDisplayText(h, c, value);
                e.FormattingApplied = true;
            }
            DataGridViewCellStyle s = e.CellStyle;
            if (OptionsView.EnableAppearanceEvenRow && h % 2 == 0) ApplyAppearance(Appearance.EvenRow, s, false);
            if (OptionsView.EnableAppearanceOddRow && h % 2 == 1) ApplyAppearance(Appearance.OddRow, s, false);
            ApplyAppearance(c.AppearanceCell, s, true);
            // RowStyle is raised again for every cell of the row, each time with a new
            // AppearanceObject. DevExpress raises it once per row.
            if (RowStyle != null)
            {
                AppearanceObject ra = new AppearanceObject();
                RowStyle(this, new RowStyleEventArgs(h, ra));
                ApplyAppearance(ra, s, true);
            }
            if (RowCellStyle != null)
            {
                AppearanceObject ca = new AppearanceObject();
                RowCellStyle(this, new RowCellStyleEventArgs(h, c, value, ca));
                ApplyAppearance(ca, s, true);
            }
            // The handler gets a GraphicsCache built on no Graphics, and its Handled flag is never
            // read: only the look left in its Appearance and its DisplayText are used. In
            // DevExpress, the handler paints the cell itself, and Handled stops the default
            // painting.
            if (CustomDrawCell != null)
            {
                AppearanceObject da = new AppearanceObject();
                using (GraphicsCache cache = new GraphicsCache(null))
                {
                    RowCellCustomDrawEventArgs de = new RowCellCustomDrawEventArgs(cache, p.GetCellDisplayRectangle(e.ColumnIndex, h, false), da, h, c, value, e.Value as string);
                    CustomDrawCell(this, de);
                    if (!IsCheckColumn(c) && de.DisplayText != null) e.Value = de.DisplayText;
                }
                ApplyAppearance(da, s, true);
            }
        }

        /// <summary>Header cells go to CustomDrawColumnHeader, row headers to CustomDrawRowIndicator.</summary>
        internal void PanelCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            GridPanel p = Panel;
            if (e.RowIndex == -1 && e.ColumnIndex >= 0 && CustomDrawColumnHeader != null)
            {
                GridColumn c = p.Columns[e.ColumnIndex].Tag as GridColumn;
                AppearanceObject a = CopyOf(Appearance.HeaderPanel);
                if (c != null) Merge(c.AppearanceHeader, a);
                using (GraphicsCache cache = new GraphicsCache(e.Graphics))
                {
                    ColumnHeaderCustomDrawEventArgs args = new ColumnHeaderCustomDrawEventArgs(cache, e.CellBounds, a, c);
                    if (c != null && c.OptionsColumn.ShowCaption) args.Info.InnerElements.Add(c.HeaderText);
                    CustomDrawColumnHeader(this, args);
                    if (args.Handled) e.Handled = true;
                }
            }
            else if (e.ColumnIndex == -1 && e.RowIndex >= 0 && CustomDrawRowIndicator != null)
            {
                using (GraphicsCache cache = new GraphicsCache(e.Graphics))
                {
                    RowIndicatorCustomDrawEventArgs args = new RowIndicatorCustomDrawEventArgs(cache, e.CellBounds, CopyOf(Appearance.HeaderPanel), e.RowIndex);
                    CustomDrawRowIndicator(this, args);
                    if (args.Handled) e.Handled = true;
                }
            }
        }

        private static AppearanceObject CopyOf(AppearanceObject a)
        {
            AppearanceObject copy = new AppearanceObject();
            Merge(a, copy);
            return copy;
        }

        private static void Merge(AppearanceObject from, AppearanceObject to)
        {
            if (from.Options.UseBackColor) to.BackColor = from.BackColor;
            if (from.BackColor2 != Color.Empty) to.BackColor2 = from.BackColor2;
            if (from.Options.UseForeColor) to.ForeColor = from.ForeColor;
            if (from.Options.UseFont) to.Font = from.Font;
            if (from.TextOptions.HAlignment != HorzAlignment.Default) to.TextOptions.HAlignment = from.TextOptions.HAlignment;
            to.GradientMode = from.GradientMode;
        }

        /// <summary>With no rows, CustomDrawEmptyForeground may draw on the empty area under the headers.</summary>
        internal void PanelPaintEmpty(Graphics g)
        {
            GridPanel p = Panel;
            if (CustomDrawEmptyForeground == null || EnsureRows().Count > 0) return;
            int top = p.ColumnHeadersVisible ? p.ColumnHeadersHeight : 0;
            Rectangle bounds = new Rectangle(0, top, p.ClientSize.Width, Math.Max(0, p.ClientSize.Height - top));
            using (GraphicsCache cache = new GraphicsCache(g))
                CustomDrawEmptyForeground(this, new CustomDrawEventArgs(cache, bounds, CopyOf(Appearance.Empty)));
        }

        internal void PanelCurrentCellChanged()
        {
            GridPanel p = Panel;
            if (syncing || p.CurrentCell == null) return;
            int row = p.CurrentCell.RowIndex;
            if (row >= 0 && row < EnsureRows().Count) SetFocusedRow(row, false);
        }

        private int lastPress;

        /// <summary>A press in the grid: the view's MouseDown, then RowCellClick and RowClick over a row.</summary>
        internal void PanelMouseDown(MouseEventArgs e)
        {
            // Mono resets its click count only on the button-up, which a dialog opened by a double-click takes;
            // a press long after the last one is a single click.
            if (e.Clicks > 1 && Environment.TickCount - lastPress > SystemInformation.DoubleClickTime) e = new MouseEventArgs(e.Button, 1, e.X, e.Y, e.Delta);
            lastPress = Environment.TickCount;
            RaiseMouseDown(e);
            // A row handler may open a modal dialog (double-click edits); Mono would keep the mouse captured by the grid.
            Panel.Capture = false;
            GridHitInfo hit = CalcHitInfo(e.Location);
            if (hit.InRowCell && RowCellClick != null)
                RowCellClick(this, new RowCellClickEventArgs(e, hit.RowHandle, hit.Column, GetRowCellValue(hit.RowHandle, hit.Column)));
            if (hit.InRow && RowClick != null)
                RowClick(this, new RowClickEventArgs(e, hit.RowHandle));
        }

        private void InvalidateRow(int rowHandle)
        {
            GridPanel p = Panel;
            if (p == null || p.InvokeRequired || IsLocked) return;
            if (rowHandle >= 0 && rowHandle < p.RowCount) p.InvalidateRow(rowHandle);
            GridControl.Footer.Invalidate();
        }

        #endregion

        #region footer

        /// <summary>Draws each shown column's summaries under it.</summary>
        internal void PaintFooter(Graphics g, Rectangle bounds)
        {
            GridPanel p = Panel;
            AppearanceObject a = Appearance.FooterPanel;
            using (Brush back = new SolidBrush(a.Options.UseBackColor && a.BackColor.A == 255 ? a.BackColor : SystemColors.Control))
                g.FillRectangle(back, bounds);
            g.DrawLine(SystemPens.ControlDark, bounds.Left, bounds.Top, bounds.Right, bounds.Top);
            if (p == null || IsDataUpdating) return;
            Color fore = a.Options.UseForeColor && a.ForeColor.A == 255 ? a.ForeColor : SystemColors.ControlText;
            foreach (DataGridViewColumn dc in p.Columns)
            {
                GridColumn c = dc.Tag as GridColumn;
                if (c == null || c.Summary.Count == 0) continue;
                Rectangle r = p.GetColumnDisplayRectangle(dc.Index, false);
                if (r.Width <= 0) continue;
                List<string> texts = new List<string>();
                foreach (GridColumnSummaryItem item in c.Summary)
                {
                    if (CustomSummaryExists != null)
                    {
                        CustomSummaryExistEventArgs ce = new CustomSummaryExistEventArgs(item);
                        CustomSummaryExists(this, ce);
                        if (!ce.Exists) continue;
                    }
                    texts.Add(GetSummaryText(c, item));
                }
                Rectangle cell = new Rectangle(r.X + 2, bounds.Top + 2, r.Width - 4, bounds.Height - 4);
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
                HorzAlignment al = c.AppearanceCell.TextOptions.HAlignment;
                flags |= al == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : al == HorzAlignment.Near ? TextFormatFlags.Left : TextFormatFlags.Right;
                TextRenderer.DrawText(g, string.Join(" ", texts), a.Font, cell, fore, flags);
            }
        }

        /// <summary>A summary over the shown rows, put through its DisplayFormat.</summary>
        internal string GetSummaryText(GridColumn column, GridColumnSummaryItem item)
        {
            object result = GetSummaryValue(column, item);
            if (result == null) return "";
            string format = item.DisplayFormat;
            if (string.IsNullOrEmpty(format)) return Convert.ToString(result, CultureInfo.CurrentCulture);
            try
            {
                if (format.Contains("{0")) return string.Format(CultureInfo.CurrentCulture, format, result);
                IFormattable f = result as IFormattable;
                return f != null ? f.ToString(format, CultureInfo.CurrentCulture) : result.ToString();
            }
            catch (FormatException)
            {
                return Convert.ToString(result, CultureInfo.CurrentCulture);
            }
        }

        private object GetSummaryValue(GridColumn column, GridColumnSummaryItem item)
        {
            GridColumn field = string.IsNullOrEmpty(item.FieldName) ? column : (Columns[item.FieldName] ?? column);
            List<object> list = EnsureRows();
            List<object> values = new List<object>();
            for (int i = 0; i < list.Count; i++)
            {
                object v = GetRowCellValue(i, field);
                if (v != null && !(v is DBNull)) values.Add(v);
            }
            if (item.SummaryType == SummaryItemType.Count) return values.Count;
            List<decimal> numbers = new List<decimal>();
            foreach (object v in values)
            {
                decimal d;
                if (v is IConvertible && !(v is string) && !(v is DateTime)) numbers.Add(Convert.ToDecimal(v, CultureInfo.InvariantCulture));
                else if (decimal.TryParse(Convert.ToString(v, CultureInfo.CurrentCulture), NumberStyles.Any, CultureInfo.CurrentCulture, out d)) numbers.Add(d);
            }
            switch (item.SummaryType)
            {
                case SummaryItemType.Sum: return numbers.Sum();
                case SummaryItemType.Average: return numbers.Count == 0 ? (object)null : numbers.Average();
                case SummaryItemType.Min:
                    if (numbers.Count == values.Count && numbers.Count > 0) return numbers.Min();
                    return values.Count == 0 ? null : values.OrderBy(v => v, ValueComparer.Instance).First();
                case SummaryItemType.Max:
                    if (numbers.Count == values.Count && numbers.Count > 0) return numbers.Max();
                    return values.Count == 0 ? null : values.OrderBy(v => v, ValueComparer.Instance).Last();
            }
            // Any summary type other than Sum, Average, Min, Max and Count gives null here and
            // shows as empty text. In DevExpress, a Custom summary takes its value from the
            // CustomSummaryCalculate event.
            return null;
        }

        #endregion

        /// <summary>Orders cell values: empty first, then numbers by value, then text.</summary>
        private class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                bool xe = x == null || x is DBNull, ye = y == null || y is DBNull;
                if (xe || ye) return xe == ye ? 0 : xe ? -1 : 1;
                decimal dx, dy;
                if (TryNumber(x, out dx) && TryNumber(y, out dy)) return dx.CompareTo(dy);
                if (x.GetType() == y.GetType() && x is IComparable) return ((IComparable)x).CompareTo(y);
                return string.Compare(Convert.ToString(x, CultureInfo.CurrentCulture), Convert.ToString(y, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
            }

            private static bool TryNumber(object v, out decimal d)
            {
                d = 0m;
                if (v is string || v is DateTime || v is bool || !(v is IConvertible)) return false;
                try
                {
                    d = Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                    return true;
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                {
                    return false;
                }
            }
        }

        private class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
