/*
 * Hosts three settings panels (general, six-key and ordinary order board) behind clickable header
 * labels, and serves as a plug-in and menu entry for the host. Initialize and the Load handler
 * each read a TradeParam from an XML file named after the plug-in in the config folder; if the
 * file is missing, they write a default one. The same object goes to each panel's Init. Confirm
 * has each panel write its values back into that object, saves it to the file and passes it
 * through the callback. Between those steps, PushData turns key-code messages into text for the
 * focused key box and clears the box when the key already belongs to another action.
 * Initialize(callback) must run before Confirm, because only Initialize sets CallBack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralezaIPlugIn;
using LorsaTra.Module.Config;
using LorsaTra;
using LorsaTra.Trade.KNMessage;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using BralezaIPlugIn.IFactory;

namespace PridaRio
{
    public partial class Frm_MainConfig : Form, IMenuStrip, IPlugIn
    {
        /// <summary>
        /// Panel shown when the "普通下单板" label (lblExpert) is clicked; it reads from and writes to
        /// the shared TradeParam.
        /// </summary>
        private CusOrdinary expert = new CusOrdinary();

        /// <summary>
        /// Panel shown first and on a click of lblGeneral; it is filled from the same TradeParam as
        /// the other two panels.
        /// </summary>
        private CusGeneral general= new CusGeneral();

        /// <summary>
        /// Panel shown when lblQuick is clicked; its lblPlaySixSound position sets one of the
        /// quick-tab scroll offsets.
        /// </summary>
        private CusSix six = new CusSix();

        /// <summary>
        /// Working configuration, replaced by both Initialize and the Load handler and written in
        /// place by the panels when Confirm is pressed.
        /// </summary>
        private LorsaTra.Module.Config.TradeParam tradeParam;

        /// <summary>
        /// Set only by Initialize(callback); the `as` cast leaves it null when the host passes an
        /// object that does not implement ITradeConfigBack.
        /// </summary>
        private ITradeConfigBack CallBack;

        /// <summary>
        /// Holds the header label of the tab now shown, not a panel; the Leave handlers compare
        /// against it so the active label stays blue after the mouse leaves.
        /// </summary>
        private Control curPanel;

        public Frm_MainConfig()
        {
            InitializeComponent();
        }

        #region IPlugIn 成员

        public string PlugInName
        {
            get { return Properties.Resources.PlugInName; }
        }

        public string Version
        {
            get { return Properties.Resources.Version; }
        }

        public string Description
        {
            get { return Properties.Resources.Description; }
        }

        /// <summary>
        /// Returns the form itself, so the host works with this window directly.
        /// </summary>
        public object MainControl
        {
            get { return this; }
        }

        public void Initialize()
        {

        }


        public void Initialize(BralezaIPlugIn.ICallBackBase callback)
        {
            // Kept for btnConfirm_Click, which reports the saved parameters through it.
            this.CallBack = callback as ITradeConfigBack;
            
            #region 初始化合约参数
            if (System.IO.File.Exists(Properties.Resources.ConfigPath + "/" + Properties.Resources.PlugInName + ".xml"))
            {
                // The file contents replace any earlier TradeParam; the panels are then
                // initialized from this instance.
                tradeParam = LorsaTra.XmlHelper.XmlDeserializeFromFile<LorsaTra.Module.Config.TradeParam>(Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + ".xml");
            }
            else
            {
                // No file yet: a default TradeParam is written at once, so the next load finds a
                // file to read.
                tradeParam = new LorsaTra.Module.Config.TradeParam();
                LorsaTra.XmlHelper.XmlSerializeToFile(tradeParam, Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + ".xml");
            }

            // All three panels receive the same instance, so each panel's GetValue later updates
            // this one object.
            general.Init(tradeParam);

            six.Init(tradeParam);

            expert.Init(tradeParam);
            #endregion
        }

        public void UnInitialize()
        {

        }


        /// <summary>
        /// Subscribes only to key-code messages; PushData ignores every other type as well.
        /// </summary>
        public List<KNApiEnumMsgType> Subscription()
        {
            return new List<KNApiEnumMsgType>()
			{
				KNApiEnumMsgType.KE_USEKEYSTRCODE
			};
        }

        public void PushData(KNApiEnumMsgType MsgID, object obj)
        {

            KNApiEnumMsgType msgid = MsgID;

            if (msgid != KNApiEnumMsgType.KE_USEKEYSTRCODE)
            {
                return;
            }

            // The Win32 GetFocus call returns the focused window of the calling thread's message
            // queue; FromHandle maps that handle back to a WinForms control, or null if it is not
            // one.
            IntPtr focusHwnd = (IntPtr)GetFocus();

            Control ctrl = Control.FromHandle(focusHwnd);

            if (ctrl != null && ctrl is TextBox)
            {
                try
                {
                    TextBox txt = ctrl as TextBox;

                    // Only key boxes on this form take the key; a focused TextBox in another
                    // window is left alone.
                    if (txt.FindForm() != this)
                    {
                        return;
                    }

                    // Tag "key" marks the boxes that capture shortcuts. A TextBox with a null Tag
                    // throws here, and the empty catch drops the message, so such boxes are
                    // ignored too.
                    if (txt.Tag.ToString() != "key")
                    {
                        return;
                    }

                    // The payload must be a Keys value; any other type throws and is swallowed by
                    // the catch below.
                    Keys keycode = (Keys)obj;

                    string temp = FuncHelper.KeyCodeToStr(keycode);

                    // An empty conversion result leaves the box unchanged and skips the duplicate
                    // check.
                    if (temp == "")
                    {
                        return;
                    }

                    // The key is written before the panels are read, so the check below includes
                    // the new value.
                    txt.Text = temp;

                    #region 自定义快捷键重复检测

                    // A throwaway TradeParam collects the unsaved values of all three panels.
                    // Duplicates are therefore caught across tabs, and the saved configuration is
                    // not touched.
                    TradeParam tempParam = new TradeParam();
                    six.GetValue(tempParam);
                    general.GetValue(tempParam);
                    expert.GetValue(tempParam);


                    if (!VhookExists(tempParam))
                    {
                        // BeginInvoke posts the message box to the form's thread and returns at
                        // once, so PushData finishes before the modal box appears.
                        this.BeginInvoke(new Action(() =>
                        {
                            MessageBox.Show("快捷键重复，请检查！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));
                        // On a duplicate the box is cleared. Example: Hook_Buy is "F1" and F1 is
                        // pressed in another key box; both fields now read "F1", VhookExists
                        // returns false, and the new box is emptied.
                        temp = "";
                    }

                    txt.Text = temp;

                    #endregion
                }
                catch (Exception)
                {

                }
            }
        }
        #endregion

		/// <summary>
		/// Walks thirty Hook_ properties in a fixed order and keeps every non-empty value it has
		/// seen in a list; it returns false at the first value already in the list. Empty strings
		/// mean no key is assigned, so any number of blank fields never collide. Matching uses
		/// plain string equality, so it is exact and case-sensitive.
		/// </summary>
		private bool VhookExists(TradeParam tempParam)//检查快捷键是否重复 true 为没重复 false 为有重复
		{
			List<string> list = new List<string>();
			// The first field has nothing to collide with, so it is added without a Contains
			// check.
			if (tempParam.Hook_Buy != "")
			{
				list.Add(tempParam.Hook_Buy);
			}
			if (tempParam.Hook_BuyClose != "")
			{
				if (list.Contains(tempParam.Hook_BuyClose))
				{
					return false;
				}
				list.Add(tempParam.Hook_BuyClose);
			}
			if (tempParam.Hook_BuyOpen != "")
			{
				if (list.Contains(tempParam.Hook_BuyOpen))
				{
					return false;
				}
				list.Add(tempParam.Hook_BuyOpen);
			}
			if (tempParam.Hook_BuyPriceClose != "")
			{
				if (list.Contains(tempParam.Hook_BuyPriceClose))
				{
					return false;
				}
				list.Add(tempParam.Hook_BuyPriceClose);
			}
			if (tempParam.Hook_BuyPriceOpen != "")
			{
				if (list.Contains(tempParam.Hook_BuyPriceOpen))
				{
					return false;
				}
				list.Add(tempParam.Hook_BuyPriceOpen);
			}
			if (tempParam.Hook_Cancel != "")
			{
				if (list.Contains(tempParam.Hook_Cancel))
				{
					return false;
				}
				list.Add(tempParam.Hook_Cancel);
			}
			if (tempParam.Hook_CancelOrderAll != "")
			{
				if (list.Contains(tempParam.Hook_CancelOrderAll))
				{
					return false;
				}
				list.Add(tempParam.Hook_CancelOrderAll);
			}
			if (tempParam.Hook_CancelOrderFirst != "")
			{
				if (list.Contains(tempParam.Hook_CancelOrderFirst))
				{
					return false;
				}
				list.Add(tempParam.Hook_CancelOrderFirst);
			}
			if (tempParam.Hook_CancelOrderLast != "")
			{
				if (list.Contains(tempParam.Hook_CancelOrderLast))
				{
					return false;
				}
				list.Add(tempParam.Hook_CancelOrderLast);
			}
			if (tempParam.Hook_CancelOrderSelected != "")
			{
				if (list.Contains(tempParam.Hook_CancelOrderSelected))
				{
					return false;
				}
				list.Add(tempParam.Hook_CancelOrderSelected);
			}
			if (tempParam.Hook_Clear != "")
			{
				if (list.Contains(tempParam.Hook_Clear))
				{
					return false;
				}
				list.Add(tempParam.Hook_Clear);
			}
			if (tempParam.Hook_Close != "")
			{
				if (list.Contains(tempParam.Hook_Close))
				{
					return false;
				}
				list.Add(tempParam.Hook_Close);
			}
			if (tempParam.Hook_CloseToday != "")
			{
				if (list.Contains(tempParam.Hook_CloseToday))
				{
					return false;
				}
				list.Add(tempParam.Hook_CloseToday);
			}
			if (tempParam.Hook_CombPosition != "")
			{
				if (list.Contains(tempParam.Hook_CombPosition))
				{
					return false;
				}
				list.Add(tempParam.Hook_CombPosition);
			}
			if (tempParam.Hook_Fund != "")
			{
				if (list.Contains(tempParam.Hook_Fund))
				{
					return false;
				}
				list.Add(tempParam.Hook_Fund);
			}
			if (tempParam.Hook_Instrument != "")
			{
				if (list.Contains(tempParam.Hook_Instrument))
				{
					return false;
				}
				list.Add(tempParam.Hook_Instrument);
			}
			if (tempParam.Hook_LastPriceClose != "")
			{
				if (list.Contains(tempParam.Hook_LastPriceClose))
				{
					return false;
				}
				list.Add(tempParam.Hook_LastPriceClose);
			}
			if (tempParam.Hook_LastPriceOpen != "")
			{
				if (list.Contains(tempParam.Hook_LastPriceOpen))
				{
					return false;
				}
				list.Add(tempParam.Hook_LastPriceOpen);
			}
			if (tempParam.Hook_NoTradeOrder != "")
			{
				if (list.Contains(tempParam.Hook_NoTradeOrder))
				{
					return false;
				}
				list.Add(tempParam.Hook_NoTradeOrder);
			}
			if (tempParam.Hook_Open != "")
			{
				if (list.Contains(tempParam.Hook_Open))
				{
					return false;
				}
				list.Add(tempParam.Hook_Open);
			}
			if (tempParam.Hook_Order != "")
			{
				if (list.Contains(tempParam.Hook_Order))
				{
					return false;
				}
				list.Add(tempParam.Hook_Order);
			}
			if (tempParam.Hook_ParkedOrder != "")
			{
				if (list.Contains(tempParam.Hook_ParkedOrder))
				{
					return false;
				}
				list.Add(tempParam.Hook_ParkedOrder);
			}
			if (tempParam.Hook_Position != "")
			{
				if (list.Contains(tempParam.Hook_Position))
				{
					return false;
				}
				list.Add(tempParam.Hook_Position);
			}
			if (tempParam.Hook_Sell != "")
			{
				if (list.Contains(tempParam.Hook_Sell))
				{
					return false;
				}
				list.Add(tempParam.Hook_Sell);
			}
			if (tempParam.Hook_SellClose != "")
			{
				if (list.Contains(tempParam.Hook_SellClose))
				{
					return false;
				}
				list.Add(tempParam.Hook_SellClose);
			}
			if (tempParam.Hook_SellOpen != "")
			{
				if (list.Contains(tempParam.Hook_SellOpen))
				{
					return false;
				}
				list.Add(tempParam.Hook_SellOpen);
			}
			if (tempParam.Hook_SellPriceClose != "")
			{
				if (list.Contains(tempParam.Hook_SellPriceClose))
				{
					return false;
				}
				list.Add(tempParam.Hook_SellPriceClose);
			}
			if (tempParam.Hook_SellPriceOpen != "")
			{
				if (list.Contains(tempParam.Hook_SellPriceOpen))
				{
					return false;
				}
				list.Add(tempParam.Hook_SellPriceOpen);
			}
			if (tempParam.Hook_Trade != "")
			{
				if (list.Contains(tempParam.Hook_Trade))
				{
					return false;
				}
				list.Add(tempParam.Hook_Trade);
			}
			if (tempParam.Hook_TradeTotal != "")
			{
				if (list.Contains(tempParam.Hook_TradeTotal))
				{
					return false;
				}
				list.Add(tempParam.Hook_TradeTotal);
			}
			// All non-empty fields are distinct.
			return true;
		}

        /// <summary>
        /// Reads the file again and re-initializes the panels, replacing what Initialize loaded,
        /// then opens on the general tab.
        /// </summary>
        private void Frm_MainConfig_Load(object sender, EventArgs e)
        {
            #region 初始化合约参数
            if (System.IO.File.Exists(Properties.Resources.ConfigPath + "/" + Properties.Resources.PlugInName + ".xml"))
            {
                tradeParam = LorsaTra.XmlHelper.XmlDeserializeFromFile<LorsaTra.Module.Config.TradeParam>(Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + ".xml");
            }
            else
            {
                tradeParam = new LorsaTra.Module.Config.TradeParam();
                LorsaTra.XmlHelper.XmlSerializeToFile(tradeParam, Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + ".xml");
            }

            general.Init(tradeParam);
            six.Init(tradeParam);

            expert.Init(tradeParam);
            #endregion

            // Sets the general tab's panel, scroll buttons and curPanel before the label colours
            // below match that tab.
            InitGeneral();

            lblQuick.ForeColor = Color.Black;

            lblExpert.ForeColor = Color.Black;

            lblGeneral.ForeColor = Color.DodgerBlue;

            // Initial focus goes to Confirm rather than to a field inside the panel.
            btnConfirm.Focus();
        }



        #region IMenuStrip 成员

        public int toolStripMenuIndex
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// One item is kept across calls; each read of toolStripMenuItem wraps this same item in a
        /// new parent menu.
        /// </summary>
        private ToolStripMenuItem tradeParamMenu = new ToolStripMenuItem();

        public ToolStripMenuItem toolStripMenuItem
        {
            get
            {
                ToolStripMenuItem menu = new ToolStripMenuItem();

                // The parent menu takes its caption from the MainMenuStr resource, and the child
                // item uses the plug-in Description.
                menu.Text = Properties.Resources.MainMenuStr;

                tradeParamMenu.Text = Properties.Resources.Description;

                // Each read of the property adds another handler to this shared item.
                tradeParamMenu.Click += new EventHandler(tradeParamMenu_Click);

                menu.DropDownItems.Add(tradeParamMenu);

                return menu;
            }
        }

        #endregion

        /// <summary>
        /// 获取焦点
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetFocus")]
        public static extern int GetFocus();

        void tradeParamMenu_Click(object sender, EventArgs e)
        {
            // Opens modally; btnCancel and btnConfirm end the dialog by calling Close.
            this.ShowDialog();
        }


        /// <summary>
        /// Hover shows a border and the active colour, whether or not this tab is selected.
        /// </summary>
        private void lblGeneral_Enter(object sender, EventArgs e)
        {
            lblGeneral.BorderStyle = BorderStyle.FixedSingle;

            lblGeneral.ForeColor = Color.DodgerBlue;
        }

        private void lblGeneral_Leave(object sender, EventArgs e)
        {
            // Mono recreates the label's window when its border changes and raises a Leave
            // while the mouse is still over it; skipping that Leave ends the Enter/Leave loop.
            if (lblGeneral.ClientRectangle.Contains(lblGeneral.PointToClient(Control.MousePosition))) return;

            lblGeneral.BorderStyle = BorderStyle.None;

            // The selected tab keeps its blue text after the mouse leaves; every other label goes
            // back to black.
            if (lblGeneral != curPanel)
            {
                lblGeneral.ForeColor = Color.Black;
            }
        }

        private void lblQuick_Enter(object sender, EventArgs e)
        {
            lblQuick.BorderStyle = BorderStyle.FixedSingle;

            lblQuick.ForeColor = Color.DodgerBlue;
        }

        private void lblQuick_Leave(object sender, EventArgs e)
        {
            // Same guard as lblGeneral_Leave: a Leave raised while the pointer is still over the
            // label is ignored.
            if (lblQuick.ClientRectangle.Contains(lblQuick.PointToClient(Control.MousePosition))) return;

            lblQuick.BorderStyle = BorderStyle.None;

            if (lblQuick != curPanel)
            {
                lblQuick.ForeColor = Color.Black;
            }
        }

        private void lblExpert_Enter(object sender, EventArgs e)
        {
            lblExpert.BorderStyle = BorderStyle.FixedSingle;

            lblExpert.ForeColor = Color.DodgerBlue;
        }

        private void lblExpert_Leave(object sender, EventArgs e)
        {
            // Same guard as lblGeneral_Leave, applied to lblExpert.
            if (lblExpert.ClientRectangle.Contains(lblExpert.PointToClient(Control.MousePosition))) return;

            lblExpert.BorderStyle = BorderStyle.None;

            if (lblExpert != curPanel)
            {
                lblExpert.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The clicked label is already blue and bordered from its MouseEnter; only the other two
        /// labels are reset here.
        /// </summary>
        private void lblGeneral_Click(object sender, EventArgs e)
        {
            InitGeneral();

            lblQuick.ForeColor = Color.Black;
            lblQuick.BorderStyle = BorderStyle.None;

            lblExpert.ForeColor = Color.Black;
            lblExpert.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Tab常规面板
        /// </summary>
        private void InitGeneral()
        {
            // Keys link a button caption here to a scroll offset in btnDictHigh, so the two
            // dictionaries must hold the same key set.
            Dictionary<string, string> btnDict = new Dictionary<string, string>();

            btnDict.Add("ptorder", "普通委托/撤单处理");
            btnDict.Add("cmfocusposi", "单击行情焦点位置");
            btnDict.Add("iorderfocusposi", "下单后焦点位置");
            btnDict.Add("iorderclear", "下单后清空下单板");
            btnDict.Add("closedefaultnum", "平仓默认量");
            btnDict.Add("doubleclickmarket", "双击行情下单");
            btnDict.Add("doubleclickposi", "双击持仓下单");
            btnDict.Add("quickback", "快速反手");
            btnDict.Add("quickcancle", "快速撤单");
            btnDict.Add("showlist", "显示列表");
            btnDict.Add("quickinsertcancel", "快速下单/撤单");
            btnDict.Add("outher", "其他设置");

            Dictionary<string, int> btnDictHigh = new Dictionary<string, int>();

            // Each offset is a label's Y position in the general panel less 34; for example, a
            // label at Y=134 gives 100.
            btnDictHigh.Add("ptorder", general.lbl1.Location.Y - 34);
            btnDictHigh.Add("cmfocusposi", general.lbl3.Location.Y - 34);
            btnDictHigh.Add("iorderfocusposi", general.lbl4.Location.Y - 34);
            btnDictHigh.Add("iorderclear", general.lbl5.Location.Y - 34);
            btnDictHigh.Add("closedefaultnum", general.lbl6.Location.Y - 34);
            btnDictHigh.Add("doubleclickmarket", general.lbl7.Location.Y - 34);
            btnDictHigh.Add("doubleclickposi", general.lbl8.Location.Y - 34);
            btnDictHigh.Add("quickback", general.lbl9.Location.Y - 34);
            btnDictHigh.Add("quickcancle", general.lbl10.Location.Y - 34);
            btnDictHigh.Add("showlist", general.lbl11.Location.Y - 34);
            btnDictHigh.Add("quickinsertcancel", general.lbl12.Location.Y - 34);
            btnDictHigh.Add("outher", general.lbl13.Location.Y - 34);

            // The button list is set before the panel is swapped in.
            cus_AnchorPanel.SetButton(btnDict, btnDictHigh);

            cus_AnchorPanel.SetControl(general);

            // Recorded last so the Leave handlers treat lblGeneral as the active tab.
            curPanel = lblGeneral;
        }

        /// <summary>
        /// Tab快速面板
        /// </summary>
        private void InitQuick()
        {
            Dictionary<string, string> btnDict = new Dictionary<string, string>();

            btnDict.Add("qorder", "快速下单");
            btnDict.Add("playSixSound", "报撤声音控制");

            Dictionary<string, int> btnDictHigh = new Dictionary<string, int>();

            // The quick-order section starts at the top of the panel, so its offset is fixed at
            // zero rather than taken from a label.
            btnDictHigh.Add("qorder", 0);
            btnDictHigh.Add("playSixSound", six.lblPlaySixSound.Location.Y - 34);

            cus_AnchorPanel.SetButton(btnDict, btnDictHigh);

            cus_AnchorPanel.SetControl(six);

            curPanel = lblQuick;
        }

        /// <summary>
        /// Resets the other two labels; lblQuick keeps the blue it received on hover.
        /// </summary>
        private void lblQuick_Click(object sender, EventArgs e)
        {
            InitQuick();

            lblExpert.ForeColor = Color.Black;
            lblExpert.BorderStyle = BorderStyle.None;

            lblGeneral.ForeColor = Color.Black;
            lblGeneral.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Tab专业面板
        /// </summary>
        private void InitExpert()
        {
            Dictionary<string, string> btnDict = new Dictionary<string, string>();

            btnDict.Add("clickmarketbuysell", "单击行情买卖方向");
            btnDict.Add("clickmarketopenclose", "单击行情开平方向");
            btnDict.Add("quickopenclose", "快速下单开平方向");
            btnDict.Add("quickhook", "快速下单");

            Dictionary<string, int> btnDictHigh = new Dictionary<string, int>();

            // Same scheme as the general tab: each offset is a label's Y position in the ordinary
            // panel less 34.
            btnDictHigh.Add("clickmarketbuysell", expert.lbl1.Location.Y - 34);
            btnDictHigh.Add("clickmarketopenclose", expert.lbl2.Location.Y - 34);
            btnDictHigh.Add("quickopenclose", expert.lbl3.Location.Y - 34);
            btnDictHigh.Add("quickhook", expert.lbl4.Location.Y - 34);

            cus_AnchorPanel.SetButton(btnDict, btnDictHigh);

            cus_AnchorPanel.SetControl(expert);

            curPanel = lblExpert;
        }

        /// <summary>
        /// Resets lblQuick and lblGeneral; lblExpert stays highlighted from its MouseEnter.
        /// </summary>
        private void lblExpert_Click(object sender, EventArgs e)
        {
            InitExpert();

            lblQuick.ForeColor = Color.Black;
            lblQuick.BorderStyle = BorderStyle.None;

            lblGeneral.ForeColor = Color.Black;
            lblGeneral.BorderStyle = BorderStyle.None;
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving: neither the file nor tradeParam is updated, although the
            // panels keep their edited values.
            this.Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The panels write into tradeParam in this order, so if two panels set the same field,
            // the later call wins.
            general.GetValue(tradeParam);
            six.GetValue(tradeParam);
            expert.GetValue(tradeParam);
            

            // The file is saved before the host is notified, so the notice comes only after the
            // write has finished without an exception.
            LorsaTra.XmlHelper.XmlSerializeToFile(tradeParam, Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + ".xml");
            // Sends the updated TradeParam to the host under the symbol trade-parameter change
            // message type.
            CallBack.RequestSubscriptionData(KNApiEnumMsgType.KE_SYMBOLTRADEPARAMCHANGE, tradeParam, "null");
            this.Close();
        }
    }
}
