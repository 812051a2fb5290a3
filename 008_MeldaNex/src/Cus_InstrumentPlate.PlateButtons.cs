/*
 * Handles the clicks and key presses of an instrument order plate. Price labels copy a limit,
 * last, bid or ask price into the price box. The quick-click checkbox locks or frees the order
 * inputs. The four open and close labels send an order at the price stored in their Tag. The
 * cancel button withdraws every pending order for the current market instrument, the clear button
 * sends market orders that close all closable positions, and btnPO builds a parked order and saves
 * it to XML. Many handlers branch on curPlateType: 0 goes to the Six methods and any other value
 * to the G methods. Shared accFundList and tradeParam are read under a lock, and only the first
 * account in accFundList is ever used.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using BralezaIPlugIn;
using IModule = BralezaIPlugIn.IModule;
using LorsaTra;
using LorsaTra.Trade;
using KNMessage = LorsaTra.Trade.KNMessage;
using LorsaTra.Window;
using LorsaTra.Module.Config;
using DevExpress.XtraBars;
using LorsaTra.Module;

namespace MeldaNex
{
    /// <summary>
    /// 合约盘口
    /// </summary>
    public partial class Cus_InstrumentPlate : UserControl, IOrderPlate, IPlugIn
    {
        /// <summary>
        /// Works out a default volume and then sets the state of the order inputs. The volume
        /// starts at 1 and keeps that value when the trimmed instrument text is not a key of
        /// instruments. For a known instrument it comes from productDefaultVolum or, failing that,
        /// from tradeParam.DefaultOpenOrder. Checking the box locks the inputs only when
        /// QuickOrderLockPlate is "0". Unchecking it always frees every input and resets the
        /// volume.
        /// </summary>
        private void QuickCheckedChangeSix()
        {
            string isLockPlate = "1";
            int defaultVolum = 1;
            bool instrumented = false;
            CThostFtdcInstrumentField insVal = new CThostFtdcInstrumentField();
            // The text is trimmed so that surrounding spaces do not make a known instrument miss
            // the dictionary lookup; the lookup after this line trims it the same way.
            if (instruments.ContainsKey(txtInstrument.Text.Trim()))
            {
                insVal = instruments[txtInstrument.Text.Trim()];
                instrumented = true;
            }
            if (instrumented)
            {
                //获取配置文件中的
                DefaultVolumItem defaultVolumItem = productDefaultVolum[insVal.InstrumentID, insVal.ProductID];
                // The item is looked up by instrument ID together with product ID. A null result
                // means nothing is configured for this instrument, so the global DefaultOpenOrder
                // is used instead.
                if (defaultVolumItem != null)
                {
                    defaultVolum = Convert.ToInt32(defaultVolumItem.Volum);
                }
                else
                {
                    defaultVolum = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                }
            }
            // tradeParam is shared with other handlers that also lock on it, so the setting is
            // copied out under the lock and the lock is not held while the UI is changed.
            lock (tradeParam)
            {
                isLockPlate = tradeParam.QuickOrderLockPlate;
            }
            if (cbQuickClick.Checked)
            {
                // Only "0" locks the plate. With any other value the quick mode is switched on but
                // every input stays editable and the volume is left unchanged.
                if (isLockPlate == "0")
                {
                    txtInstrument.Enabled = false;
                    nudVolum.Enabled = false;
                    cbArbitrage.Enabled = false;
                    cbHedge.Enabled = false;
                    cbPriceType.Enabled = false;
                    nudPrice.Enabled = false;

                    // NumericUpDown.Value is a decimal, and assigning a value outside the
                    // control's Minimum to Maximum range throws ArgumentOutOfRangeException.
                    nudVolum.Value = Convert.ToDecimal(defaultVolum);

                }

                SetQuickLable(true);

            }
            else
            {
                txtInstrument.Enabled = true;
                nudVolum.Enabled = true;
                cbArbitrage.Enabled = true;
                cbHedge.Enabled = true;
                cbPriceType.Enabled = true;
                nudPrice.Enabled = true;

                nudVolum.Value = Convert.ToDecimal(defaultVolum);
                SetQuickLable(false);
            }
        }

        /// <summary>
        /// curPlateType selects which set of plate controls the quick mode works on: 0 uses the Six
        /// controls and any other value uses the G controls.
        /// </summary>
        private void cbQuickClick_CheckedChanged(object sender, EventArgs e)
        {
            if (curPlateType == 0)
            {
                QuickCheckedChangeSix();
            }
            else
            {
                QuickCheckedChangeG();
            }
        }

        /// <summary>
        /// 处理鼠标移动事件，实现窗体移动功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlPlate_MouseMove(object sender, MouseEventArgs e)
        {
            // Passes the panel's mouse move to the UserControl's own OnMouseMove, which raises the
            // control's MouseMove event with the panel's event arguments.
            base.OnMouseMove(e);
        }

        /// <summary>
        /// 预埋单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPO_Click(object sender, EventArgs e)
        {
            // Builds a parked order from the G controls (txtGInstrument, nudGVolum, nudGPrice and
            // the radio buttons). It validates the order, reads the current quote, shows the
            // ParkedOrderInsert dialog, and keeps the order only when that dialog returns OK.
            // Having no account means nothing happens and no message is shown.
            if (accFundList.Count <= 0)
            {
                return;
            }

            string invsetorID = string.Empty;
            // The count is checked again inside the lock because the list may have changed after
            // the unlocked check. The order is placed under the AccountID of the first entry.
            lock (accFundList)
            {
                if (accFundList.Count > 0)
                {
                    invsetorID = accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
                }
            }
            string maxOpenOrder = string.Empty;
            lock (tradeParam)
            {
                maxOpenOrder = tradeParam.MaxOpenOrder;
            }
            if (!instruments.ContainsKey(this.txtGInstrument.Text.Trim()))
            {
                MessageBox.Show("合约代码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The maximum applies to opening orders only. For example, with MaxOpenOrder "50" and
            // a volume of 60 an open is refused, while a close of 60 passes this check.
            if (rbOpen.Checked && Convert.ToInt32(maxOpenOrder) < Convert.ToInt32(nudGVolum.Value))
            {
                MessageBox.Show("开仓量超过最大限制！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Convert.ToInt32(nudGVolum.Value) <= 0)
            {
                MessageBox.Show("手数必须大于0！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Tag "2" is the mode in which the price is taken from the limit prices further down,
            // so the typed price is not checked. SetAppointPriceByG sets the Tag to "1", and then
            // nudGPrice must lie within the limits.
            if (lblPrice.Tag.ToString() != "2")
            {
                if (!((IModule.IMarket)CallBack).PriceIsRight(this.txtGInstrument.Text.Trim(), Convert.ToDouble(this.nudGPrice.Value)))
                {
                    MessageBox.Show("价格超出涨跌停！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            string insID = this.txtGInstrument.Text.Trim();
            // The codes are: buy 0 and sell 1; open 0, close 1, and 3 when neither rbOpen nor
            // rbClose is checked; arbitrage 2, hedge 3, otherwise 1. Arbitrage wins when both
            // boxes are checked.
            int borsValue = rbBuy.Checked ? 0 : 1;
            int ocValue = rbOpen.Checked ? 0 : (rbClose.Checked ? 1 : 3);
            int hedgeValue = cbGArbitrage.Checked ? 2 : (cbGHedge.Checked ? 3 : 1);
            int volum = (int)nudGVolum.Value;
            double priceTick = instruments[txtGInstrument.Text.Trim()].PriceTick;
            double lastPrice = 0;
            double pericePrice = 0;
            double bidPrice = 0;
            double offerPrice = 0;
            // A null pointer means no quote exists for the instrument, and the method then stops
            // with an error message instead of building the order.
            IntPtr ptMarket = ((IModule.IMarket)CallBack).getOneMarketData(txtGInstrument.Text);
            sMarketField marketField;
            if (ptMarket != IntPtr.Zero)
            {
                marketField = new sMarketField();
                // The unmanaged snapshot is marshalled into a managed sMarketField. When that
                // yields null, only the instrument ID is filled in and every price stays at its
                // default of 0.
                object objMarket = Marshal.PtrToStructure(ptMarket, typeof(sMarketField));
                if (objMarket == null)
                {
                    marketField.marketField.InstrumentID = this.txtGInstrument.Text;
                }
                else
                {
                    marketField = (sMarketField)objMarket;
                }
                // In Tag "2" mode a buy is priced at the upper limit and a sell at the lower
                // limit. For example, with limits of 5230 and 4810, a buy is priced at 5230. The
                // last, bid and ask prices are passed on in both modes.
                if (lblPrice.Tag.ToString() == "2")
                {
                    if (rbBuy.Checked)
                    {
                        pericePrice = marketField.marketField.UpperLimitPrice;
                    }
                    else
                    {
                        pericePrice = marketField.marketField.LowerLimitPrice;
                    }
                    lastPrice = marketField.marketField.LastPrice;
                    bidPrice = marketField.marketField.BidPrice1;
                    offerPrice = marketField.marketField.AskPrice1;
                }
                else
                {
                    pericePrice = Convert.ToDouble(this.nudGPrice.Value);
                    lastPrice = marketField.marketField.LastPrice;
                    bidPrice = marketField.marketField.BidPrice1;
                    offerPrice = marketField.marketField.AskPrice1;
                }
            }
            else
            {
                MessageBox.Show("该合约没有行情！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The sequence number passed to the dialog is the number of parked orders already
            // stored plus one, so with 3 saved orders the new one is given 4.
            ParkedOrderInsert fm = new ParkedOrderInsert(invsetorID, insID, borsValue, ocValue, hedgeValue, pericePrice, volum, priceTick, pos.poList.Count<ParkedOrder>() + 1, instruments[this.txtGInstrument.Text.Trim()].ExchangeID, CallBack, lastPrice, bidPrice, offerPrice);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                // The new order is added to pos.poList, and then the whole pos object is
                // serialized again to the parked-order XML file under PluginConfig. Last, a
                // ParkedOrderLostTimer subscription request is sent for the new order.
                pos.poList.Add(fm.pOrder);
                XmlHelper.XmlSerializeToFile(pos, Properties.Resources.PluginConfig + "\\" + Properties.Resources.ParkedOrderConfig + ".xml");
                ((ICallBackBase)CallBack).RequestSubscriptionData(KNMessage.KNApiEnumMsgType.ParkedOrderLostTimer, fm.pOrder, "ParkedOrder");
            }
        }

        /// <summary>
        /// 报单量快捷按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmi_Click(object sender, EventArgs e)
        {
            // The menu item's Tag holds a percentage of lblMaxVolum. The integer division
            // truncates the result: for example, a maximum of 7 with a Tag of 50 gives 7*50/100 =
            // 3.
            ToolStripMenuItem m = (ToolStripMenuItem)sender;
            int s = Convert.ToInt32(m.Tag);
            int v = Convert.ToInt32(lblMaxVolum.Text) * s / 100;
            this.nudGVolum.Value = v;
            // When the box has focus, its whole number is selected so that the next key typed
            // replaces it.
            if (nudGVolum.Focused)
            {
                this.nudGVolum.Select(0, Convert.ToDouble(nudGVolum.Value).ToString().Length);
            }
        }

        /// <summary>
        /// The plate is switched to the specified-price mode before the price is copied, so that
        /// btnPO_Click checks and uses nudGPrice rather than a limit price.
        /// </summary>
        private void UpperLimitG()
        {
            SetAppointPriceByG();
            nudGPrice.Value = Convert.ToDecimal(lblGUpperLimitPrice.Text);
            SetGPriceFocus(nudGPrice);
        }

        /// <summary>
        /// Price type "0" is selected before the price is copied, and every Six-side price label
        /// here does the same.
        /// </summary>
        private void UpperLimitSix()
        {
            cbPriceType.SelectedValue = "0";
            nudPrice.Value = Convert.ToDecimal(lblUpperLimitPrice.Text);
            SetGPriceFocus(nudPrice);
        }

        private void lblUpperLimitPrice_Click(object sender, EventArgs e)
        {
            ClosePopFilter();
            if (curPlateType == 0)
            {
                UpperLimitSix();
            }
            else
            {
                UpperLimitG();
            }
        }

        /// <summary>
        /// This handler does not look at curPlateType. It always fills the Six controls.
        /// </summary>
        private void lblLastPrice_Click(object sender, EventArgs e)
        {
            ClosePopFilter();
            cbPriceType.SelectedValue = "0";
            nudPrice.Value = Convert.ToDecimal(lblLastPrice.Text);
            SetGPriceFocus(nudPrice);
        }

        /// <summary>
        /// A click on the buy label copies the price shown in lblGSell. That text has the form
        /// "price/…", so "5230/12" gives 5230. "0" is the reset text written by btnCancel_Click,
        /// and it sets the price to 0.
        /// </summary>
        private void BuyClickG()
        {
            SetAppointPriceByG();
            if (lblGSell.Text == "0")
            {
                nudGPrice.Value = 0;
            }
            else
            {
                nudGPrice.Value = Convert.ToDecimal(lblGSell.Text.Substring(0, lblGSell.Text.IndexOf("/")));
            }
            SetGPriceFocus(nudGPrice);
        }

        /// <summary>
        /// Tag "1" tells btnPO_Click to check nudGPrice against the price limits and to use it as
        /// the order price. The visible text is changed to match, and lblAnyPrice is hidden.
        /// </summary>
        private void SetAppointPriceByG()
        {
            lblPrice.Tag = "1";
            lblPrice.Text = "指定价";
            lblPrice.ForeColor = Color.Black;
            lblAnyPrice.Visible = false;
        }

        /// <summary>
        /// The Six plate keeps the price to use in lblBuy.Tag, not in its Text.
        /// </summary>
        private void BuyClickSix()
        {
            cbPriceType.SelectedValue = "0";
            nudPrice.Value = Convert.ToDecimal(lblBuy.Tag);
            SetGPriceFocus(nudPrice);
        }

        private void lblBuy_Click(object sender, EventArgs e)
        {
            ClosePopFilter();

            if (curPlateType == 0)
            {
                BuyClickSix();
            }
            else
            {
                BuyClickG();
            }
        }

        /// <summary>
        /// This mirrors BuyClickG. A click on the sell label takes the price part of lblGBuy,
        /// before the "/".
        /// </summary>
        private void SellClickG()
        {
            SetAppointPriceByG();
            if (lblGBuy.Text == "0")
            {
                nudGPrice.Value = 0;
            }
            else
            {
                nudGPrice.Value = Convert.ToDecimal(lblGBuy.Text.Substring(0, lblGBuy.Text.IndexOf("/")));
            }
            SetGPriceFocus(nudGPrice);
        }

        private void SellClickSix()
        {
            cbPriceType.SelectedValue = "0";
            nudPrice.Value = Convert.ToDecimal(lblSell.Tag);
            SetGPriceFocus(nudPrice);
        }

        private void lblSell_Click(object sender, EventArgs e)
        {
            ClosePopFilter();

            if (curPlateType == 0)
            {
                SellClickSix();
            }
            else
            {
                SellClickG();
            }
        }

        private void LowerLimitG()
        {
            SetAppointPriceByG();
            nudGPrice.Value = Convert.ToDecimal(lblGLowerLimitPrice.Text);
            SetGPriceFocus(nudGPrice);
        }

        private void LowerLimitSix()
        {
            cbPriceType.SelectedValue = "0";
            nudPrice.Value = Convert.ToDecimal(lblLowerLimitPrice.Text);
            SetGPriceFocus(nudPrice);
        }

        private void lblLowerLimitPrice_Click(object sender, EventArgs e)
        {
            ClosePopFilter();

            if (curPlateType == 0)
            {
                LowerLimitSix();
            }
            else
            {
                LowerLimitG();
            }
        }

        /// <summary>
        /// 只能输入整数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudVolum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing '.' keeps the volume a whole number of lots. Every other key is left to
            // the control.
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Puts the G plate back to its empty state. The labels become "0", which BuyClickG and
        /// SellClickG read as "no price".
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // showInstrumentPlate is false only while the text is being emptied. Any TextChanged
            // handling that checks it during this assignment sees false, and afterwards it is true
            // again.
            showInstrumentPlate = false;
            txtGInstrument.Text = "";
            showInstrumentPlate = true;
            lblMaxVolum.Text = "0";
            lblGUpperLimitPrice.Text = "0";
            lblGSell.Text = "0";
            lblGBuy.Text = "0";
            lblGLowerLimitPrice.Text = "0";
            //添加一下快捷重置属性
            rbBuy.Checked = true;
            rbOpen.Checked = true;
            nudGVolum.Value = 0;
            // As in tsmi_Click, the number is selected when the box has focus, so the next key
            // typed replaces it.
            if (nudGVolum.Focused)
            {
                nudGVolum.Select(0, Convert.ToDouble(nudGVolum.Value).ToString().Length);
            }
            nudGPrice.Value = 0;
        }

        /// <summary>
        /// Does nothing in quick mode or when the label has no Tag. The Tag must split on ';' into
        /// exactly two parts, and the second part is the price. A price that does not parse leaves
        /// it at 0, because TryParse writes 0 when it fails.
        /// </summary>
        private void BuyOpen_Click(object sender, EventArgs e)
        {
            ClosePopFilter();
            if (cbQuickClick.Checked)
            {
                return;
            }
            if (lblBuyOpenPrice.Tag == null)
            {
                return;
            }

            string[] tags = lblBuyOpenPrice.Tag.ToString().Split(new char[] { ';' });
            if (tags.Length != 2)
            {
                return;
            }
            double pirce = 0;
            if (Double.TryParse(tags[1], out pirce))
            {
                pirce = Convert.ToDouble(tags[1]);
            }
            // The four handlers differ only in the label they read, the pair they pass here and
            // the sound they play: BuyOpen "0"/'0'/3, SellOpen "0"/'1'/1, SellClose "1"/'0'/4,
            // BuyClose "1"/'1'/2.
            OrderInsertConfirm("0", '0', pirce);
            // A sound plays only when PlaySixSound is "0". Any other value returns after the order
            // has been sent.
            if (tradeParam.PlaySixSound != "0")
            {
                return;
            }
            PlaySound(3);
        }

        private void SellOpen_Click(object sender, EventArgs e)
        {
            ClosePopFilter();
            if (cbQuickClick.Checked)
            {
                return;
            }
            if (lblSellOpenPrice.Tag == null)
            {
                return;
            }

            string[] tags = lblSellOpenPrice.Tag.ToString().Split(new char[] { ';' });
            if (tags.Length != 2)
            {
                return;
            }
            double pirce = 0;
            if (Double.TryParse(tags[1], out pirce))
            {
                pirce = Convert.ToDouble(tags[1]);
            }
            OrderInsertConfirm("0", '1', pirce);
            if (tradeParam.PlaySixSound != "0")
            {
                return;
            }
            PlaySound(1);

        }

        private void SellClose_Click(object sender, EventArgs e)
        {
            ClosePopFilter();
            if (cbQuickClick.Checked)
            {
                return;
            }
            if (lblSellClosePrice.Tag == null)
            {
                return;
            }

            string[] tags = lblSellClosePrice.Tag.ToString().Split(new char[] { ';' });
            if (tags.Length != 2)
            {
                return;
            }
            double pirce = 0;
            if (Double.TryParse(tags[1], out pirce))
            {
                pirce = Convert.ToDouble(tags[1]);
            }
            OrderInsertConfirm("1", '0', pirce);
            if (tradeParam.PlaySixSound != "0")
            {
                return;
            }
            PlaySound(4);
        }

        private void BuyClose_Click(object sender, EventArgs e)
        {
            ClosePopFilter();
            if (cbQuickClick.Checked)
            {
                return;
            }
            if (lblBuyClosePrice.Tag == null)
            {
                return;
            }

            string[] tags = lblBuyClosePrice.Tag.ToString().Split(new char[] { ';' });
            if (tags.Length != 2)
            {
                return;
            }
            double pirce = 0;
            if (Double.TryParse(tags[1], out pirce))
            {
                pirce = Convert.ToDouble(tags[1]);
            }
            OrderInsertConfirm("1", '1', pirce);
            if (tradeParam.PlaySixSound != "0")
            {
                return;
            }
            PlaySound(2);

        }


        /// <summary>
        /// 六档撤单
        /// </summary>
        private void CancelOrder_Click(object sender, EventArgs e)
        {
            // Like the order labels, this does nothing in quick mode. After the cancel it plays
            // sound 5 when PlaySixSound is "0".
            ClosePopFilter();
            if (cbQuickClick.Checked)
            {
                return;
            }
            CancelOrder();
            if (tradeParam.PlaySixSound != "0")
            {
                return;
            }
            PlaySound(5);
        }

        /// <summary>
        /// May run off the UI thread, so every message goes through BeginInvoke when needed. After
        /// such a post the method returns at once without waiting for the box. The account status
        /// is checked only for the first account.
        /// </summary>
        private void CancelOrder()
        {
            if (accFundList.Count <= 0)
            {
                return;
            }
            string accountID = string.Empty;
            lock (accFundList)
            {
                if (accFundList.Count > 0)
                {
                    accountID = accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
                }
            }
            if (!instruments.ContainsKey(txtInstrument.Text.Trim()))
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(delegate()
                        {
                            MessageBox.Show("合约代码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }));
                    return;
                }
                else
                {
                    MessageBox.Show("合约代码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // A status of -100 is treated as a failed cancel, and no order is collected or sent.
            if (((ICallBackBase)CallBack).GetAccountStatus(accountID) == -100)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(delegate()
                    {
                        MessageBox.Show("撤单失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }));
                    return;
                }
                else
                {
                    MessageBox.Show("撤单失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            List<string[]> orders = new List<string[]>();
            string orderStr = "";
            string msgStr = "";
            // Collects every order in NoTradeOrderInfos whose instrument equals
            // tempMarketInstrument, which is not the text box. Orders of any investor are
            // included. Each order is kept as [investor, OrderSysID, exchange] for the cancel
            // request.
            lock (NoTradeOrderInfos)
            {
                foreach (CThostFtdcOrderDetailField info in NoTradeOrderInfos.Values)
                {
                    CThostFtdcOrderDetailField orderDetailField = info;
                    if (orderDetailField.OrderField.InstrumentID != tempMarketInstrument)
                    {
                        continue;
                    }

                    string invsetorID = orderDetailField.OrderField.InvestorID;
                    string orderSysID = orderDetailField.OrderField.OrderSysID;
                    string exchangeID = orderDetailField.OrderField.ExchangeID;
                    string instrumentID = orderDetailField.OrderField.InstrumentID;
                    string bs = FuncHelper.get_BuyOrSell(orderDetailField.OrderField.Direction.ToString());
                    string oc = FuncHelper.get_CombOffsetFlag(orderDetailField.OrderField.CombOffsetFlag.ToString());
                    string volum = orderDetailField.OrderField.VolumeTotal.ToString();
                    string price = orderDetailField.OrderField.LimitPrice.ToString();

                    // Converting to Int64 drops the padding of the system ID for display, so "
                    // 12345" is shown as 12345. The log text in msgStr keeps the raw ID.
                    orderStr += invsetorID + "：报单编号：" + Convert.ToInt64(orderSysID).ToString() + "，合约：" + instrumentID + "，买卖：" + bs + "，开平：" + oc + "，数量：" + volum + "，价格： " + price + "\r\n";
                    msgStr += string.Format("撤单-> 报单编号:{0}，合约:{1}，买卖:{2}，开平:{3}，数量:{4}，价格:{5}", orderSysID, instrumentID, bs, oc, volum, price) + "\r\n";
                    string[] o = new string[3] { invsetorID, orderSysID, exchangeID };
                    orders.Add(o);
                }
            }
            if (orders.Count <= 0)
            {
                return;
            }
            // When CancelOrderAffirm is "0", a confirmation dialog is shown. It is shown through
            // Invoke, which waits, so mOK is final before the cancels are sent. mOK changes only
            // when the dialog returns Cancel, and then it takes isConfirm.
            string preAffirm = "0";
            string cancelOrderTip = "0";
            lock (tradeParam)
            {
                preAffirm = tradeParam.CancelOrderAffirm;
                cancelOrderTip = tradeParam.CancelOrderTip;
            }
            bool mOK = true;
            if (preAffirm == "0")
            {
                CCancelOrderConfirm newCCC = new CCancelOrderConfirm(orderStr);
                this.Invoke(new Action(delegate()
                    {
                        if (newCCC.ShowDialog() == DialogResult.Cancel)
                        {
                            mOK = newCCC.isConfirm;
                        }
                    }));
            }
            if (mOK)
            {
                // One cancel request is sent for each collected order. Results are not checked
                // here.
                for (int i = 0; i < orders.Count; i++)
                {
                    ((IModule.ITrader)CallBack).ReqCancelOrderAction(orders[i][0], orders[i][1], orders[i][2]);
                }
                // CancelOrderTip "0" shows no window, "1" shows the list of cancelled orders, and
                // any other value shows the window with an empty message. The window runs on its
                // own new thread, so this method does not wait for it.
                if (cancelOrderTip != "0")
                {
                    if (cancelOrderTip != "1")
                    {
                        msgStr = "";
                    }
                    ThreadStart start = delegate()
                    {
                        TimerWindow tw = new TimerWindow(msgStr);
                        tw.showTimerWindow();
                    };
                    Thread thread = new Thread(start);
                    thread.Start();
                }

            }
        }

        /// <summary>
        /// 六档清仓
        /// </summary>
        private void ClearPosition_Click(object sender, EventArgs e)
        {
            // Does nothing in quick mode. After the close it plays sound 6 when PlaySixSound is
            // "0".
            ClosePopFilter();
            if (cbQuickClick.Checked)
            {
                return;
            }
            ClosePosition();
            if (tradeParam.PlaySixSound != "0")
            {
                return;
            }
            PlaySound(6);
        }

        /// <summary>
        /// 清仓
        /// </summary>
        private void ClosePosition()
        {
            // Closes the current instrument's positions with market orders, for the first account
            // only. The checks and the threading of the messages follow the same pattern as
            // CancelOrder. The confirmation setting used here is BeforeOpenOrderAffirm.
            if (accFundList.Count <= 0)
            {
                return;
            }
            string invsetorID = string.Empty;
            lock (accFundList)
            {
                if (accFundList.Count > 0)
                {
                    invsetorID = accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
                }
            }
            string maxOpenOrder = string.Empty;
            string preAffirm = string.Empty;
            string isOpenOrderTip = string.Empty;
            string openFocusPosition = String.Empty;
            string openRestorePriceType = String.Empty;
            string openOrderClear = String.Empty;
            lock (tradeParam)
            {
                maxOpenOrder = tradeParam.MaxOpenOrder;
                preAffirm = tradeParam.BeforeOpenOrderAffirm;
                isOpenOrderTip = tradeParam.OpenOrderTip;
                openFocusPosition = tradeParam.AfterOpenOrderFocusPosition;
                openRestorePriceType = tradeParam.AfterOpenOrderRestorePriceType;
                openOrderClear = tradeParam.AfterOpenOrderClear;
            }

            if (invsetorID == string.Empty)
            {
                return;
            }
            if (!instruments.ContainsKey(txtInstrument.Text.Trim()))
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(delegate()
                        {
                            MessageBox.Show("合约代码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }));
                    return;
                }
                else
                {
                    MessageBox.Show("合约代码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (((ICallBackBase)CallBack).GetAccountStatus(invsetorID) == -100)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(delegate()
                    {
                        MessageBox.Show("清仓失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }));
                    return;
                }
                else
                {
                    MessageBox.Show("清仓失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The hedge flag uses the same codes as btnPO_Click: '1' by default, '2' for arbitrage
            // and '3' for hedge. Arbitrage wins when both boxes are checked.
            char hedgeFlag = '1';
            if (cbArbitrage.Checked)
            {
                hedgeFlag = '2';
            }
            else if (cbHedge.Checked)
            {
                hedgeFlag = '3';
            }

            int buy_open = 0;
            int buy_closeT = 0;
            int buy_closeY = 0;
            int sell_open = 0;
            int sell_closeT = 0;
            int sell_closeY = 0;

            ((IModule.IMarket)CallBack).AccountInvestorOffset(invsetorID, hedgeFlag, '0', txtInstrument.Text.Trim(), 0, ref buy_open, ref buy_closeT, ref buy_closeY);//买开，平今，平昨
            ((IModule.IMarket)CallBack).AccountInvestorOffset(invsetorID, hedgeFlag, '1', txtInstrument.Text.Trim(), 0, ref sell_open, ref sell_closeT, ref sell_closeY);//卖开，平今，平昨
            // The two AccountInvestorOffset calls above fill the three counters for direction '0'
            // and for direction '1'. Only the two close counters of each direction are used, to
            // build the confirmation text and the orders.
            string BuyOpen = "";
            string pricetybe = "";

            bool mOK = true;
            // One line is added for each non-zero close counter. Close-today counters use offset
            // "3" and close-yesterday counters use offset "1", and the price type is always
            // market. For example, buy_closeT 2 and sell_closeY 5 give two lines here and two
            // orders below.
            if (buy_closeT != 0)
            {
                pricetybe = "市价";
                BuyOpen += string.Format(Properties.Resources.MsgWindowString, invsetorID, txtInstrument.Text.Trim(), FuncHelper.get_BuyOrSell("0"), FuncHelper.get_CombOffsetFlag("3"), FuncHelper.get_HedgeFlag(hedgeFlag.ToString()), buy_closeT, pricetybe) + "\r\n";
            }
            if (buy_closeY != 0)
            {
                pricetybe = "市价";
                BuyOpen += string.Format(Properties.Resources.MsgWindowString, invsetorID, txtInstrument.Text.Trim(), FuncHelper.get_BuyOrSell("0"), FuncHelper.get_CombOffsetFlag("1"), FuncHelper.get_HedgeFlag(hedgeFlag.ToString()), buy_closeY, pricetybe) + "\r\n";
            }
            if (sell_closeT != 0)
            {
                pricetybe = "市价";
                BuyOpen += string.Format(Properties.Resources.MsgWindowString, invsetorID, txtInstrument.Text.Trim(), FuncHelper.get_BuyOrSell("1"), FuncHelper.get_CombOffsetFlag("3"), FuncHelper.get_HedgeFlag(hedgeFlag.ToString()), sell_closeT, pricetybe) + "\r\n";
            }
            if (sell_closeY != 0)
            {
                pricetybe = "市价";
                BuyOpen += string.Format(Properties.Resources.MsgWindowString, invsetorID, txtInstrument.Text.Trim(), FuncHelper.get_BuyOrSell("1"), FuncHelper.get_CombOffsetFlag("1"), FuncHelper.get_HedgeFlag(hedgeFlag.ToString()), sell_closeY, pricetybe) + "\r\n";
            }

            // The confirmation appears only when BeforeOpenOrderAffirm is "0" and there is
            // something to close. With nothing to close, mOK stays true but every counter is 0, so
            // no order is sent.
            if (preAffirm == "0" && !string.IsNullOrEmpty(BuyOpen))
            {
                UIWindow uiWindow = new UIWindow("清仓确认", this);
                uiWindow.Add(CommonMethod.getStringLines(BuyOpen), delegate(bool a) { mOK = a; }).ShowDialog();
                // When _NextTip is set, BeforeOpenOrderAffirm becomes "1". That stops this
                // confirmation on later calls and changes the shared setting, which is then saved
                // to the trade-param XML and sent out as TraderParmeModify.
                if (uiWindow._NextTip)
                {
                    tradeParam.BeforeOpenOrderAffirm = "1";
                    XmlHelper.XmlSerializeToFile(tradeParam, Properties.Resources.ConfigPath + "\\" + Properties.Resources.TradeParmaConfig + ".xml");
                    ((ICallBackBase)CallBack).RequestSubscriptionData(KNMessage.KNApiEnumMsgType.TraderParmeModify, tradeParam, "null");
                }
            }

            // The orders go out in a fixed order: buy close-today, buy close-yesterday, sell
            // close-today, sell close-yesterday. Each order uses the same direction code and
            // volume that the position query returned.
            if (mOK == true)
            {
                if (buy_closeT != 0)
                {
                    ((IModule.ITrader)CallBack).ReqMarketOrderInsert(invsetorID, txtInstrument.Text.Trim(), '0', "3", buy_closeT, hedgeFlag.ToString());
                }
                if (buy_closeY != 0)
                {
                    ((IModule.ITrader)CallBack).ReqMarketOrderInsert(invsetorID, txtInstrument.Text.Trim(), '0', "1", buy_closeY, hedgeFlag.ToString());
                }
                if (sell_closeT != 0)
                {
                    ((IModule.ITrader)CallBack).ReqMarketOrderInsert(invsetorID, txtInstrument.Text.Trim(), '1', "3", sell_closeT, hedgeFlag.ToString());
                }
                if (sell_closeY != 0)
                {
                    ((IModule.ITrader)CallBack).ReqMarketOrderInsert(invsetorID, txtInstrument.Text.Trim(), '1', "1", sell_closeY, hedgeFlag.ToString());
                }
            }
        }

        /// <summary>
        /// popupFomr is the form hosting the plate when it pops out. With no such form the click
        /// does nothing.
        /// </summary>
        private void lblClosePatle_Click(object sender, EventArgs e)
        {
            if (popupFomr == null)
            {
                return;
            }
            popupFomr.Close();
        }

        private void lblClosePatle_Enter(object sender, EventArgs e)
        {
            lblClosePatle.ForeColor = Color.Red;
        }

        private void lblClosePatle_Leave(object sender, EventArgs e)
        {
            lblClosePatle.ForeColor = Color.Black;
        }

        /// <summary>
        /// Releasing the mouse capture and then sending WM_SYSCOMMAND with SC_MOVE + HTCAPTION is
        /// the usual Win32 way to start dragging a window by its caption, so pressing this panel
        /// moves the popup form.
        /// </summary>
        private void panel3_MouseDown(object sender, MouseEventArgs e)
        {
            if (popupFomr == null)
            {
                return;
            }
            ClosePopFilter();
            ReleaseCapture();
            SendMessage(popupFomr.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// 进入按钮设置图片为选中的图片3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_MouseDown(object sender, MouseEventArgs e)
        {
            // Shared by the image panels and the labels on them. A label resolves to its parent
            // Panel, so both change the same picture. The resource "Img_" + Tag + "_3" gives a
            // file path, and the image is loaded from disk on every press.
            Panel p = null;
            if (sender is Label)
            {
                p = (Panel)((Label)sender).Parent;
            }
            else
            {
                p = (Panel)sender;
            }
            p.BackgroundImage = Image.FromFile(resources.GetString("Img_" + p.Tag.ToString() + "_3"));
        }

        /// <summary>
        /// 进入按钮设置图片为选中的图片2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_MouseEnter(object sender, EventArgs e)
        {
            // Uses the same lookup as panel_MouseDown but with the "_2" image. It also sets
            // intoBtn to record that the pointer has entered a button.
            Panel p = null;
            if (sender is Label)
            {
                p = (Panel)((Label)sender).Parent;
            }
            else
            {
                p = (Panel)sender;
            }
            p.BackgroundImage = Image.FromFile(resources.GetString("Img_" + p.Tag.ToString() + "_2"));
            intoBtn = true;
        }

    }
}
