/*
 * Adds or edits a formula column (ColumnType "2") in the owning FrmParam's subGridView. On load it
 * sizes itself around the CusParser and gives the parser a map of usable variables. When editing,
 * it also preloads the column's name and display formula. Confirm checks that the name is not
 * empty, is unique and has no reserved characters, then takes the formula from parser.OK and
 * rejects a formula that refers back to the edited column. It then writes the result into a new or
 * an existing Column. After an edit, the display formula of every formula column is rebuilt, and
 * the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LorsaTra.Properties;
using LorsaTra.UserControls;

namespace LorsaTra.Module.Grid.ConfigForm
{
    /// <summary>
    /// 计算指标（公式列，ColumnType "2"）的添加/修改：公式用 CusParser 编辑，结果写回 owner.subGridView
    /// </summary>
    public class FrmExpertParam : Form
    {
        private FrmParam frm_param;
        /// <summary>
        /// Empty means add mode; otherwise it is the Name key of the column being edited, used with
        /// the subGridView indexer.
        /// </summary>
        private string param = string.Empty;
        private Label lblParamName;
        private TextBox txtParamName;
        private CusParser parser;
        private SimpleButton simplebConfirm;
        private SimpleButton simplebCancel;

        /// <param name="_frm_param">指标设置窗体</param>
        /// <param name="_param">要修改的列名，string.Empty 为添加</param>
        public FrmExpertParam(FrmParam _frm_param, string _param)
        {
            this.frm_param = _frm_param;
            this.param = _param;
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblParamName = new Label();
            this.txtParamName = new TextBox();
            this.parser = new CusParser();
            this.simplebConfirm = new SimpleButton();
            this.simplebCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblParamName.AutoSize = true;
            this.lblParamName.Location = new Point(12, 15);
            this.lblParamName.Text = Resources.Control_Text_ParamName;
            this.txtParamName.Location = new Point(90, 12);
            this.txtParamName.Size = new Size(200, 23);
            this.parser.Location = new Point(10, 44);
            this.simplebConfirm.Location = new Point(320, 352);
            this.simplebConfirm.Size = new Size(80, 25);
            this.simplebConfirm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.simplebConfirm.Text = Resources.Control_Text_Param_Btn4;
            this.simplebConfirm.Click += new EventHandler(this.simplebConfirm_Click);
            this.simplebCancel.Location = new Point(410, 352);
            this.simplebCancel.Size = new Size(80, 25);
            this.simplebCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.simplebCancel.Text = Resources.Control_Text_Param_Btn5;
            this.simplebCancel.Click += new EventHandler(this.simplebCancel_Click);
            this.ClientSize = new Size(502, 388);
            this.Controls.Add(this.lblParamName);
            this.Controls.Add(this.txtParamName);
            this.Controls.Add(this.parser);
            this.Controls.Add(this.simplebConfirm);
            this.Controls.Add(this.simplebCancel);
            this.Font = new Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FrmExpertParam_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmExpertParam_Load(object sender, EventArgs e)
        {
            // CusParser scales with the font, so the dialog is sized around it
            this.ClientSize = new Size(parser.Right + 10, parser.Bottom + 45);
            // In edit mode the title gets the current display name in the form "-[name]".
            this.Text = string.IsNullOrEmpty(param) ? Resources.Control_Text_ParamAdd : Resources.Control_Text_ParamUpdate + "-[" + frm_param.subGridView[param].DisplayName + "]";
            // 可用变量：显示名 [DisplayName] 对应列名 [Name]，同 FrmParamItemAdd 重建显示公式时的取列规则；正在修改的列自身除外
            Dictionary<string, string> usable = new Dictionary<string, string>();
            // Because && binds tighter than ||, the Double test applies only to ColumnType "0";
            // types "1" and "2" are taken whatever their DataType. The edited column is left out
            // so its formula cannot name itself.
            foreach (Column c in frm_param.subGridView.Columns.Where(i => (i.ColumnType == "1" || i.ColumnType == "2" || i.ColumnType == "0" && i.DataType == "Double") && i.Name != param))
            {
                // Keys and values are both bracketed, e.g. display "[Price]" maps to "[c1]"; the
                // indexer assignment means a repeated display name overwrites instead of throwing.
                usable["[" + c.DisplayName + "]"] = "[" + c.Name + "]";
            }
            parser.LoadUsable(usable);
            if (!string.IsNullOrEmpty(param))
            {
                // Edit mode starts from the stored display text, which is written into the
                // parser's child control named lblFormula.
                txtParamName.Text = frm_param.subGridView[param].DisplayName;
                // 修改时从原有的显示公式接着编辑
                parser.Controls.Find("lblFormula", true)[0].Text = frm_param.subGridView[param].ColumnValue.DisplayComputeField;
            }
        }

        private void simplebConfirm_Click(object sender, EventArgs e)
        {
            // Trimming keeps names that differ only by surrounding spaces from counting as
            // different.
            string name = txtParamName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show(Resources.Tip_Param_Const_ParamName, Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Each failed check returns without setting DialogResult, so the dialog stays open
                // for correction.
                return;
            }
            // The edited column itself is excluded, so keeping its own name on edit passes the
            // check.
            if (frm_param.subGridView.Columns.Find(i => i.DisplayName == name && i.Name != param) != null)
            {
                MessageBox.Show(Resources.Tip_Param_Const_ParamName_Exists1, Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Any character contained in frm_param.ysf is refused; the message names the brackets
            // that delimit names in formulas.
            if (name.Any(ch => frm_param.ysf.Contains(ch)))
            {
                MessageBox.Show(Resources.Tip_Param_Const_SenChar + "（[、]）", Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string displayFormula;
            // OK returns the stored formula written with column names and outputs the display
            // version; a null or empty result is treated as invalid.
            string formula = parser.OK(out displayFormula);
            if (string.IsNullOrEmpty(formula))
            {
                MessageBox.Show("公式有误，请重新输入！", Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!string.IsNullOrEmpty(param))
            {
                // 引用的计算指标又引用回本列时公式无法计算
                Dictionary<string, string> maps = frm_param.subGridView.Columns.Where(i => i.ColumnType == "2" && i.Name != param).ToDictionary(i => i.Name, i => i.ColumnValue.ComputeField);
                // maps gives the stored formula of every other formula column; a true result means
                // that expanding references reaches "[param]", i.e. a cycle.
                if (StrOperation.RepToValueParam(formula, maps, "[" + param + "]"))
                {
                    MessageBox.Show("公式循环引用了本指标！", Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // A new column's Name is "velrirel" plus the local time down to milliseconds, i.e. 17
            // digits.
            Column column = string.IsNullOrEmpty(param) ? new Column() { ColumnType = "2", DataType = "Double", Name = "velrirel" + DateTime.Now.ToString("yyyyMMddHHmmssfff") } : frm_param.subGridView[param];
            if (string.IsNullOrEmpty(param))
            {
                // The column is added before its fields are filled; the assignments below act on
                // the same object held in the list.
                frm_param.subGridView.Columns.Add(column);
            }
            column.DisplayName = name;
            column.ColumnValue.ComputeField = formula;
            column.ColumnValue.DisplayComputeField = displayFormula;
            if (!string.IsNullOrEmpty(param))
            {
                // 改名后其他计算指标的显示公式也要重建（同 FrmParamItemAdd）
                Dictionary<string, string> replaces = frm_param.subGridView.Columns.Where(i => i.ColumnType == "1" || i.ColumnType == "2" || i.ColumnType == "0" && i.DataType == "Double").ToDictionary(i => "[" + i.Name + "]", i => "[" + i.DisplayName + "]");
                // Every formula column is rebuilt, this one included, from its stored
                // ComputeField; e.g. "[c1]*2", after c1 is renamed to Cost, becomes "[Cost]*2".
                foreach (Column c in frm_param.subGridView.Columns.Where(i => i.ColumnType == "2"))
                {
                    c.ColumnValue.DisplayComputeField = StrOperation.getDisName(c.ColumnValue.ComputeField, replaces);
                }
            }
            // Setting DialogResult closes the modal dialog; the caller sees the changes already
            // made to subGridView.
            this.DialogResult = DialogResult.OK;
        }

        private void simplebCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
