/*
 * Handles order entry for the instrument plate. It checks the txtGInstrument, nudGVolum and
 * nudGPrice fields and sends a market or normal order through CallBack. It keeps the direction,
 * offset and arbitrage/hedge controls mutually exclusive, and fills txtInstrument, nudPrice and
 * nudVolum when a market view passes an instrument in. Account-based steps use the first entry of
 * accFundList, read under its lock, and copy settings out of tradeParam. Choosing a direction or
 * offset calls GetMaxVolume, which asks CallBack.AccountInvestorOffset for closable and openable
 * quantities. Many handlers set Checked on other controls, so those controls' handlers run nested
 * inside them.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LorsaTra.Trade;
using BralezaIPlugIn.IModule;
using System.Linq;
using BralezaIPlugIn;
using LorsaTra;
using System.Threading;
using LorsaTra.Window;
using LorsaTra.Module.Config;
using System.Runtime.Remoting;
using System.IO;
using System.Drawing;
using LorsaTra.Trade.KNMessage;
using System.Media;
using MeldaNex.Properties;


namespace MeldaNex
{
    /// <summary>
    /// 委托面板
    /// </summary>
    public partial class Cus_InstrumentPlate : UserControl, IOrderPlate, IPlugIn
    {
        #region 下单实现

        /// <summary>
        /// Checks the fields and places one order. With no account nothing happens. Each failed
        /// check shows an error box and returns before anything is sent. The checks run in this
        /// order: known instrument, opening volume within MaxOpenOrder, price within limits, volume
        /// above zero, account status not -100. After the optional confirm dialog and tip, the
        /// order is sent. The plate is then refocused, cleared and given a new price type,
        /// according to the copied settings.
        /// </summary>
        private void btnConfim_Click(object sender, EventArgs e)
        {
            if (accFundList.Count <= 0)
            {
                return;
            }

            // Only the first account in accFundList is used. The count is checked again inside the
            // lock so that ElementAt(0) is never reached on a list emptied after the first check.
            string account = string.Empty;
            lock (accFundList)
            {
                if (accFundList.Count > 0)
                {
                    account = accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
                }
            }

            // The settings are copied while tradeParam is locked, so the rest of the method works
            // on one snapshot of them.
            string openOrderMaxNum = string.Empty, beforeOpenOrderAffirm = string.Empty, openOrderTip = string.Empty, afterOpenOrderFocusPosition = string.Empty,
                afterOpenOrderRestorePriceType = string.Empty, afterOpenOrderClear = string.Empty;
            lock (tradeParam)
            {
                openOrderMaxNum = tradeParam.MaxOpenOrder;
                beforeOpenOrderAffirm = tradeParam.BeforeOpenOrderAffirm;
                openOrderTip = tradeParam.OpenOrderTip;
                afterOpenOrderFocusPosition = tradeParam.AfterOpenOrderFocusPosition;
                afterOpenOrderRestorePriceType = tradeParam.AfterOpenOrderRestorePriceType;
                afterOpenOrderClear = tradeParam.AfterOpenOrderClear;
            }
            Console.WriteLine("MaxOpenOrder->{0}", tradeParam.MaxOpenOrder);// 最大开仓单量

            // These are the flag codes passed to the order calls. Offset is 0 for open, 1 for
            // close and 3 for close today. The hedge code is 1 when neither box is checked, 2 with
            // arbitrage and 3 with hedge. Direction is 0 for buy and 1 for sell. Later assignments
            // win, so if both hedge boxes were checked the code would be 3.
            string offsetFlag = "0", hedgeFlag = "1", direction = "0";
            if (rbClose.Checked) offsetFlag = "1";
            if (rbCloseToday.Checked) offsetFlag = "3";
            if (cbGArbitrage.Checked) hedgeFlag = "2";
            if (cbGHedge.Checked) hedgeFlag = "3";
            if (rbSell.Checked) direction = "1";

            if (!instruments.ContainsKey(txtGInstrument.Text.Trim()))
            {
                MessageBox.Show("合约代码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The open-volume limit applies only when open is selected; closing orders of any size
            // pass this check. For example, a MaxOpenOrder of "50" with 60 lots to open is
            // rejected.
            if (rbOpen.Checked && Convert.ToInt32(openOrderMaxNum) < Convert.ToInt32(nudGVolum.Value))
            {
                MessageBox.Show("开仓量超过最大限制！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // lblPrice.Tag holds the price type: 0 following price, 1 own price, 2 market price.
            // The limit-price check is skipped for market price, since that order carries no
            // price.
            if (lblPrice.Tag.ToString() != "2" && !CallBack.PriceIsRight(txtGInstrument.Text.Trim(), Convert.ToDouble(nudGPrice.Value)))
            {
                MessageBox.Show("价格超出涨跌停！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Convert.ToInt32(nudGVolum.Value) <= 0)
            {
                MessageBox.Show("委托数量为零，委托失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // CallBack.GetAccountStatus returning -100 blocks the order; any other value lets it
            // through.
            if (CallBack.GetAccountStatus(account) == -100)
            {
                MessageBox.Show("下单失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Builds the text for the price column of the confirm and tip messages. It is a name
            // for following or market price, otherwise the entered number.
            string priceShow = "";
            if (lblPrice.Tag.ToString() == "0")
                priceShow = "跟盘价";
            else if (lblPrice.Tag.ToString() == "2")
                priceShow = "市价";
            else
                priceShow = nudGPrice.Value.ToString();

            // A setting of "0" means the user is asked before sending, and Cancel aborts the
            // order. If the dialog's _NextTip flag is set on OK, the setting is switched to "1".
            // It is then written to the trade parameter XML file under the config path and sent
            // through RequestSubscriptionData, so later clicks skip the dialog.
            if (beforeOpenOrderAffirm == "0")// 报单前确认提示
            {
                var msgStr = string.Format(Resources.MsgWindowString, account, txtGInstrument.Text.Trim(), FuncHelper.BuyOrSell(direction),
                    FuncHelper.CombOffsetFlag(offsetFlag), FuncHelper.HedgeFlag(hedgeFlag), nudGVolum.Value, priceShow) + "\r\n";
                MsgWindow win = new MsgWindow(msgStr, "下单确认");
                if (win.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    if (win._NextTip)
                    {
                        tradeParam.BeforeOpenOrderAffirm = "1";
                        XmlHelper.XmlSerializeToFile(tradeParam, Resources.ConfigPath + "\\" + Resources.TradeParmaConfig + ".xml");
                        CallBack.RequestSubscriptionData(KNApiEnumMsgType.KNApiEnum_TradeParam, tradeParam, "null");
                    }
                }
            }


            // An OpenOrderTip of "0" turns the tip off. For "1" the formatted text goes to the
            // message list. For any other value msgString stays empty, and ShowTradeTip acts only
            // on "2", which plays a sound. The tip runs on a background thread, so the order is
            // sent without waiting for it, and that thread does not keep the process alive.
            if (openOrderTip != "0")
            {
                // 判断是不是开仓单开关是否打开
                string msgString = string.Empty;
                string msg = string.Format(Resources.MsgWindowTip, account, txtGInstrument.Text.Trim(), FuncHelper.BuyOrSell(direction),
                    FuncHelper.CombOffsetFlag(offsetFlag), FuncHelper.HedgeFlag(hedgeFlag), nudGVolum.Value, priceShow); // 报单成功提示
                if (openOrderTip == "1")
                {
                    msgString = msg;
                }
                if (!string.IsNullOrEmpty(msg))
                {
                    ThreadStart ts = () =>
                        {
                            ShowTradeTip(msgString, openOrderTip);
                        };
                    Thread thread = new Thread(ts);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }

            // Tag "2" sends a market order with no price. Otherwise a normal order is sent with
            // the entered price. The two normal calls differ only in the eighth argument: '1' for
            // following price (Tag "0") and '0' for own price.
            if (lblPrice.Tag.ToString() == "2")
                CallBack.ReqMarketOrderInsert(account, txtGInstrument.Text.Trim(), direction[0], offsetFlag, Convert.ToInt32(nudGVolum.Value), hedgeFlag);
            else if (lblPrice.Tag.ToString() == "0")
                CallBack.ReqNormalOrderInsert(account, txtGInstrument.Text.Trim(), direction[0], offsetFlag, Convert.ToInt32(nudGVolum.Value), Convert.ToDouble(nudGPrice.Value), hedgeFlag, '1', 0);
            else
                CallBack.ReqNormalOrderInsert(account, txtGInstrument.Text.Trim(), direction[0], offsetFlag, Convert.ToInt32(nudGVolum.Value), Convert.ToDouble(nudGPrice.Value), hedgeFlag, '0', 0);

            // The post-order steps use the settings snapshot. A RestorePriceType of "0" passes "1"
            // to SetOrderPlatePriceType, the code lblPrice_Click uses for own price; any other
            // value passes "-1".
            SetOrderFocus(afterOpenOrderFocusPosition);
            ClearOrderPlate(afterOpenOrderClear);
            SetOrderPlatePriceType(afterOpenOrderRestorePriceType == "0" ? "1" : "-1");
        }

        /// <summary>
        /// 提示消息
        /// </summary>
        /// <param name="msgStr"></param>
        /// <param name="tipType"></param>
        private void ShowTradeTip(string msgStr, string tipType)
        {
                // Runs on the background thread started by btnConfim_Click. Type "1" hands the
                // work to the UI thread with Invoke, because WinForms windows must be created and
                // used on the control's thread, and this thread waits until that work is done.
                // That work opens a MsgListWindow when none is shown, or otherwise appends to the
                // open one. Type "2" plays the configured sound file only if it exists. Any other
                // type does nothing.
                if (tipType == "1")
                {
                    Action action = () =>
                    {
                        if (!MsgListWindow.IsShow)
                        {
                            MsgListWindow msgWindow = new MsgListWindow();
                            MsgListWindow.AppendMsg(msgStr);
                            msgWindow.Show();
                           
                        }
                        else
                        {
                            MsgListWindow.AppendMsg(msgStr);
                        }
                       
                    };
                    this.Invoke(action);
                }
                else if (tipType == "2")
                {
                    if (File.Exists(Resources.OrderTipSound))
                    {
                        using (SoundPlayer player = new SoundPlayer(Resources.OrderTipSound))
                        {
                            player.Play();
                        }
                    }
                }
        }
        /// <summary>
        /// Cycles the price type stored in lblPrice.Tag. Following price (0) goes to market (2)
        /// when OrderPlatePriceTypeShowMarketPrice is "0", otherwise to own price (1). Market goes
        /// to own price, and any other value goes to following. So with market enabled the cycle is
        /// 0, 2, 1, 0, and without it 0, 1, 0. lblAnyPrice is visible only in the market state.
        /// </summary>
        private void lblPrice_Click(object sender, EventArgs e)
        {
            ClosePopFilter();
            //0跟盘价 1自选价 2市价
            if (lblPrice.Tag.ToString() == "0")
            {
                if (tradeParam.OrderPlatePriceTypeShowMarketPrice == "0")
                {
                    lblAnyPrice.Visible = true;
                    SetOrderPlatePriceType("2");
                }
                else
                {
                    lblAnyPrice.Visible = false;
                    SetOrderPlatePriceType("1");
                }
            }
            else if (lblPrice.Tag.ToString() == "2")
            {
                lblAnyPrice.Visible = false;
                SetOrderPlatePriceType("1");
            }
            else
            {
                lblAnyPrice.Visible = false;
                SetOrderPlatePriceType("0");
            }
        }

        /// <summary>
        /// Handles the price type list of the txtInstrument plate. Values 2 (opponent price) and 3
        /// (market) set nudPrice to 0 and show a label naming the price instead; other values hide
        /// the label. The instrument's market data is then read, and nothing more happens when
        /// CallBack returns no pointer.
        /// </summary>
        private void cbPriceType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbPriceType.SelectedValue.ToString() == "2")
            {
                lblPriceShow.Text = "对手价";
                nudPrice.Value = 0;
                lblPriceShow.Visible = true;
            }
            else if (cbPriceType.SelectedValue.ToString() == "3")
            {
                lblPriceShow.Text = "市价";
                nudPrice.Value = 0;
                lblPriceShow.Visible = true;
            }
            else
            {
                lblPriceShow.Visible = false;
            }

            IntPtr mField = CallBack.getOneMarketData(txtInstrument.Text);
            if (mField != IntPtr.Zero)
            {
                sMarketField field = new sMarketField();
                object obj = Marshal.PtrToStructure(mField, typeof(sMarketField));
                // When no structure comes back, an empty field carrying only the instrument ID is
                // used, so MarketDataDoingSix still runs for that instrument.
                if (obj == null)
                {
                    field.marketField.InstrumentID = txtInstrument.Text;
                }
                else
                {
                    field = (sMarketField)obj;
                }
                // For value 0 the last price is written twice into nudPrice.Tag, separated by ';'.
                // This follows the open;close layout SetOrderPlateBySix uses, and the last price
                // is also shown as the value.
                if (cbPriceType.SelectedValue.ToString() == "0")
                {
                    nudPrice.Tag = field.marketField.LastPrice + ";" + field.marketField.LastPrice;
                    nudPrice.Value = Convert.ToDecimal(field.marketField.LastPrice);
                }

                MarketDataDoingSix(field);
            }
        }

        /// <summary>
        /// The arbitrage and hedge boxes exclude each other. Checking the sender unchecks the hedge
        /// box of the plate chosen by curPlateType (0 for the txtInstrument plate, otherwise the
        /// txtGInstrument plate) and turns the sender olive. If that hedge box was checked,
        /// unchecking it runs its own handler, which also refreshes. Afterwards the current
        /// instrument's market data is read again and passed to that plate's market handler, so the
        /// plate reflects the new flag.
        /// </summary>
        private void cbArbitrage_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked)
            {
                if (curPlateType == 0)
                {
                    cbHedge.Checked = false;
                    cbHedge.ForeColor = Color.Black;
                }
                else
                {
                    cbGHedge.Checked = false;
                    cbGHedge.ForeColor = Color.Black;
                }
                cb.ForeColor = Color.Olive;
            }
            else
            {
                cb.ForeColor = Color.Black;
            }

            string instrumentID = curPlateType == 0 ? txtInstrument.Text : txtGInstrument.Text;
            IntPtr mField = CallBack.getOneMarketData(instrumentID);
            if (mField != IntPtr.Zero)
            {
                sMarketField field = new sMarketField();
                object obj = Marshal.PtrToStructure(mField, typeof(sMarketField));
                if (obj == null)
                {
                    field.marketField.InstrumentID = instrumentID;
                }
                else
                {
                    field = (sMarketField)obj;
                }
                if (curPlateType == 0)
                    MarketDataDoingSix(field);
                else
                    MarketDataDoingG(field);
            }
        }

        /// <summary>
        /// Mirrors cbArbitrage_CheckedChanged with the roles swapped. Checking the sender clears
        /// the arbitrage box of the current plate. The instrument's market data is then pushed
        /// through MarketDataDoingSix or MarketDataDoingG again.
        /// </summary>
        private void cbHedge_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked)
            {
                if (curPlateType == 0)
                {
                    cbArbitrage.Checked = false;
                    cbArbitrage.ForeColor = Color.Black;
                }
                else
                {
                    cbGArbitrage.Checked = false;
                    cbGArbitrage.ForeColor = Color.Black;
                }
                cb.ForeColor = Color.Olive;
            }
            else
            {
                cb.ForeColor = Color.Black;
            }

            string instrumentID = curPlateType == 0 ? txtInstrument.Text : txtGInstrument.Text;
            IntPtr mField = CallBack.getOneMarketData(instrumentID);
            if (mField != IntPtr.Zero)
            {
                sMarketField field = new sMarketField();
                object obj = Marshal.PtrToStructure(mField, typeof(sMarketField));
                if (obj == null)
                {
                    field.marketField.InstrumentID = instrumentID;
                }
                else
                {
                    field = (sMarketField)obj;
                }
                if (curPlateType == 0)
                    MarketDataDoingSix(field);
                else
                    MarketDataDoingG(field);
            }
        }
        #endregion

        /// <summary>
        /// Fills the six ref values for the txtGInstrument plate. With no account or an empty
        /// instrument it returns at once, and callers keep their zero starting values.
        /// AccountInvestorOffset gets the account, the hedge and direction codes, and a reference
        /// price from tempMarketSix (ask price 1 for buy, bid price 1 for sell). It writes the
        /// three maximums. The suggested close quantities start at those maximums, and the
        /// suggested open quantity is the instrument's default volume.
        /// </summary>
        private void GetMaxVolume(ref int maxOpenVolume, ref int openVolume, ref int maxCloseTodayVolume, ref int closeTodayVolume, ref int maxCloseVolume, ref int closeVolume)
        {
            if (accFundList.Count == 0)
            {
                return;
            }
            string account = string.Empty;
            lock (accFundList)
            {
                if (accFundList.Count > 0)
                {
                    account = accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
                }
            }
            if (txtGInstrument.Text.Trim() == "") return;
            char _direction = '0', _hedgeFlag = '1';
            if (cbGArbitrage.Checked) _hedgeFlag = '2';
            if (cbGHedge.Checked) _hedgeFlag = '3';
            if (rbSell.Checked) _direction = '1';

            CallBack.AccountInvestorOffset(account, _hedgeFlag, _direction, this.txtGInstrument.Text.Trim(), _direction == '0' ? tempMarketSix.marketField.AskPrice1 : tempMarketSix.marketField.BidPrice1, ref maxOpenVolume, ref maxCloseTodayVolume, ref maxCloseVolume);
            
            closeTodayVolume = maxCloseTodayVolume;
            closeVolume = maxCloseVolume;
            var volumeKV = GetDefaultVolume(txtGInstrument.Text.Trim());
            // With DefaultClosePositionNum "1", the suggested close quantities are capped by the
            // default volume; the maximums themselves are not changed. For example, with a default
            // of 5, a closable 8 becomes 5 while a closable 3 stays 3.
            if (tradeParam.DefaultClosePositionNum == "1")
            {
                if(closeTodayVolume > volumeKV)
                    closeTodayVolume = volumeKV;
                if (closeVolume > volumeKV)
                    closeVolume = volumeKV;
            } 
            openVolume = volumeKV;
        }

        /// <summary>
        /// Switching to buy clears the sell button and picks an offset from the suggestions. Close
        /// today is chosen when its quantity is positive, else close when its quantity is positive,
        /// else open. For example, close-today 0 and close 4 selects close with 4 lots and shows
        /// the close maximum. When this changes an offset radio button, that button's handler runs
        /// first and also recalculates the volume.
        /// </summary>
        private void rbBuy_CheckedChanged(object sender, EventArgs e)
        {
            if (rbBuy.Checked)
            {
                rbBuy.ForeColor = Color.Red;
                rbSell.Checked = false;
                rbSell.ForeColor = Color.Black;
                btnConfim.BackColor = Color.FromArgb(143, 13, 5);

                int maxOpenVolume = 0, openVolume = 0, maxCloseTodayVolume = 0, closeTodayVolume = 0, maxCloseVolume = 0, closeVolume = 0, curVolume = 0;
                //获取开仓量
                GetMaxVolume(ref maxOpenVolume, ref openVolume, ref maxCloseTodayVolume, ref closeTodayVolume, ref maxCloseVolume, ref closeVolume);
                if (closeTodayVolume > 0)
                {
                    rbCloseToday.Checked = true;
                    curVolume = closeTodayVolume;
                    lblMaxVolum.Text = maxCloseTodayVolume.ToString();
                }
                else if (closeVolume > 0)
                {
                    rbClose.Checked = true;
                    curVolume = closeVolume;
                    lblMaxVolum.Text = maxCloseVolume.ToString();
                }
                else
                {
                    rbOpen.Checked = true;
                    curVolume = openVolume;
                    lblMaxVolum.Text = maxOpenVolume.ToString();
                }
                nudGVolum.Value = curVolume;
                // While the volume box has focus its whole text is selected, so typing replaces
                // the suggested number. The length comes from the value's text; for example, 12
                // selects 2 characters.
                if (nudGVolum.Focused)
                {
                    nudGVolum.Select(0, Convert.ToDouble(nudGVolum.Value).ToString().Length);
                }
                string instrumentID = txtGInstrument.Text.ToString();//选中的合约ID
                // A buy presets the order price to ask price 1. If no market structure comes back,
                // the price is left as it was.
                IntPtr mField = CallBack.getOneMarketData(instrumentID);
                sMarketField field = new sMarketField();
                object obj = Marshal.PtrToStructure(mField, typeof(sMarketField));
                if (obj != null)
                {
                    field = (sMarketField)obj;
                    nudGPrice.Value = (decimal)field.marketField.AskPrice1;
                }

                // The button text shows the direction and offset; any state that is neither open
                // nor close reads as close today.
                string offsetStr = rbOpen.Checked ? " 开" : (rbClose.Checked ? " 平" : " 平 今");
                btnConfim.Text = "买" + offsetStr;
            }
            else
            {
                rbBuy.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Does the same selection as rbBuy_CheckedChanged for the sell side. It uses green colours
        /// and clears the buy button. The offset and volume come from the close-today, close and
        /// open suggestions, in that order. The price is preset to bid price 1 instead of the ask
        /// price.
        /// </summary>
        private void rbSell_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSell.Checked)
            {
                rbSell.ForeColor = Color.Green;
                rbBuy.ForeColor = Color.Black;
                rbBuy.Checked = false;
                btnConfim.BackColor = Color.Green;

                int maxOpenVolume = 0, openVolume = 0, maxCloseTodayVolume = 0, closeTodayVolume = 0, maxCloseVolume = 0, closeVolume = 0, curVolume = 0;
                //获取开仓量
                GetMaxVolume(ref maxOpenVolume, ref openVolume, ref maxCloseTodayVolume, ref closeTodayVolume, ref maxCloseVolume, ref closeVolume);
                if (closeTodayVolume > 0)
                {
                    rbCloseToday.Checked = true;
                    curVolume = closeTodayVolume;
                    lblMaxVolum.Text = maxCloseTodayVolume.ToString();
                }
                else if (closeVolume > 0)
                {
                    rbClose.Checked = true;
                    curVolume = closeVolume;
                    lblMaxVolum.Text = maxCloseVolume.ToString();
                }
                else
                {
                    rbOpen.Checked = true;
                    curVolume = openVolume;
                    lblMaxVolum.Text = maxOpenVolume.ToString();
                }
                nudGVolum.Value = curVolume;
                if (nudGVolum.Focused)
                {
                    nudGVolum.Select(0, Convert.ToDouble(nudGVolum.Value).ToString().Length);
                }
                string instrumentID = txtGInstrument.Text.ToString();//选中的合约ID
                IntPtr mField = CallBack.getOneMarketData(instrumentID);
                sMarketField field = new sMarketField();
                object obj = Marshal.PtrToStructure(mField, typeof(sMarketField));
                if (obj != null)
                {
                    field = (sMarketField)obj;

                    nudGPrice.Value = (decimal)field.marketField.BidPrice1;
                }
                string offsetStr = rbOpen.Checked ? " 开" : (rbClose.Checked ? " 平" : " 平 今");
                btnConfim.Text = "卖" + offsetStr;
            }
            else
            {
                rbSell.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 设置默认开仓单量
        /// </summary>
        private void SetDefaultOpenVolume()
        {
            // Sets nudGVolum to the instrument's default quantity, and does nothing for an unknown
            // instrument. productDefaultVolum is looked up by instrument and product ID. When it
            // yields no item, the DefaultOpenOrder setting is used, read under the tradeParam
            // lock.
            CThostFtdcInstrumentField instrumentField = new CThostFtdcInstrumentField();
            if (instruments.ContainsKey(txtGInstrument.Text.Trim()))
            {
                instrumentField = instruments[txtGInstrument.Text.Trim()];
            }
            else
            {
                return;
            }
            string defaultOpenVolume = "";
            lock (tradeParam)
            {
                defaultOpenVolume = tradeParam.DefaultOpenOrder;
            }
            DefaultVolumItem volItem = productDefaultVolum[txtGInstrument.Text.Trim(), instrumentField.ProductID];
            if (volItem != null)
            {
                nudGVolum.Value = Convert.ToInt32(volItem.Volum);
            }
            else
            {
                nudGVolum.Value = Convert.ToInt32(defaultOpenVolume);
            }
            if (nudGVolum.Focused)
            {
                nudGVolum.Select(0, Convert.ToDouble(nudGVolum.Value).ToString().Length);
            }
        }

        /// <summary>
        /// Selecting open clears both close buttons. It shows the open maximum from GetMaxVolume
        /// and sets the volume to the suggested open quantity, which is the default volume rather
        /// than the maximum.
        /// </summary>
        private void rbOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOpen.Checked)
            {
                rbOpen.ForeColor = Color.Red;
                rbClose.ForeColor = Color.Black;
                rbClose.Checked = false;
                rbCloseToday.ForeColor = Color.Black;
                rbCloseToday.Checked = false;

                int maxOpenVolume = 0, openVolume = 0, maxCloseTodayVolume = 0, closeTodayVolume = 0, maxCloseVolume = 0, closeVolume = 0;
                GetMaxVolume(ref maxOpenVolume, ref openVolume, ref maxCloseTodayVolume, ref closeTodayVolume, ref maxCloseVolume, ref closeVolume);
                lblMaxVolum.Text = maxOpenVolume.ToString();
                nudGVolum.Value = openVolume;
                if (nudGVolum.Focused)
                {
                    nudGVolum.Select(0, Convert.ToDouble(nudGVolum.Value).ToString().Length);
                }

                btnConfim.Text = (rbBuy.Checked ? "买" : "卖") + " 开";

            }
            else
            {
                rbOpen.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Selecting close today clears the other offsets. It shows the close-today maximum and
        /// sets the suggested close-today quantity, which is capped by the default volume when
        /// DefaultClosePositionNum is "1".
        /// </summary>
        private void rbCloseToday_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCloseToday.Checked)
            {
                rbCloseToday.ForeColor = Color.Indigo;
                rbClose.ForeColor = Color.Black;
                rbClose.Checked = false;
                rbOpen.ForeColor = Color.Black;
                rbOpen.Checked = false;

                int maxOpenVolume = 0, openVolume = 0, maxCloseTodayVolume = 0, closeTodayVolume = 0, maxCloseVolume = 0, closeVolume = 0;
                GetMaxVolume(ref maxOpenVolume, ref openVolume, ref maxCloseTodayVolume, ref closeTodayVolume, ref maxCloseVolume, ref closeVolume);
                lblMaxVolum.Text = maxCloseTodayVolume.ToString();
                nudGVolum.Value = closeTodayVolume;
                if (nudGVolum.Focused)
                {
                    nudGVolum.Select(0, Convert.ToDouble(nudGVolum.Value).ToString().Length);
                }
                btnConfim.Text = (rbBuy.Checked ? "买" : "卖") + " 平 今";
            }
            else
            {
                rbCloseToday.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Selecting close works like close today, but uses the close maximum and the suggested
        /// close quantity.
        /// </summary>
        private void rbClose_CheckedChanged(object sender, EventArgs e)
        {
            if (rbClose.Checked)
            {
                rbClose.ForeColor = Color.Green;
                rbCloseToday.ForeColor = Color.Black;
                rbCloseToday.Checked = false;
                rbOpen.ForeColor = Color.Black;
                rbOpen.Checked = false;

                int maxOpenVolume = 0, openVolume = 0, maxCloseTodayVolume = 0, closeTodayVolume = 0, maxCloseVolume = 0, closeVolume = 0;
                GetMaxVolume(ref maxOpenVolume, ref openVolume, ref maxCloseTodayVolume, ref closeTodayVolume, ref maxCloseVolume, ref closeVolume);
                lblMaxVolum.Text = maxCloseVolume.ToString();
                nudGVolum.Value = closeVolume;
                if (nudGVolum.Focused)
                {
                    nudGVolum.Select(0, Convert.ToDouble(nudGVolum.Value).ToString().Length);
                }
                btnConfim.Text = (rbBuy.Checked ? "买" : "卖") + " 平";
            }
            else
            {
                rbClose.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Fills the txtInstrument plate from a market view: the instrument, a price with an
        /// optional over-price offset, and a volume. IsFromMarket is set at the start and cleared
        /// at the end, and an unknown instrument returns at once. The volume argument is not used
        /// as passed; it is replaced by a computed value.
        /// </summary>
        public void SetOrderPlateBySix(string account, string instrument, string combHedgeFlag, char offsetFlag, char direction,
                                        int volume, char source)
        {
            IsFromMarket = true;
            CThostFtdcInstrumentField _instrumentField = new CThostFtdcInstrumentField();
            if (instruments.ContainsKey(instrument))
            {
                _instrumentField = instruments[instrument];
            }
            else
            {
                return;
            }

            // today_to holds the hedge code as a one-character string: 1 by default, 2 with
            // arbitrage, 3 with hedge. Hedge wins if both boxes are checked.
            string today_to = "1";

            string defaultOpenVolume = "0", defaultCloseVolume = "0";
            lock (tradeParam)
            {
                defaultOpenVolume = tradeParam.DefaultOpenOrder;
                defaultCloseVolume = tradeParam.DefaultClosePositionNum;
            }
            showInstrumentPlate = false;
            txtInstrument.Text = instrument;
            showInstrumentPlate = true;

            // When no market structure comes back, an empty field carrying only the instrument ID
            // is used for the prices below.
            IntPtr mfield = CallBack.getOneMarketData(instrument);

            sMarketField field = new sMarketField();

            object obj = Marshal.PtrToStructure(mfield, typeof(sMarketField));

            if (obj == null)
            {
                field.marketField.InstrumentID = instrument;
            }
            else
            {
                field = (sMarketField)obj;

            }
            // curClickFullOrder records the source: "3" for source '0' and "4" for anything else.
            curClickFullOrder = source == '0' ? "3" : "4";
            today_to = cbArbitrage.Checked ? "2" : today_to;
            today_to = cbHedge.Checked ? "3" : today_to;

            //当前合约没有默认手数，优先取品种手数，其次取系统手数
            DefaultVolumItem volItem = productDefaultVolum[instrument, instruments[instrument].ProductID];
            // AccountInvestorOffset is called with price 0. Its open maximum is then replaced by
            // the default quantity: the instrument/product entry if there is one, else
            // DefaultOpenOrder. The volume is then taken from the close-today quantity, else the
            // close quantity, else that default. For example, close-today 0 and close 6 gives 6,
            // and both 0 with a default of 2 gives 2.
            int maxOpen = 0, closeToday = 0, close = 0;
            CallBack.AccountInvestorOffset(account, today_to[0], direction, instrument, 0, ref maxOpen, ref closeToday, ref close);
            if (volItem != null)
            {
                maxOpen = Convert.ToInt32(volItem.Volum);
            }
            else
            {
                maxOpen = Convert.ToInt32(defaultOpenVolume);
            }
            if (closeToday != 0)
            {
                volume = closeToday;
            }
            else if (close != 0)
            {
                volume = close;
            }
            else
            {
                volume = maxOpen;
            }

            // Over-price entries are looked up by instrument and product, with "1" for open or "2"
            // for close, and "3" or "4" to match the source. A source other than '0' or '1' leaves
            // both entries null, so no offset is added.
            OverPriceItem openOver = null, closeOver = null;
            if (source == '0') //-全屏合约列表
            {
                openOver = overPriceConfig[instrument, _instrumentField.ProductID, "1", "3", 0];
                closeOver = overPriceConfig[instrument, _instrumentField.ProductID, "2", "3", 0];
            }
            else if (source == '1') //全屏合约详情
            {
                openOver = overPriceConfig[instrument, _instrumentField.ProductID, "1", "4", 0];
                closeOver = overPriceConfig[instrument, _instrumentField.ProductID, "2", "4", 0];
            }
            // The base price is ask price 1 for buy and bid price 1 for sell. The open price moves
            // up and the close price moves down by OverPrice ticks. For example, a bid of 3500
            // with tick 1 and OverPrice 2 gives open 3502 and close 3498. nudPrice.Tag keeps
            // "open;close;over".
            double cur_price = direction == '0' ? field.marketField.AskPrice1 : field.marketField.BidPrice1;
            string open_price = "", close_price = "";
            if (openOver != null)
                open_price = Convert.ToDecimal(cur_price + Convert.ToDouble(openOver.OverPrice) * _instrumentField.PriceTick).ToString();
            else
                open_price = cur_price.ToString();
            if (closeOver != null)
                close_price = Convert.ToDecimal(cur_price - Convert.ToDouble(closeOver.OverPrice) * _instrumentField.PriceTick).ToString();
            else
                close_price = cur_price.ToString();

            nudPrice.Tag = open_price + ";" + close_price + ";over";
            //直接传进来的价格是MarketField的，所以保证匹配的话就需要都转换了比较，双击价和最新价一样的时候会停止设置下单价
            bool samePrice =
                Convert.ToDouble(Convert.ToDecimal(cur_price) - nudPrice.Value) < 0.00000001 &&
                Convert.ToDouble(Convert.ToDecimal(cur_price) - nudPrice.Value) > -0.00000001;
            // samePrice compares the new price with the current value within 1e-8, after both pass
            // through decimal. Assigning an equal Value leaves the text unchanged and raises no
            // change event. So nudPrice_TextChanged is called directly, to make the clicked price
            // still take effect.
            nudPrice.Value = Convert.ToDecimal(cur_price);
            if (samePrice)
            {
                nudPrice_TextChanged(nudPrice, new EventArgs());
            }
            if (!instruments.ContainsKey(instrument)) return;
            // With DefaultClosePositionNum "1", the default quantity is an upper bound. The volume
            // box gets the smaller of the computed volume and the instrument/product default, or
            // DefaultOpenOrder when there is no entry. For example, volume 6 with default 5 gives
            // 5, and volume 3 gives 3. Otherwise the computed volume is used as it is.
            if (defaultCloseVolume == "1")
            {
                //之前的逻辑是传出来的手数小于默认手数，就用默认手数
                //但是实际情况是默认手数就应该是最大限制，所以不必判断当行情点开仓板时有数量，以行情点的为准，否则设默认
                if (volItem != null)
                {
                    if (Convert.ToInt32(volItem.Volum) > volume) nudVolum.Value = volume;
                    else nudVolum.Value = Convert.ToInt32(volItem.Volum);
                }
                else if (Convert.ToInt32(tradeParam.DefaultOpenOrder) > volume) nudVolum.Value = volume;
                else nudVolum.Value = Convert.ToInt32(tradeParam.DefaultOpenOrder);
            }
            else
            {
                nudVolum.Value = volume;
            }
            IsFromMarket = false;
        }
    }
}
