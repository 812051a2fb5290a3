// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A list box whose Appearance sets its font and colours.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => EditorLook.Apply(this, Appearance);
        }

        public AppearanceObject Appearance { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A list of CheckedListBoxItem rows drawn with check boxes. A mouse press on a row's box
    /// toggles it before the MouseDown handlers run.</summary>
    public class CheckedListBoxControl : ListBox, ISupportInitialize
    {
        private const int BoxSize = 13;

        public CheckedListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            Items = new CheckedListBoxItemCollection();
            Items.Changed += (s, e) => LoadItems();
        }

        public new CheckedListBoxItemCollection Items { get; private set; }

        private void LoadItems()
        {
            BeginUpdate();
            base.Items.Clear();
            foreach (CheckedListBoxItem item in Items)
            {
                item.CheckStateChanged -= ItemCheckStateChanged;
                item.CheckStateChanged += ItemCheckStateChanged;
                base.Items.Add(item);
            }
            EndUpdate();
        }

        private void ItemCheckStateChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count) return;
            CheckedListBoxItem item = Items[e.Index];
            Rectangle box = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - BoxSize) / 2, BoxSize, BoxSize);
            ButtonState state = item.CheckState == CheckState.Checked ? ButtonState.Checked
                : item.CheckState == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal;
            ControlPaint.DrawCheckBox(e.Graphics, box, state | ButtonState.Flat);
            Rectangle text = new Rectangle(box.Right + 4, e.Bounds.Y, e.Bounds.Width - box.Right - 4, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, text, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.DrawFocusRectangle();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int index = IndexFromPoint(e.Location);
                if (index >= 0 && index < Items.Count)
                {
                    CheckedListBoxItem item = Items[index];
                    item.CheckState = item.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                }
            }
            base.OnMouseDown(e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The checked drop-down list a grid column filter shows. The grid fills Items, opens the
    /// popup window (RaisePopup) and reads the check states back.</summary>
    public class CheckedComboBoxEdit : Component, DevExpress.Utils.Win.IPopupControl
    {
        private int updateCount;

        public CheckedComboBoxEdit()
        {
            Items = new CheckedListBoxItemCollection();
        }

        public CheckedListBoxItemCollection Items { get; private set; }

        public Size PopupFormMinSize { get; set; }

        public Form PopupWindow { get; private set; }

        public event EventHandler Popup;

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
        }

        /// <summary>Called by the opener once the popup window exists, before it is shown.</summary>
        internal void RaisePopup(Form window)
        {
            PopupWindow = window;
            Popup?.Invoke(this, EventArgs.Empty);
        }
    }
}
