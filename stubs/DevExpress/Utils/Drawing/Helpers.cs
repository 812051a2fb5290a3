// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
namespace DevExpress.Utils.Drawing.Helpers
{
    // Imported by Kn_GridCheckBox; nothing from it is used, a namespace needs one type to exist.
    internal static class NamespaceMarker
    {
    }
}
