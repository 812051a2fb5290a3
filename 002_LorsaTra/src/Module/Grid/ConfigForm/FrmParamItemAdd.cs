/*
 * A dialog that adds a new parameter column to the parent form's sub grid, or renames an existing
 * one, and can write one value for every investor account. The constructor stores the parent form
 * and a column key, where an empty key means add mode. Load sets up the controls for that mode.
 * Confirm checks the name and the value, then creates or updates the Column in place. It then
 * rebuilds the display text of every computed formula before returning OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LorsaTra.Trade;
using LorsaTra.Properties;

namespace LorsaTra.Module.Grid.ConfigForm
{
    public partial class FrmParamItemAdd : Form
    {
        /// <summary>
        /// Parent form whose subGridView columns and investors dictionary are read and changed
        /// directly.
        /// </summary>
        private FrmParam frm_param;

        private string param = string.Empty;
        /// <summary>
        /// The column's display name when the dialog opened, so confirming an unchanged name
        /// doesn't clash with the column itself.
        /// </summary>
        private string oldName = string.Empty;

        public FrmParamItemAdd(FrmParam _frm_param,string _param)
        {
            this.InitializeComponent();
            this.frm_param = _frm_param;
            this.param = _param;
            this.oldName = string.IsNullOrEmpty(param) ? "" : frm_param.subGridView[param].DisplayName;
        }

        private void FrmParamItemAdd_Load(object sender, EventArgs e)
        {
            this.InitControlText();

            this.Text = string.IsNullOrEmpty(param) ? Resources.Control_Text_ParamAdd : Resources.Control_Text_ParamUpdate+"-["+frm_param.subGridView[param].DisplayName+"]";
            // In add mode the checkbox is hidden but checked, so a value is always required and
            // applied. In edit mode the value box stays disabled until the box is ticked.
            cbUseValue.Visible = !string.IsNullOrEmpty(param);
            cbUseValue.Checked = string.IsNullOrEmpty(param);
            txtDefaultValue.Enabled = string.IsNullOrEmpty(param);
            lblDefault.Visible = string.IsNullOrEmpty(param);
            txtParamName.Text = string.IsNullOrEmpty(param) ? "" : frm_param.subGridView[param].DisplayName;

        }

        private void InitControlText()
        {
            lblParamName.Text = Resources.Control_Text_ParamName;
            lblDefault.Text = Resources.Control_Text_ItemValue;
            this.cbUseValue.Text = Resources.Control_Text_UpdateItemValue;
            this.simplebConfirm.Text = Resources.Control_Text_Param_Btn4;
            this.simplebCancel.Text = Resources.Control_Text_Param_Btn5;
        }

        private void simplebConfirm_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtParamName.Text.Trim()))
            {
                MessageBox.Show(Resources.Tip_Param_Const_ParamName, Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The duplicate check runs only when adding or when the name changed. Otherwise the
            // edited column would match its own name.
            if (string.IsNullOrEmpty(param) || oldName != txtParamName.Text.Trim())
            {
                if (frm_param.subGridView.Columns.Find(i => i.DisplayName == txtParamName.Text.Trim()) != null)
                {
                    MessageBox.Show(Resources.Tip_Param_Const_ParamName_Exists1, Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Each character of the trimmed name is tested against frm_param.ysf, and any single
            // match rejects the name.
            for (int i = 0; i < txtParamName.Text.Trim().Length; i++)
            {
                if (frm_param.ysf.Contains(txtParamName.Text.Trim().ToArray()[i]))
                {
                    MessageBox.Show(Resources.Tip_Param_Const_SenChar + "（[、]）", Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (cbUseValue.Checked)
            {
                double x = 0;
                // The value must parse as a double within -1e11..1e11 inclusive. For example,
                // "2e11" parses but is rejected. The trimmed text, not the parsed number, is what
                // gets stored.
                if (string.IsNullOrEmpty(txtDefaultValue.Text.Trim()) || !double.TryParse(txtDefaultValue.Text.Trim(), out x) || (x < -1e11 || x > 1e11))
                {
                    MessageBox.Show(Resources.Tip_Param_Const_RightDefaultValue, Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // New columns get ColumnType "1", DataType "Double" and a Name built from a prefix
            // plus the current time to the second. In edit mode the existing Column object is
            // modified in place.
            Column column = string.IsNullOrEmpty(param) ? new Column() { ColumnType = "1", DataType="Double",Name= "velrirel" + DateTime.Now.ToString("yyyyMMddHHmmss") } : frm_param.subGridView.Columns.Find(i => i.Name == param);
            if (string.IsNullOrEmpty(param))
            {
                frm_param.subGridView.Columns.Add(column);
            }
            column.DisplayName = txtParamName.Text.Trim();
            // One value per account is upserted for each key in investors. ConstFields for
            // accounts not in investors are left untouched.
            if (cbUseValue.Checked)
            {
                foreach (string accName in frm_param.investors.Keys)
                {
                    ConstField cf = column.ColumnValue.ConstFields.Find(i => i.AccountName == accName);
                    if (cf == null)
                    {
                        column.ColumnValue.ConstFields.Add(new ConstField { AccountName = accName, FieldValue = txtDefaultValue.Text.Trim() });
                    }
                    else
                    {
                        cf.FieldValue = txtDefaultValue.Text.Trim();
                    }
                }
            }
            // For each computed column (type "2"), a map is built from "[Name]" to "[DisplayName]"
            // over columns of type "1", "2", or type "0" with Double. Because && binds tighter
            // than ||, only type "0" needs Double. getDisName then rewrites the stored formula, so
            // a rename shows up in every formula.
            foreach(Column c in frm_param.subGridView.Columns)
            {
                if (c.ColumnType == "2")
                {
                    var cs = frm_param.subGridView.Columns.Where(i => i.ColumnType == "1" || i.ColumnType == "2" || i.ColumnType == "0" && i.DataType == "Double").ToList();
                    Dictionary<string, string> replaces = new Dictionary<string, string>();
                    foreach (Column column1 in cs)
                    {
                        replaces.Add("[" + column1.Name + "]", "[" + column1.DisplayName + "]");
                    }
                    string mc = c.ColumnValue.ComputeField.Clone().ToString();
                    c.ColumnValue.DisplayComputeField = StrOperation.getDisName(mc, replaces);
                }
            }
            // OK is set only after all changes are applied. Cancel leaves the grid untouched
            // because every edit happens here.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void simplebCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void cbUseValue_CheckedChanged(object sender, EventArgs e)
        {
            this.txtDefaultValue.Enabled = cbUseValue.Checked;
        }


    }
}
