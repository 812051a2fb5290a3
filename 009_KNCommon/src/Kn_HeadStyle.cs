/*
 * Holds the fonts, colours, alignment and grid switch used to draw a grid header and its rows, all
 * read by Init from one semicolon-separated style string. The constructor runs Init on a fixed
 * default string, so a new instance is fully set before any other string is applied. Copy gives an
 * independent duplicate.
 */
using System;
using System.Drawing;
using DevExpress.Utils;

namespace KN_Common
{
    /// <summary>
    /// 表头样式
    /// </summary>
    public class Kn_HeadStyle
    {
        //标题字体
        public string TitleFont { get; set; }
        public int TitleSize { get; set; }
        public Color TitleColor { get; set; }
        public Color TitleBackColor { get; set; }
        //内容字体
        public string ContentFont { get; set; }
        public int ContentSize { get; set; }
        public Color ContentFontColor { get; set; }
        public Color ContentBackColor { get; set; }
        //奇偶行、网格
        public Color OddColor { get; set; }
        public Color EvenColor { get; set; }
        public Color GridColor { get; set; }
        public bool ShowGrid { get; set; }
        //对齐（标题与内容）
        public HorzAlignment ContentStyle { get; set; }

        public Kn_HeadStyle()
        {
            Init("微软雅黑;9;3;-16777216;-1;微软雅黑;9;1;-16777216;-1;-1;-1;-4144960;True");
        }

        /// <summary>
        /// 由样式串初始化：标题字体;字号;对齐;字色;背景;内容字体;字号;对齐;字色;背景;奇行;偶行;网格色;显示网格
        /// 对齐：0 Default，1 Center，2 Far，3 Near
        /// </summary>
        public void Init(string style)
        {
            // The string needs at least 14 fields. A shorter string, a non-numeric size or colour,
            // or a last field that is not True or False makes this throw, leaving the fields
            // parsed so far already set.
            string[] s = style.Split(';');
            TitleFont = s[0];
            TitleSize = Convert.ToInt32(s[1]);
            // Each colour field is one signed integer with alpha, red, green and blue packed
            // together, as Color.FromArgb(int) expects.
            TitleColor = Color.FromArgb(Convert.ToInt32(s[3]));
            TitleBackColor = Color.FromArgb(Convert.ToInt32(s[4]));
            ContentFont = s[5];
            ContentSize = Convert.ToInt32(s[6]);
            ContentStyle = GetAlign(s[7]);
            ContentFontColor = Color.FromArgb(Convert.ToInt32(s[8]));
            ContentBackColor = Color.FromArgb(Convert.ToInt32(s[9]));
            OddColor = Color.FromArgb(Convert.ToInt32(s[10]));
            EvenColor = Color.FromArgb(Convert.ToInt32(s[11]));
            GridColor = Color.FromArgb(Convert.ToInt32(s[12]));
            ShowGrid = Convert.ToBoolean(s[13]);
        }

        private static HorzAlignment GetAlign(string code)
        {
            switch (code)
            {
                case "1":
                    return HorzAlignment.Center;
                case "2":
                    return HorzAlignment.Far;
                case "3":
                    return HorzAlignment.Near;
                // Any other code, including an empty one, falls back to Default.
                default:
                    return HorzAlignment.Default;
            }
        }

        /// <summary>
        /// 复制表头样式
        /// </summary>
        public Kn_HeadStyle Copy()
        {
            // A shallow copy suffices because every member is a string or a value type.
            return (Kn_HeadStyle)MemberwiseClone();
        }
    }
}
