using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// Shares the "VelrirelConfig" root name with the other settings classes, so each file is told
    /// apart only by its Descriptions attribute.
    /// </summary>
    [XmlRoot("VelrirelConfig")]
    public class DataLogs
    {
        #region 成员变量
        [XmlAttribute]
        public string Descriptions = "DataLogs";

        [XmlElement]
        public bool IsOpen = false;

        [XmlElement]
        public string SavePath = "";


        [XmlElement]
        public bool IsWriteFunds = false;


        [XmlElement]
        public bool IsWriteStatistics = false;


        [XmlElement]
        public bool IsWritePosition = false;

        /// <summary>
        /// Written as-is; no range is enforced here.
        /// </summary>
        [XmlElement]
        public int TimerInterval = 1;

        #endregion
    }
}
