/*
 * Builds the position grid's right-click menu and the trading actions behind it, plus a modal
 * dialog that collects an order's volume and price type. GetVolume assembles its dialog in code,
 * and the shared key-press, radio and button handlers find their partner controls and limits
 * through each control's Tag and AccessibleDescription, not through fields. set_Menu wires menu
 * items, several of them class fields, whose visibility depends on the login product and on
 * monitor right 4 from CallBack. The quick-reverse handler reads the focused grid row and the
 * shared tradeParam settings under a lock, may ask for confirmation, then cancels and reverses on
 * a background thread. InitSummaryFormat and SortColumnIndex are helpers for grid summaries and
 * column order.
 */
using System;
using System.Windows.Forms;
using LorsaTra.Module.Config;
using BralezaIPlugIn;
using BrariRia.Properties;
using System.Threading;
using LorsaTra;
using LorsaTra.Module.Grid;
using DevExpress.XtraEditors;
using System.Timers;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using LorsaTra.Trade.KNMessage;
using LorsaTra.Window;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using System.Data.Common;
using DevExpress.XtraBars.Docking;

namespace BrariRia
{
    //-------------------------------------------------
    // ClassName:	POSITION
    // Parent   :	UserControl
    // Interface:	IPlugIn
    // Descript:	持仓汇总插件
    //-------------------------------------------------
    public partial class CusPosition : UserControl, IPlugIn, IPlate
    {
        #region 公共方法

