/*
 * A docked order-entry panel that plugs into a host through IOrderPlate, with two switchable plate
 * layouts, each with its own instrument box and volume field. Initialize keeps the host callback,
 * loads the XML settings that exist and asks the host for instrument, account and investor data.
 * The Load event then hooks the price and volume text handlers, picks the starting plate and
 * starts two background worker threads. The orderPlate field is shared by the click, mouse-move
 * and mouse-wheel handlers: a click creates the instrument popup, moving the pointer away removes
 * it, and the wheel scrolls it. UnInitialize writes the application settings back to the file
 * Initialize read them from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
using BralezaIPlugIn;
using BralezaIPlugIn.IFactory;
using MeldaNex.Properties;
using Application = LorsaTra.Module.Config.ApplicationSetting;

namespace MeldaNex
{
    public partial class Cus_InstrumentPlate : UserControl, IOrderPlate
    {
        const int WM_SYSCOMMAND = 0x112;   //系统窗体移动消息
        /// <summary>
        /// SC_MOVE and HTCAPTION are the standard Win32 values that the drag-by-caption idiom sends
        /// in a WM_SYSCOMMAND after ReleaseCapture, making the window follow the mouse as if its
        /// title bar were held.
        /// </summary>
        const int SC_MOVE = 0xF010;
        const int HTCAPTION = 0x0002;

        /// <summary>
        /// Win32 GetFocus returns the handle of the window that has keyboard focus on the calling
        /// thread, here as an int.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetFocus")]
        public static extern int GetFocus();

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int IParam);

        /// <summary>
        /// Set only in Initialize, through an "as" cast. The subscription requests at the end of
        /// Initialize need it to be non-null, so the callback passed there must implement
        /// IOrderPlateBack.
        /// </summary>
        private IOrderPlateBack CallBack;
        /// <summary>
        /// The instrument picker popup. Null means no popup is open: txtInstrument_Click creates it
        /// and cus_MouseMove removes it and sets it back to null.
        /// </summary>
        public Cus_OrderPlate orderPlate;
        /// <summary>
        /// Handed to each new Cus_OrderPlate by reference, so the popup sees this same dictionary
        /// rather than a snapshot of it.
        /// </summary>
        private Dictionary<string, CThostFtdcInstrumentField> instruments = new Dictionary<string, CThostFtdcInstrumentField>();
        private TradeParam tradeParam = new TradeParam();
        private ProductDefaultVolum productDefaultVolum = new ProductDefaultVolum();
        private ProductKey productKey = new ProductKey();
        private OverPriceConfig overPriceConfig = new OverPriceConfig();
        /// <summary>
        /// Replaced in Initialize when the parked-order file exists. Otherwise this empty instance
        /// stays in use.
        /// </summary>
        private ParkedOrders pos = new ParkedOrders();
        private String intrumentIDSix = "";
        private String instrumentIDG = "";

        private sMarketField tempMarketSix;
        private sMarketField tempMarketG;
        private sMarketField tempMarketBack;
        String tempMarketInstrument = string.Empty;

        private int buyOrderNum;
        private int sellOrderNum;

        private Dictionary<string, CThostFtdcTradingAccountDetailFundField> accFundList = new Dictionary<string, CThostFtdcTradingAccountDetailFundField>();
        public Dictionary<String, CThostFtdcInvestorField> Investors = new Dictionary<string, CThostFtdcInvestorField>();
        private Dictionary<string, CThostFtdcOrderDetailField> NoTradeOrderInfos = new Dictionary<String, CThostFtdcOrderDetailField>();

        /// <summary>
        /// When non-null, txtInstrument_Click places the popup 47 pixels lower.
        /// </summary>
        private Form popupFomr = null;
        DockPanel dpMain = null;
        ComponentResourceManager resources;
        bool intoBtn = false;
        bool showInstrumentPlate = true;
        /// <summary>
        /// 0 makes cus_MouseMove treat txtInstrument as the active instrument box; any other value
        /// makes it use txtGInstrument.
        /// </summary>
        int curPlateType = 0;
        bool notSetToMarketData = true;
        private Application appConfig = new Application();

        /// <summary>
        /// While true, cus_MouseMove leaves the popup open even when the pointer is outside both
        /// the popup and the instrument box.
        /// </summary>
        private bool MoveCloseFilter;
        private bool CanUpdatePriceG;
        private bool CanUpdatePriceSix;
        private bool IsFromMarket;
        public List<sMarketField> MarketBuffer = new List<sMarketField>();
        private string curClickFullOrder = "3";
        public List<int> detailGo = new List<int>();
        private Point gLocation = new Point();

        private IContainer components;
        private Panel panel3;
        private Button btnPopup;
        private Button btnLock;
        private CheckBox cbQuickClick;
        private Panel pnlPlate1;
        private Panel panel6;
        private Panel panel7;
        private Label label3;
        private Label lblFund;
        private Panel panel8;
        private Label lblClosepl;
        private Label label6;
        private Panel panel9;
        private Label lblPositionpl;
        private Label label8;
        private Panel panel10;
        private Label lblAvailableFund;
        private Label label10;
        private Label label11;
        private TextBox txtInstrument;
        private Label label12;
        private NumericUpDown nudVolum;
        private CheckBox cbHedge;
        private CheckBox cbArbitrage;
        private ComboBox cbPriceType;
        private NumericUpDown nudPrice;
        private Panel panel11;
        private Label label15;
        private Label lblLastPrice;
        private Label lblUpDownRange;
        private Label label20;
        private Label lblSell;
        private Label label18;
        private Label lblBuy;
        private Label label14;
        private PictureBox pictureBox1;
        private Label lblUpperLimitPrice;
        private Label lblLowerLimitPrice;
        private Panel panel12;
        private Label label23;
        private Label label24;
        private Label lblBuyOpenPrice;
        private Panel panel14;
        private Label lblCancelVolume;
        private Label label28;
        private Label label31;
        private Panel panel13;
        private Label lblSellOpenPrice;
        private Label label26;
        private Label label30;
        private Panel panel15;
        private Label lblClearVolume;
        private Label label33;
        private Label label34;
        private Panel panel16;
        private Label lblSellClosePrice;
        private Label label36;
        private Label label37;
        private Panel panel17;
        private Label lblBuyClosePrice;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label lblClosePatle;
        private Label lblBuyOpenQuick;
        private Label lblSellOpenQuick;
        private Label lblClearPosiQuick;
        private Label lblCancelOrderQuick;
        private Label lblSellCloseQuick;
        private Label lblBuyCloseQuick;
        private Panel pnlBody;
        private Label lblPriceShow;
        private System.Windows.Forms.Timer tmrDetailTo;
        private Panel pnlPlate;
        private Panel panel4;
        private CheckBox cbGHedge;
        private Button btnPO;
        private Label label1;
        private CheckBox cbGArbitrage;
        private Panel panel2;
        private Panel panel1;
        private TextBox txtGInstrument;
        private Label lblMaxVolum;
        private Label label2;
        private Label lblGUpperLimitPrice;
        private Button btnCancel;
        private NumericUpDown nudGPrice;
        private Label lblOffSet;
        private Label lblGBuy;
        private Button btnConfim;
        private Label lblPrice;
        private Label label7;
        private Label lblGSell;
        private Label lblGLowerLimitPrice;
        private NumericUpDown nudGVolum;
        private ContextMenuStrip cmsVolume;
        private ToolStripMenuItem tsmi5;
        private ToolStripMenuItem tsmi10;
        private ToolStripMenuItem tsmi15;
        private ToolStripMenuItem tsmi20;
        private ToolStripMenuItem tsmi25;
        private ToolStripMenuItem tsmi30;
        private ToolStripMenuItem tsmi35;
        private ToolStripMenuItem tsmi40;
        private Label lblG;
        private Panel pnlG;
        private Panel pnlSix;
        private Label lblSix;
        private Panel panel5;
        private Panel panel19;
        private Panel panel18;
        private UC_RadioButton rbBuy;
        private UC_RadioButton rbSell;
        private UC_RadioButton rbOpen;
        private UC_RadioButton rbClose;
        private UC_RadioButton rbCloseToday;
        private Panel panel20;
        private Panel panel21;
        private Panel panel22;
        private Label lblAnyPrice;

        public Cus_InstrumentPlate()
        {
            // The resource manager reads from the Resources type and is created before
            // InitializeComponent builds the child controls.
            resources = new ComponentResourceManager(typeof(Resources));
            InitializeComponent();
            // Fill docking makes the plate take up its whole host container, such as a dock panel.
            Dock = DockStyle.Fill;
        }

        private void txtInstrument_Click(object sender, EventArgs e)
        {
            // Both instrument boxes can use this handler, so the box comes from the sender and the
            // popup is anchored under whichever box was clicked.
            var box = (TextBox)sender;
            // The popup is built only once. Clicking again while it is open just reselects the
            // text.
            if (orderPlate == null)
            {
                orderPlate = new Cus_OrderPlate(instruments, box, this);
                // Worked example: a box at Y=10 with height 21 puts the popup at 10+21+31=62, or
                // at 109 when popupFomr is set.
                int locationY = 31;
                if (popupFomr != null)
                {
                    locationY += 47;
                }
                orderPlate.Location = new Point(box.Location.X, box.Location.Y + box.Size.Height + locationY);
                orderPlate.Size = new Size(180, 189);
                orderPlate.Visible = true;
                Controls.Add(orderPlate);
                orderPlate.BringToFront();
                orderPlate.SetShowPanel(true);
            }

            // Selecting all the text lets the next keystrokes replace the current instrument code
            // instead of adding to it.
            box.SelectAll();
        }

        #region 隐藏合约列表
        /// <summary>
        /// Closes the popup only when all three hold: the pointer is outside the popup's bounds,
        /// outside the active box's bounds, and MoveCloseFilter is false. Removing the control and
        /// nulling the field lets the next click build a fresh popup.
        /// </summary>
        private void cus_MouseMove(object sender, MouseEventArgs e)
        {
            
            var box = curPlateType == 0 ? txtInstrument : txtGInstrument;
            if (orderPlate != null)
            {
                var rec = orderPlate.Bounds;
                if (!rec.Contains(e.X, e.Y))
                {
                    if (!box.Bounds.Contains(e.X, e.Y)&&!MoveCloseFilter)
                    {
                        orderPlate.Visible = false;
                        Controls.Remove(orderPlate);
                        orderPlate = null;
                        MoveCloseFilter = false;
                    }
                }
            }
        }
        #endregion

        #region IPlugIn 成员

        public string PlugInName
        {
            get { return Resources.PlugInName; }
        }

        public string Version
        {
            get { return Resources.PlugInVersion; }
        }

        public string Description
        {
            get { return Resources.PlugInDescription; }
        }

        /// <summary>
        /// The host gets this control itself to place in its layout.
        /// </summary>
        public object MainControl
        {
            get { return this; }
        }

        public void Initialize()
        {

        }

        /// <summary>
        /// Each settings file is loaded only if it exists, so a missing file keeps the default
        /// instance from the field initializer. The existence check joins paths with "/" and the
        /// load with "\"; Windows accepts both separators.
        /// </summary>
        public void Initialize(ICallBackBase callback)
        {
            CallBack = callback as IOrderPlateBack;
            if (File.Exists(Resources.ConfigPath + "/" + Resources.TradeParmaConfig + ".xml"))
            {
                tradeParam = XmlHelper.XmlDeserializeFromFile<TradeParam>(Resources.ConfigPath + @"\" + Resources.TradeParmaConfig + ".xml");
            }
            if (File.Exists(Resources.ConfigPath + "/" + Resources.PorductDefaultVolum + ".xml"))
            {
                productDefaultVolum = XmlHelper.XmlDeserializeFromFile<ProductDefaultVolum>(Resources.ConfigPath + @"\" + Resources.PorductDefaultVolum + ".xml");
            }
            if (File.Exists(Resources.ConfigPath + "/" + Resources.PorductKey + ".xml"))
            {
                productKey = XmlHelper.XmlDeserializeFromFile<ProductKey>(Resources.ConfigPath + @"\" + Resources.PorductKey + ".xml");
            }
            if (File.Exists(Resources.ConfigPath + "/" + Resources.OverPriceConfig + ".xml"))
            {
                overPriceConfig = XmlHelper.XmlDeserializeFromFile<OverPriceConfig>(Resources.ConfigPath + @"\" + Resources.OverPriceConfig + ".xml");
            }
            // Unlike the other settings files, this name gets no ".xml" suffix. UnInitialize
            // writes to the same path.
            if (File.Exists(Resources.ConfigPath + "/" + Resources.ApplictionConfig))
            {
                appConfig = XmlHelper.XmlDeserializeFromFile<Application>(Resources.ConfigPath + @"\" + Resources.ApplictionConfig);
            }
            // Parked orders come from the plugin settings folder, not from ConfigPath.
            if (File.Exists(Resources.PluginConfig + "/" + Resources.ParkedOrderConfig + ".xml"))
            {
                pos = XmlHelper.XmlDeserializeFromFile<ParkedOrders>(Resources.PluginConfig + @"\" + Resources.ParkedOrderConfig + ".xml");
                foreach (var item in pos.poList)
                {
                    // Every parked order loaded with PO_Status 0 is set to 2, so no loaded order
                    // keeps status 0.
                    if (item.PO_Status == 0)
                    {
                        item.PO_Status = 2;
                    }
                }
            }
            // Both instrument boxes forward wheel movement to the popup through one handler.
            this.txtInstrument.MouseWheel += new MouseEventHandler(txtInstrument_MouseWheel);
            this.txtGInstrument.MouseWheel += new MouseEventHandler(txtInstrument_MouseWheel);

            // These requests are sent through CallBack, so it must already be set, which the first
            // statement of this method does. Passing this names the plate as the receiver of the
            // data.
            CallBack.RequestSubscriptionData(KNApiEnumMsgType.RspInstrument, this);
            CallBack.RequestSubscriptionData(KNApiEnumMsgType.RspAccount, this);
            CallBack.RequestSubscriptionData(KNApiEnumMsgType.RspInvestor, this);

        }

        #endregion

        #region 界面事件
        private void Cus_InstrumentPlate_Load(object sender, EventArgs e)
        {
            // The price and volume text handlers are attached here, on load, not in the designer
            // code. Both volume fields share one handler, which finds its control through the
            // sender.
            this.nudPrice.TextChanged += new EventHandler(nudPrice_TextChanged);

            this.nudVolum.TextChanged += new EventHandler(nudVolum_TextChanged);
            this.nudGVolum.TextChanged += new EventHandler(nudVolum_TextChanged);

            // Only the strings "0" and "1" bind the price-type combo box, to index 0 or 1. Any
            // other value leaves it unbound here.
            if (tradeParam.OrderPlatePriceTypeShowMarketPrice == "0")
            {
                var index = 0;
                BindPriceTypeCombox(index);
            }
            else if (tradeParam.OrderPlatePriceTypeShowMarketPrice == "1")
            {
                var index = 1;
                BindPriceTypeCombox(index);
            }
            // Hiding panel6 leaves a gap, so both plate panels move up 47 pixels to close it.
            this.panel6.Visible = false;
            this.pnlPlate.Location = new Point(this.pnlPlate.Location.X, this.pnlPlate.Location.Y - 47);
            this.pnlPlate1.Location = new Point(this.pnlPlate1.Location.X, this.pnlPlate1.Location.Y - 47);

            // curPlateType is set before the click handler is called, so the handler sees that
            // value. Both calls pass lblSix as the sender.
            if (appConfig.DefaultPalet == 0)
            {
                curPlateType = 1;
                btnSixPlate_Click(this.lblSix, new EventArgs());
            }
            else
            {
                curPlateType = 0;
                btnGPlate_Click(this.lblSix, new EventArgs());
            }
            // IsBackground means neither worker thread keeps the process alive once the UI exits.
            ThreadStart start = new ThreadStart(BufferMarket);
            var thread = new Thread(start);
            thread.IsBackground = true;
            thread.Start();

            ThreadStart start1 = new ThreadStart(DetailGo);
            var thread1 = new Thread(start1);
            thread1.IsBackground = true;
            thread1.Start();
        }

        private void nudPrice_TextChanged(object sender, EventArgs e)
        {
            // The Tag is reset to the current text written twice with a ';' between them whenever
            // it is null or does not split into exactly three parts.
            if (this.nudPrice.Tag == null || (this.nudPrice.Tag.ToString().Split(';').Length) != 3)
            {
                this.nudPrice.Tag = this.nudPrice.Controls[1].Text + ";" + this.nudPrice.Controls[1].Text;
            }
            // Controls[1] of a NumericUpDown is its inner edit box. Reading its text sees typed
            // input before Value is committed.
            decimal price = 0;
            if (decimal.TryParse(this.nudPrice.Controls[1].Text, out price))
            {
                // Writing the clamped text raises TextChanged again, and that second pass sees the
                // text already in range. For example, with Maximum 5000, typing 6000 rewrites the
                // text to "5000".
                if (price > this.nudPrice.Maximum)
                {
                    this.nudPrice.Controls[1].Text = this.nudPrice.Maximum.ToString();
                }
                if (price < this.nudPrice.Minimum)
                {
                    this.nudPrice.Controls[1].Text = this.nudPrice.Minimum.ToString();
                }
            }
            else
            {
                // Text that does not parse becomes "0". If 0 is below Minimum, the re-raised
                // TextChanged then raises it to Minimum, so the Convert.ToDecimal call below
                // always gets a parsable number.
                this.nudPrice.Controls[1].Text = "0";
            }
            SetPriceChange(Convert.ToDecimal(this.nudPrice.Controls[1].Text));
        }

        private void nudVolum_TextChanged(object sender, EventArgs e)
        {
            var nud = (NumericUpDown)sender;
            // An empty field is allowed so the user can clear the field while typing. Text that is
            // not an integer also returns without a change.
            if (nud.Controls[1].Text == string.Empty)
            {
                return;
            }
            int i = 0;
            if (Int32.TryParse(nud.Controls[1].Text, out i))
            {
                i = Convert.ToInt32(nud.Controls[1].Text);
            }
            else
            {
                return;
            }
            // MaxOpenOrder is stored as a string, so it must hold an integer for this conversion
            // to succeed. Worked example: with a limit of "20", typing 35 sets both the text and
            // Value to 20 and puts the caret after the two digits.
            if (i > Convert.ToInt32(tradeParam.MaxOpenOrder))
            {
                nud.Controls[1].Text = tradeParam.MaxOpenOrder;
                nud.Value = Convert.ToDecimal(tradeParam.MaxOpenOrder);
                nud.Update();
                nud.Select(nud.Value.ToString().Length, 0);
            }

        }

        /// <summary>
        /// The wheel does nothing while no popup is open. Otherwise the wheel delta scrolls the
        /// popup's product list.
        /// </summary>
        private void txtInstrument_MouseWheel(object sender, MouseEventArgs e)
        {
            if (orderPlate != null)
            {
                orderPlate.ProductMouseWheel(e.Delta);
            }
        }

        public void UnInitialize()
        {
            // Saves appConfig to the same path Initialize read it from, so settings changed during
            // the session are kept for the next run.
            XmlHelper.XmlSerializeToFile(appConfig, Resources.ConfigPath + @"\" + Resources.ApplictionConfig);
        }
        #region IPlugIn 成员

        /// <summary>
        /// The host uses this list to decide which message types it sends to PushData.
        /// </summary>
        public List<KNApiEnumMsgType> Subscription()
        {
            var result = new List<KNApiEnumMsgType>()
            {
                // The host broadcasts settings changes and key-ups to subscribers only, and
                // PushData handles both.
                KNApiEnumMsgType.Cus_Settinginfochange,
                KNApiEnumMsgType.Cus_KeyUp,
                KNApiEnumMsgType.RspInstrument,
                KNApiEnumMsgType.RspQryLastKnownAccount,
                KNApiEnumMsgType.RspInvestor,
                KNApiEnumMsgType.RspAccount,
                KNApiEnumMsgType.RspOrderDetailInfo,
                KNApiEnumMsgType.RspOrderDetailOver,
                KNApiEnumMsgType.RspMatch,
                KNApiEnumMsgType.RspPosition,
                KNApiEnumMsgType.RspQueryPosition,
                KNApiEnumMsgType.RspQueryPositionSummary,
                KNApiEnumMsgType.RspMarketData,
                KNApiEnumMsgType.RspSubMarketData,
                KNApiEnumMsgType.RspMatch
            };
            return result;
        }

        #endregion
        #endregion
    }

}
