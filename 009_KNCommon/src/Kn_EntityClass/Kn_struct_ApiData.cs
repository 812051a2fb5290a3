/*
 * Fixed-layout records that carry exchange, account, market price, fee, margin, delivery and
 * close-trade data across the native boundary as Ansi byte blocks. Most use Sequential layout with
 * Pack = 1, so fields sit back to back in declaration order with no alignment padding. Each
 * ByValTStr string becomes an inline buffer of exactly SizeConst bytes. Because the native side
 * reads by offset, adding, removing, reordering or resizing any field shifts every later offset.
 * KNFundRiskParamField and KNMCData lack the explicit layout attribute and follow the default
 * marshaling rules instead.
 */
using System;
using System.Runtime.InteropServices;

namespace KN_Common.Kn_EntityClass
{
    #region API数据类

    /// <summary>
    /// Marshaled size is 9 + 61 = 70 bytes, since the two strings are the only fields and Pack = 1
    /// adds no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct KNExchange
    {
        /// <summary>
        /// A ByValTStr buffer includes the terminating null, so at most eight characters survive
        /// marshaling and longer values are cut off.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]         // 长度：9
        public string exchangeID; //交易所代码

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]         // 长度：61
        public string exchangeName; //交易所名称
    };

    /// <summary>
    /// 资金账户
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct KNFundAccount
    {
        /// <summary>
        /// Seventeen bytes hold up to sixteen characters plus the null terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]        // 长度：17
        public string fundAccountID;      //资金账号
    };

    /// <summary>
    /// 资金风控参数表。记录了资金风控参数。在资金风控参数表中被定义的参数才能在账户风险参数表中使用。
    /// </summary>
    public struct KNFundRiskParamField
    {
        /// <summary>
        /// 资金风险参数编号
        /// </summary>
        public Int32 fundRiskParamID;

        /// <summary>
        /// 资金风险参数名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string fundRiskParamName;

        /// <summary>
        /// 资金参数标志
        /// </summary>
        public Char canForFund;

        /// <summary>
        /// 范围参数标志
        /// </summary>
        public Char canForRange;

        /// <summary>
        /// 显示百分比
        /// </summary>
        public Char displayPercent;

        /// <summary>
        /// 描述
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string description;
    };

    /// <summary>
    /// 市场行情结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct KNDepthMarketData
    {
        /// <summary>
        /// The instrument code occupies bytes 0 to 30 and the two prices start at offset 31 with no
        /// alignment gap, giving a 47-byte record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]        // 长度：31
        public string instrumentID; //合约品种代码

        public double preSettlementPrice; //上次结算价
        public double settlementPrice; //本次结算价	
    };

    /// <summary>
    /// 交割手续费结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct KNDeliveryCommission
    {
        /// <summary>
        /// Thirty-one bytes allow a thirty-character instrument code, and the date that follows
        /// starts at offset 31.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]         // 长度：31
        public string instrumentID; //合约品种代码

        /// <summary>
        /// Nine bytes leave eight characters for the date after the null terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]          // 长度：9
        public string deliveryDate; //交收日期

        /// <summary>
        /// Under Pack = 1 the two fee fields begin at offset 40, which is 31 + 9.
        /// </summary>
        public double commissionByVolume; //按手数收交割手续费
        public double commissionByMoney; //按成交金额比例收交割手续费
    };

    /// <summary>
    /// 交割手续费临时结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct KNDeclarationFee
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]         // 长度：17
        public string SubAccount;               //投资者账号

        /// <summary>
        /// Four bytes leave room for a three-character currency code.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]          // 长度：4
        public string CurrencyID;               //币种

        public double DeclarationFee;	        //报单手续费

    };

    /// <summary>
    /// 保证金率结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct KNMargin
    {
        /// <summary>
        /// The record is 99 bytes: strings of 17, 17 and 31 bytes, two one-byte chars and four
        /// eight-byte doubles.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]         // 长度：17
        public string accountID; //投资者代码

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]         // 长度：17
        public string fundAccountID; //资金账户

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]         // 长度：31
        public string instrumentID; //合约品种代码

        /// <summary>
        /// With CharSet.Ansi a char field marshals as a single byte, so this flag takes one byte
        /// rather than two.
        /// </summary>
        public char hedgeFlag;                                       //投机套保标志

        public double longMarginRatioByMoney; //多头保证金率
        public double longMarginRatioByVolume; //多头保证金费
        public double shortMarginRatioByMoney; //空头保证金率
        public double shortMarginRatioByVolume; //空头保证金费
        public char isRelative; //是否相对交易所收取
    };

    /// <summary>
    /// 成交手续费
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct KNCommission
    {
        /// <summary>
        /// It has the same three leading strings as KNMargin (65 bytes), then six doubles and a
        /// one-byte flag, for 114 bytes in total.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]         // 长度：17
        public string accountID; //投资者代码

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]          // 长度：17
        public string fundAccountID; //资金账户

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string productID;             //品种编号，合约编号

        public double openRatioByMoney; //开仓手续费率
        public double openRatioByVolume; //开仓手续费
        public double closeRatioByMoney; //平仓手续费率
        public double closeRatioByVolume; //平仓手续费
        public double closeTodayRatioByMoney; //平今手续费率
        public double closeTodayRatioByVolume; //平今手续费
        public char isRelative; //是否相对交易所收取
    };

    /// <summary>
    /// 交易所手续费
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct KNExchangeCommission
    {
        /// <summary>
        /// Unlike KNCommission it has no account strings or relative flag, so its 40 bytes of
        /// strings are followed directly by six doubles.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]          // 长度：9
        public string exchangeID; //交易所代码

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]         // 长度：31
        public string productID; //品种编号

        public double openRatioByMoney; //开仓手续费率
        public double openRatioByVolume; //开仓手续费
        public double closeRatioByMoney; //平仓手续费率
        public double closeRatioByVolume; //平仓手续费
        public double closeTodayRatioByMoney; //平今手续费率
        public double closeTodayRatioByVolume; //平今手续费
    };

    /// <summary>
    /// 交割明细
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct KNDelivery
    {
        /// <summary>
        /// Totals 181 bytes; volume is a four-byte int between doubles, and with Pack = 1 it adds
        /// no padding before the next double.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]         // 长度：17
        public string subAccount; //投资者账号

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]         // 长度：31
        public string instrumentID; //合约号

        /// <summary>
        /// Both flags are single Ansi bytes.
        /// </summary>
        public char direction; //买卖
        public char hedgeFlag; //投机套保标志

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]         // 长度：21
        public string tradeID; //成交编号

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]          // 长度：9
        public string exchangeID; //交易所代码

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]          // 长度：9
        public string openDate; //开仓日期

        public double positionPrice; //持仓价
        public int volume; //数量
        public double settlementPrice; //结算价
        public double deliveryCommission; //交割手续费
        public double margin; //保证金
        public double deliveryProfitByDate; //逐日盯市交割盈亏
        public double deliveryProfitByTrade; //逐笔对冲交割盈亏

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]         // 长度：31
        public string productID; //品种编号

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]          // 长度：9
        public string deliveryDate; //交割日期
    };

    /// <summary>
    /// Has no StructLayout or MarshalAs attributes, so its strings are ordinary managed references
    /// with no fixed width, unlike the inline buffers of the records above.
    /// </summary>
    public struct KNMCData
    {
        public string account;
        public string ipFlag;
        public char hedegFlag;
        public string subKey;
        public string fundKey;
        public string subProductKey;
        public string fundProductKey;
        public string subInstrumentSpeculate;
        public string subProductSpeculate;
    };

    /// <summary>
    /// Layout of 226 bytes. exchangeID here is 10 bytes, one more than the 9-byte exchange codes in
    /// the other records, so copying between them must not assume equal widths.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct KNCloseDetail
    {
        //投资者账号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]        // 长度：17
        public string subAccountID;

        //合约号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]        // 长度：31
        public string instrumentID;

        //买卖
        public Char direction;

        //投保  1 投机   3 套保
        public Char hedgeFlag;

        //平仓成交 ID
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 23)]        // 长度：23
        public string closeTradeID;

        //开仓成交 ID
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]        // 长度：21
        public string tradeID;

        //交易所 ID[1-crude 2-上金所 3-生猪   4-上期所 5-大商所 6-郑商所 7-中金  8-NUL]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]        // 长度：10
        public string exchangeID;

        //报单编号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 23)]        // 长度：23
        public string orderSysID;

        //成交日期
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]        // 长度：9
        public string tradeDate;

        //成交时间
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]        // 长度：9
        public string tradeTime;

        //开仓价
        public Double openPrice;

        //平仓价
        public Double closePrice;

        //成交数量 
        public Double volume;

        //开平标志
        public Char offsetFlag;

        //平仓盈亏
        public Double closeProfitByDate;

        //平仓手续费
        public Double commission;

        //交易日
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]        // 长度：9
        public string tradingDay;

        //品种编号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]        // 长度：31
        public string productID;
    };

    #endregion
}
