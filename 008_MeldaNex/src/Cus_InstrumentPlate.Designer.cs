namespace MeldaNex
{
    partial class Cus_InstrumentPlate
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlSix = new System.Windows.Forms.Panel();
            this.lblSix = new System.Windows.Forms.Label();
            this.pnlG = new System.Windows.Forms.Panel();
            this.lblG = new System.Windows.Forms.Label();
            this.cbQuickClick = new System.Windows.Forms.CheckBox();
            this.btnLock = new System.Windows.Forms.Button();
            this.btnPopup = new System.Windows.Forms.Button();
            this.lblClosePatle = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblFund = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lblClosepl = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblPositionpl = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.lblAvailableFund = new System.Windows.Forms.Label();
            this.pnlPlate1 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.txtInstrument = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.nudVolum = new System.Windows.Forms.NumericUpDown();
            this.cbHedge = new System.Windows.Forms.CheckBox();
            this.cbArbitrage = new System.Windows.Forms.CheckBox();
            this.cbPriceType = new System.Windows.Forms.ComboBox();
            this.lblPriceShow = new System.Windows.Forms.Label();
            this.nudPrice = new System.Windows.Forms.NumericUpDown();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.lblLastPrice = new System.Windows.Forms.Label();
            this.lblUpDownRange = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblUpperLimitPrice = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblSell = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblBuy = new System.Windows.Forms.Label();
            this.lblLowerLimitPrice = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.lblBuyOpenQuick = new System.Windows.Forms.Label();
            this.lblBuyOpenPrice = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.lblSellOpenQuick = new System.Windows.Forms.Label();
            this.lblSellOpenPrice = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.lblCancelOrderQuick = new System.Windows.Forms.Label();
            this.lblCancelVolume = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.lblBuyCloseQuick = new System.Windows.Forms.Label();
            this.lblBuyClosePrice = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.lblSellCloseQuick = new System.Windows.Forms.Label();
            this.lblSellClosePrice = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.lblClearPosiQuick = new System.Windows.Forms.Label();
            this.lblClearVolume = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.pnlPlate = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGInstrument = new System.Windows.Forms.TextBox();
            this.cbGHedge = new System.Windows.Forms.CheckBox();
            this.cbGArbitrage = new System.Windows.Forms.CheckBox();
            this.btnPO = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbBuy = new MeldaNex.UC_RadioButton();
            this.rbSell = new MeldaNex.UC_RadioButton();
            this.lblOffSet = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbOpen = new MeldaNex.UC_RadioButton();
            this.rbClose = new MeldaNex.UC_RadioButton();
            this.rbCloseToday = new MeldaNex.UC_RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.nudGVolum = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMaxVolum = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblAnyPrice = new System.Windows.Forms.Label();
            this.nudGPrice = new System.Windows.Forms.NumericUpDown();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.lblGSell = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.lblGBuy = new System.Windows.Forms.Label();
            this.panel20 = new System.Windows.Forms.Panel();
            this.lblGUpperLimitPrice = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.lblGLowerLimitPrice = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.btnConfim = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmsVolume = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi10 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi15 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi20 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi25 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi30 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi35 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi40 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrDetailTo = new System.Windows.Forms.Timer(this.components);
            this.panel3.SuspendLayout();
            this.pnlSix.SuspendLayout();
            this.pnlG.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pnlPlate1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel15.SuspendLayout();
            this.pnlPlate.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVolum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGVolum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGPrice)).BeginInit();
            this.cmsVolume.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.lblClosePatle);
            this.panel3.Controls.Add(this.btnPopup);
            this.panel3.Controls.Add(this.btnLock);
            this.panel3.Controls.Add(this.cbQuickClick);
            this.panel3.Controls.Add(this.pnlG);
            this.panel3.Controls.Add(this.pnlSix);
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(228)))), ((int)(((byte)(235)))));
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(350, 25);
            this.panel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseDown);
            // 
            // pnlSix
            // 
            this.pnlSix.Controls.Add(this.lblSix);
            this.pnlSix.Location = new System.Drawing.Point(0, 0);
            this.pnlSix.Name = "pnlSix";
            this.pnlSix.Size = new System.Drawing.Size(70, 25);
            // 
            // lblSix
            // 
            this.lblSix.BackColor = System.Drawing.Color.Transparent;
            this.lblSix.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSix.Location = new System.Drawing.Point(0, 0);
            this.lblSix.Name = "lblSix";
            this.lblSix.Size = new System.Drawing.Size(70, 25);
            this.lblSix.Text = "六键版";
            this.lblSix.Click += new System.EventHandler(this.btnSixPlate_Click);
            // 
            // pnlG
            // 
            this.pnlG.Controls.Add(this.lblG);
            this.pnlG.Location = new System.Drawing.Point(70, 0);
            this.pnlG.Name = "pnlG";
            this.pnlG.Size = new System.Drawing.Size(70, 25);
            // 
            // lblG
            // 
            this.lblG.BackColor = System.Drawing.Color.Transparent;
            this.lblG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblG.Location = new System.Drawing.Point(0, 0);
            this.lblG.Name = "lblG";
            this.lblG.Size = new System.Drawing.Size(70, 25);
            this.lblG.Text = "G40版";
            this.lblG.Click += new System.EventHandler(this.btnGPlate_Click);
            // 
            // cbQuickClick
            // 
            this.cbQuickClick.AutoSize = true;
            this.cbQuickClick.BackColor = System.Drawing.Color.Transparent;
            this.cbQuickClick.Location = new System.Drawing.Point(232, 4);
            this.cbQuickClick.Name = "cbQuickClick";
            this.cbQuickClick.Size = new System.Drawing.Size(51, 18);
            this.cbQuickClick.Text = "快捷";
            this.cbQuickClick.UseVisualStyleBackColor = false;
            this.cbQuickClick.CheckedChanged += new System.EventHandler(this.cbQuickClick_CheckedChanged);
            // 
            // btnLock
            // 
            this.btnLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLock.Location = new System.Drawing.Point(296, 2);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(22, 21);
            this.btnLock.Tag = "0";
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // btnPopup
            // 
            this.btnPopup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPopup.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPopup.Location = new System.Drawing.Point(322, 2);
            this.btnPopup.Name = "btnPopup";
            this.btnPopup.Padding = new System.Windows.Forms.Padding(0);
            this.btnPopup.Size = new System.Drawing.Size(22, 21);
            this.btnPopup.Text = "弹";
            this.btnPopup.UseVisualStyleBackColor = true;
            this.btnPopup.Click += new System.EventHandler(this.btnPopup_Click);
            // 
            // lblClosePatle
            // 
            this.lblClosePatle.AutoSize = true;
            this.lblClosePatle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClosePatle.Visible = false;
            this.lblClosePatle.Location = new System.Drawing.Point(328, 4);
            this.lblClosePatle.Name = "lblClosePatle";
            this.lblClosePatle.Text = "×";
            this.lblClosePatle.Click += new System.EventHandler(this.lblClosePatle_Click);
            this.lblClosePatle.MouseEnter += new System.EventHandler(this.lblClosePatle_Enter);
            this.lblClosePatle.MouseLeave += new System.EventHandler(this.lblClosePatle_Leave);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Silver;
            this.panel5.Location = new System.Drawing.Point(0, 24);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(350, 1);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel10);
            this.panel6.Controls.Add(this.panel9);
            this.panel6.Controls.Add(this.panel8);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Location = new System.Drawing.Point(0, 25);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(350, 47);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblFund);
            this.panel7.Controls.Add(this.label3);
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(175, 23);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 4);
            this.label3.Name = "label3";
            this.label3.Text = "动态权益";
            // 
            // lblFund
            // 
            this.lblFund.AutoSize = true;
            this.lblFund.Location = new System.Drawing.Point(64, 4);
            this.lblFund.Name = "lblFund";
            this.lblFund.Text = "0.00";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblClosepl);
            this.panel8.Controls.Add(this.label6);
            this.panel8.Location = new System.Drawing.Point(175, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(175, 23);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 4);
            this.label6.Name = "label6";
            this.label6.Text = "平仓盈亏";
            // 
            // lblClosepl
            // 
            this.lblClosepl.AutoSize = true;
            this.lblClosepl.Location = new System.Drawing.Point(64, 4);
            this.lblClosepl.Name = "lblClosepl";
            this.lblClosepl.Text = "0.00";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.lblPositionpl);
            this.panel9.Controls.Add(this.label8);
            this.panel9.Location = new System.Drawing.Point(0, 23);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(175, 23);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 4);
            this.label8.Name = "label8";
            this.label8.Text = "持仓盈亏";
            // 
            // lblPositionpl
            // 
            this.lblPositionpl.AutoSize = true;
            this.lblPositionpl.Location = new System.Drawing.Point(64, 4);
            this.lblPositionpl.Name = "lblPositionpl";
            this.lblPositionpl.Text = "0.00";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.lblAvailableFund);
            this.panel10.Controls.Add(this.label10);
            this.panel10.Location = new System.Drawing.Point(175, 23);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(175, 23);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 4);
            this.label10.Name = "label10";
            this.label10.Text = "可用资金";
            // 
            // lblAvailableFund
            // 
            this.lblAvailableFund.AutoSize = true;
            this.lblAvailableFund.Location = new System.Drawing.Point(64, 4);
            this.lblAvailableFund.Name = "lblAvailableFund";
            this.lblAvailableFund.Text = "0.00";
            // 
            // pnlPlate1
            // 
            this.pnlPlate1.Controls.Add(this.pnlBody);
            this.pnlPlate1.Controls.Add(this.panel11);
            this.pnlPlate1.Controls.Add(this.nudPrice);
            this.pnlPlate1.Controls.Add(this.lblPriceShow);
            this.pnlPlate1.Controls.Add(this.cbPriceType);
            this.pnlPlate1.Controls.Add(this.cbArbitrage);
            this.pnlPlate1.Controls.Add(this.cbHedge);
            this.pnlPlate1.Controls.Add(this.nudVolum);
            this.pnlPlate1.Controls.Add(this.label12);
            this.pnlPlate1.Controls.Add(this.txtInstrument);
            this.pnlPlate1.Controls.Add(this.label11);
            this.pnlPlate1.Location = new System.Drawing.Point(0, 72);
            this.pnlPlate1.Name = "pnlPlate1";
            this.pnlPlate1.Size = new System.Drawing.Size(350, 233);
            this.pnlPlate1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlPlate_MouseMove);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 8);
            this.label11.Name = "label11";
            this.label11.Text = "合约";
            // 
            // txtInstrument
            // 
            this.txtInstrument.Location = new System.Drawing.Point(40, 4);
            this.txtInstrument.Name = "txtInstrument";
            this.txtInstrument.Size = new System.Drawing.Size(80, 21);
            this.txtInstrument.Click += new System.EventHandler(this.txtInstrument_Click);
            this.txtInstrument.TextChanged += new System.EventHandler(this.txtInstrument_TextChanged);
            this.txtInstrument.Enter += new System.EventHandler(this.txtInstrument_Enter);
            this.txtInstrument.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInstrument_KeyDown);
            this.txtInstrument.Leave += new System.EventHandler(this.txtInstrument_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(126, 8);
            this.label12.Name = "label12";
            this.label12.Text = "手数";
            // 
            // nudVolum
            // 
            this.nudVolum.Location = new System.Drawing.Point(160, 4);
            this.nudVolum.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudVolum.Name = "nudVolum";
            this.nudVolum.Size = new System.Drawing.Size(60, 21);
            this.nudVolum.Enter += new System.EventHandler(this.nudVolum_Enter);
            this.nudVolum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudVolum_KeyDown);
            this.nudVolum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudVolum_KeyPress);
            this.nudVolum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nudVolum_MouseDown);
            this.nudVolum.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nudVolum_MouseUp);
            // 
            // cbHedge
            // 
            this.cbHedge.AutoSize = true;
            this.cbHedge.Location = new System.Drawing.Point(230, 6);
            this.cbHedge.Name = "cbHedge";
            this.cbHedge.Size = new System.Drawing.Size(51, 18);
            this.cbHedge.Text = "套保";
            this.cbHedge.UseVisualStyleBackColor = true;
            this.cbHedge.CheckedChanged += new System.EventHandler(this.cbHedge_CheckedChanged);
            // 
            // cbArbitrage
            // 
            this.cbArbitrage.AutoSize = true;
            this.cbArbitrage.Location = new System.Drawing.Point(288, 6);
            this.cbArbitrage.Name = "cbArbitrage";
            this.cbArbitrage.Size = new System.Drawing.Size(51, 18);
            this.cbArbitrage.Text = "套利";
            this.cbArbitrage.UseVisualStyleBackColor = true;
            this.cbArbitrage.CheckedChanged += new System.EventHandler(this.cbArbitrage_CheckedChanged);
            // 
            // cbPriceType
            // 
            this.cbPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriceType.FormattingEnabled = true;
            this.cbPriceType.Location = new System.Drawing.Point(4, 31);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.Size = new System.Drawing.Size(76, 20);
            this.cbPriceType.SelectedValueChanged += new System.EventHandler(this.cbPriceType_SelectedValueChanged);
            this.cbPriceType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbPriceType_KeyDown);
            // 
            // lblPriceShow
            // 
            this.lblPriceShow.BackColor = System.Drawing.Color.White;
            this.lblPriceShow.ForeColor = System.Drawing.Color.Blue;
            this.lblPriceShow.Visible = false;
            this.lblPriceShow.Location = new System.Drawing.Point(86, 33);
            this.lblPriceShow.Name = "lblPriceShow";
            this.lblPriceShow.Size = new System.Drawing.Size(74, 17);
            this.lblPriceShow.Text = "对手价";
            // 
            // nudPrice
            // 
            this.nudPrice.Location = new System.Drawing.Point(84, 31);
            this.nudPrice.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nudPrice.Name = "nudPrice";
            this.nudPrice.Size = new System.Drawing.Size(96, 21);
            this.nudPrice.Enter += new System.EventHandler(this.nudPrice_Enter);
            this.nudPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudPrice_KeyDown);
            this.nudPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nudprice_MouseDown);
            this.nudPrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nudPrice_MouseUp);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.pictureBox1);
            this.panel11.Controls.Add(this.lblLowerLimitPrice);
            this.panel11.Controls.Add(this.lblBuy);
            this.panel11.Controls.Add(this.label18);
            this.panel11.Controls.Add(this.lblSell);
            this.panel11.Controls.Add(this.label20);
            this.panel11.Controls.Add(this.lblUpperLimitPrice);
            this.panel11.Controls.Add(this.label14);
            this.panel11.Controls.Add(this.lblUpDownRange);
            this.panel11.Controls.Add(this.lblLastPrice);
            this.panel11.Controls.Add(this.label15);
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.panel11.Location = new System.Drawing.Point(0, 56);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(350, 56);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Silver;
            this.label15.Location = new System.Drawing.Point(4, 6);
            this.label15.Name = "label15";
            this.label15.Text = "最新";
            // 
            // lblLastPrice
            // 
            this.lblLastPrice.AutoSize = true;
            this.lblLastPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLastPrice.ForeColor = System.Drawing.Color.White;
            this.lblLastPrice.Location = new System.Drawing.Point(40, 6);
            this.lblLastPrice.Name = "lblLastPrice";
            this.lblLastPrice.Text = "0";
            this.lblLastPrice.Click += new System.EventHandler(this.lblLastPrice_Click);
            // 
            // lblUpDownRange
            // 
            this.lblUpDownRange.AutoSize = true;
            this.lblUpDownRange.ForeColor = System.Drawing.Color.White;
            this.lblUpDownRange.Location = new System.Drawing.Point(120, 6);
            this.lblUpDownRange.Name = "lblUpDownRange";
            this.lblUpDownRange.Text = "-";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Silver;
            this.label14.Location = new System.Drawing.Point(186, 6);
            this.label14.Name = "label14";
            this.label14.Text = "涨停";
            // 
            // lblUpperLimitPrice
            // 
            this.lblUpperLimitPrice.AutoSize = true;
            this.lblUpperLimitPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpperLimitPrice.ForeColor = System.Drawing.Color.Red;
            this.lblUpperLimitPrice.Location = new System.Drawing.Point(222, 6);
            this.lblUpperLimitPrice.Name = "lblUpperLimitPrice";
            this.lblUpperLimitPrice.Text = "0";
            this.lblUpperLimitPrice.Click += new System.EventHandler(this.lblUpperLimitPrice_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Silver;
            this.label20.Location = new System.Drawing.Point(4, 30);
            this.label20.Name = "label20";
            this.label20.Text = "卖一";
            // 
            // lblSell
            // 
            this.lblSell.AutoSize = true;
            this.lblSell.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSell.ForeColor = System.Drawing.Color.White;
            this.lblSell.Location = new System.Drawing.Point(40, 30);
            this.lblSell.Name = "lblSell";
            this.lblSell.Text = "0";
            this.lblSell.Click += new System.EventHandler(this.lblSell_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Silver;
            this.label18.Location = new System.Drawing.Point(120, 30);
            this.label18.Name = "label18";
            this.label18.Text = "买一";
            // 
            // lblBuy
            // 
            this.lblBuy.AutoSize = true;
            this.lblBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBuy.ForeColor = System.Drawing.Color.White;
            this.lblBuy.Location = new System.Drawing.Point(156, 30);
            this.lblBuy.Name = "lblBuy";
            this.lblBuy.Text = "0";
            this.lblBuy.Click += new System.EventHandler(this.lblBuy_Click);
            // 
            // lblLowerLimitPrice
            // 
            this.lblLowerLimitPrice.AutoSize = true;
            this.lblLowerLimitPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLowerLimitPrice.ForeColor = System.Drawing.Color.Green;
            this.lblLowerLimitPrice.Location = new System.Drawing.Point(222, 30);
            this.lblLowerLimitPrice.Name = "lblLowerLimitPrice";
            this.lblLowerLimitPrice.Text = "0";
            this.lblLowerLimitPrice.Click += new System.EventHandler(this.lblLowerLimitPrice_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Gray;
            this.pictureBox1.Location = new System.Drawing.Point(0, 55);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(350, 1);
            this.pictureBox1.TabStop = false;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.label43);
            this.pnlBody.Controls.Add(this.label42);
            this.pnlBody.Controls.Add(this.label41);
            this.pnlBody.Controls.Add(this.panel15);
            this.pnlBody.Controls.Add(this.panel16);
            this.pnlBody.Controls.Add(this.panel17);
            this.pnlBody.Controls.Add(this.panel14);
            this.pnlBody.Controls.Add(this.panel13);
            this.pnlBody.Controls.Add(this.panel12);
            this.pnlBody.Location = new System.Drawing.Point(0, 114);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(350, 118);
            this.pnlBody.Click += new System.EventHandler(this.pnlBody_Click);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label24);
            this.panel12.Controls.Add(this.lblBuyOpenPrice);
            this.panel12.Controls.Add(this.lblBuyOpenQuick);
            this.panel12.Controls.Add(this.label23);
            this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel12.Tag = "1";
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(116, 58);
            this.panel12.Click += new System.EventHandler(this.BuyOpen_Click);
            this.panel12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panel12.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panel12.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.panel12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Location = new System.Drawing.Point(4, 4);
            this.label23.Name = "label23";
            this.label23.Text = "买开";
            this.label23.Click += new System.EventHandler(this.BuyOpen_Click);
            this.label23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.label23.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.label23.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.label23.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // lblBuyOpenQuick
            // 
            this.lblBuyOpenQuick.AutoSize = true;
            this.lblBuyOpenQuick.BackColor = System.Drawing.Color.Transparent;
            this.lblBuyOpenQuick.ForeColor = System.Drawing.Color.Gray;
            this.lblBuyOpenQuick.Visible = false;
            this.lblBuyOpenQuick.Location = new System.Drawing.Point(72, 6);
            this.lblBuyOpenQuick.Name = "lblBuyOpenQuick";
            this.lblBuyOpenQuick.Text = "";
            this.lblBuyOpenQuick.Click += new System.EventHandler(this.BuyOpen_Click);
            this.lblBuyOpenQuick.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblBuyOpenQuick.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lblBuyOpenQuick.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.lblBuyOpenQuick.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // lblBuyOpenPrice
            // 
            this.lblBuyOpenPrice.AutoSize = true;
            this.lblBuyOpenPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblBuyOpenPrice.Location = new System.Drawing.Point(4, 26);
            this.lblBuyOpenPrice.Name = "lblBuyOpenPrice";
            this.lblBuyOpenPrice.Text = "0/0";
            this.lblBuyOpenPrice.Click += new System.EventHandler(this.BuyOpen_Click);
            this.lblBuyOpenPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblBuyOpenPrice.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lblBuyOpenPrice.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.lblBuyOpenPrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.ForeColor = System.Drawing.Color.Gray;
            this.label24.Location = new System.Drawing.Point(4, 42);
            this.label24.Name = "label24";
            this.label24.Text = "价格/可开";
            this.label24.Click += new System.EventHandler(this.BuyOpen_Click);
            this.label24.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.label24.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.label24.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.label24.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label30);
            this.panel13.Controls.Add(this.lblSellOpenPrice);
            this.panel13.Controls.Add(this.lblSellOpenQuick);
            this.panel13.Controls.Add(this.label26);
            this.panel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel13.Tag = "2";
            this.panel13.Location = new System.Drawing.Point(117, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(116, 58);
            this.panel13.Click += new System.EventHandler(this.SellOpen_Click);
            this.panel13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panel13.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panel13.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.panel13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.ForeColor = System.Drawing.Color.Green;
            this.label26.Location = new System.Drawing.Point(4, 4);
            this.label26.Name = "label26";
            this.label26.Text = "卖开";
            this.label26.Click += new System.EventHandler(this.SellOpen_Click);
            this.label26.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.label26.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.label26.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.label26.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // lblSellOpenQuick
            // 
            this.lblSellOpenQuick.AutoSize = true;
            this.lblSellOpenQuick.BackColor = System.Drawing.Color.Transparent;
            this.lblSellOpenQuick.ForeColor = System.Drawing.Color.Gray;
            this.lblSellOpenQuick.Visible = false;
            this.lblSellOpenQuick.Location = new System.Drawing.Point(72, 6);
            this.lblSellOpenQuick.Name = "lblSellOpenQuick";
            this.lblSellOpenQuick.Text = "";
            this.lblSellOpenQuick.Click += new System.EventHandler(this.SellOpen_Click);
            this.lblSellOpenQuick.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblSellOpenQuick.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lblSellOpenQuick.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.lblSellOpenQuick.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // lblSellOpenPrice
            // 
            this.lblSellOpenPrice.AutoSize = true;
            this.lblSellOpenPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSellOpenPrice.Location = new System.Drawing.Point(4, 26);
            this.lblSellOpenPrice.Name = "lblSellOpenPrice";
            this.lblSellOpenPrice.Text = "0/0";
            this.lblSellOpenPrice.Click += new System.EventHandler(this.SellOpen_Click);
            this.lblSellOpenPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblSellOpenPrice.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lblSellOpenPrice.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.lblSellOpenPrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.ForeColor = System.Drawing.Color.Gray;
            this.label30.Location = new System.Drawing.Point(4, 42);
            this.label30.Name = "label30";
            this.label30.Text = "价格/可开";
            this.label30.Click += new System.EventHandler(this.SellOpen_Click);
            this.label30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.label30.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.label30.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.label30.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.label31);
            this.panel14.Controls.Add(this.lblCancelVolume);
            this.panel14.Controls.Add(this.lblCancelOrderQuick);
            this.panel14.Controls.Add(this.label28);
            this.panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel14.Tag = "5";
            this.panel14.Location = new System.Drawing.Point(234, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(116, 58);
            this.panel14.Click += new System.EventHandler(this.CancelOrder_Click);
            this.panel14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panel14.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panel14.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.panel14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(4, 4);
            this.label28.Name = "label28";
            this.label28.Text = "撤单";
            this.label28.Click += new System.EventHandler(this.CancelOrder_Click);
            this.label28.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.label28.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.label28.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.label28.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // lblCancelOrderQuick
            // 
            this.lblCancelOrderQuick.AutoSize = true;
            this.lblCancelOrderQuick.BackColor = System.Drawing.Color.Transparent;
            this.lblCancelOrderQuick.ForeColor = System.Drawing.Color.Gray;
            this.lblCancelOrderQuick.Visible = false;
            this.lblCancelOrderQuick.Location = new System.Drawing.Point(72, 6);
            this.lblCancelOrderQuick.Name = "lblCancelOrderQuick";
            this.lblCancelOrderQuick.Text = "";
            this.lblCancelOrderQuick.Click += new System.EventHandler(this.CancelOrder_Click);
            this.lblCancelOrderQuick.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblCancelOrderQuick.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lblCancelOrderQuick.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.lblCancelOrderQuick.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // lblCancelVolume
            // 
            this.lblCancelVolume.AutoSize = true;
            this.lblCancelVolume.BackColor = System.Drawing.Color.Transparent;
            this.lblCancelVolume.Location = new System.Drawing.Point(4, 26);
            this.lblCancelVolume.Name = "lblCancelVolume";
            this.lblCancelVolume.Text = "买0/卖0";
            this.lblCancelVolume.Click += new System.EventHandler(this.CancelOrder_Click);
            this.lblCancelVolume.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblCancelVolume.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lblCancelVolume.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.lblCancelVolume.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.ForeColor = System.Drawing.Color.Gray;
            this.label31.Location = new System.Drawing.Point(4, 42);
            this.label31.Name = "label31";
            this.label31.Text = "买/卖挂单";
            this.label31.Click += new System.EventHandler(this.CancelOrder_Click);
            this.label31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.label31.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.label31.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.label31.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.label40);
            this.panel17.Controls.Add(this.lblBuyClosePrice);
            this.panel17.Controls.Add(this.lblBuyCloseQuick);
            this.panel17.Controls.Add(this.label39);
            this.panel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel17.Tag = "4";
            this.panel17.Location = new System.Drawing.Point(0, 59);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(116, 58);
            this.panel17.Click += new System.EventHandler(this.BuyClose_Click);
            this.panel17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panel17.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panel17.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.panel17.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label39.ForeColor = System.Drawing.Color.Red;
            this.label39.Location = new System.Drawing.Point(4, 4);
            this.label39.Name = "label39";
            this.label39.Text = "买平";
            this.label39.Click += new System.EventHandler(this.BuyClose_Click);
            this.label39.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.label39.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.label39.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.label39.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // lblBuyCloseQuick
            // 
            this.lblBuyCloseQuick.AutoSize = true;
            this.lblBuyCloseQuick.BackColor = System.Drawing.Color.Transparent;
            this.lblBuyCloseQuick.ForeColor = System.Drawing.Color.Gray;
            this.lblBuyCloseQuick.Visible = false;
            this.lblBuyCloseQuick.Location = new System.Drawing.Point(72, 6);
            this.lblBuyCloseQuick.Name = "lblBuyCloseQuick";
            this.lblBuyCloseQuick.Text = "";
            this.lblBuyCloseQuick.Click += new System.EventHandler(this.BuyClose_Click);
            this.lblBuyCloseQuick.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblBuyCloseQuick.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lblBuyCloseQuick.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.lblBuyCloseQuick.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // lblBuyClosePrice
            // 
            this.lblBuyClosePrice.AutoSize = true;
            this.lblBuyClosePrice.BackColor = System.Drawing.Color.Transparent;
            this.lblBuyClosePrice.Location = new System.Drawing.Point(4, 26);
            this.lblBuyClosePrice.Name = "lblBuyClosePrice";
            this.lblBuyClosePrice.Text = "0/0";
            this.lblBuyClosePrice.Click += new System.EventHandler(this.BuyClose_Click);
            this.lblBuyClosePrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblBuyClosePrice.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lblBuyClosePrice.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.lblBuyClosePrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label40.ForeColor = System.Drawing.Color.Gray;
            this.label40.Location = new System.Drawing.Point(4, 42);
            this.label40.Name = "label40";
            this.label40.Text = "价格/可平";
            this.label40.Click += new System.EventHandler(this.BuyClose_Click);
            this.label40.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.label40.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.label40.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.label40.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.label37);
            this.panel16.Controls.Add(this.lblSellClosePrice);
            this.panel16.Controls.Add(this.lblSellCloseQuick);
            this.panel16.Controls.Add(this.label36);
            this.panel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel16.Tag = "3";
            this.panel16.Location = new System.Drawing.Point(117, 59);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(116, 58);
            this.panel16.Click += new System.EventHandler(this.SellClose_Click);
            this.panel16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panel16.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panel16.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.panel16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label36.ForeColor = System.Drawing.Color.Green;
            this.label36.Location = new System.Drawing.Point(4, 4);
            this.label36.Name = "label36";
            this.label36.Text = "卖平";
            this.label36.Click += new System.EventHandler(this.SellClose_Click);
            this.label36.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.label36.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.label36.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.label36.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // lblSellCloseQuick
            // 
            this.lblSellCloseQuick.AutoSize = true;
            this.lblSellCloseQuick.BackColor = System.Drawing.Color.Transparent;
            this.lblSellCloseQuick.ForeColor = System.Drawing.Color.Gray;
            this.lblSellCloseQuick.Visible = false;
            this.lblSellCloseQuick.Location = new System.Drawing.Point(72, 6);
            this.lblSellCloseQuick.Name = "lblSellCloseQuick";
            this.lblSellCloseQuick.Text = "";
            this.lblSellCloseQuick.Click += new System.EventHandler(this.SellClose_Click);
            this.lblSellCloseQuick.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblSellCloseQuick.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lblSellCloseQuick.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.lblSellCloseQuick.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // lblSellClosePrice
            // 
            this.lblSellClosePrice.AutoSize = true;
            this.lblSellClosePrice.BackColor = System.Drawing.Color.Transparent;
            this.lblSellClosePrice.Location = new System.Drawing.Point(4, 26);
            this.lblSellClosePrice.Name = "lblSellClosePrice";
            this.lblSellClosePrice.Text = "0/0";
            this.lblSellClosePrice.Click += new System.EventHandler(this.SellClose_Click);
            this.lblSellClosePrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblSellClosePrice.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lblSellClosePrice.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.lblSellClosePrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.ForeColor = System.Drawing.Color.Gray;
            this.label37.Location = new System.Drawing.Point(4, 42);
            this.label37.Name = "label37";
            this.label37.Text = "价格/可平";
            this.label37.Click += new System.EventHandler(this.SellClose_Click);
            this.label37.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.label37.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.label37.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.label37.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.label34);
            this.panel15.Controls.Add(this.lblClearVolume);
            this.panel15.Controls.Add(this.lblClearPosiQuick);
            this.panel15.Controls.Add(this.label33);
            this.panel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel15.Tag = "6";
            this.panel15.Location = new System.Drawing.Point(234, 59);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(116, 58);
            this.panel15.Click += new System.EventHandler(this.ClearPosition_Click);
            this.panel15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panel15.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panel15.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.panel15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(4, 4);
            this.label33.Name = "label33";
            this.label33.Text = "清仓";
            this.label33.Click += new System.EventHandler(this.ClearPosition_Click);
            this.label33.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.label33.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.label33.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.label33.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // lblClearPosiQuick
            // 
            this.lblClearPosiQuick.AutoSize = true;
            this.lblClearPosiQuick.BackColor = System.Drawing.Color.Transparent;
            this.lblClearPosiQuick.ForeColor = System.Drawing.Color.Gray;
            this.lblClearPosiQuick.Visible = false;
            this.lblClearPosiQuick.Location = new System.Drawing.Point(72, 6);
            this.lblClearPosiQuick.Name = "lblClearPosiQuick";
            this.lblClearPosiQuick.Text = "";
            this.lblClearPosiQuick.Click += new System.EventHandler(this.ClearPosition_Click);
            this.lblClearPosiQuick.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblClearPosiQuick.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lblClearPosiQuick.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.lblClearPosiQuick.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // lblClearVolume
            // 
            this.lblClearVolume.AutoSize = true;
            this.lblClearVolume.BackColor = System.Drawing.Color.Transparent;
            this.lblClearVolume.Location = new System.Drawing.Point(4, 26);
            this.lblClearVolume.Name = "lblClearVolume";
            this.lblClearVolume.Text = "买0/卖0";
            this.lblClearVolume.Click += new System.EventHandler(this.ClearPosition_Click);
            this.lblClearVolume.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.lblClearVolume.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lblClearVolume.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.lblClearVolume.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.ForeColor = System.Drawing.Color.Gray;
            this.label34.Location = new System.Drawing.Point(4, 42);
            this.label34.Name = "label34";
            this.label34.Text = "买/卖持仓";
            this.label34.Click += new System.EventHandler(this.ClearPosition_Click);
            this.label34.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.label34.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.label34.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            this.label34.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.Silver;
            this.label41.Location = new System.Drawing.Point(0, 58);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(350, 1);
            this.label41.Text = "";
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.Silver;
            this.label42.Location = new System.Drawing.Point(116, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(1, 118);
            this.label42.Text = "";
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.Silver;
            this.label43.Location = new System.Drawing.Point(233, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(1, 118);
            this.label43.Text = "";
            // 
            // pnlPlate
            // 
            this.pnlPlate.Controls.Add(this.panel22);
            this.pnlPlate.Controls.Add(this.panel4);
            this.pnlPlate.Controls.Add(this.nudGPrice);
            this.pnlPlate.Controls.Add(this.lblAnyPrice);
            this.pnlPlate.Controls.Add(this.lblPrice);
            this.pnlPlate.Controls.Add(this.lblMaxVolum);
            this.pnlPlate.Controls.Add(this.label2);
            this.pnlPlate.Controls.Add(this.nudGVolum);
            this.pnlPlate.Controls.Add(this.label7);
            this.pnlPlate.Controls.Add(this.panel2);
            this.pnlPlate.Controls.Add(this.lblOffSet);
            this.pnlPlate.Controls.Add(this.panel1);
            this.pnlPlate.Controls.Add(this.btnPO);
            this.pnlPlate.Controls.Add(this.cbGArbitrage);
            this.pnlPlate.Controls.Add(this.cbGHedge);
            this.pnlPlate.Controls.Add(this.txtGInstrument);
            this.pnlPlate.Controls.Add(this.label1);
            this.pnlPlate.Visible = false;
            this.pnlPlate.Location = new System.Drawing.Point(0, 72);
            this.pnlPlate.Name = "pnlPlate";
            this.pnlPlate.Size = new System.Drawing.Size(350, 233);
            this.pnlPlate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlPlate_MouseMove);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 8);
            this.label1.Name = "label1";
            this.label1.Text = "合约";
            // 
            // txtGInstrument
            // 
            this.txtGInstrument.Location = new System.Drawing.Point(40, 4);
            this.txtGInstrument.Name = "txtGInstrument";
            this.txtGInstrument.Size = new System.Drawing.Size(90, 21);
            this.txtGInstrument.Click += new System.EventHandler(this.txtInstrument_Click);
            this.txtGInstrument.TextChanged += new System.EventHandler(this.txtInstrumentG_TextChanged);
            this.txtGInstrument.Enter += new System.EventHandler(this.txtGInstrument_Enter);
            this.txtGInstrument.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGInstrument_KeyDown);
            this.txtGInstrument.Leave += new System.EventHandler(this.txtInstrument_Leave);
            // 
            // cbGHedge
            // 
            this.cbGHedge.AutoSize = true;
            this.cbGHedge.Location = new System.Drawing.Point(140, 6);
            this.cbGHedge.Name = "cbGHedge";
            this.cbGHedge.Size = new System.Drawing.Size(51, 18);
            this.cbGHedge.Text = "套保";
            this.cbGHedge.UseVisualStyleBackColor = true;
            this.cbGHedge.CheckedChanged += new System.EventHandler(this.cbHedge_CheckedChanged);
            // 
            // cbGArbitrage
            // 
            this.cbGArbitrage.AutoSize = true;
            this.cbGArbitrage.Location = new System.Drawing.Point(196, 6);
            this.cbGArbitrage.Name = "cbGArbitrage";
            this.cbGArbitrage.Size = new System.Drawing.Size(51, 18);
            this.cbGArbitrage.Text = "套利";
            this.cbGArbitrage.UseVisualStyleBackColor = true;
            this.cbGArbitrage.CheckedChanged += new System.EventHandler(this.cbArbitrage_CheckedChanged);
            // 
            // btnPO
            // 
            this.btnPO.Location = new System.Drawing.Point(276, 2);
            this.btnPO.Name = "btnPO";
            this.btnPO.Size = new System.Drawing.Size(66, 27);
            this.btnPO.Text = "预埋单";
            this.btnPO.UseVisualStyleBackColor = true;
            this.btnPO.Click += new System.EventHandler(this.btnPO_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbSell);
            this.panel1.Controls.Add(this.rbBuy);
            this.panel1.Location = new System.Drawing.Point(40, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 24);
            // 
            // rbBuy
            // 
            this.rbBuy.AutoSize = true;
            this.rbBuy.Checked = true;
            this.rbBuy.ForeColor = System.Drawing.Color.Red;
            this.rbBuy.Location = new System.Drawing.Point(0, 3);
            this.rbBuy.Name = "rbBuy";
            this.rbBuy.Size = new System.Drawing.Size(50, 18);
            this.rbBuy.TabStop = true;
            this.rbBuy.Text = "买入";
            this.rbBuy.UseVisualStyleBackColor = true;
            this.rbBuy.CheckedChanged += new System.EventHandler(this.rbBuy_CheckedChanged);
            this.rbBuy.KeyDown_ += new System.Action<System.Windows.Forms.Keys>(this.rbBuy_KeyDown_);
            // 
            // rbSell
            // 
            this.rbSell.AutoSize = true;
            this.rbSell.Location = new System.Drawing.Point(70, 3);
            this.rbSell.Name = "rbSell";
            this.rbSell.Size = new System.Drawing.Size(50, 18);
            this.rbSell.Text = "卖出";
            this.rbSell.UseVisualStyleBackColor = true;
            this.rbSell.CheckedChanged += new System.EventHandler(this.rbSell_CheckedChanged);
            this.rbSell.KeyDown_ += new System.Action<System.Windows.Forms.Keys>(this.rbSell_KeyDown_);
            // 
            // lblOffSet
            // 
            this.lblOffSet.AutoSize = true;
            this.lblOffSet.Location = new System.Drawing.Point(4, 60);
            this.lblOffSet.Name = "lblOffSet";
            this.lblOffSet.Text = "开平";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbCloseToday);
            this.panel2.Controls.Add(this.rbClose);
            this.panel2.Controls.Add(this.rbOpen);
            this.panel2.Location = new System.Drawing.Point(40, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 24);
            // 
            // rbOpen
            // 
            this.rbOpen.AutoSize = true;
            this.rbOpen.Checked = true;
            this.rbOpen.ForeColor = System.Drawing.Color.Red;
            this.rbOpen.Location = new System.Drawing.Point(0, 3);
            this.rbOpen.Name = "rbOpen";
            this.rbOpen.Size = new System.Drawing.Size(50, 18);
            this.rbOpen.TabStop = true;
            this.rbOpen.Text = "开仓";
            this.rbOpen.UseVisualStyleBackColor = true;
            this.rbOpen.CheckedChanged += new System.EventHandler(this.rbOpen_CheckedChanged);
            this.rbOpen.KeyDown_ += new System.Action<System.Windows.Forms.Keys>(this.rbOpen_KeyDown_);
            // 
            // rbClose
            // 
            this.rbClose.AutoSize = true;
            this.rbClose.Location = new System.Drawing.Point(70, 3);
            this.rbClose.Name = "rbClose";
            this.rbClose.Size = new System.Drawing.Size(50, 18);
            this.rbClose.Text = "平仓";
            this.rbClose.UseVisualStyleBackColor = true;
            this.rbClose.CheckedChanged += new System.EventHandler(this.rbClose_CheckedChanged);
            this.rbClose.KeyDown_ += new System.Action<System.Windows.Forms.Keys>(this.rbClose_KeyDown_);
            // 
            // rbCloseToday
            // 
            this.rbCloseToday.AutoSize = true;
            this.rbCloseToday.Location = new System.Drawing.Point(140, 3);
            this.rbCloseToday.Name = "rbCloseToday";
            this.rbCloseToday.Size = new System.Drawing.Size(50, 18);
            this.rbCloseToday.Text = "平今";
            this.rbCloseToday.UseVisualStyleBackColor = true;
            this.rbCloseToday.CheckedChanged += new System.EventHandler(this.rbCloseToday_CheckedChanged);
            this.rbCloseToday.KeyDown_ += new System.Action<System.Windows.Forms.Keys>(this.rbCloseToday_KeyDown_);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 88);
            this.label7.Name = "label7";
            this.label7.Text = "手数";
            // 
            // nudGVolum
            // 
            this.nudGVolum.ContextMenuStrip = this.cmsVolume;
            this.nudGVolum.Location = new System.Drawing.Point(40, 84);
            this.nudGVolum.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudGVolum.Name = "nudGVolum";
            this.nudGVolum.Size = new System.Drawing.Size(70, 21);
            this.nudGVolum.Enter += new System.EventHandler(this.nudGVolum_Enter);
            this.nudGVolum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudGVolum_KeyDown);
            this.nudGVolum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudVolum_KeyPress);
            this.nudGVolum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nudGVolum_MouseDown);
            this.nudGVolum.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nudGVolum_MouseUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(118, 88);
            this.label2.Name = "label2";
            this.label2.Text = "最大";
            // 
            // lblMaxVolum
            // 
            this.lblMaxVolum.AutoSize = true;
            this.lblMaxVolum.Location = new System.Drawing.Point(152, 88);
            this.lblMaxVolum.Name = "lblMaxVolum";
            this.lblMaxVolum.Text = "0";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrice.ForeColor = System.Drawing.Color.Red;
            this.lblPrice.Tag = "0";
            this.lblPrice.Location = new System.Drawing.Point(2, 114);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Text = "跟盘价";
            this.lblPrice.Click += new System.EventHandler(this.lblPrice_Click);
            // 
            // lblAnyPrice
            // 
            this.lblAnyPrice.BackColor = System.Drawing.Color.White;
            this.lblAnyPrice.ForeColor = System.Drawing.Color.Blue;
            this.lblAnyPrice.Visible = false;
            this.lblAnyPrice.Location = new System.Drawing.Point(42, 113);
            this.lblAnyPrice.Name = "lblAnyPrice";
            this.lblAnyPrice.Size = new System.Drawing.Size(80, 17);
            this.lblAnyPrice.Text = "任意价";
            // 
            // nudGPrice
            // 
            this.nudGPrice.Location = new System.Drawing.Point(40, 110);
            this.nudGPrice.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nudGPrice.Name = "nudGPrice";
            this.nudGPrice.Size = new System.Drawing.Size(100, 21);
            this.nudGPrice.Enter += new System.EventHandler(this.nudGPrice_Enter);
            this.nudGPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudGPrice_KeyDown);
            this.nudGPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nudGPrice_MouseDown);
            this.nudGPrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nudGPrice_MouseUp);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel21);
            this.panel4.Controls.Add(this.panel20);
            this.panel4.Controls.Add(this.panel19);
            this.panel4.Controls.Add(this.panel18);
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.panel4.Location = new System.Drawing.Point(0, 136);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(350, 48);
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.lblGSell);
            this.panel18.Location = new System.Drawing.Point(0, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(175, 24);
            // 
            // lblGSell
            // 
            this.lblGSell.AutoSize = true;
            this.lblGSell.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGSell.ForeColor = System.Drawing.Color.White;
            this.lblGSell.Location = new System.Drawing.Point(4, 4);
            this.lblGSell.Name = "lblGSell";
            this.lblGSell.Text = "0";
            this.lblGSell.Click += new System.EventHandler(this.lblSell_Click);
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.lblGBuy);
            this.panel19.Location = new System.Drawing.Point(0, 24);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(175, 24);
            // 
            // lblGBuy
            // 
            this.lblGBuy.AutoSize = true;
            this.lblGBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGBuy.ForeColor = System.Drawing.Color.White;
            this.lblGBuy.Location = new System.Drawing.Point(4, 4);
            this.lblGBuy.Name = "lblGBuy";
            this.lblGBuy.Text = "0";
            this.lblGBuy.Click += new System.EventHandler(this.lblBuy_Click);
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.lblGUpperLimitPrice);
            this.panel20.Location = new System.Drawing.Point(175, 0);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(175, 24);
            // 
            // lblGUpperLimitPrice
            // 
            this.lblGUpperLimitPrice.AutoSize = true;
            this.lblGUpperLimitPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGUpperLimitPrice.ForeColor = System.Drawing.Color.Red;
            this.lblGUpperLimitPrice.Location = new System.Drawing.Point(4, 4);
            this.lblGUpperLimitPrice.Name = "lblGUpperLimitPrice";
            this.lblGUpperLimitPrice.Text = "0";
            this.lblGUpperLimitPrice.Click += new System.EventHandler(this.lblUpperLimitPrice_Click);
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.lblGLowerLimitPrice);
            this.panel21.Location = new System.Drawing.Point(175, 24);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(175, 24);
            // 
            // lblGLowerLimitPrice
            // 
            this.lblGLowerLimitPrice.AutoSize = true;
            this.lblGLowerLimitPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGLowerLimitPrice.ForeColor = System.Drawing.Color.Green;
            this.lblGLowerLimitPrice.Location = new System.Drawing.Point(4, 4);
            this.lblGLowerLimitPrice.Name = "lblGLowerLimitPrice";
            this.lblGLowerLimitPrice.Text = "0";
            this.lblGLowerLimitPrice.Click += new System.EventHandler(this.lblLowerLimitPrice_Click);
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.btnCancel);
            this.panel22.Controls.Add(this.btnConfim);
            this.panel22.Location = new System.Drawing.Point(0, 188);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(350, 44);
            // 
            // btnConfim
            // 
            this.btnConfim.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(13)))), ((int)(((byte)(5)))));
            this.btnConfim.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfim.ForeColor = System.Drawing.Color.White;
            this.btnConfim.Location = new System.Drawing.Point(4, 2);
            this.btnConfim.Name = "btnConfim";
            this.btnConfim.Size = new System.Drawing.Size(230, 38);
            this.btnConfim.Text = "买 开";
            this.btnConfim.UseVisualStyleBackColor = false;
            this.btnConfim.Click += new System.EventHandler(this.btnConfim_Click);
            this.btnConfim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnConfim_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(240, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 38);
            this.btnCancel.Text = "清空";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmsVolume
            // 
            this.cmsVolume.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi5,
            this.tsmi10,
            this.tsmi15,
            this.tsmi20,
            this.tsmi25,
            this.tsmi30,
            this.tsmi35,
            this.tsmi40});
            this.cmsVolume.Name = "cmsVolume";
            this.cmsVolume.Size = new System.Drawing.Size(101, 180);
            // 
            // tsmi5
            // 
            this.tsmi5.Name = "tsmi5";
            this.tsmi5.Size = new System.Drawing.Size(100, 22);
            this.tsmi5.Tag = "5";
            this.tsmi5.Text = "5%";
            this.tsmi5.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi10
            // 
            this.tsmi10.Name = "tsmi10";
            this.tsmi10.Size = new System.Drawing.Size(100, 22);
            this.tsmi10.Tag = "10";
            this.tsmi10.Text = "10%";
            this.tsmi10.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi15
            // 
            this.tsmi15.Name = "tsmi15";
            this.tsmi15.Size = new System.Drawing.Size(100, 22);
            this.tsmi15.Tag = "15";
            this.tsmi15.Text = "15%";
            this.tsmi15.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi20
            // 
            this.tsmi20.Name = "tsmi20";
            this.tsmi20.Size = new System.Drawing.Size(100, 22);
            this.tsmi20.Tag = "20";
            this.tsmi20.Text = "20%";
            this.tsmi20.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi25
            // 
            this.tsmi25.Name = "tsmi25";
            this.tsmi25.Size = new System.Drawing.Size(100, 22);
            this.tsmi25.Tag = "25";
            this.tsmi25.Text = "25%";
            this.tsmi25.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi30
            // 
            this.tsmi30.Name = "tsmi30";
            this.tsmi30.Size = new System.Drawing.Size(100, 22);
            this.tsmi30.Tag = "30";
            this.tsmi30.Text = "30%";
            this.tsmi30.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi35
            // 
            this.tsmi35.Name = "tsmi35";
            this.tsmi35.Size = new System.Drawing.Size(100, 22);
            this.tsmi35.Tag = "35";
            this.tsmi35.Text = "35%";
            this.tsmi35.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi40
            // 
            this.tsmi40.Name = "tsmi40";
            this.tsmi40.Size = new System.Drawing.Size(100, 22);
            this.tsmi40.Tag = "40";
            this.tsmi40.Text = "40%";
            this.tsmi40.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tmrDetailTo
            // 
            this.tmrDetailTo.Interval = 1000;
            // 
            // Cus_InstrumentPlate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlPlate);
            this.Controls.Add(this.pnlPlate1);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Cus_InstrumentPlate";
            this.Size = new System.Drawing.Size(350, 305);
            this.Load += new System.EventHandler(this.Cus_InstrumentPlate_Load);
            this.Click += new System.EventHandler(this.Cus_InstrumentPlate_Click);
            this.Leave += new System.EventHandler(this.Cus_InstrumentPlate_Leave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cus_MouseMove);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlSix.ResumeLayout(false);
            this.pnlG.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.pnlPlate1.ResumeLayout(false);
            this.pnlPlate1.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.pnlPlate.ResumeLayout(false);
            this.pnlPlate.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudVolum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGVolum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGPrice)).EndInit();
            this.cmsVolume.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
