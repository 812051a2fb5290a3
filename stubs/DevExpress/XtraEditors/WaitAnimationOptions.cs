// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
namespace DevExpress.XtraEditors
{
    /// <summary>How a view shows that it is loading.</summary>
    public enum WaitAnimationOptions { Default, Panel, Indicator }
}
