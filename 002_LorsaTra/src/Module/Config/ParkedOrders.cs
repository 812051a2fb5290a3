/*
 * Stores parked and conditional orders as a flat list that XmlSerializer writes as repeated
 * ParkedOrder elements, each field an attribute. FindExists gives the list position of an order by
 * its numeric ID, so callers can replace or remove it in place. Copy makes a new ParkedOrder for
 * each entry, so an edited copy shares no order objects with the source.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// Parked and conditional orders saved under the shared "VelrirelConfig" root.
    /// </summary>
    [XmlRoot("VelrirelConfig")]
    public class ParkedOrders
    {
        [XmlAttribute]
        public string Descriptions = "ParkedOrder";

        [XmlElement("ParkedOrder")]
        public List<ParkedOrder> poList = new List<ParkedOrder>();

        /// <summary>
        /// Returns the index of the first order whose PO_ID equals id, or -1 when none does or the
        /// list is empty; check for -1 before indexing poList.
        /// </summary>
        public int FindExists(int id) 
        {
            int index = -1;
            for (int iLoop = 0; iLoop < poList.Count; iLoop++)
            {
                if (poList[iLoop].PO_ID == id)
                {
                    index = iLoop;
                    break;
                }
            }
            return index;
        }

        //-------------------------------------------------------------------------------
        public ParkedOrders Copy()
        {
            List<ParkedOrder> orders = new List<ParkedOrder>();
            // Each order is copied field by field, so later edits to the copy's orders do not
            // reach the source.
            foreach (ParkedOrder po in poList)
            {
                orders.Add(po.Copy());
            }

            return new ParkedOrders()
            {
                Descriptions = Descriptions,
                poList = orders
            };
        }
    }

    /// <summary>
    /// One parked or conditional order. The string fields have no initializer and start as null;
    /// XmlSerializer writes no attribute for a null string, so they read back as null too.
    /// </summary>
    public class ParkedOrder
    {
        #region 成员变量
        [XmlAttribute]
        public string PO_UserID;

        [XmlAttribute]
        public string PO_Instrument;

        [XmlAttribute]
        public string PO_CTime;

        [XmlAttribute]
        public string PO_TriggerTime;

        [XmlAttribute]
        public string PO_Time;

        [XmlAttribute]
        public string PO_Exchange;

        /// <summary>
        /// Key matched by FindExists; with duplicate IDs only the first in the list is found.
        /// </summary>
        [XmlAttribute]
        public int PO_ID;//编号

        [XmlAttribute]
        public int PO_Direction;  //买卖 0买 1 卖

        [XmlAttribute]
        public int PO_OffSet;     //开平 0开 1 平 2平今

        [XmlAttribute]
        public int PO_Hedge;      //投机套保 1 投机 2套利 3 套保

        [XmlAttribute]
        public int PO_PriceType; //0限价 1 市价

        [XmlAttribute]
        public int PO_OverPoint; //超价跳点

        [XmlAttribute]
        public int PO_Volume;     //数量

        [XmlAttribute]
        public int PO_CType;      //条件类型 0 触发 1 条件

        [XmlAttribute]
        public int PO_CPriceType; //报单价格触发1 逐笔行情触发 2

        [XmlAttribute]
        public int PO_CContinuous; //连续次数

        [XmlAttribute]
        public int PO_CComparType; //比较类型 0<= 1= 2>=

        [XmlAttribute]
        public int PO_CancelTime;  //撤单时间

        [XmlAttribute]
        public int PO_AgainPoint; //再挂限价重下

        [XmlAttribute]
        public int PO_Status; //条件状态 0 激活 3 失败 8 未触发

        [XmlAttribute]
        public int PO_Type; //预埋

        [XmlAttribute]
        public int PO_CCount;  //触发计数

        [XmlAttribute]
        public double PO_Price;  //报单价格

        [XmlAttribute]
        public double PO_CPrice;  //条件价格


        /// <summary>
        /// These three flags start false and stay false when their attributes are missing on read.
        /// </summary>
        [XmlAttribute]
        public bool PO_EnabledCancel = false;

        [XmlAttribute]
        public bool PO_AgainInsert=false;

        [XmlAttribute]
        public bool PO_EnabledAP = false;

        #endregion

        //-------------------------------------------------------------------------------
        public ParkedOrder Copy()
        {
            // Every field is listed here, so a field added to the class must be added here too or
            // copies will lose its value.
            return new ParkedOrder()
            {
                PO_AgainInsert = PO_AgainInsert,
                PO_AgainPoint = PO_AgainPoint,
                PO_CancelTime = PO_CancelTime,
                PO_CComparType = PO_CComparType,
                PO_CContinuous = PO_CContinuous,
                PO_CPrice = PO_CPrice,
                PO_CPriceType = PO_CPriceType,
                PO_CTime = PO_CTime,
                PO_CType = PO_CType,
                PO_Direction = PO_Direction,
                PO_EnabledAP = PO_EnabledAP,
                PO_EnabledCancel = PO_EnabledCancel,
                PO_Hedge = PO_Hedge,
                PO_ID = PO_ID,
                PO_Instrument = PO_Instrument,
                PO_OffSet = PO_OffSet,
                PO_OverPoint = PO_OverPoint,
                PO_Price = PO_Price,
                PO_PriceType = PO_PriceType,
                PO_Status = PO_Status,
                PO_TriggerTime = PO_TriggerTime,
                PO_UserID = PO_UserID,
                PO_Volume = PO_Volume,
                PO_Type = PO_Type,
                PO_Time=PO_Time,
                PO_CCount=PO_CCount,
                PO_Exchange=PO_Exchange
            };
        }
    }
}
