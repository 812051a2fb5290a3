// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    /// <summary>A Graphics with the brushes made for it; Dispose frees the brushes (not the Graphics).</summary>
    public class GraphicsCache : IDisposable
    {
        private readonly List<IDisposable> kept = new List<IDisposable>();

        public GraphicsCache(Graphics g)
        {
            Graphics = g;
        }

        public Graphics Graphics { get; private set; }

        internal T Keep<T>(T item) where T : IDisposable
        {
            kept.Add(item);
            return item;
        }

        public void Dispose()
        {
            foreach (IDisposable d in kept) d.Dispose();
            kept.Clear();
        }
    }

    /// <summary>Parts drawn inside an element (caption strings); clearing them leaves the background only.</summary>
    public class InnerElementsCollection : List<object>
    {
    }

    /// <summary>What an ObjectPainter draws: bounds, caption, look and inner parts.</summary>
    public class ObjectInfoArgs
    {
        public ObjectInfoArgs()
        {
            InnerElements = new InnerElementsCollection();
            Paint = new ObjectPaint();
            Appearance = new AppearanceObject();
        }

        public InnerElementsCollection InnerElements { get; private set; }

        public ObjectPaint Paint { get; private set; }

        /// <summary>
        /// Bounds is internal in this stub, so only code in this assembly can set it; in
        /// DevExpress, ObjectInfoArgs.Bounds is public.
        /// </summary>
        internal Rectangle Bounds { get; set; }

        internal AppearanceObject Appearance { get; set; }

        internal Graphics Graphics { get; set; }
    }

    /// <summary>Plain drawing calls.</summary>
    public class ObjectPaint
    {
        public void FillRectangle(Graphics g, Brush brush, Rectangle r)
        {
            g.FillRectangle(brush, r);
        }
    }

    /// <summary>Draws an element: background and frame, then each caption string in InnerElements.</summary>
    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e)
        {
            Graphics g = e.Graphics;
            if (g == null || e.Bounds.Width <= 0 || e.Bounds.Height <= 0) return;
            AppearanceObject a = e.Appearance;
            Color back = a.Options.UseBackColor && a.BackColor != Color.Empty ? a.BackColor : SystemColors.Control;
            using (GraphicsCache cache = new GraphicsCache(g))
            {
                if (a.Options.UseBackColor && a.BackColor2 != Color.Empty)
                    g.FillRectangle(a.GetBackBrush(cache, e.Bounds), e.Bounds);
                else
                    g.FillRectangle(cache.Keep(new SolidBrush(back)), e.Bounds);
            }
            Rectangle edge = e.Bounds;
            edge.Width -= 1;
            edge.Height -= 1;
            g.DrawRectangle(SystemPens.ControlDark, edge);
            foreach (object inner in e.InnerElements)
            {
                string caption = inner as string;
                if (string.IsNullOrEmpty(caption)) continue;
                StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
                switch (a.TextOptions.HAlignment)
                {
                    case HorzAlignment.Center: sf.Alignment = StringAlignment.Center; break;
                    case HorzAlignment.Far: sf.Alignment = StringAlignment.Far; break;
                    default: sf.Alignment = StringAlignment.Near; break;
                }
                Color fore = a.Options.UseForeColor && a.ForeColor != Color.Empty ? a.ForeColor : SystemColors.ControlText;
                using (Brush b = new SolidBrush(fore))
                using (sf)
                    g.DrawString(caption, a.Font, b, e.Bounds, sf);
            }
        }
    }
}
