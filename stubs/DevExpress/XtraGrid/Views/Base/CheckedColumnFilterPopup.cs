// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;

namespace DevExpress.XtraGrid.Views.Base.CheckedColumnFilterPopup
{
    /// <summary>The drop-down window of a column's checked filter list: "(Select All)" first, then the
    /// items of the column's CheckedComboBoxEdit, with OK and Cancel under them. Checking "(Select All)"
    /// checks or clears the column's values.</summary>
    public class FilterCheckedPopupContainerForm : Form
    {
        private readonly CheckedListBoxItem all = new CheckedListBoxItem(GridLocalizer.Text(GridStringId.PopupFilterAll));
        private readonly List<CheckedListBoxItem> values;

        public FilterCheckedPopupContainerForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        /// <summary>A popup over the edit's items; values are the items that stand for column values.</summary>
        internal FilterCheckedPopupContainerForm(CheckedComboBoxEdit edit, List<CheckedListBoxItem> values) : this()
        {
            this.values = values;
            Padding = new Padding(1);
            BackColor = SystemColors.ControlDark;
            Size = new Size(System.Math.Max(edit.PopupFormMinSize.Width, 200), System.Math.Max(edit.PopupFormMinSize.Height, 240));
            Button ok = new Button { Text = GridLocalizer.Text(GridStringId.CustomFilterDialogOkButton), DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = GridLocalizer.Text(GridStringId.CustomFilterDialogCancelButton), DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 32, BackColor = SystemColors.Control, Padding = new Padding(2) };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            List = new CheckedListBoxControl { Dock = DockStyle.Fill, IntegralHeight = false, BackColor = SystemColors.Window };
            all.CheckState = values.All(v => v.CheckState == CheckState.Checked) ? CheckState.Checked : CheckState.Unchecked;
            List.Items.Add(all);
            foreach (CheckedListBoxItem item in edit.Items) List.Items.Add(item);
            List.MouseDown += ListMouseDown;
            Controls.Add(List);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        internal CheckedListBoxControl List { get; private set; }

        private void ListMouseDown(object sender, MouseEventArgs e)
        {
            if (List.IndexFromPoint(e.Location) != 0) return;
            foreach (CheckedListBoxItem item in values) item.CheckState = all.CheckState;
        }
    }
}
