// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using DevExpress.Utils.Localization;

namespace DevExpress.XtraGrid.Localization
{
    /// <summary>Ids of the grid's texts. The project's Chinese localizer switches on the numbers 0…178,
    /// so the numbering is fixed; only the ids of the texts the stand-in shows are named: the select-all
    /// entry of a column's checked filter list and the custom filter dialog.</summary>
    public enum GridStringId
    {
        PopupFilterAll = 6,
        CustomFilterDialogFormCaption = 10,
        CustomFilterDialogCaption = 11,
        CustomFilterDialogOkButton = 14,
        CustomFilterDialogCancelButton = 17,
        CustomFilterDialogHint = 20,
    }

    /// <summary>The grid's texts; GridLocalizer.Active is XtraLocalizer&lt;GridStringId&gt;.Active.</summary>
    public class GridLocalizer : XtraLocalizer<GridStringId>
    {
        internal static string Text(GridStringId id)
        {
            return Active.GetLocalizedString(id);
        }
    }
}
