using System.Xml.Serialization;

namespace IxveVan
{
    /// <summary>
    /// 行情涨跌颜色设置（保存为 &lt;PlugInName&gt;_assist.xml）。颜色为 ARGB 整数的文本，空时由 FuncHelper.getColor 取默认色。
    /// </summary>
    public class MarketDataConfig
    {
        /// <summary>上涨颜色</summary>
        [XmlAttribute]
        public string UpColor = "";

        /// <summary>下跌颜色</summary>
        [XmlAttribute]
        public string DownColor = "";

        /// <summary>变化颜色</summary>
        [XmlAttribute]
        public string ChangeColor = "";

        /// <summary>"0" 变化时文字高亮，"1" 背景高亮</summary>
        [XmlAttribute]
        public string ChangeValue = "0";

        public MarketDataConfig Copy()
        {
            return new MarketDataConfig()
            {
                UpColor = UpColor,
                DownColor = DownColor,
                ChangeColor = ChangeColor,
                ChangeValue = ChangeValue
            };
        }
    }
}
