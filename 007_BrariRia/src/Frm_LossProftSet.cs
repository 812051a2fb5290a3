/*
 * Edits how one position is split into stop-loss/take-profit rows, each with a volume, optional
 * profit and loss trigger prices and a validity type. On load it builds a DataTable from
 * LossProfitSettings.lpDetails and, if the row volumes don't add up to the position size, adds a
 * blank row for the remainder. CellValueChanged validates each edited cell, writes it to the
 * matching LPDetail by ID and mirrors it back into the table, so the list and the table stay in
 * step. Every accepted change is stamped with exchange time from the callback. Save drops rows
 * with neither price set and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LorsaTra;
using LorsaTra.Module.Config;
using BralezaIPlugIn.IFactory;

namespace BrariRia
{
    public partial class Frm_LossProftSet : Form
    {
        /// <summary>
        /// Grid data source; each row mirrors one LPDetail and is matched to it only through the ID
        /// column.
        /// </summary>
        DataTable dtTable = new DataTable();

        /// <summary>
        /// Edited in place as cells change, not only on save; the caller reads its lpDetails after
        /// the dialog closes.
        /// </summary>
        public LossProfit LossProfitSettings;

        /// <summary>
        /// Position size that the detail volumes are balanced against; any shortfall becomes a
        /// blank row.
        /// </summary>
        private int maxVolume;

        /// <summary>
        /// Reference price for the profit and loss checks; SetLastPrice can change it while the
        /// dialog is open.
        /// </summary>
        private double lastPrice;

        /// <summary>
        /// Icon bytes loaded in Load and put into every row's Delete column.
        /// </summary>
        private byte[] removeImage;
        private BralezaIPlugIn.IFactory.IPositionCallBack CallBack;
        /// <summary>
        /// Fields are set after InitializeComponent because the label texts need the controls to
        /// exist; the header shows instrument, direction and hedge flag.
        /// </summary>
        public Frm_LossProftSet(LossProfit _lp, int _maxVolume, double _lastPrice, BralezaIPlugIn.IFactory.IPositionCallBack callBack)
        {
            InitializeComponent();


            LossProfitSettings = _lp;
            maxVolume = _maxVolume;
            lastPrice = _lastPrice;
            lblKeyText.Text = LossProfitSettings.Instrument + "  " + FuncHelper.get_BuyOrSell(LossProfitSettings.Direction) + "，" + FuncHelper.get_HedgeFlag(LossProfitSettings.HedgeFlag) + " 设置止损止盈";
            lblLastPrice.Text = lastPrice.ToString();
            CallBack = callBack;
        }

        /// <summary>
        /// Stores the new price for later validations and updates the label through Invoke, which
        /// runs on the UI thread and needs the form's handle to exist.
        /// </summary>
        public void SetLastPrice(double _lastPrice)
        {
            lastPrice = _lastPrice;
            this.Invoke(new Action(() =>
            {
                this.lblLastPrice.Text = lastPrice.ToString();
            }));

        }


        /// <summary>
        /// Column order here must match the ItemArray order used for every new row: ID, Date,
        /// Volume, Profit, Loss, ValidType, Delete.
        /// </summary>
        private void Frm_LossProftSet_Load(object sender, EventArgs e)
        {
            removeImage = FuncHelper.getImageByte(Properties.Resources.Path_img_remove);

            dtTable.Columns.Add("ID",typeof(string));
            dtTable.Columns.Add("Date");
            dtTable.Columns.Add("Volume", typeof(Int32));
            dtTable.Columns.Add("Profit", typeof(Double));
            dtTable.Columns.Add("Loss", typeof(Double));
            dtTable.Columns.Add("ValidType");
            dtTable.Columns.Add("Delete", typeof(Byte[]));


            // If saved volumes exceed the position, e.g. rows of 4 and 3 against a position of 5,
            // all details are dropped and rebuilt below as a single row of 5.
            int total = LossProfitSettings.lpDetails.Sum(i => i.Volume);
            if (total > this.maxVolume)
            {
                LossProfitSettings.lpDetails.Clear();
                total = 0;
            }

            foreach (LPDetail detail in LossProfitSettings.lpDetails)
            {
                DataRow dr = dtTable.NewRow();
                // ValidType 0 is shown as "当日", any other value as "永久".
                dr.ItemArray = new object[] { detail.ID, detail.Date, detail.Volume, detail.Profit, detail.Loss, detail.ValidType == 0 ? "当日" : "永久", removeImage };
                dtTable.Rows.Add(dr);
            }
            //如果总手数小于持仓，自动添加一条
            if (total != this.maxVolume)
            {
                // Shortfall example: rows of 2 and 1 against a position of 5 get a third row of 2
                // with no prices. The new ID is one past the largest, or 1 when the list is empty.
                DataRow dr = dtTable.NewRow();
                var now = CallBack.GetExchangeTime();
                var currID = 1;
                if (LossProfitSettings.lpDetails.Count > 0)
                {
                    currID = LossProfitSettings.lpDetails.Max(i => i.ID) + 1;
                }
                dr.ItemArray = new object[] { currID, now.ToString("yyyy-MM-dd HH:mm:ss"), this.maxVolume - total, 0, 0, "当日", removeImage };
                dtTable.Rows.Add(dr);
                // The same row is added to lpDetails so the list and the table agree.
                LossProfitSettings.lpDetails.Add(new LPDetail() { ID = currID, Date = now.ToString("yyyy-MM-dd HH:mm:ss"), Loss = 0, Volume = this.maxVolume - total, ValidType = 0, Profit = 0, LossPoint = 0 });
            }

            // Bound once; later edits change dtTable rows directly and the grid follows them.
            gclpList.DataSource = dtTable;

            //不让修改Date
            gvlpList.Columns["Date"].OptionsColumn.AllowEdit = false;
            //不让看ID
            gvlpList.Columns["ID"].Visible = false;
        }

        /// <summary>
        /// Rows whose profit and loss are both below 1e-7 are collected first and removed
        /// afterwards, since a List cannot be changed while it is enumerated. LossPoint is not part
        /// of this test.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var items = new List<LPDetail>();
            foreach (var d in LossProfitSettings.lpDetails)
            {
                if (d.Loss < 1e-7 && d.Profit < 1e-7)
                {
                    items.Add(d);
                }
            }
            items.ForEach(i => { LossProfitSettings.lpDetails.Remove(i); });
            // Setting DialogResult closes the modal form and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handles one edited cell. Volume edits rebalance rows so volumes keep summing to the
        /// position; Profit and Loss are checked against the last price; ValidType is mapped to 0
        /// or 1. Each accepted change also restamps the row's date with exchange time.
        /// </summary>
        private void gvlpList_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

            // This branch always returns, so volume edits never reach the price checks below.
            if (e.Column.FieldName == "Volume")
            {
                int curVol = Convert.ToInt32(e.Value);
                if (curVol != 0)
                {
                    int total = LossProfitSettings.lpDetails.Sum(i => i.Volume);

                    int curID = Convert.ToInt32(gvlpList.GetRowCellValue(e.RowHandle, "ID"));
                    var oldD = LossProfitSettings.lpDetails.Find(i => i.ID == curID);
                    // Negative volume: warns and writes the stored volume back into the cell.
                    if (curVol < 0)
                    {
                        System.Windows.Forms.MessageBox.Show("设置手数必须大于等于0", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        gvlpList.SetRowCellValue(e.RowHandle, "Volume", oldD.Volume);
                        return;
                    }

                    // The edited volume replaces the old one in the total. Example: position 5,
                    // rows A=3 and B=2, A edited to 1 gives 5-3+1=3.
                    total -= oldD.Volume;
                    total += curVol;
                    // Below the position, a blank row takes the remainder (2 in the example), and
                    // the edited row is stamped one second after it.
                    if (total < maxVolume)
                    {
                        DataRow addRow = dtTable.NewRow();
                        var addDate = CallBack.GetExchangeTime();
                        var currID = LossProfitSettings.lpDetails.Max(i => i.ID) + 1;
                        addRow.ItemArray = new object[] { currID, addDate.ToString("yyyy-MM-dd HH:mm:ss"), maxVolume - total, 0, 0, "当日", removeImage };
                        dtTable.Rows.Add(addRow);
                        LossProfitSettings.lpDetails.Add(new LPDetail() { ID = currID, Date = addDate.ToString("yyyy-MM-dd HH:mm:ss"), Loss = 0, Volume = maxVolume - total, ValidType = 0, Profit = 0, LossPoint = 0 });

                        oldD.Date = addDate.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
                        //设置新的手数
                        oldD.Volume = curVol;

                        foreach (DataRow dRow in dtTable.Rows)
                        {
                            int iID = Convert.ToInt32(dRow["ID"]);
                            if (iID == curID)
                            {
                                dRow["Date"] = oldD.Date;
                                dRow["Volume"] = curVol;
                            }
                        }
                    }
                    else
                    {
                        // When the new total reaches or passes the position, the detail's volume
                        // is left as it was and the cell is reset to the stored volume; only the
                        // date changes.
                        oldD.Date = CallBack.GetExchangeTime().AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");

                        foreach (DataRow dRow in dtTable.Rows)
                        {
                            int iID = Convert.ToInt32(dRow["ID"]);
                            if (iID == curID)
                            {
                                dRow["Date"] = oldD.Date;
                                dRow["Volume"] = oldD.Volume;
                            }
                        }
                    }

                }
                else
                {
                    //如果设置为0手，则删除，并把手数返回到
                    int curID = Convert.ToInt32(gvlpList.GetRowCellValue(e.RowHandle, "ID"));
                    var oldD = LossProfitSettings.lpDetails.Find(i => i.ID == curID);
                    // Zero volume removes the row. Its volume goes to the last other row with no
                    // loss, loss point or profit, e.g. a blank row of 2 plus a removed row of 3
                    // gives 5.
                    var lastD = LossProfitSettings.lpDetails.FindLast(i => i.Loss < 1e-9 && i.LossPoint < 1e-9 && i.Profit < 1e-9 && i.ID != curID);
                    if (lastD != null)
                    {

                        lastD.Volume = lastD.Volume + oldD.Volume;
                        LossProfitSettings.lpDetails.Remove(oldD);
                        //从table中找到该记录

                        DataRow curRow = null;
                        foreach (DataRow drRow in dtTable.Rows)
                        {
                            int iID = Convert.ToInt32(drRow["ID"]);
                            if (iID == curID)
                            {
                                curRow = drRow;
                            }
                        }
                        if (curRow != null)
                            dtTable.Rows.Remove(curRow);

                        lastD.Date = this.CallBack.GetExchangeTime().ToString("yyyy-MM-dd HH:mm:ss");
                        foreach (DataRow dRow in dtTable.Rows)
                        {
                            int iID = Convert.ToInt32(dRow["ID"]);
                            if (iID == lastD.ID)
                            {
                                dRow["Date"] = lastD.Date;
                                dRow["Volume"] = lastD.Volume;
                            }
                        }
                    }
                    else
                    {
                        //如果没有，则直接添加新Row
                        DataRow addRow = dtTable.NewRow();
                        // No blank row exists, so a new blank row takes over the removed row's
                        // volume, keeping the total unchanged.
                        DateTime now = CallBack.GetExchangeTime();
                        var currID = LossProfitSettings.lpDetails.Max(i => i.ID) + 1;
                        addRow.ItemArray = new object[] { currID, now.ToString("yyyy-MM-dd HH:mm:ss"), oldD.Volume, 0, 0, "当日", removeImage };
                        dtTable.Rows.Add(addRow);
                        LossProfitSettings.lpDetails.Add(new LPDetail() { ID = currID, Date = now.ToString("yyyy-MM-dd HH:mm:ss"), Loss = 0, Volume = oldD.Volume, ValidType = 0, Profit = 0, LossPoint = 0 });

                        LossProfitSettings.lpDetails.Remove(oldD);
                        DataRow curRow = null;
                        foreach (DataRow drRow in dtTable.Rows)
                        {
                            int iID = Convert.ToInt32(drRow["ID"]);
                            if (iID == curID)
                            {
                                curRow = drRow;
                            }
                        }
                        if (curRow != null)
                            dtTable.Rows.Remove(curRow);
                    }
                }

                return;

            }

            //检查止盈价格是否合法
            if (e.Column.FieldName == "Profit")
            {
                    // A value at or near zero means unset and skips the check. A buy needs a
                    // profit price above the last price and a sell one below; e.g. a buy with last
                    // price 3500 rejects 3400 and resets the cell to 0.
                    if (Convert.ToDouble(e.Value) > 1e-7 && LossProfitSettings.Direction == "Buy" && Convert.ToDouble(e.Value) <= lastPrice)
                    {
                        System.Windows.Forms.MessageBox.Show("止盈价格必须大于最新价", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        gvlpList.SetRowCellValue(e.RowHandle, "Profit", 0);
                        return;
                    }
                    else if (Convert.ToDouble(e.Value) > 1e-7 && LossProfitSettings.Direction == "Sell" && Convert.ToDouble(e.Value) >= lastPrice)
                    {
                        System.Windows.Forms.MessageBox.Show("止盈价格必须小于最新价", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        gvlpList.SetRowCellValue(e.RowHandle, "Profit", 0);
                        return;
                    }
                

                // An accepted value is written to the detail and mirrored in the table together
                // with the new date.
                int curId = Convert.ToInt32(gvlpList.GetRowCellValue(e.RowHandle, "ID"));
                var detail = LossProfitSettings.lpDetails.Find(i => i.ID == curId);
                detail.Profit = Convert.ToDouble(e.Value);
                detail.Date = this.CallBack.GetExchangeTime().ToString("yyyy-MM-dd HH:mm:ss");
                foreach (DataRow dRow in dtTable.Rows)
                {
                    int iID = Convert.ToInt32(dRow["ID"]);
                    if (iID == curId)
                    {
                        dRow["Date"] = detail.Date;
                        dRow["Profit"] = Convert.ToDouble(e.Value);
                    }
                }
            }
            else if (e.Column.FieldName == "Loss")
            {
                    // Loss is checked the other way round: for a buy it must be below the last
                    // price, for a sell above.
                    if (Convert.ToDouble(e.Value) > 1e-7 && LossProfitSettings.Direction == "Buy" && Convert.ToDouble(e.Value) >= lastPrice)
                    {
                        System.Windows.Forms.MessageBox.Show("止损价格必须小于最新价", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        gvlpList.SetRowCellValue(e.RowHandle, "Loss", 0);
                        return;
                    }
                    else if (Convert.ToDouble(e.Value) > 1e-7 && LossProfitSettings.Direction == "Sell" && Convert.ToDouble(e.Value) <= lastPrice)
                    {
                        System.Windows.Forms.MessageBox.Show("止损价格必须大于最新价", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        gvlpList.SetRowCellValue(e.RowHandle, "Loss", 0);
                        return;
                    }
                

                int curId = Convert.ToInt32(gvlpList.GetRowCellValue(e.RowHandle, "ID"));
                var detail = LossProfitSettings.lpDetails.Find(i => i.ID == curId);
                detail.Loss = Convert.ToDouble(e.Value);
                detail.Date = this.CallBack.GetExchangeTime().ToString("yyyy-MM-dd HH:mm:ss");
                foreach (DataRow dRow in dtTable.Rows)
                {
                    int iID = Convert.ToInt32(dRow["ID"]);
                    if (iID == curId)
                    {
                        dRow["Date"] = detail.Date;
                        dRow["Loss"] = Convert.ToDouble(e.Value);
                    }
                }
            }
            else if (e.Column.FieldName == "ValidType")
            {
                int curID = Convert.ToInt32(gvlpList.GetRowCellValue(e.RowHandle, "ID"));
                var detail = LossProfitSettings.lpDetails.Find(i => i.ID == curID);
                // "当日" maps to 0 and any other choice to 1, matching the mapping used in Load.
                detail.ValidType = e.Value.ToString() == "当日" ? 0 : 1;
                detail.Date = CallBack.GetExchangeTime().ToString("yyyy-MM-dd HH:mm:ss");


                foreach (DataRow dRow in dtTable.Rows)
                {
                    int iID = Convert.ToInt32(dRow["ID"]);
                    if (iID == curID)
                    {
                        dRow["Date"] = detail.Date;
                        dRow["ValidType"] = e.Value.ToString();
                    }
                }
            }
        }

        private void gvlpList_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {

        }
    }
}
