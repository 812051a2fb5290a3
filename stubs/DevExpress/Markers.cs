// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
namespace DevExpress
{
    // The project imports this namespace but uses nothing from it; a namespace needs one type to exist.
    internal static class NamespaceMarker
    {
    }
}
