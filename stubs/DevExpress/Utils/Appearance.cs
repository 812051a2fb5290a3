// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    /// <summary>Look of one element (cell, header, button…). Setting a value turns its Use* flag on;
    /// Changed tells the owner to repaint.</summary>
    public class AppearanceObject
    {
        private Color backColor = Color.Empty;
        private Color backColor2 = Color.Empty;
        private Color foreColor = Color.Empty;
        private Font font;
        private LinearGradientMode gradientMode = LinearGradientMode.Horizontal;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        internal event EventHandler Changed;

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public static Font DefaultFont
        {
            get { return Control.DefaultFont; }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Options.useBackColor = true; OnChanged(); }
        }

        public Color BackColor2
        {
            get { return backColor2; }
            set { backColor2 = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Options.useForeColor = true; OnChanged(); }
        }

        /// <summary>The font set here, or the default font when none was set.</summary>
        public Font Font
        {
            get { return font ?? DefaultFont; }
            set { font = value; Options.useFont = value != null; OnChanged(); }
        }

        public LinearGradientMode GradientMode
        {
            get { return gradientMode; }
            set { gradientMode = value; OnChanged(); }
        }

        public AppearanceOptions Options { get; private set; }

        public TextOptions TextOptions { get; private set; }

        /// <summary>A solid brush of the back colour, freed with the cache.</summary>
        public Brush GetBackBrush(GraphicsCache cache)
        {
            return GetBackBrush(cache, Rectangle.Empty);
        }

        /// <summary>The back brush for an area: a gradient to BackColor2 when that is set.</summary>
        internal Brush GetBackBrush(GraphicsCache cache, Rectangle bounds)
        {
            Brush brush;
            if (backColor2 != Color.Empty && bounds.Width > 0 && bounds.Height > 0)
                brush = new LinearGradientBrush(bounds, backColor, backColor2, gradientMode);
            else
                brush = new SolidBrush(backColor);
            return cache.Keep(brush);
        }
    }

    /// <summary>Which values of an AppearanceObject are in force.</summary>
    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        internal bool useBackColor;
        internal bool useForeColor;
        internal bool useFont;

        internal AppearanceOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public bool UseBackColor
        {
            get { return useBackColor; }
            set { useBackColor = value; owner.OnChanged(); }
        }

        public bool UseForeColor
        {
            get { return useForeColor; }
            set { useForeColor = value; owner.OnChanged(); }
        }

        public bool UseFont
        {
            get { return useFont; }
            set { useFont = value; owner.OnChanged(); }
        }
    }

    /// <summary>Text placement of an AppearanceObject.</summary>
    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment = HorzAlignment.Default;
        private VertAlignment vAlignment = VertAlignment.Default;

        internal TextOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; owner.OnChanged(); }
        }

        public VertAlignment VAlignment
        {
            get { return vAlignment; }
            set { vAlignment = value; owner.OnChanged(); }
        }
    }

    /// <summary>How a value is turned into display text (FormatString with String.Format / ToString).</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";

        public FormatType FormatType { get; set; } = FormatType.None;

        /// <summary>The value formatted with FormatString ("{0:…}" or a plain .NET format), or its ToString().</summary>
        internal string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return value.ToString();
            try
            {
                if (FormatString.Contains("{0")) return string.Format(FormatString, value);
                IFormattable f = value as IFormattable;
                return f != null ? f.ToString(FormatString, null) : value.ToString();
            }
            catch (FormatException)
            {
                return value.ToString();
            }
        }
    }
}
