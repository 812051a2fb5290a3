// Stand-in for the broker's trading and market-data server, which can't be had here: a plain in-process server fed
// by the small data files beside it (accounts, instruments, a tick file replayed on a timer). It logs in, serves
// investors, funds and instruments, accepts orders and cancels, fills a limit order that crosses the quote and a
// market order at once, keeps positions and funds, and stores and echoes rights and time rules, numbering a new time
// rule. As a real server does, it sends its returns after the request has returned, in order, on its own delivery
// thread, and sends quotes only for the instruments subscribed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using KN_Common.Kn_EntityClass;
using LorsaTra.Trade;

namespace TradeServer
{
    public class TradeServer : IDisposable
    {
        class Instrument { public CThostFtdcInstrumentField Field; public double MarginRate, Upper, Lower, PreSettlement; }
        class Position { public string Account, InstrumentID; public char Direction; public int Volume, TodayVolume; public double OpenCost, CloseProfit; }

        readonly object sync = new object();
        readonly Dictionary<string, string[]> accounts = new Dictionary<string, string[]>();
        readonly Dictionary<string, Instrument> instruments = new Dictionary<string, Instrument>();
        readonly Dictionary<string, CThostFtdcTradingAccountDetailFundField> funds = new Dictionary<string, CThostFtdcTradingAccountDetailFundField>();
        readonly Dictionary<string, sMarketField> quotes = new Dictionary<string, sMarketField>();
        readonly Dictionary<string, CThostFtdcOrderDetailField> orders = new Dictionary<string, CThostFtdcOrderDetailField>();
        readonly Dictionary<string, Position> positions = new Dictionary<string, Position>();
        readonly Dictionary<string, object> rights = new Dictionary<string, object>();
        readonly List<string[]> ticks = new List<string[]>();
        readonly List<KNFundRiskParamField> fundRiskParams = new List<KNFundRiskParamField>();
        readonly HashSet<string> loggedIn = new HashSet<string>();
        readonly HashSet<string> subscribed = new HashSet<string>();
        readonly Queue<Action> deliveries = new Queue<Action>();
        bool disposed;
        Timer timer;
        int tickIndex, orderRef, tradeID;
        public const int FrontID = 1, SessionID = 1;

        public event Action<CThostFtdcRspUserLoginField> RtnLogin;
        public event Action<CThostFtdcInvestorField> RtnInvestor;
        public event Action<CThostFtdcTradingAccountDetailFundField> RtnAccount;
        public event Action<CThostFtdcInstrumentField> RtnInstrument;
        public event Action<sMarketField> RtnQuote;
        public event Action<CThostFtdcOrderDetailField> RtnOrder;
        public event Action<CThostFtdcTradeDetailField> RtnTrade;
        /// <summary>key, { CThostFtdcInvestorPositionField, KNSTPositionSummary }</summary>
        public event Action<string, object[]> RtnPosition;
        public event Action<KNFundRiskParamField> RtnFundRiskParam;
        /// <summary>A right or time rule record (KN*Field) stored or deleted by a request.</summary>
        public event Action<object> RtnRight;

        public TradeServer(string dataDir)
        {
            foreach (string[] a in Read(Path.Combine(dataDir, "accounts.txt"))) accounts[a[0]] = a;
            foreach (string[] i in Read(Path.Combine(dataDir, "instruments.txt")))
            {
                CThostFtdcInstrumentField f = new CThostFtdcInstrumentField();
                f.InstrumentID = i[0]; f.InstrumentName = i[1]; f.ExchangeID = i[2]; f.ProductID = i[3];
                f.PriceTick = D(i[4]); f.VolumeMultiple = (int)D(i[5]); f.LongMarginRatio = f.ShortMarginRatio = D(i[6]);
                instruments[i[0]] = new Instrument { Field = f, MarginRate = D(i[6]), Upper = D(i[7]), Lower = D(i[8]), PreSettlement = D(i[9]) };
            }
            ticks.AddRange(Read(Path.Combine(dataDir, "ticks.txt")));
            foreach (string[] r in Read(Path.Combine(dataDir, "fundriskparams.txt")))
            {
                fundRiskParams.Add(new KNFundRiskParamField { fundRiskParamID = int.Parse(r[0]), fundRiskParamName = r[1], canForFund = r[2][0], canForRange = r[3][0], displayPercent = r[4][0], description = r[5] });
            }
            new Thread(Deliver) { IsBackground = true, Name = "TradeServer delivery" }.Start();
        }

        /// <summary>Queues a return for the delivery thread.</summary>
        void Send(Action raise)
        {
            lock (deliveries)
            {
                deliveries.Enqueue(raise);
                Monitor.Pulse(deliveries);
            }
        }

