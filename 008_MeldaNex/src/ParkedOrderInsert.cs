/*
 * Builds a parked-order dialog in code and turns its inputs into a ParkedOrder. The constructor
 * keeps the account, instrument, exchange, sequence number and host, then stacks one captioned row
 * per field through AddRow, AddCombo and AddNumber, each of which advances y. The trigger controls
 * are enabled only in condition mode. On OK the inputs are checked, pOrder is built from the combo
 * indexes and numeric values, and setting DialogResult closes the dialog; Cancel closes it with
 * pOrder left null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BralezaIPlugIn.IFactory;
using LorsaTra.Module.Config;

namespace MeldaNex
{
    /// <summary>
    /// 预埋单录入：由下单板带入合约、方向、开平、投保、价格和数量，补上触发条件后生成 pOrder（确定返回 OK）。
    /// 确定后交给预埋单插件：条件单在行情价格与条件价格的比较成立时发出，预埋单在交易所交易时发出。
    /// </summary>
    public class ParkedOrderInsert : Form
    {
        /// <summary>
        /// 确定后生成的预埋单
        /// </summary>
        public ParkedOrder pOrder;

        private readonly string investorID;
        private readonly string instrumentID;
        private readonly string exchangeID;
        private readonly int seqNo;
        private readonly IOrderPlateBack callBack;

        private ComboBox cbDirection;
        private ComboBox cbOffset;
        private ComboBox cbHedge;
        private ComboBox cbPriceType;
        private NumericUpDown nudPrice;
        private NumericUpDown nudOverPoint;
        private NumericUpDown nudVolume;
        private ComboBox cbCType;
        private ComboBox cbCPriceType;
        private ComboBox cbComparType;
        private NumericUpDown nudCPrice;
        private Button btnOK;
        private Button btnCancel;

        /// <param name="buyOrSell">0 买 1 卖</param>
        /// <param name="openClose">0 开 1 平 3 平今</param>
        /// <param name="hedge">1 投机 2 套利 3 套保</param>
        public ParkedOrderInsert(string investorID, string instrumentID, int buyOrSell, int openClose, int hedge, double price, int volume, double priceTick,
            int seqNo, string exchangeID, IOrderPlateBack callBack, double lastPrice, double bidPrice, double askPrice)
        {
            this.investorID = investorID;
            this.instrumentID = instrumentID;
            this.exchangeID = exchangeID;
            this.seqNo = seqNo;
            this.callBack = callBack;

            this.Text = "预埋单";
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, 440);

            int y = 12;
            AddRow("账号", new Label { Text = investorID, AutoSize = true }, ref y);
            AddRow("合约", new Label { Text = instrumentID + "  最新 " + lastPrice + "  买 " + bidPrice + "  卖 " + askPrice, AutoSize = true }, ref y);
            cbDirection = AddCombo("买卖", new[] { "买", "卖" }, buyOrSell, ref y);
            // Close today (3) is the third entry; values outside the list fall back to the first
            // entry in AddCombo.
            cbOffset = AddCombo("开平", new[] { "开仓", "平仓", "平今" }, openClose == 3 ? 2 : openClose, ref y);
            // Hedge 1 to 3 maps to index 0 to 2; a hedge of 0 gives -1 and falls back to
            // speculation.
            cbHedge = AddCombo("投保", new[] { "投机", "套利", "套保" }, hedge - 1, ref y);
            cbPriceType = AddCombo("价格类型", new[] { "限价", "市价" }, 0, ref y);
            // The price steps by the tick and shows as many decimals as the tick has.
            nudPrice = AddNumber("价格", priceTick, price, ref y);
            nudOverPoint = AddNumber("超价跳点", 1, 0, ref y);
            nudVolume = AddNumber("数量", 1, volume, ref y);
            nudVolume.DecimalPlaces = 0;
            nudOverPoint.DecimalPlaces = 0;
            cbCType = AddCombo("触发方式", new[] { "交易时发出", "条件触发" }, 0, ref y);
            cbCPriceType = AddCombo("条件价格", new[] { "报单价格", "逐笔行情" }, 0, ref y);
            cbComparType = AddCombo("比较", new[] { "<=", "=", ">=" }, 2, ref y);
            nudCPrice = AddNumber("触发价", priceTick, lastPrice, ref y);
            cbCType.SelectedIndexChanged += delegate(object sender, EventArgs e) { SetConditionEnabled(); };
            // Run once so that the initial mode, send when trading, starts with the condition
            // controls disabled.
            SetConditionEnabled();

            btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            // The buttons sit under the last row. With 13 rows, y is 12 + 13 × 29 = 389, so the
            // buttons are placed at 397 and the final ClientSize is 360 × 437.
            btnOK.Location = new Point(182, y + 8);
            btnOK.Size = new Size(80, 28);
            btnOK.Click += new EventHandler(btnOK_Click);

            btnCancel = new Button();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            // Cancel closes the dialog through its DialogResult without touching pOrder.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(268, y + 8);
            btnCancel.Size = new Size(80, 28);

            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            // Enter runs the OK checks and Esc cancels.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            // Replaces the provisional height of 440 so the dialog fits the rows actually added.
            this.ClientSize = new Size(360, y + 48);
        }

        private void AddRow(string caption, Control control, ref int y)
        {
            Label label = new Label { Text = caption, AutoSize = true, Location = new Point(12, y + 3) };
            control.Location = new Point(88, y);
            // Labels keep their own size; input controls get a fixed size of 260 × 23.
            if (!(control is Label))
            {
                control.Size = new Size(260, 23);
            }
            this.Controls.Add(label);
            this.Controls.Add(control);
            y += 29;
        }

        private ComboBox AddCombo(string caption, string[] items, int index, ref int y)
        {
            ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            cb.Items.AddRange(items);
            // An out-of-range index selects the first item instead of throwing.
            cb.SelectedIndex = index >= 0 && index < items.Length ? index : 0;
            AddRow(caption, cb, ref y);
            return cb;
        }

        private NumericUpDown AddNumber(string caption, double increment, double value, ref int y)
        {
            NumericUpDown nud = new NumericUpDown { Maximum = 100000000, Minimum = 0 };
            // A tick of zero or less falls back to a step of 1.
            decimal inc = Convert.ToDecimal(increment > 0 ? increment : 1);
            nud.Increment = inc;
            string text = inc.ToString();
            // The decimals follow the step's text: 0.2 gives 1, 0.005 gives 3, and 1 gives 0.
            nud.DecimalPlaces = text.IndexOf('.') == -1 ? 0 : text.Length - text.IndexOf('.') - 1;
            // The start value is clamped to 0..100000000, so a negative price shows as 0.
            nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, Convert.ToDecimal(value)));
            AddRow(caption, nud, ref y);
            return nud;
        }

        private void SetConditionEnabled()
        {
            // Index 1 is the condition trigger; index 0 sends when the exchange trades.
            bool condition = cbCType.SelectedIndex == 1;
            cbCPriceType.Enabled = condition;
            cbComparType.Enabled = condition;
            nudCPrice.Enabled = condition;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (nudVolume.Value <= 0)
            {
                MessageBox.Show("手数必须大于0！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only limit orders are checked against the host's PriceIsRight; the price field is
            // not checked for a market order.
            if (cbPriceType.SelectedIndex == 0 && !callBack.PriceIsRight(instrumentID, Convert.ToDouble(nudPrice.Value)))
            {
                MessageBox.Show("价格超出涨跌停！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Times come from the exchange clock: PO_CTime holds the time and PO_Time the date.
            DateTime now = callBack.GetExchangeTime();
            // Indexes map to the codes read by Cus_ParkedOrder: direction 0 buy, 1 sell; offset 0
            // open, 1 close, 2 close today (sent as "3"); hedge is index + 1; price type 0 limit,
            // 1 market; CPriceType is index + 1 (1 order price, 2 last price); comparison 0 <=, 1
            // =, 2 >=. PO_CContinuous 1 makes one matching quote enough, and PO_Status 0 marks the
            // order as not yet triggered.
            pOrder = new ParkedOrder()
            {
                PO_ID = seqNo,
                PO_UserID = investorID,
                PO_Instrument = instrumentID,
                PO_Exchange = exchangeID,
                PO_CTime = now.ToString("HH:mm:ss"),
                PO_Time = now.ToString("yyyy-MM-dd"),
                PO_Direction = cbDirection.SelectedIndex,
                PO_OffSet = cbOffset.SelectedIndex,
                PO_Hedge = cbHedge.SelectedIndex + 1,
                PO_PriceType = cbPriceType.SelectedIndex,
                PO_Price = Convert.ToDouble(nudPrice.Value),
                PO_OverPoint = Convert.ToInt32(nudOverPoint.Value),
                PO_Volume = Convert.ToInt32(nudVolume.Value),
                PO_CType = cbCType.SelectedIndex,
                PO_CPriceType = cbCPriceType.SelectedIndex + 1,
                PO_CComparType = cbComparType.SelectedIndex,
                PO_CPrice = Convert.ToDouble(nudCPrice.Value),
                PO_CContinuous = 1,
                PO_Status = 0
            };
            // Set only after both checks pass, so a rejected entry keeps the dialog open.
            this.DialogResult = DialogResult.OK;
        }
    }
}
