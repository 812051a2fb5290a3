/*
 * Holds the market-data up, down and change colours as ARGB integers written as text in XML
 * attributes, plus a flag that picks text or background highlighting. Copy returns a separate
 * instance, so edits made to the copy leave the original unchanged.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace IxveVan
{
    /// <summary>
    /// 行情涨跌颜色设置（保存为 &lt;PlugInName&gt;_assist.xml）。颜色为 ARGB 整数的文本，默认即行情表格的默认色（涨红、跌绿、变化白）。
    /// </summary>
    public class MarketDataConfig
    {
        /// <summary>上涨颜色</summary>
        [XmlAttribute]
        public string UpColor = Color.Red.ToArgb().ToString();

        /// <summary>下跌颜色</summary>
        [XmlAttribute]
        public string DownColor = Color.Green.ToArgb().ToString();

        /// <summary>变化颜色</summary>
        [XmlAttribute]
        public string ChangeColor = Color.White.ToArgb().ToString();

        /// <summary>"0" 变化时文字高亮，"1" 背景高亮</summary>
        [XmlAttribute]
        public string ChangeValue = "0";

        /// <summary>
        /// Copies field by field, so any field added later must be listed here too, or the copy
        /// gets its default value.
        /// </summary>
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
