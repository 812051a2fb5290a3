/*
 * Holds profit and loss conditions per instrument together with the settings that govern them.
 * ProfitConditions is a list that XmlSerializer writes as repeated ProfitCondition elements, found
 * by group name or by instrument ID. Each ProfitCondition mixes saved attribute values with
 * runtime fields marked XmlIgnore, which are never written and go back to their initial values on
 * load. ProfitConfig is a separate flat set of elements. Every Copy method creates new objects
 * with all fields, runtime ones included, so a copy carries live state as well as saved values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// Has no XmlRoot, so XmlSerializer names the root element ProfitConditions after the class,
    /// not VelrirelConfig.
    /// </summary>
    public class ProfitConditions
    {
        [XmlAttribute]
        public string Descriptions = "ProfitCondition";

        [XmlElement("ProfitCondition")]
        public List<ProfitCondition> IGs = new List<ProfitCondition>();

        /// <summary>
        /// Exact match on GroupName; the first condition wins and null means none.
        /// </summary>
        public ProfitCondition this[string groupName]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < IGs.Count; iLoop++)
                {
                    if (IGs[iLoop].GroupName == groupName)
                    {
                        exists = true;
                        position = iLoop;
                        break;
                    }
                }
                if (exists == true)
                {
                    return IGs[position];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Compares the number's decimal text with InstrumentID, not with GroupName; 42 finds a
        /// condition whose InstrumentID is "42".
        /// </summary>
        public ProfitCondition this[int groupID]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < IGs.Count; iLoop++)
                {
                    if (IGs[iLoop].InstrumentID == groupID.ToString())
                    {
                        exists = true;
                        position = iLoop;
                        break;
                    }
                }
                if (exists == true)
                {
                    return IGs[position];
                }
                else
                {
                    return null;
                }
            }
        }

        //-------------------------------------------------------------------------------
        public ProfitConditions Copy()
        {
            List<ProfitCondition> iGroups = new List<ProfitCondition>();

            IGs.ForEach(i =>
            {
                iGroups.Add(i.Copy());
            });

            return new ProfitConditions()
            {
                IGs = iGroups,
                Descriptions = Descriptions,
            };
        }
    }

    /// <summary>
    /// One condition. The attribute fields are what gets saved; the fields marked NonSerialized and
    /// XmlIgnore hold runtime state that XmlSerializer skips.
    /// </summary>
    public class ProfitCondition
    {
        [XmlAttribute]
        public string UserID = "";

        [XmlAttribute]
        public string InstrumentID = "";

        [XmlAttribute]
        public string GroupName = "";

        [XmlAttribute]
        public string TimeStr = "";

        [XmlAttribute]
        public string Direction = "";

        [XmlAttribute]
        public string HedgeFlag = "";

        [XmlAttribute]
        public string ValidFlag = "";

        /// <summary>
        /// Prices default to 0 and are read as doubles, so an attribute value that is not a valid
        /// number makes deserialization throw.
        /// </summary>
        [XmlAttribute]
        public double LossPrice = 0;

        [XmlAttribute]
        public double FloatLossPrice = 0;

        [XmlAttribute]
        public double ProfitPrice = 0;

        [XmlAttribute]
        public double BasePrice = 0;

        [XmlAttribute]
        public double NewOutPrice = 0;

        [XmlAttribute]
        public int Volume = 0;

        /// <summary>
        /// Counters and the trigger time live in memory only; after loading from XML they start
        /// again from their initializers.
        /// </summary>
        [NonSerialized, XmlIgnore]
        public int ContinuousLossCount = 0;

        /// <summary>
        /// Starts at 1, not 0 like the loss counter, and is 1 again after every load.
        /// </summary>
        [NonSerialized, XmlIgnore]
        public int ContinuousProfitCount = 1;

        //条件单触发的时间
        [NonSerialized, XmlIgnore]
        public int TriggerTime = 0;

        //自动挂止赢止损单报单编号
        [NonSerialized, XmlIgnore]
        public string OrderKey = string.Empty;

        //自动挂止赢止损单报单编号
        [NonSerialized, XmlIgnore]
        public string OrderSysID = string.Empty;

        //自动挂止赢止损单交易所代码
        [NonSerialized, XmlIgnore]
        public string ExchangeID = string.Empty;

        //自动挂止赢止损单报单编号_今
        [NonSerialized, XmlIgnore]
        public string OrderKeyToday = string.Empty;

        //自动挂止赢止损单报单编号_今
        [NonSerialized, XmlIgnore]
        public string OrderSysIDToday = string.Empty;

        //自动挂止赢止损单交易所代码_今
        [NonSerialized, XmlIgnore]
        public string ExchangeIDToday = string.Empty;

        //今仓平仓手数
        [NonSerialized, XmlIgnore]
        public int CloseTodayVolume = 0;

        //非今仓平仓手数
        [NonSerialized, XmlIgnore]
        public int CloseVolume = 0;

        /// <summary>
        /// Runtime flags; both are false after loading.
        /// </summary>
        [NonSerialized, XmlIgnore]
        public bool IsTrigger = false;

        [NonSerialized, XmlIgnore]
        public bool Status = false;

        /// <summary>
        /// Runtime only and without an initializer, so it is 0 after loading until something sets
        /// it.
        /// </summary>
        [NonSerialized, XmlIgnore]
        public double PriceTick;

        //-------------------------------------------------------------------------------
        public ProfitCondition Copy()
        {
            // Runtime fields are copied too, so a copy keeps its order keys, counters and trigger
            // state, which a save to XML and reload would reset.
            return new ProfitCondition()
            {
                InstrumentID = InstrumentID,
                GroupName = GroupName,
                Direction = Direction,
                HedgeFlag = HedgeFlag,
                LossPrice = LossPrice,
                FloatLossPrice = FloatLossPrice,
                ProfitPrice = ProfitPrice,
                Volume = Volume,
                ValidFlag = ValidFlag,
                BasePrice = BasePrice,
                OrderKey = OrderKey,
                ContinuousProfitCount = ContinuousProfitCount,
                ContinuousLossCount = ContinuousLossCount,
                TriggerTime = TriggerTime,
                OrderSysID = OrderSysID,
                ExchangeID = ExchangeID,
                IsTrigger = IsTrigger,
                OrderKeyToday = OrderKeyToday,
                ExchangeIDToday = ExchangeIDToday,
                OrderSysIDToday = OrderSysIDToday,
                CloseTodayVolume = CloseTodayVolume,
                CloseVolume = CloseVolume,
                UserID = UserID,
                TimeStr = TimeStr,
                Status = Status,
                NewOutPrice = NewOutPrice,
                PriceTick = PriceTick
            };
        }
    }

    /// <summary>
    /// Flat settings written as one child element per field, with no list or lookup; with no
    /// XmlRoot, the root element is named ProfitConfig.
    /// </summary>
    public class ProfitConfig
    {
        [XmlElement("ContinuousCountLoss")]
        public int ContinuousCountLoss;

        [XmlElement("ContinuousCountProfit")]
        public int ContinuousCountProfit;

        [XmlElement("TriggerIndicatorLoss")]
        public int TriggerIndicatorLoss;

        [XmlElement("TriggerIndicatorProfit")]
        public int TriggerIndicatorProfit;

        [XmlElement("OrderPriceLoss")]
        public int OrderPriceLoss;

        [XmlElement("OrderPriceProfit")]
        public int OrderPriceProfit;

        [XmlElement("BuyAdjust")]
        public bool BuyAdjust;

        [XmlElement("SellAdjust")]
        public bool SellAdjust;

        [XmlElement("BuyAdjustPoint")]
        public int BuyAdjustPoint;

        [XmlElement("SellAdjustPoint")]
        public int SellAdjustPoint;

        /// <summary>
        /// The send flags start false; their second counts have no initializer and start at 0.
        /// </summary>
        [XmlElement("CancelSendOrder")]
        public bool CancelSendOrder = false;

        [XmlElement("InsertSendOrder")]
        public bool InsertSendOrder = false;

        [XmlElement("CancelSendOrderSec")]
        public int CancelSendOrderSec;

        [XmlElement("InsertSendOrderSec")]
        public int InsertSendOrderSec;

        /// <summary>
        /// Starts at 0 and stays 0 when the element is missing on read.
        /// </summary>
        [XmlElement("DefaultValidFlag")]
        public int DefaultValidFlag = 0;

        //-------------------------------------------------------------------------------
        public ProfitConfig Copy()
        {
            // Lists all fifteen fields, so a field added to the class needs adding here too or
            // copies will lose its value.
            return new ProfitConfig()
            {
                ContinuousCountLoss = ContinuousCountLoss,
                ContinuousCountProfit = ContinuousCountProfit,
                TriggerIndicatorLoss = TriggerIndicatorLoss,
                TriggerIndicatorProfit = TriggerIndicatorProfit,
                OrderPriceLoss = OrderPriceLoss,
                OrderPriceProfit = OrderPriceProfit,
                BuyAdjust = BuyAdjust,
                SellAdjust = SellAdjust,
                BuyAdjustPoint = BuyAdjustPoint,
                SellAdjustPoint = SellAdjustPoint,
                CancelSendOrder = CancelSendOrder,
                InsertSendOrder = InsertSendOrder,
                CancelSendOrderSec = CancelSendOrderSec,
                InsertSendOrderSec = InsertSendOrderSec,
                DefaultValidFlag = DefaultValidFlag
            };
        }
    }
}
