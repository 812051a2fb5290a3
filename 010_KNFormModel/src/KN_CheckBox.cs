/*
 * A WinForms check box bound to a database field through a request queue. It stores its checked
 * state as "1" or "0", sends query requests through SetValue and modify requests through
 * SetDataSource, and gets the answers back in ReceiveData. Both request methods rebuild the shared
 * _ParamList from field names before enqueueing this control as the callback target. When
 * _CheckedEvent is on, each toggle enqueues a modify request keyed by the control's Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KN_ActionQueue;
using KN_Common;
using KN_ObjectController;
using System.Data;

namespace KN_FormModel
{
    public class Kn_CheckBox : CheckBox, Kn_IControl, Kn_IDataSync  
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set by SetValue and SetDataSource, then reused by OnCheckedChanged for later modify
        /// requests.
        /// </summary>
        public string _Business = string.Empty;
        /// <summary>
        /// Field names sent as parameters on each toggle; the caller fills this, since nothing here
        /// does.
        /// </summary>
        public List<string> _Params = new List<string>();

        public Dictionary<string, Type> _ParamList = new Dictionary<string, Type>();

        /// <summary>
        /// Off by default, so setting Checked from code sends no request. When on, a query answer
        /// applied through SetRealityValue also enqueues a modify request.
        /// </summary>
        public bool _CheckedEvent = false;

        #region Kn_Control实现

        public string GetRealityValue()
        {
            if (this.Checked)
                return "1";
            else
                return "0";
        }

        public void SetRealityValue(object value)
        {
            bool result = false;

            // Accepts "True" or "false" text first, then only the exact strings "1" and "0". Any
            // other value leaves Checked as it was.
            if (Boolean.TryParse(value.ToString(), out result))
                this.Checked = result;
            else
            {
                if (value.Equals("1"))
                    this.Checked = true;
                else if (value.Equals("0"))
                    this.Checked = false;
            }
        }

        /// <summary>Kn_Control接口：获取关键属性值</summary>
        /// <remarks>
        /// 1、关键属性：该值与数据库记录者1:1
        /// </remarks>
        public string GetKeyRealityValue()
        {
            // Gives "False" whatever the checked state.
            return false.ToString();
        }

        /// <summary>
        /// 发起查询或修改数据请求，限于查询数据
        /// </summary>
        /// <param name="business"></param>
        /// <param name="paramList">参数格式：字段名,字段值</param>
        /// <param name="fieldValue">参数格式：控件名,属性名</param>
        public void SetValue(string business, List<string> paramList, Dictionary<string, string> fieldValue)
        {
            _Business = business;
            // Cleared first so fields from an earlier request do not carry over. A field name
            // repeated in paramList makes Add throw.
            _ParamList.Clear();
            if (paramList != null)
            {
                foreach (string param in paramList)
                {
                    // The value is the field's type looked up by name, not the field's value.
                    _ParamList.Add(param, Kn_DataConstant._FieldNameMap.GetFieldType(param));
                }
            }

            // Request id 0 is used for every request from this control.
            Kn_QueueCore.EnqueueSingle(_Business, _ParamList, fieldValue, this, SqlExModule.QUERY, 0);
        }

        /// <summary>
        /// 发起查询或修改数据请求，限于修改数据
        /// </summary>
        public void SetDataSource(string business, List<string> paramList, Dictionary<string, string> fieldValue)
        {
            _Business = business;
            _ParamList.Clear();
            if (paramList != null)
            {
                foreach (string param in paramList)
                {
                    _ParamList.Add(param, Kn_DataConstant._FieldNameMap.GetFieldType(param));
                }
            }

            Kn_QueueCore.EnqueueSingle(_Business, _ParamList, fieldValue, this, SqlExModule.MODIYF, 0);
        }

        /// <summary>Checked值改变事件</summary>
        /// <remarks>
        /// 1、解决问题：原来数据改变事件为：CheckedChanged，以解决批量更新带来的问题；
        /// </remarks>
        protected override void OnCheckedChanged(EventArgs e)
        {
            // The early return also skips base.OnCheckedChanged, so CheckedChanged handlers are
            // not raised. The same happens when the flag is on.
            if (!_CheckedEvent)
                return;

            Dictionary<string, string> setData = new Dictionary<string, string>();

            // Uses the same "1"/"0" encoding as GetRealityValue.
            string value = this.Checked ? "1" : "0";
            setData.Add(this.Name, value);
            SetDataSource(_Business, _Params, setData);
        }

        /// <summary>IDataSync接口实现：数据处理成功回调函数</summary>
        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            try
            {
                switch (module)
                {
                    case SqlExModule.QUERY:
                        // Invoke runs the update on the UI thread. Only the first row's KeyValue
                        // column is read. An empty table throws, and the catch below discards the
                        // error.
                        this.Invoke(new Action(() =>
                        {
                            DataTable dt = (DataTable)data;
                            SetRealityValue(dt.Rows[0]["KeyValue"].ToString());
                        }));
                        break;
                    // Modify answers need no UI change.
                    case SqlExModule.MODIYF:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 不需实现的IDataSync(二次封装)接口
        public void UpdateData(Dictionary<string, string> fieldValue)
        {

        }
        /// <summary>IDataSync接口：判断数据处理成功</summary>
        public bool DataSuccess()
        {
            // Fixed result; no request state is tracked.
            return true;
        }

        /// <summary>IDataSync接口：判断对象可释放资源</summary>
        public bool IsDestroyed()
        {
            // Fixed result, so the control never reports itself as released.
            return false;
        }
        #endregion


        /// <summary> 清理所有正在使用的资源。</summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose() and a container
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。 </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Kn_CheckBox
            // 
            this.AutoSize = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ResumeLayout(false);

        }

        #endregion
    }
}
