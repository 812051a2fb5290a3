/*
 * A Windows Forms text box that removes single quotes, and by default surrounding whitespace, when
 * its value is read. As its text changes, it copies that text into other named text boxes on the
 * same form and shows a converted form of it in a named label. With _BanChar set, OnKeyDown
 * records whether the latest key-down was Ctrl+V, and OnKeyPress then blocks keys that would make
 * the text fail to parse as a double. SetDataSource stores the business name, parameters and
 * members and enqueues a request, and ReceiveData is the callback that fills the text from the
 * first row of the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using KN_Common;
using KN_Interface;
using KN_ObjectController;
using KN_ActionQueue;

namespace KN_FormModel
{
    public class Kn_TextBox : TextBox, Kn_IControl, Kn_IDataSync
    {
        #region 数据属性

        #region Ruit属性

        /// <summary>
        /// 为true时取值去掉首尾空格
        /// </summary>
        public bool _NoSpace = true;

        /// <summary>
        /// 取值,去掉单引号
        /// </summary>
        public string GetRealityValue()
        {
            // Trimming happens before quotes are removed, so " ' x" becomes "' x" and then " x",
            // which keeps a leading space.
            if (_NoSpace)
            {
                return this.Text.Trim().Replace("'", "");
            }
            return this.Text.Replace("'", "");
        }

        #endregion

        #region 数据属性

        /// <summary>
        /// 设置显示值
        /// </summary>
        public void SetRealityValue(object value)
        {
            // value must be non-null, because ToString is called on it directly.
            this.Text = value.ToString();
        }

        /// <summary>
        /// 关键值
        /// </summary>
        public string GetKeyRealityValue()
        {
            // Applies the same trimming and quote-removal rules as GetRealityValue.
            if (_NoSpace)
            {
                return this.Text.Trim().Replace("'", "");
            }
            return this.Text.Replace("'", "");
        }

        /// <summary>
        /// 关键值
        /// </summary>
        public void SetValue(string value)
        {
            // Setting Text raises OnTextChanged, so the cascade to other boxes and the label runs
            // here as well.
            this.Text = value;
        }

        #endregion

        #region 绑定数据

        public string _DisplayMember = string.Empty;

        public string _ValueMember = string.Empty;

        /// <summary>
        /// 业务名称
        /// </summary>
        public string _Business = string.Empty;

        /// <summary>
        /// 传递的Where等条件列表
        /// </summary>
        public Dictionary<string, Type> _ParamList = new Dictionary<string, Type>();

        /// <summary>
        /// 传递的Where等条件列表
        /// </summary>
        public List<string> _Params = new List<string>();

        /// <summary>
        /// 该控件是否进行了粘贴
        /// </summary>
        public bool IsPaste = false;

        /// <summary>
        /// 获取到的业务数据
        /// </summary>
        public DataTable _Data = new DataTable();

        #endregion

        #region 级联功能

        /// <summary>
        /// 级联输入的控件，多个控件用;号隔开
        /// </summary>
        public string _ControlName = string.Empty;
        /// <summary>
        /// 级联输入的内容的前缀
        /// </summary>
        public string _Default = string.Empty;

        /// <summary>
        /// 级联到Lable对控件
        /// </summary>
        public string _ConName = string.Empty;

        #endregion

        #region 解析

        /// <summary>
        /// 解析
        /// </summary>
        public string _Analysis = string.Empty;

        #endregion

        #region 禁止输入非法字符

        /// <summary>
        /// 禁止输入非法字符
        /// </summary>
        public bool _BanChar = false;        

        #endregion

        #endregion

        #region 界面显示

        /// <summary>
        /// 级联输入,并级联到Lable显示
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            #region 级联输入

            //级联输入
            if (_ControlName != string.Empty)
            {
                // Empty entries are dropped, so "tbA;;tbB;" yields only tbA and tbB.
                string[] s = _ControlName.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < s.Count(); i++)
                {
                    Form f = this.FindForm();

                    // With true, nested containers are searched as well, but only the first match
                    // is used and only if it is a Kn_TextBox.
                    Control[] found = f.Controls.Find(s[i], true);
                    if (found.Length > 0 && found[0] is Kn_TextBox)
                    {
                        Kn_TextBox ktb = (Kn_TextBox)found[0];
                        // The target gets its own prefix plus this box's text: with _Default "NO-"
                        // and text "12", it shows "NO-12". Because this sets the target's Text,
                        // its own cascade runs in turn.
                        ktb.Text = ktb._Default + this.Text;
                    }
                }
            }


            #endregion

            if (_ConName != string.Empty)
            {
                // Empty, whitespace-only or "." text leaves the label unchanged.
                if (this.Text.Trim() == "" || this.Text.Trim() == ".") return;
                Form kf = this.FindForm();

                if (kf.Controls.Find(_ConName, true)[0] is Kn_Label)
                {
                    Kn_Label kl = (Kn_Label)kf.Controls.Find(_ConName, true)[0];
                    // The label receives the trimmed text passed through
                    // Kn_ChineseSpecial.Convert.
                    kl.Text = Kn_ChineseSpecial.Convert(this.Text.Trim());
                }
            }

        }

        /// <summary>
        /// 禁止输入非法字符
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // A single quote is blocked whether or not _BanChar is set, which matches the getters
            // stripping quotes.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
            if (_BanChar)
            {
                if (e.KeyChar == ',')
                {
                    e.Handled = true;
                }

                // IsPaste comes from the latest OnKeyDown, so a key press that follows a Ctrl+V
                // key-down is marked handled.
                e.Handled = e.Handled || IsPaste;

                // A space is turned into '\0', which the > 32 test below then skips.
                if (e.KeyChar == ' ') e.KeyChar = '\0';

                // Control characters and '\0' bypass the numeric check. The candidate is the
                // current text with the key appended at the end: "12." plus '5' gives "12.5",
                // which parses and is kept, while "12." plus 'a' fails and the key becomes '\0'.
                if (e.KeyChar > 32)
                {
                    try
                    {
                        string stx = this.Text + e.KeyChar.ToString();
                        double a = 0;
                        if (double.TryParse(stx, out a))
                        { 
                        
                        }
                        else
                        {
                            e.KeyChar = '\0'; 
                        }
                    }
                    catch (Exception ex)
                    {
                        e.KeyChar = '\0';
                    }
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (_BanChar)
            {
                // Ctrl+V is recognised by comparing the key code's name with "V".
                if (e.Control && e.KeyCode.ToString().ToUpper() == "V")
                {
                    IsPaste = true;
                }
                else
                {
                    // Any other key-down clears the flag, so it reflects only the latest key-down.
                    IsPaste = false;
                }
            }
        }

        #endregion

        #region 多语言

        private ComponentResourceManager _Resource = null;

        /// <summary>
        /// Chooses the Chinese or English resource set from the configured language and reads the
        /// font family name from it. The Chinese branch also calls SetSimpleChinese on the
        /// localizer helper.
        /// </summary>
        private void InitializeComponent()
        {
            if (Kn_DataMemory._Config.Language == KN_Language.UI_Chinese)
            {
                _Resource = new ComponentResourceManager(typeof(global::KN_FormModel.Properties.Resource_Chinese));
                LorsaTra.DevExpressLocalizerHelper.SetSimpleChinese();
            }
            else if (Kn_DataMemory._Config.Language == KN_Language.UI_English)
            {
                _Resource = new ComponentResourceManager(typeof(global::KN_FormModel.Properties.Resource_English));
                
            }

            this.SuspendLayout();

            this.Font = new Font(_Resource.GetString("Kn_YaHei"), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ResumeLayout(false);
        }

        #endregion

        #region UpdateData
        
        public void UpdateData(Dictionary<string, string> fieldValue)
        {
        }

        #endregion

        #region 数据同步

        /// <summary>
        /// 数据是否已经获取成功
        /// </summary>
        public bool DataSuccess()
        {
            return true;
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        public void SetDataSource(string business, List<string> paramList, Dictionary<string, string> fieldValue,
            string displayMember, string valueMember)
        {
            _Business = business;
            _Params = paramList;
            _DisplayMember = displayMember;
            _ValueMember = valueMember;

            // The map is rebuilt from scratch on each call, with each parameter name mapped to the
            // type given by _FieldNameMap. A duplicate name in paramList makes Dictionary.Add
            // throw.
            _ParamList.Clear();
            if (paramList != null)
            {
                foreach (var item in paramList)
                {
                    _ParamList.Add(item, Kn_DataConstant._FieldNameMap.GetFieldType(item));
                }
            }

            // Passes this control as the receiver with module Business and request ID 0. The
            // result comes back through ReceiveData.
            Kn_QueueCore.EnqueueSingle(_Business, _ParamList, fieldValue, this, SqlExModule.Business, 0);
        }

        /// <summary>
        /// 业务数据回调
        /// </summary>
        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            try
            {
                switch (module)
                {
                    case SqlExModule.Business:
                        // Invoke runs the update on the thread that owns the control's handle, as
                        // setting Text requires.
                        this.Invoke(new Action(() =>
                        {
                            _Data = (DataTable)data;
                            // An empty table replaces _Data but leaves the text unchanged.
                            if (_Data.Rows.Count == 0) return;
                            // Only the first row's _ValueMember column is shown.
                            this.Text = _Data.Rows[0][_ValueMember].ToString();
                        }));
                        break;
                    // Document results are ignored.
                    case SqlExModule.Document:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 控件是否已销毁
        /// </summary>
        public bool IsDestroyed()
        {
            return false;
        }

        #endregion
    }
}
