/*
 * A label that shows a value and can translate it into display text using a lookup table fetched
 * through a request queue. SetDataSource records the display and value columns, maps each
 * parameter name to its field type, and enqueues a DataSet request with this label as the
 * receiver. ReceiveData later stores the returned table on the UI thread. SetRealityValue then
 * looks values up in that stored table, so its mapping depends on data having arrived first.
 */
using KN_ActionQueue;
using KN_Common;
using KN_ObjectController;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace KN_FormModel
{
    public class Kn_Label : Label, Kn_IControl, Kn_IDataSync
    {
        # region "_Resource-Mangment"
        private ComponentResourceManager _Resource = null;
        public string _DisplayMember = string.Empty;
        public string _ValueMember = string.Empty;
        public string _Business = string.Empty;

        public Dictionary<string, Type> _ParamList = new Dictionary<string, Type>();
        public List<string> _Params = new List<string>();
        public DataTable _Data = new DataTable();
        public Kn_Label()
        {
            
        }

        #endregion

        #region Kn_IControl 成员

        public string GetRealityValue()
        {
            return this.Text;
        }

        public void SetRealityValue(object value)
        {
            // With no value column, an empty value returns early and the current Text is kept
            // rather than cleared.
            if (_ValueMember == String.Empty && value.ToString() == String.Empty) 
                return;

            this.Text = value.ToString();

            if (_ValueMember == String.Empty) 
                return;

            // Single quotes are doubled so the value stays inside the filter literal, e.g. O'Neil
            // becomes O''Neil.
            DataRow[] Rows = _Data.Select(_ValueMember + "='" + value.ToString().Replace("'", "''") + "'");

            // Each match overwrites Text, so the display text of the last matching row is shown;
            // with no match the raw value remains.
            for (int i = 0; i < Rows.Length; i++)
            {
                this.Text = Rows[i][_DisplayMember].ToString(); 
            }

        }

        public string GetKeyRealityValue()
        {
            return this.Text;
        }


        public void SetDataSource(string business, List<string> paramList, Dictionary<string, string> fieldValue, string displayMember, string valueMember)
        {
            //数据源
            this._Business = business;
            this._Params = paramList;
            this._DisplayMember = displayMember;
            this._ValueMember = valueMember;
            
            
            //参数名，参数类型
            _ParamList.Clear();
            if (paramList != null)
            {
                // The dictionary is cleared first, but a repeated name within one list makes
                // Dictionary.Add throw.
                foreach (string key in paramList)
                {
                    _ParamList.Add(key, Kn_DataConstant._FieldNameMap.GetFieldType(key));
                }
            }
   
            //入队
            Kn_QueueCore.EnqueueSingle(_Business, _ParamList, fieldValue, this, SqlExModule.DataSet, 0);
        }

        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            try
            {
                switch (module)
                {
                    case SqlExModule.DataSet:
                        // Invoke moves the table assignment and Text update onto the control's UI
                        // thread.
                        this.Invoke(new Action(()=>
                        {
                            _Data=(DataTable)data;

                            // An empty result leaves the label's Text unchanged.
                            if (_Data.Rows.Count == 0)
                                return;

                            this.Text = _Data.Rows[0][_ValueMember].ToString();
                        }));
                        break;

                    case SqlExModule.NonResult:
                        break;
                }
            }
            catch (Exception)
            { 
                
            }
        }

        public void UpdateData(Dictionary<string, string> fieldValue)
        {
           
        }



        # endregion

        #region Control带有分隔标记的类

        /// <summary>
        /// The resource manager chosen by the configured language supplies the font family name
        /// used here.
        /// </summary>
        private void InitializeComponent()
        {
            switch (Kn_DataMemory._Config.Language)
            {
                case KN_Language.Simple_Chinese:
                    this._Resource = new System.ComponentModel.ComponentResourceManager(typeof(Properties.Resource_Chinese));
                    LorsaTra.DevExpressLocalizerHelper.SetSimpleChinese();
                    break;
                case KN_Language.English:
                    this._Resource = new System.ComponentModel.ComponentResourceManager(typeof(Properties.Resource_English));
                    break;
            }
            this.SuspendLayout();
            this.Font = new System.Drawing.Font(_Resource.GetString("Kn_YaHei"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ResumeLayout(false);
        }
        # endregion
        
        
        /// <summary>
        /// Both status checks return constants, so this label always reports success and is never
        /// destroyed.
        /// </summary>
        public bool DataSuccess()
        {
            return true;
        }


        public bool IsDestroyed()
        {
           return false;

        }

    }
}
