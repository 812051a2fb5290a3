/*
 * Shows a TradeParam settings object in a set of WinForms controls and writes the edits back. Init
 * copies each string-coded setting into a control: two-state flags into checkboxes, digit codes
 * into radio groups whose name suffix is the code, hook strings into text boxes and two counts
 * into numeric boxes. GetValue walks the same groups in the same order and writes each control
 * back into the object passed to it, changing that object rather than returning a new one. The
 * control keeps no state of its own beyond its child controls, so one TradeParam can be loaded and
 * another saved. A KeyPress handler stops typed characters from being inserted into the hook boxes
 * it is attached to.
 */
using System;
using System.Windows.Forms;

namespace PridaRio
{
    /// <summary>
    /// 常规
    /// </summary>
    public partial class CusGeneral : UserControl
    {
        /// <summary>
        /// The child controls that Init and GetValue read and write are created in
        /// InitializeComponent, so both methods can be used only after this constructor has run.
        /// </summary>
        public CusGeneral()
        {
            InitializeComponent();
        }

        #region 常规参数

        /// <summary>
        /// Flags use "0" for on, as CusOrdinary does: a box is checked for "0". A choice whose
        /// stored value matches no radio leaves every radio of it unchecked.
        /// </summary>
        public void Init(LorsaTra.Module.Config.TradeParam tradeParam)
        {
            //普通委托/撤单处理
            cbBeforeOpenOrderAffirm.Checked = tradeParam.BeforeOpenOrderAffirm == "0";
            // Any stored value other than exactly "0", such as "1", an empty string or null,
            // leaves the box unchecked; the string comparison is ordinal and case-sensitive.
            cbCancelOrderAffirm.Checked = tradeParam.CancelOrderAffirm == "0";
            cbUpdateOrderAffirm.Checked = tradeParam.UpdateOrderAffirm == "0";
            cbDoubleClickCancelOrder.Checked = tradeParam.DoubleClickCancelOrder == "0";
            cbAllowUpdateOrder.Checked = tradeParam.AllowUpdateOrder == "0";
            //单击行情焦点位置
            rbMarketClickFocusPosition_0.Checked = tradeParam.MarketClickFocusPosition == "0";
            // Each radio is given an explicit true or false, so a value of "3" checks only _3, and
            // the false assignments also clear a radio left checked by an earlier Init on the same
            // control.
            rbMarketClickFocusPosition_1.Checked = tradeParam.MarketClickFocusPosition == "1";
            rbMarketClickFocusPosition_2.Checked = tradeParam.MarketClickFocusPosition == "2";
            rbMarketClickFocusPosition_3.Checked = tradeParam.MarketClickFocusPosition == "3";
            rbMarketClickFocusPosition_4.Checked = tradeParam.MarketClickFocusPosition == "4";
            rbMarketClickFocusPosition_5.Checked = tradeParam.MarketClickFocusPosition == "5";
            //下单后焦点位置
            rbAfterOpenOrderFocusPosition_0.Checked = tradeParam.AfterOpenOrderFocusPosition == "0";
            // The six radios here map to AfterOpenOrderFocusPosition in the same way. The stored
            // code must be a bare digit from "0" to "5", so " 2" or "02" matches no radio.
            rbAfterOpenOrderFocusPosition_1.Checked = tradeParam.AfterOpenOrderFocusPosition == "1";
            rbAfterOpenOrderFocusPosition_2.Checked = tradeParam.AfterOpenOrderFocusPosition == "2";
            rbAfterOpenOrderFocusPosition_3.Checked = tradeParam.AfterOpenOrderFocusPosition == "3";
            rbAfterOpenOrderFocusPosition_4.Checked = tradeParam.AfterOpenOrderFocusPosition == "4";
            rbAfterOpenOrderFocusPosition_5.Checked = tradeParam.AfterOpenOrderFocusPosition == "5";
            //下单后清空下单板
            rbAfterOpenOrderClear_0.Checked = tradeParam.AfterOpenOrderClear == "0";
            // This group has five codes, "0" to "4"; a stored "5" matches none of them.
            rbAfterOpenOrderClear_1.Checked = tradeParam.AfterOpenOrderClear == "1";
            rbAfterOpenOrderClear_2.Checked = tradeParam.AfterOpenOrderClear == "2";
            rbAfterOpenOrderClear_3.Checked = tradeParam.AfterOpenOrderClear == "3";
            rbAfterOpenOrderClear_4.Checked = tradeParam.AfterOpenOrderClear == "4";
            cbAfterOpenOrderRestorePriceType.Checked = tradeParam.AfterOpenOrderRestorePriceType == "0";
            //平仓默认量
            rbDefaultClosePositionNum_0.Checked = tradeParam.DefaultClosePositionNum == "0";
            rbDefaultClosePositionNum_1.Checked = tradeParam.DefaultClosePositionNum == "1";
            //双击行情下单
            cbMarketDoubleClickOpenOrder.Checked = tradeParam.MarketDoubleClickOpenOrder == "0";
            // Init only sets values here; it does not enable or disable dependent controls, such
            // as the confirm box when double-click ordering is off.
            cbMarketDoubleClickOpenOrderAffirm.Checked = tradeParam.MarketDoubleClickOpenOrderAffirm == "0";
            rbMarketDoubleClickOpenOrderBusinessDirection_0.Checked = tradeParam.MarketDoubleClickOpenOrderBusinessDirection == "0";
            rbMarketDoubleClickOpenOrderBusinessDirection_1.Checked = tradeParam.MarketDoubleClickOpenOrderBusinessDirection == "1";
            cbMarketDoubleClickOpenOrderDownCtrlUseOpposite.Checked = tradeParam.MarketDoubleClickOpenOrderDownCtrlUseOpposite == "0";
            rbMarketDoubleClickOpenOrderOffsetDirection_0.Checked = tradeParam.MarketDoubleClickOpenOrderOffsetDirection == "0";
            rbMarketDoubleClickOpenOrderOffsetDirection_1.Checked = tradeParam.MarketDoubleClickOpenOrderOffsetDirection == "1";
            //双击持仓下单
            cbPositionDoubleClickOpenOrder.Checked = tradeParam.PositionDoubleClickOpenOrder == "0";
            // The position double-click settings follow the same pattern as the market ones: two
            // flags where "0" means on, and a two-way price-type choice.
            cbPositionDoubleClickOpenOrderAffirm.Checked = tradeParam.PositionDoubleClickOpenOrderAffirm == "0";
            rbPositionDoubleClickOpenOrderPriceType_0.Checked = tradeParam.PositionDoubleClickOpenOrderPriceType == "0";
            rbPositionDoubleClickOpenOrderPriceType_1.Checked = tradeParam.PositionDoubleClickOpenOrderPriceType == "1";
            //快速反手
            cbRapidOpposite.Checked = tradeParam.RapidOpposite == "0";
            cbRapidOppositeAffirm.Checked = tradeParam.RapidOppositeAffirm == "0";
            rbRapidOppositePriceType_0.Checked = tradeParam.RapidOppositePriceType == "0";
            rbRapidOppositePriceType_1.Checked = tradeParam.RapidOppositePriceType == "1";
            //快速撤单
            cbRapidCancelOrderAffirm.Checked = tradeParam.RapidCancelOrderAffirm == "0";
            // Hook strings are copied unchanged, with no parsing or check, so whatever format
            // TradeParam stores is shown as it is and saved again unchanged unless the text is
            // replaced.
            txtHook_CancelOrderSelected.Text = tradeParam.Hook_CancelOrderSelected;
            txtHook_CancelOrderAll.Text = tradeParam.Hook_CancelOrderAll;
            txtHook_CancelOrderFirst.Text = tradeParam.Hook_CancelOrderFirst;
            txtHook_CancelOrderLast.Text = tradeParam.Hook_CancelOrderLast;
            //显示列表
            txtHook_NoTradeOrder.Text = tradeParam.Hook_NoTradeOrder;
            txtHook_Order.Text = tradeParam.Hook_Order;
            txtHook_Trade.Text = tradeParam.Hook_Trade;
            txtHook_ParkedOrder.Text = tradeParam.Hook_ParkedOrder;
            txtHook_Position.Text = tradeParam.Hook_Position;
            txtHook_Fund.Text = tradeParam.Hook_Fund;
            txtHook_Instrument.Text = tradeParam.Hook_Instrument;
            txtHook_TradeTotal.Text = tradeParam.Hook_TradeTotal;
            txtHook_CombPosition.Text = tradeParam.Hook_CombPosition;
            //快速下单/撤单
            cbRapidOpenOrderAffirm.Checked = tradeParam.RapidOpenOrderAffirm == "0";
            txtHook_Buy.Text = tradeParam.Hook_Buy;
            txtHook_Sell.Text = tradeParam.Hook_Sell;
            txtHook_Open.Text = tradeParam.Hook_Open;
            txtHook_Close.Text = tradeParam.Hook_Close;
            txtHook_CloseToday.Text = tradeParam.Hook_CloseToday;
            //其他设置
            nudDefaultOpenOrder.Value = Convert.ToDecimal(tradeParam.DefaultOpenOrder);
            // Both numeric settings are parsed with Convert.ToDecimal under the current culture,
            // so "5" gives 5 and null gives 0. Non-numeric text throws FormatException, and a
            // value outside the box's Minimum..Maximum throws ArgumentOutOfRangeException. Either
            // exception ends Init at that line, leaving the tip radios below as they were.
            nudMaxOpenOrder.Value = Convert.ToDecimal(tradeParam.MaxOpenOrder);
            rbOpenOrderTip_0.Checked = tradeParam.OpenOrderTip == "0";
            rbOpenOrderTip_1.Checked = tradeParam.OpenOrderTip == "1";
            rbOpenOrderTip_2.Checked = tradeParam.OpenOrderTip == "2";
            rbCancelOrderTip_0.Checked = tradeParam.CancelOrderTip == "0";
            rbCancelOrderTip_1.Checked = tradeParam.CancelOrderTip == "1";
            rbCancelOrderTip_2.Checked = tradeParam.CancelOrderTip == "2";
            cbTradeTip.Checked = tradeParam.TradeTip == "0";
            cbHOrderPlateHedge.Checked = tradeParam.HOrderPlateHedge == "0";
            // This is the last group in Init, and GetValue ends with the same group, so the two
            // methods can be compared line by line in the same order.
            rbOrderPlatePriceTypeShowMarketPrice_0.Checked = tradeParam.OrderPlatePriceTypeShowMarketPrice == "0";
            rbOrderPlatePriceTypeShowMarketPrice_1.Checked = tradeParam.OrderPlatePriceTypeShowMarketPrice == "1";
        }

