/*
 * A settings panel that moves order-entry options between a TradeParam and its controls. Init
 * loads the string codes "0"/"1" into three radio-button pairs, a checkbox and six key boxes;
 * GetValue writes the controls back into the same object. The checkbox maps inversely: checked
 * means "0". The key boxes discard typed characters, so their text comes from Init.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace PridaRio
{
    /// <summary>
    /// Pairs a stored value with its display text; both fields start as empty strings.
    /// </summary>
    public class CombData
    {
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
        public string DisplayName
        {
            get { return this.displayName; }
            set { this.displayName = value; }
        }
        private string displayName = "";
        private string value = "";
    }
    public partial class CusOrdinary : UserControl
    {
        /// <summary>
        /// InitializeComponent creates the controls and wires txtHook_KeyPress to the six key
        /// boxes, so it must run before Init.
        /// </summary>
        public CusOrdinary()
        {
            InitializeComponent();
        }

        #region 常规参数

        public void Init(LorsaTra.Module.Config.TradeParam tradeParam)
        {
            //单击行情开平方向
            rbMarketClickOffsetDirection_1.Checked = tradeParam.MarketClickOffsetDirection == "0";
            // A code other than "0" or "1", for example "2", leaves both buttons of the pair
            // unchecked.
            rbMarketClickOffsetDirection_2.Checked = tradeParam.MarketClickOffsetDirection == "1";
            //快速下单开平方向
            rbRapidOpenOrderOffsetDirection_1.Checked = tradeParam.RapidOpenOrderOffsetDirection == "0";
            rbRapidOpenOrderOffsetDirection_2.Checked = tradeParam.RapidOpenOrderOffsetDirection == "1";
            //单击行情买卖方向
            rbMarketClickBusinessDirection_1.Checked = tradeParam.MarketClickBusinessDirection == "0";
            rbMarketClickBusinessDirection_2.Checked = tradeParam.MarketClickBusinessDirection == "1";
            //单击行情反向单击Ctrl取反
            cbMarketClickDownCtrlUseOpposite.Checked = tradeParam.MarketClickDownCtrlUseOpposite == "0";
            //快捷键
            txtHook_SellPriceClose.Text = tradeParam.Hook_SellPriceClose;
            // Key texts are copied verbatim, with no validation.
            txtHook_SellPriceOpen.Text = tradeParam.Hook_SellPriceOpen;
            txtHook_LastPriceClose.Text = tradeParam.Hook_LastPriceClose;
            txtHook_LastPriceOpen.Text = tradeParam.Hook_LastPriceOpen;
            txtHook_BuyPriceClose.Text = tradeParam.Hook_BuyPriceClose;
            txtHook_BuyPriceOpen.Text = tradeParam.Hook_BuyPriceOpen;
        }

        /// <summary>
        /// If neither button of a pair is checked, that field is left unchanged, so an unrecognised
        /// code such as "2" survives a load-and-save round trip.
        /// </summary>
        public void GetValue(LorsaTra.Module.Config.TradeParam tradeParam)
        {
            //单击行情开平方向
            if (rbMarketClickOffsetDirection_1.Checked)
                tradeParam.MarketClickOffsetDirection = "0";
            else if (rbMarketClickOffsetDirection_2.Checked)
                tradeParam.MarketClickOffsetDirection = "1";
            //快速下单开平方向
            if (rbRapidOpenOrderOffsetDirection_1.Checked)
                tradeParam.RapidOpenOrderOffsetDirection = "0";
            else if (rbRapidOpenOrderOffsetDirection_2.Checked)
                tradeParam.RapidOpenOrderOffsetDirection = "1";
            //单击行情买卖方向
            if (rbMarketClickBusinessDirection_1.Checked)
                tradeParam.MarketClickBusinessDirection = "0";
            else if (rbMarketClickBusinessDirection_2.Checked)
                tradeParam.MarketClickBusinessDirection = "1";

            // Mirrors Init's inverse mapping. Any loaded value other than "0" leaves the box
            // unchecked and is saved as "1".
            tradeParam.MarketClickDownCtrlUseOpposite = this.cbMarketClickDownCtrlUseOpposite.Checked ? "0" : "1";
            //快捷键
            tradeParam.Hook_SellPriceClose = txtHook_SellPriceClose.Text;
            tradeParam.Hook_SellPriceOpen = txtHook_SellPriceOpen.Text;
            tradeParam.Hook_LastPriceClose = txtHook_LastPriceClose.Text;
            tradeParam.Hook_LastPriceOpen = txtHook_LastPriceOpen.Text;
            tradeParam.Hook_BuyPriceClose = txtHook_BuyPriceClose.Text;
            tradeParam.Hook_BuyPriceOpen = txtHook_BuyPriceOpen.Text;
        }

        /// <summary>
        /// 快捷键所有KeyPress事件
        /// </summary>
        private void txtHook_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the event handled stops the character from being inserted. Together with
            // ShortcutsEnabled being off, typing and paste shortcuts cannot change the box text.
            e.Handled = true; //忽略按键
        }
        #endregion
    }
}
