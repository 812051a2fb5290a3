/*
 * Holds loss and profit settings in shapes XmlSerializer can read and write under the shared
 * VelrirelConfig root. LossProfits is a keyed list of LossProfit entries, each carrying dated
 * LPDetail conditions, and LossProfitConfigs is a keyed list of flat LossProfitConfig entries.
 * Lookups are linear scans on the Key string. SetValue swaps in a new entry for a key but never
 * adds one. Every Copy builds fresh lists and objects down to the details, so a copy can be edited
 * without touching the original.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// 止损止盈
    /// </summary>
    [XmlRoot("VelrirelConfig")]
    public class LossProfits
    {

        /// <summary>
        /// The attribute tags the shared VelrirelConfig root with the kind of settings it holds.
        /// </summary>
        [XmlAttribute]
        public string Descriptions = "LossProfit";

        /// <summary>
        /// 止损止盈列表
        /// </summary>
        [XmlElement("LossProfit")]
        public List<LossProfit> LpList = new List<LossProfit>();

        /// <summary>
        /// Returns the first entry whose Key equals key exactly (ordinal, case-sensitive), or null
        /// when none matches; a later entry with the same key is never returned.
        /// </summary>
        public LossProfit this[string key]
        {
            get
            {
                bool flag = false;
                int index = 0;
                for (int i = 0; i < LpList.Count; i++)
                {
                    if (LpList[i].Key == key)
                    {
                        flag = true;
                        index = i;
                        break;
                    }
                }
                if (flag)
                {
                    return LpList[index];
                }
                return null;
            }
        }

        /// <summary>
        /// Replaces every entry with the given key, not just the first, and adds nothing when the
        /// key is absent. With keys A, B, A, SetValue("A", x) leaves x, B, x, both slots holding
        /// the same object.
        /// </summary>
        public void SetValue(string key, LossProfit lp)
        {
            for (int i = 0; i < LpList.Count; i++)
            {
                if (LpList[i].Key == key)
                {
                    LpList[i] = lp;
                }
            }
        }

        /// <summary>
        /// Deep copy: each LossProfit goes through its own Copy, so the new list shares no entries
        /// with this one.
        /// </summary>
        public LossProfits Copy()
        {
            List<LossProfit> ilist = new List<LossProfit>();
            LpList.ForEach(i => { ilist.Add(i.Copy()); });
            return new LossProfits { LpList = ilist, Descriptions = Descriptions };
        }
    }
    /// <summary>
    /// 某一合约止损止盈配置
    /// </summary>
    public class LossProfit
    {
        [XmlAttribute]
        public string Key = "";
        [XmlAttribute]
        public string Instrument = "";
        [XmlAttribute]
        public string Direction = "";
        [XmlAttribute]
        public string HedgeFlag = "";

        /// <summary>
        /// [NonSerialized] only affects runtime formatters; XmlSerializer still writes this public
        /// field, as a child element because it has no XmlAttribute.
        /// </summary>
        [NonSerialized]
        public int Status;

        [XmlElement("Detail")]
        public List<LPDetail> lpDetails = new List<LPDetail>();

        /// <summary>
        /// Sets KeyTrigger on every detail with that date; with no match nothing changes.
        /// </summary>
        public void SetValue(string date, string keyTrigger)
        {
            for (int i = 0; i < lpDetails.Count; i++)
            {
                if (lpDetails[i].Date == date)
                {
                    lpDetails[i].KeyTrigger = keyTrigger;
                }
            }
        }

        /// <summary>
        /// The scan never stops early, so when several details share a date the last one is
        /// returned; null when none match.
        /// </summary>
        public LPDetail FindByDate(string date)
        {
            LPDetail lpDetail = null;
            for (int i = 0; i < lpDetails.Count; i++)
            {
                if (lpDetails[i].Date == date)
                {
                    lpDetail = lpDetails[i];
                }
            }
            return lpDetail;
        }

        /// <summary>
        /// Removes only the last detail with the date: for dates D1, D2, D1 the entry at index 2
        /// goes and the first D1 stays; no match leaves the list as is.
        /// </summary>
        public void RemoveByDate(string date)
        {
            int select = -1;
            for (int i = 0; i < lpDetails.Count; i++)
            {
                if (lpDetails[i].Date == date)
                {
                    select = i;
                }
            }
            if (select != -1)
            {
                lpDetails.RemoveAt(select);
            }
        }

        /// <summary>
        /// Copies Status along with the serialised fields, and copies each detail, so edits to the
        /// copy's details do not reach this object.
        /// </summary>
        public LossProfit Copy()
        {
            List<LPDetail> detailTemp = new List<LPDetail>();
            lpDetails.ForEach(i => { detailTemp.Add(i.Copy()); });
            return new LossProfit { lpDetails = detailTemp, Key = Key, Instrument = Instrument, Direction = Direction, HedgeFlag = HedgeFlag, Status = Status };
        }
    }
    /// <summary>
    /// One condition of a LossProfit; Date is the field its owner uses to find, update or remove
    /// it.
    /// </summary>
    public class LPDetail//条件
    {
        [XmlAttribute]
        public string Date = "";
        [XmlAttribute]
        public int Volume;
        [XmlAttribute]
        public int ValidType;

        [XmlAttribute]
        public int ID;

        [XmlAttribute]
        public double Loss;
        [XmlAttribute]
        public double Profit;
        [XmlAttribute]
        public double LossPoint;

        /// <summary>
        /// Like Status on LossProfit, the attribute does not stop XmlSerializer from writing this
        /// field, and Copy carries it over too.
        /// </summary>
        [NonSerialized]
        public string KeyTrigger = "";

        public LPDetail Copy()
        {
            return new LPDetail { Date = Date, Volume = Volume, ValidType = ValidType, ID = ID, Loss = Loss, Profit = Profit, LossPoint = LossPoint, KeyTrigger = KeyTrigger };
        }
    }


    /// <summary>
    /// 止损止盈运行优先级参数配置（运行优先级参数）
    /// </summary>
    [XmlRoot("VelrirelConfig")]
    public class LossProfitConfigs
    {       
        /// <summary>
        /// Tags the shared root; a LossProfits document carries "LossProfit" here instead.
        /// </summary>
        [XmlAttribute]
        public string Descriptions = "LossProfitConfig";

        /// <summary>
        /// 止损止盈优先级参数配置列表
        /// </summary>
        [XmlElement("LossProfitConfig")]
        public List<LossProfitConfig> LpList = new List<LossProfitConfig>();

        /// <summary>
        /// Same lookup rule as LossProfits: first exact Key match, otherwise null.
        /// </summary>
        public LossProfitConfig this[string key]
        {
            get
            {
                bool flag = false;
                int index = 0;
                for (int i = 0; i < LpList.Count; i++)
                {
                    if (LpList[i].Key == key)
                    {
                        flag = true;
                        index = i;
                        break;
                    }
                }
                if (flag)
                {
                    return LpList[index];
                }
                return null;
            }
        }

        /// <summary>
        /// Overwrites every slot with a matching key and never appends.
        /// </summary>
        public void SetValue(string key, LossProfitConfig lp)
        {
            for (int i = 0; i < LpList.Count; i++)
            {
                if (LpList[i].Key == key)
                {
                    LpList[i] = lp;
                }
            }
        }

        /// <summary>
        /// Each LossProfitConfig holds only strings and ints, so its member-wise Copy makes the new
        /// list fully independent.
        /// </summary>
        public LossProfitConfigs Copy()
        {
            List<LossProfitConfig> ilist = new List<LossProfitConfig>();
            LpList.ForEach(i => { ilist.Add(i.Copy()); });
            return new LossProfitConfigs { LpList = ilist, Descriptions = Descriptions };
        }
    }
    /// <summary>
    /// 某一合约止损止盈运行优先级参数配置
    /// </summary>
    public class LossProfitConfig
    {
        [XmlAttribute]
        public string Key = "";
        [XmlAttribute]
        public string Instrument = "";
        [XmlAttribute]
        public string Direction = "";
        [XmlAttribute]
        public string HedgeFlag = "";
        /// <summary>
        /// Unlike Status on LossProfit, this one is written as an XML attribute.
        /// </summary>
        [XmlAttribute]
        public int Status;

        //条件
        [XmlAttribute]
        public int Loss;
        /// <summary>
        /// Loss and Profit are whole numbers here, while LPDetail keeps them as doubles.
        /// </summary>
        [XmlAttribute]
        public int Profit;
        public LossProfitConfig Copy()
        {
            return new LossProfitConfig
                {
                    Key = Key,
                    Instrument = Instrument,
                    Direction = Direction,
                    HedgeFlag = HedgeFlag,
                    Status = Status,
                    Loss = Loss,
                    Profit = Profit
                };
        }
    }
}
