/*
 * Shows a form holding two text boxes, focuses the second, pumps messages, then checks that
 * Frm_MainConfig.GetFocus returns that box's handle and that FuncHelper.KeyCodeToStr maps Keys.A
 * to "A". User32Callbacks.Register is called before either lookup.
 */
using System;
using System.Windows.Forms;
using LorsaTra;
using PridaRio;
using User32Stub;
using Xunit;

namespace Tests.Native
{
    public class User32Tests
    {
        [Fact]
        public void FocusedBoxAndLetterKeyTextComeFromUser32()
        {
            User32Callbacks.Register();
            using (Form form = new Form())
            {
                TextBox other = new TextBox();
                // Two boxes are added so that a right answer cannot come from the form's only box.
                TextBox box = new TextBox { Top = 30 };
                form.Controls.Add(other);
                form.Controls.Add(box);
                form.Show();
                box.Focus();
                // The focus change is handled only once the message queue is pumped.
                Application.DoEvents();

                Assert.Same(box, Control.FromHandle((IntPtr)Frm_MainConfig.GetFocus()));
            }
            Assert.Equal("A", FuncHelper.KeyCodeToStr(Keys.A));
        }
    }
}
