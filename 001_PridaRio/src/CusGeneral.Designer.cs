namespace PridaRio
{
    partial class CusGeneral
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl1 = new System.Windows.Forms.Label();
            this.cbBeforeOpenOrderAffirm = new System.Windows.Forms.CheckBox();
            this.cbCancelOrderAffirm = new System.Windows.Forms.CheckBox();
            this.cbUpdateOrderAffirm = new System.Windows.Forms.CheckBox();
            this.cbDoubleClickCancelOrder = new System.Windows.Forms.CheckBox();
            this.cbAllowUpdateOrder = new System.Windows.Forms.CheckBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbMarketClickFocusPosition_0 = new System.Windows.Forms.RadioButton();
            this.rbMarketClickFocusPosition_1 = new System.Windows.Forms.RadioButton();
            this.rbMarketClickFocusPosition_2 = new System.Windows.Forms.RadioButton();
            this.rbMarketClickFocusPosition_3 = new System.Windows.Forms.RadioButton();
            this.rbMarketClickFocusPosition_4 = new System.Windows.Forms.RadioButton();
            this.rbMarketClickFocusPosition_5 = new System.Windows.Forms.RadioButton();
            this.lbl4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbAfterOpenOrderFocusPosition_0 = new System.Windows.Forms.RadioButton();
            this.rbAfterOpenOrderFocusPosition_1 = new System.Windows.Forms.RadioButton();
            this.rbAfterOpenOrderFocusPosition_2 = new System.Windows.Forms.RadioButton();
            this.rbAfterOpenOrderFocusPosition_3 = new System.Windows.Forms.RadioButton();
            this.rbAfterOpenOrderFocusPosition_4 = new System.Windows.Forms.RadioButton();
            this.rbAfterOpenOrderFocusPosition_5 = new System.Windows.Forms.RadioButton();
            this.lbl5 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbAfterOpenOrderClear_0 = new System.Windows.Forms.RadioButton();
            this.rbAfterOpenOrderClear_1 = new System.Windows.Forms.RadioButton();
            this.rbAfterOpenOrderClear_2 = new System.Windows.Forms.RadioButton();
            this.rbAfterOpenOrderClear_3 = new System.Windows.Forms.RadioButton();
            this.rbAfterOpenOrderClear_4 = new System.Windows.Forms.RadioButton();
            this.cbAfterOpenOrderRestorePriceType = new System.Windows.Forms.CheckBox();
            this.lbl6 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbDefaultClosePositionNum_0 = new System.Windows.Forms.RadioButton();
            this.rbDefaultClosePositionNum_1 = new System.Windows.Forms.RadioButton();
            this.lbl7 = new System.Windows.Forms.Label();
            this.cbMarketDoubleClickOpenOrder = new System.Windows.Forms.CheckBox();
            this.cbMarketDoubleClickOpenOrderAffirm = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rbMarketDoubleClickOpenOrderBusinessDirection_0 = new System.Windows.Forms.RadioButton();
            this.rbMarketDoubleClickOpenOrderBusinessDirection_1 = new System.Windows.Forms.RadioButton();
            this.cbMarketDoubleClickOpenOrderDownCtrlUseOpposite = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rbMarketDoubleClickOpenOrderOffsetDirection_0 = new System.Windows.Forms.RadioButton();
            this.rbMarketDoubleClickOpenOrderOffsetDirection_1 = new System.Windows.Forms.RadioButton();
            this.lbl8 = new System.Windows.Forms.Label();
            this.cbPositionDoubleClickOpenOrder = new System.Windows.Forms.CheckBox();
            this.cbPositionDoubleClickOpenOrderAffirm = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rbPositionDoubleClickOpenOrderPriceType_0 = new System.Windows.Forms.RadioButton();
            this.rbPositionDoubleClickOpenOrderPriceType_1 = new System.Windows.Forms.RadioButton();
            this.lbl9 = new System.Windows.Forms.Label();
            this.cbRapidOpposite = new System.Windows.Forms.CheckBox();
            this.cbRapidOppositeAffirm = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.rbRapidOppositePriceType_0 = new System.Windows.Forms.RadioButton();
            this.rbRapidOppositePriceType_1 = new System.Windows.Forms.RadioButton();
            this.lbl10 = new System.Windows.Forms.Label();
            this.cbRapidCancelOrderAffirm = new System.Windows.Forms.CheckBox();
            this.lblHook_CancelOrderSelected = new System.Windows.Forms.Label();
            this.txtHook_CancelOrderSelected = new System.Windows.Forms.TextBox();
            this.lblHook_CancelOrderAll = new System.Windows.Forms.Label();
            this.txtHook_CancelOrderAll = new System.Windows.Forms.TextBox();
            this.lblHook_CancelOrderFirst = new System.Windows.Forms.Label();
            this.txtHook_CancelOrderFirst = new System.Windows.Forms.TextBox();
            this.lblHook_CancelOrderLast = new System.Windows.Forms.Label();
            this.txtHook_CancelOrderLast = new System.Windows.Forms.TextBox();
            this.lbl11 = new System.Windows.Forms.Label();
            this.lblHook_NoTradeOrder = new System.Windows.Forms.Label();
            this.txtHook_NoTradeOrder = new System.Windows.Forms.TextBox();
            this.lblHook_Order = new System.Windows.Forms.Label();
            this.txtHook_Order = new System.Windows.Forms.TextBox();
            this.lblHook_Trade = new System.Windows.Forms.Label();
            this.txtHook_Trade = new System.Windows.Forms.TextBox();
            this.lblHook_ParkedOrder = new System.Windows.Forms.Label();
            this.txtHook_ParkedOrder = new System.Windows.Forms.TextBox();
            this.lblHook_Position = new System.Windows.Forms.Label();
            this.txtHook_Position = new System.Windows.Forms.TextBox();
            this.lblHook_Fund = new System.Windows.Forms.Label();
            this.txtHook_Fund = new System.Windows.Forms.TextBox();
            this.lblHook_Instrument = new System.Windows.Forms.Label();
            this.txtHook_Instrument = new System.Windows.Forms.TextBox();
            this.lblHook_TradeTotal = new System.Windows.Forms.Label();
            this.txtHook_TradeTotal = new System.Windows.Forms.TextBox();
            this.lblHook_CombPosition = new System.Windows.Forms.Label();
            this.txtHook_CombPosition = new System.Windows.Forms.TextBox();
            this.lbl12 = new System.Windows.Forms.Label();
            this.cbRapidOpenOrderAffirm = new System.Windows.Forms.CheckBox();
            this.lblHook_Buy = new System.Windows.Forms.Label();
            this.txtHook_Buy = new System.Windows.Forms.TextBox();
            this.lblHook_Sell = new System.Windows.Forms.Label();
            this.txtHook_Sell = new System.Windows.Forms.TextBox();
            this.lblHook_Open = new System.Windows.Forms.Label();
            this.txtHook_Open = new System.Windows.Forms.TextBox();
            this.lblHook_Close = new System.Windows.Forms.Label();
            this.txtHook_Close = new System.Windows.Forms.TextBox();
            this.lblHook_CloseToday = new System.Windows.Forms.Label();
            this.txtHook_CloseToday = new System.Windows.Forms.TextBox();
            this.lbl13 = new System.Windows.Forms.Label();
            this.lblDefaultOpenOrder = new System.Windows.Forms.Label();
            this.nudDefaultOpenOrder = new System.Windows.Forms.NumericUpDown();
            this.lblMaxOpenOrder = new System.Windows.Forms.Label();
            this.nudMaxOpenOrder = new System.Windows.Forms.NumericUpDown();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rbOpenOrderTip_0 = new System.Windows.Forms.RadioButton();
            this.rbOpenOrderTip_1 = new System.Windows.Forms.RadioButton();
            this.rbOpenOrderTip_2 = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.rbCancelOrderTip_0 = new System.Windows.Forms.RadioButton();
            this.rbCancelOrderTip_1 = new System.Windows.Forms.RadioButton();
            this.rbCancelOrderTip_2 = new System.Windows.Forms.RadioButton();
            this.cbTradeTip = new System.Windows.Forms.CheckBox();
            this.cbHOrderPlateHedge = new System.Windows.Forms.CheckBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.rbOrderPlatePriceTypeShowMarketPrice_0 = new System.Windows.Forms.RadioButton();
            this.rbOrderPlatePriceTypeShowMarketPrice_1 = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDefaultOpenOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxOpenOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(33, 35);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(140, 17);
            this.lbl1.TabIndex = 2;
            this.lbl1.Text = "普通委托/撤单处理：";
            // 
            // cbBeforeOpenOrderAffirm
            // 
            this.cbBeforeOpenOrderAffirm.AutoSize = true;
            this.cbBeforeOpenOrderAffirm.Location = new System.Drawing.Point(176, 33);
            this.cbBeforeOpenOrderAffirm.Name = "cbBeforeOpenOrderAffirm";
            this.cbBeforeOpenOrderAffirm.Size = new System.Drawing.Size(132, 21);
            this.cbBeforeOpenOrderAffirm.TabIndex = 3;
            this.cbBeforeOpenOrderAffirm.Text = "下单前弹出确认框";
            this.cbBeforeOpenOrderAffirm.UseVisualStyleBackColor = true;
            // 
            // cbCancelOrderAffirm
            // 
            this.cbCancelOrderAffirm.AutoSize = true;
            this.cbCancelOrderAffirm.Location = new System.Drawing.Point(176, 63);
            this.cbCancelOrderAffirm.Name = "cbCancelOrderAffirm";
            this.cbCancelOrderAffirm.Size = new System.Drawing.Size(132, 21);
            this.cbCancelOrderAffirm.TabIndex = 4;
            this.cbCancelOrderAffirm.Text = "撤单前弹出确认框";
            this.cbCancelOrderAffirm.UseVisualStyleBackColor = true;
            // 
            // cbUpdateOrderAffirm
            // 
            this.cbUpdateOrderAffirm.AutoSize = true;
            this.cbUpdateOrderAffirm.Location = new System.Drawing.Point(176, 93);
            this.cbUpdateOrderAffirm.Name = "cbUpdateOrderAffirm";
            this.cbUpdateOrderAffirm.Size = new System.Drawing.Size(132, 21);
            this.cbUpdateOrderAffirm.TabIndex = 5;
            this.cbUpdateOrderAffirm.Text = "改单前弹出确认框";
            this.cbUpdateOrderAffirm.UseVisualStyleBackColor = true;
            // 
            // cbDoubleClickCancelOrder
            // 
            this.cbDoubleClickCancelOrder.AutoSize = true;
            this.cbDoubleClickCancelOrder.Location = new System.Drawing.Point(176, 123);
            this.cbDoubleClickCancelOrder.Name = "cbDoubleClickCancelOrder";
            this.cbDoubleClickCancelOrder.Size = new System.Drawing.Size(76, 21);
            this.cbDoubleClickCancelOrder.TabIndex = 6;
            this.cbDoubleClickCancelOrder.Text = "双击撤单";
            this.cbDoubleClickCancelOrder.UseVisualStyleBackColor = true;
            // 
            // cbAllowUpdateOrder
            // 
            this.cbAllowUpdateOrder.AutoSize = true;
            this.cbAllowUpdateOrder.Location = new System.Drawing.Point(176, 153);
            this.cbAllowUpdateOrder.Name = "cbAllowUpdateOrder";
            this.cbAllowUpdateOrder.Size = new System.Drawing.Size(160, 21);
            this.cbAllowUpdateOrder.TabIndex = 7;
            this.cbAllowUpdateOrder.Text = "允许改单（只能改价）";
            this.cbAllowUpdateOrder.UseVisualStyleBackColor = true;
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(33, 209);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(126, 17);
            this.lbl3.TabIndex = 8;
            this.lbl3.Text = "单击行情焦点位置：";
            // 
            // rbMarketClickFocusPosition_0
            // 
            this.rbMarketClickFocusPosition_0.AutoSize = true;
            this.rbMarketClickFocusPosition_0.Location = new System.Drawing.Point(3, 3);
            this.rbMarketClickFocusPosition_0.Name = "rbMarketClickFocusPosition_0";
            this.rbMarketClickFocusPosition_0.Size = new System.Drawing.Size(76, 21);
            this.rbMarketClickFocusPosition_0.TabIndex = 9;
            this.rbMarketClickFocusPosition_0.TabStop = true;
            this.rbMarketClickFocusPosition_0.Text = "保持不变";
            this.rbMarketClickFocusPosition_0.UseVisualStyleBackColor = true;
            // 
            // rbMarketClickFocusPosition_1
            // 
            this.rbMarketClickFocusPosition_1.AutoSize = true;
            this.rbMarketClickFocusPosition_1.Location = new System.Drawing.Point(133, 3);
            this.rbMarketClickFocusPosition_1.Name = "rbMarketClickFocusPosition_1";
            this.rbMarketClickFocusPosition_1.Size = new System.Drawing.Size(48, 21);
            this.rbMarketClickFocusPosition_1.TabIndex = 10;
            this.rbMarketClickFocusPosition_1.TabStop = true;
            this.rbMarketClickFocusPosition_1.Text = "合约";
            this.rbMarketClickFocusPosition_1.UseVisualStyleBackColor = true;
            // 
            // rbMarketClickFocusPosition_2
            // 
            this.rbMarketClickFocusPosition_2.AutoSize = true;
            this.rbMarketClickFocusPosition_2.Location = new System.Drawing.Point(263, 3);
            this.rbMarketClickFocusPosition_2.Name = "rbMarketClickFocusPosition_2";
            this.rbMarketClickFocusPosition_2.Size = new System.Drawing.Size(48, 21);
            this.rbMarketClickFocusPosition_2.TabIndex = 11;
            this.rbMarketClickFocusPosition_2.TabStop = true;
            this.rbMarketClickFocusPosition_2.Text = "买卖";
            this.rbMarketClickFocusPosition_2.UseVisualStyleBackColor = true;
            // 
            // rbMarketClickFocusPosition_3
            // 
            this.rbMarketClickFocusPosition_3.AutoSize = true;
            this.rbMarketClickFocusPosition_3.Location = new System.Drawing.Point(3, 29);
            this.rbMarketClickFocusPosition_3.Name = "rbMarketClickFocusPosition_3";
            this.rbMarketClickFocusPosition_3.Size = new System.Drawing.Size(48, 21);
            this.rbMarketClickFocusPosition_3.TabIndex = 12;
            this.rbMarketClickFocusPosition_3.TabStop = true;
            this.rbMarketClickFocusPosition_3.Text = "开平";
            this.rbMarketClickFocusPosition_3.UseVisualStyleBackColor = true;
            // 
            // rbMarketClickFocusPosition_4
            // 
            this.rbMarketClickFocusPosition_4.AutoSize = true;
            this.rbMarketClickFocusPosition_4.Location = new System.Drawing.Point(133, 29);
            this.rbMarketClickFocusPosition_4.Name = "rbMarketClickFocusPosition_4";
            this.rbMarketClickFocusPosition_4.Size = new System.Drawing.Size(48, 21);
            this.rbMarketClickFocusPosition_4.TabIndex = 13;
            this.rbMarketClickFocusPosition_4.TabStop = true;
            this.rbMarketClickFocusPosition_4.Text = "手数";
            this.rbMarketClickFocusPosition_4.UseVisualStyleBackColor = true;
            // 
            // rbMarketClickFocusPosition_5
            // 
            this.rbMarketClickFocusPosition_5.AutoSize = true;
            this.rbMarketClickFocusPosition_5.Location = new System.Drawing.Point(263, 29);
            this.rbMarketClickFocusPosition_5.Name = "rbMarketClickFocusPosition_5";
            this.rbMarketClickFocusPosition_5.Size = new System.Drawing.Size(48, 21);
            this.rbMarketClickFocusPosition_5.TabIndex = 14;
            this.rbMarketClickFocusPosition_5.TabStop = true;
            this.rbMarketClickFocusPosition_5.Text = "价格";
            this.rbMarketClickFocusPosition_5.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbMarketClickFocusPosition_0);
            this.panel1.Controls.Add(this.rbMarketClickFocusPosition_1);
            this.panel1.Controls.Add(this.rbMarketClickFocusPosition_2);
            this.panel1.Controls.Add(this.rbMarketClickFocusPosition_3);
            this.panel1.Controls.Add(this.rbMarketClickFocusPosition_4);
            this.panel1.Controls.Add(this.rbMarketClickFocusPosition_5);
            this.panel1.Location = new System.Drawing.Point(173, 204);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 56);
            this.panel1.TabIndex = 15;
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(33, 295);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(112, 17);
            this.lbl4.TabIndex = 16;
            this.lbl4.Text = "下单后焦点位置：";
            // 
            // rbAfterOpenOrderFocusPosition_0
            // 
            this.rbAfterOpenOrderFocusPosition_0.AutoSize = true;
            this.rbAfterOpenOrderFocusPosition_0.Location = new System.Drawing.Point(3, 3);
            this.rbAfterOpenOrderFocusPosition_0.Name = "rbAfterOpenOrderFocusPosition_0";
            this.rbAfterOpenOrderFocusPosition_0.Size = new System.Drawing.Size(76, 21);
            this.rbAfterOpenOrderFocusPosition_0.TabIndex = 17;
            this.rbAfterOpenOrderFocusPosition_0.TabStop = true;
            this.rbAfterOpenOrderFocusPosition_0.Text = "保持不变";
            this.rbAfterOpenOrderFocusPosition_0.UseVisualStyleBackColor = true;
            // 
            // rbAfterOpenOrderFocusPosition_1
            // 
            this.rbAfterOpenOrderFocusPosition_1.AutoSize = true;
            this.rbAfterOpenOrderFocusPosition_1.Location = new System.Drawing.Point(133, 3);
            this.rbAfterOpenOrderFocusPosition_1.Name = "rbAfterOpenOrderFocusPosition_1";
            this.rbAfterOpenOrderFocusPosition_1.Size = new System.Drawing.Size(48, 21);
            this.rbAfterOpenOrderFocusPosition_1.TabIndex = 18;
            this.rbAfterOpenOrderFocusPosition_1.TabStop = true;
            this.rbAfterOpenOrderFocusPosition_1.Text = "合约";
            this.rbAfterOpenOrderFocusPosition_1.UseVisualStyleBackColor = true;
            // 
            // rbAfterOpenOrderFocusPosition_2
            // 
            this.rbAfterOpenOrderFocusPosition_2.AutoSize = true;
            this.rbAfterOpenOrderFocusPosition_2.Location = new System.Drawing.Point(263, 3);
            this.rbAfterOpenOrderFocusPosition_2.Name = "rbAfterOpenOrderFocusPosition_2";
            this.rbAfterOpenOrderFocusPosition_2.Size = new System.Drawing.Size(48, 21);
            this.rbAfterOpenOrderFocusPosition_2.TabIndex = 19;
            this.rbAfterOpenOrderFocusPosition_2.TabStop = true;
            this.rbAfterOpenOrderFocusPosition_2.Text = "买卖";
            this.rbAfterOpenOrderFocusPosition_2.UseVisualStyleBackColor = true;
            // 
            // rbAfterOpenOrderFocusPosition_3
            // 
            this.rbAfterOpenOrderFocusPosition_3.AutoSize = true;
            this.rbAfterOpenOrderFocusPosition_3.Location = new System.Drawing.Point(3, 29);
            this.rbAfterOpenOrderFocusPosition_3.Name = "rbAfterOpenOrderFocusPosition_3";
            this.rbAfterOpenOrderFocusPosition_3.Size = new System.Drawing.Size(48, 21);
            this.rbAfterOpenOrderFocusPosition_3.TabIndex = 20;
            this.rbAfterOpenOrderFocusPosition_3.TabStop = true;
            this.rbAfterOpenOrderFocusPosition_3.Text = "开平";
            this.rbAfterOpenOrderFocusPosition_3.UseVisualStyleBackColor = true;
            // 
            // rbAfterOpenOrderFocusPosition_4
            // 
            this.rbAfterOpenOrderFocusPosition_4.AutoSize = true;
            this.rbAfterOpenOrderFocusPosition_4.Location = new System.Drawing.Point(133, 29);
            this.rbAfterOpenOrderFocusPosition_4.Name = "rbAfterOpenOrderFocusPosition_4";
            this.rbAfterOpenOrderFocusPosition_4.Size = new System.Drawing.Size(48, 21);
            this.rbAfterOpenOrderFocusPosition_4.TabIndex = 21;
            this.rbAfterOpenOrderFocusPosition_4.TabStop = true;
            this.rbAfterOpenOrderFocusPosition_4.Text = "手数";
            this.rbAfterOpenOrderFocusPosition_4.UseVisualStyleBackColor = true;
            // 
            // rbAfterOpenOrderFocusPosition_5
            // 
            this.rbAfterOpenOrderFocusPosition_5.AutoSize = true;
            this.rbAfterOpenOrderFocusPosition_5.Location = new System.Drawing.Point(263, 29);
            this.rbAfterOpenOrderFocusPosition_5.Name = "rbAfterOpenOrderFocusPosition_5";
            this.rbAfterOpenOrderFocusPosition_5.Size = new System.Drawing.Size(48, 21);
            this.rbAfterOpenOrderFocusPosition_5.TabIndex = 22;
            this.rbAfterOpenOrderFocusPosition_5.TabStop = true;
            this.rbAfterOpenOrderFocusPosition_5.Text = "价格";
            this.rbAfterOpenOrderFocusPosition_5.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbAfterOpenOrderFocusPosition_0);
            this.panel2.Controls.Add(this.rbAfterOpenOrderFocusPosition_1);
            this.panel2.Controls.Add(this.rbAfterOpenOrderFocusPosition_2);
            this.panel2.Controls.Add(this.rbAfterOpenOrderFocusPosition_3);
            this.panel2.Controls.Add(this.rbAfterOpenOrderFocusPosition_4);
            this.panel2.Controls.Add(this.rbAfterOpenOrderFocusPosition_5);
            this.panel2.Location = new System.Drawing.Point(173, 290);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 56);
            this.panel2.TabIndex = 23;
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(33, 381);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(126, 17);
            this.lbl5.TabIndex = 24;
            this.lbl5.Text = "下单后清空下单板：";
            // 
            // rbAfterOpenOrderClear_0
            // 
            this.rbAfterOpenOrderClear_0.AutoSize = true;
            this.rbAfterOpenOrderClear_0.Location = new System.Drawing.Point(3, 3);
            this.rbAfterOpenOrderClear_0.Name = "rbAfterOpenOrderClear_0";
            this.rbAfterOpenOrderClear_0.Size = new System.Drawing.Size(62, 21);
            this.rbAfterOpenOrderClear_0.TabIndex = 25;
            this.rbAfterOpenOrderClear_0.TabStop = true;
            this.rbAfterOpenOrderClear_0.Text = "不清空";
            this.rbAfterOpenOrderClear_0.UseVisualStyleBackColor = true;
            // 
            // rbAfterOpenOrderClear_1
            // 
            this.rbAfterOpenOrderClear_1.AutoSize = true;
            this.rbAfterOpenOrderClear_1.Location = new System.Drawing.Point(133, 3);
            this.rbAfterOpenOrderClear_1.Name = "rbAfterOpenOrderClear_1";
            this.rbAfterOpenOrderClear_1.Size = new System.Drawing.Size(90, 21);
            this.rbAfterOpenOrderClear_1.TabIndex = 26;
            this.rbAfterOpenOrderClear_1.TabStop = true;
            this.rbAfterOpenOrderClear_1.Text = "合约、行情";
            this.rbAfterOpenOrderClear_1.UseVisualStyleBackColor = true;
            // 
            // rbAfterOpenOrderClear_2
            // 
            this.rbAfterOpenOrderClear_2.AutoSize = true;
            this.rbAfterOpenOrderClear_2.Location = new System.Drawing.Point(263, 3);
            this.rbAfterOpenOrderClear_2.Name = "rbAfterOpenOrderClear_2";
            this.rbAfterOpenOrderClear_2.Size = new System.Drawing.Size(48, 21);
            this.rbAfterOpenOrderClear_2.TabIndex = 27;
            this.rbAfterOpenOrderClear_2.TabStop = true;
            this.rbAfterOpenOrderClear_2.Text = "价格";
            this.rbAfterOpenOrderClear_2.UseVisualStyleBackColor = true;
            // 
            // rbAfterOpenOrderClear_3
            // 
            this.rbAfterOpenOrderClear_3.AutoSize = true;
            this.rbAfterOpenOrderClear_3.Location = new System.Drawing.Point(3, 29);
            this.rbAfterOpenOrderClear_3.Name = "rbAfterOpenOrderClear_3";
            this.rbAfterOpenOrderClear_3.Size = new System.Drawing.Size(48, 21);
            this.rbAfterOpenOrderClear_3.TabIndex = 28;
            this.rbAfterOpenOrderClear_3.TabStop = true;
            this.rbAfterOpenOrderClear_3.Text = "手数";
            this.rbAfterOpenOrderClear_3.UseVisualStyleBackColor = true;
            // 
            // rbAfterOpenOrderClear_4
            // 
            this.rbAfterOpenOrderClear_4.AutoSize = true;
            this.rbAfterOpenOrderClear_4.Location = new System.Drawing.Point(133, 29);
            this.rbAfterOpenOrderClear_4.Name = "rbAfterOpenOrderClear_4";
            this.rbAfterOpenOrderClear_4.Size = new System.Drawing.Size(90, 21);
            this.rbAfterOpenOrderClear_4.TabIndex = 29;
            this.rbAfterOpenOrderClear_4.TabStop = true;
            this.rbAfterOpenOrderClear_4.Text = "价格、手数";
            this.rbAfterOpenOrderClear_4.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbAfterOpenOrderClear_0);
            this.panel3.Controls.Add(this.rbAfterOpenOrderClear_1);
            this.panel3.Controls.Add(this.rbAfterOpenOrderClear_2);
            this.panel3.Controls.Add(this.rbAfterOpenOrderClear_3);
            this.panel3.Controls.Add(this.rbAfterOpenOrderClear_4);
            this.panel3.Location = new System.Drawing.Point(173, 376);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 56);
            this.panel3.TabIndex = 30;
            // 
            // cbAfterOpenOrderRestorePriceType
            // 
            this.cbAfterOpenOrderRestorePriceType.AutoSize = true;
            this.cbAfterOpenOrderRestorePriceType.Location = new System.Drawing.Point(176, 441);
            this.cbAfterOpenOrderRestorePriceType.Name = "cbAfterOpenOrderRestorePriceType";
            this.cbAfterOpenOrderRestorePriceType.Size = new System.Drawing.Size(146, 21);
            this.cbAfterOpenOrderRestorePriceType.TabIndex = 31;
            this.cbAfterOpenOrderRestorePriceType.Text = "下单后重置价格类型";
            this.cbAfterOpenOrderRestorePriceType.UseVisualStyleBackColor = true;
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(33, 497);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(84, 17);
            this.lbl6.TabIndex = 32;
            this.lbl6.Text = "平仓默认量：";
            // 
            // rbDefaultClosePositionNum_0
            // 
            this.rbDefaultClosePositionNum_0.AutoSize = true;
            this.rbDefaultClosePositionNum_0.Location = new System.Drawing.Point(3, 3);
            this.rbDefaultClosePositionNum_0.Name = "rbDefaultClosePositionNum_0";
            this.rbDefaultClosePositionNum_0.Size = new System.Drawing.Size(62, 21);
            this.rbDefaultClosePositionNum_0.TabIndex = 33;
            this.rbDefaultClosePositionNum_0.TabStop = true;
            this.rbDefaultClosePositionNum_0.Text = "可平量";
            this.rbDefaultClosePositionNum_0.UseVisualStyleBackColor = true;
            // 
            // rbDefaultClosePositionNum_1
            // 
            this.rbDefaultClosePositionNum_1.AutoSize = true;
            this.rbDefaultClosePositionNum_1.Location = new System.Drawing.Point(133, 3);
            this.rbDefaultClosePositionNum_1.Name = "rbDefaultClosePositionNum_1";
            this.rbDefaultClosePositionNum_1.Size = new System.Drawing.Size(104, 21);
            this.rbDefaultClosePositionNum_1.TabIndex = 34;
            this.rbDefaultClosePositionNum_1.TabStop = true;
            this.rbDefaultClosePositionNum_1.Text = "不超过默认量";
            this.rbDefaultClosePositionNum_1.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbDefaultClosePositionNum_0);
            this.panel4.Controls.Add(this.rbDefaultClosePositionNum_1);
            this.panel4.Location = new System.Drawing.Point(173, 492);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(400, 30);
            this.panel4.TabIndex = 35;
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(33, 557);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(98, 17);
            this.lbl7.TabIndex = 36;
            this.lbl7.Text = "双击行情下单：";
            // 
            // cbMarketDoubleClickOpenOrder
            // 
            this.cbMarketDoubleClickOpenOrder.AutoSize = true;
            this.cbMarketDoubleClickOpenOrder.Location = new System.Drawing.Point(176, 555);
            this.cbMarketDoubleClickOpenOrder.Name = "cbMarketDoubleClickOpenOrder";
            this.cbMarketDoubleClickOpenOrder.Size = new System.Drawing.Size(132, 21);
            this.cbMarketDoubleClickOpenOrder.TabIndex = 37;
            this.cbMarketDoubleClickOpenOrder.Text = "启用双击行情下单";
            this.cbMarketDoubleClickOpenOrder.UseVisualStyleBackColor = true;
            // 
            // cbMarketDoubleClickOpenOrderAffirm
            // 
            this.cbMarketDoubleClickOpenOrderAffirm.AutoSize = true;
            this.cbMarketDoubleClickOpenOrderAffirm.Location = new System.Drawing.Point(176, 585);
            this.cbMarketDoubleClickOpenOrderAffirm.Name = "cbMarketDoubleClickOpenOrderAffirm";
            this.cbMarketDoubleClickOpenOrderAffirm.Size = new System.Drawing.Size(90, 21);
            this.cbMarketDoubleClickOpenOrderAffirm.TabIndex = 38;
            this.cbMarketDoubleClickOpenOrderAffirm.Text = "委托确认框";
            this.cbMarketDoubleClickOpenOrderAffirm.UseVisualStyleBackColor = true;
            // 
            // rbMarketDoubleClickOpenOrderBusinessDirection_0
            // 
            this.rbMarketDoubleClickOpenOrderBusinessDirection_0.AutoSize = true;
            this.rbMarketDoubleClickOpenOrderBusinessDirection_0.Location = new System.Drawing.Point(3, 3);
            this.rbMarketDoubleClickOpenOrderBusinessDirection_0.Name = "rbMarketDoubleClickOpenOrderBusinessDirection_0";
            this.rbMarketDoubleClickOpenOrderBusinessDirection_0.Size = new System.Drawing.Size(48, 21);
            this.rbMarketDoubleClickOpenOrderBusinessDirection_0.TabIndex = 39;
            this.rbMarketDoubleClickOpenOrderBusinessDirection_0.TabStop = true;
            this.rbMarketDoubleClickOpenOrderBusinessDirection_0.Text = "反向";
            this.rbMarketDoubleClickOpenOrderBusinessDirection_0.UseVisualStyleBackColor = true;
            // 
            // rbMarketDoubleClickOpenOrderBusinessDirection_1
            // 
            this.rbMarketDoubleClickOpenOrderBusinessDirection_1.AutoSize = true;
            this.rbMarketDoubleClickOpenOrderBusinessDirection_1.Location = new System.Drawing.Point(133, 3);
            this.rbMarketDoubleClickOpenOrderBusinessDirection_1.Name = "rbMarketDoubleClickOpenOrderBusinessDirection_1";
            this.rbMarketDoubleClickOpenOrderBusinessDirection_1.Size = new System.Drawing.Size(48, 21);
            this.rbMarketDoubleClickOpenOrderBusinessDirection_1.TabIndex = 40;
            this.rbMarketDoubleClickOpenOrderBusinessDirection_1.TabStop = true;
            this.rbMarketDoubleClickOpenOrderBusinessDirection_1.Text = "同向";
            this.rbMarketDoubleClickOpenOrderBusinessDirection_1.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rbMarketDoubleClickOpenOrderBusinessDirection_0);
            this.panel5.Controls.Add(this.rbMarketDoubleClickOpenOrderBusinessDirection_1);
            this.panel5.Location = new System.Drawing.Point(173, 612);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(400, 30);
            this.panel5.TabIndex = 41;
            // 
            // cbMarketDoubleClickOpenOrderDownCtrlUseOpposite
            // 
            this.cbMarketDoubleClickOpenOrderDownCtrlUseOpposite.AutoSize = true;
            this.cbMarketDoubleClickOpenOrderDownCtrlUseOpposite.Location = new System.Drawing.Point(176, 651);
            this.cbMarketDoubleClickOpenOrderDownCtrlUseOpposite.Name = "cbMarketDoubleClickOpenOrderDownCtrlUseOpposite";
            this.cbMarketDoubleClickOpenOrderDownCtrlUseOpposite.Size = new System.Drawing.Size(146, 21);
            this.cbMarketDoubleClickOpenOrderDownCtrlUseOpposite.TabIndex = 42;
            this.cbMarketDoubleClickOpenOrderDownCtrlUseOpposite.Text = "按Ctrl临时取反";
            this.cbMarketDoubleClickOpenOrderDownCtrlUseOpposite.UseVisualStyleBackColor = true;
            // 
            // rbMarketDoubleClickOpenOrderOffsetDirection_0
            // 
            this.rbMarketDoubleClickOpenOrderOffsetDirection_0.AutoSize = true;
            this.rbMarketDoubleClickOpenOrderOffsetDirection_0.Location = new System.Drawing.Point(3, 3);
            this.rbMarketDoubleClickOpenOrderOffsetDirection_0.Name = "rbMarketDoubleClickOpenOrderOffsetDirection_0";
            this.rbMarketDoubleClickOpenOrderOffsetDirection_0.Size = new System.Drawing.Size(76, 21);
            this.rbMarketDoubleClickOpenOrderOffsetDirection_0.TabIndex = 43;
            this.rbMarketDoubleClickOpenOrderOffsetDirection_0.TabStop = true;
            this.rbMarketDoubleClickOpenOrderOffsetDirection_0.Text = "总是开仓";
            this.rbMarketDoubleClickOpenOrderOffsetDirection_0.UseVisualStyleBackColor = true;
            // 
            // rbMarketDoubleClickOpenOrderOffsetDirection_1
            // 
            this.rbMarketDoubleClickOpenOrderOffsetDirection_1.AutoSize = true;
            this.rbMarketDoubleClickOpenOrderOffsetDirection_1.Location = new System.Drawing.Point(133, 3);
            this.rbMarketDoubleClickOpenOrderOffsetDirection_1.Name = "rbMarketDoubleClickOpenOrderOffsetDirection_1";
            this.rbMarketDoubleClickOpenOrderOffsetDirection_1.Size = new System.Drawing.Size(76, 21);
            this.rbMarketDoubleClickOpenOrderOffsetDirection_1.TabIndex = 44;
            this.rbMarketDoubleClickOpenOrderOffsetDirection_1.TabStop = true;
            this.rbMarketDoubleClickOpenOrderOffsetDirection_1.Text = "自动开平";
            this.rbMarketDoubleClickOpenOrderOffsetDirection_1.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.rbMarketDoubleClickOpenOrderOffsetDirection_0);
            this.panel6.Controls.Add(this.rbMarketDoubleClickOpenOrderOffsetDirection_1);
            this.panel6.Location = new System.Drawing.Point(173, 678);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(400, 30);
            this.panel6.TabIndex = 45;
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(33, 743);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(98, 17);
            this.lbl8.TabIndex = 46;
            this.lbl8.Text = "双击持仓下单：";
            // 
            // cbPositionDoubleClickOpenOrder
            // 
            this.cbPositionDoubleClickOpenOrder.AutoSize = true;
            this.cbPositionDoubleClickOpenOrder.Location = new System.Drawing.Point(176, 741);
            this.cbPositionDoubleClickOpenOrder.Name = "cbPositionDoubleClickOpenOrder";
            this.cbPositionDoubleClickOpenOrder.Size = new System.Drawing.Size(132, 21);
            this.cbPositionDoubleClickOpenOrder.TabIndex = 47;
            this.cbPositionDoubleClickOpenOrder.Text = "启用双击持仓下单";
            this.cbPositionDoubleClickOpenOrder.UseVisualStyleBackColor = true;
            // 
            // cbPositionDoubleClickOpenOrderAffirm
            // 
            this.cbPositionDoubleClickOpenOrderAffirm.AutoSize = true;
            this.cbPositionDoubleClickOpenOrderAffirm.Location = new System.Drawing.Point(176, 771);
            this.cbPositionDoubleClickOpenOrderAffirm.Name = "cbPositionDoubleClickOpenOrderAffirm";
            this.cbPositionDoubleClickOpenOrderAffirm.Size = new System.Drawing.Size(90, 21);
            this.cbPositionDoubleClickOpenOrderAffirm.TabIndex = 48;
            this.cbPositionDoubleClickOpenOrderAffirm.Text = "委托确认框";
            this.cbPositionDoubleClickOpenOrderAffirm.UseVisualStyleBackColor = true;
            // 
            // rbPositionDoubleClickOpenOrderPriceType_0
            // 
            this.rbPositionDoubleClickOpenOrderPriceType_0.AutoSize = true;
            this.rbPositionDoubleClickOpenOrderPriceType_0.Location = new System.Drawing.Point(3, 3);
            this.rbPositionDoubleClickOpenOrderPriceType_0.Name = "rbPositionDoubleClickOpenOrderPriceType_0";
            this.rbPositionDoubleClickOpenOrderPriceType_0.Size = new System.Drawing.Size(62, 21);
            this.rbPositionDoubleClickOpenOrderPriceType_0.TabIndex = 49;
            this.rbPositionDoubleClickOpenOrderPriceType_0.TabStop = true;
            this.rbPositionDoubleClickOpenOrderPriceType_0.Text = "对手价";
            this.rbPositionDoubleClickOpenOrderPriceType_0.UseVisualStyleBackColor = true;
            // 
            // rbPositionDoubleClickOpenOrderPriceType_1
            // 
            this.rbPositionDoubleClickOpenOrderPriceType_1.AutoSize = true;
            this.rbPositionDoubleClickOpenOrderPriceType_1.Location = new System.Drawing.Point(133, 3);
            this.rbPositionDoubleClickOpenOrderPriceType_1.Name = "rbPositionDoubleClickOpenOrderPriceType_1";
            this.rbPositionDoubleClickOpenOrderPriceType_1.Size = new System.Drawing.Size(48, 21);
            this.rbPositionDoubleClickOpenOrderPriceType_1.TabIndex = 50;
            this.rbPositionDoubleClickOpenOrderPriceType_1.TabStop = true;
            this.rbPositionDoubleClickOpenOrderPriceType_1.Text = "市价";
            this.rbPositionDoubleClickOpenOrderPriceType_1.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rbPositionDoubleClickOpenOrderPriceType_0);
            this.panel7.Controls.Add(this.rbPositionDoubleClickOpenOrderPriceType_1);
            this.panel7.Location = new System.Drawing.Point(173, 798);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(400, 30);
            this.panel7.TabIndex = 51;
            // 
            // lbl9
            // 
            this.lbl9.AutoSize = true;
            this.lbl9.Location = new System.Drawing.Point(33, 863);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(70, 17);
            this.lbl9.TabIndex = 52;
            this.lbl9.Text = "快速反手：";
            // 
            // cbRapidOpposite
            // 
            this.cbRapidOpposite.AutoSize = true;
            this.cbRapidOpposite.Location = new System.Drawing.Point(176, 861);
            this.cbRapidOpposite.Name = "cbRapidOpposite";
            this.cbRapidOpposite.Size = new System.Drawing.Size(104, 21);
            this.cbRapidOpposite.TabIndex = 53;
            this.cbRapidOpposite.Text = "启用快速反手";
            this.cbRapidOpposite.UseVisualStyleBackColor = true;
            // 
            // cbRapidOppositeAffirm
            // 
            this.cbRapidOppositeAffirm.AutoSize = true;
            this.cbRapidOppositeAffirm.Location = new System.Drawing.Point(176, 891);
            this.cbRapidOppositeAffirm.Name = "cbRapidOppositeAffirm";
            this.cbRapidOppositeAffirm.Size = new System.Drawing.Size(90, 21);
            this.cbRapidOppositeAffirm.TabIndex = 54;
            this.cbRapidOppositeAffirm.Text = "委托确认框";
            this.cbRapidOppositeAffirm.UseVisualStyleBackColor = true;
            // 
            // rbRapidOppositePriceType_0
            // 
            this.rbRapidOppositePriceType_0.AutoSize = true;
            this.rbRapidOppositePriceType_0.Location = new System.Drawing.Point(3, 3);
            this.rbRapidOppositePriceType_0.Name = "rbRapidOppositePriceType_0";
            this.rbRapidOppositePriceType_0.Size = new System.Drawing.Size(62, 21);
            this.rbRapidOppositePriceType_0.TabIndex = 55;
            this.rbRapidOppositePriceType_0.TabStop = true;
            this.rbRapidOppositePriceType_0.Text = "对手价";
            this.rbRapidOppositePriceType_0.UseVisualStyleBackColor = true;
            // 
            // rbRapidOppositePriceType_1
            // 
            this.rbRapidOppositePriceType_1.AutoSize = true;
            this.rbRapidOppositePriceType_1.Location = new System.Drawing.Point(133, 3);
            this.rbRapidOppositePriceType_1.Name = "rbRapidOppositePriceType_1";
            this.rbRapidOppositePriceType_1.Size = new System.Drawing.Size(76, 21);
            this.rbRapidOppositePriceType_1.TabIndex = 56;
            this.rbRapidOppositePriceType_1.TabStop = true;
            this.rbRapidOppositePriceType_1.Text = "涨跌停价";
            this.rbRapidOppositePriceType_1.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.rbRapidOppositePriceType_0);
            this.panel8.Controls.Add(this.rbRapidOppositePriceType_1);
            this.panel8.Location = new System.Drawing.Point(173, 918);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(400, 30);
            this.panel8.TabIndex = 57;
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(33, 983);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(70, 17);
            this.lbl10.TabIndex = 58;
            this.lbl10.Text = "快速撤单：";
            // 
            // cbRapidCancelOrderAffirm
            // 
            this.cbRapidCancelOrderAffirm.AutoSize = true;
            this.cbRapidCancelOrderAffirm.Location = new System.Drawing.Point(176, 981);
            this.cbRapidCancelOrderAffirm.Name = "cbRapidCancelOrderAffirm";
            this.cbRapidCancelOrderAffirm.Size = new System.Drawing.Size(146, 21);
            this.cbRapidCancelOrderAffirm.TabIndex = 59;
            this.cbRapidCancelOrderAffirm.Text = "快速撤单委托确认框";
            this.cbRapidCancelOrderAffirm.UseVisualStyleBackColor = true;
            // 
            // lblHook_CancelOrderSelected
            // 
            this.lblHook_CancelOrderSelected.AutoSize = true;
            this.lblHook_CancelOrderSelected.Location = new System.Drawing.Point(176, 1013);
            this.lblHook_CancelOrderSelected.Name = "lblHook_CancelOrderSelected";
            this.lblHook_CancelOrderSelected.Size = new System.Drawing.Size(56, 17);
            this.lblHook_CancelOrderSelected.TabIndex = 60;
            this.lblHook_CancelOrderSelected.Text = "撤选中单";
            // 
            // txtHook_CancelOrderSelected
            // 
            this.txtHook_CancelOrderSelected.Location = new System.Drawing.Point(290, 1010);
            this.txtHook_CancelOrderSelected.Name = "txtHook_CancelOrderSelected";
            this.txtHook_CancelOrderSelected.ShortcutsEnabled = false;
            this.txtHook_CancelOrderSelected.Size = new System.Drawing.Size(95, 23);
            this.txtHook_CancelOrderSelected.TabIndex = 61;
            this.txtHook_CancelOrderSelected.Tag = "key";
            this.txtHook_CancelOrderSelected.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_CancelOrderSelected.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_CancelOrderAll
            // 
            this.lblHook_CancelOrderAll.AutoSize = true;
            this.lblHook_CancelOrderAll.Location = new System.Drawing.Point(176, 1045);
            this.lblHook_CancelOrderAll.Name = "lblHook_CancelOrderAll";
            this.lblHook_CancelOrderAll.Size = new System.Drawing.Size(56, 17);
            this.lblHook_CancelOrderAll.TabIndex = 62;
            this.lblHook_CancelOrderAll.Text = "撤全部单";
            // 
            // txtHook_CancelOrderAll
            // 
            this.txtHook_CancelOrderAll.Location = new System.Drawing.Point(290, 1042);
            this.txtHook_CancelOrderAll.Name = "txtHook_CancelOrderAll";
            this.txtHook_CancelOrderAll.ShortcutsEnabled = false;
            this.txtHook_CancelOrderAll.Size = new System.Drawing.Size(95, 23);
            this.txtHook_CancelOrderAll.TabIndex = 63;
            this.txtHook_CancelOrderAll.Tag = "key";
            this.txtHook_CancelOrderAll.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_CancelOrderAll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_CancelOrderFirst
            // 
            this.lblHook_CancelOrderFirst.AutoSize = true;
            this.lblHook_CancelOrderFirst.Location = new System.Drawing.Point(176, 1077);
            this.lblHook_CancelOrderFirst.Name = "lblHook_CancelOrderFirst";
            this.lblHook_CancelOrderFirst.Size = new System.Drawing.Size(56, 17);
            this.lblHook_CancelOrderFirst.TabIndex = 64;
            this.lblHook_CancelOrderFirst.Text = "撤最早单";
            // 
            // txtHook_CancelOrderFirst
            // 
            this.txtHook_CancelOrderFirst.Location = new System.Drawing.Point(290, 1074);
            this.txtHook_CancelOrderFirst.Name = "txtHook_CancelOrderFirst";
            this.txtHook_CancelOrderFirst.ShortcutsEnabled = false;
            this.txtHook_CancelOrderFirst.Size = new System.Drawing.Size(95, 23);
            this.txtHook_CancelOrderFirst.TabIndex = 65;
            this.txtHook_CancelOrderFirst.Tag = "key";
            this.txtHook_CancelOrderFirst.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_CancelOrderFirst.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_CancelOrderLast
            // 
            this.lblHook_CancelOrderLast.AutoSize = true;
            this.lblHook_CancelOrderLast.Location = new System.Drawing.Point(176, 1109);
            this.lblHook_CancelOrderLast.Name = "lblHook_CancelOrderLast";
            this.lblHook_CancelOrderLast.Size = new System.Drawing.Size(56, 17);
            this.lblHook_CancelOrderLast.TabIndex = 66;
            this.lblHook_CancelOrderLast.Text = "撤最后单";
            // 
            // txtHook_CancelOrderLast
            // 
            this.txtHook_CancelOrderLast.Location = new System.Drawing.Point(290, 1106);
            this.txtHook_CancelOrderLast.Name = "txtHook_CancelOrderLast";
            this.txtHook_CancelOrderLast.ShortcutsEnabled = false;
            this.txtHook_CancelOrderLast.Size = new System.Drawing.Size(95, 23);
            this.txtHook_CancelOrderLast.TabIndex = 67;
            this.txtHook_CancelOrderLast.Tag = "key";
            this.txtHook_CancelOrderLast.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_CancelOrderLast.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lbl11
            // 
            this.lbl11.AutoSize = true;
            this.lbl11.Location = new System.Drawing.Point(33, 1165);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(70, 17);
            this.lbl11.TabIndex = 68;
            this.lbl11.Text = "显示列表：";
            // 
            // lblHook_NoTradeOrder
            // 
            this.lblHook_NoTradeOrder.AutoSize = true;
            this.lblHook_NoTradeOrder.Location = new System.Drawing.Point(176, 1165);
            this.lblHook_NoTradeOrder.Name = "lblHook_NoTradeOrder";
            this.lblHook_NoTradeOrder.Size = new System.Drawing.Size(56, 17);
            this.lblHook_NoTradeOrder.TabIndex = 69;
            this.lblHook_NoTradeOrder.Text = "未成交单";
            // 
            // txtHook_NoTradeOrder
            // 
            this.txtHook_NoTradeOrder.Location = new System.Drawing.Point(290, 1162);
            this.txtHook_NoTradeOrder.Name = "txtHook_NoTradeOrder";
            this.txtHook_NoTradeOrder.ShortcutsEnabled = false;
            this.txtHook_NoTradeOrder.Size = new System.Drawing.Size(95, 23);
            this.txtHook_NoTradeOrder.TabIndex = 70;
            this.txtHook_NoTradeOrder.Tag = "key";
            this.txtHook_NoTradeOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_NoTradeOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_Order
            // 
            this.lblHook_Order.AutoSize = true;
            this.lblHook_Order.Location = new System.Drawing.Point(176, 1197);
            this.lblHook_Order.Name = "lblHook_Order";
            this.lblHook_Order.Size = new System.Drawing.Size(28, 17);
            this.lblHook_Order.TabIndex = 71;
            this.lblHook_Order.Text = "委托";
            // 
            // txtHook_Order
            // 
            this.txtHook_Order.Location = new System.Drawing.Point(290, 1194);
            this.txtHook_Order.Name = "txtHook_Order";
            this.txtHook_Order.ShortcutsEnabled = false;
            this.txtHook_Order.Size = new System.Drawing.Size(95, 23);
            this.txtHook_Order.TabIndex = 72;
            this.txtHook_Order.Tag = "key";
            this.txtHook_Order.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_Order.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_Trade
            // 
            this.lblHook_Trade.AutoSize = true;
            this.lblHook_Trade.Location = new System.Drawing.Point(176, 1229);
            this.lblHook_Trade.Name = "lblHook_Trade";
            this.lblHook_Trade.Size = new System.Drawing.Size(28, 17);
            this.lblHook_Trade.TabIndex = 73;
            this.lblHook_Trade.Text = "成交";
            // 
            // txtHook_Trade
            // 
            this.txtHook_Trade.Location = new System.Drawing.Point(290, 1226);
            this.txtHook_Trade.Name = "txtHook_Trade";
            this.txtHook_Trade.ShortcutsEnabled = false;
            this.txtHook_Trade.Size = new System.Drawing.Size(95, 23);
            this.txtHook_Trade.TabIndex = 74;
            this.txtHook_Trade.Tag = "key";
            this.txtHook_Trade.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_Trade.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_ParkedOrder
            // 
            this.lblHook_ParkedOrder.AutoSize = true;
            this.lblHook_ParkedOrder.Location = new System.Drawing.Point(176, 1261);
            this.lblHook_ParkedOrder.Name = "lblHook_ParkedOrder";
            this.lblHook_ParkedOrder.Size = new System.Drawing.Size(42, 17);
            this.lblHook_ParkedOrder.TabIndex = 75;
            this.lblHook_ParkedOrder.Text = "预埋单";
            // 
            // txtHook_ParkedOrder
            // 
            this.txtHook_ParkedOrder.Location = new System.Drawing.Point(290, 1258);
            this.txtHook_ParkedOrder.Name = "txtHook_ParkedOrder";
            this.txtHook_ParkedOrder.ShortcutsEnabled = false;
            this.txtHook_ParkedOrder.Size = new System.Drawing.Size(95, 23);
            this.txtHook_ParkedOrder.TabIndex = 76;
            this.txtHook_ParkedOrder.Tag = "key";
            this.txtHook_ParkedOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_ParkedOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_Position
            // 
            this.lblHook_Position.AutoSize = true;
            this.lblHook_Position.Location = new System.Drawing.Point(176, 1293);
            this.lblHook_Position.Name = "lblHook_Position";
            this.lblHook_Position.Size = new System.Drawing.Size(28, 17);
            this.lblHook_Position.TabIndex = 77;
            this.lblHook_Position.Text = "持仓";
            // 
            // txtHook_Position
            // 
            this.txtHook_Position.Location = new System.Drawing.Point(290, 1290);
            this.txtHook_Position.Name = "txtHook_Position";
            this.txtHook_Position.ShortcutsEnabled = false;
            this.txtHook_Position.Size = new System.Drawing.Size(95, 23);
            this.txtHook_Position.TabIndex = 78;
            this.txtHook_Position.Tag = "key";
            this.txtHook_Position.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_Position.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_Fund
            // 
            this.lblHook_Fund.AutoSize = true;
            this.lblHook_Fund.Location = new System.Drawing.Point(176, 1325);
            this.lblHook_Fund.Name = "lblHook_Fund";
            this.lblHook_Fund.Size = new System.Drawing.Size(28, 17);
            this.lblHook_Fund.TabIndex = 79;
            this.lblHook_Fund.Text = "资金";
            // 
            // txtHook_Fund
            // 
            this.txtHook_Fund.Location = new System.Drawing.Point(290, 1322);
            this.txtHook_Fund.Name = "txtHook_Fund";
            this.txtHook_Fund.ShortcutsEnabled = false;
            this.txtHook_Fund.Size = new System.Drawing.Size(95, 23);
            this.txtHook_Fund.TabIndex = 80;
            this.txtHook_Fund.Tag = "key";
            this.txtHook_Fund.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_Fund.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_Instrument
            // 
            this.lblHook_Instrument.AutoSize = true;
            this.lblHook_Instrument.Location = new System.Drawing.Point(176, 1357);
            this.lblHook_Instrument.Name = "lblHook_Instrument";
            this.lblHook_Instrument.Size = new System.Drawing.Size(28, 17);
            this.lblHook_Instrument.TabIndex = 81;
            this.lblHook_Instrument.Text = "合约";
            // 
            // txtHook_Instrument
            // 
            this.txtHook_Instrument.Location = new System.Drawing.Point(290, 1354);
            this.txtHook_Instrument.Name = "txtHook_Instrument";
            this.txtHook_Instrument.ShortcutsEnabled = false;
            this.txtHook_Instrument.Size = new System.Drawing.Size(95, 23);
            this.txtHook_Instrument.TabIndex = 82;
            this.txtHook_Instrument.Tag = "key";
            this.txtHook_Instrument.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_Instrument.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_TradeTotal
            // 
            this.lblHook_TradeTotal.AutoSize = true;
            this.lblHook_TradeTotal.Location = new System.Drawing.Point(176, 1389);
            this.lblHook_TradeTotal.Name = "lblHook_TradeTotal";
            this.lblHook_TradeTotal.Size = new System.Drawing.Size(56, 17);
            this.lblHook_TradeTotal.TabIndex = 83;
            this.lblHook_TradeTotal.Text = "成交汇总";
            // 
            // txtHook_TradeTotal
            // 
            this.txtHook_TradeTotal.Location = new System.Drawing.Point(290, 1386);
            this.txtHook_TradeTotal.Name = "txtHook_TradeTotal";
            this.txtHook_TradeTotal.ShortcutsEnabled = false;
            this.txtHook_TradeTotal.Size = new System.Drawing.Size(95, 23);
            this.txtHook_TradeTotal.TabIndex = 84;
            this.txtHook_TradeTotal.Tag = "key";
            this.txtHook_TradeTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_TradeTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_CombPosition
            // 
            this.lblHook_CombPosition.AutoSize = true;
            this.lblHook_CombPosition.Location = new System.Drawing.Point(176, 1421);
            this.lblHook_CombPosition.Name = "lblHook_CombPosition";
            this.lblHook_CombPosition.Size = new System.Drawing.Size(56, 17);
            this.lblHook_CombPosition.TabIndex = 85;
            this.lblHook_CombPosition.Text = "组合持仓";
            // 
            // txtHook_CombPosition
            // 
            this.txtHook_CombPosition.Location = new System.Drawing.Point(290, 1418);
            this.txtHook_CombPosition.Name = "txtHook_CombPosition";
            this.txtHook_CombPosition.ShortcutsEnabled = false;
            this.txtHook_CombPosition.Size = new System.Drawing.Size(95, 23);
            this.txtHook_CombPosition.TabIndex = 86;
            this.txtHook_CombPosition.Tag = "key";
            this.txtHook_CombPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_CombPosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lbl12
            // 
            this.lbl12.AutoSize = true;
            this.lbl12.Location = new System.Drawing.Point(33, 1477);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(112, 17);
            this.lbl12.TabIndex = 87;
            this.lbl12.Text = "快速下单/撤单：";
            // 
            // cbRapidOpenOrderAffirm
            // 
            this.cbRapidOpenOrderAffirm.AutoSize = true;
            this.cbRapidOpenOrderAffirm.Location = new System.Drawing.Point(176, 1475);
            this.cbRapidOpenOrderAffirm.Name = "cbRapidOpenOrderAffirm";
            this.cbRapidOpenOrderAffirm.Size = new System.Drawing.Size(146, 21);
            this.cbRapidOpenOrderAffirm.TabIndex = 88;
            this.cbRapidOpenOrderAffirm.Text = "快速下单委托确认框";
            this.cbRapidOpenOrderAffirm.UseVisualStyleBackColor = true;
            // 
            // lblHook_Buy
            // 
            this.lblHook_Buy.AutoSize = true;
            this.lblHook_Buy.Location = new System.Drawing.Point(176, 1507);
            this.lblHook_Buy.Name = "lblHook_Buy";
            this.lblHook_Buy.Size = new System.Drawing.Size(28, 17);
            this.lblHook_Buy.TabIndex = 89;
            this.lblHook_Buy.Text = "买入";
            // 
            // txtHook_Buy
            // 
            this.txtHook_Buy.Location = new System.Drawing.Point(290, 1504);
            this.txtHook_Buy.Name = "txtHook_Buy";
            this.txtHook_Buy.ShortcutsEnabled = false;
            this.txtHook_Buy.Size = new System.Drawing.Size(95, 23);
            this.txtHook_Buy.TabIndex = 90;
            this.txtHook_Buy.Tag = "key";
            this.txtHook_Buy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_Buy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_Sell
            // 
            this.lblHook_Sell.AutoSize = true;
            this.lblHook_Sell.Location = new System.Drawing.Point(176, 1539);
            this.lblHook_Sell.Name = "lblHook_Sell";
            this.lblHook_Sell.Size = new System.Drawing.Size(28, 17);
            this.lblHook_Sell.TabIndex = 91;
            this.lblHook_Sell.Text = "卖出";
            // 
            // txtHook_Sell
            // 
            this.txtHook_Sell.Location = new System.Drawing.Point(290, 1536);
            this.txtHook_Sell.Name = "txtHook_Sell";
            this.txtHook_Sell.ShortcutsEnabled = false;
            this.txtHook_Sell.Size = new System.Drawing.Size(95, 23);
            this.txtHook_Sell.TabIndex = 92;
            this.txtHook_Sell.Tag = "key";
            this.txtHook_Sell.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_Sell.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_Open
            // 
            this.lblHook_Open.AutoSize = true;
            this.lblHook_Open.Location = new System.Drawing.Point(176, 1571);
            this.lblHook_Open.Name = "lblHook_Open";
            this.lblHook_Open.Size = new System.Drawing.Size(28, 17);
            this.lblHook_Open.TabIndex = 93;
            this.lblHook_Open.Text = "开仓";
            // 
            // txtHook_Open
            // 
            this.txtHook_Open.Location = new System.Drawing.Point(290, 1568);
            this.txtHook_Open.Name = "txtHook_Open";
            this.txtHook_Open.ShortcutsEnabled = false;
            this.txtHook_Open.Size = new System.Drawing.Size(95, 23);
            this.txtHook_Open.TabIndex = 94;
            this.txtHook_Open.Tag = "key";
            this.txtHook_Open.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_Open.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_Close
            // 
            this.lblHook_Close.AutoSize = true;
            this.lblHook_Close.Location = new System.Drawing.Point(176, 1603);
            this.lblHook_Close.Name = "lblHook_Close";
            this.lblHook_Close.Size = new System.Drawing.Size(28, 17);
            this.lblHook_Close.TabIndex = 95;
            this.lblHook_Close.Text = "平仓";
            // 
            // txtHook_Close
            // 
            this.txtHook_Close.Location = new System.Drawing.Point(290, 1600);
            this.txtHook_Close.Name = "txtHook_Close";
            this.txtHook_Close.ShortcutsEnabled = false;
            this.txtHook_Close.Size = new System.Drawing.Size(95, 23);
            this.txtHook_Close.TabIndex = 96;
            this.txtHook_Close.Tag = "key";
            this.txtHook_Close.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_Close.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_CloseToday
            // 
            this.lblHook_CloseToday.AutoSize = true;
            this.lblHook_CloseToday.Location = new System.Drawing.Point(176, 1635);
            this.lblHook_CloseToday.Name = "lblHook_CloseToday";
            this.lblHook_CloseToday.Size = new System.Drawing.Size(28, 17);
            this.lblHook_CloseToday.TabIndex = 97;
            this.lblHook_CloseToday.Text = "平今";
            // 
            // txtHook_CloseToday
            // 
            this.txtHook_CloseToday.Location = new System.Drawing.Point(290, 1632);
            this.txtHook_CloseToday.Name = "txtHook_CloseToday";
            this.txtHook_CloseToday.ShortcutsEnabled = false;
            this.txtHook_CloseToday.Size = new System.Drawing.Size(95, 23);
            this.txtHook_CloseToday.TabIndex = 98;
            this.txtHook_CloseToday.Tag = "key";
            this.txtHook_CloseToday.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_CloseToday.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lbl13
            // 
            this.lbl13.AutoSize = true;
            this.lbl13.Location = new System.Drawing.Point(33, 1691);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(70, 17);
            this.lbl13.TabIndex = 99;
            this.lbl13.Text = "其他设置：";
            // 
            // lblDefaultOpenOrder
            // 
            this.lblDefaultOpenOrder.AutoSize = true;
            this.lblDefaultOpenOrder.Location = new System.Drawing.Point(176, 1691);
            this.lblDefaultOpenOrder.Name = "lblDefaultOpenOrder";
            this.lblDefaultOpenOrder.Size = new System.Drawing.Size(84, 17);
            this.lblDefaultOpenOrder.TabIndex = 100;
            this.lblDefaultOpenOrder.Text = "默认下单手数";
            // 
            // nudDefaultOpenOrder
            // 
            this.nudDefaultOpenOrder.Location = new System.Drawing.Point(290, 1688);
            this.nudDefaultOpenOrder.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudDefaultOpenOrder.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDefaultOpenOrder.Name = "nudDefaultOpenOrder";
            this.nudDefaultOpenOrder.Size = new System.Drawing.Size(95, 23);
            this.nudDefaultOpenOrder.TabIndex = 101;
            this.nudDefaultOpenOrder.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblMaxOpenOrder
            // 
            this.lblMaxOpenOrder.AutoSize = true;
            this.lblMaxOpenOrder.Location = new System.Drawing.Point(176, 1723);
            this.lblMaxOpenOrder.Name = "lblMaxOpenOrder";
            this.lblMaxOpenOrder.Size = new System.Drawing.Size(84, 17);
            this.lblMaxOpenOrder.TabIndex = 102;
            this.lblMaxOpenOrder.Text = "最大下单手数";
            // 
            // nudMaxOpenOrder
            // 
            this.nudMaxOpenOrder.Location = new System.Drawing.Point(290, 1720);
            this.nudMaxOpenOrder.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudMaxOpenOrder.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxOpenOrder.Name = "nudMaxOpenOrder";
            this.nudMaxOpenOrder.Size = new System.Drawing.Size(95, 23);
            this.nudMaxOpenOrder.TabIndex = 103;
            this.nudMaxOpenOrder.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rbOpenOrderTip_0
            // 
            this.rbOpenOrderTip_0.AutoSize = true;
            this.rbOpenOrderTip_0.Location = new System.Drawing.Point(3, 3);
            this.rbOpenOrderTip_0.Name = "rbOpenOrderTip_0";
            this.rbOpenOrderTip_0.Size = new System.Drawing.Size(62, 21);
            this.rbOpenOrderTip_0.TabIndex = 104;
            this.rbOpenOrderTip_0.TabStop = true;
            this.rbOpenOrderTip_0.Text = "不提示";
            this.rbOpenOrderTip_0.UseVisualStyleBackColor = true;
            // 
            // rbOpenOrderTip_1
            // 
            this.rbOpenOrderTip_1.AutoSize = true;
            this.rbOpenOrderTip_1.Location = new System.Drawing.Point(133, 3);
            this.rbOpenOrderTip_1.Name = "rbOpenOrderTip_1";
            this.rbOpenOrderTip_1.Size = new System.Drawing.Size(76, 21);
            this.rbOpenOrderTip_1.TabIndex = 105;
            this.rbOpenOrderTip_1.TabStop = true;
            this.rbOpenOrderTip_1.Text = "详细提示";
            this.rbOpenOrderTip_1.UseVisualStyleBackColor = true;
            // 
            // rbOpenOrderTip_2
            // 
            this.rbOpenOrderTip_2.AutoSize = true;
            this.rbOpenOrderTip_2.Location = new System.Drawing.Point(263, 3);
            this.rbOpenOrderTip_2.Name = "rbOpenOrderTip_2";
            this.rbOpenOrderTip_2.Size = new System.Drawing.Size(76, 21);
            this.rbOpenOrderTip_2.TabIndex = 106;
            this.rbOpenOrderTip_2.TabStop = true;
            this.rbOpenOrderTip_2.Text = "简单提示";
            this.rbOpenOrderTip_2.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.rbOpenOrderTip_0);
            this.panel9.Controls.Add(this.rbOpenOrderTip_1);
            this.panel9.Controls.Add(this.rbOpenOrderTip_2);
            this.panel9.Location = new System.Drawing.Point(173, 1750);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(400, 30);
            this.panel9.TabIndex = 107;
            // 
            // rbCancelOrderTip_0
            // 
            this.rbCancelOrderTip_0.AutoSize = true;
            this.rbCancelOrderTip_0.Location = new System.Drawing.Point(3, 3);
            this.rbCancelOrderTip_0.Name = "rbCancelOrderTip_0";
            this.rbCancelOrderTip_0.Size = new System.Drawing.Size(62, 21);
            this.rbCancelOrderTip_0.TabIndex = 108;
            this.rbCancelOrderTip_0.TabStop = true;
            this.rbCancelOrderTip_0.Text = "不提示";
            this.rbCancelOrderTip_0.UseVisualStyleBackColor = true;
            // 
            // rbCancelOrderTip_1
            // 
            this.rbCancelOrderTip_1.AutoSize = true;
            this.rbCancelOrderTip_1.Location = new System.Drawing.Point(133, 3);
            this.rbCancelOrderTip_1.Name = "rbCancelOrderTip_1";
            this.rbCancelOrderTip_1.Size = new System.Drawing.Size(76, 21);
            this.rbCancelOrderTip_1.TabIndex = 109;
            this.rbCancelOrderTip_1.TabStop = true;
            this.rbCancelOrderTip_1.Text = "详细提示";
            this.rbCancelOrderTip_1.UseVisualStyleBackColor = true;
            // 
            // rbCancelOrderTip_2
            // 
            this.rbCancelOrderTip_2.AutoSize = true;
            this.rbCancelOrderTip_2.Location = new System.Drawing.Point(263, 3);
            this.rbCancelOrderTip_2.Name = "rbCancelOrderTip_2";
            this.rbCancelOrderTip_2.Size = new System.Drawing.Size(76, 21);
            this.rbCancelOrderTip_2.TabIndex = 110;
            this.rbCancelOrderTip_2.TabStop = true;
            this.rbCancelOrderTip_2.Text = "简单提示";
            this.rbCancelOrderTip_2.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.rbCancelOrderTip_0);
            this.panel10.Controls.Add(this.rbCancelOrderTip_1);
            this.panel10.Controls.Add(this.rbCancelOrderTip_2);
            this.panel10.Location = new System.Drawing.Point(173, 1786);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(400, 30);
            this.panel10.TabIndex = 111;
            // 
            // cbTradeTip
            // 
            this.cbTradeTip.AutoSize = true;
            this.cbTradeTip.Location = new System.Drawing.Point(176, 1825);
            this.cbTradeTip.Name = "cbTradeTip";
            this.cbTradeTip.Size = new System.Drawing.Size(104, 21);
            this.cbTradeTip.TabIndex = 112;
            this.cbTradeTip.Text = "交易下单提示";
            this.cbTradeTip.UseVisualStyleBackColor = true;
            // 
            // cbHOrderPlateHedge
            // 
            this.cbHOrderPlateHedge.AutoSize = true;
            this.cbHOrderPlateHedge.Location = new System.Drawing.Point(176, 1855);
            this.cbHOrderPlateHedge.Name = "cbHOrderPlateHedge";
            this.cbHOrderPlateHedge.Size = new System.Drawing.Size(132, 21);
            this.cbHOrderPlateHedge.TabIndex = 113;
            this.cbHOrderPlateHedge.Text = "窗口间下单板联动";
            this.cbHOrderPlateHedge.UseVisualStyleBackColor = true;
            // 
            // rbOrderPlatePriceTypeShowMarketPrice_0
            // 
            this.rbOrderPlatePriceTypeShowMarketPrice_0.AutoSize = true;
            this.rbOrderPlatePriceTypeShowMarketPrice_0.Location = new System.Drawing.Point(3, 3);
            this.rbOrderPlatePriceTypeShowMarketPrice_0.Name = "rbOrderPlatePriceTypeShowMarketPrice_0";
            this.rbOrderPlatePriceTypeShowMarketPrice_0.Size = new System.Drawing.Size(62, 21);
            this.rbOrderPlatePriceTypeShowMarketPrice_0.TabIndex = 114;
            this.rbOrderPlatePriceTypeShowMarketPrice_0.TabStop = true;
            this.rbOrderPlatePriceTypeShowMarketPrice_0.Text = "对手价";
            this.rbOrderPlatePriceTypeShowMarketPrice_0.UseVisualStyleBackColor = true;
            // 
            // rbOrderPlatePriceTypeShowMarketPrice_1
            // 
            this.rbOrderPlatePriceTypeShowMarketPrice_1.AutoSize = true;
            this.rbOrderPlatePriceTypeShowMarketPrice_1.Location = new System.Drawing.Point(133, 3);
            this.rbOrderPlatePriceTypeShowMarketPrice_1.Name = "rbOrderPlatePriceTypeShowMarketPrice_1";
            this.rbOrderPlatePriceTypeShowMarketPrice_1.Size = new System.Drawing.Size(62, 21);
            this.rbOrderPlatePriceTypeShowMarketPrice_1.TabIndex = 115;
            this.rbOrderPlatePriceTypeShowMarketPrice_1.TabStop = true;
            this.rbOrderPlatePriceTypeShowMarketPrice_1.Text = "最新价";
            this.rbOrderPlatePriceTypeShowMarketPrice_1.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.rbOrderPlatePriceTypeShowMarketPrice_0);
            this.panel11.Controls.Add(this.rbOrderPlatePriceTypeShowMarketPrice_1);
            this.panel11.Location = new System.Drawing.Point(173, 1882);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(400, 30);
            this.panel11.TabIndex = 116;
            // 
            // CusGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.cbBeforeOpenOrderAffirm);
            this.Controls.Add(this.cbCancelOrderAffirm);
            this.Controls.Add(this.cbUpdateOrderAffirm);
            this.Controls.Add(this.cbDoubleClickCancelOrder);
            this.Controls.Add(this.cbAllowUpdateOrder);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.cbAfterOpenOrderRestorePriceType);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.cbMarketDoubleClickOpenOrder);
            this.Controls.Add(this.cbMarketDoubleClickOpenOrderAffirm);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.cbMarketDoubleClickOpenOrderDownCtrlUseOpposite);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.cbPositionDoubleClickOpenOrder);
            this.Controls.Add(this.cbPositionDoubleClickOpenOrderAffirm);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.lbl9);
            this.Controls.Add(this.cbRapidOpposite);
            this.Controls.Add(this.cbRapidOppositeAffirm);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.lbl10);
            this.Controls.Add(this.cbRapidCancelOrderAffirm);
            this.Controls.Add(this.lblHook_CancelOrderSelected);
            this.Controls.Add(this.txtHook_CancelOrderSelected);
            this.Controls.Add(this.lblHook_CancelOrderAll);
            this.Controls.Add(this.txtHook_CancelOrderAll);
            this.Controls.Add(this.lblHook_CancelOrderFirst);
            this.Controls.Add(this.txtHook_CancelOrderFirst);
            this.Controls.Add(this.lblHook_CancelOrderLast);
            this.Controls.Add(this.txtHook_CancelOrderLast);
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.lblHook_NoTradeOrder);
            this.Controls.Add(this.txtHook_NoTradeOrder);
            this.Controls.Add(this.lblHook_Order);
            this.Controls.Add(this.txtHook_Order);
            this.Controls.Add(this.lblHook_Trade);
            this.Controls.Add(this.txtHook_Trade);
            this.Controls.Add(this.lblHook_ParkedOrder);
            this.Controls.Add(this.txtHook_ParkedOrder);
            this.Controls.Add(this.lblHook_Position);
            this.Controls.Add(this.txtHook_Position);
            this.Controls.Add(this.lblHook_Fund);
            this.Controls.Add(this.txtHook_Fund);
            this.Controls.Add(this.lblHook_Instrument);
            this.Controls.Add(this.txtHook_Instrument);
            this.Controls.Add(this.lblHook_TradeTotal);
            this.Controls.Add(this.txtHook_TradeTotal);
            this.Controls.Add(this.lblHook_CombPosition);
            this.Controls.Add(this.txtHook_CombPosition);
            this.Controls.Add(this.lbl12);
            this.Controls.Add(this.cbRapidOpenOrderAffirm);
            this.Controls.Add(this.lblHook_Buy);
            this.Controls.Add(this.txtHook_Buy);
            this.Controls.Add(this.lblHook_Sell);
            this.Controls.Add(this.txtHook_Sell);
            this.Controls.Add(this.lblHook_Open);
            this.Controls.Add(this.txtHook_Open);
            this.Controls.Add(this.lblHook_Close);
            this.Controls.Add(this.txtHook_Close);
            this.Controls.Add(this.lblHook_CloseToday);
            this.Controls.Add(this.txtHook_CloseToday);
            this.Controls.Add(this.lbl13);
            this.Controls.Add(this.lblDefaultOpenOrder);
            this.Controls.Add(this.nudDefaultOpenOrder);
            this.Controls.Add(this.lblMaxOpenOrder);
            this.Controls.Add(this.nudMaxOpenOrder);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.cbTradeTip);
            this.Controls.Add(this.cbHOrderPlateHedge);
            this.Controls.Add(this.panel11);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CusGeneral";
            this.Size = new System.Drawing.Size(661, 1987);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDefaultOpenOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxOpenOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.CheckBox cbBeforeOpenOrderAffirm;
        private System.Windows.Forms.CheckBox cbCancelOrderAffirm;
        private System.Windows.Forms.CheckBox cbUpdateOrderAffirm;
        private System.Windows.Forms.CheckBox cbDoubleClickCancelOrder;
        private System.Windows.Forms.CheckBox cbAllowUpdateOrder;
        public System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbMarketClickFocusPosition_0;
        private System.Windows.Forms.RadioButton rbMarketClickFocusPosition_1;
        private System.Windows.Forms.RadioButton rbMarketClickFocusPosition_2;
        private System.Windows.Forms.RadioButton rbMarketClickFocusPosition_3;
        private System.Windows.Forms.RadioButton rbMarketClickFocusPosition_4;
        private System.Windows.Forms.RadioButton rbMarketClickFocusPosition_5;
        public System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbAfterOpenOrderFocusPosition_0;
        private System.Windows.Forms.RadioButton rbAfterOpenOrderFocusPosition_1;
        private System.Windows.Forms.RadioButton rbAfterOpenOrderFocusPosition_2;
        private System.Windows.Forms.RadioButton rbAfterOpenOrderFocusPosition_3;
        private System.Windows.Forms.RadioButton rbAfterOpenOrderFocusPosition_4;
        private System.Windows.Forms.RadioButton rbAfterOpenOrderFocusPosition_5;
        public System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbAfterOpenOrderClear_0;
        private System.Windows.Forms.RadioButton rbAfterOpenOrderClear_1;
        private System.Windows.Forms.RadioButton rbAfterOpenOrderClear_2;
        private System.Windows.Forms.RadioButton rbAfterOpenOrderClear_3;
        private System.Windows.Forms.RadioButton rbAfterOpenOrderClear_4;
        private System.Windows.Forms.CheckBox cbAfterOpenOrderRestorePriceType;
        public System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rbDefaultClosePositionNum_0;
        private System.Windows.Forms.RadioButton rbDefaultClosePositionNum_1;
        public System.Windows.Forms.Label lbl7;
        private System.Windows.Forms.CheckBox cbMarketDoubleClickOpenOrder;
        private System.Windows.Forms.CheckBox cbMarketDoubleClickOpenOrderAffirm;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton rbMarketDoubleClickOpenOrderBusinessDirection_0;
        private System.Windows.Forms.RadioButton rbMarketDoubleClickOpenOrderBusinessDirection_1;
        private System.Windows.Forms.CheckBox cbMarketDoubleClickOpenOrderDownCtrlUseOpposite;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton rbMarketDoubleClickOpenOrderOffsetDirection_0;
        private System.Windows.Forms.RadioButton rbMarketDoubleClickOpenOrderOffsetDirection_1;
        public System.Windows.Forms.Label lbl8;
        private System.Windows.Forms.CheckBox cbPositionDoubleClickOpenOrder;
        private System.Windows.Forms.CheckBox cbPositionDoubleClickOpenOrderAffirm;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rbPositionDoubleClickOpenOrderPriceType_0;
        private System.Windows.Forms.RadioButton rbPositionDoubleClickOpenOrderPriceType_1;
        public System.Windows.Forms.Label lbl9;
        private System.Windows.Forms.CheckBox cbRapidOpposite;
        private System.Windows.Forms.CheckBox cbRapidOppositeAffirm;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton rbRapidOppositePriceType_0;
        private System.Windows.Forms.RadioButton rbRapidOppositePriceType_1;
        public System.Windows.Forms.Label lbl10;
        private System.Windows.Forms.CheckBox cbRapidCancelOrderAffirm;
        private System.Windows.Forms.Label lblHook_CancelOrderSelected;
        private System.Windows.Forms.TextBox txtHook_CancelOrderSelected;
        private System.Windows.Forms.Label lblHook_CancelOrderAll;
        private System.Windows.Forms.TextBox txtHook_CancelOrderAll;
        private System.Windows.Forms.Label lblHook_CancelOrderFirst;
        private System.Windows.Forms.TextBox txtHook_CancelOrderFirst;
        private System.Windows.Forms.Label lblHook_CancelOrderLast;
        private System.Windows.Forms.TextBox txtHook_CancelOrderLast;
        public System.Windows.Forms.Label lbl11;
        private System.Windows.Forms.Label lblHook_NoTradeOrder;
        private System.Windows.Forms.TextBox txtHook_NoTradeOrder;
        private System.Windows.Forms.Label lblHook_Order;
        private System.Windows.Forms.TextBox txtHook_Order;
        private System.Windows.Forms.Label lblHook_Trade;
        private System.Windows.Forms.TextBox txtHook_Trade;
        private System.Windows.Forms.Label lblHook_ParkedOrder;
        private System.Windows.Forms.TextBox txtHook_ParkedOrder;
        private System.Windows.Forms.Label lblHook_Position;
        private System.Windows.Forms.TextBox txtHook_Position;
        private System.Windows.Forms.Label lblHook_Fund;
        private System.Windows.Forms.TextBox txtHook_Fund;
        private System.Windows.Forms.Label lblHook_Instrument;
        private System.Windows.Forms.TextBox txtHook_Instrument;
        private System.Windows.Forms.Label lblHook_TradeTotal;
        private System.Windows.Forms.TextBox txtHook_TradeTotal;
        private System.Windows.Forms.Label lblHook_CombPosition;
        private System.Windows.Forms.TextBox txtHook_CombPosition;
        public System.Windows.Forms.Label lbl12;
        private System.Windows.Forms.CheckBox cbRapidOpenOrderAffirm;
        private System.Windows.Forms.Label lblHook_Buy;
        private System.Windows.Forms.TextBox txtHook_Buy;
        private System.Windows.Forms.Label lblHook_Sell;
        private System.Windows.Forms.TextBox txtHook_Sell;
        private System.Windows.Forms.Label lblHook_Open;
        private System.Windows.Forms.TextBox txtHook_Open;
        private System.Windows.Forms.Label lblHook_Close;
        private System.Windows.Forms.TextBox txtHook_Close;
        private System.Windows.Forms.Label lblHook_CloseToday;
        private System.Windows.Forms.TextBox txtHook_CloseToday;
        public System.Windows.Forms.Label lbl13;
        private System.Windows.Forms.Label lblDefaultOpenOrder;
        private System.Windows.Forms.NumericUpDown nudDefaultOpenOrder;
        private System.Windows.Forms.Label lblMaxOpenOrder;
        private System.Windows.Forms.NumericUpDown nudMaxOpenOrder;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton rbOpenOrderTip_0;
        private System.Windows.Forms.RadioButton rbOpenOrderTip_1;
        private System.Windows.Forms.RadioButton rbOpenOrderTip_2;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton rbCancelOrderTip_0;
        private System.Windows.Forms.RadioButton rbCancelOrderTip_1;
        private System.Windows.Forms.RadioButton rbCancelOrderTip_2;
        private System.Windows.Forms.CheckBox cbTradeTip;
        private System.Windows.Forms.CheckBox cbHOrderPlateHedge;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton rbOrderPlatePriceTypeShowMarketPrice_0;
        private System.Windows.Forms.RadioButton rbOrderPlatePriceTypeShowMarketPrice_1;
    }
}
