/*
 * Handles focus, keyboard and mouse behaviour for the instrument order panel. It hides the pop-up
 * held in orderPlate when focus moves outside it, switches between the two plate layouts, routes
 * arrow keys between input fields, and keeps number fields' text selected so typing replaces it.
 * The number fields share the gLocation point between MouseDown and MouseUp, so a click that did
 * not move reselects text, while a press on the spin strip acts at once. Editing or stepping a
 * price goes through SetAppointPrice or SetAppointPriceByG, which may reset cbPriceType to "0";
 * SetPriceChange recomputes the open/close price and quantity labels only while that type is "0".
 * The instrument text boxes hand Up, Down and Return to the pop-up when one is open, and otherwise
 * treat keys as product shortcuts via SetProductKey.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Trade;
using System.Xml.Serialization;
using BralezaIPlugIn;
using BralezaIPlugIn.IModule;
using BralezaIPlugIn.IFactory;

namespace MeldaNex
{
    public partial class Cus_InstrumentPlate : UserControl,IOrderPlate
    {
        /// <summary>
        /// Reports whether quick-click mode is on; both plate-switch handlers below clear it
        /// whenever they actually switch layout.
        /// </summary>
        public bool GetLock()
        {
            return this.cbQuickClick.Checked;
        }
        /// <summary>
        /// Runs when focus leaves the whole control. The pop-up is hidden only if the newly focused
        /// control is not nested inside it, so clicking into the pop-up keeps it open. Unlike
        /// ClosePopFilter, this hides it and drops the reference but leaves it in this.Controls.
        /// </summary>
        private void Cus_InstrumentPlate_Leave(object sender, EventArgs e)
        {
            if (this.orderPlate != null && !ExisControl(this.orderPlate, GetFocusedControl()))
            {
                this.orderPlate.Visible = false;
                this.orderPlate = null;
                this.MoveCloseFilter = false;
            }
        }
        /// <summary>
        /// Same check as the control-level Leave handler, for focus moving out of the instrument
        /// text box.
        /// </summary>
        private void txtInstrument_Leave(object sender, EventArgs e)
        {
            if (this.orderPlate != null && !ExisControl(this.orderPlate, GetFocusedControl()))
            {
                this.orderPlate.Visible = false;
                this.orderPlate = null;
                this.MoveCloseFilter = false;
            }
        }
        /// <summary>
        /// Asks the native layer for the focused window handle and maps it to a WinForms control.
        /// FromChildHandle walks up parent handles, so a native child window inside a control still
        /// resolves. Returns null when the handle is zero.
        /// </summary>
        private Control GetFocusedControl()
        {
            Control focusedControl = null;
            IntPtr focusedHandle = (IntPtr)GetFocus();
            if (focusedHandle != IntPtr.Zero)
            {
                focusedControl = Control.FromChildHandle(focusedHandle);
            }
            return focusedControl;
        }
        /// <summary>
        /// Depth-first search of sourceControl's descendants, not sourceControl itself. It matches
        /// by Name rather than by reference, so a control elsewhere with the same name also counts.
        /// Each child is compared first, then its subtree, stopping at the first hit; a source with
        /// no children returns false.
        /// </summary>
        private bool ExisControl(Control sourceControl, Control verifyControl)
        {
            bool exists = false;
            foreach (Control child in sourceControl.Controls)
            {
                if (child.Name == verifyControl.Name)
                {
                    exists = true;
                    break;
                }
                exists = ExisControl(child, verifyControl);
                if (exists)
                {
                    break;
                }
            }
            return exists;
        }
        private void pnlPlate_Click(object sender, EventArgs e)
        {
            ClosePopFilter();
        }
        /// <summary>
        /// Tears down the pop-up fully: hides it, detaches it from this control, drops the
        /// reference and clears MoveCloseFilter. It does nothing when no pop-up is open, so the
        /// click handlers can call it freely.
        /// </summary>
        private void ClosePopFilter()
        {
            if (this.orderPlate != null)
            {
                this.orderPlate.Visible = false;
                this.Controls.Remove(this.orderPlate);
                this.orderPlate = null;
                this.MoveCloseFilter = false;
            }
        }
        private void pnlBody_Click(object sender, EventArgs e)
        {
            ClosePopFilter();
        }
        private void Cus_InstrumentPlate_Click(object sender, EventArgs e)
        {
            ClosePopFilter();
        }
        /// <summary>
        /// Switches to layout 0 (pnlPlate1). The early return matters because each switch shrinks
        /// one tab panel by one pixel and grows the other, so repeating it would keep drifting the
        /// sizes. The chosen type is written to appConfig.DefaultPalet.
        /// </summary>
        private void btnSixPlate_Click(object sender, EventArgs e)
        {
            ClosePopFilter();
            if (this.curPlateType == 0) return;
            this.cbQuickClick.Checked = false;
            this.pnlPlate1.Visible = true;
            this.pnlPlate.Visible = false;
            this.curPlateType = 0;
            this.lblG.ForeColor = Color.Black;
            this.lblSix.ForeColor = Color.White;
            this.pnlG.BackgroundImage = null;
            // Losing the tab image, pnlG drops one pixel in height while pnlSix gains one, so the
            // selected tab stands out; btnGPlate_Click reverses both.
            this.pnlG.Size = new Size(this.pnlG.Size.Width, this.pnlG.Height - 1);
            // The path is relative, so it resolves against the process's current directory. It is
            // joined with the platform separator, which GDI+ under Mono reads as well.
            this.pnlSix.BackgroundImage = Image.FromFile(System.IO.Path.Combine(".", "oem", "tab.png"));
            this.pnlSix.Size = new Size(this.pnlSix.Size.Width, this.pnlSix.Height + 1);
            this.appConfig.DefaultPalet = this.curPlateType;
        }
        /// <summary>
        /// Mirror of btnSixPlate_Click for layout 1 (pnlPlate); the tab image, label colours and
        /// one-pixel size changes swap the other way.
        /// </summary>
        private void btnGPlate_Click(object sender, EventArgs e)
        {
            ClosePopFilter();
            if (this.curPlateType == 1) return;
            this.cbQuickClick.Checked = false;
            this.pnlPlate1.Visible = false;
            this.pnlPlate.Visible = true;
            this.curPlateType = 1;
            this.lblG.ForeColor = Color.White;
            this.lblSix.ForeColor = Color.Black;
            this.pnlG.BackgroundImage = Image.FromFile(System.IO.Path.Combine(".", "oem", "tab.png"));
            this.pnlG.Size = new Size(this.pnlG.Size.Width, this.pnlG.Height + 1);
            this.pnlSix.BackgroundImage = null;
            this.pnlSix.Size = new Size(this.pnlSix.Size.Width, this.pnlSix.Height - 1);
            this.appConfig.DefaultPalet = this.curPlateType;
        }
        /// <summary>
        /// Takes a bare key code rather than event args, so it is fed from another key path. Up and
        /// Down move focus backward and forward in tab order by sending Shift+Tab or Tab. Left and
        /// Right both jump to rbSell, so the two radio buttons toggle.
        /// </summary>
        private void rbBuy_KeyDown_(Keys keyData)
        {
            if (keyData == Keys.Up)
            {
                SendKeys.Send("+{Tab}");
                return;
            }
            else if (keyData == Keys.Down)
            {
                SendKeys.Send("{Tab}");
                return;
            }
            else if (keyData == Keys.Left || keyData == Keys.Right)
            {
                this.rbSell.Focus();
            }
        }
        /// <summary>
        /// Same navigation as rbBuy_KeyDown_, with Left and Right jumping back to rbBuy.
        /// </summary>
        private void rbSell_KeyDown_(Keys keyData)
        {
            if (keyData == Keys.Up)
            {
                SendKeys.Send("+{Tab}");
                return;
            }
            else if (keyData == Keys.Down)
            {
                SendKeys.Send("{Tab}");
                return;
            }
            else if (keyData == Keys.Left || keyData == Keys.Right)
            {
                this.rbBuy.Focus();
            }
        }
        /// <summary>
        /// The three offset radio buttons form a ring: Right goes Open to Close to CloseToday and
        /// back to Open, and Left goes the other way. Up and Down leave the group through tab
        /// order.
        /// </summary>
        private void rbOpen_KeyDown_(Keys keyData)
        {
            if (keyData == Keys.Up)
            {
                SendKeys.Send("+{Tab}");
                return;
            }
            else if (keyData == Keys.Down)
            {
                SendKeys.Send("{Tab}");
                return;
            }
            else if (keyData == Keys.Left)
            {
                this.rbCloseToday.Focus();
                return;
            }
            else if (keyData == Keys.Right)
            {
                this.rbClose.Focus();
            }
        }
        /// <summary>
        /// Right moves on to rbCloseToday, Left back to rbOpen.
        /// </summary>
        private void rbClose_KeyDown_(Keys keyData)
        {
            if (keyData == Keys.Up)
            {
                SendKeys.Send("+{Tab}");
                return;
            }
            else if (keyData == Keys.Down)
            {
                SendKeys.Send("{Tab}");
                return;
            }
            else if (keyData == Keys.Left)
            {
                this.rbOpen.Focus();
                return;
            }
            else if (keyData == Keys.Right)
            {
                this.rbCloseToday.Focus();
            }
        }
        /// <summary>
        /// Right wraps around to rbOpen, Left returns to rbClose.
        /// </summary>
        private void rbCloseToday_KeyDown_(Keys keyData)
        {
            if (keyData == Keys.Up)
            {
                SendKeys.Send("+{Tab}");
                return;
            }
            else if (keyData == Keys.Down)
            {
                SendKeys.Send("{Tab}");
                return;
            }
            else if (keyData == Keys.Left)
            {
                this.rbClose.Focus();
                return;
            }
            else if (keyData == Keys.Right)
            {
                this.rbOpen.Focus();
            }
        }
        /// <summary>
        /// Completes a click: if the button comes up where nudVolum_MouseDown recorded it, the
        /// whole value text is selected. A drag that ends elsewhere leaves the user's own selection
        /// untouched.
        /// </summary>
        private void nudVolum_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.gLocation.X == e.Location.X && this.gLocation.Y == e.Location.Y)
            {
                this.nudVolum.Select(this.nudVolum.Value.ToString().Length, 0);
                this.nudVolum.Select(0, this.nudVolum.Value.ToString().Length);
            }
        }
        private void nudVolum_MouseDown(object sender, MouseEventArgs e)
        {
            // The NumericUpDown's first child is measured to locate the spin-button strip at the
            // right edge.
            var nc = this.nudVolum.Controls[0];

            // Example: an 80 px wide field whose first child is 16 px wide gives a rectangle
            // starting at x 65, one pixel down, 16 px wide. A press inside it is treated as a spin
            // click and reselects the text at once instead of waiting for MouseUp.
            var top_rect = new Rectangle(this.nudVolum.Width - nc.Size.Width + 1, 1, nc.Size.Width, nc.Height);
            if (top_rect.Contains(e.Location))
            {
                this.nudVolum.Select(this.nudVolum.Value.ToString().Length, 0);
                this.nudVolum.Select(0, this.nudVolum.Value.ToString().Length);
            }
            else
            {
                // Any other press records the point so the matching MouseUp can tell a click from
                // a drag. gLocation is shared by all the number fields.
                this.gLocation = e.Location;
            }
        }
        /// <summary>
        /// Same click test as nudVolum_MouseUp, for nudGVolum.
        /// </summary>
        private void nudGVolum_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.gLocation.X == e.Location.X && this.gLocation.Y == e.Location.Y)
            {
                this.nudGVolum.Select(this.nudGVolum.Value.ToString().Length, 0);
                this.nudGVolum.Select(0, this.nudGVolum.Value.ToString().Length);
            }
        }
        /// <summary>
        /// Same spin-strip test as nudVolum_MouseDown, for nudGVolum.
        /// </summary>
        private void nudGVolum_MouseDown(object sender, MouseEventArgs e)
        {
            var nc = this.nudGVolum.Controls[0];

            var top_rect = new Rectangle(this.nudGVolum.Width - nc.Size.Width + 1, 1, nc.Size.Width, nc.Height);
            if (top_rect.Contains(e.Location))
            {
                this.nudGVolum.Select(this.nudGVolum.Value.ToString().Length, 0);
                this.nudGVolum.Select(0, this.nudGVolum.Value.ToString().Length);
            }
            else
            {
                this.gLocation = e.Location;
            }
        }
        /// <summary>
        /// A still click on the price field lets SetGPriceFocus set the selection; unlike a spin
        /// click, it does not change the price type.
        /// </summary>
        private void nudPrice_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.gLocation.X == e.Location.X && this.gLocation.Y == e.Location.Y)
            {
                this.SetGPriceFocus(this.nudPrice);
            }
        }
        private void nudGPrice_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.gLocation.X == e.Location.X && this.gLocation.Y == e.Location.Y)
            {
                this.SetGPriceFocus(this.nudGPrice);
            }
        }
        /// <summary>
        /// A press on the spin strip refocuses the selection and, unless lblPrice.Tag holds "2",
        /// runs SetAppointPriceByG; other presses just record the point.
        /// </summary>
        private void nudGPrice_MouseDown(object sender, MouseEventArgs e)
        {
            var nc = this.nudGPrice.Controls[0];

            var top_rect = new Rectangle(this.nudGPrice.Width - nc.Size.Width + 1, 1, nc.Size.Width, nc.Height);
            if (top_rect.Contains(e.Location))
            {
                this.SetGPriceFocus(this.nudGPrice);
                if (this.lblPrice.Tag.ToString() == "2") return;
                this.SetAppointPriceByG();
            }
            else
            {
                this.gLocation = e.Location;
            }
        }
        /// <summary>
        /// Makes a hand-set price stick by switching cbPriceType to "0". Types "0" and "3" are left
        /// alone and return before refocusing. Type "1" just switches; type "2" also loads the last
        /// traded price from lblLastPrice into nudPrice. Any other value skips both branches but
        /// still refocuses the field.
        /// </summary>
        private void SetAppointPrice()
        {
            if (cbPriceType.SelectedValue.ToString() == "0" || cbPriceType.SelectedValue.ToString() == "3")
                return;
            if (cbPriceType.SelectedValue.ToString() == "1")
                this.cbPriceType.SelectedValue = "0";
            else if (cbPriceType.SelectedValue.ToString() == "2")
            {
                this.cbPriceType.SelectedValue = "0";
                // Convert.ToDecimal parses with the current culture and throws if the label does
                // not hold a number.
                this.nudPrice.Value = Convert.ToDecimal(this.lblLastPrice.Text);
            }

            this.SetGPriceFocus(nudPrice);
        }
        /// <summary>
        /// A press on the price spin strip both refocuses and switches the price type through
        /// SetAppointPrice, since the spin is about to change the value; other presses wait for
        /// MouseUp.
        /// </summary>
        private void nudprice_MouseDown(object sender, MouseEventArgs e)
        {
            var nc = this.nudPrice.Controls[0];

            var top_rect = new Rectangle(this.nudPrice.Width - nc.Size.Width + 1, 1, nc.Size.Width, nc.Height);
            if (top_rect.Contains(e.Location))
            {
                this.SetGPriceFocus(this.nudPrice);
                this.SetAppointPrice();
            }
            else
            {
                this.gLocation = e.Location;
            }
        }
        /// <summary>
        /// Up and Down walk the tab order instead of changing the selected price type. Suppressing
        /// the key stops the combo box from also moving its selection.
        /// </summary>
        private void cbPriceType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{Tab}");
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode == Keys.Down)
            {
                SendKeys.Send("{Tab}");
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// Selecting everything on entry sets up txtInstrument_KeyDown, which treats keys as
        /// product shortcuts only when the text is empty or fully selected.
        /// </summary>
        private void txtInstrument_Enter(object sender, EventArgs e)
        {
            this.txtInstrument.SelectAll();
        }
        private void txtGInstrument_Enter(object sender, EventArgs e)
        {
            this.txtGInstrument.SelectAll();
        }
        /// <summary>
        /// Escape closes the pop-up. Up, Down and Return go to the pop-up's KeyDown_Wb when one is
        /// open; with no pop-up, Up goes to nudPrice and Down tabs onward. These three keys are
        /// always suppressed, so they never reach the text box.
        /// </summary>
        private void txtInstrument_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                ClosePopFilter();
                return;
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (this.orderPlate != null)
                    this.orderPlate.KeyDown_Wb(e.KeyCode);
                else
                    this.nudPrice.Focus();
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (this.orderPlate != null)
                    this.orderPlate.KeyDown_Wb(e.KeyCode);
                else
                    SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (this.orderPlate != null)
                    this.orderPlate.KeyDown_Wb(e.KeyCode);
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            // A partial selection, or a caret in non-empty text, means ordinary typing, so the key
            // passes through untouched. Only an empty box or a fully selected one, as after
            // txtInstrument_Enter, lets the key be looked up as a product shortcut.
            if (this.txtInstrument.SelectedText != this.txtInstrument.Text && this.txtInstrument.Text != string.Empty) return;

            string strKey = FuncHelper.KeyCodeToStr(e.KeyCode);
            // When SetProductKey accepts the mapped key, the key is swallowed so the character is
            // not also typed into the box.
            if (SetProductKey(strKey))
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }
        /// <summary>
        /// Like txtInstrument_KeyDown, except that Up with no pop-up goes to btnConfim. Return is
        /// forwarded but not suppressed, so the text box and form still see it.
        /// </summary>
        private void txtGInstrument_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (this.orderPlate != null)
                    this.orderPlate.KeyDown_Wb(e.KeyCode);
                else
                    this.btnConfim.Focus();
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (this.orderPlate != null)
                    this.orderPlate.KeyDown_Wb(e.KeyCode);
                else
                    SendKeys.Send("{Tab}");

                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                ClosePopFilter();
                return;
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (this.orderPlate != null)
                    this.orderPlate.KeyDown_Wb(e.KeyCode);
                return;
            }
            // Same empty-or-fully-selected guard as in txtInstrument_KeyDown before the shortcut
            // lookup.
            if (this.txtGInstrument.SelectedText != this.txtGInstrument.Text && this.txtGInstrument.Text != string.Empty) return;

            string strKey = FuncHelper.KeyCodeToStr(e.KeyCode);
            if (SetProductKey(strKey))
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }

        }
        private void btnConfim_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Left and Right step the volume down or up one increment and reselect the value so the
        /// next digit typed replaces it. They are suppressed so the caret does not move. Up and
        /// Down go through tab order and are not suppressed.
        /// </summary>
        private void nudGVolum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{Tab}");
                return;
            }
            else if (e.KeyCode == Keys.Down)
            {
                SendKeys.Send("{Tab}");
                return;
            }
            else if (e.KeyCode == Keys.Left)
            {
                this.nudGVolum.DownButton();
                this.nudGVolum.Select(this.nudGVolum.Value.ToString().Length, 0);
                this.nudGVolum.Select(0, this.nudGVolum.Value.ToString().Length);

                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode == Keys.Right)
            {
                this.nudGVolum.UpButton();
                this.nudGVolum.Select(this.nudGVolum.Value.ToString().Length, 0);
                this.nudGVolum.Select(0, this.nudGVolum.Value.ToString().Length);

                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// Same key mapping as nudGVolum_KeyDown, checked in a different order.
        /// </summary>
        private void nudVolum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                this.nudVolum.DownButton();
                this.nudVolum.Select(this.nudVolum.Value.ToString().Length, 0);
                this.nudVolum.Select(0, this.nudVolum.Value.ToString().Length);

                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode == Keys.Right)
            {
                this.nudVolum.UpButton();
                this.nudVolum.Select(this.nudVolum.Value.ToString().Length, 0);
                this.nudVolum.Select(0, this.nudVolum.Value.ToString().Length);

                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{Tab}");
                return;
            }
            else if (e.KeyCode == Keys.Down)
            {
                SendKeys.Send("{Tab}");
                return;
            }
        }
        /// <summary>
        /// Up goes back in tab order, while Down goes straight to txtInstrument rather than
        /// tabbing. Left and Right step the price by one increment, reselect, and switch the price
        /// type through SetAppointPrice. Return only reselects.
        /// </summary>
        private void nudPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{Tab}");
                return;
            }
            else if (e.KeyCode == Keys.Down)
            {
                this.txtInstrument.Focus();
                return;
            }
            else if (e.KeyCode == Keys.Left)
            {
                this.nudPrice.DownButton();
                SetGPriceFocus(this.nudPrice);
                this.SetAppointPrice();

                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode == Keys.Right)
            {
                this.nudPrice.UpButton();
                SetGPriceFocus(this.nudPrice);
                this.SetAppointPrice();

                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode == Keys.Return)
            {
                SetGPriceFocus(this.nudPrice);
                return;
            }

            // Any other key, such as a typed digit, is about to edit the price, so the price type
            // is switched to "0". KeyDown fires before the character reaches the field.
            SetAppointPrice();
        }
        /// <summary>
        /// Counterpart of nudPrice_KeyDown using SetAppointPriceByG; here Down tabs onward instead
        /// of jumping to the instrument box.
        /// </summary>
        private void nudGPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{Tab}");
                return;
            }
            else if (e.KeyCode == Keys.Down)
            {
                SendKeys.Send("{Tab}");
                return;
            }
            else if (e.KeyCode == Keys.Left)
            {
                this.nudGPrice.DownButton();
                SetGPriceFocus(this.nudGPrice);
                this.SetAppointPriceByG();

                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode == Keys.Right)
            {
                this.nudGPrice.UpButton();
                SetGPriceFocus(this.nudGPrice);
                this.SetAppointPriceByG();

                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode == Keys.Return)
            {
                SetGPriceFocus(this.nudGPrice);
                return;
            }

            SetAppointPriceByG();
        }
        /// <summary>
        /// Selects only the part of the price that one increment changes. VerifyDigit returns the
        /// count of trailing characters to select and, through ref, the decimal places for
        /// ReturnO's format string. Example: Increment 0.01 gives 2 and 2, format "0.00"; Value
        /// 3512.5 prints as "3512.50", so the selection starts at 7 - 2 = 5 and covers "50".
        /// Increment 5 gives 1 and 0, so in "3512" only the final "2" is selected.
        /// </summary>
        private void nudPrice_Enter(object sender, EventArgs e)
        {

            int intLength = 0;
            int length = this.VerifyDigit(this.nudPrice.Increment, ref intLength);
            if (length <= 0)
            {
                // A non-positive count falls back to selecting the whole printed value.
                this.nudPrice.Select(0, this.nudPrice.Value.ToString(this.ReturnO(intLength)).Length);
            }
            else
            {
                this.nudPrice.Select(this.nudPrice.Value.ToString(this.ReturnO(intLength)).Length - length, length);
            }

            // Update repaints the field right away so the new selection shows.
            this.nudPrice.Update();
        }

        /// <summary>
        /// Entering a volume field selects its whole value so typing replaces it; nudGVolum_Enter
        /// does the same.
        /// </summary>
        private void nudVolum_Enter(object sender, EventArgs e)
        {
            this.nudVolum.Select(0, this.nudVolum.Value.ToString().Length);
        }
        private void nudGVolum_Enter(object sender, EventArgs e)
        {
            this.nudGVolum.Select(0, this.nudGVolum.Value.ToString().Length);
        }
        /// <summary>
        /// Price selection for nudGPrice is left to SetGPriceFocus rather than computed here as in
        /// nudPrice_Enter.
        /// </summary>
        private void nudGPrice_Enter(object sender, EventArgs e)
        {
            SetGPriceFocus(this.nudGPrice);
            this.nudGPrice.Update();
        }
        /// <summary>
        /// Builds a decimal format string with num fixed places: 0 gives "0" and 3 gives "0.000". A
        /// negative count adds no zeros and yields "0.".
        /// </summary>
        private string ReturnO(int num)
        {
            if (num == 0)
            {
                return "0";
            }
            string result = "0.";
            for (int i = 0; i < num; i++)
            {
                result += "0";
            }

            return result;
        }
        /// <summary>
        /// Works from the increment's printed form. With no '.', decimalDigit is 0 and the whole
        /// length is returned, so an increment of 10 returns 2 and the last two integer digits get
        /// selected. With a '.', both results are the count of characters after it; decimal keeps
        /// trailing zeros, so 0.010 counts 3.
        /// </summary>
        private int VerifyDigit(decimal increment, ref int decimalDigit)
        {
            string strIncrement = increment.ToString();

            int intIndex = strIncrement.IndexOf('.');
            if (intIndex == -1)
            {
                decimalDigit = 0;
                return strIncrement.Length;
            }
            else
            {
                decimalDigit = (strIncrement.Length - intIndex - 1);
                return strIncrement.Length - intIndex - 1;
            }
        }

        /// <summary>
        /// Hover-out for image buttons built from a panel with a label on it; a label sender is
        /// mapped to its parent panel. The panel's Tag picks a resource string named
        /// Img_&lt;tag&gt;_1, whose value is used as an image file path. Clearing intoBtn tells
        /// panel_MouseUp the pointer has left.
        /// </summary>
        private void panel_MouseLeave(object sender, EventArgs e)
        {
            Panel pnl = null;
            if (sender is Label)
            {
                pnl = ((Label)sender).Parent as Panel;
            }
            else
            {
                pnl = sender as Panel;
            }
            pnl.BackgroundImage = Image.FromFile(resources.GetString("Img_" + pnl.Tag.ToString() + "_1"));
            this.intoBtn = false;
        }
        /// <summary>
        /// On release, shows the _2 image while intoBtn is still set and the _1 image once
        /// panel_MouseLeave has cleared it.
        /// </summary>
        private void panel_MouseUp(object sender, MouseEventArgs e)
        {
            Panel pnl = null;
            if (sender is Label)
            {
                pnl = ((Label)sender).Parent as Panel;
            }
            else
            {
                pnl = sender as Panel;
            }
            if (!this.intoBtn)
            {
                pnl.BackgroundImage = Image.FromFile(resources.GetString("Img_" + pnl.Tag.ToString() + "_1"));
            }
            else
            {
                pnl.BackgroundImage = Image.FromFile(resources.GetString("Img_" + pnl.Tag.ToString() + "_2"));
            }
        }

        #region 订阅


        /// <summary>
        /// Refreshes the open/close price labels and quantity labels for the given price. It acts
        /// only while cbPriceType is "0" and at least one account is loaded, and only the first
        /// account in accFundList is used. The price tick comes from instruments for the current
        /// quote's instrument, or stays 0 when it is not listed.
        /// </summary>
        private void SetPriceChange(decimal value)
        {
            if (this.cbPriceType.SelectedValue.ToString() != "0") return;
            // The count is checked before taking the lock and again inside it; if the list is
            // empty inside the lock, strAccountID stays empty and the position queries below are
            // skipped.
            if (this.accFundList.Count == 0) return;
            string strAccountID = string.Empty;
            lock (accFundList)
            {
                if (accFundList.Count > 0)
                {
                    strAccountID = accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
                }
            }
            if (tempMarketSix.marketField.InstrumentID == null) return;
            double priceTick = 0;

            lock (this.instruments)
            {
                if (this.instruments.ContainsKey(this.tempMarketSix.marketField.InstrumentID))
                {
                    priceTick = this.instruments[tempMarketSix.marketField.InstrumentID].PriceTick;
                }
            }
            //涨跌停板价格
            string strUpperLimitPrice = ProcPrice(this.tempMarketSix.marketField.UpperLimitPrice, priceTick);
            string strLowerLimitPrice = ProcPrice(this.tempMarketSix.marketField.LowerLimitPrice, priceTick);
            //卖一价格
            string strAskPrice1 = ProcPrice(this.tempMarketSix.marketField.AskPrice1, priceTick);
            //买一价格
            string strBidPrice1 = ProcPrice(this.tempMarketSix.marketField.BidPrice1, priceTick);
            //最新价格
            string strLastPrice = ProcPrice(this.tempMarketSix.marketField.LastPrice, priceTick);
            // nudPrice.Tag holds ';'-separated prices. A three-part tag is cut to its first two
            // parts, and anything else is replaced with value;value. Example: "3499;3501;x"
            // becomes "3499;3501", while "3500" becomes "3520;3520" for a value of 3520.
            string[] strTag = nudPrice.Tag.ToString().Split(';');
            if (strTag.Length == 3)
            {
                this.nudPrice.Tag = strTag[0] + ";" + strTag[1];
            }
            else
            {
                this.nudPrice.Tag = value + ";" + value;
            }

            // Order kind: '1' by default, '2' when arbitrage is checked, '3' when hedge is
            // checked; hedge wins if both are checked.
            char Ktype = '1';
            if (this.cbArbitrage.Checked)
                Ktype = '2';
            if (this.cbHedge.Checked)
                Ktype = '3';

            int so = 0;
            int sc = 0;
            int so_t = 0;
            int sc_t = 0;
            int bc = 0;
            int bc_t = 0;
            string buyOpen = "0";
            string buyClose = "0";
            string sellOpen = "0";
            string sellClose = "0";
            // The first tag part becomes sellClose and the second buyOpen, while buyClose and
            // sellOpen always come from value. With tag "3499;3501" and value 3500, sellClose is
            // 3499, buyOpen is 3501, and buyClose and sellOpen are 3500, each formatted by
            // ProcPrice.
            string[] strPrice = nudPrice.Tag.ToString().Split(';');
            if (strPrice.Length != 2)
            {
                sellClose = buyOpen = ProcPrice(Convert.ToDouble(value), priceTick);
            }
            else
            {
                sellClose = ProcPrice(Convert.ToDouble(strPrice[0]), priceTick);
                buyOpen = ProcPrice(Convert.ToDouble(strPrice[1]), priceTick);
            }

            buyClose = sellOpen = ProcPrice(Convert.ToDouble(value), priceTick);

            // Two queries for the same account, kind and instrument, differing only in the third
            // argument ('0' then '1'), fill the plain and _t counters. Without an account, every
            // counter stays 0.
            if (strAccountID != string.Empty)
            {
                ((IMarket)CallBack).AccountInvestorOffset(strAccountID,
                                                   Ktype,
                                                   '0',
                                                   this.txtInstrument.Text.Trim(),
                                                   tempMarketSix.marketField.LastPrice,
                                                   ref so,
                                                   ref bc,
                                                   ref sc);
                ((IMarket)CallBack).AccountInvestorOffset(strAccountID,
                                                   Ktype,
                                                   '1',
                                                   this.txtInstrument.Text.Trim(),
                                                   tempMarketSix.marketField.LastPrice,
                                                   ref so_t,
                                                   ref bc_t,
                                                   ref sc_t);
            }

            // Each price label shows price/quantity and keeps a two-part Tag of prices. The close
            // labels show the bc count from the matching query, or its sc count when bc is 0.
            this.lblBuyOpenPrice.Text = sellClose + "/" + so;
            this.lblBuyOpenPrice.Tag = buyClose + ";" + sellClose;
            this.lblSellOpenPrice.Text = buyOpen + "/" + so_t;
            this.lblSellOpenPrice.Tag = sellOpen + ";" + buyOpen;
            this.lblBuyClosePrice.Text = buyOpen + "/" + (bc_t == 0 ? sc_t : bc_t);
            this.lblBuyClosePrice.Tag = sellOpen + ";" + buyOpen;
            this.lblSellClosePrice.Text = sellClose + "/" + (bc == 0 ? sc : bc);
            this.lblSellClosePrice.Tag = buyClose + ";" + sellClose;
            // Pending order counts come from buyOrderNum and sellOrderNum. The clear label adds bc
            // and sc from each query: the '1' query on the buy side and the '0' query on the sell
            // side.
            this.lblCancelVolume.Text = "买" + this.buyOrderNum + "/卖" + this.sellOrderNum;
            this.lblClearVolume.Text = "买" + (bc_t + sc_t) + "/卖" + (bc + sc);
        }
        #endregion

        /// <summary>
        /// Releases the components container only on an explicit Dispose, then lets the base
        /// control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