        #region 输入手数和价格窗体
        //--------------------------------------------------
        // Name:    GetVolume
        // Parm:    
        // Return:  
        // Desc:    获取能录入的最大手数的窗体
        //--------------------------------------------------
        /// <summary>
        /// 获取能录入的最大手数
        /// </summary>
        /// <param name="maxVolume">手数</param>
        /// <param name="instrument">合约</param>
        /// <param name="priceType">价格类型</param>
        /// <param name="price">价格</param>
        /// <returns></returns>
        private int GetVolume(string maxVolume, string instrument, out string priceType, out double price)
        {
            #region 最大窗体
            // Shows a modal dialog and returns the entered volume, or 0 when the dialog is
            // cancelled or the volume box is empty. priceType comes back as "2" for the first
            // radio (default), "1" for the second and "0" for the third. Only "0" also returns a
            // parsed price; all other cases return price 0.
            Form frm = new Form();
            #endregion
            #region  窗体修改
            // With no border there is no title bar or close box, so the two buttons end the dialog
            // by setting its DialogResult.
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Text = "手数";
            frm.Size = new System.Drawing.Size(250, 199);
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Font = FuncHelper.getFont("微软雅黑", "9", "9", "False", "False", "False", "False");

            frm.ShowIcon = false;
            frm.ShowInTaskbar = false;

            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            panel.BorderStyle = BorderStyle.FixedSingle;
            frm.Controls.Add(panel);

            // Error line for the volume box, initially empty; txtCount_KeyPress reaches it through
            // txt.Tag and writes its messages here.
            Label l = new Label();
            l.AutoSize = false;
            l.Location = new System.Drawing.Point(0, 35);
            l.Size = new System.Drawing.Size(250, 23);
            l.ForeColor = System.Drawing.Color.Red;
            l.Font = FuncHelper.getFont("微软雅黑", "8", "8", "False", "False", "False", "False");
            l.TextAlign = ContentAlignment.MiddleCenter;
            panel.Controls.Add(l);

            Label lVolume = new Label();
            lVolume.AutoSize = true;
            lVolume.Text = "手数";
            lVolume.Location = new System.Drawing.Point(25, 13);
            lVolume.Font = FuncHelper.getFont("微软雅黑", "8", "8", "False", "False", "False", "False");
            panel.Controls.Add(lVolume);

            // The volume box starts filled with the maximum. Its AccessibleDescription holds that
            // maximum as the upper bound for txtCount_KeyPress, so with maxVolume "5" any edit
            // giving 6 or more is refused.
            TextBox txt = new TextBox();
            txt.Text = maxVolume;
            txt.Name = "txtVolume";
            txt.Size = new System.Drawing.Size(150, 25);
            txt.Location = new System.Drawing.Point(70, 10);
            txt.TabIndex = 0;
            txt.AccessibleDescription = maxVolume;
            txt.Tag = l;
            txt.KeyPress += new KeyPressEventHandler(txtCount_KeyPress);
            panel.Controls.Add(txt);

            GroupBox gpPrice = new GroupBox();
            gpPrice.Text = "价格";
            gpPrice.Size = new System.Drawing.Size(200, 96);
            gpPrice.Location = new System.Drawing.Point(25, 57);
            panel.Controls.Add(gpPrice);

            Label lPrice = new Label();
            lPrice.AutoSize = false;
            lPrice.Location = new System.Drawing.Point(1, 71);
            lPrice.Size = new System.Drawing.Size(198, 23);
            lPrice.ForeColor = System.Drawing.Color.Red;
            lPrice.Font = FuncHelper.getFont("微软雅黑", "8", "8", "False", "False", "False", "False");
            lPrice.TextAlign = ContentAlignment.MiddleCenter;
            gpPrice.Controls.Add(lPrice);

            // The price box starts disabled because the first radio is checked. Its
            // AccessibleDescription carries the instrument, which btnConfirm_Click passes to
            // CallBack.PriceIsRight.
            TextBox txtPrice = new TextBox();
            txtPrice.Text = "";
            txtPrice.Name = "txtPrice";
            txtPrice.Tag = lPrice;
            txtPrice.AccessibleDescription = instrument;
            txtPrice.Size = new System.Drawing.Size(170, 36);
            txtPrice.Location = new System.Drawing.Point(18, 48);
            txtPrice.KeyPress += new KeyPressEventHandler(txtPrice_KeyPress);
            txtPrice.Enabled = false;
            txtPrice.TabIndex = 4;
            gpPrice.Controls.Add(txtPrice);

            // Each radio's AccessibleDescription is a code that rb_CheckedChanged reads, and its
            // Tag is the price box it toggles. GetVolume itself decides the returned priceType
            // from the Checked states, not from these codes.
            RadioButton r1 = new RadioButton();
            r1.Text = "市价";
            r1.Checked = true;
            r1.Tag = txtPrice;
            r1.AutoSize = true;
            r1.Location = new System.Drawing.Point(18, 20);
            r1.TabIndex = 1;
            r1.CheckedChanged += new EventHandler(rb_CheckedChanged);
            r1.AccessibleDescription = "2";
            gpPrice.Controls.Add(r1);

            RadioButton r2 = new RadioButton();
            r2.Text = "跟盘价";
            r2.Tag = txtPrice;
            r2.AutoSize = true;
            r2.Location = new System.Drawing.Point(68, 20);
            r2.TabIndex = 2;
            r2.AccessibleDescription = "1";
            r2.CheckedChanged += new EventHandler(rb_CheckedChanged);
            gpPrice.Controls.Add(r2);

            RadioButton r3 = new RadioButton();
            r3.Text = "指定价";
            r3.Tag = txtPrice;
            r3.AutoSize = true;
            r3.Location = new System.Drawing.Point(130, 20);
            r3.TabIndex = 3;
            r3.AccessibleDescription = "0";
            r3.CheckedChanged += new EventHandler(rb_CheckedChanged);
            gpPrice.Controls.Add(r3);


            // Tag gives btnConfirm_Click the price box, so it can check the price before it closes
            // the dialog with OK.
            Button btnConfirm = new Button();
            btnConfirm.Size = new System.Drawing.Size(80, 26);
            btnConfirm.Location = new System.Drawing.Point(35, 165);
            btnConfirm.Click += new EventHandler(btnConfirm_Click);
            btnConfirm.TabIndex = 5;
            btnConfirm.Text = "确 定";
            btnConfirm.Tag = txtPrice;
            panel.Controls.Add(btnConfirm);

            Button btnCancel = new Button();
            btnCancel.Size = new System.Drawing.Size(80, 26);
            btnCancel.Location = new System.Drawing.Point(135, 165);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "取 消";
            panel.Controls.Add(btnCancel);


            #endregion

            // ShowDialog returns OK only after btnConfirm_Click has passed its checks;
            // btnCancel_Click returns Cancel.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // An empty volume gives 0 with market type "2", whichever radio is checked.
                // Callers can treat a 0 return as "no order".
                if (txt.Text == "" && r3.Checked)
                {
                    price = 0;
                    priceType = "2";
                    return 0;
                }
                else if (txt.Text == "")
                {
                    price = 0;
                    priceType = "2";
                    return 0;
                }
                // Market type and price 0 are the defaults, and the radio checks then override
                // them. Example: third radio, volume "3", price "3520.5" gives a return of 3,
                // priceType "0" and price 3520.5.
                price = 0;
                priceType = "2";
                if (r2.Checked)
                    priceType = "1";
                if (r3.Checked)
                {
                    priceType = "0";
                    // The price box is not empty here, because btnConfirm_Click keeps the dialog
                    // open while an enabled price box is blank.
                    price = Convert.ToDouble(txtPrice.Text.Trim());
                }
                return Convert.ToInt32(txt.Text);
            }
            else
            {
                price = 0;
                priceType = "2";
                return 0;
            }
        }
        //下单窗体的方法
        #region
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // The handler does not look at r.Checked, only at the sender's code. Code "0" (the
            // specified-price radio) enables the price box, and codes "1" and "2" disable it.
            RadioButton r = (RadioButton)sender;
            TextBox txt = (TextBox)r.Tag;
            if (r.AccessibleDescription == "0")
            {
                txt.Enabled = true;
            }
            else
            {
                txt.Enabled = false;
            }
        }

        /// <summary>
        /// Filters price input key by key. Digits, backspace (char 8) and '.' pass the first check,
        /// and any other key is refused with a message. The text the key would produce is then
        /// parsed as a double, and a failed parse refuses the key through the catch.
        /// </summary>
        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox txt = (TextBox)sender;
                Label lPrice = (Label)txt.Tag;
                // Control keys other than backspace reach KeyPress as characters too, so they fail
                // this test and get refused with the message.
                if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    if (!(e.KeyChar == (Char)8 || e.KeyChar == (Char)'.'))
                    {
                        e.Handled = true;
                        lPrice.Text = "必须录入数值";
                        return;
                    }
                }
                string strText = txt.Text;
                if (txt.Text != "" && txt.SelectedText != "")
                {
                    // The text left after the keystroke: the selection is replaced by the key.
                    strText = txt.Text.Remove(txt.SelectionStart, txt.SelectionLength);
                }
                if (e.KeyChar != 8)
                {
                    // The parse only checks the candidate text. A second '.' makes it throw, and
                    // the catch logs it and sets Handled, so the key is refused.
                    Convert.ToDouble(strText.Insert(txt.SelectionStart, e.KeyChar.ToString()));
                }
                else if (strText != "")
                {
                    // For backspace, strText is the text before deletion (minus any selection). It
                    // was valid already, so this parse normally succeeds and the deletion goes
                    // through.
                    Convert.ToDouble(strText);
                }
            }
            catch (Exception ex)
            {
                // Refuses the key and logs the exception with the exchange time and main account
                // from CallBack. The error label is not updated on this path.
                e.Handled = true;
                CallBack.KNLogsWrite(LogEnum.Error, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                    ex.Message + "\r\n" + ex.StackTrace);
            }

        }


        /// <summary>
        /// Accepts only edits that leave a whole number from 1 up to the maximum held in
        /// AccessibleDescription. Example with maximum "10": text "1" plus key '5' gives 15 and is
        /// refused with the message "(1-10)", while '0' gives 10 and is accepted.
        /// </summary>
        private void txtCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox txt = (TextBox)sender;
                Label lVolume = (Label)txt.Tag;
                if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    if (!(e.KeyChar == (Char)8 || e.KeyChar == (Char)'.'))
                    {
                        e.Handled = true;
                        lVolume.Text = "必须录入整数";
                        return;
                    }
                }
                // The first filter lets '.' through for shared logic with the price box, so it is
                // refused separately here.
                if (e.KeyChar == (Char)'.')
                {
                    e.Handled = true;
                    lVolume.Text = "必须录入整数";
                    return;
                }
                string strText = txt.Text;
                if (txt.Text != "" && txt.SelectedText != "")
                {
                    strText = txt.Text.Remove(txt.SelectionStart, txt.SelectionLength);
                }

                // When backspace is pressed with no selection, the value checked is the text
                // before deletion. For example "5" gives 5, which is allowed, so a single digit
                // can be erased. With all text selected, strText is "" and intValue 0, which is
                // refused, so select-all plus backspace cannot empty the box.
                int intValue =0;
                if (e.KeyChar != 8)
                {
                    intValue = Convert.ToInt32(strText.Insert(txt.SelectionStart, e.KeyChar.ToString()));
                }
                else if (strText != "")
                {
                    intValue = Convert.ToInt32(strText);
                }
                else
                {
                    intValue = 0;
                }

                if (intValue <= 0 || intValue > Convert.ToInt32(txt.AccessibleDescription))
                {
                    e.Handled = true;
                    lVolume.Text = "录入整数必须在范围（1-" + txt.AccessibleDescription + "）之间";
                }
            }
            catch (Exception ex)
            {
                // Only logs; the key is not marked handled on this path.
                CallBack.KNLogsWrite(LogEnum.Error, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                    ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The button sits in the panel and the panel in the form, so Parent.Parent is the dialog.
        /// Setting DialogResult on a modal form closes it and makes ShowDialog return that value.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Form f = (Form)btn.Parent.Parent;
            f.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Validates before closing. An enabled price box must be non-blank, and then its price
        /// must pass CallBack.PriceIsRight for the instrument. Each failure shows a message and
        /// returns, leaving the dialog open.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Form f = (Form)btn.Parent.Parent;
            TextBox txtPrice = (TextBox)btn.Tag;
            if (txtPrice.Enabled && txtPrice.Text.Trim() == "")
            {
                MessageBox.Show("请输入价格", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (txtPrice.Enabled)
            {
                bool isRight = CallBack.PriceIsRight(txtPrice.AccessibleDescription, Convert.ToDouble(txtPrice.Text.Trim()));
                if (!isRight)
                {
                    MessageBox.Show("价格超出涨跌停板", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            f.DialogResult = DialogResult.OK;
        }
        #endregion
        #endregion

        //--------------------------------------------------
        // Name:    InitSummaryFormat
        // Parm:    
        // Return:  
        // Desc:    求和方式格式化
        //--------------------------------------------------
        #region 汇总形势
        /// <summary>
        /// 求和方式格式化
        /// </summary>
        /// <param name="summaryType">求和方式</param>
        /// <param name="dataType">数据类型</param>
        /// <returns>求和结果</returns>
        private string InitSummaryFormat(SummaryItemType summaryType, string dataType)
        {
            // Maps a summary type to a display format string. {0:N2} shows two decimals with group
            // separators, so a Double sum of 12345.678 shows as "Σ  12,345.68" under a culture
            // using those separators. A Sum over any dataType other than exactly "Double" uses
            // plain {0}.
            SummaryItemType sumType = summaryType;
            switch (sumType)
            {
                case SummaryItemType.Average:
                    return @"Σ/n  {0:N2}";
                case SummaryItemType.Count:
                    return @"N  {0}";
                case SummaryItemType.Max:
                    return @"↑  {0:N2}";
                case SummaryItemType.Min:
                    return @"↓  {0:N2}";
                case SummaryItemType.Sum:
                    if (dataType == "Double")
                    {
                        return @"Σ  {0:N2}";
                    }
                    else
                    {
                        return @"Σ  {0}";
                    }
                // Types without a mapping, such as None or Custom, get an empty format.
                default:
                    return string.Empty;
            }
        }
        #endregion

        //--------------------------------------------------
        // Name:    SortColumnIndex
        // Parm:    
        // Return:  
        // Desc:    重排表格列序
        //--------------------------------------------------
        private void SortColumnIndex()
        {
            //--- 重排表格列序（按照ShowIndex从小到大进行排序）
            PlugInConfig.SubGridView.Columns.Sort(
            (Column left, Column right) =>
            {
                // Compares numbers that FuncHelper.getNumber derives from ShowIndex, not the
                // strings themselves, so "10" sorts after "3" instead of before it.
                if (FuncHelper.getNumber(left.ShowIndex, 0) > FuncHelper.getNumber(right.ShowIndex, 0))
                    return 1;
                else if (FuncHelper.getNumber(left.ShowIndex, 0) < FuncHelper.getNumber(right.ShowIndex, 0))
                    return -1;
                else
                    return 0;
            });

            // Rewrites ShowIndex as a dense 0-based sequence after sorting. For example,
            // "3","7","7","10" become "0","1","2","3"; tied entries keep whatever order the sort
            // left them in.
            for (int i = 0; i < PlugInConfig.SubGridView.Columns.Count; i++)
            {
                PlugInConfig.SubGridView.Columns[i].ShowIndex = i.ToString();
            }
        }

        #region 创建下拉菜单
        /// <summary>
        /// Builds a new context menu and assigns it to the grid. The trade items are class fields,
        /// so each call adds another Click handler to them, and after a second call one click would
        /// run the handler twice.
        /// </summary>
        public void set_Menu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();

            ToolStripMenuItem miAlarmSetting = new ToolStripMenuItem();
            miAlarmSetting.Text = Resources.Menu_ThisAllData;
            miAlarmSetting.Click += new EventHandler(miThisAllData_Click);
            menu.Items.Add(miAlarmSetting);

            ToolStripSeparator menuLine1 = new ToolStripSeparator();
            menu.Items.Add(menuLine1);

            ToolStripMenuItem miAuto = new ToolStripMenuItem();
            miAuto.Text = Resources.Menu_Auto;
            miAuto.Click += new EventHandler(miAuto_Click);                              //自动调整列宽
            menu.Items.Add(miAuto);

            ToolStripMenuItem miStyle = new ToolStripMenuItem();
            miStyle.Text = Resources.Menu_Style;
            miStyle.Click += new EventHandler(miStyle_Click);                            //风格
            menu.Items.Add(miStyle);

            ToolStripMenuItem miColumnHeader = new ToolStripMenuItem();
            miColumnHeader.Text = Resources.Menu_ColumnHeader;
            miColumnHeader.Click += new EventHandler(miColumnHeader_Click);              //表头
            menu.Items.Add(miColumnHeader);

            ToolStripSeparator menuLine2 = new ToolStripSeparator();
            menu.Items.Add(menuLine2);

            ToolStripMenuItem miColumn = new ToolStripMenuItem();
            miColumn.Text = Resources.Menu_Column;
            miColumn.Click += new EventHandler(miColumn_Click);                          //列
            menu.Items.Add(miColumn);

            ToolStripMenuItem miAlarmSet = new ToolStripMenuItem();
            miAlarmSet.Text = Resources.Menu_Alarm;
            miAlarmSet.Click += new EventHandler(miAlarmSet_Click);                      //报警
            menu.Items.Add(miAlarmSet);

            ToolStripSeparator menuLine = new ToolStripSeparator();
            menu.Items.Add(menuLine);

            // "Close selected" is added only for Web logins, and stop-loss/take-profit only for
            // non-Web logins. Both use the visibility rule that follows.
            if (CallBack.GetMainAccountInfos().LoginProduct == (int)LoginProductEnum.Web)
            {
                miCloseSelected.Text = "平选中";
                miCloseSelected.Click += new EventHandler(miCloseSelected_Click);
                if (CallBack.GetMainAccountInfos().LoginProduct == (int)LoginProductEnum.InitiativeClose)
                    miCloseSelected.Visible = true;
                else
                    miCloseSelected.Visible = CallBack.RequestMonitorRight().ContainsKey(4) ? CallBack.RequestMonitorRight()[4] : CallBack.RequestClose();
                menu.Items.Add(miCloseSelected);
            }
            if (CallBack.GetMainAccountInfos().LoginProduct != (int)LoginProductEnum.Web)
            {
                miLossProfit.Text = "止损止盈设置";
                miLossProfit.Click += new EventHandler(miLossProfit_Click);
                if (CallBack.GetMainAccountInfos().LoginProduct == (int)LoginProductEnum.InitiativeClose)
                    miLossProfit.Visible = true;
                else
                    miLossProfit.Visible = CallBack.RequestMonitorRight().ContainsKey(4) ? CallBack.RequestMonitorRight()[4] : CallBack.RequestClose();
                menu.Items.Add(miLossProfit);
            }
            miCloseUser.Text = "清仓 [无]";
            miCloseUser.Click += new EventHandler(miCloseUser_Click);
           
            // Unlike the other trade items, "close by user" is hidden for InitiativeClose logins.
            if (CallBack.GetMainAccountInfos().LoginProduct == (int)LoginProductEnum.InitiativeClose)
                miCloseUser.Visible = false;
            else
                miCloseUser.Visible = CallBack.RequestMonitorRight().ContainsKey(4) ? CallBack.RequestMonitorRight()[4] : CallBack.RequestClose();
            menu.Items.Add(miCloseUser);

            miCloseAll.Text = "清仓 [全部]";
            miCloseAll.Click += new EventHandler(miCloseAll_Click);
      
            if (CallBack.GetMainAccountInfos().LoginProduct == (int)LoginProductEnum.InitiativeClose)
                miCloseAll.Visible = true;
            else
                miCloseAll.Visible = CallBack.RequestMonitorRight().ContainsKey(4) ? CallBack.RequestMonitorRight()[4] : CallBack.RequestClose();
            menu.Items.Add(miCloseAll);

            miBackHand.Text = "快速反手";
            miBackHand.Click += new EventHandler(miBackHand_Click);
           // Quick reverse is shown only for InitiativeClose logins whose tradeParam.RapidOpposite
           // is "0", so tradeParam must already be set when the menu is built.
           if (CallBack.GetMainAccountInfos().LoginProduct == (int)LoginProductEnum.InitiativeClose && tradeParam.RapidOpposite == "0")
                miBackHand.Visible = true;
            else
                miBackHand.Visible = false;
            menu.Items.Add(miBackHand);

            if (CallBack.GetMainAccountInfos().LoginProduct == (int)LoginProductEnum.InitiativeClose)
                menuLine3.Visible = true;
            else
                menuLine3.Visible = CallBack.RequestMonitorRight().ContainsKey(4) ? CallBack.RequestMonitorRight()[4] : CallBack.RequestClose();
            menu.Items.Add(menuLine3);
            ToolStripMenuItem miImportData = new ToolStripMenuItem();
            miImportData.Text = Resources.Menu_ImportData;
            miImportData.Click += new EventHandler(miImportData_Click);//导出数据
            menu.Items.Add(miImportData);


            // Replaces any menu assigned earlier.
            gridControl.ContextMenuStrip = menu;
        }

        #endregion

        #region 快速反手
        /// <summary>
        /// Reverses the focused position. It does nothing when the grid has no rows or no focused
        /// row. Cell values are read by field name, so the grid's columns must use these field
        /// names.
        /// </summary>
        private void miBackHand_Click(object sender, EventArgs e)
        {
            TradeParam tradeParam = null;
            if (gridView.RowCount < 1 || gridView.FocusedRowHandle < 0)
                return;
            string userID = gridView.GetFocusedRowCellValue("AccountID").ToString();
            string instrumentID = gridView.GetFocusedRowCellValue("InstrumentID").ToString();
            string direction = gridView.GetFocusedRowCellValue("Direction").ToString();
            string hedge = gridView.GetFocusedRowCellValue("HedgeFlag").ToString();
            string totalVolume = gridView.GetFocusedRowCellValue("TotalVolume").ToString();
            string rapidOppositeAffirm = "";
            string rapidOppositePriceType = "";
            // The lock target is the shared tradeParam object. The local copy only names it, and
            // both settings are copied out together under the lock.
            lock (tradeParam = this.tradeParam)
            {
                rapidOppositeAffirm = this.tradeParam.RapidOppositeAffirm;
                rapidOppositePriceType = this.tradeParam.RapidOppositePriceType;
            }
            // Asks for confirmation only while RapidOppositeAffirm is "0". The message shows the
            // opposite of the position's direction, and the price text comes from the price type,
            // "0" or any other value.
            if (rapidOppositeAffirm == "0")
            {
                string message = string.Format("快速反手  账户:{0}，合约:{1}，方向:{2}，投保:{3}，手数:{4}，价格:{5}",
                    userID, instrumentID, FuncHelper.get_BuyOrSell(direction == "Buy" ? "Sell" : "Buy"),
                    FuncHelper.get_HedgeFlag(hedge), totalVolume, rapidOppositePriceType == "0" ? "买卖对手价" : "涨跌停");
                MsgWindow msgWindow = new MsgWindow(message, "下单确认");
                if (msgWindow.ShowDialog() == DialogResult.Cancel)
                    return;
                // Ticking the dialog's "don't ask again" option sets RapidOppositeAffirm to "1",
                // saves tradeParam to the XML config file, and sends it with UpdateTradeParam.
                // After that, later reversals skip the prompt.
                if (msgWindow._NextTip)
                {
                    this.tradeParam.RapidOppositeAffirm = "1";
                    XmlHelper.XmlSerializeToFile(this.tradeParam, Resources.Config + "\\" + Resources.ConfigTradeParamFile + ".xml");
                    CallBack.RequestSubscriptionData(KNApiEnumMsgType.UpdateTradeParam, this.tradeParam, "null");
                }
            }
            // Hedge flags become CallBack codes: Speculation '1', Arbitrage '2', Hedge '3'. Any
            // other value keeps the default '1'.
            char chedge = '1';
            switch (hedge)
            {
                case "Speculation":
                    chedge = '1';
                    break;
                case "Arbitrage":
                    chedge = '2';
                    break;
                case "Hedge":
                    chedge = '3';
                    break;
            }
            // Runs on a background thread so the UI stays responsive, and the thread does not keep
            // the process alive. Both calls run in order on that thread, so the cancel is issued
            // before the reverse.
            new System.Threading.Thread(new System.Threading.ThreadStart(
                () =>
                {
                   // For a Buy position the cancel gets '1' and BackHand gets '0'; any other
                   // direction gets '0' and '1'. The stored price type is converted to an int for
                   // BackHand.
                   CallBack.CancelUserOrderByInstrument(userID, instrumentID, direction == "Buy" ? '1' : '0', "1");
                CallBack.BackHand(userID, instrumentID, direction == "Buy" ? '0' : '1',
                                      chedge, Convert.ToInt32(rapidOppositePriceType));
      
                })) { IsBackground = true }.Start();

        }
        #endregion
        #endregion
        /// <summary>
        /// Shows the number returned by CallBack.ReqPositionCount in a plain message box.
        /// </summary>
        private void mitest_Click(object sender, EventArgs e)
        {
            MessageBox.Show(CallBack.ReqPositionCount().ToString());
        }
    }

}
