/*
 * Fills the order-entry plate from a market click in two layouts: the six-level plate
 * (txtInstrument, nudPrice, nudVolum) and the G40 plate (txtGInstrument, nudGPrice, nudGVolum,
 * buy/sell and open/close radio buttons). Each fill looks the instrument up in instruments and
 * asks CallBack for position counts. It picks close-today, close or open depending on which count
 * is non-zero, and prices the order from the top bid, ask or last price shifted by configured
 * ticks. The volume comes from the product default, capped by the position when closing. The
 * SetOrderPlate entry points take the first account in accFundList and fill the six-level plate
 * before the G40 plate, while IsFromMarket is held true. The focus, clear and price-type helpers
 * dispatch on curPlateType, where 0 selects the six-level plate and any other value selects G40.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Linq;
using LorsaTra;
using LorsaTra.Trade;
using LorsaTra.Module.Config;
using BralezaIPlugIn;
using BralezaIPlugIn.IFactory;
using BralezaIPlugIn.IModule;
using System.Drawing;

namespace MeldaNex
{
    /// <summary>
    /// 分开的 六档版 和 G40版的 下单盘
    /// </summary>
    public partial class Cus_InstrumentPlate : UserControl, IOrderPlate
    {
        #region G40版 和 六档版 调用的函数

        /// <summary>
        /// Fills the G40 plate for an explicit account and hedge flag. The offsetFlag and volum
        /// arguments are replaced by values derived from the position query before they are read.
        /// </summary>
        public void SetOrderPlateByG(string account, string instrument, string combHedgeFlag, char offsetFlag, char direction, int volum, char source)
        {
            #region G40的 默认下单合约数

            // IsFromMarket stays true while the controls are written and is set back to false on
            // the last line of the method.
            IsFromMarket = true;
            // showInstrumentPlate is false only while the instrument text is assigned, and is true
            // again before anything else runs.
            showInstrumentPlate = false;
            txtGInstrument.Text = instrument;
            showInstrumentPlate = true;
            // "2" ticks the arbitrage box and "3" ticks the hedge box. Any other flag clears both.
            cbGArbitrage.Checked = combHedgeFlag == "2";
            cbGHedge.Checked = combHedgeFlag == "3";
            // Direction '0' selects buy and '1' selects sell. Any other value leaves both radio
            // buttons unchecked.
            rbBuy.Checked = direction == '0';
            rbSell.Checked = direction == '1';

            CThostFtdcInstrumentField insField = new CThostFtdcInstrumentField();
            // An unknown instrument stops the fill here, after the text, checkboxes and direction
            // have already been written.
            if (instruments.ContainsKey(instrument))
            {
                insField = instruments[instrument];
            }
            else
            {
                return;
            }

            int volumeInTitle = 0;
            int volumeInToday = 0;
            int volumeTotal = 0;
            // The call fills the total, today and history counts through ref, with a price of 0.
            // Convert.ToChar needs combHedgeFlag to be exactly one character, otherwise it throws.
            CallBack.AccountInvestorOffset(account, Convert.ToChar(combHedgeFlag), direction, instrument, 0, ref volumeTotal, ref volumeInToday, ref volumeInTitle);

            // Today's position wins over history, and history wins over the total. For example,
            // today 0, history 3 and total 5 gives volum 3 with offset '1' (close).
            if (volumeInToday != 0)
            {
                volum = volumeInToday;
                offsetFlag = '3';
            }
            else if (volumeInTitle != 0)
            {
                volum = volumeInTitle;
                offsetFlag = '1';
            }
            else
            {
                volum = volumeTotal;
                offsetFlag = '0';
            }
            // Only one of the three offset branches matches. It checks the matching radio button
            // and shows the count behind that choice as the maximum volume.
            if (offsetFlag == '0')
            {
                rbOpen.Checked = true;
                lblMaxVolum.Text = volumeTotal.ToString();
            }
            if (offsetFlag == '1')
            {
                rbClose.Checked = true;
                lblMaxVolum.Text = volumeInTitle.ToString();
            }
            if (offsetFlag == '3')
            {
                rbCloseToday.Checked = true;
                lblMaxVolum.Text = volumeInToday.ToString();
            }

            #endregion

            #region G40的 默认下单价格

            OverPriceItem overPrice = null;

            // The lookup is keyed by instrument, product, side ("1" buy, "2" sell), source key
            // ("3" for source '0', "4" for source '1') and 0. Any other source leaves overPrice
            // null, so no tick shift is applied.
            if (source == '0')
            {
                overPrice = overPriceConfig[instrument, insField.ProductID, direction.ToString() == "0" ? "1" : "2", "3", 0];
            }
            else if (source == '1')
            {
                overPrice = overPriceConfig[instrument, insField.ProductID, direction.ToString() == "0" ? "1" : "2", "4", 0];
            }

            // The snapshot is copied from unmanaged memory. If no structure comes back, a default
            // sMarketField carrying only the instrument ID is used.
            IntPtr mk2 = CallBack.getOneMarketData(instrument);
            sMarketField sf2 = new sMarketField();
            object marketData2 = Marshal.PtrToStructure(mk2, typeof(sMarketField));
            if (marketData2 == null)
            {
                sf2.marketField.InstrumentID = instrument;
            }
            else
            {
                sf2 = (sMarketField)marketData2;
            }
            if (direction == '0')
            {
                if (overPrice != null)
                {
                    // A buy is shifted only when the configured side is "1" or "0". For example,
                    // ask 3500, OverPrice 2 and PriceTick 1 gives 3502.
                    if (overPrice.Direction == "1" || overPrice.Direction == "0")
                    {
                        nudGPrice.Value = Convert.ToDecimal(sf2.marketField.AskPrice1 + Convert.ToDouble(overPrice.OverPrice) * insField.PriceTick);
                    }
                    else
                    {
                        nudGPrice.Value = Convert.ToDecimal(sf2.marketField.AskPrice1);
                    }
                }
                else
                {
                    nudGPrice.Value = Convert.ToDecimal(sf2.marketField.AskPrice1);
                }

            }
            else
            {
                if (overPrice != null)
                {
                    // A sell is shifted down only when the configured side is "2" or "0". For
                    // example, bid 3500, OverPrice 2 and PriceTick 0.5 gives 3499.
                    if (overPrice.Direction == "2" || overPrice.Direction == "0")
                    {
                        nudGPrice.Value = Convert.ToDecimal(sf2.marketField.BidPrice1 - Convert.ToDouble(overPrice.OverPrice) * insField.PriceTick);
                    }
                    else
                    {

                        nudGPrice.Value = Convert.ToDecimal(sf2.marketField.BidPrice1);
                    }
                }
                else
                {
                    nudGPrice.Value = Convert.ToDecimal(sf2.marketField.BidPrice1);
                }
            }

            #endregion

            // The same snapshot is passed on once price and offset are set, before the volume is
            // chosen.
            MarketDataDoingG(sf2);

            #region G40的 默认下单量
            //平仓
            if (!rbOpen.Checked)
            {
                // With setting "1", a close uses the smaller of the default and the position. For
                // example, default 5 and position 3 gives 3, while default 2 and position 3 gives
                // 2.
                if (tradeParam.DefaultClosePositionNum == "1")
                {
                    // A product-specific default takes priority. If there is none,
                    // DefaultOpenOrder is used as the default.
                    DefaultVolumItem item = productDefaultVolum[instrument, instruments[instrument].ProductID];
                    if (item != null)
                    {
                        if (Convert.ToInt32(item.Volum) > volum)
                        {
                            nudGVolum.Value = volum;
                        }
                        else
                        {
                            nudGVolum.Value = Convert.ToInt32(item.Volum);
                        }
                    }
                    else
                    {
                        if (Convert.ToInt32(tradeParam.DefaultOpenOrder) > volum)
                        {
                            nudGVolum.Value = volum;
                        }
                        else
                        {
                            nudGVolum.Value = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                        }
                    }
                }
                else
                {
                    // With any other setting, a close takes the whole position chosen above.
                    nudGVolum.Value = volum;
                }
            }
            else
            {
                // An open ignores the position count and uses only the configured default volume.
                DefaultVolumItem item = productDefaultVolum[instrument, instruments[instrument].ProductID];
                if (item != null)
                {
                    nudGVolum.Value = Convert.ToInt32(item.Volum);
                }
                else
                {
                    nudGVolum.Value = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                }
            }
            #endregion
            IsFromMarket = false;
        }
        /// <summary>
        /// Entry point with an explicit hedge flag. It uses the first account in accFundList and
        /// refreshes both plates from the same arguments.
        /// </summary>
        public void SetOrderPlate(string instrument, string combHedgeFlag, char offsetFlag, char direction, int volum, char source)
        {
            string accountid = string.Empty;
            try
            {
                // The count is checked without the lock for a quick exit, then checked again
                // inside the lock. This keeps ElementAt(0) from running on a list emptied in
                // between; in that case accountid stays empty.
                if (accFundList.Count == 0) { return; }
                lock (accFundList)
                {
                    if (accFundList.Count > 0)
                    {
                        accountid = accFundList.ElementAt(0).Value.TradingAccountField.AccountID;
                    }
                }
                // The six-level plate is filled first. An exception there skips the G40 fill and
                // lands in the catch.
                this.SetOrderPlateBySix(accountid, instrument, combHedgeFlag, offsetFlag, direction, volum, source);
                this.SetOrderPlateByG(accountid, instrument, combHedgeFlag, offsetFlag, direction, volum, source);
            }
            catch (Exception ex)
            {
                // Failures are logged with exchange time, main account, message and stack trace
                // instead of being rethrown.
                CallBack.KNLogsWrite(LogEnum.ERROR, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 六档版的默认下单合约数
        /// </summary>
        public void SetOrderPlateBySix(string account, string instrument, char direction, char sourceDirection, char priceFlag, char source)
        {
            // The flag stays true until the final line, and the early return for an unknown
            // instrument comes before that line.
            IsFromMarket = true;
            #region 合约相关参数
            CThostFtdcInstrumentField insField = new CThostFtdcInstrumentField();
            if (instruments.ContainsKey(instrument))
            {
                insField = instruments[instrument];
            }
            else
            {
                return;
            }
            // Both flags are cleared while the instrument text is written and restored immediately
            // after.
            notSetToMarketData = false;
            showInstrumentPlate = false;
            txtInstrument.Text = instrument;
            showInstrumentPlate = true;
            notSetToMarketData = true;
            #endregion

            string openOrder = "0";
            string closeOrder = "0";
            char combHedgeFlag = '1';
            int volum = 0;

            #region 合约下单合约数
            // The two settings are read together under the tradeParam lock.
            lock (tradeParam)
            {
                openOrder = tradeParam.DefaultOpenOrder;//默认下单手数
                closeOrder = tradeParam.DefaultClosePositionNum;//持仓下单方式
            }
            combHedgeFlag = '1';
            volum = 0;
            // With setting "0", the position on the opposite side is looked up. Direction '2'
            // first asks for side "1" with sourceDirection '0'. If that is empty, it asks for side
            // "0" and switches sourceDirection to '1' when a position exists.
            if (closeOrder == "0")
            {
                if (direction == '2')
                {
                    sourceDirection = '0';
                    CallBack.GetPosition(account, instrument, "1", ref volum, ref combHedgeFlag);
                    if (volum == 0)
                    {
                        CallBack.GetPosition(account, instrument, "0", ref volum, ref combHedgeFlag);
                        if (volum > 0)
                        {
                            sourceDirection = '1';
                        }
                    }
                }
                else
                {
                    // sourceDirection '0' queries side "1" and any other value queries side "0".
                    // combHedgeFlag is filled from the position found.
                    CallBack.GetPosition(account, instrument, sourceDirection == '0' ? "1" : "0", ref volum, ref combHedgeFlag);
                }
            }
            else
            {
                // With any other setting, no position is looked up, volum stays 0 and the side is
                // forced to '0'.
                sourceDirection = '0';
            }
            // The checkboxes override the hedge flag from the position. Hedge is applied last, so
            // it wins when both are ticked.
            combHedgeFlag = cbArbitrage.Checked ? '2' : combHedgeFlag;
            combHedgeFlag = cbHedge.Checked ? '3' : combHedgeFlag;
            DefaultVolumItem defaultVolum = productDefaultVolum[instrument, instruments[instrument].ProductID];
            int openVol = 0;
            int volumHis = 0;
            int volumToday = 0;
            // openVol is written by the call but then overwritten by the configured default, so
            // only the today and history counts matter here.
            CallBack.AccountInvestorOffset(account, combHedgeFlag, sourceDirection, instrument, 0, ref openVol, ref volumToday, ref volumHis);
            if (defaultVolum != null)
            {
                openVol = Convert.ToInt32(defaultVolum.Volum);
            }
            else
            {
                openVol = Convert.ToInt32(openOrder);
            }
            // Priority is today, then history, then the default. For example, today 0 and history
            // 2 gives 2, and both 0 with default 1 gives 1.
            if (volumToday != 0)
            {
                volum = volumToday;
            }
            else if (volumHis != 0)
            {
                volum = volumHis;
            }
            else
            {
                volum = openVol;
            }
            #endregion

            #region 合约计算默认超价
            IntPtr mk2 = CallBack.getOneMarketData(instrument);
            sMarketField sf2 = new sMarketField();
            object marketData2 = Marshal.PtrToStructure(mk2, typeof(sMarketField));
            if (marketData2 == null)
            {
                sf2.marketField.InstrumentID = instrument;
            }
            else
            {
                sf2 = (sMarketField)marketData2;
            }
            OverPriceItem overPriceBuy = null;
            OverPriceItem overPriceSell = null;
            if (source == '0')
            {
                overPriceBuy = overPriceConfig[instrument, insField.ProductID, "1", "3", 0];
                overPriceSell = overPriceConfig[instrument, insField.ProductID, "2", "3", 0];
            }
            else if (source == '1')
            {
                overPriceBuy = overPriceConfig[instrument, insField.ProductID, "1", "4", 0];
                overPriceSell = overPriceConfig[instrument, insField.ProductID, "2", "4", 0];
            }
            // priceFlag '0' takes the bid and any other value takes the ask. Price type "1"
            // replaces both with the last price.
            double price = priceFlag == '0' ? sf2.marketField.BidPrice1 : sf2.marketField.AskPrice1;
            if (cbPriceType.SelectedValue.ToString() == "1")
            {
                price = sf2.marketField.LastPrice;
            }
            string buyOverPrice = "";
            string sellOverPrice = "";
            // Buy price = base + OverPrice × PriceTick, and sell price = base − OverPrice ×
            // PriceTick. Without a matching config entry, the base is used unchanged.
            if (overPriceBuy != null)
            {
                decimal b = Convert.ToDecimal(price + Convert.ToDouble(overPriceBuy.OverPrice) * insField.PriceTick);
                buyOverPrice = b.ToString();
            }
            else
            {
                buyOverPrice = price.ToString();
            }
            if (overPriceSell != null)
            {
                sellOverPrice = Convert.ToDecimal(price - Convert.ToDouble(overPriceSell.OverPrice) * insField.PriceTick).ToString();
            }
            else
            {
                sellOverPrice = price.ToString();
            }
            // Both prices are stored in nudPrice.Tag as "buy;sell;over". For example, base 100,
            // tick 0.5, buy shift 2 and sell shift 1 gives "101;99.5;over".
            nudPrice.Tag = (buyOverPrice + ";" + sellOverPrice + ";" + "over");

            #endregion

            #region 合约设置下单价格、下单量
            // isturn is true when the new price equals the current value within 1e-8. Assigning
            // the same value does not change the text, so the handler is called directly to make
            // it run in every case.
            bool isturn = Convert.ToDouble(Convert.ToDecimal(price) - nudPrice.Value) > -0.00000001 && Convert.ToDouble(Convert.ToDecimal(price) - nudPrice.Value) < 0.00000001 ? true : false; 
            // NumericUpDown throws if the value lies outside its Minimum and Maximum. The
            // exception reaches the caller's catch.
            nudPrice.Value = Convert.ToDecimal(price);
            if (isturn)
            {
                nudPrice_TextChanged(nudPrice, new EventArgs());
            }
            // With setting "1", the volume is the smaller of the default and volum. For example,
            // default 10 and volum 4 gives 4.
            if (closeOrder == "1")
            {
                if (defaultVolum != null)
                {
                    if (Convert.ToInt32(defaultVolum.Volum) > volum)
                    {
                        nudVolum.Value = volum;
                    }
                    else
                    {
                        nudVolum.Value = Convert.ToInt32(defaultVolum.Volum);
                    }
                }
                else
                {
                    if (Convert.ToInt32(tradeParam.DefaultOpenOrder) > volum)
                    {
                        nudVolum.Value = volum;
                    }
                    else
                    {
                        nudVolum.Value = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                    }
                }
            }
            else
            {
                // With any other setting, volum is used as it is, which with setting "0" is the
                // position-derived count.
                nudVolum.Value = volum;
            }


            #endregion

            IsFromMarket = false;

        }


        /// <summary>
        /// G40的默认下单合约数
        /// </summary>
        public void SetOrderPlateByG(string account, string instrument, char direction, char priceFlag, char source)
        {
            // IsFromMarket is reset only on the last line of the method, after MarketDataDoingG
            // has run.
            IsFromMarket = true;
            #region 合约相关参数
            CThostFtdcInstrumentField insField = new CThostFtdcInstrumentField();
            if (instruments.ContainsKey(instrument))
            {
                insField = instruments[instrument];
            }
            else
            {
                return;
            }
            notSetToMarketData = false;
            showInstrumentPlate = false;
            txtGInstrument.Text = instrument;
            showInstrumentPlate = true;
            notSetToMarketData = true;

            #endregion
            int volum = 0;
            char offset = '0';
            string marketClickOffsetDirection = "0";
            string openOrder = "0";
            char combHedgeFlag2 = '1';
            string marketClickBusinessDirection = "1";

            #region G40的 默认下单合约数
            lock (tradeParam)
            {
                marketClickOffsetDirection = tradeParam.MarketClickOffsetDirection;//市点击开平选项
                openOrder = tradeParam.DefaultOpenOrder;//默认下单手数
                marketClickBusinessDirection = tradeParam.MarketClickBusinessDirection; //市点击开平方向
            }
            // Any value other than "0" looks up the opposite-side position the same way the
            // six-level fill does, with direction rewritten to '0' or '1'.
            if (marketClickOffsetDirection != "0")
            {
                if (direction == '2')
                {
                    direction = '0';
                    CallBack.GetPosition(account, instrument, "1", ref volum, ref combHedgeFlag2);
                    if (volum == 0)
                    {
                        CallBack.GetPosition(account, instrument, "0", ref volum, ref combHedgeFlag2);
                        if (volum > 0)
                        {
                            direction = '1';
                        }
                    }
                }
                else
                {
                    CallBack.GetPosition(account, instrument, direction == '0' ? "1" : "0", ref volum, ref combHedgeFlag2);
                }
            }
            else
            {
                // With option "0", no position is consulted and an unspecified direction defaults
                // to buy.
                direction = direction == '2' ? '0' : direction;
            }
            rbBuy.Checked = direction == '0';
            rbSell.Checked = direction == '1';

            // Arbitrage is checked first, so it wins over hedge when both are ticked.
            if (cbGArbitrage.Checked)
            {
                combHedgeFlag2 = '2';
            }
            else if (cbGHedge.Checked)
            {
                combHedgeFlag2 = '3';
            }
            double price = 0;
            IntPtr mk = CallBack.getOneMarketData(instrument);
            sMarketField sf = new sMarketField();
            object marketData = Marshal.PtrToStructure(mk, typeof(sMarketField));
            if (marketData == null)
            {
                sf.marketField.InstrumentID = instrument;
            }
            else
            {
                sf = (sMarketField)marketData;
            }
            int volume = 0;
            int vloume1 = 0;
            int vloume2 = 0;
            // The price passed is the ask for a buy and the bid for a sell. volume receives the
            // total, vloume1 today's count and vloume2 the history count.
            CallBack.AccountInvestorOffset(account, combHedgeFlag2, direction, instrument, direction == '0' ? sf.marketField.AskPrice1 : sf.marketField.BidPrice1, ref volume, ref vloume1, ref vloume2);
            // vu keeps the total before volume is replaced by the default, because it is shown as
            // the maximum when opening.
            int vu = volume;
            // Option "0" zeroes both closing counts, so the offset below always falls through to
            // open.
            if (marketClickOffsetDirection == "0")
            {
                vloume1 = 0;
                vloume2 = 0;
            }
            DefaultVolumItem defaultVolum = productDefaultVolum[instrument, insField.ProductID];
            if (defaultVolum != null)
            {
                volume = Convert.ToInt32(defaultVolum.Volum);
            }
            else
            {
                volume = Convert.ToInt32(openOrder);
            }
            // Priority is today (offset '3'), then history (offset '1'), then the default volume
            // (offset '0'). For example, today 0 and history 4 gives a close of 4.
            if (vloume1 != 0)
            {
                volum = vloume1;
                offset = '3';
            }
            else if (vloume2 != 0)
            {
                volum = vloume2;
                offset = '1';
            }
            else
            {
                volum = volume;
                offset = '0';
            }
            #endregion

            #region G40的 默认下单价格

            OverPriceItem overPrice = null;
            if (source == '0')
            {
                overPrice = overPriceConfig[instrument, insField.ProductID, direction.ToString() == "0" ? "1" : "2", "3", 0];
            }
            else if (source == '1')
            {
                overPrice = overPriceConfig[instrument, insField.ProductID, direction.ToString() == "0" ? "1" : "2", "4", 0];
            }

            // priceFlag chooses between bid and ask as the base. The direction then decides
            // whether the configured ticks are added or subtracted.
            price = priceFlag == '0' ? sf.marketField.BidPrice1 : sf.marketField.AskPrice1;

            if (direction == '0')
            {
                if (overPrice != null)
                {
                    // Buy: base + ticks × PriceTick. For example, base 50, ticks 3 and PriceTick
                    // 0.2 gives 50.6.
                    nudGPrice.Value = Convert.ToDecimal(price + Convert.ToDouble(overPrice.OverPrice) * insField.PriceTick);
                }
                else
                {
                    nudGPrice.Value = Convert.ToDecimal(price);
                }
            }
            else
            {
                if (overPrice != null)
                {
                    nudGPrice.Value = Convert.ToDecimal(price - Convert.ToDouble(overPrice.OverPrice) * insField.PriceTick);
                }
                else
                {
                    nudGPrice.Value = Convert.ToDecimal(price);
                }
            }
            #endregion

            #region G40的 默认下单量
            // The volume is set first and may be reduced by the close rule below.
            nudGVolum.Value = volum;
            // Exactly one of these branches matches, checking its radio button and showing the
            // matching count as the maximum.
            if (offset == '0')
            {
                rbOpen.Checked = true;
                lblMaxVolum.Text = vu.ToString();
            }
            if (offset == '1')
            {
                rbClose.Checked = true;
                lblMaxVolum.Text = vloume2.ToString();
            }
            if (offset == '3')
            {
                rbCloseToday.Checked = true;
                lblMaxVolum.Text = vloume1.ToString();
            }
            #endregion
            if (!rbOpen.Checked)
            {
                // Closing with setting "1" caps the volume at the default, the same way as the
                // six-level plate. Other settings keep the full position.
                if (tradeParam.DefaultClosePositionNum == "1")
                {
                    if (defaultVolum != null)
                    {
                        if (Convert.ToInt32(defaultVolum.Volum) > volum)
                        {
                            nudGVolum.Value = volum;
                        }
                        else
                        {
                            nudGVolum.Value = Convert.ToInt32(defaultVolum.Volum);
                        }
                    }
                    else
                    {
                        if (Convert.ToInt32(tradeParam.DefaultOpenOrder) > volum)
                        {
                            nudGVolum.Value = volum;
                        }
                        else
                        {
                            nudGVolum.Value = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                        }
                    }
                }
                else
                {
                    nudGVolum.Value = volum;
                }
            }

            // The snapshot is applied only after price, offset and volume are all set.
            MarketDataDoingG(sf);
            IsFromMarket = false;
        }

        /// <summary>
        /// Entry point for market clicks without a hedge flag. It fills the six-level plate and
        /// then the G40 plate for the first account.
        /// </summary>
        public void SetOrderPlate(string instrument, char direction, char sourceDirection, char priceFlag, char source)
        {
            IsFromMarket = true;
            try
            {
                // Returns early when no account is loaded. The finally block still clears
                // IsFromMarket.
                if (accFundList.Count <= 0) { return; }
                string accountid = string.Empty;
                lock (accFundList)
                {
                    if (accFundList.Count > 0)
                    {
                        accountid = accFundList.ElementAt(0).Value.TradingAccountField.AccountID;
                    }
                }
                // The order matters: an exception in the six-level fill skips the G40 fill.
                this.SetOrderPlateBySix(accountid, instrument, direction, sourceDirection, priceFlag, source);
                this.SetOrderPlateByG(accountid, instrument, direction, priceFlag, source);
            }
            catch (Exception ex)
            {
                // The error goes to the console and to the log. The finally block resets
                // IsFromMarket even after each inner fill has already reset it.
                Console.WriteLine(ex.ToString());
                CallBack.KNLogsWrite(LogEnum.ERROR, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                IsFromMarket = false;
            }
        }
        /// <summary>
        /// 六档版：输入框激活选中状态
        /// </summary>
        public void SetOrderFocusSix(string focusType)
        {
            // Focus codes are "1" instrument, "4" volume and "5" price. Any other code does
            // nothing.
            switch (focusType)
            {
                case "1"://合约
                    txtInstrument.Focus();
                    // The whole instrument text is selected so the next keystroke replaces it.
                    txtInstrument.Select(0, txtInstrument.Text.ToString().Length);
                    break;
                case "4"://手数
                    nudVolum.Focus();
                    // The selection length comes from the value printed as a double. For example,
                    // 12 gives "12" and selects 2 characters.
                    nudVolum.Select(0, Convert.ToDouble(nudVolum.Value).ToString().Length);
                    break;
                case "5"://价格
                    nudPrice.Focus();
                    break;
            }
        }
        /// <summary>
        /// G40版：输入框激活选中状态
        /// </summary>
        public void SetOrderFocusG(string focusType)
        {
            // Codes "2" and "3" focus the buy and open buttons whatever side or offset is
            // currently checked. Unlisted codes do nothing.
            switch (focusType)
            {
                case "1"://合约
                    txtGInstrument.Focus();
                    txtGInstrument.Select(0, txtGInstrument.Text.ToString().Length);
                    break;
                case "2"://方向
                    rbBuy.Focus();
                    break;
                case "3"://开平
                    rbOpen.Focus();
                    break;
                case "4"://手数
                    nudGVolum.Focus();
                    break;
                case "5"://价格
                    nudGPrice.Focus();
                    break;
            }
        }

        public void SetOrderFocus(string focusType)
        {
            // curPlateType 0 routes to the six-level plate and any other value routes to G40.
            if (curPlateType == 0)
            {
                this.SetOrderFocusSix(focusType);
            }
            else
            {
                this.SetOrderFocusG(focusType);
            }
        }

        /// <summary>
        /// 六档版：清除录单盘指定部分
        /// </summary>
        /// <param name="clearType">1:合约、行情；2：价格；3:量；4:价格、量</param>
        public void ClearOrderPlateSix(string clearType)
        {
            // Clear codes: "1" clears instrument, quotes, volume and price; "2" clears price; "3"
            // clears volume; "4" clears price and volume. Other codes change nothing.
            switch (clearType)
            {
                case "1"://合约、行情
                    // showInstrumentPlate is false only while the instrument text is emptied.
                    showInstrumentPlate = false;
                    txtInstrument.Text = "";
                    showInstrumentPlate = true;
                    lblUpperLimitPrice.Text = "0";
                    lblBuy.Text = "0";
                    lblSell.Text = "0";
                    lblLastPrice.Text = "0";
                    lblUpDownRange.Text = "0%";
                    lblLowerLimitPrice.Text = "0";
                    // The paired labels reset to "0 / 0" and the single labels to "0", so cleared
                    // fields keep their usual display format.
                    lblBuyOpenPrice.Text = "0 / 0";
                    lblSellOpenPrice.Text = "0 / 0";
                    lblBuyClosePrice.Text = "0 / 0";
                    lblSellClosePrice.Text = "0 / 0";
                    nudVolum.Value = 0;
                    // A focused volume box gets its reset "0" selected, so typing replaces it.
                    if (nudVolum.Focused)
                    {
                        nudVolum.Select(0, Convert.ToDouble(nudVolum.Value).ToString().Length);
                    }
                    nudPrice.Value = 0;
                    break;
                case "2"://价格
                    nudPrice.Value = 0;
                    break;
                case "3"://量
                    nudVolum.Value = 0;
                    if (nudVolum.Focused)
                    {
                        nudVolum.Select(0, Convert.ToDouble(nudVolum.Value).ToString().Length);
                    }
                    break;
                case "4"://价格、量
                    nudVolum.Value = 0;
                    if (nudVolum.Focused)
                    {
                        nudVolum.Select(0, Convert.ToDouble(nudVolum.Value).ToString().Length);
                    }
                    nudPrice.Value = 0;
                    break;
            }
        }
        /// <summary>
        /// G40版：清除录单盘指定部分
        /// </summary>
        /// <param name="clearType">1:合约、行情；2：价格；3:量；4:价格、量</param>
        public void ClearOrderPlateG(string clearType)
        {
            // Same clear codes as the six-level plate.
            switch (clearType)
            {
                case "1"://合约
                    showInstrumentPlate = false;
                    txtGInstrument.Text = "";
                    showInstrumentPlate = true;
                    lblMaxVolum.Text = "0";
                    lblGUpperLimitPrice.Text = "0";
                    lblGSell.Text = "0";
                    lblGBuy.Text = "0";
                    lblGLowerLimitPrice.Text = "0";
                    // Clearing the instrument also puts the buttons back to buy and open.
                    rbBuy.Checked = true;
                    rbOpen.Checked = true;
                    nudGVolum.Value = 0;
                    if (nudGVolum.Focused)
                    {
                        nudGVolum.Select(0, Convert.ToDouble(nudGVolum.Value).ToString().Length);
                    }
                    nudGPrice.Value = 0;
                    break;
                case "2"://价格
                    nudGPrice.Value = 0;
                    break;
                case "3"://量
                    nudGVolum.Value = 0;
                    if (nudGVolum.Focused)
                    {
                        nudGVolum.Select(0, Convert.ToDouble(nudGVolum.Value).ToString().Length);
                    }
                    break;
                case "4"://价格、量
                    nudGVolum.Value = 0;
                    if (nudGVolum.Focused)
                    {
                        nudGVolum.Select(0, Convert.ToDouble(nudGVolum.Value).ToString().Length);
                    }
                    nudGPrice.Value = 0;
                    break;
            }
        }

        public void ClearOrderPlate(string clearType)
        {
            // Same curPlateType routing as SetOrderFocus.
            if (curPlateType == 0)
            {
                this.ClearOrderPlateSix(clearType);
            }
            else
            {
                this.ClearOrderPlateG(clearType);
            }
        }
        /// <summary>
        /// G40版：切换市价类型
        /// </summary>
        public void SetOrderPlatePriceType(string priceType)
        {
            // lblPrice.Tag holds the current mode, so asking for the mode already set does
            // nothing. The Tag must be non-null for this comparison.
            if (lblPrice.Tag.ToString() == priceType)
                return;
            switch (priceType)
            {
                // "0" is follow price: the ask when buy is checked, otherwise the bid.
                case "0":
                    lblPrice.Tag = "0";
                    lblPrice.Text = "跟盘价";
                    lblPrice.ForeColor = Color.Red;
                    if (txtGInstrument.Text != "")
                    {
                        // The quote is read only when an instrument is entered and the pointer is
                        // not IntPtr.Zero. Otherwise only the label changes.
                        IntPtr mk1 = CallBack.getOneMarketData(txtGInstrument.Text);
                        if (mk1 != IntPtr.Zero)
                        {
                            sMarketField sf1 = new sMarketField();
                            object marketData1 = Marshal.PtrToStructure(mk1, typeof(sMarketField));
                            if (marketData1 == null)
                            {
                                sf1.marketField.InstrumentID = txtGInstrument.Text;
                            }
                            else
                            {
                                sf1 = (sMarketField)marketData1;
                            }
                            if (rbBuy.Checked)
                            {
                                nudGPrice.Value = Convert.ToDecimal(sf1.marketField.AskPrice1);
                            }
                            else
                            {
                                nudGPrice.Value = Convert.ToDecimal(sf1.marketField.BidPrice1);
                            }
                            SetGPriceFocus(nudGPrice);
                        }
                    }
                    break;
                // "1" is the specified price, set from the last price. lblAnyPrice is hidden only
                // when an instrument is entered.
                case "1":
                    lblPrice.Tag = "1";
                    lblPrice.Text = "指定价";
                    lblPrice.ForeColor = System.Drawing.Color.Black;
                    if (txtGInstrument.Text != "")
                    {
                        IntPtr mk1 = CallBack.getOneMarketData(txtGInstrument.Text);
                        if (mk1 != IntPtr.Zero)
                        {
                            sMarketField sf1 = new sMarketField();
                            object marketData1 = Marshal.PtrToStructure(mk1, typeof(sMarketField));
                            if (marketData1 == null)
                            {
                                sf1.marketField.InstrumentID = txtGInstrument.Text;
                            }
                            else
                            {
                                sf1 = (sMarketField)marketData1;
                            }
                            nudGPrice.Value = Convert.ToDecimal(sf1.marketField.LastPrice);
                            SetGPriceFocus(nudGPrice);
                        }
                        lblAnyPrice.Visible = false;
                    }
                    break;
                // "2" is the market price, so the price box is zeroed and no quote is read.
                // Unlisted modes change nothing.
                case "2":
                    lblPrice.Tag = "2";
                    lblPrice.Text = "市价";
                    lblPrice.ForeColor = Color.Blue;
                    nudGPrice.Value = 0;
                    SetGPriceFocus(nudGPrice);
                    break;
            }
        }
        #endregion
    }
}
