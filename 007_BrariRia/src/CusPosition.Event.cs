/*
 * Event handlers for the positions grid. Clicking a Profit or Loss cell opens a profit/loss setup
 * dialog and, on OK, writes the nearest profit and loss trigger ("price/volume") into every row of
 * the same position. Column filter popups get an extra item that opens the custom filter dialog.
 * Focus and row-count changes refresh the account-level close-out captions. Cell text and colours
 * are formatted from value types and alarm levels. Handlers share the fields instrumentID,
 * nudVolum, ProfitLossconfig, CheckedColumn and uiEvent; CheckedColumn must be set by the
 * filter-popup handler before the list-box mouse handler reads it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Module.Grid;
using LorsaTra.Trade;
using BralezaIPlugIn;
using BrariRia.Properties;

namespace BrariRia
{
    public partial class CusPosition
    {
        private void gridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Every value below is read from the focused row, not from the clicked cell's row
            // handle, so both must be the same row for the dialog to get the right position.
            int FocusedRowHandle = gridView.FocusedRowHandle;
            instrumentID = gridView.GetRowCellValue(FocusedRowHandle, "InstrumentID").ToString();
            string combHedgeFlag = "";
            string direction = gridView.GetRowCellValue(FocusedRowHandle, "Direction").ToString();
            string userID = gridView.GetRowCellValue(FocusedRowHandle, "AccountID").ToString();
            int totalVolume = Convert.ToInt32(gridView.GetRowCellValue(FocusedRowHandle, "TotalVolume"));
            double lastPrice = Convert.ToDouble(gridView.GetRowCellValue(FocusedRowHandle, "LastPrice").ToString());
            // Falls back to a tick of 1 when the instrument is not in the instruments map.
            double priceTick = 1;
            lock (instruments)
            {
                if (instruments.ContainsKey(instrumentID))
                {
                    priceTick = instruments[instrumentID].PriceTick;
                }
            }

            // The per-product default volume settings are reloaded from disk on every click when
            // the file exists, so edits to the file take effect without a restart; otherwise the
            // previously loaded object is reused.
            if (File.Exists(Resources.Config + "/" + Resources.PorductDefaultVolum + ".xml"))
            {
                lock (productDefaultVolum)
                {
                    productDefaultVolum = XmlHelper.XmlDeserializeFromFile<ProductDefaultVolum>(Resources.Config + "\\" + Resources.PorductDefaultVolum + ".xml");
                }
            }
            DefaultVolumItem item = null;
            lock (instruments)
            {
                if (instruments.ContainsKey(instrumentID))
                {
                    // The indexer gets both the instrument ID and its product ID; if nothing
                    // matches it yields null and the trade parameters' default open volume is used
                    // instead.
                    item = productDefaultVolum[instrumentID, instruments[instrumentID].ProductID];
                }
            }
            if (item != null)
            {
                nudVolum = Convert.ToInt32(item.Volum);
            }
            else
            {
                nudVolum = Convert.ToInt32(tradeParam.DefaultOpenOrder);
            }

            // Maps the grid's hedge-flag text to the code used in profit/loss conditions:
            // "Speculation" is "1", "Arbitrage" is "2" and "Hedge" is "3". Any other text leaves
            // the code empty.
            switch (gridView.GetRowCellValue(FocusedRowHandle, "HedgeFlag").ToString())
            {
                case "Speculation":
                    combHedgeFlag = "1";
                    break;
                case "Arbitrage":
                    combHedgeFlag = "2";
                    break;
                case "Hedge":
                    combHedgeFlag = "3";
                    break;
            }
            // Only the Loss and Profit columns open the dialog; clicks on other columns just
            // refresh instrumentID and nudVolum above.
            if (e.Column.FieldName == "Loss" || e.Column.FieldName == "Profit")
            {
                try
                {
                    // IsOpen stays true while the modal dialog is shown and is cleared on both the
                    // OK and the cancel paths.
                    IsOpen = true;
                    SetProfitLoss sp = new SetProfitLoss(userID, instrumentID, combHedgeFlag, direction, totalVolume, lastPrice, ProfitLossconfig, priceTick, nudVolum, CallBack);
                    if (sp.ShowDialog() == DialogResult.OK)
                    {
                        ProfitLossconfig = sp._SetProfitLoss;
                        // The position key is the plain concatenation of account, instrument,
                        // direction and hedge code. Both message dictionaries get an entry only
                        // when the profit dictionary lacks one, so they are expected to hold the
                        // same keys.
                        string KeyStr = userID + instrumentID + direction + combHedgeFlag;
                        if (!_NearProfitMsg.ContainsKey(KeyStr))
                        {
                            _NearProfitMsg.Add(KeyStr, "");
                            _NearLossMsg.Add(KeyStr, "");
                        }
                        UpdateNearProfitLoss(userID, instrumentID, direction, combHedgeFlag);
                        //若存在其他浮动明浮动平的最近预警价和预警手数，显示于正常浮动平最近预警价,否则为空
                        string profit = "";
                        string loss = "";
                        // Keeps conditions for this exact position that have a non-zero loss price
                        // or a non-zero profit price; values inside a tiny band around zero count
                        // as unset.
                        var l = ProfitLossconfig.IGs.Where(i => i.InstrumentID == instrumentID && i.Direction == direction && i.UserID == userID && i.HedgeFlag == combHedgeFlag
                            && (!(i.LossPrice > -0.000001 && i.LossPrice < 0.0000001) || !(i.ProfitPrice > -0.00000001 && i.ProfitPrice < 0.000001))).ToList();
                        if (l.Count() > 0)
                        {
                            // For Buy positions the lowest profit price is nearest, and a zero
                            // (unset) price is mapped to 100000 so it sorts last. For other
                            // directions the highest profit price comes first. Example for Buy:
                            // profits 110, 0 and 105 sort as 105, 110, 0.
                            List<ProfitCondition> l1 = l.OrderBy(i => i.ProfitPrice == 0 ? 100000 : i.ProfitPrice).ToList();
                            if (direction != "Buy")
                            {
                                l1 = l.OrderByDescending(i => i.ProfitPrice).ToList();
                            }
                            // Loss prices use the mirror rule: the highest loss first for Buy; for
                            // other directions the lowest first, with zero pushed last via 100000.
                            List<ProfitCondition> l2 = l.OrderByDescending(i => i.LossPrice).ToList();
                            if (direction != "Buy")
                            {
                                l2 = l.OrderBy(i => i.LossPrice == 0 ? 100000 : i.LossPrice).ToList();
                            }

                            // Grouping by price after sorting makes groupPro[0] the nearest price
                            // with all conditions sharing it. Example: profits 105 (volume 2), 105
                            // (volume 3) and 110 (volume 1) give "105/5".
                            var groupPro = l1.GroupBy(i => i.ProfitPrice).ToList();
                            if (groupPro.Count > 0)//浮动盈利	
                            {
                                double PriceSum = groupPro[0].Sum(i => i.ProfitPrice);
                                // If the nearest group's price sums to about zero, every condition
                                // in the group has no profit price, so the cell is shown empty.
                                if (PriceSum > -0.000001 && PriceSum < 0.000001)
                                {
                                    profit = "";
                                }
                                else
                                {
                                    profit = groupPro[0].First().ProfitPrice + "/" + groupPro[0].Sum(i => i.Volume);
                                }
                            }
                            var groupLoss = l2.GroupBy(i => i.LossPrice).ToList();
                            if (groupLoss.Count > 0)
                            {
                                double PriceSum = groupLoss[0].Sum(i => i.LossPrice);
                                if (PriceSum > -0.000001 && PriceSum < 0.000001)
                                {
                                    loss = "";
                                }
                                else
                                {
                                    loss = groupLoss[0].First().LossPrice + "/" + groupLoss[0].Sum(i => i.Volume);
                                }
                            }
                        }


                        // Writes the same text into every visible row with the same account,
                        // instrument, hedge code and direction, not just the clicked row.
                        for (int i = 0; i < gridView.RowCount; i++)
                        {
                            string currentCombHedgeFlag = "";
                            switch (gridView.GetRowCellValue(i, "HedgeFlag").ToString())
                            {
                                case "Speculation":
                                    currentCombHedgeFlag = "1";
                                    break;
                                case "Arbitrage":
                                    currentCombHedgeFlag = "2";
                                    break;
                                case "Hedge":
                                    currentCombHedgeFlag = "3";
                                    break;
                            }

                            if (gridView.GetRowCellValue(i, "AccountID").ToString() == userID
                                && gridView.GetRowCellValue(i, "InstrumentID").ToString() == instrumentID
                                && currentCombHedgeFlag == combHedgeFlag
                                && gridView.GetRowCellValue(i, "Direction").ToString() == direction)
                            {
                                gridView.SetRowCellValue(i, "Profit", profit);
                                gridView.SetRowCellValue(i, "Loss", loss);
                            }
                        }
                        IsOpen = false;
                    }
                    else
                    {
                        IsOpen = false;
                    }

                }
                catch (Exception ex)
                {

                    // Failures while the dialog runs or the grid is updated are shown to the user
                    // and written to the exception log with the exchange time and main account.
                    MessageBox.Show(ex.Message);
                    CallBack.KNLogsWrite(LogEnum.E_Exception, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
                }
            }
        }

        private void gridView_ShowFilterPopupCheckedListBox(object sender, FilterPopupCheckedListBoxEventArgs e)
        {
            // Remembers which column's filter is open; CusFunds_MouseDown later opens the custom
            // filter dialog for this column.
            CheckedColumn = e.Column;
            e.CheckedComboBox.PopupFormMinSize = new Size(250, 160);


            // BeginUpdate/EndUpdate in try/finally keeps the list from redrawing during the insert
            // and makes sure updates resume even if the insert throws.
            e.CheckedComboBox.BeginUpdate();
            try
            {
                try
                {
                    CheckedListBoxItem newItem = new CheckedListBoxItem("(自定义)");
                    // Places the extra custom-filter entry at the top of the checked filter list.
                    e.CheckedComboBox.Items.Insert(0, newItem);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            finally
            {
                e.CheckedComboBox.EndUpdate();
            }

            // The list box only exists once the popup window is created, so its mouse hook is
            // attached from the Popup event.
            e.CheckedComboBox.Popup += new EventHandler(CheckedComboBox_Popup);
        }

        private void CheckedComboBox_Popup(object sender, EventArgs e)
        {
            // The popup window is cast to DevExpress's checked-filter container form, whose child
            // controls are then searched.
            DevExpress.XtraGrid.Views.Base.CheckedColumnFilterPopup.FilterCheckedPopupContainerForm childForm = (sender as IPopupControl).PopupWindow as DevExpress.XtraGrid.Views.Base.CheckedColumnFilterPopup.FilterCheckedPopupContainerForm;
            SubscribeToEvent(childForm);
        }

        /// <summary>
        /// Walks the control tree depth-first. When a CheckedListBoxControl is found, its MouseDown
        /// handler is attached and the scan of that level's remaining siblings stops.
        /// </summary>
        void SubscribeToEvent(Control control)
        {
            foreach (Control ctrl in control.Controls)
            {
                if (ctrl is CheckedListBoxControl)
                {
                    ((CheckedListBoxControl)ctrl).MouseDown -= new MouseEventHandler(CusFunds_MouseDown);
                    ((CheckedListBoxControl)ctrl).MouseDown += new MouseEventHandler(CusFunds_MouseDown);
                    return;
                }
                SubscribeToEvent(ctrl);
            }
        }

        private void CusFunds_MouseDown(object sender, MouseEventArgs e)
        {
            CheckedListBoxControl clb = sender as CheckedListBoxControl;
            if (clb != null)
            {
                // Only a press inside the item at index 1 reacts. It opens the grid's custom
                // filter dialog for the column saved in CheckedColumn.
                System.Drawing.Rectangle rect = clb.GetItemRectangle(1);
                if (rect.Contains(e.Location))
                {
                    gridView.ShowCustomFilterDialog(CheckedColumn);
                    // Unchecks that item again so it does not stay as a checked filter value.
                    clb.Items[1].CheckState = CheckState.Unchecked;
                }
            }
        }

        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // A handle of -1 or below, or an empty grid, means no position is focused, so the
            // placeholder caption is shown instead of an account.
            if (gridView.RowCount > 0 && e.FocusedRowHandle > -1)
            {
                Action action = null;
                object userid = gridView.GetFocusedRowCellValue("AccountID");
                object username = gridView.GetFocusedRowCellValue("AccountName");
                string UserID = "";
                string UserName = "";
                // Null account cells become empty strings, so the caption still builds, e.g.
                // "[A01-]" when there is no name.
                if (userid != null)
                {
                    UserID = userid.ToString();
                }
                if (username != null)
                {
                    UserName = username.ToString();
                }
                string str = "清仓 [" + UserID + "-" + UserName + "]";

                // The bar item caption is set through Invoke when the event arrives on a thread
                // other than the control's; the menu item text is set directly in both cases.
                if (InvokeRequired)
                {
                    if (action == null) action = () => { Chb_CloseOut_Account.Caption = str; };
                    Invoke(action);
                }
                else
                {
                    Chb_CloseOut_Account.Caption = str;
                }
                miCloseUser.Text = str;
            }
            else
            {
                Action action = null;
                string str = "清仓 [无]";
                if (InvokeRequired)
                {
                    if (action == null) action = () => { Chb_CloseOut_Account.Caption = str; };
                    Invoke(action);
                }
                else
                {
                    Chb_CloseOut_Account.Caption = str;
                }
                miCloseUser.Text = str;
            }
        }


        /// <summary>
        /// Repeats the caption logic of gridView_FocusedRowChanged after rows are added or removed,
        /// since the focused account may change without a focus event; this handler sets both
        /// captions directly.
        /// </summary>
        private void gridView_RowCountChanged(object sender, EventArgs e)
        {
            if (gridView.RowCount > 0 && gridView.FocusedRowHandle > -1)
            {
                object userid = gridView.GetFocusedRowCellValue("AccountID");
                object username = gridView.GetFocusedRowCellValue("AccountName");
                string UserID = "";
                string UserName = "";
                if (userid != null)
                {
                    UserID = userid.ToString();
                }
                if (username != null)
                {
                    UserName = username.ToString();
                }
                string str = "清仓 [" + UserID + "-" + UserName + "]";
                Chb_CloseOut_Account.Caption = str;
                miCloseUser.Text = str;
            }
            else
            {
                string str = "清仓 [无]";
                Chb_CloseOut_Account.Caption = str;
                miCloseUser.Text = str;
            }
        }

        private void gridView_CustomSummaryExists(object sender, DevExpress.Data.CustomSummaryExistEventArgs e)
        {
            // Saves the summary settings whenever the grid asks whether a custom summary exists.
            SaveSummary();
        }

        private void gridControl_MouseDown(object sender, MouseEventArgs e)
        {
            // uiEvent stays reset while a mouse button is held on the grid.
            uiEvent.Reset();
        }

        private void gridControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Sets uiEvent again on release; gridView_LostFocus also sets it, so it is not left
            // reset when focus moves away before the release.
            uiEvent.Set();
        }

        private void gridView_LostFocus(object sender, EventArgs e)
        {
            uiEvent.Set();
        }
        /// <summary>
        /// 列遮盖
        /// </summary>
        private void gridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                if (e != null)
                {
                    // Double columns: infinity, NaN and the double extremes are shown as the
                    // grid's default placeholder text instead of a number.
                    if (e.Column.ColumnType.FullName.ToLower() == "system.double")
                    {
                        if (Double.IsInfinity(Convert.ToDouble(e.Value)) || Double.IsNaN(Convert.ToDouble(e.Value))
                            || Convert.ToDouble(e.Value) == double.MaxValue
                            || Convert.ToDouble(e.Value) == double.MinValue)
                        {
                            e.DisplayText = Resources.Grid_Default_Value;
                        }
                        else
                        {
                            // Volume and day-count columns keep their default text. Price columns
                            // use 4 decimals, money and ratio columns 2, and any other double
                            // column 3. Example: 1234.5 in Margin shows as "1,234.50" in a culture
                            // with comma grouping.
                            switch (e.Column.Name)
                            {
                                case "TotalVolume":
                                case "TodayVolume":
                                case "daysRemainDeliveryMonth":
                                case "daysRemainDeliveryDate":
                                case "CloseNum":
                                    break;
                                case "LastSettlementPrice":
                                case "LastPrice":
                                case "AvgPrice":
                                case "OpenAvgPrice":
                                    e.DisplayText = string.Format("{0:N4}", e.Value); break;
                                case "ExchangeMargin":
                                case "Margin":
                                case "PositionProfitByDate":
                                case "TotalProfitByDate":
                                case "PositionScale":
                                case "FundValue":
                                case "Netting":
                                case "OutNetting":
                                case "PositionOf":
                                    e.DisplayText = string.Format("{0:N2}", e.Value); break;
                                default:
                                    e.DisplayText = string.Format("{0:N3}", e.Value); break;
                            }
                        }
                    }
                    // String columns: exchange IDs, directions and hedge flags are turned into
                    // display names by CallBack and FuncHelper.
                    if (e.Column.ColumnType.FullName.ToLower() == "system.string")
                    {
                        switch (e.Column.Name)
                        {
                            case "ExchangeID":
                                e.DisplayText = CallBack.GetExchangeName(e.Value.ToString());
                                break;
                            case "Direction":
                                e.DisplayText = FuncHelper.get_BuyOrSell(e.Value.ToString());
                                break;
                            case "HedgeFlag":
                                e.DisplayText = FuncHelper.get_HedgeFlag(e.Value.ToString());
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any formatting failure is logged, and the cell keeps the text it already had.
                this.CallBack.KNLogsWrite(LogEnum.E_Exception, this.CallBack.GetExchangeTime(), this.CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        /// <summary>
        /// 预警
        /// </summary>
        private void gridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            Dictionary<string, AlarmInfo> d = null;
            // The AlarmStr cell must hold a non-empty dictionary of alarms; otherwise the cell
            // keeps its normal look.
            if (gridView.GetRowCellValue(e.RowHandle, "AlarmStr") is Dictionary<string, AlarmInfo>)
            {
                d = gridView.GetRowCellValue(e.RowHandle, "AlarmStr") as Dictionary<string, AlarmInfo>;
                if (d.Count <= 0)
                {
                    return;
                }
            }
            else
            {
                return;
            }
            // Picks only the alarms aimed at the column being painted, matched by column Name.
            List<AlarmInfo> lstInfo = (from i in d.Values
                                       where i.A_Column == e.Column.Name
                                       select i).ToList();
            if (lstInfo.Count > 0)
            {
                // The highest level among those alarms sets the colour: 1 green, 2 yellow, 3
                // orange, 4 red. Level 0 or any other value leaves the background unchanged.
                // Example: levels 1 and 3 on one cell paint it orange.
                int a = lstInfo.Max(i => Convert.ToInt32(i.A_Level));
                switch (a)
                {
                    case 0:
                        break;
                    case 1:
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                        break;
                    case 2:
                        e.Appearance.BackColor = System.Drawing.Color.Yellow;
                        break;
                    case 3:
                        e.Appearance.BackColor = System.Drawing.Color.Orange;
                        break;
                    case 4:
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                        break;
                }
            }
        }
    }
}
