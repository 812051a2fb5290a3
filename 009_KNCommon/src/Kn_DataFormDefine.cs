/*
 * Holds what AnalysisDataYaml reads from a data-form definition file. That covers the caption and
 * size, the business numbers used to load data, and the parameter names. It also covers display
 * switches and three two-level maps for columns, buttons and filters. Each property simply reads
 * or replaces its backing field.
 */
using System.Collections.Generic;

namespace KN_Common
{
    /// <summary>
    /// 数据窗体定义（由数据定义文件解析）
    /// </summary>
    public class Kn_DataFormDefine
    {
        /// <summary>
        /// Every string stays empty when its key is absent from the file. Values keep the file's
        /// text, so widths and heights are not parsed into numbers here.
        /// </summary>
        private string formText = string.Empty;

        public string FormText
        {
            get { return formText; }
            set { formText = value; }
        }

        private string formWidth = string.Empty;

        public string FormWidth
        {
            get { return formWidth; }
            set { formWidth = value; }
        }

        private string formHeight = string.Empty;

        public string FormHeight
        {
            get { return formHeight; }
            set { formHeight = value; }
        }

        //主业务号
        private string source = string.Empty;

        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        //首次数据业务号
        private string firstSource = string.Empty;

        public string FirstSource
        {
            get { return firstSource; }
            set { firstSource = value; }
        }

        //结构业务号（报表）
        private string structSource = string.Empty;

        public string StructSource
        {
            get { return structSource; }
            set { structSource = value; }
        }

        /// <summary>
        /// Filled from the params entry split on ';' without trimming. The getter hands out the
        /// list itself, so changes made through it are seen by every holder of this definition.
        /// </summary>
        private List<string> paramsList = new List<string>();

        public List<string> ParamsList
        {
            get { return paramsList; }
            set { paramsList = value; }
        }

        //是否显示勾选列
        private string checkBox = "False";

        /// <summary>
        /// Unlike the other switches, this one starts as the text "False" rather than empty; a
        /// value from the file replaces it verbatim.
        /// </summary>
        public string CheckBox
        {
            get { return checkBox; }
            set { checkBox = value; }
        }

        private string btnSaveVisible = string.Empty;

        public string BtnSaveVisible
        {
            get { return btnSaveVisible; }
            set { btnSaveVisible = value; }
        }

        private string visibleBtn = string.Empty;

        public string VisibleBtn
        {
            get { return visibleBtn; }
            set { visibleBtn = value; }
        }

        private string filterRow = string.Empty;

        public string FilterRow
        {
            get { return filterRow; }
            set { filterRow = value; }
        }

        private string mainText = string.Empty;

        public string MainText
        {
            get { return mainText; }
            set { mainText = value; }
        }

        //列定义
        private Dictionary<string, Dictionary<string, string>> fields = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Outer keys are the entry names under fields, and each inner map holds that entry's
        /// settings as text. ButtonPanel and FilterPanel have the same shape.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> Fields
        {
            get { return fields; }
            set { fields = value; }
        }

        //按钮面板
        private Dictionary<string, Dictionary<string, string>> buttonPanel = new Dictionary<string, Dictionary<string, string>>();

        public Dictionary<string, Dictionary<string, string>> ButtonPanel
        {
            get { return buttonPanel; }
            set { buttonPanel = value; }
        }

        //筛选面板
        private Dictionary<string, Dictionary<string, string>> filterPanel = new Dictionary<string, Dictionary<string, string>>();

        public Dictionary<string, Dictionary<string, string>> FilterPanel
        {
            get { return filterPanel; }
            set { filterPanel = value; }
        }
    }
}
