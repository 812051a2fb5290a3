// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>Where a column stays when the grid scrolls sideways. Names are read back from saved config.</summary>
    public enum FixedStyle { None, Left, Right }

    public enum FilterPopupMode { Default, List, CheckedList, Date, DateSmart, DateAlt }

    /// <summary>What the user may do with a column.</summary>
    public class OptionsColumn
    {
        private readonly GridColumn owner;
        private bool allowEdit = true;
        private bool readOnly;
        private bool showCaption = true;

        internal OptionsColumn(GridColumn owner)
        {
            this.owner = owner;
            AllowSort = DefaultBoolean.Default;
        }

        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; owner.OnChanged(); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; owner.OnChanged(); }
        }

        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; owner.OnChanged(); }
        }

        /// <summary>False keeps the column from sorting when its header is clicked.</summary>
        public DefaultBoolean AllowSort { get; set; }
    }

    public class OptionsColumnFilter
    {
        public FilterPopupMode FilterPopupMode { get; set; }
    }

    /// <summary>A column of a grid view: shows the field FieldName of each row, or, when UnboundType is set,
    /// a value the view keeps per row. VisibleIndex is the place among the shown columns (-1 = hidden).</summary>
    public class GridColumn : Component
    {
        private string fieldName = "";
        private string caption = "";
        private string name = "";
        private int width = 75;
        private int pendingVisibleIndex = -1;
        private FixedStyle fixedStyle;
        private RepositoryItem columnEdit;
        private UnboundColumnType unboundType = UnboundColumnType.Bound;

        public GridColumn()
        {
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            AppearanceCell.Changed += (s, e) => OnChanged();
            AppearanceHeader.Changed += (s, e) => OnChanged();
            DisplayFormat = new FormatInfo();
            OptionsColumn = new OptionsColumn(this);
            OptionsFilter = new OptionsColumnFilter();
            Summary = new GridColumnSummaryItemCollection();
            Summary.Changed += (s, e) => { if (View != null) View.OnSummaryChanged(); };
        }

        internal GridColumnCollection Collection { get; set; }

        internal ColumnView View
        {
            get { return Collection == null ? null : Collection.View; }
        }

        /// <summary>Index requested while the column was in no collection.</summary>
        internal int PendingVisibleIndex
        {
            get { return pendingVisibleIndex; }
        }

        public string Name
        {
            get { return name; }
            set { name = value ?? ""; }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; OnStructureChanged(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; OnChanged(); }
        }

        /// <summary>The header text: Caption, or FieldName when no caption is set.</summary>
        internal string HeaderText
        {
            // With no caption, the field name is shown exactly as written; DevExpress instead
            // builds the header by splitting a Pascal-case field name into words, so "UnitPrice"
            // shows as "Unit Price" there but as "UnitPrice" in this stub.
            get { return caption.Length > 0 ? caption : fieldName; }
        }

        public int Width
        {
            get { return width; }
            set
            {
                width = Math.Max(1, value);
                if (View != null) View.OnColumnWidthSet(this);
            }
        }

        internal void SetWidthFromView(int value)
        {
            width = value;
        }

        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? int.MaxValue : -1;
            }
        }

        public int VisibleIndex
        {
            get { return Collection == null ? pendingVisibleIndex : Collection.GetVisibleIndex(this); }
            set
            {
                if (Collection == null) pendingVisibleIndex = value < 0 ? -1 : value;
                else Collection.SetVisibleIndex(this, value);
            }
        }

        public FixedStyle Fixed
        {
            get { return fixedStyle; }
            set { fixedStyle = value; OnChanged(); }
        }

        /// <summary>The in-cell editor (check box, spin, combo…); null edits as text.</summary>
        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; OnStructureChanged(); }
        }

        /// <summary>Bound (the default) reads FieldName from the data; any other type keeps values per row.</summary>
        public UnboundColumnType UnboundType
        {
            get { return unboundType; }
            set { unboundType = value; OnStructureChanged(); }
        }

        internal bool IsUnbound
        {
            get { return unboundType != UnboundColumnType.Bound; }
        }

        /// <summary>The type of the values shown.</summary>
        public Type ColumnType
        {
            get
            {
                switch (unboundType)
                {
                    case UnboundColumnType.Boolean: return typeof(bool);
                    case UnboundColumnType.Integer: return typeof(int);
                    case UnboundColumnType.Decimal: return typeof(decimal);
                    case UnboundColumnType.DateTime: return typeof(DateTime);
                    case UnboundColumnType.String: return typeof(string);
                    case UnboundColumnType.Object: return typeof(object);
                }
                Type t = View == null ? null : View.GetFieldType(fieldName);
                return t ?? typeof(object);
            }
        }

        public FormatInfo DisplayFormat { get; private set; }

        public AppearanceObject AppearanceCell { get; private set; }

        public AppearanceObject AppearanceHeader { get; private set; }

        public OptionsColumn OptionsColumn { get; private set; }

        public OptionsColumnFilter OptionsFilter { get; private set; }

        public GridColumnSummaryItemCollection Summary { get; private set; }

        internal void OnChanged()
        {
            if (View != null) View.OnColumnChanged(this);
        }

        private void OnStructureChanged()
        {
            if (View != null) View.OnColumnsChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Collection != null) Collection.Remove(this);
            base.Dispose(disposing);
        }

        public override string ToString()
        {
            return HeaderText;
        }
    }

    /// <summary>The columns of a view, in the order added; also keeps the order of the shown ones.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> columns = new List<GridColumn>();
        private readonly List<GridColumn> shown = new List<GridColumn>();

        internal GridColumnCollection(ColumnView view)
        {
            View = view;
        }

        internal ColumnView View { get; private set; }

        public int Count
        {
            get { return columns.Count; }
        }

        public GridColumn this[int index]
        {
            get { return columns[index]; }
        }

        /// <summary>The column showing a field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in columns)
                if (c.FieldName == fieldName) return c;
            return null;
        }

        /// <summary>The shown columns, left to right.</summary>
        internal IList<GridColumn> Shown
        {
            get { return shown; }
        }

        /// <summary>A new hidden column.</summary>
        public GridColumn Add()
        {
            GridColumn c = new GridColumn();
            Add(c);
            return c;
        }

        public void Add(GridColumn column)
        {
            AddRange(new[] { column });
        }

        /// <summary>Adds columns; those given a VisibleIndex beforehand are shown at it.</summary>
        public void AddRange(GridColumn[] newColumns)
        {
            foreach (GridColumn c in newColumns)
            {
                if (c.Collection != null) c.Collection.Remove(c);
                c.Collection = this;
                columns.Add(c);
            }
            foreach (GridColumn c in newColumns.Where(c => c.PendingVisibleIndex >= 0).OrderBy(c => c.PendingVisibleIndex))
                shown.Insert(Math.Min(c.PendingVisibleIndex, shown.Count), c);
            View.OnColumnsChanged();
        }

        public bool Remove(GridColumn column)
        {
            if (!columns.Remove(column)) return false;
            shown.Remove(column);
            column.Collection = null;
            View.OnColumnsChanged();
            return true;
        }

        public void Clear()
        {
            foreach (GridColumn c in columns) c.Collection = null;
            columns.Clear();
            shown.Clear();
            View.OnColumnsChanged();
        }

        public bool Contains(GridColumn column)
        {
            return column != null && columns.Contains(column);
        }

        public int IndexOf(GridColumn column)
        {
            return columns.IndexOf(column);
        }

        internal int GetVisibleIndex(GridColumn column)
        {
            return shown.IndexOf(column);
        }

        /// <summary>Moves a column to a place among the shown ones; a negative index hides it.</summary>
        internal void SetVisibleIndex(GridColumn column, int index)
        {
            int old = shown.IndexOf(column);
            if (index < 0 && old < 0) return;
            if (old >= 0) shown.RemoveAt(old);
            if (index >= 0) shown.Insert(Math.Min(index, shown.Count), column);
            View.OnColumnsChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return columns.GetEnumerator();
        }
    }
}
