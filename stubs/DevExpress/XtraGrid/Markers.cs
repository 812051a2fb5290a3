// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
// The callers import these namespaces but use nothing from them; a namespace needs one type to exist.
namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraGrid.Repository
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraGrid.Menu
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraGrid.ViewInfo
{
    internal static class NamespaceMarker
    {
    }
}
