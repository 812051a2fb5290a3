using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// 页面设置
    /// </summary>
    [XmlRoot("VelrirelConfig")]
    public class SystemSetting
    {

        /// <summary>
        /// 是否为第一次申报界面锁屏之前交易类型类型(1:报单 2:自成交)
        /// </summary>
        [XmlElement]
        public bool IsFirstDelegation;
        /// <summary>
        /// 是否红色当前警戒
        /// </summary>
        [XmlElement]
        public bool IsRedAlarm;
        /// <summary>
        /// 是否橙色当前警戒
        /// </summary>
        [XmlElement]
        public bool IsOrangeAlarm;
        /// <summary>
        /// 是否黄色当前警戒
        /// </summary>
        [XmlElement]
        public bool IsYellowAlarm;
        /// <summary>
        /// 是否绿色当前警戒
        /// </summary>
        [XmlElement]
        public bool IsGreenAlarm;

        /// <summary>
        /// Builds a member-by-member copy. A field added to this class stays at its default in the
        /// copy unless it is also assigned here.
        /// </summary>
        public SystemSetting copy()
        {
            return new SystemSetting
                {
                    Descriptions = this.Descriptions,
                    LockSystem = this.LockSystem,
                    OutSavePath = this.OutSavePath,
                    IsFirstDelegation = this.IsFirstDelegation,
                    IsRedAlarm =this.IsRedAlarm,
                    IsOrangeAlarm = this.IsOrangeAlarm,
                    IsYellowAlarm =this.IsYellowAlarm,
                    IsGreenAlarm = this.IsGreenAlarm
                };
        }

        /// <summary>
        /// The attribute tags the shared VelrirelConfig root with the kind of settings it holds.
        /// </summary>
        [XmlAttribute]
        public string Descriptions = "SystemSetting";
        [XmlElement]
        public string LockSystem = "";
        [XmlElement]
        public string OutSavePath = "";
    }
}
