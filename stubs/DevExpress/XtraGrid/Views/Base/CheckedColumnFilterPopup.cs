// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base.CheckedColumnFilterPopup
{
    /// <summary>The drop-down window of a column's checked filter list.</summary>
    public class FilterCheckedPopupContainerForm : Form
    {
        public FilterCheckedPopupContainerForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }
    }
}