        /// <summary>The delivery thread: raises the queued returns one at a time, in the order they were queued.</summary>
        void Deliver()
        {
            while (true)
            {
                Action raise;
                lock (deliveries)
                {
                    while (deliveries.Count == 0 && !disposed) Monitor.Wait(deliveries);
                    if (disposed) return;
                    raise = deliveries.Dequeue();
                }
                raise();
            }
        }

        static IEnumerable<string[]> Read(string file)
        {
            return File.ReadAllLines(file).Where(l => l.Trim() != "" && !l.StartsWith("#")).Select(l => l.Split(';'));
        }

        static double D(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }

        /// <summary>Logs an investor in and sends what the terminal queries after a login. Returns 0, or -1 for a wrong password.</summary>
        public int Login(string account, string password)
        {
            string[] a;
            lock (sync)
            {
                if (!accounts.TryGetValue(account, out a) || a[2] != password) return -1;
                loggedIn.Add(account);
                if (!funds.ContainsKey(account))
                {
                    CThostFtdcTradingAccountDetailFundField fund = new CThostFtdcTradingAccountDetailFundField();
                    fund.TradingAccountField.AccountID = account;
                    fund.TradingAccountField.Available = D(a[3]);
                    fund.TotayDynamicFund = D(a[3]);
                    funds[account] = fund;
                }
            }
            CThostFtdcRspUserLoginField login = new CThostFtdcRspUserLoginField();
            login.UserID = account; login.FrontID = FrontID; login.SessionID = SessionID;
            RtnLogin?.Invoke(login);
            CThostFtdcInvestorField investor = new CThostFtdcInvestorField();
            investor.InvestorID = account; investor.InvestorName = a[1];
            RtnInvestor?.Invoke(investor);
            foreach (Instrument i in instruments.Values) RtnInstrument?.Invoke(i.Field);
            foreach (KNFundRiskParamField p in fundRiskParams) RtnFundRiskParam?.Invoke(p);
            RtnAccount?.Invoke(Fund(account));
            return 0;
        }

        /// <summary>The monitor rights granted to an account, a bit mask of RightTypeCode values.</summary>
        public int MonitorRight(string account)
        {
            string[] a;
            return accounts.TryGetValue(account, out a) ? int.Parse(a[4]) : 0;
        }

        public bool IsLoggedIn(string account) { lock (sync) return loggedIn.Contains(account); }

        /// <summary>Adds instruments to the market-data subscription (the union of every subscriber's).</summary>
        public void SubscribeMarketData(IEnumerable<string> instrumentIDs)
        {
            lock (sync) subscribed.UnionWith(instrumentIDs);
        }

        /// <summary>Starts replaying the tick file, one line of each instrument every period.</summary>
        public void StartMarket(int periodMs)
        {
            timer = new Timer(_ => Tick(), null, 0, periodMs);
        }

        /// <summary>Replays the next tick line: stores the quote, sends it when subscribed, then fills the working orders it crosses.</summary>
        public void Tick()
        {
            string[] t;
            lock (sync)
            {
                if (ticks.Count == 0) return;
                t = ticks[tickIndex++ % ticks.Count];
            }
            Instrument ins;
            if (!instruments.TryGetValue(t[0], out ins)) return;
            sMarketField q = new sMarketField();
            q.ExchangeID = ins.Field.ExchangeID;
            q.marketField.InstrumentID = t[0];
            q.marketField.LastPrice = D(t[1]);
            q.marketField.BidPrice1 = D(t[2]);
            q.marketField.AskPrice1 = D(t[3]);
            q.marketField.BidVolume1 = (int)D(t[4]);
            q.marketField.AskVolume1 = (int)D(t[5]);
            q.marketField.Volume = (int)D(t[6]);
            q.marketField.OpenInterest = D(t[7]);
            q.marketField.PreOpenInterest = D(t[7]);
            q.marketField.Turnover = D(t[6]) * D(t[1]) * ins.Field.VolumeMultiple;
            q.marketField.PreSettlementPrice = ins.PreSettlement;
            q.marketField.PreClosePrice = ins.PreSettlement;
            q.marketField.UpperLimitPrice = ins.Upper;
            q.marketField.LowerLimitPrice = ins.Lower;
            lock (sync)
            {
                sMarketField old;
                bool first = !quotes.TryGetValue(t[0], out old);
                q.marketField.OpenPrice = first ? q.marketField.LastPrice : old.marketField.OpenPrice;
                q.marketField.HighestPrice = first ? q.marketField.LastPrice : Math.Max(old.marketField.HighestPrice, q.marketField.LastPrice);
                q.marketField.LowestPrice = first ? q.marketField.LastPrice : Math.Min(old.marketField.LowestPrice, q.marketField.LastPrice);
                quotes[t[0]] = q;
                if (subscribed.Contains(t[0])) Send(() => RtnQuote?.Invoke(q));
                // Open positions of the instrument are sent again at the new price (last price, position profit).
                foreach (Position p in positions.Values.Where(p => p.InstrumentID == t[0] && p.Volume > 0)) SendPosition(p);
            }
            List<string> working;
            lock (sync) working = orders.Where(o => o.Value.OrderField.InstrumentID == t[0] && IsWorking(o.Value)).Select(o => o.Key).ToList();
            foreach (string sysID in working) TryFill(sysID);
        }

