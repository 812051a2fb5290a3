/*
 * Builds a dialog at run time from an edit definition parsed for a namespace, class and key. It
 * lays out one caption label and one input control per defined field in a grid, then sends the
 * entered values to a business through the action queue. The three constructors differ only in
 * whether they set _Row, a row being edited that prefills controls and supplies parameters that
 * have no control, or _CheckedRows, several rows submitted as a batch, before calling Init.
 * Replies arrive through ReceiveData: a Select reply fills controls from its first row, an error
 * re-enables submit, and any other successful reply closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using KN_ActionQueue;
using KN_Common;
using KN_ObjectController;
using LorsaTra;

namespace KN_FormModel
{
    /// <summary>
    /// 通用编辑窗体
    /// 说明：按定义文件 .\DefineFile\命名空间\类名\按钮键.txt 生成控件，提交到按钮业务
    /// </summary>
    public class Kn_EditForm : Form, Kn_IEditForm, Kn_IDataSync
    {
        /// <summary>
        /// Set only when the configured language is Chinese or English; the message boxes read
        /// their captions from it.
        /// </summary>
        private ComponentResourceManager _Resource = null;
        private string _NamespaceName = string.Empty;
        private string _ClassName = string.Empty;
        private string _Key = string.Empty;
        private string _Business = string.Empty;
        private DataTable _FirstData = null;
        /// <summary>
        /// Only the second constructor sets _Row and only the third sets _CheckedRows; submit reads
        /// only the Values of _CheckedRows, one field-to-value dictionary per row.
        /// </summary>
        private DataRow _Row = null;
        private Dictionary<string, Dictionary<string, string>> _CheckedRows = null;
        private List<string> _Params = new List<string>();
        private Kn_EditFormDefine _Define = new Kn_EditFormDefine();
        /// <summary>
        /// 定义文件解析错误，为空表示可显示
        /// </summary>
        public string _StructureError = string.Empty;

        private Button btn_Submit;
        private Button btn_Exit;

        public Kn_EditForm(string namespaceName, string className, string key, string business, DataTable firstData, List<string> paramsList)
        {
            Init(namespaceName, className, key, business, firstData, paramsList);
        }

        public Kn_EditForm(string namespaceName, string className, string key, string business, DataTable firstData, DataRow row, List<string> paramsList)
        {
            // Must be assigned before Init, because Init calls BuilderForm, which prefills the
            // controls from this row.
            _Row = row;
            Init(namespaceName, className, key, business, firstData, paramsList);
        }

        public Kn_EditForm(string namespaceName, string className, string key, string business, DataTable firstData, Dictionary<string, Dictionary<string, string>> checkedRows, List<string> paramsList)
        {
            _CheckedRows = checkedRows;
            Init(namespaceName, className, key, business, firstData, paramsList);
        }

        private void Init(string namespaceName, string className, string key, string business, DataTable firstData, List<string> paramsList)
        {
            // Creates the two buttons first, since BuilderForm later sets their text, location and
            // size.
            InitializeComponent();
            if (Kn_DataMemory._Config.Language == KN_Language.Chinese)
            {
                _Resource = new ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_Chinese));
                DevExpressLocalizerHelper.SetSimpleChinese();
            }
            else if (Kn_DataMemory._Config.Language == KN_Language.English)
            {
                _Resource = new ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_English));
            }
            _NamespaceName = namespaceName;
            _ClassName = className;
            _Key = key;
            _Business = business;
            _FirstData = firstData;
            _Params = paramsList;

            // The parser reports problems through the ref string, and a non-empty value means the
            // definition cannot be used.
            _Define = Kn_YamlAnalysis.AnalysisEditYaml(namespaceName, className, key, ref _StructureError);
            if (_StructureError != string.Empty)
            {
                MessageBox.Show(_StructureError, _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The form then keeps only the two unplaced buttons, and the public
                // _StructureError stays set so the caller can test it before showing the form.
                return;
            }
            BuilderForm();
        }

        #region Kn_IEditForm 成员

        /// <summary>
        /// 按定义生成控件，每行 colNum 个（默认 2）
        /// </summary>
        public void BuilderForm()
        {
            if (_Define.FormText != string.Empty) Text = _Define.FormText;
            int colNum = 2;
            // ColNum must be a positive integer: Convert.ToInt32 throws on non-numeric text, and 0
            // would make index % colNum divide by zero.
            if (_Define.ColNum != string.Empty) colNum = Convert.ToInt32(_Define.ColNum);
            int index = 0;
            foreach (KeyValuePair<string, Dictionary<string, string>> info in _Define.Field)
            {
                // Each cell is 280 px wide and 35 px high, filled left to right. With colNum 2,
                // the fourth field (index 3) gets x = 12 + 1*280 = 292 and y = 15 + 1*35 = 50.
                int x = 12 + (index % colNum) * 280;
                int y = 15 + (index / colNum) * 35;
                index++;

                Label label = new Label();
                string caption = info.Key;
                // The caption falls back from the raw field key, to the caption in the field map,
                // to an explicit displayText, and the last one present wins.
                Kn_Field field = Kn_DataConstant._FieldNameMap.GetField(info.Key);
                if (field != null) caption = field.FieldCaption;
                if (info.Value.ContainsKey("displayText")) caption = info.Value["displayText"];
                label.Text = caption;
                label.TextAlign = ContentAlignment.MiddleRight;
                label.SetBounds(x, y, 95, 23);
                Controls.Add(label);

                // The input starts 100 px right of its label, which is 95 px wide, and is 165 px
                // wide itself.
                Control con = CreateControl(info.Key, info.Value);
                con.SetBounds(x + 100, y, 165, 23);
                Controls.Add(con);
            }
            // (index + colNum - 1) / colNum rounds the row count up. For 5 fields in 2 columns
            // that gives 3 rows, so bottom = 15 + 105 + 10 = 130, the default height is 180 and
            // the default width is 580.
            int bottom = 15 + ((index + colNum - 1) / colNum) * 35 + 10;
            int width = colNum * 280 + 20;
            if (_Define.FormWidth != string.Empty) width = Convert.ToInt32(_Define.FormWidth);
            int height = bottom + 50;
            if (_Define.FormHeight != string.Empty) height = Convert.ToInt32(_Define.FormHeight);
            ClientSize = new Size(width, height);

            if (_Define.SubmitBtn != string.Empty) btn_Submit.Text = _Define.SubmitBtn;
            if (_Define.ExitBtn != string.Empty) btn_Exit.Text = _Define.ExitBtn;
            // By default both buttons sit 40 px above the bottom edge, 190 px and 95 px from the
            // right; SubmitLocation and ExitLocation, given as "x,y", override this.
            btn_Submit.Location = new Point(width - 190, height - 40);
            btn_Exit.Location = new Point(width - 95, height - 40);
            if (_Define.SubmitLocation != string.Empty) btn_Submit.Location = GetPoint(_Define.SubmitLocation);
            if (_Define.ExitLocation != string.Empty) btn_Exit.Location = GetPoint(_Define.ExitLocation);
            // The size text uses the same "w,h" form as a location, and the explicit Point-to-Size
            // conversion turns it into width and height.
            if (_Define.SubmitSize != string.Empty) btn_Submit.Size = (Size)GetPoint(_Define.SubmitSize);
            if (_Define.ExitSize != string.Empty) btn_Exit.Size = (Size)GetPoint(_Define.ExitSize);

            //修改时以所选行填充控件
            if (_Row != null)
            {
                // Every column of the selected row is offered to the control with the same name;
                // SetControlValue skips columns without a matching Kn_IControl.
                foreach (DataColumn col in _Row.Table.Columns)
                {
                    SetControlValue(col.ColumnName, _Row[col]);
                }
            }
        }

        /// <summary>
        /// 接受数据：查询答复填充控件，执行答复成功即关闭
        /// </summary>
        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            // Invoke runs the body on the thread that owns the form, because it touches controls
            // and closes the dialog.
            this.Invoke(new Action(() =>
            {
                if (errorMsg != string.Empty)
                {
                    // btn_Submit_Click disables the button before sending, so it is enabled again
                    // here to let the user retry after an error.
                    btn_Submit.Enabled = true;
                    MessageBox.Show(errorMsg, _Resource.GetString("Kn_SystemPrompt"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (module == SqlExModule.Select)
                {
                    DataTable dt = (DataTable)data;
                    // An empty result leaves the controls unchanged, and only the first row is
                    // used.
                    if (dt.Rows.Count == 0) return;
                    foreach (DataColumn col in dt.Columns)
                    {
                        SetControlValue(col.ColumnName, dt.Rows[0][col]);
                    }
                    return;
                }
                // Any successful non-Select reply, such as the insert sent by submit, ends the
                // dialog with OK.
                DialogResult = DialogResult.OK;
                Close();
            }));
        }

        #endregion

        /// <summary>
        /// 清空输入控件的值
        /// </summary>
        public void ClearControlValue()
        {
            // Only direct child controls are visited, and combo boxes and date pickers keep their
            // values.
            foreach (Control con in Controls)
            {
                if (con is Kn_TextBox || con is Kn_Label) con.Text = string.Empty;
                if (con is Kn_CheckBox) ((Kn_CheckBox)con).Checked = false;
            }
        }

        /// <summary>
        /// 按键值读取定义的数据源并填充控件
        /// </summary>
        public void GetBusinessData(Dictionary<string, string> keyValues)
        {
            Dictionary<string, Type> paramTypes = new Dictionary<string, Type>();
            foreach (string key in keyValues.Keys)
            {
                paramTypes.Add(key, Kn_DataConstant._FieldNameMap.GetFieldType(key));
            }
            // Uses the definition's Source with request ID 1, while submit uses 0; ReceiveData
            // ignores the ID and dispatches on the module.
            Kn_QueueCore.EnqueueSingle(_Define.Source, paramTypes, keyValues, this, SqlExModule.Select, 1);
        }

        public bool IsDestroyed()
        {
            return IsDisposed;
        }

        private Control CreateControl(string name, Dictionary<string, string> info)
        {
            // A missing or unrecognised type falls through to a Kn_TextBox.
            string type = info.ContainsKey("type") ? info["type"] : string.Empty;
            List<string> paramList = new List<string>();
            // The params value is split on ';', so a trailing ';' adds an empty last entry to the
            // list passed to the combo's data source.
            if (info.ContainsKey("params")) paramList = info["params"].Split(';').ToList();
            Control con;
            if (type == "ComBox")
            {
                Kn_ComBox combox = new Kn_ComBox();
                combox.Name = name;
                combox.DropDownStyle = ComboBoxStyle.DropDownList;
                if (info.ContainsKey("displayMember")) combox._DisplayMember = info["displayMember"];
                if (info.ContainsKey("valueMember")) combox._ValueMember = info["valueMember"];
                if (info.ContainsKey("source")) combox._Business = info["source"];
                // Absent defaultMember, linkage and percentSource keys are passed as empty
                // strings.
                combox.SetArray(info.ContainsKey("defaultMember") ? info["defaultMember"] : string.Empty,
                    info.ContainsKey("linkage") ? info["linkage"] : string.Empty,
                    info.ContainsKey("percentSource") ? info["percentSource"] : string.Empty);
                // The list is loaded only when the definition names a source.
                if (combox._Business != string.Empty)
                    combox.SetDataSource(combox._Business, paramList, new Dictionary<string, string>());
                con = combox;
            }
            else if (type == "CheckBox")
            {
                con = new Kn_CheckBox();
            }
            else if (type == "DateTime")
            {
                Kn_DateTime dtp = new Kn_DateTime();
                dtp.Format = DateTimePickerFormat.Custom;
                dtp.CustomFormat = "yyyy年MM月dd日";
                con = dtp;
            }
            else if (type == "Label")
            {
                con = new Kn_Label();
            }
            else
            {
                con = new Kn_TextBox();
            }
            // The control's name is the field key, and it is what Controls.Find matches against
            // column and parameter names during prefill and submit.
            con.Name = name;
            return con;
        }

        private void SetControlValue(string name, object value)
        {
            // The search is limited to direct children and uses the first match; a DBNull value
            // becomes empty text through ToString.
            Control[] found = Controls.Find(name, false);
            if (found.Length == 0 || !(found[0] is Kn_IControl)) return;
            ((Kn_IControl)found[0]).SetRealityValue(value.ToString());
        }

        private Point GetPoint(string text)
        {
            // Expects "x,y" integers, so "120,300" yields Point(120, 300); text with fewer than
            // two parts throws.
            string[] xy = text.Split(',');
            return new Point(Convert.ToInt32(xy[0]), Convert.ToInt32(xy[1]));
        }

        /// <summary>
        /// 提交：参数取同名控件的值，没有控件时取所选行的值；勾选多行时批量提交
        /// </summary>
        private void btn_Submit_Click(object sender, EventArgs e)
        {
            // A non-empty parameter list in the definition takes priority over the list given to
            // the constructor.
            List<string> paramsList = _Define.ParamsList.Count != 0 ? _Define.ParamsList : _Params;
            foreach (Control con in Controls)
            {
                // If any input control fails its own DataSuccess check, nothing is sent and the
                // button stays enabled.
                if (con is Kn_IControl && !((Kn_IControl)con).DataSuccess()) return;
            }
            Dictionary<string, Type> paramTypes = new Dictionary<string, Type>();
            Dictionary<string, string> values = new Dictionary<string, string>();
            // Each parameter gets its type from the field map, and its value comes from a
            // same-named control or else the selected row's column. A parameter with neither keeps
            // its type entry but has no value, and a repeated name makes Add throw.
            foreach (string param in paramsList)
            {
                paramTypes.Add(param, Kn_DataConstant._FieldNameMap.GetFieldType(param));
                Control[] found = Controls.Find(param, false);
                if (found.Length != 0 && found[0] is Kn_IControl)
                    values.Add(param, ((Kn_IControl)found[0]).GetRealityValue());
                else if (_Row != null && _Row.Table.Columns.Contains(param))
                    values.Add(param, _Row[param].ToString());
            }
            // The button stays disabled until a reply comes back; only an error reply enables it
            // again.
            btn_Submit.Enabled = false;
            if (_CheckedRows != null)
            {
                List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
                foreach (Dictionary<string, string> checkedRow in _CheckedRows.Values)
                {
                    // Each checked row is copied and then overwritten with the form values, so the
                    // form wins. For example, row {A:1, B:2} with form {B:9} is sent as {A:1,
                    // B:9}.
                    Dictionary<string, string> row = new Dictionary<string, string>(checkedRow);
                    foreach (KeyValuePair<string, string> pair in values) row[pair.Key] = pair.Value;
                    rows.Add(row);
                }
                // The batch and single paths both send to _Business as SqlExModule.Insert with
                // request ID 0.
                Kn_QueueCore.EnqueueBatch(_Business, paramTypes, rows, this, SqlExModule.Insert, 0);
            }
            else
            {
                Kn_QueueCore.EnqueueSingle(_Business, paramTypes, values, this, SqlExModule.Insert, 0);
            }
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The buttons get text and an 85x28 size but no location here; BuilderForm places them
        /// once the layout is known.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Submit = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_Submit
            // 
            this.btn_Submit.Name = "btn_Submit";
            this.btn_Submit.Size = new System.Drawing.Size(85, 28);
            this.btn_Submit.Text = "确定";
            this.btn_Submit.Click += new System.EventHandler(this.btn_Submit_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(85, 28);
            this.btn_Exit.Text = "取消";
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // Kn_EditForm
            // 
            this.Controls.Add(this.btn_Submit);
            this.Controls.Add(this.btn_Exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Kn_EditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
