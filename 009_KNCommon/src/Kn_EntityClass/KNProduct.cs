using System.Runtime.InteropServices;
using System;

namespace KN_Common.Kn_EntityClass
{
    /// <summary>
    /// 产品TKNProduct
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct KNProduct
    {
        /// <summary>
        /// productID
        /// 产品代码	MaxSize = 31
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string productID;

        /// <summary>
        /// productName
        /// 产品名称	MaxSize =21
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string productName;

        /// <summary>
        /// exchangeID
        /// 交易所代码	MaxSize = 9
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string exchangeID;

        /// <summary>
        /// productClass
        /// 产品类型	请参看字典productClass
        /// </summary>
        public Char ProductClass;

        /// <summary>
        /// volumeMultiple
        /// 合约数量乘数	
        /// </summary>
        public int VolumeMultiple;

        /// <summary>
        /// priceTick
        /// 最小变动价位	
        /// </summary>
        public double PriceTick;

        /// <summary>
        /// maxMarketOrderVolume
        /// 市价单最大下单量	
        /// </summary>
        public int MaxMarketOrderVolume;

        /// <summary>
        /// minMarketOrderVolume
        /// 市价单最小下单量	
        /// </summary>
        public int MinMarketOrderVolume;

        /// <summary>
        /// maxLimitOrderVolume
        /// 限价单最大下单量	
        /// </summary>
        public int MaxLimitOrderVolume;

        /// <summary>
        /// minLimitOrderVolume
        /// 限价单最小下单量	
        /// </summary>
        public int MinLimitOrderVolume;

        /// <summary>
        /// positionType
        /// 持仓类型	请参看字典PositionType
        /// </summary>
        public Char PositionType;

        /// <summary>
        /// positionDateType
        /// 持仓日期类型	请参看字典PositionDateType
        /// </summary>
        public Char PositionDateType;

        /// <summary>
        /// closeDealType
        /// 平仓处理类型	请参看字典CloseDealType
        /// </summary>
        public Char CloseDealType;

        /// <summary>
        /// tradeCurrencyID
        /// 币种	MaxSize = 4
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string TradeCurrencyID;

        /// <summary>
        /// mortgageFundUseRange
        /// 质押资金可用范围	请参看字典MortgageFundUseRange
        /// </summary>
        public Char MortgageFundUseRange;

        /// <summary>
        /// exchangeProductID
        /// 交易所产品代码	MaxSize = 31
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string ExchangeProductID;

        /// <summary>
        /// UnderlyingMultiple
        /// 基础商品倍数
        /// </summary>
        public double UnderlyingMultiple;
    }
}
