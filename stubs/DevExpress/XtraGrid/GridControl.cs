// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>The grid control: shows its MainView over DataSource (a DataTable, DataView or list).
    /// Rows are drawn by a DataGridView filling the control, summaries by a footer strip under it.
    /// Mouse events of the inner grid are raised as the control's own (same coordinates).</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        /// <summary>Row handle meaning "no row".</summary>
        public const int InvalidRowHandle = int.MinValue;

        private object dataSource;
        private BaseView mainView;
        private ToolTipController toolTipController;

        public GridControl()
        {
            // The inner grid holds the focus that the real control holds itself; named, as a designer names that one.
            Grid = new GridPanel(this) { Name = "Grid" };
            Grid.Dock = DockStyle.Fill;
            Footer = new FooterPanel(this);
            Footer.Dock = DockStyle.Bottom;
            Footer.Visible = false;
            Controls.Add(Grid);
            Controls.Add(Footer);
            ViewCollection = new ViewRepositoryCollection(this);
            RepositoryItems = new RepositoryItemCollection();
            LookAndFeel = new UserLookAndFeel();
            EmbeddedNavigator = new ControlNavigator();
            Size = new Size(400, 200);
        }

        internal GridPanel Grid { get; private set; }

        internal FooterPanel Footer { get; private set; }

        /// <summary>The rows shown: a DataTable, DataView or IList; re-setting rebinds the views.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                GridView view = mainView as GridView;
                if (view != null) view.OnDataSourceChanged();
            }
        }

        /// <summary>The view shown. Setting it also sets the view's GridControl.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                BaseView old = mainView;
                mainView = value;
                if (old is GridView) ((GridView)old).OnDetached();
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    if (value.GridControl != this) value.GridControl = this;
                    if (value is GridView) ((GridView)value).OnAttached();
                }
            }
        }

        public ViewRepositoryCollection ViewCollection { get; private set; }

        /// <summary>Editors used by the columns (ColumnEdit).</summary>
        public RepositoryItemCollection RepositoryItems { get; private set; }

        public UserLookAndFeel LookAndFeel { get; private set; }

        public ControlNavigator EmbeddedNavigator { get; private set; }

        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                if (toolTipController != null) toolTipController.Detach(this);
                toolTipController = value;
                if (value != null) value.Attach(this);
            }
        }

        /// <summary>The view under a point: the one view this grid shows.</summary>
        public BaseView GetViewAt(Point p)
        {
            return mainView;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            GridView view = mainView as GridView;
            if (view != null) view.RequestStyle();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            Grid.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }

        // Mouse events of the inner grid become this control's; the grid sits at (0,0), so the
        // points are already in this control's client coordinates.
        internal void RaiseMouseDown(MouseEventArgs e) { OnMouseDown(e); }

        internal void RaiseMouseUp(MouseEventArgs e) { OnMouseUp(e); }

        internal void RaiseMouseMove(MouseEventArgs e) { OnMouseMove(e); }

        internal void RaiseMouseClick(MouseEventArgs e) { OnMouseClick(e); OnClick(e); }

        internal void RaiseMouseDoubleClick(MouseEventArgs e) { OnMouseDoubleClick(e); OnDoubleClick(e); }
    }

    /// <summary>The views a grid holds; the first added becomes MainView when none is set.</summary>
    public class ViewRepositoryCollection : List<BaseView>
    {
        private readonly GridControl owner;

        internal ViewRepositoryCollection(GridControl owner)
        {
            this.owner = owner;
        }

        public new void AddRange(IEnumerable<BaseView> views)
        {
            foreach (BaseView v in views)
            {
                if (Contains(v)) continue;
                Add(v);
                if (owner.MainView == null) owner.MainView = v;
            }
        }
    }

    /// <summary>Editors kept by a grid for its columns.</summary>
    public class RepositoryItemCollection : List<RepositoryItem>
    {
        /// <summary>Creates and keeps an editor of the named kind ("CheckEdit", "ComboBox", "SpinEdit"…).</summary>
        public RepositoryItem Add(string editorTypeName)
        {
            RepositoryItem item = RepositoryItem.Create(editorTypeName);
            if (item != null) Add(item);
            return item;
        }
    }

    /// <summary>The record navigator under the grid; this stand-in does not show it.</summary>
    public class ControlNavigator : Control
    {
        public ControlNavigator()
        {
            Visible = false;
        }
    }

    /// <summary>A footer summary of one column.</summary>
    public class GridColumnSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName ?? "";
            DisplayFormat = displayFormat ?? "";
        }

        public SummaryItemType SummaryType { get; set; }

        public string FieldName { get; set; }

        /// <summary>A String.Format pattern for the result, e.g. "{0:N2}"; empty shows the plain value.</summary>
        public string DisplayFormat { get; set; }
    }

    /// <summary>Footer summaries of a column.</summary>
    public class GridColumnSummaryItemCollection : List<GridColumnSummaryItem>
    {
        internal event EventHandler Changed;

        public GridColumnSummaryItem Add(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            GridColumnSummaryItem item = new GridColumnSummaryItem(summaryType, fieldName, displayFormat);
            Add(item);
            return item;
        }

        public new void Add(GridColumnSummaryItem item)
        {
            base.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public new void Clear()
        {
            base.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
