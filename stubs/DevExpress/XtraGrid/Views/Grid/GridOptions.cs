// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>How the focused cell is outlined; names are read back from saved config.</summary>
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    /// <summary>
    /// CheckBoxRowSelect adds no column of check boxes in this stub, because GridView.ApplyStyle
    /// maps every mode except CellSelect to full-row selection. In DevExpress, this mode shows a
    /// check box column for selecting rows.
    /// </summary>
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    /// <summary>Base of the option sets: every change asks the view to apply its settings again.</summary>
    public abstract class GridOptionsBase
    {
        private readonly GridView view;

        internal GridOptionsBase(GridView view)
        {
            this.view = view;
        }

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            view.RequestStyle();
        }
    }

    public class GridOptionsView : GridOptionsBase
    {
        private bool columnAutoWidth = true;
        private bool enableAppearanceEvenRow;
        private bool enableAppearanceOddRow;
        private bool rowAutoHeight;
        private bool showFooter;
        private bool showIndicator = true;
        private DefaultBoolean showHorizontalLines = DefaultBoolean.Default;
        private DefaultBoolean showVerticalLines = DefaultBoolean.Default;

        internal GridOptionsView(GridView view) : base(view)
        {
            ShowGroupPanel = true;
        }

        /// <summary>True shares the view's width among the columns.</summary>
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { Set(ref columnAutoWidth, value); } }

        public bool EnableAppearanceEvenRow { get { return enableAppearanceEvenRow; } set { Set(ref enableAppearanceEvenRow, value); } }

        public bool EnableAppearanceOddRow { get { return enableAppearanceOddRow; } set { Set(ref enableAppearanceOddRow, value); } }

        /// <summary>
        /// GridView.ApplyStyle does not read this value, so setting it only restyles the grid. In
        /// DevExpress, true lets each row grow to fit its cells' content.
        /// </summary>
        public bool RowAutoHeight { get { return rowAutoHeight; } set { Set(ref rowAutoHeight, value); } }

        public bool ShowFooter { get { return showFooter; } set { Set(ref showFooter, value); } }

        /// <summary>The row header column at the left.</summary>
        public bool ShowIndicator { get { return showIndicator; } set { Set(ref showIndicator, value); } }

        public DefaultBoolean ShowHorizontalLines { get { return showHorizontalLines; } set { Set(ref showHorizontalLines, value); } }

        public DefaultBoolean ShowVerticalLines { get { return showVerticalLines; } set { Set(ref showVerticalLines, value); } }

        /// <summary>
        /// This is a plain property in this stub: setting it does not go through Set, so the view
        /// is not restyled, and the stub view never groups. In DevExpress, it shows or hides the
        /// panel above the headers where columns are dragged to group rows.
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        public DefaultBoolean ShowPreviewRowLines { get; set; }

        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        public WaitAnimationOptions WaitAnimationOptions { get; set; }

        public bool AllowHtmlDrawHeaders { get; set; }
    }

    public class GridOptionsBehavior : GridOptionsBase
    {
        private bool editable = true;
        private EditorShowMode editorShowMode = EditorShowMode.Default;

        internal GridOptionsBehavior(GridView view) : base(view)
        {
        }

        /// <summary>False makes every cell read-only.</summary>
        public bool Editable { get { return editable; } set { Set(ref editable, value); } }

        /// <summary>Click opens the editor on the first click.</summary>
        public EditorShowMode EditorShowMode { get { return editorShowMode; } set { Set(ref editorShowMode, value); } }

        public DefaultBoolean AllowAddRows { get; set; }

        public DefaultBoolean AllowDeleteRows { get; set; }

        public DefaultBoolean AllowFixedGroups { get; set; }
    }

    public class GridOptionsSelection : GridOptionsBase
    {
        private bool multiSelect;
        private GridMultiSelectMode multiSelectMode;
        private bool enableAppearanceFocusedCell = true;

        internal GridOptionsSelection(GridView view) : base(view)
        {
        }

        public bool MultiSelect { get { return multiSelect; } set { Set(ref multiSelect, value); } }

        /// <summary>CellSelect selects single cells instead of whole rows.</summary>
        public GridMultiSelectMode MultiSelectMode { get { return multiSelectMode; } set { Set(ref multiSelectMode, value); } }

        public bool EnableAppearanceFocusedCell { get { return enableAppearanceFocusedCell; } set { Set(ref enableAppearanceFocusedCell, value); } }
    }

    public class GridOptionsCustomization : GridOptionsBase
    {
        private bool allowColumnMoving = true;
        private bool allowSort = true;
        private bool allowColumnResizing = true;

        internal GridOptionsCustomization(GridView view) : base(view)
        {
            AllowFilter = true;
            AllowQuickHideColumns = true;
        }

        public bool AllowColumnMoving { get { return allowColumnMoving; } set { Set(ref allowColumnMoving, value); } }

        public bool AllowColumnResizing { get { return allowColumnResizing; } set { Set(ref allowColumnResizing, value); } }

        /// <summary>Header clicks sort the rows.</summary>
        public bool AllowSort { get { return allowSort; } set { Set(ref allowSort, value); } }

        public bool AllowFilter { get; set; }

        public bool AllowQuickHideColumns { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class GridOptionsHint
    {
        public bool ShowCellHints { get; set; } = true;
    }

    /// <summary>The looks of the parts of a grid view.</summary>
    public class GridViewAppearances
    {
        internal GridViewAppearances(EventHandler changed)
        {
            ColumnFilterButton = Make(changed);
            ColumnFilterButtonActive = Make(changed);
            CustomizationFormHint = Make(changed);
            DetailTip = Make(changed);
            Empty = Make(changed);
            EvenRow = Make(changed);
            FilterCloseButton = Make(changed);
            FilterPanel = Make(changed);
            FixedLine = Make(changed);
            FocusedCell = Make(changed);
            FocusedRow = Make(changed);
            FooterPanel = Make(changed);
            GroupButton = Make(changed);
            GroupFooter = Make(changed);
            GroupPanel = Make(changed);
            GroupRow = Make(changed);
            HeaderPanel = Make(changed);
            HideSelectionRow = Make(changed);
            HorzLine = Make(changed);
            OddRow = Make(changed);
            Preview = Make(changed);
            Row = Make(changed);
            RowSeparator = Make(changed);
            SelectedRow = Make(changed);
            TopNewRow = Make(changed);
            VertLine = Make(changed);
            ViewCaption = Make(changed);
        }

        private static AppearanceObject Make(EventHandler changed)
        {
            AppearanceObject a = new AppearanceObject();
            a.Changed += changed;
            return a;
        }

        public AppearanceObject ColumnFilterButton { get; private set; }
        public AppearanceObject ColumnFilterButtonActive { get; private set; }
        public AppearanceObject CustomizationFormHint { get; private set; }
        public AppearanceObject DetailTip { get; private set; }
        public AppearanceObject Empty { get; private set; }
        public AppearanceObject EvenRow { get; private set; }
        public AppearanceObject FilterCloseButton { get; private set; }
        public AppearanceObject FilterPanel { get; private set; }
        public AppearanceObject FixedLine { get; private set; }
        public AppearanceObject FocusedCell { get; private set; }
        public AppearanceObject FocusedRow { get; private set; }
        public AppearanceObject FooterPanel { get; private set; }
        public AppearanceObject GroupButton { get; private set; }
        public AppearanceObject GroupFooter { get; private set; }
        public AppearanceObject GroupPanel { get; private set; }
        public AppearanceObject GroupRow { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
        public AppearanceObject HideSelectionRow { get; private set; }
        public AppearanceObject HorzLine { get; private set; }
        public AppearanceObject OddRow { get; private set; }
        public AppearanceObject Preview { get; private set; }
        public AppearanceObject Row { get; private set; }
        public AppearanceObject RowSeparator { get; private set; }
        public AppearanceObject SelectedRow { get; private set; }
        public AppearanceObject TopNewRow { get; private set; }
        public AppearanceObject VertLine { get; private set; }
        public AppearanceObject ViewCaption { get; private set; }
    }

    /// <summary>Looks used when printing (this stand-in does not print).</summary>
    public class GridViewPrintAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    /// <summary>A click on a row; Clicks = 2 for a double click.</summary>
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }

        public bool Handled { get; set; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    /// <summary>A click on a data cell; Clicks = 2 for a double click.</summary>
    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public object CellValue { get; private set; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    /// <summary>A cell's look about to be used; handlers change Appearance.</summary>
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public object CellValue { get; private set; }

        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>A row's look about to be used; handlers change Appearance.</summary>
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }

        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    /// <summary>A column header about to be drawn (Column is null for the empty area right of the headers).</summary>
    public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, GridColumn column)
            : base(cache, bounds, appearance)
        {
            Column = column;
        }

        public GridColumn Column { get; private set; }
    }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

    /// <summary>A row header (indicator) cell about to be drawn.</summary>
    public class RowIndicatorCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle)
            : base(cache, bounds, appearance)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    /// <summary>An editor about to open in a cell; handlers may pick another RepositoryItem.</summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    /// <summary>A column's checked filter list about to drop down.</summary>
    public class FilterPopupCheckedListBoxEventArgs : EventArgs
    {
        public FilterPopupCheckedListBoxEventArgs(GridColumn column, CheckedComboBoxEdit checkedComboBox)
        {
            Column = column;
            CheckedComboBox = checkedComboBox;
        }

        public GridColumn Column { get; private set; }

        public CheckedComboBoxEdit CheckedComboBox { get; private set; }
    }

    public delegate void FilterPopupCheckedListBoxEventHandler(object sender, FilterPopupCheckedListBoxEventArgs e);
}