        /// <summary>
        /// A choice with no radio checked keeps the value tradeParam already had.
        /// </summary>
        public void GetValue(LorsaTra.Module.Config.TradeParam tradeParam)
        {
            //普通委托/撤单处理
            tradeParam.BeforeOpenOrderAffirm = cbBeforeOpenOrderAffirm.Checked ? "0" : "1";
            // Flags are written back as "0" when checked and "1" otherwise. A flag stored as "2"
            // or null loads unchecked, so it comes back as "1" after a save.
            tradeParam.CancelOrderAffirm = cbCancelOrderAffirm.Checked ? "0" : "1";
            tradeParam.UpdateOrderAffirm = cbUpdateOrderAffirm.Checked ? "0" : "1";
            tradeParam.DoubleClickCancelOrder = cbDoubleClickCancelOrder.Checked ? "0" : "1";
            tradeParam.AllowUpdateOrder = cbAllowUpdateOrder.Checked ? "0" : "1";
            //单击行情焦点位置
            if (rbMarketClickFocusPosition_0.Checked)
                tradeParam.MarketClickFocusPosition = "0";
            else if (rbMarketClickFocusPosition_1.Checked)
                tradeParam.MarketClickFocusPosition = "1";
            else if (rbMarketClickFocusPosition_2.Checked)
                tradeParam.MarketClickFocusPosition = "2";
            else if (rbMarketClickFocusPosition_3.Checked)
                tradeParam.MarketClickFocusPosition = "3";
            else if (rbMarketClickFocusPosition_4.Checked)
                tradeParam.MarketClickFocusPosition = "4";
            else if (rbMarketClickFocusPosition_5.Checked)
                tradeParam.MarketClickFocusPosition = "5";
            //下单后焦点位置
            if (rbAfterOpenOrderFocusPosition_0.Checked)
                tradeParam.AfterOpenOrderFocusPosition = "0";
            else if (rbAfterOpenOrderFocusPosition_1.Checked)
                tradeParam.AfterOpenOrderFocusPosition = "1";
            else if (rbAfterOpenOrderFocusPosition_2.Checked)
                tradeParam.AfterOpenOrderFocusPosition = "2";
            else if (rbAfterOpenOrderFocusPosition_3.Checked)
                tradeParam.AfterOpenOrderFocusPosition = "3";
            else if (rbAfterOpenOrderFocusPosition_4.Checked)
                tradeParam.AfterOpenOrderFocusPosition = "4";
            else if (rbAfterOpenOrderFocusPosition_5.Checked)
                tradeParam.AfterOpenOrderFocusPosition = "5";
            //下单后清空下单板
            if (rbAfterOpenOrderClear_0.Checked)
                tradeParam.AfterOpenOrderClear = "0";
            else if (rbAfterOpenOrderClear_1.Checked)
                tradeParam.AfterOpenOrderClear = "1";
            else if (rbAfterOpenOrderClear_2.Checked)
                tradeParam.AfterOpenOrderClear = "2";
            else if (rbAfterOpenOrderClear_3.Checked)
                tradeParam.AfterOpenOrderClear = "3";
            else if (rbAfterOpenOrderClear_4.Checked)
                tradeParam.AfterOpenOrderClear = "4";
            // Each else-if chain above takes the lowest-numbered checked radio. If two radios in a
            // group were ever checked together, the smaller code would be saved.
            tradeParam.AfterOpenOrderRestorePriceType = cbAfterOpenOrderRestorePriceType.Checked ? "0" : "1";
            //平仓默认量
            if (rbDefaultClosePositionNum_0.Checked)
                tradeParam.DefaultClosePositionNum = "0";
            else if (rbDefaultClosePositionNum_1.Checked)
                tradeParam.DefaultClosePositionNum = "1";
            //双击行情下单
            tradeParam.MarketDoubleClickOpenOrder = cbMarketDoubleClickOpenOrder.Checked ? "0" : "1";
            tradeParam.MarketDoubleClickOpenOrderAffirm = cbMarketDoubleClickOpenOrderAffirm.Checked ? "0" : "1";
            // For example, loading "9" into this direction leaves both radios clear, and saving
            // into the same object then keeps "9".
            if (rbMarketDoubleClickOpenOrderBusinessDirection_0.Checked)
                tradeParam.MarketDoubleClickOpenOrderBusinessDirection = "0";
            else if (rbMarketDoubleClickOpenOrderBusinessDirection_1.Checked)
                tradeParam.MarketDoubleClickOpenOrderBusinessDirection = "1";
            tradeParam.MarketDoubleClickOpenOrderDownCtrlUseOpposite = cbMarketDoubleClickOpenOrderDownCtrlUseOpposite.Checked ? "0" : "1";
            if (rbMarketDoubleClickOpenOrderOffsetDirection_0.Checked)
                tradeParam.MarketDoubleClickOpenOrderOffsetDirection = "0";
            else if (rbMarketDoubleClickOpenOrderOffsetDirection_1.Checked)
                tradeParam.MarketDoubleClickOpenOrderOffsetDirection = "1";
            //双击持仓下单
            tradeParam.PositionDoubleClickOpenOrder = cbPositionDoubleClickOpenOrder.Checked ? "0" : "1";
            tradeParam.PositionDoubleClickOpenOrderAffirm = cbPositionDoubleClickOpenOrderAffirm.Checked ? "0" : "1";
            // The price-type choice is saved on its own, whether or not the double-click flag
            // above is on, so a setting that is turned off keeps its last choice.
            if (rbPositionDoubleClickOpenOrderPriceType_0.Checked)
                tradeParam.PositionDoubleClickOpenOrderPriceType = "0";
            else if (rbPositionDoubleClickOpenOrderPriceType_1.Checked)
                tradeParam.PositionDoubleClickOpenOrderPriceType = "1";
            //快速反手
            tradeParam.RapidOpposite = cbRapidOpposite.Checked ? "0" : "1";
            tradeParam.RapidOppositeAffirm = cbRapidOppositeAffirm.Checked ? "0" : "1";
            if (rbRapidOppositePriceType_0.Checked)
                tradeParam.RapidOppositePriceType = "0";
            else if (rbRapidOppositePriceType_1.Checked)
                tradeParam.RapidOppositePriceType = "1";
            //快速撤单
            tradeParam.RapidCancelOrderAffirm = cbRapidCancelOrderAffirm.Checked ? "0" : "1";
            // Hook text is saved exactly as the box holds it; an empty box saves an empty string
            // instead of keeping the old value.
            tradeParam.Hook_CancelOrderSelected = txtHook_CancelOrderSelected.Text;
            tradeParam.Hook_CancelOrderAll = txtHook_CancelOrderAll.Text;
            tradeParam.Hook_CancelOrderFirst = txtHook_CancelOrderFirst.Text;
            tradeParam.Hook_CancelOrderLast = txtHook_CancelOrderLast.Text;
            //显示列表
            tradeParam.Hook_NoTradeOrder = txtHook_NoTradeOrder.Text;
            tradeParam.Hook_Order = txtHook_Order.Text;
            tradeParam.Hook_Trade = txtHook_Trade.Text;
            tradeParam.Hook_ParkedOrder = txtHook_ParkedOrder.Text;
            tradeParam.Hook_Position = txtHook_Position.Text;
            tradeParam.Hook_Fund = txtHook_Fund.Text;
            tradeParam.Hook_Instrument = txtHook_Instrument.Text;
            tradeParam.Hook_TradeTotal = txtHook_TradeTotal.Text;
            tradeParam.Hook_CombPosition = txtHook_CombPosition.Text;
            //快速下单/撤单
            tradeParam.RapidOpenOrderAffirm = cbRapidOpenOrderAffirm.Checked ? "0" : "1";
            // These order hooks are written back the same way as the cancel and list hooks, with
            // no check for duplicate keys across boxes.
            tradeParam.Hook_Buy = txtHook_Buy.Text;
            tradeParam.Hook_Sell = txtHook_Sell.Text;
            tradeParam.Hook_Open = txtHook_Open.Text;
            tradeParam.Hook_Close = txtHook_Close.Text;
            tradeParam.Hook_CloseToday = txtHook_CloseToday.Text;
            //其他设置
            tradeParam.DefaultOpenOrder = nudDefaultOpenOrder.Value.ToString();
            // decimal.ToString uses the current culture, so 5 saves as "5", and with a comma
            // decimal separator 1.5 saves as "1,5". Convert.ToDecimal in Init reads that back
            // correctly only under the same culture.
            tradeParam.MaxOpenOrder = nudMaxOpenOrder.Value.ToString();
            if (rbOpenOrderTip_0.Checked)
                tradeParam.OpenOrderTip = "0";
            else if (rbOpenOrderTip_1.Checked)
                tradeParam.OpenOrderTip = "1";
            else if (rbOpenOrderTip_2.Checked)
                tradeParam.OpenOrderTip = "2";
            // The open and cancel tip choices are saved separately; either can stay unchanged on
            // its own if all of its radios are clear.
            if (rbCancelOrderTip_0.Checked)
                tradeParam.CancelOrderTip = "0";
            else if (rbCancelOrderTip_1.Checked)
                tradeParam.CancelOrderTip = "1";
            else if (rbCancelOrderTip_2.Checked)
                tradeParam.CancelOrderTip = "2";
            tradeParam.TradeTip = cbTradeTip.Checked ? "0" : "1";
            tradeParam.HOrderPlateHedge = cbHOrderPlateHedge.Checked ? "0" : "1";
            if (rbOrderPlatePriceTypeShowMarketPrice_0.Checked)
                tradeParam.OrderPlatePriceTypeShowMarketPrice = "0";
            else if (rbOrderPlatePriceTypeShowMarketPrice_1.Checked)
                tradeParam.OrderPlatePriceTypeShowMarketPrice = "1";
        }

        /// <summary>
        /// 快捷键所有KeyPress事件
        /// </summary>
        private void txtHook_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hotkeys come from the host's key message (Frm_MainConfig.PushData), not from typing.
            e.Handled = true; //忽略按键
        }
        #endregion
    }
}
