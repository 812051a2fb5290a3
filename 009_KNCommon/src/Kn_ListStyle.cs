/*
 * Describes how each column of a list is shown: its position, visibility, width and alignment.
 * Kn_ListStyles keeps these per-column settings together.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;

namespace KN_Common
{
    /// <summary>
    /// 列样式
    /// </summary>
    public class Kn_ListStyle
    {
        //列序号
        public int ColIndex { get; set; }
        //显示顺序
        public int ColShowIndex { get; set; }
        //是否显示
        public bool ColShow { get; set; }
        //列宽
        public int ColWidth { get; set; }
        //对齐
        public HorzAlignment ColTextAlign { get; set; }
    }

    /// <summary>
    /// 列表样式
    /// </summary>
    public class Kn_ListStyles
    {
        private List<Kn_ListStyle> styleLists = new List<Kn_ListStyle>();

        public List<Kn_ListStyle> StyleLists
        {
            get { return styleLists; }
            set { styleLists = value; }
        }

        /// <summary>
        /// 复制列表样式
        /// </summary>
        public Kn_ListStyles Copy()
        {
            // Each entry is rebuilt field by field, so changing the copy's columns leaves the
            // original list and its entries untouched.
            return new Kn_ListStyles()
            {
                StyleLists = styleLists.Select(i => new Kn_ListStyle() { ColIndex = i.ColIndex, ColShowIndex = i.ColShowIndex, ColShow = i.ColShow, ColWidth = i.ColWidth, ColTextAlign = i.ColTextAlign }).ToList()
            };
        }
    }
}