        static bool IsWorking(CThostFtdcOrderDetailField o)
        {
            return o.OrderField.OrderStatus == TThostFtdcOrderStatusType.COMBlank;
        }

        /// <summary>
        /// Accepts an order. direction '0' buy, '1' sell; offsetFlag "0" open, "1" close, "3" close today; priceType '0'
        /// limit at price, '1' market (any price). Returns the order reference, or -1 (not logged in, unknown instrument,
        /// no volume, too little to close, too little money).
        /// </summary>
        public int OrderInsert(string account, string instrumentID, char direction, string offsetFlag, int volume, double price, string hedgeFlag, char priceType)
        {
            CThostFtdcOrderDetailField o = new CThostFtdcOrderDetailField();
            lock (sync)
            {
                Instrument ins;
                if (!loggedIn.Contains(account) || !instruments.TryGetValue(instrumentID, out ins) || volume <= 0) return -1;
                if (offsetFlag != "0")
                {
                    Position p;
                    if (!positions.TryGetValue(PositionKey(account, instrumentID, direction == '0' ? '1' : '0'), out p) || Closable(p) < volume) return -1;
                }
                else if (Fund(account).TradingAccountField.Available < volume * (price > 0 ? price : Last(instrumentID)) * ins.Field.VolumeMultiple * ins.MarginRate)
                {
                    return -1;
                }
                orderRef++;
                o.OrderField.InstrumentID = instrumentID;
                o.OrderField.InvestorID = account;
                o.OrderField.ExchangeID = ins.Field.ExchangeID;
                o.OrderField.OrderSysID = orderRef.ToString().PadLeft(12);
                o.OrderField.OrderRef = orderRef.ToString();
                o.OrderField.FrontID = FrontID;
                o.OrderField.SessionID = SessionID;
                o.OrderField.Direction = direction == '0' ? TThostFtdcDirectionType.Buy : TThostFtdcDirectionType.Sell;
                o.OrderField.CombOffsetFlag = offsetFlag;
                o.OrderField.LimitPrice = priceType == '1' ? 0 : price;
                o.OrderField.VolumeTotal = volume;
                o.OrderField.OrderStatus = TThostFtdcOrderStatusType.COMBlank;
                orders[o.OrderField.OrderSysID] = o;
                Send(() => RtnOrder?.Invoke(o));
            }
            TryFill(o.OrderField.OrderSysID);
            return orderRef;
        }

        double Last(string instrumentID)
        {
            sMarketField q;
            return quotes.TryGetValue(instrumentID, out q) ? q.marketField.LastPrice : instruments[instrumentID].PreSettlement;
        }

        /// <summary>Fills a working order when it is a market order or its limit crosses the quote.</summary>
        void TryFill(string sysID)
        {
            lock (sync)
            {
                CThostFtdcOrderDetailField o;
                sMarketField q;
                if (!orders.TryGetValue(sysID, out o) || !IsWorking(o) || !quotes.TryGetValue(o.OrderField.InstrumentID, out q)) return;
                bool buy = o.OrderField.Direction == TThostFtdcDirectionType.Buy;
                double limit = o.OrderField.LimitPrice;
                double fillPrice = buy ? q.marketField.AskPrice1 : q.marketField.BidPrice1;
                if (limit != 0 && (buy ? limit < fillPrice : limit > fillPrice)) return;
                o.OrderField.OrderStatus = TThostFtdcOrderStatusType.THOST_FTDC_OST_AllTraded;
                orders[sysID] = o;
                Send(() => RtnOrder?.Invoke(o));
                CThostFtdcTradeDetailField trade = new CThostFtdcTradeDetailField();
                trade.TradeField.TradeID = (++tradeID).ToString();
                trade.TradeField.OrderSysID = sysID;
                trade.TradeField.InvestorID = o.OrderField.InvestorID;
                trade.TradeField.InstrumentID = o.OrderField.InstrumentID;
                trade.TradeField.Direction = o.OrderField.Direction;
                trade.TradeField.OffsetFlag = o.OrderField.CombOffsetFlag;
                trade.TradeField.Price = fillPrice;
                trade.TradeField.Volume = o.OrderField.VolumeTotal;
                Send(() => RtnTrade?.Invoke(trade));
                Book(o.OrderField.InvestorID, o.OrderField.InstrumentID, buy ? '0' : '1', o.OrderField.CombOffsetFlag, o.OrderField.VolumeTotal, fillPrice);
            }
        }

