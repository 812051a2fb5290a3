// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Where and what an editor draws.</summary>
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item)
        {
            Item = item;
        }

        public RepositoryItem Item { get; private set; }

        public Rectangle Bounds { get; set; }

        public object EditValue { get; set; }

        public virtual void CalcViewInfo(Graphics g)
        {
        }
    }

    /// <summary>A check box's state and the square it is drawn in.</summary>
    public class CheckEditViewInfo : BaseEditViewInfo
    {
        public CheckEditViewInfo(RepositoryItemCheckEdit item) : base(item)
        {
        }

        internal CheckState CheckState { get; private set; }

        internal Rectangle CheckBounds { get; private set; }

        /// <summary>Works out the state from EditValue and centres a 13-pixel box in Bounds.</summary>
        public override void CalcViewInfo(Graphics g)
        {
            CheckState = ((RepositoryItemCheckEdit)Item).GetCheckState(EditValue);
            int size = System.Math.Min(13, System.Math.Min(Bounds.Width, Bounds.Height));
            CheckBounds = new Rectangle(Bounds.X + (Bounds.Width - size) / 2, Bounds.Y + (Bounds.Height - size) / 2, size, size);
        }
    }
}
