/*
 * A radio button whose checked state changes only through code and clicks, and whose arrow keys
 * raise KeyDown_ instead of moving focus.
 */
using System;
using System.Windows.Forms;

namespace MeldaNex
{
    /// <summary>
    /// 下单板的买卖、开平选项：选中与否只由代码和单击决定（同组互斥由下单板自己处理），
    /// 方向键不在选项间移动焦点，而是交给 KeyDown_ 事件。
    /// </summary>
    public class UC_RadioButton : RadioButton
    {
        /// <summary>
        /// 在选项上按下方向键
        /// </summary>
        public event Action<Keys> KeyDown_;

        public UC_RadioButton()
        {
            this.AutoCheck = false;
        }

        protected override void OnClick(EventArgs e)
        {
            // A click only ever checks, so clicking an option that is already checked leaves it
            // checked.
            this.Checked = true;
            // 关闭 AutoCheck 时 Mono 的 RadioButton.OnClick 会反转选中状态；打开时它只选中，不会取消
            this.AutoCheck = true;
            base.OnClick(e);
            this.AutoCheck = false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Arrow keys are reported as handled even with no KeyDown_ subscriber, so base focus
            // movement never sees them.
            if (keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right)
            {
                if (KeyDown_ != null)
                {
                    KeyDown_(keyData);
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
