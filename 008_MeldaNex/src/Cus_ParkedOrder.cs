/*
 * Receives instrument definitions and quotes from the host, and parked orders through
 * ParkedOrderLostTimer messages. Instruments are cached by ID for their tick size. An order with
 * PO_CType 0 is sent at once and any other goes into waiting. Each quote is checked against the
 * waiting orders for its instrument, and those that reach their run of matching quotes are removed
 * and sent. Both collections are locked when PushData touches them; the waiting lock also guards
 * the rewrite of the parked-order file in Send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralezaIPlugIn;
using BralezaIPlugIn.IFactory;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
using MeldaNex.Properties;

namespace MeldaNex
{
    /// <summary>
    /// 预埋单插件（"ParkedOrder"）：接收下单板以 ParkedOrderLostTimer 交来的预埋单（即下单板列表中的同一对象）。
    /// 条件单（PO_CType 1）看该合约的行情：PO_CPriceType 所指的价格（1 报单价格，买取卖一价、卖取买一价；2 逐笔行情，取最新价）
    /// 与 PO_CPrice 按 PO_CComparType（0 小于等于，1 等于，2 大于等于）比较，连续 PO_CContinuous 笔成立（PO_CCount 计数）即报单；
    /// 预埋单（PO_CType 0）在交易所交易时报单，模拟服务器始终在交易，故即时报出。
    /// 触发时 PO_Status 改为 1（已触发），记下 PO_TriggerTime，重写 ParkedOrders.xml，再报单一次。
    /// </summary>
    public class Cus_ParkedOrder : IPlugIn
    {
        private IOrderPlateBack CallBack;
        private Dictionary<string, CThostFtdcInstrumentField> instruments = new Dictionary<string, CThostFtdcInstrumentField>();
        /// <summary>
        /// 等待触发的条件单
        /// </summary>
        private List<ParkedOrder> waiting = new List<ParkedOrder>();

        public string PlugInName
        {
            get { return "ParkedOrder"; }
        }

        public string Description
        {
            get { return "预埋单"; }
        }

        public object MainControl
        {
            get { return null; }
        }

        public void Initialize(ICallBackBase callback)
        {
            // CallBack serves the order, time and log calls; the instrument data requested here
            // fills instruments, whose PriceTick Send uses for limit prices.
            CallBack = callback as IOrderPlateBack;
            callback.RequestSubscriptionData(KNApiEnumMsgType.RspInstrument, this);
        }

        public void UnInitialize()
        {
        }

        public List<KNApiEnumMsgType> Subscription()
        {
            return new List<KNApiEnumMsgType>() { KNApiEnumMsgType.RspInstrument, KNApiEnumMsgType.RspMarketData };
        }

        public void PushData(KNApiEnumMsgType MsgID, object obj)
        {
            try
            {
                switch (MsgID)
                {
                    case KNApiEnumMsgType.RspInstrument:
                        CThostFtdcInstrumentField instrument = (CThostFtdcInstrumentField)obj;
                        // Later data for the same instrument ID replaces the cached entry.
                        lock (instruments) instruments[instrument.InstrumentID] = instrument;
                        break;
                    case KNApiEnumMsgType.ParkedOrderLostTimer:
                        ParkedOrder order = (ParkedOrder)obj;
                        if (order.PO_CType == 0) Send(order);
                        else lock (waiting) waiting.Add(order);
                        break;
                    case KNApiEnumMsgType.RspMarketData:
                        CThostFtdcDepthMarketDataField quote = ((sMarketField)obj).marketField;
                        List<ParkedOrder> met = new List<ParkedOrder>();
                        lock (waiting)
                        {
                            foreach (ParkedOrder po in waiting.Where(p => p.PO_Instrument == quote.InstrumentID))
                            {
                                // A failing quote resets the run. Example: with PO_CContinuous 3,
                                // the quotes meet, meet, miss, meet leave the count at 1, and only
                                // three meeting quotes in a row trigger. Orders from
                                // ParkedOrderInsert use 1, so their first meeting quote triggers.
                                if (!Meets(po, quote)) po.PO_CCount = 0;
                                else if (++po.PO_CCount >= po.PO_CContinuous) met.Add(po);
                            }
                            // Triggered orders leave waiting before they are sent, so a later
                            // quote cannot send them again; the sending happens after the lock is
                            // released.
                            waiting.RemoveAll(met.Contains);
                        }
                        met.ForEach(Send);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the exchange time and the main account, and then
                // swallowed.
                CallBack.KNLogsWrite(LogEnum.ERROR, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private static bool Meets(ParkedOrder po, CThostFtdcDepthMarketDataField quote)
        {
            // A buy (direction 0) with price type 1 compares the ask and a sell compares the bid;
            // any other price type uses the last price. Comparison types other than 0 and 1 fall
            // through to >=.
            double price = po.PO_CPriceType == 1 ? (po.PO_Direction == 0 ? quote.AskPrice1 : quote.BidPrice1) : quote.LastPrice;
            switch (po.PO_CComparType)
            {
                case 0: return price <= po.PO_CPrice;
                case 1: return price == po.PO_CPrice;
                default: return price >= po.PO_CPrice;
            }
        }

        /// <summary>
        /// 记为已触发并重写 ParkedOrders.xml（下单板在交来之前已写好此文件，按编号换上这一单；借 waiting 的锁，
        /// 不同时写），然后报单：
        /// 开平 0 开 1 平 2 平今（报 "3"），投保 1 投机 2 套利 3 套保；限价单的价格向成交方向移 PO_OverPoint 跳。
        /// </summary>
        private void Send(ParkedOrder po)
        {
            po.PO_Status = 1;
            po.PO_TriggerTime = CallBack.GetExchangeTime().ToString("HH:mm:ss");
            string file = Resources.PluginConfig + "\\" + Resources.ParkedOrderConfig + ".xml";
            lock (waiting)
            {
                ParkedOrders pos = XmlHelper.XmlDeserializeFromFile<ParkedOrders>(file);
                int index = pos.FindExists(po.PO_ID);
                // If the ID is not found in the file, the file is written back as it was read.
                if (index >= 0) pos.poList[index] = po;
                XmlHelper.XmlSerializeToFile(pos, file);
            }
            char direction = po.PO_Direction == 0 ? '0' : '1';
            // Offset 2 (close today) is sent as "3"; 0 and 1 are sent as they are.
            string offsetFlag = po.PO_OffSet == 2 ? "3" : po.PO_OffSet.ToString();
            if (po.PO_PriceType == 1)
            {
                CallBack.ReqMarketOrderInsert(po.PO_UserID, po.PO_Instrument, direction, offsetFlag, po.PO_Volume, po.PO_Hedge.ToString());
            }
            else
            {
                CThostFtdcInstrumentField instrument;
                lock (instruments) instruments.TryGetValue(po.PO_Instrument, out instrument);
                // The limit price moves PO_OverPoint ticks toward the fill: a buy at 3500 with 2
                // ticks of 1 sends 3502, and a sell sends 3498.
                double price = po.PO_Price + (po.PO_Direction == 0 ? 1 : -1) * po.PO_OverPoint * instrument.PriceTick;
                CallBack.ReqNormalOrderInsert(po.PO_UserID, po.PO_Instrument, direction, offsetFlag, po.PO_Volume, price, po.PO_Hedge.ToString(), '0', 0);
            }
        }
    }
}