        static string PositionKey(string account, string instrumentID, char direction) { return account + instrumentID + direction; }

        /// <summary>Books a fill into the position and the funds, and sends both.</summary>
        void Book(string account, string instrumentID, char direction, string offsetFlag, int volume, double price)
        {
            Instrument ins = instruments[instrumentID];
            int mult = ins.Field.VolumeMultiple;
            Position p;
            lock (sync)
            {
                CThostFtdcTradingAccountDetailFundField fund = Fund(account);
                if (offsetFlag == "0")
                {
                    string key = PositionKey(account, instrumentID, direction);
                    if (!positions.TryGetValue(key, out p)) positions[key] = p = new Position { Account = account, InstrumentID = instrumentID, Direction = direction };
                    p.Volume += volume; p.TodayVolume += volume; p.OpenCost += price * volume * mult;
                    fund.TradingAccountField.Available -= price * volume * mult * ins.MarginRate;
                }
                else
                {
                    p = positions[PositionKey(account, instrumentID, direction == '0' ? '1' : '0')];
                    double open = p.OpenCost / p.Volume / mult;
                    double profit = (price - open) * volume * mult * (p.Direction == '0' ? 1 : -1);
                    p.OpenCost -= open * volume * mult;
                    p.Volume -= volume; p.TodayVolume = Math.Max(0, p.TodayVolume - volume);
                    p.CloseProfit += profit;
                    fund.TradingAccountField.CloseProfit += profit;
                    fund.TradingAccountField.Available += open * volume * mult * ins.MarginRate + profit;
                }
                fund.TotayDynamicFund = fund.TradingAccountField.Available + positions.Values.Where(x => x.Account == account && x.Volume > 0)
                    .Sum(x => x.OpenCost * instruments[x.InstrumentID].MarginRate);
                funds[account] = fund;
                SendPosition(p);
                Send(() => RtnAccount?.Invoke(fund));
            }
        }

        /// <summary>Open volume less the volume of the working close orders against it.</summary>
        int Closable(Position p)
        {
            TThostFtdcDirectionType closing = p.Direction == '0' ? TThostFtdcDirectionType.Sell : TThostFtdcDirectionType.Buy;
            return p.Volume - orders.Values.Where(o => IsWorking(o) && o.OrderField.CombOffsetFlag != "0" && o.OrderField.InvestorID == p.Account
                && o.OrderField.InstrumentID == p.InstrumentID && o.OrderField.Direction == closing).Sum(o => o.OrderField.VolumeTotal);
        }

        void SendPosition(Position p)
        {
            string key = PositionKey(p.Account, p.InstrumentID, p.Direction);
            object[] record = PositionRecord(p);
            Send(() => RtnPosition?.Invoke(key, record));
        }

        /// <summary>Value of a position at the last price.</summary>
        double Value(Position p) { return p == null ? 0 : Last(p.InstrumentID) * p.Volume * instruments[p.InstrumentID].Field.VolumeMultiple; }

        object[] PositionRecord(Position p)
        {
            Instrument ins = instruments[p.InstrumentID];
            CThostFtdcInvestorPositionField f = new CThostFtdcInvestorPositionField();
            f.UserID = p.Account;
            f.InstrumentID = p.InstrumentID;
            f.ProductID = ins.Field.ProductID;
            f.ExchangeID = ins.Field.ExchangeID;
            f.Direction = p.Direction == '0' ? TThostFtdcDirectionType.Buy : TThostFtdcDirectionType.Sell;
            f.HedgeFlag = TThostFtdcHedgeFlagType.Speculation;
            f.TotalVolume = p.Volume;
            f.TodayVolume = p.TodayVolume;
            int closable = Closable(p);
            f.AvailableVolumeToday = Math.Min(p.TodayVolume, closable);
            f.AvailableVolumeLast = closable - f.AvailableVolumeToday;
            f.OpenAvgPrice = p.Volume > 0 ? p.OpenCost / p.Volume / ins.Field.VolumeMultiple : 0;
            f.AvgPrice = f.OpenAvgPrice;
            f.LastPrice = Last(p.InstrumentID);
            f.LastSettlementPrice = ins.PreSettlement;
            f.Margin = p.OpenCost * ins.MarginRate;
            f.ExchangeMargin = f.Margin;
            f.PositionProfitByDate = (f.LastPrice - f.OpenAvgPrice) * p.Volume * ins.Field.VolumeMultiple * (p.Direction == '0' ? 1 : -1);
            f.TotalProfitByDate = f.PositionProfitByDate + p.CloseProfit;
            f.FundValue = Value(p);
            // The account's long and short of the instrument: the net value (轧差) and the gross value (非轧差).
            Position buy, sell;
            positions.TryGetValue(PositionKey(p.Account, p.InstrumentID, '0'), out buy);
            positions.TryGetValue(PositionKey(p.Account, p.InstrumentID, '1'), out sell);
            KNSTPositionSummary summary = new KNSTPositionSummary { Netting = Math.Abs(Value(buy) - Value(sell)), OutNetting = Value(buy) + Value(sell) };
            return new object[] { f, summary };
        }

