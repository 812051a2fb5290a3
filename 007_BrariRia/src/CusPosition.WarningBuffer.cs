/*
 * Keeps the position grid in step with a background stream of position updates, and sets up the
 * grid's close-out header buttons and its layout. ProcessWarningBuffer loops forever on a worker
 * thread: it takes a snapshot of the shared DataBufferComputeWarning under its lock, pauses the
 * grid view on the UI thread, and applies each entry to dtSource and its ID index dicSource under
 * the dicSource lock. It then ends the view update in a finally block. InitializeCloseOutButtons
 * adds three close-out buttons to the dock panel header and wires one click handler for all of
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Module.Grid;
using LorsaTra.Trade;
using BralezaIPlugIn;
using BralezaIPlugIn.IModule;

namespace BrariRia
{
    public partial class CusPosition : UserControl, IPlate, BralezaIPlugIn.IPlugIn
    {
        #region 成员/属性
        /// <summary>
        /// 用于持仓量  线程
        /// </summary>
        public static Dictionary<string, CThostFtdcTradingAccountDetailFundField> FundInfos =
            new Dictionary<string, CThostFtdcTradingAccountDetailFundField>();

        /// <summary>
        /// 值改动事件(用于设置持仓表上的止损价格)
        /// </summary>
        public delegate void PositionsDoing(string UserID, string instrument, int num, string Direction, string HedgeFlag,
            bool isStart);
        public delegate void MarketDoing(double lastPrice);

        #endregion


        #region 后台处理  显示持仓信息
        /// <summary>
        /// Each pass handles one batch and then sleeps 500 ms, so updates that arrive during a pass
        /// are applied on a later pass.
        /// </summary>
        private void ProcessWarningBuffer()
        {
            while (true)
            {
                try
                {
                    uiEvent.WaitOne();
                    // Setting the event right after the wait leaves it signaled, so the wait only
                    // blocks while other code has reset the event.
                    uiEvent.Set();

                    object[] dataBufferComputeWarning = null;
                    // The copy and the Clear run under one lock, so entries added by producers go
                    // either into this batch or into the next one, never into neither. Nothing is
                    // taken while the grid has no handle yet.
                    lock (DataBufferComputeWarning)
                        if (DataBufferComputeWarning.Count > 0 && gridControl.IsHandleCreated)
                        {
                            dataBufferComputeWarning = new object[DataBufferComputeWarning.Count()];
                            DataBufferComputeWarning.Values.ToList().CopyTo(dataBufferComputeWarning);
                            DataBufferComputeWarning.Clear();
                        }
                    if (dataBufferComputeWarning != null)
                    {
                        int columnCount = 0;
                        // The handle is checked again outside the lock, because Invoke below needs
                        // a created handle. Without one, the loop waits a second before the next
                        // pass.
                        if (!gridControl.IsHandleCreated)
                        {
                            Thread.Sleep(1000);
                            continue;
                        }
                        // Invoke is synchronous, so columnCount is set before the loop below reads
                        // it. Redraw is switched off around BeginDataUpdate, so the grid does not
                        // repaint while it enters update mode.
                        gridControl.Invoke((Action)(() =>
                        {
                            columnCount = gridView.Columns.Count;

                            SendMessage(gridControl.Handle, WM_SETREDRAW, 0, IntPtr.Zero);

                            gridView.BeginDataUpdate();
                            SendMessage(gridControl.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
                        }));
                        try
                        {
                            string netKey = string.Empty;
                            lock (dicSource)
                                foreach (Dictionary<string, object> positionToDictionary in dataBufferComputeWarning)
                                {
                                    // ItemArray assigns values by position, so an entry is used
                                    // only when its field count equals the grid's column count,
                                    // and its insertion order must match the table's column order.
                                    if (positionToDictionary.Count == columnCount)
                                    {
                                        DataRow dr;
                                        //平仓信息
                                        if (dicSource.TryGetValue(positionToDictionary["ID"].ToString(), out dr))
                                        {
                                            //有持仓
                                            if (Convert.ToInt32(positionToDictionary["TotalVolume"]) != 0)
                                            {
                                                //转为ItemArray 集合
                                                dr.ItemArray = positionToDictionary.Values.ToArray();
                                            }
                                            else
                                            {
                                                //无持仓
                                                dicSource.Remove(positionToDictionary["ID"].ToString());
                                                dtSource.Rows.Remove(dr);
                                            }
                                        }
                                        else
                                        {
                                            if (Convert.ToInt32(positionToDictionary["TotalVolume"]) != 0)
                                            {
                                                //不存在
                                                dr = dtSource.NewRow();
                                                dr.ItemArray = positionToDictionary.Values.ToArray();
                                                // New positions go in at index 0, so they appear at
                                                // the top of the table. The index entry is added
                                                // only after the row is inserted, which keeps
                                                // dicSource and dtSource in step.
                                                dtSource.Rows.InsertAt(dr, 0);
                                                dicSource.Add(positionToDictionary["ID"].ToString(), dr);
                                            }
                                        }

                                        // The key joins AccountID, InstrumentID and the opposite
                                        // side. For a Buy entry it becomes AccountID +
                                        // InstrumentID + get_BuyOrSell(Sell). A row is found only
                                        // if its ID key was built the same way.
                                        if (Convert.ToInt32(positionToDictionary["TotalVolume"]) != 0)
                                        {
                                            //合约的相反方向
                                            netKey =
                                            positionToDictionary["AccountID"].ToString()
                                            + positionToDictionary["InstrumentID"].ToString()
                                            + FuncHelper.get_BuyOrSell(positionToDictionary["Direction"].ToString() ==
                                                                       BrariRia.Properties.Resources.Buy
                                                                           ? BrariRia.Properties.Resources.Sell
                                                                           : BrariRia.Properties.Resources.Buy);

                                            // dr is reused here, so the Netting values are copied
                                            // onto the opposite-side row and not onto the row just
                                            // written.
                                            if (dicSource.TryGetValue(netKey, out dr))
                                            {
                                                //表格有对应的合金的相反方向
                                                dr["Netting"] = positionToDictionary["Netting"];
                                                dr["OutNetting"] = positionToDictionary["OutNetting"];
                                            }
                                        }
                                    }
                                }
                        }
                        catch (Exception ex)
                        {
                            // A failure stops the rest of this batch, but the finally block still
                            // ends the data update, so the view is not left stuck in update mode.
                            CallBack.KNLogsWrite(LogEnum.Error, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                                ex.Message + "\r\n" + ex.StackTrace);
                        }
                        finally
                        {
                            gridControl.Invoke((Action)(() =>
                            {
                                gridView.EndDataUpdate();
                            }));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The outer catch keeps the worker thread alive after any error; the loop goes
                    // on to its next pass.
                    Console.WriteLine(ex.ToString());
                    CallBack.KNLogsWrite(LogEnum.Error, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                        ex.Message + "\r\n" + ex.StackTrace);
                }
                Thread.Sleep(500);
            }

        }

        /// <summary>
        /// 后台处理FIFO，刷新UI
        /// </summary>
        private void EndGridUpdate()
        {
            // Ends the view's data update. It must be paired with an earlier BeginDataUpdate and
            // run on the UI thread.
            gridView.EndDataUpdate();
        }
        #endregion

        #region 表格右击菜单

        private static int GetProfitVolume(ProfitCondition i)
        {
            // Returns the condition's Volume unchanged; GetLossVolume below does the same.
            return i.Volume;
        }
        #endregion


        #region 表格标题栏
        //标题栏按钮
        private void InitializeCloseOutButtons()
        {
            Font hlk = FuncHelper.getFont("微软雅黑", "9", "9", "False", "False", "False", "True");
            chb_CloseOut_All.Caption = "清仓 [全部]";

            chb_CloseOut_All.Appearance.Font = hlk;
            chb_CloseOut_All.Appearance.ForeColor = Color.Blue;
            chb_CloseOut_All.Tag = "CloseAll";
            // When the monitor rights map has key 4, that flag decides whether the button is
            // visible; otherwise the result of RequestClose decides. The same rule is used for all
            // three buttons.
            chb_CloseOut_All.Visible = CallBack.RequestMonitorRight().ContainsKey(4) ? CallBack.RequestMonitorRight()[4] : CallBack.RequestClose();
            dockPanel.CustomHeaderButtons.Add(chb_CloseOut_All);

            // 按账户报单
            if (gridView.RowCount > 0 && gridView.FocusedRowHandle >= 0)
            {
                // The caption names the focused row's account at the time this runs. It is not
                // refreshed here when the focus moves.
                string AccountID = gridView.GetFocusedRowCellValue("AccountID").ToString();
                string AccountName = gridView.GetFocusedRowCellValue("AccountName").ToString();
                // 格式：账户ID-账户
                Chb_CloseOut_Account.Caption = "清仓 [" + AccountID + "-" + AccountName+ "]";
            }
            else
            {
                // Shown when the grid has no rows or no row is focused.
                Chb_CloseOut_Account.Caption = "清仓 [无]";
            }


            Chb_CloseOut_Account.Appearance.Font = hlk;
            Chb_CloseOut_Account.Appearance.ForeColor = Color.Blue;
            Chb_CloseOut_Account.Tag = "CloseUser";
            Chb_CloseOut_Account.Visible = CallBack.RequestMonitorRight().ContainsKey(4) ? CallBack.RequestMonitorRight()[4] : CallBack.RequestClose();
            dockPanel.CustomHeaderButtons.Add(Chb_CloseOut_Account);

            // 按选中报单
            chb_CloseOut_Selected.Caption = "平选中";
            chb_CloseOut_Selected.Appearance.Font = hlk;
            chb_CloseOut_Selected.Appearance.ForeColor = Color.Blue;
            chb_CloseOut_Selected.Tag = "CloseSelected";
            chb_CloseOut_Selected.Visible = CallBack.RequestMonitorRight().ContainsKey(4) ? CallBack.RequestMonitorRight()[4] : CallBack.RequestClose();
            dockPanel.CustomHeaderButtons.Add(chb_CloseOut_Selected);

            // All three buttons share this one handler, and each carries a distinct Tag. Running
            // this method twice would add the buttons and the handler a second time.
            dockPanel.CustomButtonClick += dp_CustomButtonClick;
        }

        private static int GetLossVolume(ProfitCondition i)
        {
            return i.Volume;
        }
        #endregion


        #region 控件
        /// <summary>
        /// Docks the grid to fill the control with gridView1 as its main view. It also attaches a
        /// tooltip controller that allows HTML text and stays open for 10 seconds, and wires Load
        /// to CusFunds_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tpMsg = new DevExpress.Utils.ToolTipController();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView1;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(586, 207);
            this.gridControl.TabIndex = 0;
            this.gridControl.ToolTipController = this.tpMsg;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl;
            this.gridView1.Name = "gridView1";
            // 
            // tpMsg
            // 
            this.tpMsg.AllowHtmlText = true;
            this.tpMsg.Appearance.BackColor = System.Drawing.Color.White;
            this.tpMsg.Appearance.Options.UseBackColor = true;
            this.tpMsg.AutoPopDelay = 10000;
            this.tpMsg.Rounded = true;
            this.tpMsg.ShowBeak = true;
            // 
            // CusPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "CusPosition";
            this.Size = new System.Drawing.Size(586, 207);
            this.Load += new System.EventHandler(this.CusFunds_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
