// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;

namespace DevExpress.XtraBars.Docking
{
    public enum DockVisibility { Visible, Hidden, AutoHide }

    /// <summary>A button in a dock panel's header: caption (and image), tag, look; a click raises the
    /// panel's CustomButtonClick. Any change repaints the header.</summary>
    public class CustomHeaderButton : IButton, IButtonProperties
    {
        private string caption = "";
        private Image image;
        private object tag;
        private bool visible = true;

        public CustomHeaderButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => OnChanged();
        }

        internal event EventHandler Changed;

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public AppearanceObject Appearance { get; private set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; OnChanged(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }

        public object Tag
        {
            get { return tag; }
            set { tag = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }

        public IButtonProperties Properties
        {
            get { return this; }
        }

        /// <summary>Where the header last drew it (empty while hidden).</summary>
        internal Rectangle Bounds { get; set; }
    }

    public class CustomHeaderButtonCollection : Collection<CustomHeaderButton>
    {
        private readonly DockPanel owner;

        internal CustomHeaderButtonCollection(DockPanel owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, CustomHeaderButton item)
        {
            base.InsertItem(index, item);
            item.Changed += owner.HeaderChanged;
            owner.HeaderChanged(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, CustomHeaderButton item)
        {
            this[index].Changed -= owner.HeaderChanged;
            base.SetItem(index, item);
            item.Changed += owner.HeaderChanged;
            owner.HeaderChanged(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= owner.HeaderChanged;
            base.RemoveItem(index);
            owner.HeaderChanged(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (CustomHeaderButton b in this) b.Changed -= owner.HeaderChanged;
            base.ClearItems();
            owner.HeaderChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>A panel with a header strip: the caption (TabText, else Text) on the left and the
    /// CustomHeaderButtons on the right. Its controls fill the area below the header.</summary>
    public class DockPanel : Panel
    {
        private const int HeaderHeight = 24;
        private string tabText;
        private DockVisibility visibility = DockVisibility.Visible;
        private CustomHeaderButton pressed;

        public DockPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Padding = new Padding(0, HeaderHeight, 0, 0);
            CustomHeaderButtons = new CustomHeaderButtonCollection(this);
        }

        public CustomHeaderButtonCollection CustomHeaderButtons { get; private set; }

        /// <summary>The caption shown in the header; Text while not set.</summary>
        public string TabText
        {
            get { return tabText ?? Text; }
            set { tabText = value; Invalidate(HeaderRectangle); }
        }

        /// <summary>Hidden hides the panel; Visible (and AutoHide) shows it.</summary>
        public DockVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Visible = value != DockVisibility.Hidden; }
        }

        public event ButtonEventHandler CustomButtonClick;

        internal void HeaderChanged(object sender, EventArgs e)
        {
            if (InvokeRequired) BeginInvoke(new Action(() => Invalidate(HeaderRectangle)));
            else Invalidate(HeaderRectangle);
        }

        private Rectangle HeaderRectangle
        {
            get { return new Rectangle(0, 0, ClientSize.Width, HeaderHeight); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(HeaderRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle header = HeaderRectangle;
            g.FillRectangle(SystemBrushes.Control, header);
            g.DrawLine(SystemPens.ControlDark, header.Left, header.Bottom - 1, header.Right, header.Bottom - 1);
            // Buttons in collection order, left to right, ending at the right edge.
            int[] widths = new int[CustomHeaderButtons.Count];
            int total = 0;
            for (int i = 0; i < widths.Length; i++)
            {
                CustomHeaderButton b = CustomHeaderButtons[i];
                if (!b.Visible) continue;
                widths[i] = TextRenderer.MeasureText(g, b.Caption, b.Appearance.Font).Width + 8 + (b.Image != null ? b.Image.Width + 2 : 0);
                total += widths[i] + 2;
            }
            int right = header.Right - 2 - total;
            int left = right + 2;
            for (int i = 0; i < widths.Length; i++)
            {
                CustomHeaderButton b = CustomHeaderButtons[i];
                if (!b.Visible)
                {
                    b.Bounds = Rectangle.Empty;
                    continue;
                }
                Rectangle r = new Rectangle(left, header.Top + 2, widths[i], header.Height - 5);
                b.Bounds = r;
                left = r.Right + 2;
                ControlPaint.DrawButton(g, r, b == pressed ? ButtonState.Pushed : ButtonState.Flat);
                int x = r.Left + 4;
                if (b.Image != null)
                {
                    g.DrawImage(b.Image, x, r.Top + (r.Height - b.Image.Height) / 2);
                    x += b.Image.Width + 2;
                }
                Color fore = b.Appearance.Options.UseForeColor && b.Appearance.ForeColor != Color.Empty ? b.Appearance.ForeColor : SystemColors.ControlText;
                TextRenderer.DrawText(g, b.Caption, b.Appearance.Font, new Rectangle(x, r.Top, r.Right - x, r.Height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            Rectangle caption = new Rectangle(header.Left + 4, header.Top, Math.Max(0, right - header.Left - 4), header.Height - 1);
            TextRenderer.DrawText(g, TabText, Font, caption, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        private CustomHeaderButton ButtonAt(Point p)
        {
            foreach (CustomHeaderButton b in CustomHeaderButtons)
                if (b.Visible && b.Bounds.Contains(p)) return b;
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            pressed = ButtonAt(e.Location);
            if (pressed != null) Invalidate(HeaderRectangle);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            CustomHeaderButton b = pressed;
            pressed = null;
            if (b == null) return;
            Invalidate(HeaderRectangle);
            if (ButtonAt(e.Location) == b) CustomButtonClick?.Invoke(this, new ButtonEventArgs(b));
        }
    }
}
