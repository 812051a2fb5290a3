// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A push button whose Appearance sets its font and colours.</summary>
    public class SimpleButton : Button
    {
        private BorderStyles buttonStyle = BorderStyles.Default;

        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => EditorLook.Apply(this, Appearance);
        }

        public AppearanceObject Appearance { get; private set; }

        /// <summary>Keeps the designed height when a form scales to a smaller font than it was designed
        /// with: Mono draws no caption that doesn't fit the button.</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            int height = Height;
            base.ScaleControl(factor, specified);
            if (Height < height) Height = height;
        }

        /// <summary>Flat kinds draw a flat button; NoBorder a flat one without frame.</summary>
        public BorderStyles ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                FlatStyle = value == BorderStyles.Default || value == BorderStyles.Style3D ? FlatStyle.Standard : FlatStyle.Flat;
                FlatAppearance.BorderSize = value == BorderStyles.NoBorder ? 0 : 1;
            }
        }
    }

    /// <summary>Puts the values an AppearanceObject has in force onto a WinForms control.</summary>
    internal static class EditorLook
    {
        internal static void Apply(Control c, AppearanceObject a)
        {
            if (a.Options.UseFont) c.Font = a.Font;
            if (a.Options.UseForeColor && a.ForeColor != Color.Empty) c.ForeColor = a.ForeColor;
            if (a.Options.UseBackColor && a.BackColor != Color.Empty) c.BackColor = a.BackColor;
        }

        internal static ContentAlignment Alignment(TextOptions t)
        {
            int col;
            switch (t.HAlignment)
            {
                case HorzAlignment.Center: col = 1; break;
                case HorzAlignment.Far: col = 2; break;
                default: col = 0; break;
            }
            int row;
            switch (t.VAlignment)
            {
                case VertAlignment.Top: row = 0; break;
                case VertAlignment.Bottom: row = 2; break;
                default: row = 1; break;
            }
            // ContentAlignment values: 1,2,4 top; 16,32,64 middle; 256,512,1024 bottom.
            return (ContentAlignment)((1 << col) << (row * 4));
        }
    }
}
