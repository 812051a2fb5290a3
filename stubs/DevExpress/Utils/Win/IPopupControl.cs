// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System.Windows.Forms;

namespace DevExpress.Utils.Win
{
    /// <summary>An editor that shows a drop-down window.</summary>
    public interface IPopupControl
    {
        Form PopupWindow { get; }
    }
}
