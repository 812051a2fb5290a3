// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum LabelLineOrientation { Default, Horizontal, Vertical }

    public enum LineLocation { Default, Left, Right, Top, Bottom, Center }

    /// <summary>A label whose Appearance sets font, colours and alignment; with LineVisible it draws a
    /// separator line at LineLocation. It sizes itself to its text unless AutoSizeMode is None.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        private BorderStyles borderStyle = BorderStyles.Default;
        private LineLocation lineLocation = LineLocation.Default;
        private LabelLineOrientation lineOrientation = LabelLineOrientation.Default;
        private bool lineVisible;

        public LabelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => ApplyAppearance();
            // Nothing in this stub reads LookAndFeel again, so a skin or style set on it does not
            // change how the label draws. In DevExpress, the label's colours follow its look and
            // feel.
            LookAndFeel = new UserLookAndFeel();
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; private set; }

        public UserLookAndFeel LookAndFeel { get; private set; }

        /// <summary>Kept only: the texts this project shows carry no markup.</summary>
        public bool AllowHtmlString { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            // In this stub, Horizontal and Vertical both just turn on the WinForms AutoSize, so
            // the label grows in both directions to fit its text. In DevExpress, Vertical wraps
            // the text within the current width and changes only the height.
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.Simple || value == BorderStyles.Flat || value == BorderStyles.HotFlat
                    ? System.Windows.Forms.BorderStyle.FixedSingle
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.None;
            }
        }

        public LineLocation LineLocation
        {
            get { return lineLocation; }
            set { lineLocation = value; Invalidate(); }
        }

        public LabelLineOrientation LineOrientation
        {
            get { return lineOrientation; }
            set { lineOrientation = value; Invalidate(); }
        }

        public bool LineVisible
        {
            get { return lineVisible; }
            set { lineVisible = value; Invalidate(); }
        }

        private void ApplyAppearance()
        {
            EditorLook.Apply(this, Appearance);
            TextAlign = EditorLook.Alignment(Appearance.TextOptions);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!lineVisible) return;
            Rectangle r = ClientRectangle;
            using (Pen pen = new Pen(ControlPaint.Dark(BackColor == Color.Transparent ? SystemColors.Control : BackColor)))
            {
                switch (lineLocation)
                {
                    case LineLocation.Top: e.Graphics.DrawLine(pen, r.Left, r.Top, r.Right, r.Top); break;
                    case LineLocation.Left: e.Graphics.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom); break;
                    case LineLocation.Right: e.Graphics.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom); break;
                    case LineLocation.Bottom: e.Graphics.DrawLine(pen, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1); break;
                    default:
                        if (lineOrientation == LabelLineOrientation.Vertical)
                            e.Graphics.DrawLine(pen, r.Left + r.Width / 2, r.Top, r.Left + r.Width / 2, r.Bottom);
                        else
                            e.Graphics.DrawLine(pen, r.Left, r.Top + r.Height / 2, r.Right, r.Top + r.Height / 2);
                        break;
                }
            }
        }
    }
}
