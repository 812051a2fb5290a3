/*
 * Builds a query bar from the filter definition in _DfDefine.FilterPanel and, when the query
 * button is clicked, gathers one value per filter and raises the filter events. The two-argument
 * constructor stores the definition and creates btn_Select. BuilderForm then walks each entry,
 * adding an optional label and a date picker, check box or combo box, placed either in a running
 * left-to-right row or at an explicit location. Each control is named by its filterField (or, for
 * the first two kinds, by the entry key), and btn_Select_Click finds it again by that same name
 * and reads GetRealityValue through Kn_IControl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using KN_Common;
using KN_ObjectController;
using KN_Interface;
using System.Linq;
using KN_ActionQueue;
using DevExpress.XtraEditors;

namespace KN_FormModel
{
    public partial class Kn_UcFilter : UserControl, Kn_IDataSync
    {

        /// <summary>
        /// 数据过滤
        /// </summary>
        /// <param name="fieldValue"></param>
        public delegate void TriggerFilter(Dictionary<string, string> fieldValue);

        /// <summary>
        /// Raised from btn_Select_Click with a map from each filter field name to the value read
        /// from its control.
        /// </summary>
        public event TriggerFilter E_TriggerFilter;

        /// <summary>
        /// 过滤字符串
        /// </summary>
        public event TriggerFilter E_ActiveFilterString;

        private System.ComponentModel.ComponentResourceManager _Resource = null; 
        /// <summary>
        /// Next tab index to hand out; SetUp increments it once per filter control.
        /// </summary>
        public int _TabIndex = 0;

        public Kn_DataFormDefine _DfDefine = null;

        /// <summary>
        /// Set to true only when BuilderForm finishes with at least one filter entry; stays false
        /// if the panel is empty or building throws.
        /// </summary>
        public bool _IsSuccesh = false;

        /// <summary>
        /// When false, Kn_UcFilter_Load hides btn_Select.
        /// </summary>
        public bool _VisibleBtn = true;

        public Kn_UcFilter()
        {
            InitializeComponent();

            
        }

        /// <param name="df"></param>
        public Kn_UcFilter(Kn_DataFormDefine df,string visibleBtn)
        {
            // Any exception here, including a bad number in the definition, is written to the
            // console and swallowed, leaving a partly built control with _IsSuccesh false.
            try{
            Kn_GetConstant con = new Kn_GetConstant();
            con.GetValue();

            _DfDefine = df;

            // _DfDefine must be set and btn_Select created before BuilderForm runs, because
            // BuilderForm reads the definition and SetUp assigns the button's tab index.
            InitializeComponent();

            BuilderForm();
            if (visibleBtn == null || visibleBtn == "") return;
            // A null or empty visibleBtn keeps the button visible; any text that is not a boolean,
            // such as "yes", makes TryParse output false and hides the button.
            bool.TryParse(visibleBtn, out this._VisibleBtn);

            }catch(Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }


        }

        /// <summary>
        /// 构建数据筛选窗体
        /// </summary>
        public void BuilderForm()
        {

            if (Kn_DataMemory._Config.Language == KN_Language.Chinese)
            {
                _Resource = new System.ComponentModel.ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_Chinese));
                LorsaTra.DevExpressLocalizerHelper.SetSimpleChinese();
            }
            else if (Kn_DataMemory._Config.Language == KN_Language.English)
            {
                _Resource = new System.ComponentModel.ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_English));
            }

            // Nothing is built for an empty panel.
            if (_DfDefine.FilterPanel.Count == 0) return;

            if (_DfDefine.FilterRow != "")
            {
                // FilterRow scales the designer height per row: with 43 px and "2" the control
                // becomes 86 px tall.
                this.Height *= Convert.ToInt32(_DfDefine.FilterRow);
            }


            // For running layout, entries without a location start at X = 15 + row_Start_Width,
            // which grows by each label's measured text width and by each control's width plus 10.
            // With a label measuring 30 px and a width of 120, the label sits at x=15, the control
            // at x=45, and the next entry starts at x=175.
            Point point = new Point(15, 5);

            //每行开始的位置
            int row_Start_Width = 0;


            foreach (KeyValuePair<string, Dictionary<string, string>> info in _DfDefine.FilterPanel)
            {
                bool isStart = true;

                //自定义显示位置
                int x = 0;
                int y = 0;

                List<string> p = new List<string>();

                if (info.Value.ContainsKey("location"))
                {
                    // A location value of "x,y" places this entry at fixed coordinates instead of
                    // in the running row, which still grows by this entry's widths.
                    p = Kn_CombCmd.SplitByAppoint(',', info.Value["location"]).ToList();
                    x = Convert.ToInt32(p[0]);
                    y = Convert.ToInt32(p[1]);

                    isStart = false;
                }

                if (info.Value.ContainsKey("displayText"))
                {
                    Kn_Label label = new Kn_Label();
                    label.SetRealityValue(info.Value["displayText"]);
                    if (isStart)
                    {
                        label.Location = new Point(point.X + row_Start_Width, point.Y + 3);
                    }
                    else
                    {
                        label.Location = new Point(x, y);
                    }

                    label.Font = Kn_FuncCenter.GetFont(_Resource.GetString("Kn_YaHei"), 9);

                    // The width is measured with this control's font, not the label's.
                    Size size = TextRenderer.MeasureText(info.Value["displayText"], this.Font);

                    row_Start_Width += size.Width;

                    label.AutoSize = true;


                    this.Controls.Add(label);
                    if (p.Count != 0)
                    {
                        // For a fixed location, shift the control's X past the label so the pair
                        // does not overlap: with location "200,5" and a 40 px label the control
                        // goes to x=240.
                        p[0] = (label.Width + Convert.ToInt32(p[0])).ToString();
                    }
                }


                int width = 0;
                // Without a width entry the control is given width 0.
                if (info.Value.ContainsKey("width"))
                {
                    width = Convert.ToInt32(info.Value["width"]);
                }


                string type = string.Empty;
                if (info.Value.ContainsKey("type"))
                {
                    type = info.Value["type"];
                }

                // Any type other than DateTime or CheckBox, including a missing one, builds a
                // combo box.
                if (type == "DateTime")
                {
                    Kn_DateTime dtp = new Kn_DateTime();
                    this.Controls.Add(dtp);
                    dtp.Format = DateTimePickerFormat.Custom;
                    dtp.CustomFormat = "yyyy年MM月dd日";


                    if (info.Value.ContainsKey("filterField"))
                    {
                        dtp.Name = info.Value["filterField"];
                    }
                    else
                    {
                        // Without filterField the control is named by the entry key.
                        // btn_Select_Click then looks it up by the entry key.
                        dtp.Name = info.Key;
                    }

                    // The date picker starts at the last trade date held in Kn_DataMemory.
                    dtp.SetRealityValue(Kn_DataMemory._LastTradeDate);

                    SetUp(dtp, width, point.X + row_Start_Width, point.Y, p, isStart);

                }
                else if (type == "CheckBox")
                {
                    Kn_CheckBox cbox = new Kn_CheckBox();
                    this.Controls.Add(cbox);

                    string text = string.Empty;
                    if (info.Value.ContainsKey("controlLabel"))
                        text = info.Value["controlLabel"];
                    cbox.Text = text;

                    if (info.Value.ContainsKey("filterField"))
                    {
                        cbox.Name = info.Value["filterField"];
                    }
                    else
                    {
                        cbox.Name = info.Key;
                    }

                    cbox.Font = Kn_FuncCenter.GetFont(_Resource.GetString("Kn_YaHei"), 9);
                    if (info.Value.ContainsKey("checkedEvent"))
                    {
                        cbox._CheckedEvent =  Convert.ToBoolean(info.Value["checkedEvent"]);
                    }

                    if (info.Value.ContainsKey("setValue"))
                    {
                        cbox.SetValue(info.Value["setValue"], null, null);
                    }

                    if (info.Value.ContainsKey("params"))
                    {
                        cbox._Params = info.Value["params"].SplitBySemicolon();
                    }

                    if (info.Value.ContainsKey("source"))
                    {
                        cbox._Business = info.Value["source"];
                    }


                    SetUp(cbox, width, point.X + row_Start_Width, point.Y, p, isStart);

                }
                else
                {
                    Kn_ComBox combox = new Kn_ComBox();
                    this.Controls.Add(combox);
                    combox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    combox.AutoCompleteSource = AutoCompleteSource.ListItems;
                    // The combo box requires filterField, displayMember, valueMember and source; a
                    // missing key throws KeyNotFoundException, which the constructor catches.
                    combox.Name = info.Value["filterField"];
                    combox._DisplayMember = info.Value["displayMember"];
                    combox._ValueMember = info.Value["valueMember"];
                    combox.Font = Kn_FuncCenter.GetFont(_Resource.GetString("Kn_YaHei"), 9);

                    if (info.Value.ContainsKey("getText"))
                    {
                        combox._GetText = Convert.ToBoolean(info.Value["getText"]);
                    }
                    else
                    {
                        // Without a getText entry, _GetText defaults to true.
                        combox._GetText = true;
                    }



                    string defaultValue = string.Empty;
                    if (info.Value.ContainsKey("defaultMember"))
                    {
                        defaultValue = info.Value["defaultMember"];
                    }

                    if (info.Value.ContainsKey("source"))
                    {
                        combox._Business = info.Value["source"];
                    }

                    string linkage = string.Empty;
                    if (info.Value.ContainsKey("linkage"))
                    {
                        linkage = info.Value["linkage"];
                    }


                    List<string> sourceComplementKey = new List<string>();
                    if (info.Value.ContainsKey("params"))
                    {
                       sourceComplementKey = info.Value["params"].Split(';').ToList();
                    }

                    // DropDownStyle "1" gives Simple, "2" gives DropDown and any other value gives
                    // DropDownList; without the key the default style stays.
                    if (info.Value.ContainsKey("DropDownStyle"))
                    {
                        if (info.Value["DropDownStyle"] == "1")
                        {
                            combox.DropDownStyle = ComboBoxStyle.Simple;
                        }
                        else if (info.Value["DropDownStyle"] == "2")
                        {
                            combox.DropDownStyle = ComboBoxStyle.DropDown;
                        }
                        else
                        {
                            combox.DropDownStyle = ComboBoxStyle.DropDownList;
                        }
                    }


                    Dictionary<string, string> keyValue = new Dictionary<string, string>();
                    if (info.Value.ContainsKey("paramsValues"))
                    {
                        // The paramsValues text becomes a key mapped to the current
                        // Kn_DataMemory._OperID, passed to SetDataSource together with the params
                        // list.
                        keyValue.Add(info.Value["paramsValues"], Kn_DataMemory._OperID);
                    }



                    combox.SetArray(defaultValue, linkage, "");
                    combox.SetDataSource(info.Value["source"], sourceComplementKey, keyValue);

                    SetUp(combox, width, point.X + row_Start_Width, point.Y, p, isStart);

                }

                row_Start_Width += (width + 10);



            }

            _IsSuccesh = true;
        }

        /// <summary>
        /// 设置每一个组件的属性
        /// </summary>
        /// <param name="c">组件</param>
        /// <param name="width">组件的宽</param>
        /// <param name="X">组件的X</param>
        /// <param name="Y">组件的Y</param>
        public void SetUp(Control c, int width, int X, int Y, List<string> point, bool isStart)
        {
            c.Width = width;

            if (isStart)
            {
                c.Location = new Point(X, Y);
            }
            else
            {
                // point holds the "x,y" parts, with X already shifted past any label.
                c.Location = new Point(Convert.ToInt32(point[0]), Convert.ToInt32(point[1]));
            }

            // Each call takes the next index and moves btn_Select just after it. With three
            // filters the controls get 0, 1 and 2 and the button gets 3, which keeps the button
            // last in tab order.
            c.TabIndex = _TabIndex++;
            btn_Select.TabIndex = c.TabIndex + 1;
        }

        /// <summary>
        /// Kn_IDataSync member; received data is ignored.
        /// </summary>
        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
        }

        private void Kn_UcFilter_Load(object sender, EventArgs e)
        {
            if (!_VisibleBtn)
            {
                this.btn_Select.Visible = false;
            }

            // Fills the parent and restores the button size set in the designer.
            this.Dock = DockStyle.Fill;
            btn_Select.Size = new Size(85, 28);
        }

        private void btn_Select_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> _UserGroup = new Dictionary<string, string>();
            foreach (KeyValuePair<string, Dictionary<string, string>> info in _DfDefine.FilterPanel)
            {
                // Uses the same naming rule as BuilderForm, so each lookup finds the control built
                // for its entry; two entries with the same field name make Add throw
                // ArgumentException.
                string fieldName = info.Value.ContainsKey("filterField") ? info.Value["filterField"] : info.Key;
                Kn_IControl con = (Kn_IControl)this.Controls.Find(fieldName, true)[0];

                _UserGroup.Add(fieldName, con.GetRealityValue());
            }

            if (E_TriggerFilter != null)
            {
                E_TriggerFilter(_UserGroup);
                // E_ActiveFilterString is raised only when E_TriggerFilter has a subscriber, and
                // both receive the same dictionary.
                if (E_ActiveFilterString != null)
                    E_ActiveFilterString(_UserGroup);
            }
        }

        public bool IsDestroyed()
        {
            // Kn_IDataSync member; always reports not destroyed.
            return false;
        }
    }
}
