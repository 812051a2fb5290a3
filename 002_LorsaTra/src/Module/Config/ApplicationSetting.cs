using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// 应用设置
    /// </summary>
    [XmlRoot("ApplicationSetting")]
    public class ApplicationSetting
    {
        /// <summary>
        /// Root name here is "ApplicationSetting", unlike the other classes that use
        /// "VelrirelConfig".
        /// </summary>
        [XmlAttribute]
        public string Descriptions = "ApplicationSetting";

        [XmlElement]
        public bool IsOpen = false;

        /// <summary>
        /// Timeout and LogLevel default to 0. No range is checked in this class.
        /// </summary>
        [XmlElement]
        public int Timeout = 0;

        [XmlElement]
        public int LogLevel = 0;

        [XmlElement]
        public bool EnabledCancelOrder = false;

        [XmlElement]
        public bool EnabledClearance = false;

        [XmlElement]
        public bool EnabledOldLog = false;

        [XmlElement]
        public int DefaultPalet = 0;

    }

}
