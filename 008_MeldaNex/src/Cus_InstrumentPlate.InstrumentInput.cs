/*
 * Reacts to instrument-code changes on two order-entry panels and turns configured hotkeys into
 * orders for them. When the typed code is a key in instruments, each text handler sets its price
 * spinner's step from the price tick. It then converts one market-data snapshot from CallBack into
 * sMarketField and pushes it into that panel's update path. Unless IsFromMarket is set, it also
 * refreshes the order plate for the first account in accFundList. Separately, a Cus_OrderPlate
 * popup is built on first use and reloaded with the active box's text whenever showInstrumentPlate
 * is on. GPlateKeyUp and SixPlateKeyUp build an OrderItem from the key, a price source, over-price
 * config and default volumes, check the account status, then send the order on a background
 * thread.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using LorsaTra.Trade;
using BralezaIPlugIn;
using LorsaTra.Module.Config;
using System.Threading;
using System.Runtime.InteropServices;
using BralezaIPlugIn.IModule;
namespace MeldaNex
{
    public partial class Cus_InstrumentPlate : UserControl, IOrderPlate, IPlugIn
    {
        #region 订阅六栏合约修改事件（注意这里的六栏合约修改事件不仅是用户手工修改合约，很多关于按钮风格悬浮下单等均会引起该文本框的Text改变事件）
        /// <summary>
        /// Runs on every Text change of the Six panel's instrument box, including changes made by
        /// code. The instrument-specific block runs only when the trimmed text is a key in
        /// instruments, so a partly typed code reaches only the popup block further down.
        /// </summary>
        private void txtInstrument_TextChanged(object sender, EventArgs e)
        {
            // The trimmed code is kept in intrumentIDSix even when it matches no instrument.
            intrumentIDSix = ((TextBox)sender).Text.Trim();
            if (instruments.ContainsKey(intrumentIDSix))
            {
                if (notSetToMarketData)
                    this.CallBack.SetTempInstrument(intrumentIDSix, "MarketData");
                //****根据最小跳调整文本框步长开始****//
                //文本框步长只有当步长的值的小数点位数与文本框小数点后位数一致才能单击修改
                string tick = instruments[intrumentIDSix].PriceTick.ToString();
                nudPrice.Increment = Convert.ToDecimal(tick);
                // Worked example: PriceTick 0.2 gives "0.2", Increment 0.2, the dot at index 1,
                // Substring ".2" of length 2, so DecimalPlaces is 1. PriceTick 5 gives "5", no
                // dot, so DecimalPlaces is 0.
                int deci = tick.IndexOf('.');
                if (deci != -1)
                {
                    nudPrice.DecimalPlaces = tick.Substring(deci).Length - 1;
                }
                else
                {
                    nudPrice.DecimalPlaces = 0;
                }

                //******以下为创建合约订阅时主动的执行主动的行情推送****//
                System.IntPtr idata = CallBack.getOneMarketData(txtInstrument.Text);
                // If the conversion yields null, only InstrumentID is filled in and the other
                // fields keep their defaults. The update path still learns which instrument the
                // snapshot belongs to.
                sMarketField marketField = new sMarketField();
                object obj = Marshal.PtrToStructure(idata, typeof(sMarketField));
                if (obj == null)
                    marketField.marketField.InstrumentID = txtInstrument.Text;
                else
                    marketField = (sMarketField)obj;
                // Here the flag is raised before the snapshot is pushed. The G handler instead
                // sets CanUpdatePriceG only after its order plate refresh.
                CanUpdatePriceSix = true;
                MarketDataDoingSix(marketField);
                // When there are no accounts, the plate is refreshed with an empty account string;
                // the char arguments are passed as they stand.
                if (!IsFromMarket)
                {
                    string account = "";
                    if (accFundList.Count > 0)
                        account = accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
                    SetOrderPlateBySix(account, txtInstrument.Text, '2', '0', '0', '0');
                }
            }
            // The popup follows the box chosen by curPlateType (0 selects the Six box), not the
            // sender. A change in one box therefore reloads the popup with the other box's text
            // while the other plate is active.
            TextBox cc = curPlateType == 0 ? txtInstrument : txtGInstrument;
            if (showInstrumentPlate)
            {
                if (orderPlate == null)
                {
                    // The popup is created once and reused afterwards. It sits below cc with a
                    // 31-pixel gap, plus 47 when popupFomr is not null. For example, a box at Y=10
                    // with height 21 puts the popup at Y=62, or at Y=109 with popupFomr set.
                    orderPlate = new Cus_OrderPlate(instruments, cc, this);
                    int deltHeight = 31;
                    if (popupFomr != null)
                        deltHeight += 47;
                    orderPlate.Location = new Point(cc.Location.X, cc.Location.Y + cc.Size.Height + deltHeight);
                    orderPlate.Size = new Size(180, 189);
                    orderPlate.Visible = true;
                    this.Controls.Add(orderPlate);
                    orderPlate.BringToFront();
                }
                MoveCloseFilter = true;
                // The popup's panel is hidden before the instrument is loaded, and the load uses
                // cc.Text untrimmed.
                orderPlate.SetShowPanel(false);
                orderPlate.LoadInstrumentByInstrumentID(cc.Text);
            }
        }
        #endregion

        #region 集合单合约控件里的合约修改文本框的事件（注意这里的修改合约文本框事件不仅是用户手工修改合约，很多关于按钮风格悬浮下单等均会引起该文本框的Text改变事件）
        /// <summary>
        /// Mirrors the Six handler for the G panel's box, with three differences. The price spinner
        /// is filled straight from the snapshot. The order plate refresh runs before
        /// CanUpdatePriceG is set and the snapshot is pushed. The popup offset is computed before
        /// the null check.
        /// </summary>
        private void txtInstrumentG_TextChanged(object sender, EventArgs e)
        {
            instrumentIDG = ((TextBox)sender).Text.Trim();
            if (instruments.ContainsKey(instrumentIDG))
            {
                if (notSetToMarketData)
                    this.CallBack.SetTempInstrument(instrumentIDG, "MarketData");
                //****根据最小跳调整文本框步长开始****//
                //文本框步长只有当步长的值的小数点位数与文本框小数点后位数一致才能单击修改
                string tick = instruments[instrumentIDG].PriceTick.ToString();
                // The same tick rule as the Six handler applies: a tick of 0.05 gives Increment
                // 0.05 and 2 decimal places.
                nudGPrice.Increment = Convert.ToDecimal(tick);
                int deci = tick.IndexOf('.');
                if (deci != -1)
                {
                    nudGPrice.DecimalPlaces = tick.Substring(deci).Length - 1;
                }
                else
                {
                    nudGPrice.DecimalPlaces = 0;
                }

                //******以下为创建合约订阅时主动的执行主动的行情推送****//
                System.IntPtr idata = CallBack.getOneMarketData(txtGInstrument.Text);
                sMarketField marketField = new sMarketField();
                object obj = Marshal.PtrToStructure(idata, typeof(sMarketField));
                if (obj == null)
                    marketField.marketField.InstrumentID = txtGInstrument.Text;
                else
                    marketField = (sMarketField)obj;
                // A buy side is priced from AskPrice1 and a sell side from BidPrice1.
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside its
                // Minimum..Maximum range.
                if (rbBuy.Checked)
                    nudGPrice.Value = Convert.ToDecimal(marketField.marketField.AskPrice1);
                else
                    nudGPrice.Value = Convert.ToDecimal(marketField.marketField.BidPrice1);
                if (!IsFromMarket)
                {
                    string account = "";
                    if (accFundList.Count > 0)
                        account = accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
                    SetOrderPlateByG(account, txtGInstrument.Text, '2', '0', '0');
                }
                CanUpdatePriceG = true;
                MarketDataDoingG(marketField);
            }
            TextBox cc = curPlateType == 0 ? txtInstrument : txtGInstrument;
            if (showInstrumentPlate)
            {
                int deltHeight = 31;
                if (popupFomr != null)
                    deltHeight += 47;
                if (orderPlate == null)
                {
                    orderPlate = new Cus_OrderPlate(instruments, cc, this);
                    orderPlate.Location = new Point(cc.Location.X, cc.Location.Y + cc.Size.Height + deltHeight);
                    orderPlate.Size = new Size(180, 189);
                    orderPlate.Visible = true;
                    this.Controls.Add(orderPlate);
                    orderPlate.BringToFront();
                }
                MoveCloseFilter = true;
                orderPlate.SetShowPanel(false);
                orderPlate.LoadInstrumentByInstrumentID(cc.Text);
            }
        }
        #endregion
        /// <summary>
        /// Starts from tradeParam.DefaultOpenOrder and replaces it with the productDefaultVolum
        /// entry for the instrument and its ProductID whenever that entry is not null. Callers must
        /// have checked that instrumentID is in instruments, since it is indexed directly.
        /// </summary>
        private int GetDefaultVolume(string instrumentID)
        {
            int num = 0;
            num = Convert.ToInt32(tradeParam.DefaultOpenOrder);
            DefaultVolumItem defaultVolumItem = this.productDefaultVolum[instrumentID, instruments[instrumentID].ProductID];
            if (defaultVolumItem != null)
            {
                num = Convert.ToInt32(defaultVolumItem.Volum);
            }
            return num;
        }
        /// <summary>
        /// Caps the ref volumes at the default volume from GetDefaultVolume. With both close counts
        /// at zero, only openVolume is capped: with a default of 3, an open of 5 becomes 3 and an
        /// open of 2 stays 2. Once any close count is non-zero, openVolume is set to 0. The close
        /// counts are capped only when DefaultClosePositionNum is "1".
        /// </summary>
        private void GetVolume(string instrumentID, ref int openVolume, ref int closeTodayVolume, ref int closeVolume)
        {
            int num = 0;
            num = GetDefaultVolume(instrumentID);
            if (closeTodayVolume == 0 && closeVolume == 0)
            {
                if (openVolume > num)
                {
                    openVolume = num;
                }
            }
            else
            {
                if (tradeParam.DefaultClosePositionNum == "1")
                {
                    // Today's volume is used first. With a default of 3, closeToday 5 and close 4
                    // become 3 and 0. With closeToday 1 and close 4, num2 is 2, so close becomes 2
                    // and the total is 3. With closeToday equal to the default, num2 is 0 and any
                    // positive close becomes 0.
                    if (closeTodayVolume > num)
                    {
                        closeTodayVolume = num;
                        closeVolume = 0;
                    }
                    else
                    {
                        int num2 = num - closeTodayVolume;
                        if (num2 < closeVolume)
                        {
                            closeVolume = num2;
                        }
                    }
                }
                openVolume = 0;
            }
        }
        /// <summary>
        /// Recounts pending order volume and clears the buffer only when the snapshot's instrument
        /// differs from tempMarketInstrument. It returns early with no accounts, otherwise hands
        /// the snapshot and first account to MarketDataDoingToUi on the UI thread.
        /// </summary>
        private void MarketDataDoingSix(sMarketField DepthMarketMessage)
        {
            if (tempMarketInstrument != DepthMarketMessage.marketField.InstrumentID)
            {
                lock (NoTradeOrderInfos)
                {
                    // The pending buy and sell totals are sums of VolumeTotal over entries in
                    // NoTradeOrderInfos for this instrument and direction. An instrument with no
                    // such entries gives 0. The lock keeps the dictionary stable while both sums
                    // are taken.
                    buyOrderNum = (from i in NoTradeOrderInfos.Values
                               where i.OrderField.InstrumentID == DepthMarketMessage.marketField.InstrumentID
                               && i.OrderField.Direction == TThostFtdcDirectionType.THOST_FTDC_D_Buy
                               select i).Sum(i => i.OrderField.VolumeTotal);
                    sellOrderNum = (from i in NoTradeOrderInfos.Values
                               where i.OrderField.InstrumentID == DepthMarketMessage.marketField.InstrumentID
                               && i.OrderField.Direction == TThostFtdcDirectionType.THOST_FTDC_D_Sell
                               select i).Sum(i => i.OrderField.VolumeTotal);
                }
                lock (MarketBuffer)
                {
                    //清空临时行情数据缓存
                    MarketBuffer.Clear();
                }
            }
            // This first Count check is made without the lock, so the count is checked again under
            // the lock before the first entry is read.
            if (accFundList.Count == 0)
                return;
            string account = "";
            lock (accFundList)
            {
                if (accFundList.Count > 0)
                    account = accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
            }
            // Invoke blocks the calling thread until the UI thread has run the update; on the UI
            // thread the same call runs inline.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { MarketDataDoingToUi(DepthMarketMessage, account); }));
            }
            else
            {
                MarketDataDoingToUi(DepthMarketMessage, account);
            }
        }
        /// <summary>
        /// Does nothing unless cbQuickClick is checked, and ignores any key that matches none of
        /// the six price-based hook settings. Validation errors are posted with BeginInvoke so the
        /// message box does not block this handler. nudGVolum only guards against zero; the volume
        /// sent comes from GetDefaultVolume and the offset and cap steps.
        /// </summary>
        private void GPlateKeyUp(object obj, string keyStr)
        {
            if (!cbQuickClick.Checked) { return; }
            bool canRunOrder = false;
            if (keyStr == tradeParam.Hook_BuyPriceOpen || keyStr == tradeParam.Hook_SellPriceOpen ||
                  keyStr == tradeParam.Hook_BuyPriceClose || keyStr == tradeParam.Hook_SellPriceClose ||
                  keyStr == tradeParam.Hook_LastPriceOpen || keyStr == tradeParam.Hook_LastPriceClose)
            {
                Cus_GrahpOrderControl.OrderItem orderItem = new Cus_GrahpOrderControl.OrderItem();
                if (!instruments.ContainsKey(txtGInstrument.Text.Trim()))
                {
                    this.BeginInvoke(new Action(() => { MessageBox.Show("合约代码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }));
                    return;
                }
                if (Convert.ToInt32(nudGVolum.Value) <= 0)
                {
                    this.BeginInvoke(new Action(() => { MessageBox.Show("委托数量为零，委托失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }));
                    return;
                }
                // With no accounts, account stays empty and the flow continues.
                orderItem.account = string.Empty;
                lock (accFundList)
                {
                    if (accFundList.Count > 0)
                        orderItem.account = accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
                }
                orderItem.instr = txtGInstrument.Text.Trim();
                orderItem.direction = '0';
                orderItem.offsetFlag = '0';
                orderItem.price = 0;
                // Hedge flag: '1' by default, '2' with cbGArbitrage, '3' with cbGHedge. Hedge wins
                // when both boxes are checked because it is applied last.
                orderItem.hedgeFlage = '1';
                if (cbGArbitrage.Checked)
                    orderItem.hedgeFlage = '2';
                if (cbGHedge.Checked)
                    orderItem.hedgeFlage = '3';
                orderItem.openVolume = 0;
                orderItem.closeTodayVolume = 0;
                orderItem.closeVolume = 0;
                orderItem.openVolume = GetDefaultVolume(orderItem.instr);
                CThostFtdcInstrumentField instrumentInfo = new CThostFtdcInstrumentField();
                if (instruments.ContainsKey(orderItem.instr))
                {
                    instrumentInfo = instruments[orderItem.instr];
                }
                else
                {
                    return;
                }
                // Each branch picks a price source: '0' for the BuyPrice keys, '1' for the
                // SellPrice keys and 'L' for the Last keys. The Close keys set direction '1', and
                // every Open key leaves it at '0'. The over-price lookup uses "1" for direction
                // '0' and "2" otherwise. Open branches add OverPrice ticks and Close branches
                // subtract them: price 3500, tick 1 and OverPrice 2 give 3502 or 3498.
                if (keyStr == tradeParam.Hook_BuyPriceOpen)
                {
                    orderItem.price = this.CallBack.getPriceFromMarketData(orderItem.instr, '0');
                    OverPriceItem overPrice = overPriceConfig[orderItem.instr, instrumentInfo.ProductID, orderItem.direction.ToString() == "0" ? "1" : "2", "0", 0];
                    if (overPrice != null)
                    {
                        orderItem.price += Convert.ToDouble(overPrice.OverPrice) * instrumentInfo.PriceTick;
                    }
                    canRunOrder = true;
                }
                if (keyStr == tradeParam.Hook_SellPriceOpen)
                {
                    orderItem.price = this.CallBack.getPriceFromMarketData(orderItem.instr, '1');
                    OverPriceItem overPrice = overPriceConfig[orderItem.instr, instrumentInfo.ProductID, orderItem.direction.ToString() == "0" ? "1" : "2", "0", 0];
                    if (overPrice != null)
                    {
                        orderItem.price += Convert.ToDouble(overPrice.OverPrice) * instrumentInfo.PriceTick;
                    }
                    canRunOrder = true;
                }
                if (keyStr == tradeParam.Hook_BuyPriceClose)
                {
                    orderItem.direction = '1';
                    orderItem.price = this.CallBack.getPriceFromMarketData(orderItem.instr, '0');
                    OverPriceItem overPrice = overPriceConfig[orderItem.instr, instrumentInfo.ProductID, orderItem.direction.ToString() == "0" ? "1" : "2", "0", 0];
                    if (overPrice != null)
                    {
                        orderItem.price -= Convert.ToDouble(overPrice.OverPrice) * instrumentInfo.PriceTick;
                    }
                    canRunOrder = true;
                }
                if (keyStr == tradeParam.Hook_SellPriceClose)
                {
                    orderItem.direction = '1';
                    orderItem.price = this.CallBack.getPriceFromMarketData(orderItem.instr, '1');
                    OverPriceItem overPrice = overPriceConfig[orderItem.instr, instrumentInfo.ProductID, orderItem.direction.ToString() == "0" ? "1" : "2", "0", 0];
                    if (overPrice != null)
                    {
                        orderItem.price -= Convert.ToDouble(overPrice.OverPrice) * instrumentInfo.PriceTick;
                    }
                    canRunOrder = true;
                }
                if (keyStr == tradeParam.Hook_LastPriceOpen)
                {
                    orderItem.price = this.CallBack.getPriceFromMarketData(orderItem.instr, 'L');
                    OverPriceItem overPrice = overPriceConfig[orderItem.instr, instrumentInfo.ProductID, orderItem.direction.ToString() == "0" ? "1" : "2", "0", 0];
                    if (overPrice != null)
                    {
                        orderItem.price += Convert.ToDouble(overPrice.OverPrice) * instrumentInfo.PriceTick;
                    }
                    canRunOrder = true;
                }
                if (keyStr == tradeParam.Hook_LastPriceClose)
                {
                    orderItem.direction = '1';
                    orderItem.price = this.CallBack.getPriceFromMarketData(orderItem.instr, 'L');
                    OverPriceItem overPrice = overPriceConfig[orderItem.instr, instrumentInfo.ProductID, orderItem.direction.ToString() == "0" ? "1" : "2", "0", 0];
                    if (overPrice != null)
                    {
                        orderItem.price -= Convert.ToDouble(overPrice.OverPrice) * instrumentInfo.PriceTick;
                    }
                    canRunOrder = true;
                }
                // If two hook settings hold the same key string, each matching branch runs in
                // turn, and the last one's direction and price stand.
                if(canRunOrder)
                {
                    Cus_GrahpOrderControl.OrderItem model = new Cus_GrahpOrderControl.OrderItem();
                    model.Item = orderItem;
                    model.Owner = this;
                    // An account status of -100 stops the order with a message; no thread is
                    // started.
                    if (CallBack.GetAccountStatus(orderItem.account) == -100)
                    {
                        this.BeginInvoke(new Action(() => { MessageBox.Show("下单失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }));
                        return;
                    }
                    // AccountInvestorOffset may rewrite the three volumes by ref, and only when
                    // RapidOpenOrderOffsetDirection is not "0". GetVolume then caps whatever it
                    // produced. With a default of 3, an offset result of closeToday 0 and close 5
                    // ends as close 3 and open 0 when DefaultClosePositionNum is "1".
                    if(tradeParam.RapidOpenOrderOffsetDirection!="0")
                        CallBack.AccountInvestorOffset(orderItem.account, orderItem.hedgeFlage, orderItem.direction, orderItem.instr, orderItem.price, ref orderItem.openVolume, ref orderItem.closeTodayVolume, ref orderItem.closeVolume);
                    GetVolume(orderItem.instr, ref orderItem.openVolume, ref orderItem.closeTodayVolume, ref orderItem.closeVolume); 
                    model.openOrderStr = string.Empty;
                    model.orderStr = string.Empty;
                    // SendGroupOrder runs on a background thread, so the order is sent off the UI
                    // thread and the thread does not keep the process alive on exit.
                    Thread t = new Thread(new ThreadStart(model.SendGroupOrder)) { IsBackground = true };
                    t.Start();
                }
            }
        }
        /// <summary>
        /// Does nothing unless cbQuickClick is checked. Handles six hook keys: open and close on
        /// both sides, cancel, and clear. Prices come from the Tag of the matching price label
        /// rather than from CallBack. After the instrument and volume checks, an empty account ends
        /// the handler without a message.
        /// </summary>
        private void SixPlateKeyUp(object obj, string keyStr)
        {
            bool canRunOrder = false;
            if (!cbQuickClick.Checked) { return; }
            //获取当前账户
            string account = string.Empty;
            lock (accFundList)
            {
                if (accFundList.Count > 0)
                    account = accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
            }
            if (keyStr == tradeParam.Hook_BuyOpen || keyStr == tradeParam.Hook_SellOpen ||
            keyStr == tradeParam.Hook_SellClose || keyStr == tradeParam.Hook_Cancel ||
            keyStr == tradeParam.Hook_BuyClose || keyStr == tradeParam.Hook_Clear)
            {
                Cus_GrahpOrderControl.OrderItem model = new Cus_GrahpOrderControl.OrderItem();
                if (!instruments.ContainsKey(txtInstrument.Text.Trim()))
                {
                    this.BeginInvoke(new Action(() => { MessageBox.Show("合约代码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }));
                    return;
                }
                if (Convert.ToInt32(nudVolum.Value) <= 0)
                {
                    this.BeginInvoke(new Action(() => { MessageBox.Show("委托数量为零，委托失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }));
                    return;
                }
                if (account == string.Empty)
                {
                    return;
                }
                model.instr = txtInstrument.Text.Trim();
                model.direction = '0';
                model.offsetFlag = '0';
                model.price = 0;
                // Hedge flag works as in GPlateKeyUp: cbHedge overrides cbArbitrage when both are
                // checked.
                model.hedgeFlage = '1';
                if (cbArbitrage.Checked)
                    model.hedgeFlage = '2';
                if (cbHedge.Checked)
                    model.hedgeFlage = '3';
                model.openVolume = 0;
                model.closeTodayVolume = 0;
                model.closeVolume = 0;
                CThostFtdcInstrumentField instrumentInfo = new CThostFtdcInstrumentField();
                if (instruments.ContainsKey(model.instr))
                {
                    instrumentInfo = instruments[model.instr];
                }
                else
                {
                    return;
                }
                if (keyStr == tradeParam.Hook_BuyOpen)
                {
                    //计算打开单手数
                    DefaultVolumItem defaultVolumItem = productDefaultVolum[model.instr, instruments[model.instr].ProductID];
                    // This inlines GetDefaultVolume's rule: the product entry when present,
                    // otherwise DefaultOpenOrder.
                    if (defaultVolumItem != null)
                    {
                        model.openVolume = Convert.ToInt32(defaultVolumItem.Volum);
                    }
                    else
                    {
                        model.openVolume = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                    }

                    // The Tag must split into exactly two parts on ';', and the first part is
                    // parsed as the price. Any other shape ends the handler with no order and no
                    // message.
                    string[] FF = lblBuyOpenPrice.Tag.ToString().Split(new char[] { ';' });
                    if (FF.Length != 2)
                        return;
                    model.price = Convert.ToDouble(FF[0]);
                    // Direction '0' selects over-price key "1", and the ticks are added; SellOpen
                    // below uses direction '1', key "2" and subtracts.
                    OverPriceItem overPrice = overPriceConfig[model.instr, instrumentInfo.ProductID, model.direction.ToString() == "0" ? "1" : "2", "0", 0];
                    if (overPrice != null)
                    {
                        model.price += Convert.ToDouble(overPrice.OverPrice) * instrumentInfo.PriceTick;
                    }
                    canRunOrder = true;
                    if (tradeParam.PlaySixSound == "0")
                        PlaySound(1);
                }
                if (keyStr == tradeParam.Hook_SellOpen)
                {
                    DefaultVolumItem defaultVolumItem = productDefaultVolum[model.instr, instruments[model.instr].ProductID];
                    if (defaultVolumItem != null)
                    {
                        model.openVolume = Convert.ToInt32(defaultVolumItem.Volum);
                    }
                    else
                    {
                        model.openVolume = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                    }
                    model.direction = '1';
                    string[] FF = lblSellOpenPrice.Tag.ToString().Split(new char[] { ';' });
                    if (FF.Length != 2)
                        return;
                    model.price = Convert.ToDouble(FF[0]);
                    OverPriceItem overPrice = overPriceConfig[model.instr, instrumentInfo.ProductID, model.direction.ToString() == "0" ? "1" : "2", "0", 0];
                    if (overPrice != null)
                    {
                        model.price -= Convert.ToDouble(overPrice.OverPrice) * instrumentInfo.PriceTick;
                    }
                    canRunOrder = true;
                    if (tradeParam.PlaySixSound == "0")
                        PlaySound(3);
                }
                if (keyStr == tradeParam.Hook_SellClose)
                {
                    //检查平仓可平量
                    String st = lblSellClosePrice.Text;
                    // The text after the first '/' must parse to a non-zero integer: "12/0" yields
                    // 0 and rejects the order. With no '/', IndexOf gives -1 and the whole text is
                    // parsed.
                    int tempIndex = st.IndexOf('/');
                    if (Convert.ToInt32(st.Substring(tempIndex + 1, st.Length - tempIndex - 1)) == 0)
                    {
                        this.BeginInvoke(new Action(() => { MessageBox.Show("委托失败，可平量不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }));
                        return;
                    }
                    // The offset call is made with price 0 and fills the close volumes by ref.
                    // openVolume is then forced to 0, so this key only closes.
                    CallBack.AccountInvestorOffset(account, model.hedgeFlage, model.direction, model.instr, 0, ref model.openVolume, ref model.closeTodayVolume, ref model.closeVolume);
                    model.openVolume = 0;
                    if (tradeParam.DefaultClosePositionNum == "1")
                    {

                        int defaultVal = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                        DefaultVolumItem defaultVolumItem = productDefaultVolum[model.instr, instruments[model.instr].ProductID];
                        if (defaultVolumItem != null)
                        {
                            defaultVal = Convert.ToInt32(defaultVolumItem.Volum);
                        }
                        // When DefaultClosePositionNum is "1", this cap matches GetVolume's close
                        // branch. With a default of 3, closeToday 2 and close 4 total 6, which
                        // exceeds 3. Since 3 is above 2, close becomes 1, and the total is 3.
                        if (defaultVal < model.closeTodayVolume + model.closeVolume)
                        {
                            if (defaultVal <= model.closeTodayVolume)
                            {
                                model.closeTodayVolume = defaultVal;
                                model.closeVolume = 0;
                            }
                            else if (model.closeVolume >= defaultVal - model.closeTodayVolume)
                            {
                                model.closeVolume = defaultVal - model.closeTodayVolume;
                            }
                        }
                    }
                    // This branch leaves direction at '0', so the over-price lookup uses key "1"
                    // and adds the ticks.
                    string[] FF = lblSellClosePrice.Tag.ToString().Split(new char[] { ';' });
                    if (FF.Length != 2)
                        return;
                    model.price = Convert.ToDouble(FF[0]);
                    OverPriceItem overPrice = overPriceConfig[model.instr, instrumentInfo.ProductID, model.direction.ToString() == "0" ? "1" : "2", "0", 0];
                    if (overPrice != null)
                    {
                        model.price += Convert.ToDouble(overPrice.OverPrice) * instrumentInfo.PriceTick;
                    }
                    canRunOrder = true;
                    if (tradeParam.PlaySixSound == "0")
                        PlaySound(4);
                }
                // Cancel only calls CancelOrder; canRunOrder stays false, so nothing is sent
                // below.
                if (keyStr == tradeParam.Hook_Cancel)
                {
                    CancelOrder();
                    if (tradeParam.PlaySixSound == "0")
                        PlaySound(5);
                }
                if (keyStr == tradeParam.Hook_BuyClose)
                {
                    //检查平仓可平量
                    String st = lblBuyClosePrice.Text;
                    int tempIndex = st.IndexOf('/');
                    if (Convert.ToInt32(st.Substring(tempIndex + 1, st.Length - tempIndex - 1)) == 0)
                    {
                        this.BeginInvoke(new Action(() => { MessageBox.Show("委托失败，可平量不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }));
                        return;
                    }
                    // Direction '1' is set before the offset call, so both that call and the
                    // over-price key "2" see it; the ticks are then subtracted.
                    model.direction = '1';
                    CallBack.AccountInvestorOffset(account, model.hedgeFlage, model.direction, model.instr, 0, ref model.openVolume, ref model.closeTodayVolume, ref model.closeVolume);
                    model.openVolume = 0;
                    if (tradeParam.DefaultClosePositionNum == "1")
                    {

                        int defaultVal = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                        DefaultVolumItem defaultVolumItem = productDefaultVolum[model.instr, instruments[model.instr].ProductID];
                        if (defaultVolumItem != null)
                        {
                            defaultVal = Convert.ToInt32(defaultVolumItem.Volum);
                        }
                        // With a default of 2, closeToday 3 and close 1 become 2 and 0.
                        if (defaultVal < model.closeTodayVolume + model.closeVolume)
                        {
                            if (defaultVal <= model.closeTodayVolume)
                            {
                                model.closeTodayVolume = defaultVal;
                                model.closeVolume = 0;
                            }
                            else if (model.closeVolume >= defaultVal - model.closeTodayVolume)
                            {
                                model.closeVolume = defaultVal - model.closeTodayVolume;
                            }
                        }
                    }
                    string[] FF = lblBuyClosePrice.Tag.ToString().Split(new char[] { ';' });
                    if (FF.Length != 2)
                        return;
                    model.price = Convert.ToDouble(FF[0]);
                    OverPriceItem overPrice = overPriceConfig[model.instr, instrumentInfo.ProductID, model.direction.ToString() == "0" ? "1" : "2", "0", 0];
                    if (overPrice != null)
                    {
                        model.price -= Convert.ToDouble(overPrice.OverPrice) * instrumentInfo.PriceTick;
                    }
                    canRunOrder = true;
                    if (tradeParam.PlaySixSound == "0")
                        PlaySound(2);
                }
                // Clear hands off to ClosePosition and, like Cancel, leaves canRunOrder false.
                if (keyStr == tradeParam.Hook_Clear)
                {
                    ClosePosition();
                    if (tradeParam.PlaySixSound == "0")
                        PlaySound(6);
                }
                if (canRunOrder)
                {
                    // The item is wrapped with the account and this control as owner. Unlike the G
                    // path, no GetVolume cap is applied here; the volumes are the ones set in the
                    // branch above.
                    Cus_GrahpOrderControl.OrderItem model1 = new Cus_GrahpOrderControl.OrderItem();
                    model1.Item = model;
                    model1.Account = account;
                    model1.Owner = this;
                    if (CallBack.GetAccountStatus(account) == -100)
                    {
                        this.BeginInvoke(new Action(() => { MessageBox.Show("下单失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }));
                        return;
                    }
                    model1.openOrderStr = string.Empty;
                    model1.orderStr = string.Empty;
                    // SendSixOrder runs on a background thread with openOrderStr and orderStr
                    // cleared first.
                    Thread t = new Thread(new ThreadStart(model1.SendSixOrder)) { IsBackground = true };
                    t.Start();
                    
                }

            }
        }
    }
}
