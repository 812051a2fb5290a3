/*
 * Quote records laid out sequentially with ANSI strings, so the managed field order is the byte
 * layout Marshal uses when CallBack.getOneMarketData copies a quote into unmanaged memory and a
 * plugin reads it back with PtrToStructure.
 */
using System.Runtime.InteropServices;

namespace LorsaTra.Trade
{
    /// <summary>
    /// 深度行情
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CThostFtdcDepthMarketDataField
    {
        /// <summary>
        /// Held inline as a fixed 31-char buffer including the terminating null, so at most 30
        /// chars of an instrument ID come through marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        public double LastPrice;
        public double PreSettlementPrice;
        public double PreClosePrice;
        public double PreOpenInterest;
        public double OpenPrice;
        public double HighestPrice;
        public double LowestPrice;
        public int Volume;
        public double Turnover;
        public double OpenInterest;
        public double ClosePrice;
        public double SettlementPrice;
        public double UpperLimitPrice;
        public double LowerLimitPrice;
        public double BidPrice1;
        public int BidVolume1;
        public double AskPrice1;
        public int AskVolume1;
    }

    /// <summary>
    /// 行情：深度行情加交易所代码。回调的 getOneMarketData 以非托管内存交出，插件用 Marshal.PtrToStructure 读取。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct sMarketField
    {
        /// <summary>
        /// Embedded inline at the start of the layout, so the quote's fields come first and
        /// ExchangeID follows them.
        /// </summary>
        public CThostFtdcDepthMarketDataField marketField;
        /// <summary>
        /// A fixed 9-char inline buffer; at most 8 chars of the exchange code survive marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
    }
}
