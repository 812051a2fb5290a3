/*
 * A horizontal bar is split into trackCount coloured panels, with a draggable handle image between
 * each adjacent pair, and pixel positions are mapped to values between startValue and endValue,
 * which may run up or down. The Load handler builds the panels and handles, then pairs them into
 * TrackRule entries by their position in Controls. SetValue, dragging and SetRegionValue all share
 * px1Len, psDic and startValue. They rewrite the percent text on each panel's label, the "from至to"
 * tags on panels and labels, and the coloured region summary labels. GetRegionValue reads the
 * bounds back by parsing those tags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LorsaTra.UserControls
{
    /// <summary>
    /// 多节区间条控件
    /// </summary>
    public class CusMultiTrackBar : UserControl
    {
        /// <summary>
        /// Number of panels; Load reads trackColors[i] for each panel, so this must not exceed
        /// trackColors.Count, which is four.
        /// </summary>
        public int trackCount = 4;
        public double startValue;
        /// <summary>
        /// Background colour of panel i, in left-to-right order.
        /// </summary>
        public List<Color> trackColors = new List<Color>();
        /// <summary>
        /// 红绿温馨配色
        /// </summary>
        public List<Color> trackColors1 = new List<Color>();
        /// <summary>
        /// Value units per pixel, |endValue - startValue| / Width; for a range of 0 to 100 on the
        /// default width of 500 it is 0.2.
        /// </summary>
        public double px1Len;
        public double endValue = 100;

        /// <summary>
        /// One entry per handle: entry i links panel i, handle i and panel i + 1.
        /// </summary>
        public List<TrackRule> trs = new List<TrackRule>();
        /// <summary>
        /// One tooltip per panel; its Tag holds the Name of that panel's label, which is how the
        /// hover handlers find it.
        /// </summary>
        public List<ToolTip> toolTips = new List<ToolTip>();

        /// <summary>
        /// lblRangeLeft shows startValue and lblRangeRight shows endValue; the four colour labels
        /// show the value range of each coloured panel.
        /// </summary>
        Label lblRangeLeft = new Label();
        Label lblRangeRight = new Label();
        Label lblGreenRegion=new Label();
        Label lblYellowRegion=new Label();
        Label lblOrangeRegion=new Label();
        Label lblRedRegion=new Label();

        /// <summary>
        /// Pointer X inside the handle at press time; because the handle moves with the pointer,
        /// e.X - pbDownX in later move events is the drag distance.
        /// </summary>
        private int pbDownX;
        /// <summary>
        /// True between MouseDown and MouseUp on a handle, or until a drag is stopped at a limit.
        /// </summary>
        private bool pbDown;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 判断阀值大小是否一致
        /// </summary>
        public bool psDic = true;
        
        /// <summary>
        /// Both colour lists get green, yellow, orange and red; only trackColors is read when
        /// panels are built.
        /// </summary>
        public CusMultiTrackBar()
        {
            InitializeComponent();
            trackColors.Add(Color.Green);
            trackColors.Add(Color.Yellow);
            trackColors.Add(Color.Orange);
            trackColors.Add(Color.Red);

            trackColors1.Add(Color.Green);
            trackColors1.Add(Color.Yellow);
            trackColors1.Add(Color.Orange);
            trackColors1.Add(Color.Red);
        }

        /// <summary>
        /// Controls are added as panel0, handle0, panel1, handle1, and so on, so panel i sits at
        /// Controls index 2i and handle i at 2i + 1; the pairing loop below depends on this and on
        /// the control holding no other children yet.
        /// </summary>
        private void MultiTrackBar_Load(object sender, EventArgs e)
        {
            // The trs list is still empty here, so this only stores the range, derives px1Len from
            // the current Width and fills the two end labels.
            SetValue(this.startValue, this.endValue);

            for (int i = 0; i < trackCount; i++)
            {
                Panel p = new Panel();
                p.BorderStyle = BorderStyle.Fixed3D;
                // Integer division sets both width and offset: Width 500 with 4 tracks gives
                // panels 125 wide at x 0, 125, 250 and 375.
                p.Size = new Size(this.Width / trackCount, 18);
                p.BackColor = trackColors[i];
                p.Location = new System.Drawing.Point(this.Width / trackCount * i, 13);

                Label lb = new Label();
                // Value at the panel's left and right edges; with start 0 and px1Len 0.2, panel 1
                // spans x 125 to 250, which gives 25.00 to 50.00.
                double v1 = psDic ? startValue + p.Location.X * px1Len : startValue - p.Location.X * px1Len;//计算显示区间值
                double v2 = psDic ? startValue + (p.Location.X + p.Width) * px1Len : startValue - (p.Location.X + p.Width) * px1Len;//计算显示区间值

                // Fraction of the whole range at the panel's left edge; for panel 1 above it is 25
                // / 100, so the label reads 25.00%.
                double cus2 = psDic ? (v1 - startValue) / (endValue - startValue) : (startValue - v1) / (startValue - endValue);
                lb.Text = (cus2 * 100).ToString("N2") + "%";
                // GetRegionValue later splits this "v1至v2" text on 至 and parses both halves, so
                // the format must stay two numbers joined by that character.
                lb.Tag = v1.ToString("N2") + "至" + v2.ToString("N2");

                p.Tag = v1.ToString("N2") + "至" + v2.ToString("N2");

                lb.Font = FuncHelper.getFont("微软雅黑", "8.5", "8.5", "False", "False", "False", "False");//配置字体的统一接口函数
                lb.ForeColor = Color.Black;
                // The label's Name is the panel index, matched against each tooltip's Tag when
                // showing or hiding.
                lb.Name = i.ToString();
                lb.Location = new System.Drawing.Point(0, -1);
                // The label covers part of the panel, so it gets the same hover handlers, or
                // hovering over the text would not count as entering the panel.
                lb.MouseEnter += panel_MouseEnter;
                lb.MouseLeave += panel_MouseLeave;
                lb.AutoSize = true;

                ToolTip tt = new ToolTip();
                tt.Tag = lb.Name;
                toolTips.Add(tt);

                p.Controls.Add(lb);
                p.MouseEnter += panel_MouseEnter;
                p.MouseLeave += panel_MouseLeave;
                this.Controls.Add(p);

                // Handles go only between panels, so there are trackCount - 1 of them.
                if ((trackCount - 1) != i)
                {
                    PictureBox pb = new PictureBox();
                    pb.Cursor = Cursors.Hand;
                    pb.BackgroundImageLayout = ImageLayout.Stretch;
                    // The relative path resolves against the process working directory.
                    // Image.FromFile throws if the file is absent. The path is joined with the
                    // platform separator: GDI+ under Mono reads it natively, without MONO_IOMAP.
                    pb.BackgroundImage = Image.FromFile(System.IO.Path.Combine(".", "oem", "track.png"));
                    pb.Size = new Size(8, 15);
                    // The 8-pixel handle is centred on the boundary: for i = 0 it sits at 125 - 4
                    // = 121, at y -1 above the panels at y 13.
                    pb.Location = new Point(this.Width / trackCount * (i + 1) - 4, -1);
                    pb.MouseDown += pb_MouseDown;
                    pb.MouseMove += pb_MouseMove;
                    pb.MouseUp += pb_MouseUp;
                    // The index is stored as an int but always compared as its string, "0", "1"
                    // and so on.
                    pb.Tag = i;
                    this.Controls.Add(pb);
                }
            }

            // These index offsets rely on the add order above; the six labels are added only after
            // this loop, so they do not disturb it.
            for (int i = 0; i < trackCount - 1; i++)
            {
                TrackRule tr = new TrackRule();
                tr.BackPanel = this.Controls[i * 2] as Panel;
                tr.NextPanel = this.Controls[i * 2 + 2] as Panel;
                tr.PbTrack = this.Controls[i * 2 + 1] as PictureBox;
                trs.Add(tr);
            }

            lblRangeLeft.Font = FuncHelper.getFont("微软雅黑", "9", "9", "False", "False", "False", "False");
            lblRangeLeft.Location = new Point(0, 0);

            lblRangeRight.Font = FuncHelper.getFont("微软雅黑", "9", "9", "False", "False", "False", "False");
            lblRangeRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // Placed from the label's width at this moment; the Top|Right anchor keeps it at the
            // right edge when the control is resized.
            lblRangeRight.Location = new Point(this.Width-lblRangeRight.Width, 0);

            lblGreenRegion.Font = FuncHelper.getFont("微软雅黑", "9", "9", "False", "False", "False", "False");
            lblGreenRegion.AutoSize = true;
            // The four region labels stack below the bar at 20-pixel steps, from y 35 to y 95.
            lblGreenRegion.Location = new Point(0, 35);

            lblYellowRegion.Font = FuncHelper.getFont("微软雅黑", "9", "9", "False", "False", "False", "False");
            lblYellowRegion.AutoSize = true;
            lblYellowRegion.Location = new Point(0, 55);

            lblOrangeRegion.Font = FuncHelper.getFont("微软雅黑", "9", "9", "False", "False", "False", "False");
            lblOrangeRegion.AutoSize = true;
            lblOrangeRegion.Location = new Point(0, 75);

            lblRedRegion.Font = FuncHelper.getFont("微软雅黑", "9", "9", "False", "False", "False", "False");
            lblRedRegion.AutoSize = true;
            lblRedRegion.Location = new Point(0, 95);

            this.lblRangeRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRangeRight.TextAlign = ContentAlignment.TopRight;
           

            this.Controls.Add(lblRangeLeft);
            this.Controls.Add(lblRangeRight);
            this.Controls.Add(lblGreenRegion);
            this.Controls.Add(lblYellowRegion);
            this.Controls.Add(lblOrangeRegion);
            this.Controls.Add(lblRedRegion);
        }

        /// <summary>
        /// 给区间条设定值
        /// </summary>
        /// <param name="sv">起始值</param>
        /// <param name="ev">终值</param>
        public void SetValue(double sv, double ev)
        {
            // Labels are recomputed from the current panel positions; no panel moves here.
            startValue = sv;
            endValue = ev;
            if (startValue == endValue)
            {
                // Keeps the range non-zero, so px1Len and the percent fractions below never divide
                // by zero.
                endValue += 1;
            }
            // px1Len stays positive either way, and psDic decides whether pixels add to or
            // subtract from startValue.
            px1Len = (endValue > startValue ? endValue - startValue : startValue - endValue) / this.Width;
            //判断是递增还是递减
            if (startValue > endValue)
            {
                psDic = false;
            }
            else
            {
                psDic = true;
            }
            lblRangeLeft.Text = startValue.ToString("N2");
            lblRangeRight.Text = endValue.ToString("N2");

            foreach (TrackRule tr in trs)
            {
                // Descending example: start 100, end 0, px1Len 0.2 and a panel at x 125 give
                // v1_cus = 75 and a fraction of (100 - 75) / 100 = 0.25.
                double v1 = tr.BackPanel.Location.X * px1Len;
                double v1_cus = psDic ? startValue + v1 : startValue - v1;//计算显示区间值
                double v1_2_cus0 = (psDic ? v1_cus - startValue : startValue - v1_cus) / (psDic ? endValue - startValue : startValue - endValue);

                double v2 = tr.NextPanel.Location.X * px1Len;
                double v2_cus = psDic ? startValue + v2 : startValue - v2;//计算显示区间值
                double v2_2_cus0 = (psDic ? v2_cus - startValue : startValue - v2_cus) / (psDic ? endValue - startValue : startValue - endValue); 

                // The right edge of NextPanel, giving the upper bound of the second panel in the
                // pair.
                double v3 = (tr.NextPanel.Location.X + tr.NextPanel.Width) * px1Len;
                double v3_cus = psDic ? startValue + v3 : startValue - v3;//计算显示区间值

                tr.BackPanel.Controls[0].Text = (v1_2_cus0 * 100).ToString("N2") + "%";
                tr.BackPanel.Controls[0].Tag = v1_cus.ToString("N2") + "至" + v2_cus.ToString("N2");
                tr.BackPanel.Tag = v1_cus.ToString("N2") + "至" + v2_cus.ToString("N2");

                tr.NextPanel.Controls[0].Text = (v2_2_cus0 * 100).ToString("N2") + "%";
                tr.NextPanel.Controls[0].Tag = v2_cus.ToString("N2") + "至" + v3_cus.ToString("N2");
                tr.NextPanel.Tag = v2_cus.ToString("N2") + "至" + v3_cus.ToString("N2");

                // Handle 0 sets the green and yellow labels, handle 1 sets yellow and orange, and
                // any other handle sets orange and red; neighbouring pairs write the shared
                // colour, and the later entry in trs wins.
                if (tr.PbTrack.Tag.ToString() == "0")
                {
                    lblGreenRegion.Text = "绿色区间："+v1_cus.ToString("N2") + " 至 " + v2_cus.ToString("N2");
                    lblYellowRegion.Text = "黄色区间：" + v2_cus.ToString("N2") + " 至 " + v3_cus.ToString("N2");
                }
                else if (tr.PbTrack.Tag.ToString() == "1")
                {
                    lblYellowRegion.Text = "黄色区间：" + v1_cus.ToString("N2") + " 至 " + v2_cus.ToString("N2");
                    lblOrangeRegion.Text = "橙色区间：" + v2_cus.ToString("N2") + " 至 " + v3_cus.ToString("N2");
                }
                else
                {
                    lblOrangeRegion.Text = "橙色区间："+v1_cus.ToString("N2") + " 至 " + v2_cus.ToString("N2");
                    lblRedRegion.Text = "红色区间：" + v2_cus.ToString("N2") + " 至 " + v3_cus.ToString("N2");
                }

                
            }
        }

        /// <summary>
        /// Only this handle press starts a drag; the position is relative to the handle.
        /// </summary>
        private void pb_MouseDown(object sender, MouseEventArgs e)
        {
            pbDown = true;
            pbDownX = e.X;
        }

        private void pb_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox pbMove = (PictureBox)sender;
            if (pbDown)
            {
                // The TrackRule is found by matching the handle's Tag against the moved handle's
                // Tag.
                var tr = (from i in trs where i.PbTrack.Tag.ToString() == pbMove.Tag.ToString() select i).ToList();
                if (tr.Count > 0)
                {
                    // Limits are checked against the position before this move's offset is
                    // applied, so one move can carry the handle past a limit; the next move snaps
                    // it back and ends the drag.
                    if (tr[0].PbTrack.Location.X < tr[0].BackPanel.Location.X)
                    {
                        tr[0].PbTrack.Location = new Point(tr[0].BackPanel.Location.X, tr[0].PbTrack.Location.Y);
                        pbDown = false;
                    }
                    else if (tr[0].PbTrack.Location.X > tr[0].NextPanel.Location.X + tr[0].NextPanel.Width - tr[0].PbTrack.Width)
                    {
                        // The handle goes to NextPanel's current left edge minus the handle width.
                        tr[0].PbTrack.Location = new Point(tr[0].NextPanel.Location.X - tr[0].PbTrack.Width, tr[0].PbTrack.Location.Y);
                        pbDown = false;
                    }
                    else
                    {
                        tr[0].PbTrack.Location = new Point(tr[0].PbTrack.Location.X + (e.X - pbDownX), tr[0].PbTrack.Location.Y);
                    }
                    // BackPanel's right edge follows the handle's centre: a handle at x 121 and 8
                    // wide makes a panel starting at 0 exactly 125 wide.
                    tr[0].BackPanel.Width = tr[0].PbTrack.Location.X - tr[0].BackPanel.Location.X + tr[0].PbTrack.Width / 2;

                    // The right edge of NextPanel is saved first, so the panel can start at the
                    // handle's centre while its right edge stays put.
                    int w = tr[0].NextPanel.Location.X + tr[0].NextPanel.Width;
                    tr[0].NextPanel.Location = new Point(tr[0].PbTrack.Location.X + tr[0].PbTrack.Width / 2, tr[0].NextPanel.Location.Y);
                    tr[0].NextPanel.Width = w - tr[0].PbTrack.Location.X - tr[0].PbTrack.Width / 2;


                    // Same value, percent and tag recalculation as in SetValue, but only for the
                    // pair being dragged.
                    double v1 = tr[0].BackPanel.Location.X * px1Len;
                    double v1_cus = psDic ? startValue + v1 : startValue - v1;//计算显示区间值
                    double v1_2_cus0 = (psDic ? v1_cus - startValue : startValue - v1_cus) / (psDic ? endValue - startValue : startValue - endValue);

                    double v2 = tr[0].NextPanel.Location.X * px1Len;
                    double v2_cus = psDic ? startValue + v2 : startValue - v2;//计算显示区间值
                    double v2_2_cus0 = (psDic ? v2_cus - startValue : startValue - v2_cus) / (psDic ? endValue - startValue : startValue - endValue);

                    double v3 = (tr[0].NextPanel.Location.X + tr[0].NextPanel.Width) * px1Len;
                    // Kept as formatted text, because it is used only in strings below.
                    string v3_cus = (psDic ? startValue + v3 : startValue - v3).ToString("N2");

                    tr[0].BackPanel.Controls[0].Text = (v1_2_cus0 * 100).ToString("N2") + "%";
                    tr[0].BackPanel.Controls[0].Tag = v1_cus.ToString("N2") + "至" + v2_cus.ToString("N2");
                    tr[0].BackPanel.Tag = v1_cus.ToString("N2") + "至" + v2_cus.ToString("N2");

                    tr[0].NextPanel.Controls[0].Text = (v2_2_cus0 * 100).ToString("N2") + "%";
                    tr[0].NextPanel.Controls[0].Tag = v2_cus.ToString("N2") + "至" + v3_cus;
                    tr[0].NextPanel.Tag = v2_cus.ToString("N2") + "至" + v3_cus;

                    if (tr[0].PbTrack.Tag.ToString() == "0")
                    {
                        lblGreenRegion.Text = "绿色区间：" + v1_cus.ToString("N2") + " 至 " + v2_cus.ToString("N2");
                        lblYellowRegion.Text = "黄色区间：" + v2_cus.ToString("N2") + " 至 " + v3_cus;
                    }
                    else if (tr[0].PbTrack.Tag.ToString() == "1")
                    {
                        lblYellowRegion.Text = "黄色区间：" + v1_cus.ToString("N2") + " 至 " + v2_cus.ToString("N2");
                        lblOrangeRegion.Text = "橙色区间：" + v2_cus.ToString("N2") + " 至 " + v3_cus;
                    }
                    else
                    {
                        lblOrangeRegion.Text = "橙色区间：" + v1_cus.ToString("N2") + " 至 " + v2_cus.ToString("N2");
                        lblRedRegion.Text = "红色区间：" + v2_cus.ToString("N2") + " 至 " + v3_cus;
                    }

                }
            }
        }

        /// <summary>
        /// Returns two numbers per panel, larger first and rounded to 2 places, parsed from each
        /// label tag. It takes the BackPanel of every pair plus the NextPanel of the last pair, so
        /// four panels yield eight values; for 0 to 100 with even panels the first pair is 25, 0.
        /// </summary>
        public List<double> GetRegionValue()
        {
            List<double> regions = new List<double>();
            int index = 0;
            foreach (TrackRule tr in trs)
            {
                // The tag holds N2-formatted text such as "0.00至25.00", so splitting on 至 yields
                // two parseable numbers.
                string[] v=tr.BackPanel.Controls[0].Tag.ToString().Split('至');
                if (Convert.ToDouble(v[0]) > Convert.ToDouble(v[1]))
                {
                    regions.Add(Math.Round(Convert.ToDouble(v[0]),2));
                    regions.Add(Math.Round(Convert.ToDouble(v[1]),2));
                }
                else
                {
                    regions.Add(Math.Round(Convert.ToDouble(v[1]), 2));
                    regions.Add(Math.Round(Convert.ToDouble(v[0]), 2));
                }
                // Only the last pair adds its NextPanel, so inner panels are not counted twice.
                if (index == trs.Count-1)
                {
                    string[] v1 = tr.NextPanel.Controls[0].Tag.ToString().Split('至');
                    if (Convert.ToDouble(v1[0]) > Convert.ToDouble(v1[1]))
                    {
                        regions.Add(Math.Round(Convert.ToDouble(v1[0]), 2));
                        regions.Add(Math.Round(Convert.ToDouble(v1[1]), 2));
                    }
                    else
                    {
                        regions.Add(Math.Round(Convert.ToDouble(v1[1]), 2));
                        regions.Add(Math.Round(Convert.ToDouble(v1[0]), 2));
                    }
                }
                index++;
            }

            return regions;
        }

        /// <summary>
        /// For pair i this reads regions[2i .. 2i+3] and expects each panel's pair with the smaller
        /// value first. The list must hold at least 2 × trs.Count + 2 values.
        /// </summary>
        public void SetRegionValue(List<double> regions)
        {
            int index = 0;
            foreach (TrackRule tr in trs)
            {
                // Ascending: the handle's left edge goes to the pixel of regions[2i+1], so with
                // start 0, px1Len 0.2 and 25 that gives x 125. Descending uses regions[2i]: with
                // start 100 and 75 it also gives x 125.
                int v= psDic? Convert.ToInt32((regions[index * 2 + 1] - startValue) / px1Len):Convert.ToInt32((startValue-regions[index*2])/px1Len);
                tr.PbTrack.Location = new Point(v, tr.PbTrack.Location.Y);
                // As in dragging, the panel boundary lands at the handle's centre, here v + 4 for
                // the 8-pixel handle.
                tr.BackPanel.Width = tr.PbTrack.Location.X - tr.BackPanel.Location.X + tr.PbTrack.Width / 2;

                int w = tr.NextPanel.Location.X + tr.NextPanel.Width;
                tr.NextPanel.Location = new Point(tr.PbTrack.Location.X + tr.PbTrack.Width / 2, tr.NextPanel.Location.Y);
                tr.NextPanel.Width = w - tr.PbTrack.Location.X - tr.PbTrack.Width / 2;

                // Percent for BackPanel comes from its start value, regions[2i] when ascending or
                // regions[2i+1] when descending, over the whole range.
                double v1_2_cus0 = (psDic? regions[psDic?index*2:index*2+1] - startValue : startValue - regions[psDic ? index * 2 : index * 2 + 1]) / (psDic ? endValue - startValue : startValue - endValue);
                double v2_2_cus0 = (psDic ? regions[psDic ? index * 2 + 2 : index * 2+3] - startValue : startValue - regions[psDic ? index * 2 + 2 : index * 2 + 3]) / (psDic ? endValue - startValue : startValue - endValue);               

                tr.BackPanel.Controls[0].Text = (v1_2_cus0 * 100).ToString("N2") + "%";
                // These tags join the raw double values with default formatting, not N2;
                // GetRegionValue parses them back the same way.
                tr.BackPanel.Controls[0].Tag = regions[psDic ? index * 2 : index * 2 + 1] + "至" + regions[psDic ? index * 2 + 1 : index * 2];
                tr.BackPanel.Tag = regions[psDic ? index * 2 : index * 2 + 1] + "至" + regions[psDic ? index * 2 + 1 : index * 2];

                tr.NextPanel.Controls[0].Text = (v2_2_cus0 * 100).ToString("N2") + "%";
                tr.NextPanel.Controls[0].Tag = regions[psDic ? index * 2 + 2 : index * 2 + 3] + "至" + regions[psDic ? index * 2 + 3 : index * 2 + 2];
                tr.NextPanel.Tag = regions[psDic ? index * 2 + 2 : index * 2 + 3] + "至" + regions[psDic ? index * 2 + 3 : index * 2 + 2];

                // Region labels follow the same handle-index choice as SetValue, taking their
                // values straight from the list.
                if (tr.PbTrack.Tag.ToString() == "0")
                {
                    lblGreenRegion.Text = "绿色区间：" + regions[psDic ? index * 2 : index * 2 + 1] + " 至 " + regions[psDic ? index * 2 + 1 : index * 2];
                    lblYellowRegion.Text = "黄色区间：" + regions[psDic ? index * 2 + 2 : index * 2 + 3] + " 至 " + regions[psDic ? index * 2 + 3 : index * 2 + 2];
                }
                else if (tr.PbTrack.Tag.ToString() == "1")
                {
                    lblYellowRegion.Text = "黄色区间：" + regions[psDic ? index * 2 : index * 2 + 1] + " 至 " + regions[psDic ? index * 2 + 1 : index * 2];
                    lblOrangeRegion.Text = "橙色区间：" + regions[psDic ? index * 2 + 2 : index * 2 + 3] + " 至 " + regions[psDic ? index * 2 + 3 : index * 2 + 2];
                }
                else
                {
                    lblOrangeRegion.Text = "橙色区间：" + regions[psDic ? index * 2 : index * 2 + 1] + " 至 " + regions[psDic ? index * 2 + 1 : index * 2];
                    lblRedRegion.Text = "红色区间：" + regions[psDic ? index * 2 + 2 : index * 2 + 3] + " 至 " + regions[psDic ? index * 2 + 3 : index * 2 + 2];
                }

                index++;
            }
        }

        /// <summary>
        /// Releasing the handle ends the drag, so later moves over it no longer resize panels.
        /// </summary>
        private void pb_MouseUp(object sender, MouseEventArgs e)
        {
            pbDown = false;
        }

        public void SetImageToTrack()
        {
        }

        /// <summary>
        /// Entering any panel or its label shows every panel's range tooltip at once, each 18
        /// pixels below its panel's top-left corner. Inner panels belong to two pairs, so they are
        /// shown twice with the same text.
        /// </summary>
        void panel_MouseEnter(object sender, EventArgs e)
        {
            foreach (TrackRule tr in trs)
            {
                toolTips.Find(i => i.Tag.ToString() == tr.BackPanel.Controls[0].Name).Show(tr.BackPanel.Tag.ToString(), tr.BackPanel, 0, 18);
                toolTips.Find(i => i.Tag.ToString() == tr.NextPanel.Controls[0].Name).Show(tr.NextPanel.Tag.ToString(), tr.NextPanel, 0, 18);
            }
        }

        /// <summary>
        /// Hides every panel's tooltip, mirroring panel_MouseEnter.
        /// </summary>
        void panel_MouseLeave(object sender, EventArgs e)
        {
            foreach (TrackRule tr in trs)
            {
                toolTips.Find(i => i.Tag.ToString() == tr.BackPanel.Controls[0].Name).Hide(tr.BackPanel);
                toolTips.Find(i => i.Tag.ToString() == tr.NextPanel.Controls[0].Name).Hide(tr.NextPanel);
            }
        }

        /// <summary>
        /// Releases designer-created components before the base class disposes child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MultiTrackBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MultiTrackBar";
            this.Size = new System.Drawing.Size(500, 113);
            this.Load += new System.EventHandler(this.MultiTrackBar_Load);
            this.ResumeLayout(false);

        }

        #endregion


    }

    /// <summary>
    /// 区间规则
    /// </summary>
    public class TrackRule
    {
        /// <summary>
        /// 上一个面板
        /// </summary>
        private Panel backPanel;
        /// <summary>
        /// 后一个面板
        /// </summary>
        private Panel nextPanel;

        /// <summary>
        /// The handle between the two panels; its Tag holds the handle index.
        /// </summary>
        private PictureBox pbTrack;

        /// <summary>
        /// Left panel of the pair; only its width changes when the handle moves.
        /// </summary>
        public Panel BackPanel
        {
            get { return backPanel; }
            set { backPanel = value; }
        }

        /// <summary>
        /// Right panel of the pair; its left edge follows the handle's centre while its right edge
        /// stays fixed.
        /// </summary>
        public Panel NextPanel
        {
            get { return nextPanel; }
            set { nextPanel = value; }
        }

        public PictureBox PbTrack
        {
            get { return pbTrack; }
            set { pbTrack = value; }
        }
    }
}
