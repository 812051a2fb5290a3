// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using DevExpress.Utils.Localization;

namespace DevExpress.XtraGrid.Localization
{
    /// <summary>Ids of the grid's texts. The project's Chinese localizer switches on the numbers 0…178,
    /// so the numbering is fixed; only the ids the grid stand-in shows are named.</summary>
    public enum GridStringId
    {
        PopupFilterAll = 6,
        PopupFilterCustom = 7,
        PopupFilterBlanks = 8,
        PopupFilterNonBlanks = 9,
        FilterClear = 15,
        MenuSortAscending = 33,
        MenuSortDescending = 34,
        MenuShowColumn = 35,
        MenuRemoveColumn = 36,
        MenuBestFit = 41,
        MenuClearFilter = 43,
        MenuBestFitAll = 44,
    }

    /// <summary>The grid's texts; GridLocalizer.Active is XtraLocalizer&lt;GridStringId&gt;.Active.</summary>
    public class GridLocalizer : XtraLocalizer<GridStringId>
    {
    }
}
