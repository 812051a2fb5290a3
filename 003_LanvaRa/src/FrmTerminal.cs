/*
 * Builds the main window from a fixed list of plug-ins. Every plug-in is registered first. Docked
 * ones then get a DockPanel holding their control, are initialized and have the panel pushed to
 * them. Window-only ones are initialized after that, and the plug-ins' menus are merged into one
 * strip. While the window lives, a message filter turns every key down and key up into a push to
 * the plug-ins, and on closing the filter is removed before each plug-in is uninitialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BralezaIPlugIn;
using DevExpress.XtraBars.Docking;
using LorsaTra.Trade.KNMessage;
using PlugInManages = BralezaPlugInManages.PlugInManages;

namespace LanvaRa
{
    /// <summary>
    /// 终端主窗体：菜单和停靠面板。创建插件，按 PlugInName 注册，停靠其控件并把各自的停靠面板直接推给它，
    /// 调用 Initialize，加入菜单项；把按键转给插件的按键消息；关闭时调用 UnInitialize。
    /// </summary>
    public class FrmTerminal : Form, IMessageFilter
    {
        /// <summary>
        /// These are Win32 message codes; the SYS variants carry keys pressed with Alt or F10, so
        /// those keys also reach the plug-ins.
        /// </summary>
        const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105;

        readonly CallBack callBack;
        readonly MenuStrip menu = new MenuStrip();
        readonly List<IPlugIn> plugIns = new List<IPlugIn>();

        public FrmTerminal(CallBack callBack)
        {
            this.callBack = callBack;
            Text = "期货交易终端";
            Width = 1280;
            Height = 800;
            MainMenuStrip = menu;
            Controls.Add(menu);
            // Plug-ins open the group editor through the callback, and it is shown modal, owned by
            // this window.
            callBack.OpenInstrumentGroup = () => new FrmInstrumentGroup().ShowDialog(this);
            LoadPlugIns();
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// 插件：实例、停靠位置（非停靠的窗体插件为 null）、交给它停靠面板的消息。
        /// </summary>
        void LoadPlugIns()
        {
            var plugIns = new List<Tuple<IPlugIn, DockStyle?, KNApiEnumMsgType?>>
            {
                Tuple.Create<IPlugIn, DockStyle?, KNApiEnumMsgType?>(new IxveVan.CusMarketDatas(), DockStyle.Fill, KNApiEnumMsgType.enCFUNCPWindow),
                Tuple.Create<IPlugIn, DockStyle?, KNApiEnumMsgType?>(new MeldaNex.Cus_InstrumentPlate(), DockStyle.Left, KNApiEnumMsgType.Cus_TabSelect),
                Tuple.Create<IPlugIn, DockStyle?, KNApiEnumMsgType?>(new BrariRia.CusPosition(), DockStyle.Bottom, KNApiEnumMsgType.KNApiEnumMsgType_PositonColumnSet_Push),
                Tuple.Create<IPlugIn, DockStyle?, KNApiEnumMsgType?>(new PridaRio.Frm_MainConfig(), null, null),
                Tuple.Create<IPlugIn, DockStyle?, KNApiEnumMsgType?>(new ZalnoVan.FrmMain(), null, null),
                Tuple.Create<IPlugIn, DockStyle?, KNApiEnumMsgType?>(new ZalviLia.CusFunds(), null, null),
                Tuple.Create<IPlugIn, DockStyle?, KNApiEnumMsgType?>(new MeldaNex.Cus_ParkedOrder(), null, null),
            };
            // Every plug-in is registered before any is docked or initialized.
            foreach (var p in plugIns)
            {
                Register(p.Item1);
            }
            // Panels are handled last to first and each is brought to the front. The Fill panel
            // therefore ends up front-most and, being docked last, takes the space left by the
            // menu, the Bottom panel and the Left panel.
            foreach (var p in plugIns.Where(x => x.Item2 != null).Reverse())
            {
                DockPanel panel = new DockPanel();
                panel.Text = p.Item1.Description;
                panel.Dock = p.Item2.Value;
                Control control = (Control)p.Item1.MainControl;
                // The panel starts at the control's own size, so its width or height along the
                // docked edge comes from the plug-in.
                panel.Size = control.Size;
                control.Dock = DockStyle.Fill;
                panel.Controls.Add(control);
                Controls.Add(panel);
                panel.BringToFront();
                // 推送里的 Invoke 需要句柄：在 Initialize 的重放之前创建。
                IntPtr handle = control.Handle;
                // Initialize runs before the panel is pushed, so the plug-in already holds the
                // callback when its panel arrives.
                p.Item1.Initialize(callBack);
                if (p.Item3 != null)
                {
                    DataMemory.PushDataToPlugin(p.Item3.Value, panel, p.Item1.PlugInName);
                }
            }
            // Window-only plug-ins are initialized after all docked ones and get no panel.
            foreach (var p in plugIns.Where(x => x.Item2 == null))
            {
                p.Item1.Initialize(callBack);
            }
            // 插件都初始化后，持仓插件读回上次关闭时保存的止损止盈条件（Config/ProfitLoss.xml）。
            DataMemory.PushDataToPlugin(KNApiEnumMsgType.KNApiEnumMsgType_ProfitLossconfig_Push, null, "Position");
            // 各插件的顶层菜单项同名时并为一项（如“设置”），子项按 toolStripMenuIndex 排列。
            foreach (IMenuStrip m in plugIns.Select(x => x.Item1).OfType<IMenuStrip>().OrderBy(x => x.toolStripMenuIndex))
            {
                ToolStripMenuItem item = m.toolStripMenuItem;
                ToolStripMenuItem same = menu.Items.OfType<ToolStripMenuItem>().FirstOrDefault(x => x.Text == item.Text);
                if (same == null)
                {
                    menu.Items.Add(item);
                }
                else
                {
                    // ToArray is needed because adding an item to another menu takes it out of the
                    // source collection. The items join after those already there, so a higher
                    // toolStripMenuIndex appears further down.
                    same.DropDownItems.AddRange(item.DropDownItems.Cast<ToolStripItem>().ToArray());
                }
            }
        }

        void Register(IPlugIn plugIn)
        {
            lock (PlugInManages.PluginManager.Plugins)
            {
                PlugInManages.PluginManager.Plugins.Add(plugIn);
            }
            // This local list is what OnFormClosing walks for UnInitialize.
            plugIns.Add(plugIn);
        }

        /// <summary>程序内所有窗体（含插件的模态对话框）的按键都转给插件。</summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
            {
                DataMemory.PushData(KNApiEnumMsgType.enCFUNCPKeyDown, Key(m));
            }
            else if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
            {
                DataMemory.PushData(KNApiEnumMsgType.enCFUNCPKeyUp, Key(m));
            }
            // Returning false lets every key message go on to its own window.
            return false;
        }

        /// <summary>
        /// 按键消息的键。Ctrl 以插件所认的左 Ctrl（LControlKey）推送：消息分不出左右
        /// （Mono 在 Ctrl 按住时总设 lParam 的扩展键位）。
        /// </summary>
        static Keys Key(Message m)
        {
            // WParam carries the virtual-key code for these messages.
            Keys key = (Keys)(int)m.WParam;
            return key == Keys.ControlKey ? Keys.LControlKey : key;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The filter is removed first, so no key messages are pushed while the plug-ins shut
            // down.
            Application.RemoveMessageFilter(this);
            foreach (IPlugIn p in plugIns)
            {
                p.UnInitialize();
            }
            base.OnFormClosing(e);
        }
    }
}
