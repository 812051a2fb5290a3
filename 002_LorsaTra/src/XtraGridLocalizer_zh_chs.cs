/*
 * Supplies Simplified Chinese text for the DevExpress grid by overriding GridLocalizer.
 * GetLocalizedString casts the requested GridStringId to its integer value and returns a fixed
 * string for each listed value. Any value not listed, including the gap at 115 and 116 and
 * everything above 178, falls through to the base localizer. Composite-format placeholders such as
 * {0} stay in the strings to be filled in later, and a letter after & marks a keyboard mnemonic.
 */
using DevExpress.XtraGrid.Localization;

namespace LorsaTra
{
    /// <summary>
    /// DevExpress.XtraGrid中文本地化
    /// </summary>
    public class XtraGridLocalizer_zh_chs : GridLocalizer
    {
        public override string Language
        {
            // Reads the shared static DevExpressLocalizerHelper.Language, so reassigning that
            // field changes what this localizer reports.
            get { return DevExpressLocalizerHelper.Language; }
        }
        public override string GetLocalizedString(GridStringId id)
        {
            // Cases are keyed on the numeric value of each enum member, not its name, so these
            // numbers must line up with the GridStringId values of the grid library in use.
            switch ((int)id)
            {
                case 0:
                    // {0} is the single placeholder; with "a.xml" the text becomes 文件a.xml找不到.
                    return "文件{0}找不到";
                case 1:
                    return " 要修正当前值吗?";
                case 2:
                    return "自定义";
                case 3:
                    return "列";
                case 4:
                    return "带宽";
                case 5:
                    return "自定义";
                case 6:
                    // Parenthesised labels such as (全部) and (空白) are list entries, not prompts.
                    return "(全部)";
                case 7:
                    return "(自定义)";
                case 8:
                    return "(空白)";
                case 9:
                    return "(无空白)";
                case 10:
                    return "用户自定义自动过滤器";
                case 11:
                    return "显示符合下列条件的行:";
                case 12:
                    // &A and &O give 与 and 或 the Alt-key mnemonics A and O.
                    return "与(&A)";
                case 13:
                    return "或(&O)";
                case 14:
                    return "确定(&O)";
                case 15:
                    return "清除过滤器(&L)";
                case 16:
                    return "字段";
                case 17:
                    return "取消(&C)";
                case 18:
                    return "(输入一个值)";
                case 19:
                    return "(选择一个操作)";
                case 20:
                    // The '#' stays between the two wildcard hints, _ for one character and % for
                    // any characters; keep it when editing the text.
                    return "用 _ 替代一个单字符#用 % 替代其他任何类型的字符";
                case 21:
                    return "错误";
                case 22:
                    return "和";
                case 23:
                    return "最小值";
                case 24:
                    return "最大值";
                case 25:
                    return "计数";
                case 26:
                    return "平均值";
                case 27:
                    return "删除";
                case 28:
                    // N2 formats with group separators and two decimals in the current culture; a
                    // sum of 1234.5 under en-US reads "Σ 1,234.50".
                    return "Σ {0:N2}";
                case 29:
                    return "↓ {0:N2}";
                case 30:
                    return "↑ {0:N2}";
                case 31:
                    // {0} is written as is, so a count of 42 reads "N 42".
                    return "N {0}";
                case 32:
                    // Σ/n labels the average, again with two decimals: 3.14159 reads "Σ/n 3.14".
                    return "Σ/n {0:N2}";
                case 33:
                    return "升序排列";
                case 34:
                    return "降序排列";
                case 35:
                    return "显示列";
                case 36:
                    return "移除列";
                case 37:
                    return "根据此列分组";
                case 38:
                    return "不分组";
                case 39:
                    return "列选择";
                case 40:
                    return "显示/隐藏字段/区";
                case 41:
                    return "最佳匹配";
                case 42:
                    return "允许筛选数据";
                case 43:
                    return "清除过滤器";
                case 44:
                    return "最佳匹配(所有列)";
                case 45:
                    return "清除摘要排序";
                case 46:
                    // Placeholders appear out of order: arguments ("Price", "Sum", "Asc") give
                    // "Sum 依照 - 'Price' - Asc".
                    return "{1} 依照 - '{0}' - {2}";
                case 47:
                    return "总计";
                case 48:
                    return "最小";
                case 49:
                    return "最大";
                case 50:
                    return "计数";
                case 51:
                    return "平均";
                case 52:
                    // Several ids, here and at 2, 5, 77, 106 and 123, share the text 自定义; each
                    // still needs its own case because each id is looked up separately.
                    return "自定义";
                case 53:
                    return "按摘要排序";
                case 54:
                    return "分组的组段";
                case 55:
                    return "无";
                case 56:
                    return "天";
                case 57:
                    return "月";
                case 58:
                    return "年";
                case 59:
                    return "灵巧";
                case 60:
                    return "分组汇总编辑器...";
                case 61:
                    return "表达式编辑器";
                case 62:
                    return "过滤模式";
                case 63:
                    return "值";
                case 64:
                    return "显示文本";
                case 65:
                    return "全部展开";
                case 66:
                    return "全部收合";
                case 67:
                    return "清除分组";
                case 68:
                    return "显示";
                case 69:
                    return "隐藏";
                case 70:
                    return "打印设置(网格视图)";
                case 71:
                    return "打印设置(卡视图)";
                case 72:
                    return "打印设置(版面视图)";
                case 73:
                    return "打印设置 (Banded View)";
                case 74:
                    return "起始带宽";
                case 75:
                    return "分组依据框";
                case 76:
                    return "新建卡";
                case 77:
                    return "自定义";
                case 78:
                    // Ends with the full-width ideographic space U+3000 written as an escape.
                    return "过滤器\u3000";
                case 79:
                    return "排序方式:";
                case 80:
                    return "记录 N {0}";
                case 81:
                    return "拖动列标题至此,根据该列分组";
                case 82:
                    return "在此处添加一行";
                case 83:
                    // A semicolon-separated list with runs of empty fields after 上周 and after 明天
                    // and a trailing empty field; each field is known only by its place, so keep
                    // the count and order of the semicolons when editing.
                    return "更早;上个月;本月初;三周之前;两周之前;上周;;;;;;;;昨天;今天;明天;;;;;;;;下周;两周后;三周后;本月底;下个月;一个月之后;";
                case 84:
                    return "为当前视图设置不同的打印选项";
                case 85:
                    // {0} is filled after 统计值=, so 15 reads 统计值=15.
                    return "统计值={0}";
                case 86:
                    return "N {0}";
                case 87:
                    return "清除排序设置";
                case 88:
                    return "设定数据筛选条件";
                case 89:
                    return "隐藏自动过滤行";
                case 90:
                    return "显示自动过滤行";
                case 91:
                    return "隐藏查找面板";
                case 92:
                    return "显示查找面板";
                case 93:
                    // Same text as case 14 and case 111; ids of different dialogs each need their
                    // own entry.
                    return "确定(&O)";
                case 94:
                    return "取消(&C)";
                case 95:
                    return "应用(&A)";
                case 96:
                    return "数据筛选条件设定：";
                case 97:
                    return "在此拖拉列来定制布局";
                case 98:
                    return "在此拖拉条来定制布局";
                case 99:
                    return "单卡";
                case 100:
                    return "单行";
                case 101:
                    return "一个栏位";
                case 102:
                    return "多行";
                case 103:
                    return "多列";
                case 104:
                    return "旋转模式";
                case 105:
                    return "面板";
                case 106:
                    return "自定义";
                case 107:
                    return "还原视图";
                case 108:
                    return "最大化详细信息";
                case 109:
                    return "应用(&A)";
                case 110:
                    return "显示更多卡(&M)";
                case 111:
                    return "确定(&O)";
                case 112:
                    return "取消(&C)";
                case 113:
                    // The mnemonic letter here is a lowercase v, written as given.
                    return "保存版面...(&v)";
                case 114:
                    return "加载面板(&L)...";
                case 117:
                    // Case numbers resume at 117; 115 and 116 have no case and use the base text.
                    return "显示自定义(&S)";
                case 118:
                    return "隐藏自定义(&z)";
                case 119:
                    return "重置卡模板(&R)";
                case 120:
                    return "收缩卡模板(&S)";
                case 121:
                    return "模板卡";
                case 122:
                    return "查看版面";
                case 123:
                    return "自定义";
                case 124:
                    return "主题";
                case 125:
                    return "缩进";
                case 126:
                    return "隐藏项";
                case 127:
                    return "树形布局查看";
                case 128:
                    return "属性栅格";
                case 129:
                    return "文本缩进";
                case 130:
                    return "填充";
                case 131:
                    return "间距";
                case 132:
                    return "区域主题位置";
                case 133:
                    return "组标题位置:";
                case 134:
                    return "文本对其方式:";
                case 135:
                    return "查看";
                case 136:
                    return "布局";
                case 137:
                    return "卡";
                case 138:
                    return "区域";
                case 139:
                    return "显示线条";
                case 140:
                    return "显示表头面板";
                case 141:
                    return "显示过滤面板";
                case 142:
                    return "滚动条可见:";
                case 143:
                    return "查看模式";
                case 144:
                    return "排列规则:";
                case 145:
                    return "卡边缘对齐方式:";
                case 146:
                    return "间隔";
                case 147:
                    return "水平间隔";
                case 148:
                    return "垂直间隔";
                case 149:
                    return "显示标题";
                case 150:
                    return "显示展开按钮";
                case 151:
                    return "显示边界";
                case 152:
                    return "允许热跟踪";
                case 153:
                    return "显示边界";
                case 154:
                    return "显示提示";
                case 155:
                    return "自定义查看面板";
                case 156:
                    return "通过拖放自定义卡面板和菜单，并且可在查看面板中预览数据.";
                case 157:
                    return "布局已被更改，确定要保存更改吗？";
                case 158:
                    // Two placeholders give a position and a total, for example 3 and 10 read 记录[3
                    // / 10].
                    return "记录[{0} / {1}]";
                case 159:
                    // Only appends a colon to the supplied text, so "Name" reads "Name:".
                    return "{0}:";
                case 160:
                    return "分组汇总编辑器";
                case 161:
                    return "确定";
                case 162:
                    return "取消";
                case 163:
                    return "项";
                case 164:
                    return "排序";
                case 165:
                    return "最小";
                case 166:
                    return "最大";
                case 167:
                    return "平均";
                case 168:
                    return "总计";
                case 169:
                    return "个数";
                case 170:
                    return "搜索";
                case 171:
                    return "清除";
                case 172:
                    // The \r\n splits the hint into two lines, the first on showing all rows and
                    // the second on searching.
                    return "要显示所有的行，按“回车”(ENTER)键或单击“查找”(Find)。\r\n要搜索行，输入搜索字符串，并按下“回车”(ENTER)或单击“查找”(Find)。";
                case 173:
                    return "新增";
                case 174:
                    return "添加";
                case 175:
                    return "清除";
                case 176:
                    return "拆分";
                case 177:
                    return "删除拆分";
                case 178:
                    // {0} is the only placeholder, followed by a literal ellipsis inside the
                    // parentheses.
                    return "服务器处理请求时发生错误 ({0}...)";
            }
            // Any id without a case above gets the base GridLocalizer's default text.
            return base.GetLocalizedString(id);
        }
    }
}
