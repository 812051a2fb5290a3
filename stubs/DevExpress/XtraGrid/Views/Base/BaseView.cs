// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    /// <summary>A way of showing the rows of a GridControl. Holds the grid link, update locks and the
    /// mouse/focus events (raised with the view as sender).</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int updateCount;
        private int dataUpdateCount;

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
                else if (value != null && value.MainView == this) OnGridControlSet();
            }
        }

        internal virtual void OnGridControlSet()
        {
        }

        public string Name { get; set; } = "";

        public string PaintStyleName { get; set; } = "";

        public BorderStyles BorderStyle { get; set; }

        /// <summary>Stops repainting until EndUpdate.</summary>
        public virtual void BeginUpdate()
        {
            updateCount++;
        }

        /// <summary>Repaints with the current data and settings.</summary>
        public virtual void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0) OnUpdateEnded();
        }

        internal bool IsLocked
        {
            get { return updateCount > 0 || IsDataUpdating; }
        }

        /// <summary>Stops reading the data source (it may be changed from another thread until EndDataUpdate).</summary>
        public virtual void BeginDataUpdate()
        {
            Interlocked.Increment(ref dataUpdateCount);
        }

        /// <summary>Reads the data source again and repaints; call on the grid's thread.</summary>
        public virtual void EndDataUpdate()
        {
            if (Interlocked.Decrement(ref dataUpdateCount) <= 0)
            {
                Interlocked.Exchange(ref dataUpdateCount, 0);
                OnDataUpdateEnded();
            }
        }

        internal bool IsDataUpdating
        {
            get { return Volatile.Read(ref dataUpdateCount) > 0; }
        }

        internal virtual void OnUpdateEnded()
        {
        }

        internal virtual void OnDataUpdateEnded()
        {
        }

        /// <summary>
        /// This stub leaves Focus empty, so calling it moves no input focus. In DevExpress,
        /// BaseView.Focus gives input focus to the view.
        /// </summary>
        public virtual void Focus()
        {
        }

        public event EventHandler Click;

        public event EventHandler DoubleClick;

        public event MouseEventHandler MouseDown;

        public event MouseEventHandler MouseUp;

        public event MouseEventHandler MouseMove;

        public event EventHandler GotFocus;

        public event EventHandler LostFocus;

        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }

        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }

        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }

        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }

        internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }

        internal void RaiseGotFocus() { GotFocus?.Invoke(this, EventArgs.Empty); }

        internal void RaiseLostFocus() { LostFocus?.Invoke(this, EventArgs.Empty); }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }

    /// <summary>A view made of columns (GridView is the one used).</summary>
    public class ColumnView : BaseView
    {
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }

        /// <summary>Raised before a column's checked filter list drops down.</summary>
        public event FilterPopupCheckedListBoxEventHandler ShowFilterPopupCheckedListBox;

        internal void RaiseShowFilterPopupCheckedListBox(FilterPopupCheckedListBoxEventArgs e)
        {
            ShowFilterPopupCheckedListBox?.Invoke(this, e);
        }

        internal virtual void OnColumnsChanged()
        {
        }

        internal virtual void OnColumnChanged(GridColumn column)
        {
        }

        internal virtual void OnColumnWidthSet(GridColumn column)
        {
        }

        internal virtual void OnSummaryChanged()
        {
        }

        internal virtual Type GetFieldType(string fieldName)
        {
            return null;
        }
    }

    /// <summary>Layout of a drawn view (rows and their bounds).</summary>
    public class BaseViewInfo
    {
    }

    /// <summary>One cell: a row handle and a column.</summary>
    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }
    }

    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; private set; }
    }

    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

    /// <summary>A cell's text about to be shown; handlers may replace DisplayText.</summary>
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public object Value { get; private set; }

        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    /// <summary>A cell value that was changed (by the user or SetRowCellValue).</summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>An unbound cell's value asked for (IsGetData, handlers set Value) or handed over (IsSetData).</summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int rowHandle, object value, bool isGetData)
        {
            Column = column;
            RowHandle = rowHandle;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; private set; }

        public int RowHandle { get; private set; }

        public object Value { get; set; }

        public bool IsGetData { get; private set; }

        public bool IsSetData
        {
            get { return !IsGetData; }
        }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; private set; }

        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>A part of the view about to be drawn. Handled = true means the handler drew it.</summary>
    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            Painter = new ObjectPainter();
            Info = new ObjectInfoArgs();
            Info.Bounds = bounds;
            Info.Graphics = cache.Graphics;
            Info.Appearance = appearance;
        }

        public GraphicsCache Cache { get; private set; }

        public Graphics Graphics
        {
            get { return Cache.Graphics; }
        }

        public Rectangle Bounds { get; private set; }

        public AppearanceObject Appearance { get; private set; }

        public bool Handled { get; set; }

        /// <summary>What the default painter draws (background, frame, caption).</summary>
        public ObjectInfoArgs Info { get; protected set; }

        public ObjectPainter Painter { get; private set; }
    }

    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    /// <summary>A data cell about to be drawn; handlers change Appearance.</summary>
    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
            : base(cache, bounds, appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public object CellValue { get; private set; }

        public string DisplayText { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>A row-wide element (group row) about to be drawn.</summary>
    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, ObjectInfoArgs info)
            : base(cache, bounds, appearance)
        {
            RowHandle = rowHandle;
            if (info != null) Info = info;
        }

        public int RowHandle { get; private set; }
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
}
