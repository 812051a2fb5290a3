/*
 * Order entry for a trading plate control, plus the plate's pop-out, lock and quick-click
 * behaviour. Both double-click paths work the same way: the public dispatchers pick the first
 * funded account and, by curPlateType, call the "Six" or "G" builder. A builder reads the shared
 * tradeParam settings under a lock, sets the hedge type from that plate's checkboxes and prices
 * the order from one market-data snapshot. It then sets offset and volume from the account's
 * position, adds the configured over-price ticks, and sends the order through CallBack, optionally
 * after a confirmation dialog. The pop-out handlers move the control between a borderless top-most
 * form and the dpMain dock panel, and must undo each other's layout shifts exactly.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BralezaIPlugIn;
using LorsaTra;
using System.Runtime.InteropServices;
using LorsaTra.Trade;
using KNMessage = LorsaTra.Trade.KNMessage;
using LorsaTra.Module.Config;
using LorsaTra.Window;
using System.Security.Cryptography;
using MeldaNex.Properties;

namespace MeldaNex
{
    public partial class Cus_InstrumentPlate : UserControl, IOrderPlate, IPlugIn
    {
        /// <summary>
        /// Builds and sends an order for the "Six" plate from a market double-click. priceFlag '0'
        /// starts from bid 1, any other value from ask 1. The passed offsetFlag is always
        /// overwritten below, so it has no effect on the order. Returns without sending if the
        /// instrument is unknown or the account is disconnected.
        /// </summary>
        public void ReqNormalOrderInsertToOrderPlateSix(string account, string instrument, char direction, char priceFlag, string offsetFlag)
        {
            string sDefaultOpenOrderOffsetFlag = "0";    // 默认开仓时，自动选择开平标志：0 不启用 1 启用
            string sBankAffirm = "0";                    // 是否弹窗确认：0 需要  1 不需要
            string sDefaultOpenOrder = "0";

            int sBusinessDirection = 0;                  // 默认业务方向
            int iVolumn = 0;
            double price = 0;
            char hedgeType = '1';

            // tradeParam is shared and can be rewritten when the user ticks "don't ask again", so
            // the settings are read together under its lock to get one consistent set.
            lock (tradeParam)
            {
                sBusinessDirection = Convert.ToInt32(tradeParam.MarketDoubleClickOpenOrderBusinessDirection);
                sDefaultOpenOrderOffsetFlag = tradeParam.MarketDoubleClickOpenOrderOffsetDirection;
                sBankAffirm = tradeParam.MarketDoubleClickOpenOrderAffirm;
                sDefaultOpenOrder = tradeParam.DefaultOpenOrder;
                var downCtrlUseOpposite = tradeParam.MarketDoubleClickOpenOrderDownCtrlUseOpposite;
            }

            // Arbitrage wins over hedge if both boxes are checked. '1' is the speculation default
            // when neither is checked.
            if (cbArbitrage.Checked)
            {
                hedgeType = '2';
            }
            else if (cbHedge.Checked)
            {
                hedgeType = '3';
            }
            else
            {
                hedgeType = '1';
            }

            CThostFtdcInstrumentField instrumentField = new CThostFtdcInstrumentField();
            // The instrument record supplies ProductID for the volume and over-price lookups and
            // PriceTick for the price offset. An unknown instrument stops here with an error box.
            if (instruments.ContainsKey(instrument))
            {
                instrumentField = instruments[instrument];
            }
            else
            {
                MessageBox.Show("合约不存在", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the disconnected state blocks the order. Any other status returned by
            // GetAccountStatus lets it go through.
            if (CallBack.GetAccountStatus(account) == (int)LinkStatus.LinkDisConnect)
            {
                MessageBox.Show("下单失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The snapshot comes back as a native pointer and is copied into a managed
            // sMarketField. If nothing is marshalled, the default struct is used with only
            // InstrumentID filled, so its prices stay 0.
            IntPtr ptr = CallBack.getOneMarketData(instrument);
            sMarketField mf = new sMarketField();
            object objt = Marshal.PtrToStructure(ptr, typeof(sMarketField));
            if (objt == null)
            {
                mf.marketField.InstrumentID = instrument;
            }
            else
            {
                mf = (sMarketField)objt;
            }
            // Market double-click: '0' takes the best bid, anything else the best ask. The
            // position double-click builders instead choose by direction.
            if (priceFlag == '0')
            {
                price = mf.marketField.BidPrice1;
            }
            else
            {
                price = mf.marketField.AskPrice1;
            }

            int iOpenOtherVolumn = 0;
            int iOpenVolumn = 0;
            int iCloseVolumn = 0;
            // The position query only runs when automatic open/close selection is enabled.
            // Otherwise iOpenVolumn and iCloseVolumn stay 0 and the order always opens.
            if (sDefaultOpenOrderOffsetFlag != "0")   // 启用时才优先判断应开应平
            {                
                CallBack.AccountInvestorOffset(account, hedgeType, direction, instrument, 0, ref iOpenOtherVolumn, ref iOpenVolumn, ref iCloseVolumn);
            }
            // The per-instrument/product default volume replaces whatever the query wrote into
            // iOpenOtherVolumn. If no item is configured, the DefaultOpenOrder setting is used,
            // and Convert throws if it isn't numeric.
            DefaultVolumItem defaultVolumeItem = productDefaultVolum[instrument, instruments[instrument].ProductID];
            if (defaultVolumeItem != null)
                iOpenOtherVolumn = Convert.ToInt32(defaultVolumeItem.Volum);
            else
                iOpenOtherVolumn = Convert.ToInt32(sDefaultOpenOrder);

            // iOpenVolumn takes priority and gives offset flag "3", then iCloseVolumn gives "1".
            // Only when both are 0 is the default volume sent with flag "0".
            if (iOpenVolumn != 0)
            {
                iVolumn = iOpenVolumn;
                offsetFlag = "3";
            }
            else if (iCloseVolumn != 0)
            {
                iVolumn = iCloseVolumn;
                offsetFlag = "1";
            }
            else
            {
                iVolumn = iOpenOtherVolumn;

                offsetFlag = "0";
            }

            // Only the two closing branches are capped. With DefaultClosePositionNum "1", the
            // volume becomes the smaller of the default volume and the closable volume.
            if (offsetFlag != "0")
            {
                if (tradeParam.DefaultClosePositionNum == "1")
                {
                    if (defaultVolumeItem != null)
                    {
                        // Example: closable 5 and default 2 gives 2 ≤ 5, so 2 lots are sent.
                        // Closable 1 and default 2 fails the test, so 1 lot is kept.
                        if (Convert.ToInt32(defaultVolumeItem.Volum) <= iVolumn)
                            iVolumn = Convert.ToInt32(defaultVolumeItem.Volum);
                    }
                    else
                    {
                        if (Convert.ToInt32(tradeParam.DefaultOpenOrder) <= iVolumn)
                            iVolumn = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                    }
                }
                else
                {
                    // When capping is off, the full closable volume is only copied into the
                    // plate's volume box. The order still uses iVolumn, not the box.
                    nudVolum.Value = iVolumn;
                }
            }

            // Over-price lookup key: instrument, product, side ("1" for buy direction '0', "2"
            // otherwise), source "1" for market double-click ("2" is used by the position
            // double-click builders), and 0.
            OverPriceItem overPrice = overPriceConfig[instrument, instruments[instrument].ProductID,
                direction.ToString() == "0" ? "1" : "2",
                "1", 0];
            if (overPrice != null)
            {
                if (direction == '0')
                {
                    // Buys move the price up and sells move it down by OverPrice ticks. Example:
                    // bid 3500.0, PriceTick 0.2 and OverPrice 3 give a buy at 3500.6.
                    price += Convert.ToDouble(overPrice.OverPrice) * instrumentField.PriceTick;
                }
                else
                {
                    price -= Convert.ToDouble(overPrice.OverPrice) * instrumentField.PriceTick;
                }
            }

            // "0" means confirm first. The dialog shows account, instrument, side, offset, hedge,
            // volume and price, and nothing is sent unless the user presses OK.
            if (sBankAffirm == "0")
            {
                string content = "";
                content = string.Format(Resources.MsgWindowString, account, instrument,
                    FuncHelper.BuyOrSell(direction.ToString()), FuncHelper.CombOffsetFlag(offsetFlag), FuncHelper.HedgeFlag(hedgeType.ToString()),
                    iVolumn, price);
                content = content + "\r\n";
                MsgWindow msgWindow = new MsgWindow(content,"下单确认");
                var result = msgWindow.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                        CallBack.ReqNormalOrderInsert(account, instrument, direction, offsetFlag, iVolumn, price, hedgeType.ToString(), '0', 0);
                    // When the user opts out of future prompts, the affirm flag is set to "1",
                    // written to the trade config XML and pushed as UI_CONFIG_TRADE. Later calls
                    // then take the no-dialog branch.
                    if (msgWindow._NextTip)
                    {
                        tradeParam.MarketDoubleClickOpenOrderAffirm = "1";
                        XmlHelper.XmlSerializeToFile(tradeParam, Resources.ConfigPath + @"\" + Resources.TradeParmaConfig + @".xml");
                        CallBack.RequestSubscriptionData(KNMessage.KNApiEnumMsgType.UI_CONFIG_TRADE, tradeParam, "null");
                    }
                }
            }
            else
            {
                    CallBack.ReqNormalOrderInsert(account, instrument, direction, offsetFlag, iVolumn, price, hedgeType.ToString(), '0', 0);
            }
        }
        /// <summary>
        /// Same logic as the six-argument "Six" builder, but it reads the G plate's hedge
        /// checkboxes and writes to nudGVolum.
        /// </summary>
        public void ReqNormalOrderInsertToOrderPlateG(string account, string instrument, char direction, char priceFlag, string offsetFlag)
        {
            string sDefaultOpenOrderOffsetFlag = "0";    // 默认开仓时，自动选择开平标志：0 不启用 1 启用
            string sBankAffirm = "0";                    // 是否弹窗确认：0 需要  1 不需要
            string sDefaultOpenOrder = "0";

            int sBusinessDirection = 0;                  // 默认业务方向
            int iVolumn = 0;
            double price = 0;
            char hedgeType = '1';

            lock (tradeParam)
            {
                sBusinessDirection = Convert.ToInt32(tradeParam.MarketDoubleClickOpenOrderBusinessDirection);
                sDefaultOpenOrderOffsetFlag = tradeParam.MarketDoubleClickOpenOrderOffsetDirection;
                sBankAffirm = tradeParam.MarketDoubleClickOpenOrderAffirm;
                sDefaultOpenOrder = tradeParam.DefaultOpenOrder;
                var downCtrlUseOpposite = tradeParam.MarketDoubleClickOpenOrderDownCtrlUseOpposite;
            }

            // Uses the G plate's own arbitrage/hedge checkboxes. Arbitrage is checked first.
            if (cbGArbitrage.Checked)
            {
                hedgeType = '2';
            }
            else if (cbGHedge.Checked)
            {
                hedgeType = '3';
            }
            else
            {
                hedgeType = '1';
            }

            CThostFtdcInstrumentField instrumentField = new CThostFtdcInstrumentField();
            if (instruments.ContainsKey(instrument))
            {
                instrumentField = instruments[instrument];
            }
            else
            {
                MessageBox.Show("合约不存在", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (CallBack.GetAccountStatus(account) == (int)LinkStatus.LinkDisConnect)
            {
                MessageBox.Show("下单失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            IntPtr ptr = CallBack.getOneMarketData(instrument);
            sMarketField mf = new sMarketField();
            object objt = Marshal.PtrToStructure(ptr, typeof(sMarketField));
            if (objt == null)
            {
                mf.marketField.InstrumentID = instrument;
            }
            else
            {
                mf = (sMarketField)objt;
            }
            if (priceFlag == '0')
            {
                price = mf.marketField.BidPrice1;
            }
            else
            {
                price = mf.marketField.AskPrice1;
            }

            int iOpenOtherVolumn = 0;
            int iOpenVolumn = 0, iCloseVolumn = 0;
            if (sDefaultOpenOrderOffsetFlag != "0")   // 启用时才优先判断应开应平
            {
                CallBack.AccountInvestorOffset(account, hedgeType, direction, instrument, 0, ref iOpenOtherVolumn, ref iOpenVolumn, ref iCloseVolumn);

            }
            DefaultVolumItem defaultVolumeItem = productDefaultVolum[instrument, instruments[instrument].ProductID];
            if (defaultVolumeItem != null)
                iOpenOtherVolumn = Convert.ToInt32(defaultVolumeItem.Volum);
            else
                iOpenOtherVolumn = Convert.ToInt32(sDefaultOpenOrder);

            if (iOpenVolumn != 0)
            {
                iVolumn = iOpenVolumn;
                offsetFlag = "3";
            }
            else if (iCloseVolumn != 0)
            {
                iVolumn = iCloseVolumn;
                offsetFlag = "1";
            }
            else
            {
                iVolumn = iOpenOtherVolumn;
                offsetFlag = "0";
            }

            if (offsetFlag != "0")
            {
                if (tradeParam.DefaultClosePositionNum == "1")
                {
                    if (defaultVolumeItem != null)
                    {
                        if (Convert.ToInt32(defaultVolumeItem.Volum) <= iVolumn)
                            iVolumn = Convert.ToInt32(defaultVolumeItem.Volum);
                    }
                    else
                    {
                        if (Convert.ToInt32(tradeParam.DefaultOpenOrder) <= iVolumn)
                            iVolumn = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                    }
                }
                else
                {
                    // Mirrors the Six builder: without capping, only the G plate's volume box
                    // shows the closable amount.
                    nudGVolum.Value = iVolumn;
                }
            }

            OverPriceItem overPrice = overPriceConfig[instrument, instruments[instrument].ProductID,
                direction.ToString() == "0" ? "1" : "2",
                "1", 0];
            if (overPrice != null)
            {
                if (direction == '0')
                {
                    price += Convert.ToDouble(overPrice.OverPrice) * instrumentField.PriceTick;
                }
                else
                {
                    price -= Convert.ToDouble(overPrice.OverPrice) * instrumentField.PriceTick;
                }
            }

            if (sBankAffirm == "0")
            {
                string content = "";
                content = string.Format(Resources.MsgWindowString, account, instrument,
                    FuncHelper.BuyOrSell(direction.ToString()), FuncHelper.CombOffsetFlag(offsetFlag), FuncHelper.HedgeFlag(hedgeType.ToString()),
                    iVolumn, price);
                content = content + "\r\n";
                MsgWindow msgWindow = new MsgWindow(content, "下单确认");
                var result = msgWindow.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    CallBack.ReqNormalOrderInsert(account, instrument, direction, offsetFlag, iVolumn, price, hedgeType.ToString(), '0', 0);
                    if (msgWindow._NextTip)
                    {
                        tradeParam.MarketDoubleClickOpenOrderAffirm = "1";
                        XmlHelper.XmlSerializeToFile(tradeParam, Resources.ConfigPath + @"\" + Resources.TradeParmaConfig + @".xml");
                        CallBack.RequestSubscriptionData(KNMessage.KNApiEnumMsgType.UI_CONFIG_TRADE, tradeParam, "null");
                    }
                }
            }
            else
            {
                CallBack.ReqNormalOrderInsert(account, instrument, direction, offsetFlag, iVolumn, price, hedgeType.ToString(), '0', 0);
            }
        }
        /// <summary>
        /// Entry point for market double-click orders. It does nothing when no funded account is
        /// loaded.
        /// </summary>
        public void ReqNormalOrderInsertToOrderPlate(string instrument, char direction, char priceFlag, string offsetFlag)
        {
            if (accFundList.Count == 0)
                return;

            string account;
            try
            {
                // The first entry of accFundList is used as the trading account. The lock guards
                // against the list changing while it is read.
                lock (accFundList)
                {
                    account = string.Empty;
                    if (accFundList.Count > 0)
                        account = accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
                }

                // curPlateType 0 routes to the "Six" plate builder, and any other value to the G
                // plate builder.
                if (curPlateType == 0)
                {                    
                    ReqNormalOrderInsertToOrderPlateSix(account, instrument, direction, priceFlag, offsetFlag);
                }
                else
                {
                    ReqNormalOrderInsertToOrderPlateG(account, instrument, direction, priceFlag, offsetFlag);
                }
            }
            catch (Exception exp)
            {
                // Exceptions from either builder, such as a non-numeric volume setting, are logged
                // with exchange time and main account instead of reaching the UI event.
                CallBack.KNLogsWrite(LogEnum.ERROR, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, exp.Message + "\r\n" + exp.StackTrace);
            }
        }

        /// <summary>
        /// Builds and sends an order for the "Six" plate from a position double-click. It uses the
        /// PositionDoubleClick settings, including an optional market-order price type. The
        /// position query always runs here, and no default-volume opening branch exists.
        /// </summary>
        public void ReqNormalOrderInsertToOrderPlateSix(string account, string instrument, char direction)
        {
            string sBankAffirm = "0";                    // 是否弹窗确认：0 需要  1 不需要
            string sPriceType = "0";                     // 下单价格类型：1 市价
            string offsetFlag = "0";
            int iVolumn = 0;
            double price = 0;
            char hedgeType = '1';

            // Only the affirm flag and price type come from tradeParam here. The default-volume
            // setting is read later, without the lock.
            lock (tradeParam)
            {
                sBankAffirm = tradeParam.PositionDoubleClickOpenOrderAffirm;
                sPriceType = tradeParam.PositionDoubleClickOpenOrderPriceType;
            }

            if (cbArbitrage.Checked)
            {
                hedgeType = '2';
            }
            else if (cbHedge.Checked)
            {
                hedgeType = '3';
            }
            else
            {
                hedgeType = '1';
            }

            CThostFtdcInstrumentField instrumentField = new CThostFtdcInstrumentField();
            if (instruments.ContainsKey(instrument))
            {
                instrumentField = instruments[instrument];
            }
            else
            {
                MessageBox.Show("合约不存在", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (CallBack.GetAccountStatus(account) == (int)LinkStatus.LinkDisConnect)
            {
                MessageBox.Show("下单失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            IntPtr ptr = CallBack.getOneMarketData(instrument);
            sMarketField mf = new sMarketField();
            object objt = Marshal.PtrToStructure(ptr, typeof(sMarketField));
            if (objt == null)
            {
                mf.marketField.InstrumentID = instrument;
            }
            else
            {
                mf = (sMarketField)objt;
            }
            // A buy takes ask 1 and a sell takes bid 1, so the limit price is on the side where it
            // can match.
            if (direction == '0')
            {
                price = mf.marketField.AskPrice1;
            }
            else
            {
                price = mf.marketField.BidPrice1;
            }

            int iOpenVolumn = 0;
            int iCloseVolumn = 0;
            int iOpenAllVolumn = 0;
            
            // Unlike the market double-click path, this query runs unconditionally. If both
            // returned volumes are 0, offsetFlag stays "0" and the capping step below is skipped.
            CallBack.AccountInvestorOffset(account, hedgeType, direction, instrument, 0, ref iOpenAllVolumn, ref iOpenVolumn, ref iCloseVolumn);
            if (iOpenVolumn != 0)
            {
                iVolumn = iOpenVolumn;
                offsetFlag = "3";
            }
            else if (iCloseVolumn != 0)
            {
                iVolumn = iCloseVolumn;
                offsetFlag = "1";
            }

            // Same cap as the market path. Example: closable 4 and default 3 sends 3, and with
            // capping off nudVolum shows 4.
            if (offsetFlag != "0")
            {
                if (tradeParam.DefaultClosePositionNum == "1")
                {
                    DefaultVolumItem defaultVolumeItem =
                        productDefaultVolum[instrument, instrumentField.ProductID];
                    if (defaultVolumeItem != null)
                    {
                        if (Convert.ToInt32(defaultVolumeItem.Volum) <= iVolumn)
                            iVolumn = Convert.ToInt32(defaultVolumeItem.Volum);
                    }
                    else
                    {
                        if (Convert.ToInt32(tradeParam.DefaultOpenOrder) <= iVolumn)
                            iVolumn = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                    }
                }
                else
                {
                    nudVolum.Value = iVolumn;
                }
            }

            // Source key "2" selects the over-price entries configured for position double-click.
            OverPriceItem overPrice = overPriceConfig[instrument, instruments[instrument].ProductID,
                direction.ToString() == "0" ? "1" : "2",
                "2", 0];
            if (overPrice != null)
            {
                if (direction == '0')
                {
                    price += Convert.ToDouble(overPrice.OverPrice) * instrumentField.PriceTick;
                }
                else
                {
                    price -= Convert.ToDouble(overPrice.OverPrice) * instrumentField.PriceTick;
                }
            }

            // For price type "1", the dialog shows the market label in place of the computed
            // price.
            if (sBankAffirm == "0")
            {
                string content = "";
                var sP = "市价";
                content = string.Format(Resources.MsgWindowString, account, instrument,
                    FuncHelper.BuyOrSell(direction.ToString()), FuncHelper.CombOffsetFlag(offsetFlag), FuncHelper.HedgeFlag(hedgeType.ToString()),
                    iVolumn, sPriceType == "1" ? sP : price.ToString());

                content = content + "\r\n";
                MsgWindow msgWindow = new MsgWindow(content,"下单确认");
                var result = msgWindow.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // Price type "1" sends a market order without a price, so the over-price
                    // adjustment only affects limit orders.
                    if (sPriceType == "1")
                        CallBack.ReqMarketOrderInsert(account, instrument, direction, offsetFlag, iVolumn, hedgeType.ToString());
                    else
                        CallBack.ReqNormalOrderInsert(account, instrument, direction, offsetFlag, iVolumn, price, hedgeType.ToString(), '0', 0);
                    // Opting out here sets PositionDoubleClickOpenOrderAffirm, which is separate
                    // from the market double-click prompt setting.
                    if (msgWindow._NextTip)
                    {
                        tradeParam.PositionDoubleClickOpenOrderAffirm = "1";
                        XmlHelper.XmlSerializeToFile(tradeParam, Resources.ConfigPath + @"\" + Resources.TradeParmaConfig + @".xml");
                        CallBack.RequestSubscriptionData(KNMessage.KNApiEnumMsgType.UI_CONFIG_TRADE, tradeParam, "null");
                    }
                }
            }
            else
            {
                if (sPriceType == "1")
                    CallBack.ReqMarketOrderInsert(account, instrument, direction, offsetFlag, iVolumn, hedgeType.ToString());
                else
                    CallBack.ReqNormalOrderInsert(account, instrument, direction, offsetFlag, iVolumn, price, hedgeType.ToString(), '0', 0);
            }
        }
        /// <summary>
        /// G plate version of the position double-click builder. It uses cbGArbitrage/cbGHedge and
        /// nudGVolum and otherwise matches the "Six" version.
        /// </summary>
        public void ReqNormalOrderInsertToOrderPlateG(string account, string instrument, char direction)
        {
            string sBankAffirm = "0";                    // 是否弹窗确认：0 需要  1 不需要
            string sPriceType = "0";                     // 下单价格类型：1 市价
            string offsetFlag = "0";
            int iVolumn = 0;
            double price = 0;
            char hedgeType = '1';

            lock (tradeParam)
            {
                sBankAffirm = tradeParam.PositionDoubleClickOpenOrderAffirm;
                sPriceType = tradeParam.PositionDoubleClickOpenOrderPriceType;
            }

            if (cbGArbitrage.Checked)
            {
                hedgeType = '2';
            }
            else if (cbGHedge.Checked)
            {
                hedgeType = '3';
            }
            else
            {
                hedgeType = '1';
            }

            CThostFtdcInstrumentField instrumentField = new CThostFtdcInstrumentField();
            if (instruments.ContainsKey(instrument))
            {
                instrumentField = instruments[instrument];
            }
            else
            {
                MessageBox.Show("合约不存在", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (CallBack.GetAccountStatus(account) == (int)LinkStatus.LinkDisConnect)
            {
                MessageBox.Show("下单失败，可能是网络问题或其他原因，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            IntPtr ptr = CallBack.getOneMarketData(instrument);
            sMarketField mf = new sMarketField();
            object objt = Marshal.PtrToStructure(ptr, typeof(sMarketField));
            if (objt == null)
            {
                mf.marketField.InstrumentID = instrument;
            }
            else
            {
                mf = (sMarketField)objt;
            }
            if (direction == '0')
            {
                price = mf.marketField.AskPrice1;
            }
            else
            {
                price = mf.marketField.BidPrice1;
            }

            int iOpenVolumn = 0;
            int iCloseVolumn = 0;
            int iOpenAllVolumn = 0;

            CallBack.AccountInvestorOffset(account, hedgeType, direction, instrument, 0, ref iOpenAllVolumn, ref iOpenVolumn, ref iCloseVolumn);
            if (iOpenVolumn != 0)
            {
                iVolumn = iOpenVolumn;
                offsetFlag = "3";
            }
            else if (iCloseVolumn != 0)
            {
                iVolumn = iCloseVolumn;
                offsetFlag = "1";
            }

            if (offsetFlag != "0")
            {
                if (tradeParam.DefaultClosePositionNum == "1")
                {
                    DefaultVolumItem defaultVolumeItem =
                        productDefaultVolum[instrument, instrumentField.ProductID];
                    if (defaultVolumeItem != null)
                    {
                        if (Convert.ToInt32(defaultVolumeItem.Volum) <= iVolumn)
                            iVolumn = Convert.ToInt32(defaultVolumeItem.Volum);
                    }
                    else
                    {
                        if (Convert.ToInt32(tradeParam.DefaultOpenOrder) <= iVolumn)
                            iVolumn = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                    }
                }
                else
                {
                    nudGVolum.Value = iVolumn;
                }
            }

            OverPriceItem overPrice = overPriceConfig[instrument, instruments[instrument].ProductID,
                direction.ToString() == "0" ? "1" : "2",
                "2", 0];
            if (overPrice != null)
            {
                if (direction == '0')
                {
                    price += Convert.ToDouble(overPrice.OverPrice) * instrumentField.PriceTick;
                }
                else
                {
                    price -= Convert.ToDouble(overPrice.OverPrice) * instrumentField.PriceTick;
                }
            }

            if (sBankAffirm == "0")
            {
                string content = "";
                var sP = "市价";
                content = string.Format(Resources.MsgWindowString, account, instrument,
                    FuncHelper.BuyOrSell(direction.ToString()), FuncHelper.CombOffsetFlag(offsetFlag), FuncHelper.HedgeFlag(hedgeType.ToString()),
                    iVolumn, sPriceType == "1" ? sP : price.ToString());

                content = content + "\r\n";
                MsgWindow msgWindow = new MsgWindow(content, "下单确认");
                var result = msgWindow.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    if (sPriceType == "1")
                        CallBack.ReqMarketOrderInsert(account, instrument, direction, offsetFlag, iVolumn, hedgeType.ToString());
                    else
                        CallBack.ReqNormalOrderInsert(account, instrument, direction, offsetFlag, iVolumn, price, hedgeType.ToString(), '0', 0);
                    if (msgWindow._NextTip)
                    {
                        tradeParam.PositionDoubleClickOpenOrderAffirm = "1";
                        XmlHelper.XmlSerializeToFile(tradeParam, Resources.ConfigPath + @"\" + Resources.TradeParmaConfig + @".xml");
                        CallBack.RequestSubscriptionData(KNMessage.KNApiEnumMsgType.UI_CONFIG_TRADE, tradeParam, "null");
                    }
                }
            }
            else
            {
                if (sPriceType == "1")
                    CallBack.ReqMarketOrderInsert(account, instrument, direction, offsetFlag, iVolumn, hedgeType.ToString());
                else
                    CallBack.ReqNormalOrderInsert(account, instrument, direction, offsetFlag, iVolumn, price, hedgeType.ToString(), '0', 0);
            }
        }
        /// <summary>
        /// Entry point for position double-click orders. It picks the account and plate the same
        /// way as the market double-click dispatcher.
        /// </summary>
        public void ReqNormalOrderInsertToOrderPlate(string instrument, char direction)
        {
            if (accFundList.Count == 0)
                return;

            string account;
            try
            {
                lock (accFundList)
                {
                    account = string.Empty;
                    if (accFundList.Count > 0)
                        account = accFundList.Values.ElementAt(0).TradingAccountField.AccountID;
                }

                if (curPlateType == 0)
                {
                    ReqNormalOrderInsertToOrderPlateSix(account, instrument, direction);
                }
                else
                {
                    ReqNormalOrderInsertToOrderPlateG(account, instrument, direction);
                }
            }
            catch (Exception exp)
            {
                CallBack.KNLogsWrite(LogEnum.ERROR, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, exp.Message + "\r\n" + exp.StackTrace);
            }
        }

        /// <summary>
        /// Pops the control out into its own window. It does nothing when a popup already exists or
        /// when the lock button's Tag is "1".
        /// </summary>
        private void btnPopup_Click(object sender, EventArgs e)
        {
            if (popupFomr != null)
                return;

            if (btnLock.Tag.ToString() == "1")
            {
                return;
            }

            // These offsets (47 px down, 35 px right) must equal the ones subtracted in
            // popupFomr_FormClosed, or each pop-out/close cycle leaves the controls displaced.
            panel6.Visible = true;
            this.pnlPlate.Location = new Point(pnlPlate.Location.X, pnlPlate.Location.Y + 47);
            this.pnlPlate1.Location = new Point(pnlPlate1.Location.X, pnlPlate1.Location.Y + 47);
            cbQuickClick.Location = new System.Drawing.Point(cbQuickClick.Location.X + 35, cbQuickClick.Location.Y);

            // A plain borderless form hosts the control, and clicking it runs the same handler as
            // clicking the plate panel.
            popupFomr = new Form();
            popupFomr.FormBorderStyle = FormBorderStyle.None;
            popupFomr.FormClosed += new FormClosedEventHandler(popupFomr_FormClosed);
            popupFomr.Click += pnlPlate_Click;
            this.BorderStyle = BorderStyle.FixedSingle;
            // Adding the control to the form's Controls moves it out of its current parent, the
            // dock panel, which is then hidden below.
            popupFomr.Controls.Add(this);
            popupFomr.StartPosition = FormStartPosition.CenterScreen;
            popupFomr.ShowIcon = false;
            popupFomr.ShowInTaskbar = true;
            popupFomr.MaximizeBox = false;
            popupFomr.MinimizeBox = false;
            popupFomr.Size = new System.Drawing.Size(351, 305);
            popupFomr.Show();
            popupFomr.TopLevel = true;
            popupFomr.TopMost = true;
            btnLock.Visible = false;
            btnPopup.Visible = false;
            lblClosePatle.Visible = true;

            // The emptied dock panel is hidden while the control lives in the popup.
            this.dpMain.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
        }

        /// <summary>
        /// Restores the docked layout after the popup closes. It reverses every pop-out change and
        /// clears popupFomr so the popup button works again.
        /// </summary>
        private void popupFomr_FormClosed(object sender, FormClosedEventArgs e)
        {
            panel6.Visible = false;

            // Subtracting the same 47 px and 35 px returns the controls to their docked positions.
            this.pnlPlate.Location = new Point(pnlPlate.Location.X, pnlPlate.Location.Y - 47);
            this.pnlPlate1.Location = new Point(pnlPlate1.Location.X, pnlPlate1.Location.Y - 47);
            cbQuickClick.Location = new System.Drawing.Point(cbQuickClick.Location.X - 35, cbQuickClick.Location.Y);

            // Reparenting the control back into dpMain moves it out of the closed form before the
            // panel is shown again.
            this.dpMain.Controls.Add(this);
            this.dpMain.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            popupFomr = null;
            btnLock.Visible = true;
            btnPopup.Visible = true;
            lblClosePatle.Visible = false;
            BorderStyle = BorderStyle.None;
            lblClosePatle.Visible = false;
        }

        /// <summary>
        /// Lets callers force a popped-out plate back into the dock. It does nothing if no popup is
        /// open.
        /// </summary>
        public void SetPopupWindowToDock()
        {
            if (popupFomr == null)
                return;

            // Closing the form raises FormClosed, whose handler undoes the layout shifts and
            // restores the buttons. The next lines re-dock the control and clear popupFomr.
            popupFomr.Close();
            this.dpMain.Controls.Add(this);
            this.dpMain.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            popupFomr = null;
        }

        /// <summary>
        /// Toggles the plate lock between Tag "0" (unlocked) and "1" (locked). Any other Tag value
        /// leaves it unchanged.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            if (btnLock.Tag.ToString() == "0")
            {
                btnLock.Tag = "1"; //标识为锁定状态
                // The icon is loaded from the Oem folder next to the executable, and a missing
                // file makes Image.FromFile throw.
                btnLock.BackgroundImage = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Oem", "lock1.png"));
            }
            else if (btnLock.Tag.ToString() == "1")
            {
                btnLock.Tag = "0";
                btnLock.BackgroundImage = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Oem", "lock2.png"));
            }
        }

        /// <summary>
        /// Applies the quick-click setting to the plate panel. Only setting "0" disables pnlPlate
        /// while quick click is checked.
        /// </summary>
        private void QuickCheckedChangeG()
        {
            string lockOrderWay = "1";        // 锁定报单方式
            lock (tradeParam)
            {
                lockOrderWay = tradeParam.QuickOrderLockPlate;
            }

            if (cbQuickClick.Checked)
            {
                // With quick click checked and a setting other than "0", pnlPlate keeps whatever
                // Enabled state it already had.
                if (lockOrderWay == "0")
                {
                    pnlPlate.Enabled = false;
                }
            }
            else
            {
                // Unchecking quick click always re-enables the plate, whatever the setting.
                pnlPlate.Enabled = true;
            }
        }
    }
}
