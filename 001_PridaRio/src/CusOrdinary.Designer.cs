namespace PridaRio
{
    partial class CusOrdinary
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
            this.panel5 = new System.Windows.Forms.Panel();
            this.rbMarketClickOffsetDirection_1 = new System.Windows.Forms.RadioButton();
            this.rbMarketClickOffsetDirection_2 = new System.Windows.Forms.RadioButton();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rbMarketClickBusinessDirection_1 = new System.Windows.Forms.RadioButton();
            this.rbMarketClickBusinessDirection_2 = new System.Windows.Forms.RadioButton();
            this.cbMarketClickDownCtrlUseOpposite = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rbRapidOpenOrderOffsetDirection_1 = new System.Windows.Forms.RadioButton();
            this.rbRapidOpenOrderOffsetDirection_2 = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtHook_LastPriceOpen = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHook_LastPriceClose = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHook_SellPriceClose = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtHook_BuyPriceClose = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHook_SellPriceOpen = new System.Windows.Forms.TextBox();
            this.txtHook_BuyPriceOpen = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rbMarketClickOffsetDirection_1);
            this.panel5.Controls.Add(this.rbMarketClickOffsetDirection_2);
            this.panel5.Controls.Add(this.label34);
            this.panel5.Controls.Add(this.label35);
            this.panel5.Location = new System.Drawing.Point(163, 237);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(333, 129);
            this.panel5.TabIndex = 90;
            // 
            // rbMarketClickOffsetDirection_1
            // 
            this.rbMarketClickOffsetDirection_1.AutoSize = true;
            this.rbMarketClickOffsetDirection_1.Location = new System.Drawing.Point(18, 2);
            this.rbMarketClickOffsetDirection_1.Name = "rbMarketClickOffsetDirection_1";
            this.rbMarketClickOffsetDirection_1.Size = new System.Drawing.Size(74, 21);
            this.rbMarketClickOffsetDirection_1.TabIndex = 10;
            this.rbMarketClickOffsetDirection_1.TabStop = true;
            this.rbMarketClickOffsetDirection_1.Text = "总是开仓";
            this.rbMarketClickOffsetDirection_1.UseVisualStyleBackColor = true;
            // 
            // rbMarketClickOffsetDirection_2
            // 
            this.rbMarketClickOffsetDirection_2.AutoSize = true;
            this.rbMarketClickOffsetDirection_2.Location = new System.Drawing.Point(18, 61);
            this.rbMarketClickOffsetDirection_2.Name = "rbMarketClickOffsetDirection_2";
            this.rbMarketClickOffsetDirection_2.Size = new System.Drawing.Size(74, 21);
            this.rbMarketClickOffsetDirection_2.TabIndex = 11;
            this.rbMarketClickOffsetDirection_2.TabStop = true;
            this.rbMarketClickOffsetDirection_2.Text = "自动开平";
            this.rbMarketClickOffsetDirection_2.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label34.ForeColor = System.Drawing.Color.Gray;
            this.label34.Location = new System.Drawing.Point(15, 26);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(294, 32);
            this.label34.TabIndex = 62;
            this.label34.Text = "鼠标点击行情填写下单板，下单板中的开平方向选择框一直\r\n选择开仓";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label35.ForeColor = System.Drawing.Color.Gray;
            this.label35.Location = new System.Drawing.Point(15, 85);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(294, 32);
            this.label35.TabIndex = 63;
            this.label35.Text = "鼠标点击行情填写下单板，下单板中的开平方向选择框根据\r\n持仓来判断是开仓还是平仓";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.rbMarketClickBusinessDirection_1);
            this.panel6.Controls.Add(this.rbMarketClickBusinessDirection_2);
            this.panel6.Controls.Add(this.cbMarketClickDownCtrlUseOpposite);
            this.panel6.Controls.Add(this.label21);
            this.panel6.Controls.Add(this.label22);
            this.panel6.Controls.Add(this.label23);
            this.panel6.Location = new System.Drawing.Point(169, 23);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(324, 208);
            this.panel6.TabIndex = 89;
            // 
            // rbMarketClickBusinessDirection_1
            // 
            this.rbMarketClickBusinessDirection_1.AutoSize = true;
            this.rbMarketClickBusinessDirection_1.Location = new System.Drawing.Point(12, 12);
            this.rbMarketClickBusinessDirection_1.Name = "rbMarketClickBusinessDirection_1";
            this.rbMarketClickBusinessDirection_1.Size = new System.Drawing.Size(272, 21);
            this.rbMarketClickBusinessDirection_1.TabIndex = 6;
            this.rbMarketClickBusinessDirection_1.TabStop = true;
            this.rbMarketClickBusinessDirection_1.Text = "反向：点买价/买量下卖单  点卖价/卖量下买单";
            this.rbMarketClickBusinessDirection_1.UseVisualStyleBackColor = true;
            // 
            // rbMarketClickBusinessDirection_2
            // 
            this.rbMarketClickBusinessDirection_2.AutoSize = true;
            this.rbMarketClickBusinessDirection_2.Location = new System.Drawing.Point(12, 71);
            this.rbMarketClickBusinessDirection_2.Name = "rbMarketClickBusinessDirection_2";
            this.rbMarketClickBusinessDirection_2.Size = new System.Drawing.Size(272, 21);
            this.rbMarketClickBusinessDirection_2.TabIndex = 7;
            this.rbMarketClickBusinessDirection_2.TabStop = true;
            this.rbMarketClickBusinessDirection_2.Text = "同向：点买价/买量下买单  点卖价/卖量下卖单";
            this.rbMarketClickBusinessDirection_2.UseVisualStyleBackColor = true;
            // 
            // cbMarketClickDownCtrlUseOpposite
            // 
            this.cbMarketClickDownCtrlUseOpposite.AutoSize = true;
            this.cbMarketClickDownCtrlUseOpposite.Location = new System.Drawing.Point(12, 130);
            this.cbMarketClickDownCtrlUseOpposite.Name = "cbMarketClickDownCtrlUseOpposite";
            this.cbMarketClickDownCtrlUseOpposite.Size = new System.Drawing.Size(107, 21);
            this.cbMarketClickDownCtrlUseOpposite.TabIndex = 8;
            this.cbMarketClickDownCtrlUseOpposite.Text = "按Ctrl临时取反";
            this.cbMarketClickDownCtrlUseOpposite.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label21.ForeColor = System.Drawing.Color.Gray;
            this.label21.Location = new System.Drawing.Point(9, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(310, 32);
            this.label21.TabIndex = 14;
            this.label21.Text = "鼠标点击行情填写下单板，如果点卖价/卖量，以卖价下买单，\r\n如果点买价/买量，以买价下卖单";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label22.ForeColor = System.Drawing.Color.Gray;
            this.label22.Location = new System.Drawing.Point(9, 94);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(310, 32);
            this.label22.TabIndex = 15;
            this.label22.Text = "鼠标点击行情填写下单板，如果点卖价/卖量，以卖价下卖单，\r\n如果点买价/买量，以买价下买单";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label23.ForeColor = System.Drawing.Color.Gray;
            this.label23.Location = new System.Drawing.Point(9, 153);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(301, 32);
            this.label23.TabIndex = 16;
            this.label23.Text = "如果按住Ctrl键，临时取反，如果选的是反向，则按照同向的\r\n方式填写下单板，反之同理";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(33, 239);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(116, 17);
            this.lbl2.TabIndex = 92;
            this.lbl2.Text = "单击行情开平方向：";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(33, 35);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(116, 17);
            this.lbl1.TabIndex = 91;
            this.lbl1.Text = "单击行情买卖方向：";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rbRapidOpenOrderOffsetDirection_1);
            this.panel7.Controls.Add(this.rbRapidOpenOrderOffsetDirection_2);
            this.panel7.Controls.Add(this.label25);
            this.panel7.Controls.Add(this.label26);
            this.panel7.Location = new System.Drawing.Point(163, 403);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(325, 162);
            this.panel7.TabIndex = 93;
            // 
            // rbRapidOpenOrderOffsetDirection_1
            // 
            this.rbRapidOpenOrderOffsetDirection_1.AutoSize = true;
            this.rbRapidOpenOrderOffsetDirection_1.Location = new System.Drawing.Point(18, 16);
            this.rbRapidOpenOrderOffsetDirection_1.Name = "rbRapidOpenOrderOffsetDirection_1";
            this.rbRapidOpenOrderOffsetDirection_1.Size = new System.Drawing.Size(74, 21);
            this.rbRapidOpenOrderOffsetDirection_1.TabIndex = 36;
            this.rbRapidOpenOrderOffsetDirection_1.TabStop = true;
            this.rbRapidOpenOrderOffsetDirection_1.Text = "总是开仓";
            this.rbRapidOpenOrderOffsetDirection_1.UseVisualStyleBackColor = true;
            // 
            // rbRapidOpenOrderOffsetDirection_2
            // 
            this.rbRapidOpenOrderOffsetDirection_2.AutoSize = true;
            this.rbRapidOpenOrderOffsetDirection_2.Location = new System.Drawing.Point(18, 75);
            this.rbRapidOpenOrderOffsetDirection_2.Name = "rbRapidOpenOrderOffsetDirection_2";
            this.rbRapidOpenOrderOffsetDirection_2.Size = new System.Drawing.Size(74, 21);
            this.rbRapidOpenOrderOffsetDirection_2.TabIndex = 37;
            this.rbRapidOpenOrderOffsetDirection_2.TabStop = true;
            this.rbRapidOpenOrderOffsetDirection_2.Text = "自动开平";
            this.rbRapidOpenOrderOffsetDirection_2.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label25.ForeColor = System.Drawing.Color.Gray;
            this.label25.Location = new System.Drawing.Point(15, 39);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(305, 32);
            this.label25.TabIndex = 67;
            this.label25.Text = "在下单板选中快速，根据快捷键快速开仓，不管买卖方向，委\r\n托单一律是开仓";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label26.ForeColor = System.Drawing.Color.Gray;
            this.label26.Location = new System.Drawing.Point(15, 98);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(297, 32);
            this.label26.TabIndex = 68;
            this.label26.Text = "在下单板选中快速，根据快捷键快速开仓,开平方向根据持仓\r\n来判断是开仓还是平仓";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(33, 419);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(116, 17);
            this.lbl3.TabIndex = 94;
            this.lbl3.Text = "快速下单开平方向：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label12.ForeColor = System.Drawing.Color.Gray;
            this.label12.Location = new System.Drawing.Point(178, 901);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(305, 32);
            this.label12.TabIndex = 113;
            this.label12.Text = "在下单板勾选快速后，该快捷键即可生效，以行情当前最新价\r\n进行买入";
            // 
            // txtHook_LastPriceOpen
            // 
            this.txtHook_LastPriceOpen.Location = new System.Drawing.Point(255, 875);
            this.txtHook_LastPriceOpen.Name = "txtHook_LastPriceOpen";
            this.txtHook_LastPriceOpen.ShortcutsEnabled = false;
            this.txtHook_LastPriceOpen.Size = new System.Drawing.Size(95, 23);
            this.txtHook_LastPriceOpen.TabIndex = 99;
            this.txtHook_LastPriceOpen.Tag = "key";
            this.txtHook_LastPriceOpen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_LastPriceOpen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(176, 878);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 17);
            this.label10.TabIndex = 112;
            this.label10.Text = "最新价买入";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label13.ForeColor = System.Drawing.Color.Gray;
            this.label13.Location = new System.Drawing.Point(176, 963);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(305, 32);
            this.label13.TabIndex = 111;
            this.label13.Text = "在下单板勾选快速后，该快捷键即可生效，以行情当前最新价\r\n进行卖出";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(178, 837);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(294, 32);
            this.label6.TabIndex = 110;
            this.label6.Text = "在下单板勾选快速后，该快捷键即可生效，以行情当前卖价\r\n进行卖出";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(178, 773);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(294, 32);
            this.label5.TabIndex = 109;
            this.label5.Text = "在下单板勾选快速后，该快捷键即可生效，以行情当前买价\r\n进行卖出";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(178, 640);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(294, 32);
            this.label3.TabIndex = 108;
            this.label3.Text = "在下单板勾选快速后，该快捷键即可生效，以行情当前卖价\r\n进行买入";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(178, 706);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(294, 32);
            this.label2.TabIndex = 107;
            this.label2.Text = "在下单板勾选快速后，该快捷键即可生效，以行情当前买价\r\n进行买入";
            // 
            // txtHook_LastPriceClose
            // 
            this.txtHook_LastPriceClose.Location = new System.Drawing.Point(253, 937);
            this.txtHook_LastPriceClose.Name = "txtHook_LastPriceClose";
            this.txtHook_LastPriceClose.ShortcutsEnabled = false;
            this.txtHook_LastPriceClose.Size = new System.Drawing.Size(95, 23);
            this.txtHook_LastPriceClose.TabIndex = 101;
            this.txtHook_LastPriceClose.Tag = "key";
            this.txtHook_LastPriceClose.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_LastPriceClose.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(174, 940);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 17);
            this.label11.TabIndex = 106;
            this.label11.Text = "最新价卖出";
            // 
            // txtHook_SellPriceClose
            // 
            this.txtHook_SellPriceClose.Location = new System.Drawing.Point(255, 811);
            this.txtHook_SellPriceClose.Name = "txtHook_SellPriceClose";
            this.txtHook_SellPriceClose.ShortcutsEnabled = false;
            this.txtHook_SellPriceClose.Size = new System.Drawing.Size(95, 23);
            this.txtHook_SellPriceClose.TabIndex = 98;
            this.txtHook_SellPriceClose.Tag = "key";
            this.txtHook_SellPriceClose.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_SellPriceClose.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(176, 814);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 17);
            this.label9.TabIndex = 105;
            this.label9.Text = "卖价卖出";
            // 
            // txtHook_BuyPriceClose
            // 
            this.txtHook_BuyPriceClose.Location = new System.Drawing.Point(255, 747);
            this.txtHook_BuyPriceClose.Name = "txtHook_BuyPriceClose";
            this.txtHook_BuyPriceClose.ShortcutsEnabled = false;
            this.txtHook_BuyPriceClose.Size = new System.Drawing.Size(95, 23);
            this.txtHook_BuyPriceClose.TabIndex = 97;
            this.txtHook_BuyPriceClose.Tag = "key";
            this.txtHook_BuyPriceClose.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_BuyPriceClose.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(176, 750);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 17);
            this.label8.TabIndex = 104;
            this.label8.Text = "买价卖出";
            // 
            // txtHook_SellPriceOpen
            // 
            this.txtHook_SellPriceOpen.Location = new System.Drawing.Point(255, 614);
            this.txtHook_SellPriceOpen.Name = "txtHook_SellPriceOpen";
            this.txtHook_SellPriceOpen.ShortcutsEnabled = false;
            this.txtHook_SellPriceOpen.Size = new System.Drawing.Size(95, 23);
            this.txtHook_SellPriceOpen.TabIndex = 95;
            this.txtHook_SellPriceOpen.Tag = "key";
            this.txtHook_SellPriceOpen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_SellPriceOpen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // txtHook_BuyPriceOpen
            // 
            this.txtHook_BuyPriceOpen.Location = new System.Drawing.Point(255, 680);
            this.txtHook_BuyPriceOpen.Name = "txtHook_BuyPriceOpen";
            this.txtHook_BuyPriceOpen.ShortcutsEnabled = false;
            this.txtHook_BuyPriceOpen.Size = new System.Drawing.Size(95, 23);
            this.txtHook_BuyPriceOpen.TabIndex = 96;
            this.txtHook_BuyPriceOpen.Tag = "key";
            this.txtHook_BuyPriceOpen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_BuyPriceOpen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(176, 617);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 17);
            this.label7.TabIndex = 102;
            this.label7.Text = "卖价买入";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(176, 683);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 103;
            this.label4.Text = "买价买入";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(81, 617);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(68, 17);
            this.lbl4.TabIndex = 100;
            this.lbl4.Text = "快速下单：";
            // 
            // CusOrdinary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtHook_LastPriceOpen);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtHook_LastPriceClose);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtHook_SellPriceClose);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtHook_BuyPriceClose);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtHook_SellPriceOpen);
            this.Controls.Add(this.txtHook_BuyPriceOpen);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CusOrdinary";
            this.Size = new System.Drawing.Size(661, 1317);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lbl2;
        public System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.TextBox txtHook_LastPriceOpen;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHook_LastPriceClose;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtHook_SellPriceClose;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtHook_BuyPriceClose;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtHook_SellPriceOpen;
        private System.Windows.Forms.TextBox txtHook_BuyPriceOpen;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbMarketClickOffsetDirection_1;
        private System.Windows.Forms.RadioButton rbMarketClickOffsetDirection_2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.RadioButton rbMarketClickBusinessDirection_1;
        private System.Windows.Forms.RadioButton rbMarketClickBusinessDirection_2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox cbMarketClickDownCtrlUseOpposite;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        public System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rbRapidOpenOrderOffsetDirection_1;
        private System.Windows.Forms.RadioButton rbRapidOpenOrderOffsetDirection_2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label label12;
    }
}
