using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BralezaIPlugIn;
using BralezaIPlugIn.IFactory;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;

namespace ZalviLia
{
    /// <summary>
    /// The "Funds" plug-in. It has no screen of its own: its menu item opens FrmTimeAdjust, and
    /// the timed position-adjustment rules the server pushes are handed to that window while it
    /// is open. It keeps the investors and instruments the window and its dialogs list.
    /// </summary>
    public class CusFunds : UserControl, IPlugIn, IMenuStrip
    {
        private IFundsCallBack _CallBack;

        private FrmTimeAdjust _FrmTimeAdjust;

        private Dictionary<string, CThostFtdcInvestorField> _Investors = new Dictionary<string, CThostFtdcInvestorField>();

        private Dictionary<string, CThostFtdcInstrumentField> _Instruments = new Dictionary<string, CThostFtdcInstrumentField>();

        private ToolStripMenuItem timeAdjustMenu = new ToolStripMenuItem();

        public CusFunds()
        {
            Name = "CusFunds";
        }

        #region IPlugIn 成员

        /// <summary>
        /// DataMemory looks the plug-in up by this name.
        /// </summary>
        public string PlugInName
        {
            get { return "Funds"; }
        }

        public string Version
        {
            get { return "1.0.0.0"; }
        }

        public string Description
        {
            get { return "定时仓位调整"; }
        }

        public object MainControl
        {
            get { return this; }
        }

        public void Initialize()
        {
        }

        public void Initialize(ICallBackBase callback)
        {
            _CallBack = callback as IFundsCallBack;
            // Investors and instruments already stored by the host are replayed into PushData.
            callback.RequestSubscriptionData(KNApiEnumMsgType.InvestorInfo_Res, this);
            callback.RequestSubscriptionData(KNApiEnumMsgType.QryInstrument_Res, this);
        }

        public void UnInitialize()
        {
        }

        public List<KNApiEnumMsgType> Subscription()
        {
            return new List<KNApiEnumMsgType>
            {
                KNApiEnumMsgType.InvestorInfo_Res,
                KNApiEnumMsgType.QryInstrument_Res,
                KNApiEnumMsgType.KNTimeRight_Res
            };
        }

        public void PushData(KNApiEnumMsgType MsgID, object obj)
        {
            switch (MsgID)
            {
                case KNApiEnumMsgType.InvestorInfo_Res:
                    {
                        CThostFtdcInvestorField investor = (CThostFtdcInvestorField)obj;
                        lock (_Investors)
                        {
                            _Investors[investor.InvestorID] = investor;
                        }
                    }
                    break;
                case KNApiEnumMsgType.QryInstrument_Res:
                    {
                        CThostFtdcInstrumentField instrument = (CThostFtdcInstrumentField)obj;
                        lock (_Instruments)
                        {
                            _Instruments[instrument.InstrumentID] = instrument;
                        }
                    }
                    break;
                case KNApiEnumMsgType.KNTimeRight_Res:
                    {
                        // Only an open window takes the push; a window opened later reads the
                        // stored rules when it loads.
                        FrmTimeAdjust frm = _FrmTimeAdjust;
                        if (frm != null && !frm.IsDisposed)
                        {
                            frm.PushTimeRight((KNSubTimeRightField)obj);
                        }
                    }
                    break;
            }
        }

        #endregion

        #region IMenuStrip 成员

        public int toolStripMenuIndex
        {
            get { return 6; }
        }

        public ToolStripMenuItem toolStripMenuItem
        {
            get
            {
                ToolStripMenuItem menu = new ToolStripMenuItem();
                menu.Text = "设置";
                timeAdjustMenu.Text = Description;
                timeAdjustMenu.Click += new EventHandler(timeAdjustMenu_Click);
                menu.DropDownItems.Add(timeAdjustMenu);
                return menu;
            }
        }

        #endregion

        private void timeAdjustMenu_Click(object sender, EventArgs e)
        {
            _FrmTimeAdjust = new FrmTimeAdjust(this, _CallBack, _Investors, _Instruments);
            _FrmTimeAdjust.ShowDialog();
            _FrmTimeAdjust.Dispose();
            _FrmTimeAdjust = null;
        }
    }
}
