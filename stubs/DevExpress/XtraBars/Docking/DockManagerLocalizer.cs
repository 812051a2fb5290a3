// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using DevExpress.Utils.Localization;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>Ids of the dock panel commands.</summary>
    public enum DockManagerStringId
    {
        CommandActivate,
        CommandAutoHide,
        CommandClose,
        CommandDock,
        CommandDockAsTabbedDocument,
        CommandFloat,
        CommandMaximize,
        CommandRestore,
    }

    /// <summary>Dock panel texts; assigned to XtraLocalizer&lt;DockManagerStringId&gt;.Active.</summary>
    public class DockManagerResXLocalizer : XtraLocalizer<DockManagerStringId>
    {
    }
}