        CThostFtdcTradingAccountDetailFundField Fund(string account)
        {
            CThostFtdcTradingAccountDetailFundField f;
            return funds.TryGetValue(account, out f) ? f : new CThostFtdcTradingAccountDetailFundField();
        }

        /// <summary>Cancels a working order. Returns 0, or -1 when there is no such working order.</summary>
        public int CancelOrder(string account, string orderSysID)
        {
            CThostFtdcOrderDetailField o;
            lock (sync)
            {
                if (!orders.TryGetValue(orderSysID, out o) || o.OrderField.InvestorID != account || !IsWorking(o)) return -1;
                o.OrderField.OrderStatus = TThostFtdcOrderStatusType.THOST_FTDC_OST_Canceled;
                orders[orderSysID] = o;
                Send(() => RtnOrder?.Invoke(o));
            }
            return 0;
        }

        /// <summary>The account's working orders, optionally of one instrument and direction only.</summary>
        public List<string> WorkingOrders(string account, string instrumentID = null, char direction = ' ')
        {
            lock (sync)
            {
                return orders.Values.Where(o => IsWorking(o) && o.OrderField.InvestorID == account
                        && (instrumentID == null || o.OrderField.InstrumentID == instrumentID)
                        && (direction == ' ' || o.OrderField.Direction == (direction == '0' ? TThostFtdcDirectionType.Buy : TThostFtdcDirectionType.Sell)))
                    .Select(o => o.OrderField.OrderSysID).ToList();
            }
        }

        /// <summary>Open volume of the account's position on one side (direction '0' long, '1' short).</summary>
        public int PositionVolume(string account, string instrumentID, char direction, out int todayVolume)
        {
            lock (sync)
            {
                Position p;
                positions.TryGetValue(PositionKey(account, instrumentID, direction), out p);
                todayVolume = p == null ? 0 : p.TodayVolume;
                return p == null ? 0 : p.Volume;
            }
        }

        /// <summary>Closes every position of the account at the market. Returns the number of close orders sent.</summary>
        public int ClearPosition(string account)
        {
            List<Position> open;
            lock (sync) open = positions.Values.Where(p => p.Account == account && p.Volume > 0).ToList();
            foreach (Position p in open)
            {
                OrderInsert(account, p.InstrumentID, p.Direction == '0' ? '1' : '0', "1", p.Volume, 0, "1", '1');
            }
            return open.Count;
        }

        /// <summary>Stores a right or time rule record under its key and echoes it; action '1' deletes it.</summary>
        public int SetRight(string key, object record, char action)
        {
            lock (sync)
            {
                if (action != '1' && record is KNSubTimeRightField && ((KNSubTimeRightField)record).timeRightID == 0)
                {
                    // A new time rule is numbered here: the rule of the same account and time keeps its number,
                    // otherwise the highest stored number plus one.
                    KNSubTimeRightField rule = (KNSubTimeRightField)record;
                    object old;
                    rule.timeRightID = rights.TryGetValue(key, out old) ? ((KNSubTimeRightField)old).timeRightID
                        : rights.Values.OfType<KNSubTimeRightField>().Select(r => r.timeRightID).DefaultIfEmpty(0).Max() + 1;
                    record = rule;
                }
                if (action == '1') rights.Remove(key); else rights[key] = record;
                Send(() => RtnRight?.Invoke(record));
            }
            return 0;
        }

        public void Dispose()
        {
            if (timer != null) timer.Dispose();
            lock (deliveries)
            {
                disposed = true;
                Monitor.Pulse(deliveries);
            }
        }
    }
}
