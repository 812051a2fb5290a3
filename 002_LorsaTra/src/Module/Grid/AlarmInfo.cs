/*
 * Holds one alarm record as text and flag fields behind plain property wrappers, and AlarmInfos
 * gathers such records in one list. When written with XmlSerializer, the properties marked
 * XmlAttribute become attributes and the unmarked ones (A_Time, A_Content, A_Judge, A_Column)
 * become child elements.
 */
using System.Collections.Generic;

namespace LorsaTra.Module.Grid
{
    public class AlarmInfo
    {
        string a_PlugInName;
        [System.Xml.Serialization.XmlAttribute]
        public string A_PlugInName
        {
            get { return a_PlugInName; }
            set { a_PlugInName = value; }
        }


        string a_Mark;
        [System.Xml.Serialization.XmlAttribute]
        public string A_Mark
        {
            get { return a_Mark; }
            set { a_Mark = value; }
        }
        string a_Level;
        [System.Xml.Serialization.XmlAttribute]
        public string A_Level
        {
            get { return a_Level; }
            set { a_Level = value; }
        }
        string a_Time;
        public string A_Time
        {
            get { return a_Time; }
            set { a_Time = value; }
        }
        string a_Account;
        [System.Xml.Serialization.XmlAttribute]
        public string A_Account
        {
            get { return a_Account; }
            set { a_Account = value; }
        }
        string a_Content;
        public string A_Content
        {
            get { return a_Content; }
            set { a_Content = value; }
        }
        bool a_EnabledSound;
        [System.Xml.Serialization.XmlAttribute]
        public bool A_EnabledSound
        {
            get { return a_EnabledSound; }
            set { a_EnabledSound = value; }
        }
        /// <summary>
        /// 是否判断
        /// </summary>
        bool a_Judge = true;
        /// <summary>
        /// Starts as true through the backing field's initializer, so a record read from XML
        /// without this element keeps true.
        /// </summary>
        public bool A_Judge
        {
            get { return a_Judge; }
            set { a_Judge = value; }
        }

        string a_Column;

        public string A_Column
        {
            get { return a_Column; }
            set { a_Column = value; }
        }
    }
    public class AlarmInfos
    {
        /// <summary>
        /// Created empty with the holder, so records can be added without a null check;
        /// XmlSerializer writes it as a ToDayAlarmInfo element holding one AlarmInfo element per
        /// record.
        /// </summary>
        public List<AlarmInfo> ToDayAlarmInfo = new List<AlarmInfo>();
    }
}
