// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using DevExpress.Utils.Localization;

namespace DevExpress.XtraBars.Localization
{
    /// <summary>Ids of the bar texts; the project names none.</summary>
    public enum BarString
    {
        None
    }

    /// <summary>Bar texts; BarLocalizer.Active is XtraLocalizer&lt;BarString&gt;.Active.</summary>
    public class BarLocalizer : XtraLocalizer<BarString>
    {
    }
}
