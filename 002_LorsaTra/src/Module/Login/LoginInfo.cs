/*
 * Holds login and broker data: Brokers, Lines and AttrAddress map a broker list for XmlSerializer,
 * where each broker carries repeated Line elements and each line carries repeated Market and Trade
 * elements with an Address attribute, while MainAccountInfo and Monitor hold a main account and
 * the accounts watched under it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

namespace LorsaTra.Module.Login
{
    public class Brokers
    {
        [XmlAttribute]
        public string Name = "";

        [XmlAttribute]
        public string Id = "";

        [XmlAttribute]
        public string IsMasterSeat = "";

        [XmlAttribute]
        public string AddrType = "";

        [XmlAttribute]
        public string Monitoring = "";

        [XmlAttribute]
        public string APIType = "";

        /// <summary>
        /// XmlElement on the list writes each line as a Line element directly inside the broker,
        /// with no wrapping element around the list.
        /// </summary>
        [XmlElement("Line")]
        public List<Lines> lines = new List<Lines>();
    }

    public class Lines
    {
        [XmlAttribute]
        public string Name = "";

        [XmlAttribute]
        public string ID = "";

        /// <summary>
        /// Market and Trade addresses are two separate repeated elements with the same AttrAddress
        /// shape.
        /// </summary>
        [XmlElement("Market")]
        public List<AttrAddress> Markets = new List<AttrAddress>();

        [XmlElement("Trade")]
        public List<AttrAddress> Trades = new List<AttrAddress>();
    }

    public class AttrAddress
    {
        [XmlAttribute]
        public string Address = "";
    }

    public class MainAccountInfo
    {
        public int LoginProduct;
        public string MainAccount
        {
            get;
            set;
        }
        public object[] MainAccountAttr
        {
            get;
            set;
        }
        public string MainPassword
        {
            get;
            set;
        }
        public List<Monitor> AccountMonitor = new List<Monitor>();
    }

    [Serializable]
    public class Monitor
    {
        [XmlAttribute]
        public string Account = "";         //监控账户

        /// <summary>
        /// XmlIgnore keeps AccountName out of the XML, so it is empty after loading.
        /// </summary>
        [XmlIgnore]
        public string AccountName = "";

        public string BrokerName = "";
        public string BrokerID = "";
        //正式版支持的账户模式
        public string AddrType = "1";       //账户模式  1 模拟   2 真实   目前只支持这两种

        public string APIType = "1";       //需要的api类型（行情或交易） 1交易  2行情

        public string LineID = "";

        public string IsMonitor = "";
        public string IPAuthen = "";
        public string Password = "";    
    }
}
