// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>What a painter draws with: the view info, the graphics cache and the bounds.</summary>
    public class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds)
        {
            ViewInfo = viewInfo;
            Cache = cache;
            Bounds = bounds;
        }

        public BaseEditViewInfo ViewInfo { get; private set; }

        public GraphicsCache Cache { get; private set; }

        public Rectangle Bounds { get; private set; }

        public Graphics Graphics
        {
            get { return Cache.Graphics; }
        }
    }

    public class BaseEditPainter
    {
        public virtual void Draw(ControlGraphicsInfoArgs info)
        {
        }
    }

    /// <summary>Draws a checked, unchecked or grayed check box.</summary>
    public class CheckEditPainter : BaseEditPainter
    {
        public override void Draw(ControlGraphicsInfoArgs info)
        {
            CheckEditViewInfo vi = (CheckEditViewInfo)info.ViewInfo;
            Rectangle r = vi.CheckBounds;
            if (r.Width <= 0 || r.Height <= 0) return;
            ButtonState state;
            switch (vi.CheckState)
            {
                case CheckState.Checked: state = ButtonState.Checked; break;
                case CheckState.Indeterminate: state = ButtonState.Checked | ButtonState.Inactive; break;
                default: state = ButtonState.Normal; break;
            }
            ControlPaint.DrawCheckBox(info.Graphics, r, state | ButtonState.Flat);
        }
    }
}
