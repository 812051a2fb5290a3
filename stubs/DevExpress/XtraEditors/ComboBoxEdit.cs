// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A combo box whose items and style come from Properties (Items, TextEditStyle, Appearance).
    /// Opening the list raises ButtonClick for the drop button.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox();
            Properties.Items.Changed += (s, e) => LoadItems();
            Properties.Changed += (s, e) => ApplyProperties();
        }

        public RepositoryItemComboBox Properties { get; private set; }

        /// <summary>The chosen item, or the text typed; setting it chooses a matching item or shows the value as text.</summary>
        public object EditValue
        {
            get { return SelectedIndex >= 0 ? SelectedItem : Text; }
            set
            {
                int index = value == null ? -1 : Items.IndexOf(value);
                if (index >= 0 || value == null) SelectedIndex = index;
                else if (DropDownStyle != ComboBoxStyle.DropDownList) Text = value.ToString();
            }
        }

        public event ButtonPressedEventHandler ButtonClick;

        private void LoadItems()
        {
            object selected = SelectedItem;
            BeginUpdate();
            Items.Clear();
            foreach (object item in Properties.Items) Items.Add(item);
            EndUpdate();
            if (selected != null && Items.Contains(selected)) SelectedItem = selected;
        }

        private void ApplyProperties()
        {
            DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            EditorLook.Apply(this, Properties.Appearance);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Properties.RaiseSelectedIndexChanged(this);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (ButtonClick == null) return;
            EditorButton button = Properties.Buttons.Count > 0 ? Properties.Buttons[0] : new EditorButton(ButtonPredefines.Combo);
            ButtonClick(this, new ButtonPressedEventArgs(button));
        }
    }
}
