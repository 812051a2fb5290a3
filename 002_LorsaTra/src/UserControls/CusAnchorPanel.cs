/*
 * A user control with a 150-pixel navigation column on the left and a scrolling content area
 * filling the rest. SetControl puts a page in the content area, SetButton builds one button per
 * key and keeps the key-to-Y map, and a button click scrolls the content to the Y stored under
 * that button's key. Anchor Y values must be measured in the page that SetControl placed, so the
 * two calls have to describe the same page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaTra.UserControls
{
    /// <summary>
    /// 锚点面板：左侧是各节的导航按钮，右侧是可滚动的内容，单击按钮滚动到该节
    /// </summary>
    public class CusAnchorPanel : UserControl
    {
        private FlowLayoutPanel pnlButtons;
        private Panel pnlContent;
        /// <summary>
        /// Replaced by SetButton with the caller's own dictionary, so later changes the caller
        /// makes to it change where the buttons scroll.
        /// </summary>
        private Dictionary<string, int> anchors = new Dictionary<string, int>();

        public CusAnchorPanel()
        {
            pnlContent = new Panel();
            pnlContent.AutoScroll = true;
            pnlContent.Dock = DockStyle.Fill;

            pnlButtons = new FlowLayoutPanel();
            pnlButtons.FlowDirection = FlowDirection.TopDown;
            pnlButtons.WrapContents = false;
            pnlButtons.AutoScroll = true;
            pnlButtons.Dock = DockStyle.Left;
            pnlButtons.Width = 150;
            pnlButtons.Padding = new Padding(4, 8, 4, 4);

            // The Fill panel is added before the Left one so the button column claims its strip
            // first and the content fills only the rest; in the other order the content would lie
            // under the buttons.
            this.Controls.Add(pnlContent);
            this.Controls.Add(pnlButtons);
        }

        /// <summary>
        /// 重建导航按钮：buttonTexts 是各节的按钮文字，anchorY 是各节在内容里的纵坐标（同一组键）
        /// </summary>
        public void SetButton(Dictionary<string, string> buttonTexts, Dictionary<string, int> anchorY)
        {
            anchors = anchorY;
            pnlButtons.SuspendLayout();
            foreach (Control c in pnlButtons.Controls)
            {
                c.Dispose();
            }
            pnlButtons.Controls.Clear();
            foreach (KeyValuePair<string, string> item in buttonTexts)
            {
                Button btn = new Button();
                btn.Text = item.Value;
                // The key travels in Tag so the shared click handler can find the matching anchor.
                btn.Tag = item.Key;
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.TextAlign = ContentAlignment.MiddleLeft;
                // 150 − 12 gives 138-pixel-wide buttons, narrower than the column so they fit
                // inside its 4-pixel left and right padding.
                btn.Size = new Size(pnlButtons.Width - 12, 28);
                btn.Click += btnAnchor_Click;
                pnlButtons.Controls.Add(btn);
            }
            pnlButtons.ResumeLayout();
        }

        /// <summary>
        /// 换成新的内容（各设置页）
        /// </summary>
        public void SetControl(Control panel)
        {
            pnlContent.Controls.Clear();
            // Scrolling back to the top first makes Location (0, 0) the true top of the content;
            // in a scrolled panel (0, 0) would be the visible top instead.
            pnlContent.AutoScrollPosition = new Point(0, 0);
            panel.Location = new Point(0, 0);
            pnlContent.Controls.Add(panel);
        }

        private void btnAnchor_Click(object sender, EventArgs e)
        {
            string key = ((Control)sender).Tag.ToString();
            // A key with a button but no anchor does nothing when clicked.
            if (anchors.ContainsKey(key))
            {
                // A positive Y scrolls down that far, so a section at Y = 400 is brought to the
                // top as far as the scroll range allows.
                pnlContent.AutoScrollPosition = new Point(0, anchors[key]);
            }
        }
    }
}
