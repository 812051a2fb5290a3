/*
 * Edits one timed position-risk rule for a sub-account: an account, an arrival time and a
 * forbid-open end time (both stored as HHmm), an optional list of monitored products, and up to
 * ten conditions that say what to do with positions when an indicator lies in a range. Loading
 * queues asynchronous selects through Kn_QueueCore. Their replies come back to ReceiveData tagged
 * with a request ID and fill the combos, the product grids and, when editing, the stored rule.
 * Add, delete and clicks on the rich text box change the in-memory list _TimeRightDetail, which
 * BindIndicator redraws as colored text. OK queues a delete of the old record when editing, then
 * an insert of the header and a batch insert of the conditions, and closes the dialog once every
 * queued write has replied.
 */
using KN_ActionQueue;
using KN_Common;
using KN_ObjectController;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using KN_Common.Kn_EntityClass;
using DevExpress.XtraGrid.Columns;
using KN_FormModel.Properties;

namespace KN_FormModel
{
    /// <summary>
    /// Implements Kn_IDataSync so the queue can hand query and write results back through
    /// ReceiveData and ask IsDestroyed.
    /// </summary>
    public class Kn_SubTimeRightForm : Form, Kn_IDataSync
    {
        #region--控件--
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer disposal: releases the components container, when one was created, before the
        /// base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The value text boxes turn ShortcutsEnabled off and get KeyDown/KeyPress
        /// filters. Both time pickers show HH:mm with up/down spinners. OK is the AcceptButton and
        /// Exit the CancelButton, so Enter and Escape map to them, and Exit also returns
        /// DialogResult.Cancel. Load is routed to Kn_SubTimeRight_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kn_SubTimeRightForm));
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_SubAccount = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_BeginValue = new System.Windows.Forms.TextBox();
            this.lblTipMsg = new System.Windows.Forms.Label();
            this.txt_Show = new System.Windows.Forms.RichTextBox();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_ResultParam = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_AdjustPosition = new System.Windows.Forms.ComboBox();
            this.lblF4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_FundRiskParamID = new System.Windows.Forms.ComboBox();
            this.lblF1 = new System.Windows.Forms.Label();
            this.txt_ParamValue = new System.Windows.Forms.TextBox();
            this.lblF3 = new System.Windows.Forms.Label();
            this.txt_EndValue = new System.Windows.Forms.TextBox();
            this.lblF2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gc_ProductSel = new DevExpress.XtraGrid.GridControl();
            this.gv_ProductSel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_LeftAll = new System.Windows.Forms.Button();
            this.btn_RightAll = new System.Windows.Forms.Button();
            this.btn_LeftOne = new System.Windows.Forms.Button();
            this.btn_RightOne = new System.Windows.Forms.Button();
            this.gc_ProductAll = new DevExpress.XtraGrid.GridControl();
            this.gv_ProductAll = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cb_Exchange = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.gb_IsOpen = new System.Windows.Forms.GroupBox();
            this.IsCheck = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dataTimeOpen = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.dataTimeArrive = new System.Windows.Forms.DateTimePicker();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_ProductSel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ProductSel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_ProductAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ProductAll)).BeginInit();
            this.gb_IsOpen.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_OK.Location = new System.Drawing.Point(414, 602);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 28);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Exit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Exit.Location = new System.Drawing.Point(513, 602);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(85, 28);
            this.btn_Exit.TabIndex = 1;
            this.btn_Exit.Text = "退出";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Silver;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(0, 594);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(617, 1);
            this.label1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(20, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "账户";
            // 
            // cb_SubAccount
            // 
            this.cb_SubAccount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_SubAccount.FormattingEnabled = true;
            this.cb_SubAccount.Location = new System.Drawing.Point(58, 15);
            this.cb_SubAccount.Name = "cb_SubAccount";
            this.cb_SubAccount.Size = new System.Drawing.Size(115, 25);
            this.cb_SubAccount.TabIndex = 4;
            this.cb_SubAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_SubAccount_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(226, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "时间从";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txt_BeginValue);
            this.groupBox1.Controls.Add(this.lblTipMsg);
            this.groupBox1.Controls.Add(this.txt_Show);
            this.groupBox1.Controls.Add(this.btn_Delete);
            this.groupBox1.Controls.Add(this.btn_Add);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cb_ResultParam);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cb_AdjustPosition);
            this.groupBox1.Controls.Add(this.lblF4);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cb_FundRiskParamID);
            this.groupBox1.Controls.Add(this.lblF1);
            this.groupBox1.Controls.Add(this.txt_ParamValue);
            this.groupBox1.Controls.Add(this.lblF3);
            this.groupBox1.Controls.Add(this.txt_EndValue);
            this.groupBox1.Controls.Add(this.lblF2);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(12, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(586, 233);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "指标";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(462, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 17);
            this.label7.TabIndex = 18;
            this.label7.Text = "%";
            // 
            // txt_BeginValue
            // 
            this.txt_BeginValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_BeginValue.Location = new System.Drawing.Point(169, 22);
            this.txt_BeginValue.Name = "txt_BeginValue";
            this.txt_BeginValue.ShortcutsEnabled = false;
            this.txt_BeginValue.Size = new System.Drawing.Size(112, 23);
            this.txt_BeginValue.TabIndex = 3;
            this.txt_BeginValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_BeginValue_KeyDown);
            this.txt_BeginValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_BeginValue_KeyPress);
            // 
            // lblTipMsg
            // 
            this.lblTipMsg.AutoSize = true;
            this.lblTipMsg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTipMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblTipMsg.Location = new System.Drawing.Point(13, 210);
            this.lblTipMsg.Name = "lblTipMsg";
            this.lblTipMsg.Size = new System.Drawing.Size(0, 17);
            this.lblTipMsg.TabIndex = 17;
            // 
            // txt_Show
            // 
            this.txt_Show.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Show.BackColor = System.Drawing.Color.White;
            this.txt_Show.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Show.Location = new System.Drawing.Point(11, 85);
            this.txt_Show.Name = "txt_Show";
            this.txt_Show.ReadOnly = true;
            this.txt_Show.Size = new System.Drawing.Size(566, 119);
            this.txt_Show.TabIndex = 3;
            this.txt_Show.Text = "";
            this.txt_Show.Click += new System.EventHandler(this.rtbIndicator_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Delete.Location = new System.Drawing.Point(502, 53);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(75, 24);
            this.btn_Delete.TabIndex = 13;
            this.btn_Delete.Text = "删除";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Add.Location = new System.Drawing.Point(502, 22);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(75, 24);
            this.btn_Add.TabIndex = 12;
            this.btn_Add.Text = "添加";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(289, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 17);
            this.label9.TabIndex = 10;
            this.label9.Text = "小于等于";
            // 
            // cb_ResultParam
            // 
            this.cb_ResultParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ResultParam.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_ResultParam.FormattingEnabled = true;
            this.cb_ResultParam.Location = new System.Drawing.Point(169, 54);
            this.cb_ResultParam.Name = "cb_ResultParam";
            this.cb_ResultParam.Size = new System.Drawing.Size(112, 25);
            this.cb_ResultParam.TabIndex = 9;
            this.cb_ResultParam.SelectedValueChanged += new System.EventHandler(this.cb_ResultParam_SelectedValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(134, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 17);
            this.label8.TabIndex = 8;
            this.label8.Text = "使得";
            // 
            // cb_AdjustPosition
            // 
            this.cb_AdjustPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AdjustPosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_AdjustPosition.FormattingEnabled = true;
            this.cb_AdjustPosition.Location = new System.Drawing.Point(13, 54);
            this.cb_AdjustPosition.Name = "cb_AdjustPosition";
            this.cb_AdjustPosition.Size = new System.Drawing.Size(118, 25);
            this.cb_AdjustPosition.TabIndex = 7;
            this.cb_AdjustPosition.SelectedValueChanged += new System.EventHandler(this.cb_AdjustPosition_SelectedValueChanged);
            // 
            // lblF4
            // 
            this.lblF4.AutoSize = true;
            this.lblF4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF4.Location = new System.Drawing.Point(462, 25);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(32, 17);
            this.lblF4.TabIndex = 5;
            this.lblF4.Text = "时，";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(305, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 17);
            this.label6.TabIndex = 4;
            this.label6.Text = "至";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(139, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = "在";
            // 
            // cb_FundRiskParamID
            // 
            this.cb_FundRiskParamID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FundRiskParamID.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_FundRiskParamID.FormattingEnabled = true;
            this.cb_FundRiskParamID.Location = new System.Drawing.Point(13, 21);
            this.cb_FundRiskParamID.Name = "cb_FundRiskParamID";
            this.cb_FundRiskParamID.Size = new System.Drawing.Size(118, 25);
            this.cb_FundRiskParamID.TabIndex = 1;
            this.cb_FundRiskParamID.SelectedValueChanged += new System.EventHandler(this.cb_FundRiskParamID_SelectedValueChanged);
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF1.Location = new System.Drawing.Point(262, 26);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(19, 17);
            this.lblF1.TabIndex = 15;
            this.lblF1.Text = "%";
            // 
            // txt_ParamValue
            // 
            this.txt_ParamValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_ParamValue.Location = new System.Drawing.Point(347, 54);
            this.txt_ParamValue.Name = "txt_ParamValue";
            this.txt_ParamValue.ShortcutsEnabled = false;
            this.txt_ParamValue.Size = new System.Drawing.Size(112, 23);
            this.txt_ParamValue.TabIndex = 11;
            this.txt_ParamValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_ParamValue_KeyDown);
            this.txt_ParamValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_ParamValue_KeyPress);
            // 
            // lblF3
            // 
            this.lblF3.AutoSize = true;
            this.lblF3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF3.Location = new System.Drawing.Point(440, 57);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(19, 17);
            this.lblF3.TabIndex = 16;
            this.lblF3.Text = "%";
            // 
            // txt_EndValue
            // 
            this.txt_EndValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_EndValue.Location = new System.Drawing.Point(347, 22);
            this.txt_EndValue.Name = "txt_EndValue";
            this.txt_EndValue.ShortcutsEnabled = false;
            this.txt_EndValue.Size = new System.Drawing.Size(112, 23);
            this.txt_EndValue.TabIndex = 6;
            this.txt_EndValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EndValue_KeyDown);
            this.txt_EndValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_EndValue_KeyPress);
            // 
            // lblF2
            // 
            this.lblF2.AutoSize = true;
            this.lblF2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF2.Location = new System.Drawing.Point(440, 26);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(19, 17);
            this.lblF2.TabIndex = 14;
            this.lblF2.Text = "%";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.gc_ProductSel);
            this.groupBox2.Controls.Add(this.btn_LeftAll);
            this.groupBox2.Controls.Add(this.btn_RightAll);
            this.groupBox2.Controls.Add(this.btn_LeftOne);
            this.groupBox2.Controls.Add(this.btn_RightOne);
            this.groupBox2.Controls.Add(this.gc_ProductAll);
            this.groupBox2.Controls.Add(this.cb_Exchange);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(14, 296);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(584, 237);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "监控品种";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(328, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 17);
            this.label11.TabIndex = 8;
            this.label11.Text = "已选择品种：";
            // 
            // gc_ProductSel
            // 
            this.gc_ProductSel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.gc_ProductSel.Location = new System.Drawing.Point(331, 55);
            this.gc_ProductSel.MainView = this.gv_ProductSel;
            this.gc_ProductSel.Name = "gc_ProductSel";
            this.gc_ProductSel.Size = new System.Drawing.Size(244, 176);
            this.gc_ProductSel.TabIndex = 7;
            this.gc_ProductSel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_ProductSel});
            // 
            // gv_ProductSel
            // 
            this.gv_ProductSel.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gv_ProductSel.GridControl = this.gc_ProductSel;
            this.gv_ProductSel.Name = "gv_ProductSel";
            this.gv_ProductSel.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "品种ID";
            this.gridColumn1.FieldName = "ProductID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "品种名称";
            this.gridColumn2.FieldName = "ProductName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 117;
            // 
            // btn_LeftAll
            // 
            this.btn_LeftAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btn_LeftAll.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_LeftAll.Location = new System.Drawing.Point(276, 180);
            this.btn_LeftAll.Name = "btn_LeftAll";
            this.btn_LeftAll.Size = new System.Drawing.Size(44, 23);
            this.btn_LeftAll.TabIndex = 6;
            this.btn_LeftAll.Text = "<<";
            this.btn_LeftAll.UseVisualStyleBackColor = true;
            this.btn_LeftAll.Click += new System.EventHandler(this.btn_LeftAll_Click);
            // 
            // btn_RightAll
            // 
            this.btn_RightAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btn_RightAll.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_RightAll.Location = new System.Drawing.Point(276, 151);
            this.btn_RightAll.Name = "btn_RightAll";
            this.btn_RightAll.Size = new System.Drawing.Size(44, 23);
            this.btn_RightAll.TabIndex = 5;
            this.btn_RightAll.Text = ">>";
            this.btn_RightAll.UseVisualStyleBackColor = true;
            this.btn_RightAll.Click += new System.EventHandler(this.btn_RightAll_Click);
            // 
            // btn_LeftOne
            // 
            this.btn_LeftOne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btn_LeftOne.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_LeftOne.Location = new System.Drawing.Point(276, 110);
            this.btn_LeftOne.Name = "btn_LeftOne";
            this.btn_LeftOne.Size = new System.Drawing.Size(44, 23);
            this.btn_LeftOne.TabIndex = 4;
            this.btn_LeftOne.Text = "<";
            this.btn_LeftOne.UseVisualStyleBackColor = true;
            this.btn_LeftOne.Click += new System.EventHandler(this.btn_LeftOne_Click);
            // 
            // btn_RightOne
            // 
            this.btn_RightOne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btn_RightOne.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_RightOne.Location = new System.Drawing.Point(276, 81);
            this.btn_RightOne.Name = "btn_RightOne";
            this.btn_RightOne.Size = new System.Drawing.Size(44, 23);
            this.btn_RightOne.TabIndex = 3;
            this.btn_RightOne.Text = ">";
            this.btn_RightOne.UseVisualStyleBackColor = true;
            this.btn_RightOne.Click += new System.EventHandler(this.btn_RightOne_Click);
            // 
            // gc_ProductAll
            // 
            this.gc_ProductAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.gc_ProductAll.Location = new System.Drawing.Point(11, 55);
            this.gc_ProductAll.MainView = this.gv_ProductAll;
            this.gc_ProductAll.Name = "gc_ProductAll";
            this.gc_ProductAll.Size = new System.Drawing.Size(255, 176);
            this.gc_ProductAll.TabIndex = 2;
            this.gc_ProductAll.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_ProductAll});
            // 
            // gv_ProductAll
            // 
            this.gv_ProductAll.GridControl = this.gc_ProductAll;
            this.gv_ProductAll.Name = "gv_ProductAll";
            this.gv_ProductAll.OptionsView.ShowGroupPanel = false;
            // 
            // cb_Exchange
            // 
            this.cb_Exchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Exchange.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_Exchange.FormattingEnabled = true;
            this.cb_Exchange.Location = new System.Drawing.Point(57, 25);
            this.cb_Exchange.Name = "cb_Exchange";
            this.cb_Exchange.Size = new System.Drawing.Size(209, 25);
            this.cb_Exchange.TabIndex = 1;
            this.cb_Exchange.SelectedValueChanged += new System.EventHandler(this.cb_Exchange_SelectedValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(10, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 17);
            this.label10.TabIndex = 0;
            this.label10.Text = "交易所";
            // 
            // gb_IsOpen
            // 
            this.gb_IsOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_IsOpen.Controls.Add(this.IsCheck);
            this.gb_IsOpen.Cursor = System.Windows.Forms.Cursors.Default;
            this.gb_IsOpen.Location = new System.Drawing.Point(13, 536);
            this.gb_IsOpen.Name = "gb_IsOpen";
            this.gb_IsOpen.Size = new System.Drawing.Size(584, 50);
            this.gb_IsOpen.TabIndex = 9;
            this.gb_IsOpen.TabStop = false;
            // 
            // IsCheck
            // 
            this.IsCheck.AutoSize = true;
            this.IsCheck.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IsCheck.Location = new System.Drawing.Point(11, 19);
            this.IsCheck.Name = "IsCheck";
            this.IsCheck.Size = new System.Drawing.Size(159, 21);
            this.IsCheck.TabIndex = 0;
            this.IsCheck.Text = "在设定时间段内禁止开仓";
            this.IsCheck.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(14, 608);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(284, 17);
            this.label4.TabIndex = 1;
            this.label4.Text = "当监控品种没有选中任何品种时，为监控所有品种。";
            // 
            // dataTimeOpen
            // 
            this.dataTimeOpen.CustomFormat = "HH:mm";
            this.dataTimeOpen.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataTimeOpen.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataTimeOpen.Location = new System.Drawing.Point(383, 16);
            this.dataTimeOpen.Name = "dataTimeOpen";
            this.dataTimeOpen.ShowUpDown = true;
            this.dataTimeOpen.Size = new System.Drawing.Size(77, 23);
            this.dataTimeOpen.TabIndex = 9;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(358, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 17);
            this.label12.TabIndex = 8;
            this.label12.Text = "到";
            // 
            // dataTimeArrive
            // 
            this.dataTimeArrive.CustomFormat = "HH:mm";
            this.dataTimeArrive.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataTimeArrive.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataTimeArrive.Location = new System.Drawing.Point(276, 16);
            this.dataTimeArrive.Name = "dataTimeArrive";
            this.dataTimeArrive.ShowUpDown = true;
            this.dataTimeArrive.Size = new System.Drawing.Size(77, 23);
            this.dataTimeArrive.TabIndex = 10;
            // 
            // Kn_SubTimeRightForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Exit;
            this.ClientSize = new System.Drawing.Size(610, 638);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dataTimeOpen);
            this.Controls.Add(this.dataTimeArrive);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.gb_IsOpen);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cb_SubAccount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Exit);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Kn_SubTimeRightForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "分帐户定时仓位风控编辑";
            this.Load += new System.EventHandler(this.Kn_SubTimeRight_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_ProductSel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ProductSel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_ProductAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ProductAll)).EndInit();
            this.gb_IsOpen.ResumeLayout(false);
            this.gb_IsOpen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Button btn_OK;
        private Button btn_Exit;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Editable account combo. It is bound by the request 0 reply, locked in edit mode, and its
        /// Text is what OK saves.
        /// </summary>
        private ComboBox cb_SubAccount;
        private Label label3;
        private GroupBox groupBox1;
        private TextBox txt_EndValue;
        private Label lblF4;
        private Label label6;
        private TextBox txt_BeginValue;
        private Label label5;
        private ComboBox cb_FundRiskParamID;
        private ComboBox cb_AdjustPosition;
        private Label label8;
        private ComboBox cb_ResultParam;
        private TextBox txt_ParamValue;
        private Label label9;
        private Button btn_Delete;
        private Button btn_Add;
        private GroupBox groupBox2;
        private DevExpress.XtraGrid.GridControl gc_ProductAll;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_ProductAll;
        private ComboBox cb_Exchange;
        private Label label10;
        /// <summary>
        /// Read-only list of conditions, one per line. A line's index is the key into
        /// _RowToTimeRightDetail for click and delete.
        /// </summary>
        private RichTextBox txt_Show;
        private Button btn_RightAll;
        private Button btn_RightOne;
        private Button btn_LeftOne;
        private Button btn_LeftAll;
        /// <summary>
        /// Shows _Product, the products chosen for the rule.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gc_ProductSel;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_ProductSel;
        private Label label11;
        private GroupBox gb_IsOpen;
        /// <summary>
        /// Saved as ForbidOpen, "1" when checked and "0" when not.
        /// </summary>
        private CheckBox IsCheck;
        private Label label12;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        /// <summary>
        /// Saved as ArrivalTime in HHmm form.
        /// </summary>
        private DateTimePicker dataTimeArrive;
        /// <summary>
        /// Saved as ForbidEndTime in HHmm form. OK rejects it when it is earlier than the arrival
        /// time.
        /// </summary>
        private DateTimePicker dataTimeOpen;
        private Label label4;
        private Label lblF2;
        private Label lblF1;
        private Label lblF3;
        private Label lblTipMsg;
        private Label label7;
        #endregion

        #region--参数--
        /// <summary>
        /// Stays null until Load picks a language. ReceiveData, BindIndicator and every message box
        /// read it, so it has to be set before any reply is handled.
        /// </summary>
        System.ComponentModel.ComponentResourceManager _Resource = null;
        /// <summary>
        /// The rule's conditions in display order. SetRichTextBox and btn_Add fill it, btn_Delete
        /// removes from it, and OK writes it out as the detail batch.
        /// </summary>
        List<Kn_SubTimeRightDetailDefine> _TimeRightDetail = new List<Kn_SubTimeRightDetailDefine>();
        /// <summary>
        /// Rebuilt on each BindIndicator call. It maps a line index of txt_Show to the condition
        /// drawn on that line.
        /// </summary>
        Dictionary<int, Kn_SubTimeRightDetailDefine> _RowToTimeRightDetail = new Dictionary<int, Kn_SubTimeRightDetailDefine>();
        /// <summary>
        /// Indicator definitions keyed by their ID as text. The request 1 reply fills it, and
        /// BindIndicator adds a "0" entry for the unconditional case.
        /// </summary>
        Dictionary<string, KNFundRiskParamField> _FundRiskParams = new Dictionary<string, KNFundRiskParamField>();
        string _Business = string.Empty;
        string _ClassName = string.Empty;
        List<string> _ParamList = new List<string>();
        /// <summary>
        /// Existing rule rows. OK scans them for time-window overlaps on the same account.
        /// </summary>
        DataTable _Data = null;
        /// <summary>
        /// Null for a new rule. When set, the form is in edit mode: it loads the stored details,
        /// locks account and arrival time, and deletes the old record before inserting again.
        /// </summary>
        DataRow _Row = null;
        /// <summary>
        /// Shared by all three value boxes. Their KeyDown handlers set it on Ctrl+V and clear it on
        /// any other key, and their KeyPress handlers swallow the key while it is set.
        /// </summary>
        public bool IsPaste = false;
        /// <summary>
        /// These two flags make sure each grid gets its check-box column only once, because the
        /// product query (request 3) is repeated on every exchange change.
        /// </summary>
        private bool _AddSelection = true;
        private bool _AddSelectionSel = true;
        /// <summary>
        /// Chosen products with columns ProductID and ProductName, added in SetGridViewDataSource.
        /// GetProducts reads them back through gv_ProductSel.
        /// </summary>
        DataTable _Product = new DataTable();
        /// <summary>
        /// Replaced by each product-list reply. Edit mode uses it to look up product names for the
        /// stored IDs.
        /// </summary>
        DataTable _ProductAll = new DataTable();
        /// <summary>
        /// Field-type map sent with every product query. Its key is ExchangeID and its type is the
        /// one registered for ProductID.
        /// </summary>
        Dictionary<string, Type> _ProductParams = new Dictionary<string, Type> {
            { "ExchangeID", Kn_DataConstant._FieldNameMap.GetFieldType("ProductID") }
        };
        /// <summary>
        /// Checked against 10 in btn_Add. It goes up on each add and down on each delete.
        /// </summary>
        int _AddNum = 0;
        /// <summary>
        /// OK sets it to the number of queued writes. Each write reply decrements it, and at zero
        /// or below the dialog closes with DialogResult.OK.
        /// </summary>
        int _PendingWrites = 0;
        /// <summary>
        /// Last values seen by the picker handlers, compared with the new value to spot a minute
        /// wrap.
        /// </summary>
        DateTime backTimeTo = DateTime.Now;
        DateTime backForbidTo = DateTime.Now;
        /// <summary>
        /// Cleared while the arrival handler moves the forbid-end picker itself, so that move does
        /// not count as a user edit.
        /// </summary>
        Boolean updateForbid = true; //判断Forbidend是否更改   
        /// <summary>
        /// Set by the forbid-end handler. Once true, later arrival changes no longer drag the
        /// forbid end time along.
        /// </summary>
        Boolean isAdjust = false;
        #endregion


        #region--构造--
        /// <summary>
        /// Creates the dialog for a new rule, so _Row stays null. dt holds the existing rules used
        /// by the overlap check in OK.
        /// </summary>
        public Kn_SubTimeRightForm(string className, string yamlPath, string business, DataTable dt, List<string> paramList)
        {
            _Business = business;
            _Data = dt;
            _ClassName = className;
            _ParamList = paramList;
            InitializeComponent();
        }
        /// <summary>
        /// Creates the dialog for editing dr. That row has to carry TimeRightID, SubAccount,
        /// ArrivalTime, ForbidOpen, ForbidEndTime and ProductIDs, which Load, ReceiveData and OK
        /// read.
        /// </summary>
        public Kn_SubTimeRightForm(string className, string yamlPath, string business, DataTable dt, DataRow dr, List<string> paramList)
        {
            _Business = business;
            _Data = dt;
            _Row = dr;
            _ClassName = className;
            _ParamList = paramList;
            InitializeComponent();
        }
        #endregion

        #region--方法--
        /// <summary>
        /// Checked by dtpTimeTo_ValueChanged. While it is false, that handler does nothing.
        /// </summary>
        bool needProc = true;

        /// <summary>
        /// Single callback for every request this form queues. SELECT replies are told apart by
        /// requestID: 0 accounts, 1 risk indicators, 2 exchanges, 3 products, 4 details of the rule
        /// being edited. Replies in the DELETE module, which OK uses for all of its writes, count
        /// down _PendingWrites. All control work is marshalled through Invoke.
        /// </summary>
        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            try
            {
                // Any non-empty error message ends handling. For a failed write, the form that OK
                // disabled is re-enabled so the user can try again, and _PendingWrites is left as
                // it was.
                if (errorMsg != String.Empty)
                {
                    MessageBox.Show(errorMsg, _Resource.GetString("Kn_SystemPrompt"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (SqlExModule.DELETE == module) Invoke(new Action(() => { Enabled = true; }));
                    return;
                }
                if (module == SqlExModule.SELECT)
                {

                    Invoke(new Action(() =>
                    {
                        DataTable dt = (DataTable)data;
                        if (dt == null) return;

                        // Account list: drops the columns it meets that are not SubAccount, then
                        // binds the combo to show and return SubAccount.
                        if (requestID == 0)
                        {
                            for (int i = 0; i <= dt.Columns.Count - 1; i++)
                            {
                                DataColumn dc = dt.Columns[i];
                                if (dc.ColumnName != "SubAccount")
                                {
                                    dt.Columns.Remove(dc.ColumnName);
                                }
                            }
                            cb_SubAccount.DataSource = dt;
                            cb_SubAccount.DisplayMember = "SubAccount";
                            cb_SubAccount.ValueMember = "SubAccount";
                        }
                        else if (requestID == 1)
                        {
                            if (dt.Rows.Count == 0) return;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // One KNFundRiskParamField per row, with displayPercent forced to
                                // '0'. Dictionary.Add throws if the same ID comes twice.
                                KNFundRiskParamField param = default(KNFundRiskParamField);
                                param.fundRiskParamID = Convert.ToInt32(dt.Rows[i]["FundRiskParamID"]);
                                param.fundRiskParamName = dt.Rows[i]["FundRiskParamName"].ToString();
                                param.canForFund = Convert.ToChar(dt.Rows[i]["CanForFund"]);
                                param.canForRange = Convert.ToChar(dt.Rows[i]["CanForRange"]);
                                param.description = Convert.ToString(dt.Rows[i]["Description"]);
                                param.displayPercent = '0';
                                _FundRiskParams.Add(param.fundRiskParamID.ToString(), param);
                            }

                            BindFundRiskParams();
                        }
                        else if (requestID == 2)
                        {
                            // Walks the columns from last to first, so removing one does not shift
                            // the columns still to be visited. ExchangeID and ExchangeName are
                            // kept.
                            for (int i = dt.Columns.Count - 1; i >= 0; i--)
                            {
                                DataColumn dc = dt.Columns[i];
                                if (dc.ColumnName != "ExchangeID" && dc.ColumnName != "ExchangeName")
                                {
                                    dt.Columns.Remove(dc.ColumnName);
                                }
                            }
                            // A blank first row lets the user choose no exchange, which sends an
                            // empty ExchangeID in cb_Exchange_SelectedValueChanged.
                            DataRow dr = dt.NewRow();
                            object[] objs = { "", "" };
                            dr.ItemArray = objs;
                            dt.Rows.InsertAt(dr, 0);
                            // The member names are set before DataSource, so the
                            // SelectedValueChanged raised by binding already yields an ExchangeID
                            // instead of a row view.
                            cb_Exchange.DisplayMember = "ExchangeName";
                            cb_Exchange.ValueMember = "ExchangeID";
                            cb_Exchange.DataSource = dt;
                        }
                        else if (requestID == 3)
                        {
                            // Collects the unwanted column names first and removes them
                            // afterwards, so the Columns collection is not changed while it is
                            // being walked.
                            List<string> colist = new List<string>();
                            for (int i = 0; i <= dt.Columns.Count - 1; i++)
                            {
                                DataColumn dc = dt.Columns[i];
                                if (dc.ColumnName != "ProductID" && dc.ColumnName != "ProductName")
                                {
                                    colist.Add(dc.ColumnName);
                                }
                            }
                            for (int i = 0; i < colist.Count; i++)
                            {
                                dt.Columns.Remove(colist[i]);
                            }
                            SetGridColumn(gv_ProductAll, dt);
                            _ProductAll = dt;
                            // The check-box column is added only on the first product reply. Later
                            // replies just rebind data and styles.
                            if (_AddSelection)
                            {
                                Kn_GridCheckBox check = new Kn_GridCheckBox(gv_ProductAll);
                                check.CheckMarkColumn.VisibleIndex = 0;
                                _AddSelection = false;
                            }
                            Kn_GridStyle.ColSet(gv_ProductAll);
                        }
                        else if (requestID == 4)
                        {
                            // Edit mode: fills the header from _Row and locks account and arrival
                            // time, which identify the record being edited.
                            IsCheck.Checked = true;
                            cb_SubAccount.Enabled = false;
                            cb_SubAccount.Text = _Row["SubAccount"].ToString();
                            SetDateTime(dataTimeArrive, _Row["ArrivalTime"].ToString());
                            dataTimeArrive.Enabled = false;
                            if (_Row["ForbidOpen"].ToString() == "1")
                            {
                                IsCheck.Checked = true;
                            }
                            else
                            {
                                IsCheck.Checked = false;
                            }
                            SetDateTime(dataTimeOpen, _Row["ForbidEndTime"].ToString());
                            // ProductIDs is ';'-separated, so "cu;al" gives two selected rows. A
                            // first token equal to the Kn_All resource string means all products
                            // and selects nothing, and empty tokens are skipped.
                            string id = _Row["ProductIDs"].ToString();
                            string[] temp = id.Split(';');
                            if (temp[0] != _Resource.GetString("Kn_All"))
                            {
                                foreach (string row in temp)
                                {
                                    if (row == "") continue;
                                    DataRow dr = _Product.NewRow();
                                    dr["ProductID"] = row;
                                    // Single quotes are doubled for the DataTable filter syntax.
                                    // The name falls back to empty when _ProductAll has no
                                    // matching row, for example if the product list has not
                                    // arrived yet.
                                    DataRow[] found = _ProductAll.Select("ProductID='" + row.Replace("'", "''") + "'");
                                    dr["ProductName"] = found.Length > 0 ? found[0]["ProductName"] : (object)string.Empty;
                                    _Product.Rows.Add(dr);
                                }
                            }
                            gv_ProductSel.GridControl.DataSource = _Product;

                            // The rows of this reply are the stored conditions, one per row.
                            SetRichTextBox(dt);
                        }
                    }));
                }
                else if (SqlExModule.DELETE == module)
                {
                    // Setting DialogResult closes the form when it was opened with ShowDialog,
                    // once every queued write has replied.
                    Invoke(new Action(() =>
                    {
                        // Every write reply counts down, and the last one sets DialogResult, which
                        // closes a form shown with ShowDialog.
                        _PendingWrites--;
                        if (_PendingWrites <= 0) DialogResult = DialogResult.OK;
                    }));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _Resource.GetString("Kn_SystemPrompt"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds the indicator choices: "unconditional" with value 0 first, then only parameters
        /// whose canForRange is '1'. Called from inside the Invoke in ReceiveData; Invoke on the UI
        /// thread runs the delegate directly.
        /// </summary>
        private void BindFundRiskParams()
        {
            #region--批量数据--
            DataTable tempData = new DataTable();
            tempData.Columns.Add("DisplayMember", typeof(string));
            tempData.Columns.Add("ValueMember", typeof(int));
            tempData.Rows.Add(_Resource.GetString("Kn_Unconditional"), 0);//无条件
            foreach (KNFundRiskParamField value in _FundRiskParams.Values)
            {
                if (value.canForRange != '1') continue;
                tempData.Rows.Add(value.fundRiskParamName, value.fundRiskParamID);
            }

            Invoke(new Action(() =>
            {
                // Members are set before DataSource so SelectedValue, read by FundRiskRightChange
                // during binding, is the integer ID.
                cb_FundRiskParamID.DisplayMember = "DisplayMember";
                cb_FundRiskParamID.ValueMember = "ValueMember";
                cb_FundRiskParamID.DataSource = tempData;
            }));
            #endregion

        }
        /// <summary>
        /// Turns stored detail rows into conditions and appends them to _TimeRightDetail.
        /// AdjustPosition and ResultParam take the first character of their text, so an empty value
        /// throws. Values are kept as stored, and BindIndicator redraws after every row.
        /// </summary>
        public void SetRichTextBox(DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Kn_SubTimeRightDetailDefine tempDetail = default(Kn_SubTimeRightDetailDefine);
                tempDetail.preFundRiskParamID = Convert.ToInt32(dt.Rows[i]["PreFundRiskParamID"]);
                tempDetail.beginValue = Convert.ToDouble(dt.Rows[i]["BeginValue"]);
                tempDetail.endValue = Convert.ToDouble(dt.Rows[i]["EndValue"]);
                tempDetail.adjustPosition = dt.Rows[i]["AdjustPosition"].ToString()[0];
                tempDetail.resultParam = dt.Rows[i]["ResultParam"].ToString()[0];
                tempDetail.paramValue = Convert.ToDouble(dt.Rows[i]["ParamValue"]);
                _TimeRightDetail.Add(tempDetail);
                BindIndicator();
            }
        }
        /// <summary>
        /// Fills the two fixed code lists. AdjustPosition: "2" adjusts by ratio and shows the
        /// result fields, "1" closes everything, "0" leaves positions alone. ResultParam codes run
        /// from "0" to "4" in row order, and ResultValueDisplayPercent and the label7 rule in
        /// cb_ResultParam_SelectedValueChanged both depend on that order.
        /// </summary>
        public void SetComBoxDataSource()
        {
            #region--AdjustPosition--
            DataTable tempAdjustPosition = new DataTable();
            tempAdjustPosition.Columns.Add("DisplayMember");
            tempAdjustPosition.Columns.Add("ValueMember");
            DataRow dr1 = tempAdjustPosition.NewRow();
            dr1["DisplayMember"] = _Resource.GetString("Kn_AdjustPosition");//按比例调仓
            dr1["ValueMember"] = "2";
            tempAdjustPosition.Rows.Add(dr1);
            DataRow dr2 = tempAdjustPosition.NewRow();
            dr2["DisplayMember"] = _Resource.GetString("Kn_AllClearance");//全部平仓
            dr2["ValueMember"] = "1";
            tempAdjustPosition.Rows.Add(dr2);
            DataRow dr3 = tempAdjustPosition.NewRow();
            dr3["DisplayMember"] = _Resource.GetString("Kn_DoNotAdjust");//不调整
            dr3["ValueMember"] = "0";
            tempAdjustPosition.Rows.Add(dr3);
            cb_AdjustPosition.DisplayMember = "DisplayMember";
            cb_AdjustPosition.ValueMember = "ValueMember";
            cb_AdjustPosition.DataSource = tempAdjustPosition;
            #endregion

            #region--ResultParam--
            DataTable tempResultParam = new DataTable();
            tempResultParam.Columns.Add("DisplayMember");
            tempResultParam.Columns.Add("ValueMember");
            DataRow dr01 = tempResultParam.NewRow();
            dr01["DisplayMember"] = _Resource.GetString("Kn_RiskDegree");//风险度
            dr01["ValueMember"] = "0";
            tempResultParam.Rows.Add(dr01);
            DataRow dr02 = tempResultParam.NewRow();
            dr02["DisplayMember"] = _Resource.GetString("Kn_Bond");//保证金
            dr02["ValueMember"] = "1";
            tempResultParam.Rows.Add(dr02);
            DataRow dr03 = tempResultParam.NewRow();
            dr03["DisplayMember"] = _Resource.GetString("Kn_NetRisk");//净持仓亏损
            dr03["ValueMember"] = "2";
            tempResultParam.Rows.Add(dr03);
            DataRow dr04 = tempResultParam.NewRow();
            dr04["DisplayMember"] = _Resource.GetString("Kn_NetPositionValue");//净持仓价值
            dr04["ValueMember"] = "3";
            tempResultParam.Rows.Add(dr04);

            DataRow dr05 = tempResultParam.NewRow();
            // This label is a literal, unlike the resource-based labels above.
            dr05["DisplayMember"] = "劣后风险度";
            dr05["ValueMember"] = "4";
            tempResultParam.Rows.Add(dr05);

            cb_ResultParam.DisplayMember = "DisplayMember";
            cb_ResultParam.ValueMember = "ValueMember";
            cb_ResultParam.DataSource = tempResultParam;
            #endregion
        }
        /// <summary>
        /// Queues the exchange, product, account and indicator selects; their IDs pick the
        /// ReceiveData branch. It also sets up the selected-products table and grid. It must run
        /// once per form, because adding the same column to _Product a second time throws.
        /// </summary>
        public void SetGridViewDataSource()
        {
            #region--Exchange
            Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.SelectExchange", null, null, this as Kn_IDataSync, SqlExModule.SELECT, 2);
            #endregion
            #region--Product
            Kn_QueueCore.EnqueueSingle("Kn_Product.SelectExchange", _ProductParams, null, this as Kn_IDataSync, SqlExModule.SELECT, 3);
            #endregion

            #region--账号列表--
            // Field-type map for the account query, so the queue knows the type of each column it
            // returns.
            Dictionary<string, Type> fldscheck = new Dictionary<string, Type>
            {
                { "SubAccount", Kn_DataConstant._FieldNameMap.GetFieldType("SubAccount") },
                { "FundAccount", Kn_DataConstant._FieldNameMap.GetFieldType("FundAccount") },
                { "SubAccountName", Kn_DataConstant._FieldNameMap.GetFieldType("SubAccountName") },
                { "OrgID", Kn_DataConstant._FieldNameMap.GetFieldType("OrgID") }
            };
            Kn_QueueCore.EnqueueSingle("Kn_SubAccount.Select", fldscheck, null, this as Kn_IDataSync, SqlExModule.SELECT, 0);
            #endregion

            #region--风控指标
            Kn_QueueCore.EnqueueSingle("Kn_Dictionary.SelectFundRiskParam", null, null, this as Kn_IDataSync, SqlExModule.SELECT, 1);
            #endregion

            _Product.Columns.Add("ProductID");
            _Product.Columns.Add("ProductName");
            SetGridColumn(gv_ProductSel, _Product);
            if (_AddSelectionSel)
            {
                Kn_GridCheckBox check = new Kn_GridCheckBox(gv_ProductSel);
                check.CheckMarkColumn.VisibleIndex = 0;
                _AddSelectionSel = false;
            }
            Kn_GridStyle.ColSet(gv_ProductSel);
        }
        /// <summary>
        /// value must be HHmm with at least four characters, otherwise Substring throws. "0930"
        /// sets the picker to 09:30:00 on today's date.
        /// </summary>
        public void SetDateTime(DateTimePicker time, string value)
        {
            int year = System.DateTime.Now.Year;
            int month = System.DateTime.Now.Month;
            int day = System.DateTime.Now.Day;
            int hour = Convert.ToInt32(value.ToString().Substring(0, 2));
            int min = Convert.ToInt32(value.ToString().Substring(2, 2));
            int sec = 0;
            time.Value = new System.DateTime(year, month, day, hour, min, sec);
        }
        /// <summary>
        /// Order matters: the resources come first because every later message and BindIndicator
        /// read _Resource, and the code combos are bound before any reply can need them in
        /// BindIndicator.
        /// </summary>
        private void Kn_SubTimeRight_Load(object sender, EventArgs e)
        {
            if (Kn_DataMemory._Config.Language == KN_Language.CHINESE)
            {
                _Resource = new System.ComponentModel.ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_Chinese));
                LorsaTra.DevExpressLocalizerHelper.SetSimpleChinese();
            }
            else if (Kn_DataMemory._Config.Language == KN_Language.ENGLISH)
            {
                _Resource = new System.ComponentModel.ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_English));
            }
            // Starts the forbid end five minutes after the arrival time, the same gap the arrival
            // handler keeps.
            dataTimeOpen.Value = dataTimeOpen.Value.AddMinutes(5);
            IsCheck.Checked = true;
            SetComBoxDataSource();
            SetGridViewDataSource();
            // A new rule needs nothing more. In edit mode, the stored details are requested as
            // request 4.
            if (_Row == null) return;

            #region--修改--
            Dictionary<string, Type> fldscheck = new Dictionary<string, Type>
            {
                { "TimeRightID", Kn_DataConstant._FieldNameMap.GetFieldType("TimeRightID") }
            };
            Dictionary<string, string> paramscheck = new Dictionary<string, string> { { "TimeRightID", _Row["TimeRightID"].ToString() } };
            Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.SelectDetail", fldscheck, paramscheck, this as Kn_IDataSync, SqlExModule.SELECT, 4);
            #endregion
            // Loads an icon from the oem folder under the start-up path. If that fails, the
            // designer icon stays.
            try
            {
                Icon = new Icon(Application.StartupPath + @"\oem\config.ico");
            }
            catch
            {
            }
        }
        /// <summary>
        /// Binds data to the grid view. Each column known to Kn_DataConstant's field map becomes
        /// read-only, 88 wide and captioned from the map, and unknown columns keep the defaults.
        /// The header and row fonts come from the Kn_YaHei resource.
        /// </summary>
        public void SetGridColumn(DevExpress.XtraGrid.Views.Grid.GridView _gview, DataTable _data)
        {
            _gview.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Default;
            _gview.GridControl.DataSource = _data;
            foreach (DataColumn dc in _data.Columns)
            {
                if (Kn_DataConstant._FieldNameMap.GetField(dc.ColumnName) != null)
                {
                    _gview.Columns[dc.ColumnName].OptionsColumn.AllowEdit = false;
                    _gview.Columns[dc.ColumnName].Width = 88;
                    _gview.Columns[dc.ColumnName].Caption = Kn_DataConstant._FieldNameMap.GetField(dc.ColumnName).FieldCaption;
                }
            }
            _gview.Appearance.HeaderPanel.Font = Kn_FuncCenter.GetFont(_Resource.GetString("Kn_YaHei"), 9, false, false, false, false);
            _gview.Appearance.Row.Font = Kn_FuncCenter.GetFont(_Resource.GetString("Kn_YaHei"), 9, false, false, false, false);
        }
        /// <summary>
        /// Adjusts the range editors to the chosen indicator. The boxes are narrower when a % label
        /// shows next to them. Value "0" (unconditional) hides the range, and lblF4 moves left to
        /// 139 so it sits right after the combo. Both boxes are cleared, so code that sets the
        /// combo has to fill the boxes afterwards, as SetIndicator does.
        /// </summary>
        private void FundRiskRightChange()
        {
            bool displayPercent = FundRiskRightDisplayPercent(cb_FundRiskParamID.SelectedValue.ToString());
            txt_BeginValue.Width = displayPercent ? 90 : 109;
            txt_EndValue.Width = displayPercent ? 90 : 109;
            lblF1.Visible = displayPercent;
            lblF2.Visible = displayPercent;
            bool visible = cb_FundRiskParamID.SelectedValue.ToString() != "0";
            label5.Visible = visible;
            label6.Visible = visible;
            txt_BeginValue.Visible = visible;
            txt_EndValue.Visible = visible;
            txt_BeginValue.Text = string.Empty;
            txt_EndValue.Text = string.Empty;
            lblF4.Location = new Point(visible ? 462 : 139, lblF4.Location.Y);
        }

        private void cb_FundRiskParamID_SelectedValueChanged(object sender, EventArgs e)
        {
            FundRiskRightChange();
            // The tip line reads as the indicator name, a full-width colon, then its description.
            lblTipMsg.Text = cb_FundRiskParamID.Text + "：" + FundRiskDescribe(cb_FundRiskParamID.SelectedValue.ToString());
        }
        /// <summary>
        /// Only code "2" (adjust by ratio) shows the result-parameter combo, its value box and the
        /// % label. The value box is cleared on every change.
        /// </summary>
        private void AdjustChange()
        {
            bool visible = cb_AdjustPosition.SelectedValue.ToString() == "2";
            label8.Visible = visible;
            label9.Visible = visible;
            cb_ResultParam.Visible = visible;
            txt_ParamValue.Visible = visible;
            lblF3.Visible = visible;
            txt_ParamValue.Text = string.Empty;
        }
        private void cb_AdjustPosition_SelectedValueChanged(object sender, EventArgs e)
        {
            AdjustChange();
        }
        /// <summary>
        /// Validates the editors and turns them into one condition. Checks in order: an indicator
        /// is chosen; for non-zero indicators both bounds parse and are not equal; an action is
        /// chosen; for action "2" a result parameter and a numeric value are present; visible boxes
        /// are within ±1e11 and pass Kn_VerifyFunc.VerifyThisBig; fewer than 10 conditions have
        /// been added. Percentage values are divided by 100 before the duplicate check and storage.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            if (cb_FundRiskParamID.SelectedValue == null || cb_FundRiskParamID.SelectedValue.ToString() == "")
            {
                MessageBox.Show(_Resource.GetString("Kn_CheckConditional"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            double beginValue = 0;
            // For the unconditional indicator "0" the range is not read and both bounds stay 0.
            if (cb_FundRiskParamID.SelectedValue.ToString() != "0" && !Double.TryParse(txt_BeginValue.Text.Trim(), out beginValue))
            {
                MessageBox.Show(_Resource.GetString("Kn_ParamBeginIsInt"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            double endValue = 0;
            if (cb_FundRiskParamID.SelectedValue.ToString() != "0" && !Double.TryParse(txt_EndValue.Text.Trim(), out endValue))
            {
                MessageBox.Show(_Resource.GetString("Kn_ParamEndIsInt"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Bounds equal within 1e-7 are rejected, so 5 and 5 fail while 5 and 6 pass.
            if (cb_FundRiskParamID.SelectedValue.ToString() != "0" && beginValue - endValue > -0.0000001 && beginValue - endValue < 0.0000001)
            {
                MessageBox.Show(_Resource.GetString("Kn_ParamNotEqual"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            char adjustPosition = '0';
            if (cb_AdjustPosition.SelectedValue == null || cb_AdjustPosition.SelectedValue.ToString() == "")
            {
                MessageBox.Show(_Resource.GetString("Kn_CheckAdjust"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            adjustPosition = cb_AdjustPosition.SelectedValue.ToString()[0];
            char resultParam = '0';
            if (cb_AdjustPosition.SelectedValue.ToString() == "2" && cb_ResultParam.SelectedValue.ToString() == "")
            {
                MessageBox.Show(_Resource.GetString("Kn_CheckResult"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (cb_AdjustPosition.SelectedValue.ToString() == "2")
            {
                resultParam = cb_ResultParam.SelectedValue.ToString()[0];
            }
            double paramValue = 0;
            if (cb_AdjustPosition.SelectedValue.ToString() == "2" && !Double.TryParse(txt_ParamValue.Text.Trim(), out paramValue))
            {
                MessageBox.Show(_Resource.GetString("Kn_ResultError"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Visible range boxes are parsed again and limited to ±1e11 before the ordering check
            // through Kn_VerifyFunc.VerifyThisBig.
            if (txt_BeginValue.Visible && txt_EndValue.Visible)
            {
                if (!Double.TryParse(txt_BeginValue.Text.Trim(), out beginValue))
                {
                    MessageBox.Show(_Resource.GetString("Kn_ParamIsInt"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (beginValue < -100000000000 || beginValue > 100000000000)
                {
                    MessageBox.Show(_Resource.GetString("Kn_LargeORSmall"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!Double.TryParse(txt_EndValue.Text.Trim(), out endValue))
                {
                    MessageBox.Show(_Resource.GetString("Kn_ParamIsInt"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (endValue < -100000000000 || endValue > 100000000000)
                {
                    MessageBox.Show(_Resource.GetString("Kn_LargeORSmall"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!Kn_VerifyFunc.VerifyThisBig(txt_BeginValue.Text.Trim(), txt_EndValue.Text.Trim()))
                {
                    MessageBox.Show(_Resource.GetString("Kn_EndValueBigBeginValue"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            }
            double paramDValue = 0;
            if (txt_ParamValue.Visible)
            {
                if (!Double.TryParse(txt_ParamValue.Text.Trim(), out paramDValue))
                {
                    MessageBox.Show(_Resource.GetString("Kn_ParamIsInt"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (paramDValue < -100000000000 || paramDValue > 100000000000)
                {
                    MessageBox.Show(_Resource.GetString("Kn_LargeORSmall"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // _AddNum counts conditions added and deleted here. Once it reaches 10, nothing more
            // can be added.
            if (_AddNum >= 10)
            {
                MessageBox.Show(_Resource.GetString("Kn_Limited"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Kn_SubTimeRightDetailDefine tempDetail = default(Kn_SubTimeRightDetailDefine);
            tempDetail.preFundRiskParamID = Convert.ToInt32(cb_FundRiskParamID.SelectedValue);
            tempDetail.beginValue = beginValue;
            tempDetail.endValue = endValue;
            tempDetail.adjustPosition = cb_AdjustPosition.SelectedValue.ToString()[0];
            // The result code is copied from its combo whatever the action is, while paramValue
            // stays 0 unless the action is "2".
            tempDetail.resultParam = cb_ResultParam.SelectedValue.ToString()[0];
            tempDetail.paramValue = paramValue;
            bool displayPercentFundRisk = FundRiskRightDisplayPercent(tempDetail.preFundRiskParamID.ToString());
            bool displayPercentResultParam = ResultValueDisplayPercent(tempDetail.resultParam.ToString());
            // Entered percentages are stored as fractions, so 15 becomes 0.15. BindIndicator and
            // SetIndicator multiply by 100 again for display.
            if (displayPercentFundRisk)
            {
                tempDetail.beginValue /= 100;
                tempDetail.endValue /= 100;
            }
            if (displayPercentResultParam)
            {
                tempDetail.paramValue /= 100;
            }
            string errorMsg = string.Empty;
            // Rejects a condition that uses another indicator than the stored ones, or that
            // repeats or overlaps a stored range.
            if (DetailIsExists(tempDetail, ref errorMsg))
            {
                MessageBox.Show(errorMsg, _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _TimeRightDetail.Add(tempDetail);
            _AddNum++;
            BindIndicator();
        }
        /// <summary>
        /// Returns true with a message when tempDetail clashes with any stored condition, and false
        /// for an empty list. All conditions of one rule must use the same indicator, and their
        /// ranges may not be identical or overlap.
        /// </summary>
        private bool DetailIsExists(Kn_SubTimeRightDetailDefine tempDetail, ref string errorMsg)
        {
            foreach (Kn_SubTimeRightDetailDefine value in _TimeRightDetail)
            {
                // Needs an entry for the new ID, which is why BindIndicator adds "0". An unknown
                // ID throws KeyNotFoundException.
                string paramName = _FundRiskParams[tempDetail.preFundRiskParamID.ToString()].fundRiskParamName;
                if (value.preFundRiskParamID != tempDetail.preFundRiskParamID)
                {
                    errorMsg = string.Format(_Resource.GetString("Kn_ParamNotConsistent"), paramName);
                    return true;
                }
                double firstValue = value.beginValue - tempDetail.beginValue;
                double endtValue = value.endValue - tempDetail.endValue;
                errorMsg = string.Format(_Resource.GetString("Kn_Repeat"), paramName, tempDetail.beginValue + "-" + tempDetail.endValue, value.beginValue + "-" + value.endValue);
                // Identical ranges. Two unconditional conditions are both 0–0, so only one of them
                // can exist.
                if (firstValue > -0.00000001 && firstValue < 0.0000001 && endtValue > -0.00000001 && endtValue < 0.0000001) return true;
                // Inclusive overlap in either direction. Stored 10–20 and new 15–30 clash because
                // 15 lies in 10–20, and new 20–30 clashes too because the shared bound 20 counts.
                if (tempDetail.beginValue >= value.beginValue && tempDetail.beginValue <= value.endValue || tempDetail.endValue >= value.beginValue && tempDetail.endValue <= value.endValue || value.endValue >= tempDetail.beginValue && value.endValue <= tempDetail.endValue || value.beginValue >= tempDetail.beginValue && value.beginValue <= tempDetail.endValue) return true;
            }
            return false;
        }
        /// <summary>
        /// True only for a non-zero ID whose entry has a displayPercent other than '0'. The request
        /// 1 reply sets '0' on every loaded entry.
        /// </summary>
        private bool FundRiskRightDisplayPercent(string paramID)
        {
            bool displayPercent = false;
            foreach (string key in _FundRiskParams.Keys)
            {
                if (_FundRiskParams[key].displayPercent == '0') continue;
                if (paramID != "0" && paramID == _FundRiskParams[key].fundRiskParamID.ToString())
                {
                    displayPercent = true; break;
                }
            }
            return displayPercent;
        }
        /// <summary>
        /// Returns the description of the indicator with this ID, or an empty string if none
        /// matches.
        /// </summary>
        private string FundRiskDescribe(string paramID)
        {
            string describe = string.Empty;
            foreach (string key in _FundRiskParams.Keys)
            {
                if (paramID == _FundRiskParams[key].fundRiskParamID.ToString())
                {
                    describe = _FundRiskParams[key].description;
                    break;
                }
            }
            return describe;
        }
        /// <summary>
        /// Result codes 0, 2 and 4 are entered and shown as percentages; other codes are plain
        /// numbers.
        /// </summary>
        private bool ResultValueDisplayPercent(string paramID)
        {
            return paramID == "0" || paramID == "2" || paramID == "4";
        }
        /// <summary>
        /// Removes the condition on the line holding the caret. Lines beyond the map are ignored.
        /// List.Remove drops the first entry equal to it field by field, then the text is redrawn
        /// and the add counter goes down.
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            int tempIndex = txt_Show.GetLineFromCharIndex(txt_Show.GetFirstCharIndexOfCurrentLine());
            if (tempIndex < _RowToTimeRightDetail.Count)
            {
                Kn_SubTimeRightDetailDefine tempDetail = _RowToTimeRightDetail[tempIndex];
                _TimeRightDetail.Remove(tempDetail);
                BindIndicator();
                _AddNum--;
            }
        }
        /// <summary>
        /// A character span of txt_Show and the color BindIndicator applies to it after the text is
        /// set.
        /// </summary>
        class RangeColor
        {
            public int Index;
            public int Len;
            public Color _Color;
        }
        /// <summary>
        /// Rebuilds txt_Show from _TimeRightDetail, one line per condition, and refills the
        /// line-to-condition map. Display names come from the data tables of the three combos, so
        /// all three must already be bound. Each name and value gets a colored span whose position
        /// is worked out while the text is built.
        /// </summary>
        private void BindIndicator()
        {
            string tips = string.Empty;
            _RowToTimeRightDetail.Clear();
            // Adds the unconditional entry so that DetailIsExists can look up ID 0.
            if (!_FundRiskParams.ContainsKey("0"))
            {
                KNFundRiskParamField param = default(KNFundRiskParamField);
                param.fundRiskParamID = 0;
                param.fundRiskParamName = _Resource.GetString("Kn_Unconditional");
                param.canForFund = '0';
                param.canForRange = '1';
                _FundRiskParams.Add("0", param);
            }
            List<RangeColor> list = new List<RangeColor>();
            for (int i = 0; i < _TimeRightDetail.Count; i++)
            {
                _RowToTimeRightDetail.Add(i, _TimeRightDetail[i]);
                Kn_SubTimeRightDetailDefine detail = _TimeRightDetail[i];
                string displayFundRisk = string.Empty;
                DataTable dtFundRisk = new DataTable();
                dtFundRisk = (DataTable)cb_FundRiskParamID.DataSource;
                for (int j = 0; j < dtFundRisk.Rows.Count; j++)
                {
                    if (Convert.ToInt32(dtFundRisk.Rows[j]["ValueMember"]) == _TimeRightDetail[i].preFundRiskParamID)
                    {
                        displayFundRisk = dtFundRisk.Rows[j]["DisplayMember"].ToString();
                    }
                }
                string displayPosition = string.Empty;
                DataTable dtPosition = new DataTable();
                dtPosition = (DataTable)cb_AdjustPosition.DataSource;
                Kn_SubTimeRightDetailDefine tempDetail = _TimeRightDetail[i];
                int position = Convert.ToInt32(tempDetail.adjustPosition.ToString());
                for (int j = 0; j < dtPosition.Rows.Count; j++)
                {
                    if (Convert.ToInt32(dtPosition.Rows[j]["ValueMember"]) == position)
                    {
                        displayPosition = dtPosition.Rows[j]["DisplayMember"].ToString();
                    }
                }
                string displayResult = string.Empty;
                DataTable dtResult = new DataTable();
                dtResult = (DataTable)cb_ResultParam.DataSource;
                for (int j = 0; j < dtResult.Rows.Count; j++)
                {
                    if (Convert.ToInt32(dtResult.Rows[j]["ValueMember"]) == Convert.ToInt32(detail.resultParam.ToString()))
                    {
                        displayResult = dtResult.Rows[j]["DisplayMember"].ToString();
                    }
                }

                RangeColor tempColor = new RangeColor();
                // i is subtracted because RichTextBox keeps each "\r\n" as a single "\n", so after
                // i lines the Text positions are i less than in tips. The constant offsets here
                // and below, such as +2, +6, +8 and +4, fit the wording of the Kn_BigCondition and
                // Kn_Between resource strings, so changing those strings shifts the colors.
                tempColor.Index = tips.Length + 2 - i;
                tempColor.Len = displayFundRisk.Length;
                tempColor._Color = Color.Blue;
                list.Add(tempColor);

                bool displayPercentFundRisk = FundRiskRightDisplayPercent(detail.preFundRiskParamID.ToString());
                bool displayPercentResultParam = ResultValueDisplayPercent(detail.resultParam.ToString());
                // Percentage values are scaled back for display, so a stored 0.15 shows as "15%".
                string beginValue = displayPercentFundRisk ? (detail.beginValue * 100) + "%" : detail.beginValue.ToString();
                string endValue = displayPercentFundRisk ? (detail.endValue * 100) + "%" : detail.endValue.ToString();
                string paramValue = displayPercentResultParam ? (detail.paramValue * 100) + "%" : detail.paramValue.ToString();
                if (detail.preFundRiskParamID != 0)
                {
                    tips += string.Format(_Resource.GetString("Kn_BigCondition"), displayFundRisk, beginValue, endValue);

                    RangeColor tempColor01 = new RangeColor();
                    tempColor01.Index = tempColor.Index + displayFundRisk.Length + 6;
                    tempColor01.Len = beginValue.Length;
                    tempColor01._Color = Color.Green;
                    list.Add(tempColor01);
                    RangeColor tempColor02 = new RangeColor();
                    tempColor02.Index = tempColor01.Index + beginValue.Length + 8;
                    tempColor02.Len = endValue.Length;
                    tempColor02._Color = Color.Green;
                    list.Add(tempColor02);
                }
                else
                {
                    tips += string.Format(_Resource.GetString("Kn_Now"), displayFundRisk);
                }
                RangeColor tempColor03 = new RangeColor();
                // Computed after the condition text is appended, so the span starts at the action
                // name.
                tempColor03.Index = tips.Length - i;
                tempColor03.Len = displayPosition.Length;
                tempColor03._Color = Color.LimeGreen;
                list.Add(tempColor03);
                if (detail.adjustPosition != '2')
                {
                    tips += string.Format("{0}", displayPosition);
                }
                else
                {
                    tips += string.Format(_Resource.GetString("Kn_Between"), displayPosition, displayResult, paramValue);
                    RangeColor tempColor04 = new RangeColor();
                    tempColor04.Index = tempColor03.Index + displayPosition.Length + 4 ;
                    tempColor04.Len = displayResult.Length;
                    tempColor04._Color = Color.Blue;
                    list.Add(tempColor04);
                    RangeColor tempColor05 = new RangeColor();
                    tempColor05.Index = tempColor04.Index + displayResult.Length + 6;
                    tempColor05.Len = paramValue.Length;
                    tempColor05._Color = Color.Green;
                    list.Add(tempColor05);
                }
                // No break after the last line keeps the line count equal to the number of
                // conditions, so line indexes still match _RowToTimeRightDetail.
                if (i != _TimeRightDetail.Count - 1) tips += "\r\n";

            }
            // The text has to be set before coloring, because each Select refers to positions in
            // the final text.
            txt_Show.Text = tips;
            foreach (RangeColor tempColor in list)
            {
                txt_Show.Select(tempColor.Index, tempColor.Len);
                txt_Show.SelectionColor = tempColor._Color;
            }
        }
        private void cb_Exchange_SelectedValueChanged(object sender, EventArgs e)
        {
            // The blank first exchange row sends an empty ExchangeID. The request 3 reply then
            // replaces the list of all products.
            Dictionary<string, string> paramscheck = new Dictionary<string, string> { { "ExchangeID", cb_Exchange.SelectedValue.ToString() } };
            Kn_QueueCore.EnqueueSingle("Kn_Product.SelectExchange", _ProductParams, paramscheck, this as Kn_IDataSync, SqlExModule.SELECT, 3);
        }
        /// <summary>
        /// Copies checked products into the selection, skipping IDs already there. The first item
        /// of each row is taken as the ProductID.
        /// </summary>
        private void btn_RightOne_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gv_ProductAll.RowCount; i++)
            {
                bool check = Convert.ToBoolean(gv_ProductAll.GetRowCellValue(i, "CheckMarkSelection").ToString());
                if (!check) continue;
                DataRow dr = gv_ProductAll.GetDataRow(i);
                DataRow[] drr = _Product.Select("ProductID='" + dr.ItemArray[0].ToString().Replace("'", "''") + "'");
                if (drr.Count() != 0) continue;
                // The assignment expression evaluates to dr.ItemArray, so Rows.Add gets a new row
                // built from those values. The row made by NewRow is not the one added.
                _Product.Rows.Add(_Product.NewRow().ItemArray = dr.ItemArray);
            }
        }
        /// <summary>
        /// Checked rows are collected first and removed afterwards, so removing a row does not
        /// shift the indexes still to be read.
        /// </summary>
        private void btn_LeftOne_Click(object sender, EventArgs e)
        {
            List<DataRow> list = new List<DataRow>();
            for (int i = 0; i < gv_ProductSel.RowCount; i++)
            {
                bool check = Convert.ToBoolean(gv_ProductSel.GetRowCellValue(i, "CheckMarkSelection").ToString());
                if (!check) continue;
                list.Add(gv_ProductSel.GetDataRow(i));
            }
            foreach (DataRow dr in list)
            {
                _Product.Rows.Remove(dr);
            }
        }

        /// <summary>
        /// Copies every row of the product grid, checked or not, again skipping IDs already
        /// selected.
        /// </summary>
        private void btn_RightAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gv_ProductAll.RowCount; i++)
            {
                DataRow dr = gv_ProductAll.GetDataRow(i);
                DataRow[] drr = _Product.Select("ProductID='" + dr.ItemArray[0].ToString().Replace("'", "''") + "'");
                if (drr.Count() != 0) continue;
                _Product.Rows.Add(_Product.NewRow().ItemArray = dr.ItemArray);
            }
        }

        /// <summary>
        /// Empties the selection. Rows are collected before removal for the same index reason as
        /// btn_LeftOne_Click.
        /// </summary>
        private void btn_LeftAll_Click(object sender, EventArgs e)
        {
            List<DataRow> list = new List<DataRow>();
            for (int i = 0; i < gv_ProductSel.RowCount; i++)
            {
                list.Add(gv_ProductSel.GetDataRow(i));
            }
            foreach (DataRow dr in list)
            {
                _Product.Rows.Remove(dr);
            }
        }
        /// <summary>
        /// Joins the selected IDs in grid order with ';', for example "cu;al". An empty selection
        /// gives an empty string, which label4 describes as monitoring all products.
        /// </summary>
        private string GetProducts()
        {
            string products = string.Empty;
            for (int i = 0; i < gv_ProductSel.RowCount; i++)
            {
                products += gv_ProductSel.GetRowCellValue(i, "ProductID").ToString();
                if (i != gv_ProductSel.RowCount - 1) products += ";";
            }
            return products;
        }
        /// <summary>
        /// Places an HHmm value on one fixed date, so only time of day matters when comparing.
        /// "0905" gives 09:05 on that date, and any length other than 4 returns DateTime.Now.
        /// </summary>
        private DateTime GetDateTimeByHHmm(string tempTime)
        {
            if (tempTime.Length != 4) return DateTime.Now;
            int hour = Convert.ToInt32(tempTime.Substring(0, 2));
            int min = Convert.ToInt32(tempTime.Substring(2, 2));
            DateTime dateTime = Convert.ToDateTime(string.Format("2000-05-06 {0}:{1}:00", hour, min));
            return dateTime;
        }

        /// <summary>
        /// Saves the rule. It checks the account and the time order, scans _Data for overlapping
        /// windows of the same account, then queues the writes and disables the form until their
        /// replies come back.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (cb_SubAccount.Text == "")
            {
                MessageBox.Show(_Resource.GetString("Kn_CheckAccount"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string subAccount = cb_SubAccount.Text;
            string arrivalTime = dataTimeArrive.Value.ToString("HHmm");
            string productIDs = GetProducts();
            string forbiOpen = IsCheck.Checked ? "1" : "0";
            string forbiEndTime = dataTimeOpen.Value.ToString("HHmm");

            // HHmm strings compare as integers: arrival "0930" (930) against forbid end "0915"
            // (915) is rejected, while equal times pass.
            if (Convert.ToInt32(arrivalTime) > Convert.ToInt32(forbiEndTime))
            {
                MessageBox.Show(_Resource.GetString("Kn_BeginBigEnd"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                dataTimeOpen.Focus();
                return;
            }
            bool errorDate = false;
            string errorMsg = string.Empty;
            foreach (DataRow dr in _Data.Rows)
            {
                if (dr["SubAccount"].ToString() != subAccount) continue;
                DateTime temp1 = GetDateTimeByHHmm(dr["ArrivalTime"].ToString());
                DateTime temp2 = GetDateTimeByHHmm(dr["ForbidEndTime"].ToString());
                DateTime temp3 = GetDateTimeByHHmm(arrivalTime);
                DateTime temp4 = GetDateTimeByHHmm(forbiEndTime);
                // Rebuilt on each matching row, so the message names the row that stopped the
                // loop.
                errorMsg = string.Format(_Resource.GetString("Kn_SmallRepeat"), subAccount, arrivalTime + "-" + forbiEndTime, dr["ArrivalTime"].ToString() + "-" + dr["ForbidEndTime"].ToString());
                // New rule: the windows clash if either one holds an end of the other, ends
                // included. Stored 0930–1000 against new 0945–1030 clashes because 09:45 lies
                // inside.
                if (_Row == null && (temp3 >= temp1 && temp3 <= temp2 || temp4 >= temp1 && temp4 <= temp2 || temp1 >= temp3 && temp1 <= temp4 || temp2 >= temp3 && temp2 <= temp4))
                {
                    errorDate = true; break;
                }
                // Edit: checked only when the forbid end changed. The record itself, which has the
                // same account and arrival time, is skipped, and only the new end time is tested
                // against other windows.
                if (_Row != null && _Row["ForbidEndTime"].ToString() != forbiEndTime)
                {
                    if (!(_Row["SubAccount"].ToString() == dr["SubAccount"].ToString() && _Row["ArrivalTime"].ToString() == dr["ArrivalTime"].ToString()) && (temp4 >= temp1 && temp4 <= temp2))
                    {
                        errorDate = true; break;
                    }
                }
            }
            if (errorDate)
            {
                MessageBox.Show(errorMsg, _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Set before anything is queued, because replies count it down. Edit mode queues
            // delete, header insert and detail batch, three in all, and a new rule queues two.
            // This assumes one reply per queued call.
            _PendingWrites = _Row != null ? 3 : 2;
            if (_Row != null)
            {
                Dictionary<string, Type> fldsdelete = new Dictionary<string, Type>
                {
                    { "TimeRightID", Kn_DataConstant._FieldNameMap.GetFieldType("TimeRightID") }
                };
                Dictionary<string, string> paramsdelete = new Dictionary<string, string> { { "TimeRightID", _Row["TimeRightID"].ToString() } };
                Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.Delete", fldsdelete, paramsdelete, this as Kn_IDataSync, SqlExModule.DELETE, 0);
            }
            // The form stays disabled until the replies come back. An error reply re-enables it.
            Enabled = false;
            Dictionary<string, Type> fldsright = new Dictionary<string, Type>
            {
                { "SubAccount", Kn_DataConstant._FieldNameMap.GetFieldType("SubAccount") },
                { "ArrivalTime", Kn_DataConstant._FieldNameMap.GetFieldType("ArrivalTime") },
                { "ProductIDs", Kn_DataConstant._FieldNameMap.GetFieldType("ProductIDs") },
                { "ForbidOpen", Kn_DataConstant._FieldNameMap.GetFieldType("ForbidOpen") },
                { "ForbidEndTime", Kn_DataConstant._FieldNameMap.GetFieldType("ForbidEndTime") }
            };
            Dictionary<string, string> paramsright = new Dictionary<string, string> 
            { 
                { "SubAccount", subAccount },
                { "ArrivalTime", arrivalTime },
                { "ProductIDs", productIDs }, 
                { "ForbidOpen", forbiOpen }, 
                { "ForbidEndTime", forbiEndTime }
            };
            // The insert is queued in the DELETE module so its reply goes through the write branch
            // of ReceiveData.
            Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.InsertRight", fldsright, paramsright, this as Kn_IDataSync, SqlExModule.DELETE, 0);

            #region--detail--
            Dictionary<string, Type> fldsdetail = new Dictionary<string, Type>
            {
                { "PreFundRiskParamID", Kn_DataConstant._FieldNameMap.GetFieldType("PreFundRiskParamID") },
                { "BeginValue", Kn_DataConstant._FieldNameMap.GetFieldType("BeginValue") },
                { "EndValue", Kn_DataConstant._FieldNameMap.GetFieldType("EndValue") },
                { "AdjustPosition", Kn_DataConstant._FieldNameMap.GetFieldType("AdjustPosition") },
                { "ResultParam", Kn_DataConstant._FieldNameMap.GetFieldType("ResultParam") },
                { "ParamValue", Kn_DataConstant._FieldNameMap.GetFieldType("ParamValue") }
            };            
            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            // Values go out as held in _TimeRightDetail, so percentage conditions are saved as
            // fractions.
            for (int i = 0; i < _TimeRightDetail.Count; i++)
            {
                Kn_SubTimeRightDetailDefine detail = _TimeRightDetail[i];
                Dictionary<string, string> paramsdetail = new Dictionary<string, string> {
                    { "PreFundRiskParamID", detail.preFundRiskParamID.ToString() },
                    { "BeginValue", detail.beginValue.ToString() },
                    { "EndValue", detail.endValue.ToString() },
                    { "AdjustPosition", detail.adjustPosition.ToString() },
                    { "ResultParam", detail.resultParam.ToString() },
                    { "ParamValue", detail.paramValue.ToString() }
                };
                list.Add(paramsdetail);
            }
            Kn_QueueCore.EnqueueBatch("Kn_SubTimeRight.InsertRightDetail", fldsdetail, list, this, SqlExModule.DELETE, 0);
            #endregion
        }
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            // Closes without saving. The designer also gives this button DialogResult.Cancel.
            Close();
        }

        private void cb_SubAccount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Single quotes typed into the account box are swallowed.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        private void cb_ResultParam_SelectedValueChanged(object sender, EventArgs e)
        {
            // Indexes 0, 2 and 4 show the % label, matching the percentage codes because the rows
            // are in code order 0–4.
            if (cb_ResultParam.SelectedIndex == 0 || cb_ResultParam.SelectedIndex == 2 || cb_ResultParam.SelectedIndex == 4)
            {
                label7.Visible = true;
            }
            else {
                label7.Visible = false;
            }
            bool displayPercent = ResultValueDisplayPercent(cb_ResultParam.SelectedValue.ToString());
            txt_ParamValue.Text = string.Empty;
            // lblF3 is updated only when code "2" is selected.
            if (cb_ResultParam.SelectedValue.ToString() != "2") return;
            lblF3.Visible = displayPercent;
        }

        /// <summary>
        /// Handles the arrival picker's spinner. Going from minutes 40–59 to 0–20 is taken as a
        /// forward wrap and adds an hour, and the reverse takes an hour away, so 10:59 spun up to
        /// 10:00 becomes 11:00. Unless the forbid end has been adjusted, it is then moved to
        /// arrival plus five minutes.
        /// </summary>
        private void dtpTimeTo_ValueChanged(object sender, EventArgs e)
        {
            if (!needProc) return;
            if (backTimeTo.Minute <= 59 && backTimeTo.Minute >= 40 && dataTimeArrive.Value.Minute >= 0 && dataTimeArrive.Value.Minute <= 20)
            {
                backTimeTo = dataTimeArrive.Value;
                dataTimeArrive.Value = dataTimeArrive.Value.AddHours(1);
            }
            if (backTimeTo.Minute <= 20 && backTimeTo.Minute >= 0 && dataTimeArrive.Value.Minute >= 40 && dataTimeArrive.Value.Minute <= 59)
            {
                backTimeTo = dataTimeArrive.Value;
                dataTimeArrive.Value = dataTimeArrive.Value.AddHours(-1);
            }
            backTimeTo = dataTimeArrive.Value;

            if (isAdjust) return;
           
            // With updateForbid false, the forbid handler returns early, so this move does not set
            // isAdjust.
            updateForbid = false;  
            dataTimeOpen.Value = dataTimeArrive.Value.AddMinutes(5);       
            updateForbid = true; 
            
            
        }
        /// <summary>
        /// Same wrap correction for the forbid-end picker. Running it marks the forbid end as
        /// adjusted, which stops the arrival handler from moving it.
        /// </summary>
        private void dtpForbidTo_ValueChanged(object sender, EventArgs e)
        {
            if (!updateForbid) return;
            isAdjust = true;
            if (backForbidTo.Minute <= 59 && backForbidTo.Minute >= 40 && dataTimeOpen.Value.Minute >= 0 && dataTimeOpen.Value.Minute <= 20)
            {
                backForbidTo = dataTimeOpen.Value;
                dataTimeOpen.Value = dataTimeOpen.Value.AddHours(1);
            }
            if (backForbidTo.Minute <= 20 && backForbidTo.Minute >= 0 && dataTimeOpen.Value.Minute >= 40 && dataTimeOpen.Value.Minute <= 59)
            {
                backForbidTo = dataTimeOpen.Value;
                dataTimeOpen.Value = dataTimeOpen.Value.AddHours(-1);
            }
            backForbidTo = dataTimeOpen.Value;
        }

        /// <summary>
        /// Highlights the clicked line and loads its condition into the editors.
        /// </summary>
        private void rtbIndicator_Click(object sender, EventArgs e)
        {
            int firstIndexOfCurentLine = txt_Show.GetFirstCharIndexOfCurrentLine();
            int currentLine = txt_Show.GetLineFromCharIndex(firstIndexOfCurentLine);
            // Guards the Lines lookup when the box is empty.
            if (txt_Show.Lines.Count() > 0) txt_Show.Select(firstIndexOfCurentLine, txt_Show.Lines[currentLine].Length);
            if (_RowToTimeRightDetail.ContainsKey(currentLine))
            {
                Kn_SubTimeRightDetailDefine tempDetail = _RowToTimeRightDetail[currentLine];
                SetIndicator(tempDetail);
            }
        }
        /// <summary>
        /// Loads a condition into the editors. Each combo change raises a handler that clears its
        /// text boxes, so the values are written after the matching combo is set. Percentage values
        /// are scaled back, so a stored 0.15 fills the box with 15.
        /// </summary>
        private void SetIndicator(Kn_SubTimeRightDetailDefine tempDetail)
        {
            cb_FundRiskParamID.SelectedValue = tempDetail.preFundRiskParamID;
            bool displayPercentFundRisk = FundRiskRightDisplayPercent(tempDetail.preFundRiskParamID.ToString());
            bool displayPercentResultParam = ResultValueDisplayPercent(tempDetail.resultParam.ToString());
            string beginValue = displayPercentFundRisk ? (tempDetail.beginValue * 100).ToString() : tempDetail.beginValue.ToString();
            string endValue = displayPercentFundRisk ? (tempDetail.endValue * 100).ToString() : tempDetail.endValue.ToString();
            string paramValue = displayPercentResultParam ? (tempDetail.paramValue * 100).ToString() : tempDetail.paramValue.ToString();
            txt_BeginValue.Text = beginValue;
            txt_EndValue.Text = endValue;
            cb_AdjustPosition.SelectedValue = tempDetail.adjustPosition;
            cb_ResultParam.SelectedValue = tempDetail.resultParam;
            txt_ParamValue.Text = paramValue;
        }
        /// <summary>
        /// Returns false in every case, so the queue treats the form as live when it delivers
        /// replies.
        /// </summary>
        public bool IsDestroyed()
        {
            return false;
        }
        /// <summary>
        /// Filters keys for the begin box. While IsPaste is set the key is swallowed. A space
        /// becomes '\0', which falls below ' ' and skips the parse. A printable key is dropped
        /// unless the text with that key added at the end still parses as a double: "12" plus "5"
        /// is kept, and "12" plus "a" is dropped.
        /// </summary>
        private void txt_BeginValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
            e.Handled = IsPaste;
            if (e.KeyChar == ' ') e.KeyChar = '\0';
            if (e.KeyChar > ' ')
            {
                try
                {
                    string tempStr = txt_BeginValue.Text + e.KeyChar.ToString();
                    double.Parse(tempStr);
                }
                catch (System.Exception)
                {
                    e.KeyChar = '\0';
                }
            }
        }
        /// <summary>
        /// Ctrl+V sets IsPaste and any other key clears it, so the flag lasts only until the next
        /// key goes down.
        /// </summary>
        private void txt_BeginValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode.ToString().ToUpper() == "V")
            {
                IsPaste = true;
            }
            else
            {
                IsPaste = false;
            }
        }
        /// <summary>
        /// Same filter as txt_BeginValue_KeyPress, applied to the end value box.
        /// </summary>
        private void txt_EndValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
            e.Handled = IsPaste;
            if (e.KeyChar == ' ') e.KeyChar = '\0';
            if (e.KeyChar > ' ')
            {
                try
                {
                    string tempStr = txt_EndValue.Text + e.KeyChar.ToString();
                    double.Parse(tempStr);
                }
                catch (System.Exception)
                {
                    e.KeyChar = '\0';
                }
            }
        }

        /// <summary>
        /// Same paste detection as txt_BeginValue_KeyDown. The IsPaste flag is shared with the
        /// other two boxes.
        /// </summary>
        private void txt_EndValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode.ToString().ToUpper() == "V")
            {
                IsPaste = true;
            }
            else {

                IsPaste = false;
            }
        }
        
        /// <summary>
        /// Same filter as txt_BeginValue_KeyPress, applied to the result value box.
        /// </summary>
        private void txt_ParamValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
            e.Handled = IsPaste;
            if (e.KeyChar == ' ') e.KeyChar = '\0';
            if (e.KeyChar > ' ')
            {
                try
                {
                    string tempStr = txt_ParamValue.Text + e.KeyChar.ToString();
                    double.Parse(tempStr);
                }
                catch (System.Exception)
                {
                    e.KeyChar = '\0';
                }
            }
        }

        /// <summary>
        /// Same paste detection as txt_BeginValue_KeyDown, for the result value box.
        /// </summary>
        private void txt_ParamValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode.ToString().ToUpper() == "V")
            {
                IsPaste = true;
            }
            else
            {

                IsPaste = false;
            }
        }


        #endregion
    }
}
