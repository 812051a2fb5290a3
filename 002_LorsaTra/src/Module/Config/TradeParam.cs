/*
 * Holds trading-window options as strings, which XmlSerializer reads and writes as child elements
 * named after each field. Flag-style options start at "0", MaxOpenOrder at "1000" and
 * DefaultOpenOrder at "1", while the Hook_ entries start empty. XmlSerializer fills a newly
 * constructed object, so any element missing from a file keeps these starting values. Nothing here
 * parses or checks the text, so a value such as "abc" round-trips unchanged, and numbers must be
 * parsed wherever they are used.
 */
using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// Has no XmlRoot attribute, so XmlSerializer names the document element TradeParam rather than
    /// VelrirelConfig, and unlike SystemSetting it carries no Descriptions attribute.
    /// </summary>
    public class TradeParam
    {
        /// <summary>
        /// 下单前弹出确认框
        /// </summary>
        [XmlElement("BeforeOpenOrderAffirm")]
        public string BeforeOpenOrderAffirm = "0";

        /// <summary>
        /// 撤单前弹出确认框
        /// </summary>
        [XmlElement("CancelOrderAffirm")]
        public string CancelOrderAffirm = "0";

        /// <summary>
        /// 双击撤单
        /// </summary>
        [XmlElement("DoubleClickCancelOrder")]
        public string DoubleClickCancelOrder = "0";

        /// <summary>
        /// 改单前弹出确认框
        /// </summary>
        [XmlElement("UpdateOrderAffirm")]
        public string UpdateOrderAffirm = "0";

        /// <summary>
        /// 点击行情下单业务方向
        /// </summary>
        [XmlElement("MarketClickBusinessDirection")]
        public string MarketClickBusinessDirection = "0";

        /// <summary>
        /// 点击行情下单按住CTRL键使用反方向
        /// </summary>
        [XmlElement("MarketClickDownCtrlUseOpposite")]
        public string MarketClickDownCtrlUseOpposite = "0";

        /// <summary>
        /// 点击行情下单开平方向
        /// </summary>
        [XmlElement("MarketClickOffsetDirection")]
        public string MarketClickOffsetDirection = "0";

        /// <summary>
        /// 快速下单指令开平方向
        /// </summary>
        [XmlElement("RapidOpenOrderOffsetDirection")]
        public string RapidOpenOrderOffsetDirection = "0";

        /// <summary>
        /// 快速下单委托确认框
        /// </summary>
        [XmlElement("RapidOpenOrderAffirm")]
        public string RapidOpenOrderAffirm = "0";

        /// <summary>
        /// 快速撤单委托确认框
        /// </summary>
        [XmlElement("RapidCancelOrderAffirm")]
        public string RapidCancelOrderAffirm = "0";

        /// <summary>
        /// 点击行情定位持仓窗口
        /// </summary>
        [XmlElement("MarketClickFocusPosition")]
        public string MarketClickFocusPosition = "0";
        /// <summary>
        /// 委托成功后定位到持仓窗口
        /// </summary>
        [XmlElement("AfterOpenOrderFocusPosition")]
        public string AfterOpenOrderFocusPosition = "0";

        /// <summary>
        /// 委托成功后清空下单窗口数据
        /// </summary>
        [XmlElement("AfterOpenOrderClear")]
        public string AfterOpenOrderClear = "0";

        /// <summary>
        /// 委托成功后重置价格类型
        /// </summary>
        [XmlElement("AfterOpenOrderRestorePriceType")]
        public string AfterOpenOrderRestorePriceType = "0";

        /// <summary>
        /// 交易下单提示
        /// </summary>
        [XmlElement("TradeTip")]
        public string TradeTip = "0";

        /// <summary>
        /// 平台下单提示
        /// </summary>
        [XmlElement("OpenOrderTip")]
        public string OpenOrderTip = "0";

        /// <summary>
        /// 平台撤单提示
        /// </summary>
        [XmlElement("CancelOrderTip")]
        public string CancelOrderTip = "0";

        /// <summary>
        /// 单日下单最大笔数（包括禁止类）
        /// </summary>
        [XmlElement("MaxOpenOrder")]
        public string MaxOpenOrder = "1000";

        /// <summary>
        /// 默认下单手数
        /// </summary>
        [XmlElement("DefaultOpenOrder")]
        public string DefaultOpenOrder = "1";

        /// <summary>
        /// 允许改单 只能改价
        /// </summary>
        [XmlElement("AllowUpdateOrder")]
        public string AllowUpdateOrder = "0";

        /// <summary>
        /// 窗口间下单板联动
        /// </summary>
        [XmlElement("HOrderPlateHedge")]
        public string HOrderPlateHedge = "0";

        /// <summary>
        /// 默认平仓操作数量
        /// </summary>
        [XmlElement("DefaultClosePositionNum")]
        public string DefaultClosePositionNum = "0";

        /// <summary>
        /// 行情双击下单
        /// </summary>
        [XmlElement("MarketDoubleClickOpenOrder")]
        public string MarketDoubleClickOpenOrder = "0";
        /// <summary>
        /// 行情双击下单「委托确认框」
        /// </summary>
        [XmlElement("MarketDoubleClickOpenOrderAffirm")]
        public string MarketDoubleClickOpenOrderAffirm = "0";
        /// <summary>
        /// 行情双击下单业务方向
        /// </summary>
        [XmlElement("MarketDoubleClickOpenOrderBusinessDirection")]
        public string MarketDoubleClickOpenOrderBusinessDirection = "0";
        /// <summary>
        /// 行情双击下单按住CTRL键使用反方向
        /// </summary>
        [XmlElement("MarketDoubleClickOpenOrderDownCtrlUseOpposite")]
        public string MarketDoubleClickOpenOrderDownCtrlUseOpposite = "0";
        /// <summary>
        /// 行情双击下单开平方向
        /// </summary>
        [XmlElement("MarketDoubleClickOpenOrderOffsetDirection")]
        public string MarketDoubleClickOpenOrderOffsetDirection = "0";
        /// <summary>
        /// 一键反手
        /// </summary>
        [XmlElement("RapidOpposite")]
        public string RapidOpposite = "0";
        /// <summary>
        /// 一键反手委托确定框
        /// </summary>
        [XmlElement("RapidOppositeAffirm")]
        public string RapidOppositeAffirm = "0";
        /// <summary>
        /// 一键反手委托价格类型
        /// </summary>
        [XmlElement("RapidOppositePriceType")]
        public string RapidOppositePriceType = "0";
        /// <summary>
        /// 双击持仓下单
        /// </summary>
        [XmlElement("PositionDoubleClickOpenOrder")]
        public string PositionDoubleClickOpenOrder = "0";
        /// <summary>
        /// 双击持仓下单委托确认框
        /// </summary>
        [XmlElement("PositionDoubleClickOpenOrderAffirm")]
        public string PositionDoubleClickOpenOrderAffirm = "0";
        /// <summary>
        /// 双击持仓下单委托价格类型
        /// </summary>
        [XmlElement("PositionDoubleClickOpenOrderPriceType")]
        public string PositionDoubleClickOpenOrderPriceType = "0";

        /// <summary>
        /// Kept as text and starting at "0", like the flag options above it.
        /// </summary>
        [XmlElement("OrderPlatePriceTypeShowMarketPrice")]
        public string OrderPlatePriceTypeShowMarketPrice = "0";

        #region 福汇接口设置

        /// <summary>
        /// The Hook_ fields start as empty strings rather than "0", so a fresh object, or a file
        /// without the element, leaves them empty.
        /// </summary>
        [XmlElement("Hook_BuyPriceOpen")]
        public string Hook_BuyPriceOpen = "";

        [XmlElement("Hook_SellPriceOpen")]
        public string Hook_SellPriceOpen = "";

        [XmlElement("Hook_BuyPriceClose")]
        public string Hook_BuyPriceClose = "";

        [XmlElement("Hook_SellPriceClose")]
        public string Hook_SellPriceClose = "";

        [XmlElement("Hook_LastPriceOpen")]
        public string Hook_LastPriceOpen = "";

        [XmlElement("Hook_LastPriceClose")]
        public string Hook_LastPriceClose = "";

        //3,批量撤单
        [XmlElement("Hook_CancelOrderSelected")]
        public string Hook_CancelOrderSelected = "";

        /// <summary>
        /// One of the four cancel hooks grouped after Hook_CancelOrderSelected; all start empty.
        /// </summary>
        [XmlElement("Hook_CancelOrderAll")]
        public string Hook_CancelOrderAll = "";

        [XmlElement("Hook_CancelOrderFirst")]
        public string Hook_CancelOrderFirst = "";

        [XmlElement("Hook_CancelOrderLast")]
        public string Hook_CancelOrderLast = "";

        /// <summary>
        /// Hook_Open, Hook_Close and Hook_CloseToday, like every hook entry, are stored and copied
        /// as written and are not interpreted anywhere in this class.
        /// </summary>
        [XmlElement("Hook_Open")]
        public string Hook_Open = "";

        [XmlElement("Hook_Close")]
        public string Hook_Close = "";

        [XmlElement("Hook_CloseToday")]
        public string Hook_CloseToday = "";

        [XmlElement("Hook_Buy")]
        public string Hook_Buy = "";

        /// <summary>
        /// Hook_Sell ends the hooks without descriptions; the ones below carry numbered
        /// descriptions and are likewise empty by default.
        /// </summary>
        [XmlElement("Hook_Sell")]
        public string Hook_Sell = "";

        /// <summary>
        /// 参数5
        /// </summary>
        [XmlElement("Hook_NoTradeOrder")]
        public string Hook_NoTradeOrder = "";

        /// <summary>
        /// 参数6
        /// </summary>
        [XmlElement("Hook_Order")]
        public string Hook_Order = "";

        /// <summary>
        /// 参数7
        /// </summary>
        [XmlElement("Hook_Trade")]
        public string Hook_Trade = "";

        /// <summary>
        /// 参数8
        /// </summary>
        [XmlElement("Hook_ParkedOrder")]
        public string Hook_ParkedOrder = "";

        /// <summary>
        /// 参数9
        /// </summary>
        [XmlElement("Hook_Position")]
        public string Hook_Position = "";

        /// <summary>
        /// 参数10
        /// </summary>
        [XmlElement("Hook_Fund")]
        public string Hook_Fund = "";

        /// <summary>
        /// 参数11
        /// </summary>
        [XmlElement("Hook_Instrument")]
        public string Hook_Instrument = "";

        /// <summary>
        /// 参数12
        /// </summary>
        [XmlElement("Hook_TradeTotal")]
        public string Hook_TradeTotal = "";

        /// <summary>
        /// 参数13
        /// </summary>
        [XmlElement("Hook_CombPosition")]
        public string Hook_CombPosition = "";

        /// <summary>
        /// 参数14
        /// </summary>
        [XmlElement("Hook_BuyOpen")]
        public string Hook_BuyOpen = "";

        /// <summary>
        /// 参数15
        /// </summary>
        [XmlElement("Hook_SellOpen")]
        public string Hook_SellOpen = "";

        /// <summary>
        /// 参数16
        /// </summary>
        [XmlElement("Hook_BuyClose")]
        public string Hook_BuyClose = "";

        /// <summary>
        /// 参数17
        /// </summary>
        [XmlElement("Hook_SellClose")]
        public string Hook_SellClose = "";

        /// <summary>
        /// 参数18
        /// </summary>
        [XmlElement("Hook_Cancel")]
        public string Hook_Cancel = "";

        /// <summary>
        /// 参数19
        /// </summary>
        [XmlElement("Hook_Clear")]
        public string Hook_Clear = "";


        #endregion
        #region 
        /// <summary>
        /// 快速下单界面，锁定行情点击和持仓界面点击
        /// </summary>
        [XmlElement("QuickOrderLockPlate")]
        public string QuickOrderLockPlate = "0";

        /// <summary>
        /// Starts at "0" and is kept as text, like the options above it.
        /// </summary>
        [XmlElement("PlaySixSound")]
        public string PlaySixSound = "0";
        #endregion

        /// <summary>
        /// Builds a new TradeParam and assigns every field from this one. Because all fields are
        /// immutable strings, the copy and the original can then be changed independently. A field
        /// added to the class must also be added to this initialiser, or copies will get its
        /// starting value instead.
        /// </summary>
        public TradeParam Copy()
        {
            // Assignments are listed roughly alphabetically rather than in declaration order, with
            // a few Hook_ entries and PlaySixSound at the end, so check both lists when confirming
            // that a field is covered.
            return new TradeParam
                       {
                           AfterOpenOrderClear = AfterOpenOrderClear,
                           AfterOpenOrderFocusPosition = AfterOpenOrderFocusPosition,
                           AfterOpenOrderRestorePriceType = AfterOpenOrderRestorePriceType,
                           AllowUpdateOrder = AllowUpdateOrder,
                           BeforeOpenOrderAffirm = BeforeOpenOrderAffirm,
                           CancelOrderAffirm = CancelOrderAffirm,
                           CancelOrderTip = CancelOrderTip,
                           DefaultClosePositionNum = DefaultClosePositionNum,
                           DefaultOpenOrder = DefaultOpenOrder,
                           DoubleClickCancelOrder = DoubleClickCancelOrder,
                           Hook_Buy = Hook_Buy,
                           Hook_BuyPriceClose = Hook_BuyPriceClose,
                           Hook_BuyPriceOpen = Hook_BuyPriceOpen,
                           Hook_CancelOrderAll = Hook_CancelOrderAll,
                           Hook_CancelOrderFirst = Hook_CancelOrderFirst,
                           Hook_CancelOrderLast = Hook_CancelOrderLast,
                           Hook_CancelOrderSelected = Hook_CancelOrderSelected,
                           Hook_Close = Hook_Close,
                           Hook_CloseToday = Hook_CloseToday,
                           Hook_Fund = Hook_Fund,
                           Hook_Instrument = Hook_Instrument,
                           Hook_LastPriceClose = Hook_LastPriceClose,
                           Hook_LastPriceOpen = Hook_LastPriceOpen,
                           Hook_NoTradeOrder = Hook_NoTradeOrder,
                           Hook_Open = Hook_Open,
                           Hook_Order = Hook_Order,
                           Hook_ParkedOrder = Hook_ParkedOrder,
                           Hook_Position = Hook_Position,
                           Hook_Sell = Hook_Sell,
                           Hook_SellPriceClose = Hook_SellPriceClose,
                           Hook_SellPriceOpen = Hook_SellPriceOpen,
                           Hook_Trade = Hook_Trade,
                           HOrderPlateHedge = HOrderPlateHedge,
                           MarketClickBusinessDirection = MarketClickBusinessDirection,
                           MarketClickDownCtrlUseOpposite = MarketClickDownCtrlUseOpposite,
                           MarketClickFocusPosition = MarketClickFocusPosition,
                           MarketClickOffsetDirection = MarketClickOffsetDirection,
                           MarketDoubleClickOpenOrder = MarketDoubleClickOpenOrder,
                           MarketDoubleClickOpenOrderAffirm = MarketDoubleClickOpenOrderAffirm,
                           MarketDoubleClickOpenOrderBusinessDirection = MarketDoubleClickOpenOrderBusinessDirection,
                           MarketDoubleClickOpenOrderDownCtrlUseOpposite = MarketDoubleClickOpenOrderDownCtrlUseOpposite,
                           MarketDoubleClickOpenOrderOffsetDirection = MarketDoubleClickOpenOrderOffsetDirection,
                           MaxOpenOrder = MaxOpenOrder,
                           OpenOrderTip = OpenOrderTip,
                           OrderPlatePriceTypeShowMarketPrice = OrderPlatePriceTypeShowMarketPrice,
                           PositionDoubleClickOpenOrder = PositionDoubleClickOpenOrder,
                           PositionDoubleClickOpenOrderAffirm = PositionDoubleClickOpenOrderAffirm,
                           PositionDoubleClickOpenOrderPriceType = PositionDoubleClickOpenOrderPriceType,
                           QuickOrderLockPlate = QuickOrderLockPlate,
                           RapidCancelOrderAffirm = RapidCancelOrderAffirm,
                           RapidOpenOrderAffirm = RapidOpenOrderAffirm,
                           RapidOpenOrderOffsetDirection = RapidOpenOrderOffsetDirection,
                           RapidOpposite = RapidOpposite,
                           RapidOppositeAffirm = RapidOppositeAffirm,
                           RapidOppositePriceType = RapidOppositePriceType,
                           TradeTip = TradeTip,
                           UpdateOrderAffirm = UpdateOrderAffirm,
                           Hook_BuyClose = Hook_BuyClose,
                           Hook_TradeTotal = Hook_TradeTotal,
                           Hook_CombPosition = Hook_CombPosition,
                           Hook_SellOpen = Hook_SellOpen,
                           Hook_SellClose = Hook_SellClose,
                           Hook_BuyOpen = Hook_BuyOpen,
                           Hook_Cancel = Hook_Cancel,
                           Hook_Clear = Hook_Clear,
                           PlaySixSound = PlaySixSound
                       };
        }
    }
}
