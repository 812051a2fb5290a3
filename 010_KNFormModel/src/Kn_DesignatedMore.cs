/*
 * A dialog that lists the checked rows about to be submitted and, on confirmation, queues them as
 * one batch for the button's business number. The constructor stores the parameter names and rows
 * and fills the grid right away. btn_OK_Click builds the column types, disables the form and
 * enqueues the batch with this form as the Kn_IDataSync target. ReceiveData then either re-enables
 * the form after an error or closes it with an OK result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using KN_ActionQueue;
using KN_Common;
using KN_ObjectController;

namespace KN_FormModel
{
    /// <summary>
    /// 批量指定窗体
    /// 说明：列出勾选的数据行，确定后将各行参数批量提交到按钮业务
    /// </summary>
    public class Kn_DesignatedMore : Form, Kn_IDataSync
    {
        private string _ClassName = string.Empty;
        private string _Key = string.Empty;
        private string _Business = string.Empty;
        private DataTable _FirstData = null;
        private List<string> _Params = new List<string>();
        private List<Dictionary<string, string>> _Rows = new List<Dictionary<string, string>>();

        private DataGridView dgv_Rows;
        private Button btn_OK;
        private Button btn_Exit;

        public Kn_DesignatedMore(string className, string key, string business, DataTable firstData, List<string> paramsList, List<Dictionary<string, string>> rows)
        {
            InitializeComponent();
            _ClassName = className;
            _Key = key;
            _Business = business;
            _FirstData = firstData;
            _Params = paramsList;
            _Rows = rows;
            BindRows();
        }

        /// <summary>
        /// 显示待提交的数据行，列头取字段名映射的标题
        /// </summary>
        private void BindRows()
        {
            DataTable dt = new DataTable();
            foreach (string param in _Params)
            {
                DataColumn col = dt.Columns.Add(param);
                // Captions come from the field-name map; a name the map does not know is shown as
                // itself.
                Kn_Field field = Kn_DataConstant._FieldNameMap.GetField(param);
                col.Caption = field == null ? param : field.FieldCaption;
            }
            foreach (Dictionary<string, string> row in _Rows)
            {
                DataRow dr = dt.NewRow();
                foreach (string param in _Params)
                {
                    // A row lacking a parameter leaves that cell empty instead of failing.
                    if (row.ContainsKey(param)) dr[param] = row[param];
                }
                dt.Rows.Add(dr);
            }
            dgv_Rows.DataSource = dt;
            foreach (DataGridViewColumn col in dgv_Rows.Columns)
            {
                // Grid columns take the data column names as headers, so the captions are copied
                // over after binding.
                col.HeaderText = dt.Columns[col.DataPropertyName].Caption;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Dictionary<string, Type> paramTypes = new Dictionary<string, Type>();
            foreach (string param in _Params)
            {
                // A parameter name listed twice makes Add throw before anything is queued.
                paramTypes.Add(param, Kn_DataConstant._FieldNameMap.GetFieldType(param));
            }
            //等待答复期间禁止再次提交
            Enabled = false;
            Kn_QueueCore.EnqueueBatch(_Business, paramTypes, _Rows, this, SqlExModule.Insert, 0);
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            // Invoke runs this on the thread that owns the form, so its controls can be touched
            // safely. On success, DialogResult OK tells a ShowDialog caller the batch went
            // through.
            this.Invoke(new Action(() =>
            {
                if (errorMsg != string.Empty)
                {
                    Enabled = true;
                    MessageBox.Show(errorMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }));
        }

        public bool IsDestroyed()
        {
            return IsDisposed;
        }

        private void InitializeComponent()
        {
            this.dgv_Rows = new System.Windows.Forms.DataGridView();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Rows)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_Rows
            // 
            this.dgv_Rows.AllowUserToAddRows = false;
            this.dgv_Rows.AllowUserToDeleteRows = false;
            this.dgv_Rows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Rows.Location = new System.Drawing.Point(12, 12);
            this.dgv_Rows.Name = "dgv_Rows";
            this.dgv_Rows.ReadOnly = true;
            this.dgv_Rows.Size = new System.Drawing.Size(460, 250);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Location = new System.Drawing.Point(296, 272);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 28);
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Exit.Location = new System.Drawing.Point(387, 272);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(85, 28);
            this.btn_Exit.Text = "取消";
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // Kn_DesignatedMore
            // 
            this.ClientSize = new System.Drawing.Size(484, 312);
            this.Controls.Add(this.dgv_Rows);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Exit);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Kn_DesignatedMore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量指定";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Rows)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
