/*
 * Lets the user pick an instrument code, first by product and then from that product's
 * instruments. On load it groups the instrument dictionary into one entry per non-option product
 * and lays out one button per product. A product button switches to a list of that product's
 * instruments. A click or Enter on a list item writes its code into the supplied text box and
 * closes the control. Closing hides this control, removes it from the plate and clears
 * plate.orderPlate, and Escape does the same without writing. The host plate forwards mouse-wheel
 * moves and arrow or Enter keys through ProductMouseWheel and KeyDown_Wb.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorsaTra;
using BralezaIPlugIn;
using LorsaTra.Trade;
using MeldaNex.Properties;

namespace MeldaNex
{
    public partial class Cus_OrderPlate : UserControl
    {
        /// <summary>
        /// 合约
        /// </summary>
        Dictionary<String, CThostFtdcInstrumentField> instruments = null;
        /// <summary>
        /// Receives the chosen instrument code, and gets focus and a full selection back whenever
        /// this control closes.
        /// </summary>
        TextBox txtInstrument = null;
        
        /// <summary>
        /// Maps ProductID to a short display name built in Cus_OrderPlate_Load; keys stay unique
        /// because of the ContainsKey check there.
        /// </summary>
        Dictionary<string, string> products = new Dictionary<string, string>();

        /// <summary>
        /// Host control: closing removes this control from its Controls and sets its orderPlate
        /// field to null.
        /// </summary>
        Cus_InstrumentPlate plate;

        public Cus_OrderPlate(Dictionary<String, CThostFtdcInstrumentField> _instruments, TextBox tb, Cus_InstrumentPlate _plate)
        {
            instruments = _instruments;
            txtInstrument = tb;

            plate = _plate;

            InitializeComponent();
        }

        private void Cus_OrderPlate_Load(object sender, EventArgs e)
        {
            // Only the first non-option instrument seen for each product sets that product's name.
            foreach (CThostFtdcInstrumentField item in instruments.Values)
            {
                
                if (item.ProductClass != TThostFtdcProductClassType.Option
                    && !products.ContainsKey(item.ProductID))
                {
                    // The product code is stripped from the instrument code to leave a suffix, and
                    // that suffix is stripped from the instrument name. For example, "rb2405" with
                    // ProductID "rb" leaves "2405", so "Rebar2405" becomes "Rebar". If the code
                    // lacks the product ID, the suffix stays empty and the full name is kept.
                    string productId = string.Empty;
                    if (item.InstrumentID.Contains(item.ProductID))
                    {
                        productId = item.InstrumentID.Replace(item.ProductID, "");
                    }

                    string productName = item.InstrumentName;
                    if (item.InstrumentName.Contains(productId)
                        && productId != string.Empty)
                    {
                        productName = item.InstrumentName.Replace(productId, "");
                    }

                    products.Add(item.ProductID, productName);
                }
            }

            LoadProduct();
        }

        private void LoadProduct()
        {
            // Keys and Values of one unchanged Dictionary enumerate in the same order, so
            // ElementAt(i) on each pairs a button's text with its Tag.
            for (int i = 0; i < products.Count; i++)
            {
                Button btn = new Button();
                btn.BackgroundImage = Image.FromFile(Resources.Btn_BackImg);
                btn.Size = new Size(50, 32);
                // Three-column grid with a 54-pixel column step and a 32-pixel row step; for
                // example, i = 4 gives column 1 and row 1, so x = 56 and y = 37.
                btn.Location = new Point((i % 3) * 54 + 2, 5 + (i / 3) * 32);

                string strBtnText = products.Values.ElementAt(i);
                // Any name of three or more characters is cut to its first three characters.
                if (strBtnText.Length > 2)
                {
                    strBtnText = strBtnText.Substring(0, 3);
                }
                // btn_Click reads the ProductID back from Tag.
                btn.Tag = products.Keys.ElementAt(i);
                btn.Font = FuncHelper.getFont("Microsoft YaHei UI", "8", "8", "False", "False", "False", "False");
                btn.TextAlign = ContentAlignment.MiddleCenter;
                btn.Margin = new Padding(0, 0, 0, 0);
                btn.Text = strBtnText;
                btn.Click += new EventHandler(btn_Click);
                btn.KeyDown += new KeyEventHandler(Cus_OrderPlate_KeyDown);
                
                this.pnlProductContent.Controls.Add(btn);
            }

            // Height grows with the number of full rows; for example, 7 products give 2 * 32 + 43
            // = 107. Content taller than pnlProduct makes that AutoScroll panel scrollable.
            this.pnlProductContent.Size = new Size(pnlProductContent.Size.Width, (products.Count / 3) * 32 + 43);
        }

        /// <summary>
        /// Lists the instruments whose ProductID matches exactly. Items are copied into listData
        /// objects so the list box can bind to its Display and Value properties by name.
        /// </summary>
        public void LoadInstrumentByProductID(String productId)
        {
            var list = from i in instruments.Values
                       where i.ProductID == productId
                       select new
                       {
                           Display = i.InstrumentID + "(" + i.InstrumentName + ")",
                           Value = i.InstrumentID
                       };

            
            List<listData> myList = new List<listData>();
            foreach (var item in list)
            {
                myList.Add(new listData() { Display = item.Display, Value = item.Value });
            }
            lbInstrument.DisplayMember = "Display";
            lbInstrument.ValueMember = "Value";
            lbInstrument.DataSource = myList; 
        }

        /// <summary>
        /// Case-insensitive substring match on the instrument code; an empty string matches every
        /// instrument.
        /// </summary>
        public void LoadInstrumentByInstrumentID(String instrumentId)
        {
            var list = from i in instruments.Values
                       where i.InstrumentID.ToUpper().Contains(instrumentId.ToUpper())
                       select new
                       {
                           Display = i.InstrumentID + "(" + i.InstrumentName + ")",
                           Value = i.InstrumentID
                       };

            List<listData> myList = new List<listData>();
            foreach (var item in list)
            {
                myList.Add(new listData() { Display = item.Display, Value = item.Value });
            }
            lbInstrument.DisplayMember = "Display";
            lbInstrument.ValueMember = "Value";
            lbInstrument.DataSource = myList;
        }

        void btn_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            LoadInstrumentByProductID(btn.Tag.ToString());
            // Product buttons and the instrument list share one spot, so only one panel is shown
            // at a time.
            SetShowPanel(false);
            lbInstrument.Focus();
        }

        public void SetShowPanel(bool showProduct)
        {
            pnlProduct.Visible = showProduct;
            pnlInstrument.Visible = !showProduct;
        }

        private void lbInstrument_Click(object sender, EventArgs e)
        {
            // A click that leaves nothing selected does nothing.
            if (lbInstrument.SelectedItems.Count > 0)
            {
                txtInstrument.Text = lbInstrument.SelectedValue.ToString();
                this.Visible = false;
                plate.Controls.Remove(this);
                plate.orderPlate = null;
                txtInstrument.Focus();
                txtInstrument.SelectAll();
            }
        }

        /// <summary>
        /// A negative delta scrolls the product panel down 30 pixels, and any other delta scrolls
        /// it up 30. Either way the value is clamped to the scrollbar's Minimum and Maximum.
        /// Nothing happens while the instrument list is showing.
        /// </summary>
        public void ProductMouseWheel(int datal)
        {
            if (!pnlProduct.Visible)
            {
                return;
            }
            if (datal < 0)
            {
                int val = pnlProduct.VerticalScroll.Value + 30;
                if (val < pnlProduct.VerticalScroll.Maximum)
                {
                    pnlProduct.VerticalScroll.Value = val;
                }
                else
                {
                    pnlProduct.VerticalScroll.Value = pnlProduct.VerticalScroll.Maximum;
                }
            }
            else
            {
                int val = pnlProduct.VerticalScroll.Value - 30;
                if (val > pnlProduct.VerticalScroll.Minimum)
                {
                    pnlProduct.VerticalScroll.Value = val;
                }
                else
                {
                    pnlProduct.VerticalScroll.Value = pnlProduct.VerticalScroll.Minimum;
                }
            }
        }

        /// <summary>
        /// While products show, Up or Down only moves focus to the first product button. While the
        /// list shows, Up and Down wrap: Up at index 0 jumps to the last item and Down on the last
        /// item jumps to 0. Exceptions are written to the console and not rethrown.
        /// </summary>
        public void KeyDown_Wb(Keys key)
        {
            try
            {
                if (pnlProduct.Visible)
                {
                    if ((key == Keys.Up || key == Keys.Down)
                        && this.pnlProductContent.Controls.Count > 0)
                        this.pnlProductContent.Controls[0].Focus();
                    
                }
                else
                {
                    if (key == Keys.Up)
                    {
                        if (lbInstrument.SelectedIndex == 0)
                        {
                            lbInstrument.SelectedIndex = lbInstrument.Items.Count - 1;
                        }
                        else
                        {
                            lbInstrument.SelectedIndex = lbInstrument.SelectedIndex - 1;
                        }
                    }
                    else if (key == Keys.Down)
                    {
                        if (lbInstrument.SelectedIndex == lbInstrument.Items.Count - 1)
                        {
                            lbInstrument.SelectedIndex = 0;
                        }
                        else
                        {
                            lbInstrument.SelectedIndex = lbInstrument.SelectedIndex + 1;
                        }
                    }
                    else if (key == Keys.Enter)
                    {
                        // 触发 lbInstrument的事件
                        lbInstrument_KeyDown(lbInstrument, new KeyEventArgs(Keys.Enter));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void lbInstrument_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 13 is Enter; it behaves like a click on the selected item.
            if (e.KeyValue == 13)
            {
                if (lbInstrument.SelectedItems.Count > 0)
                {
                    txtInstrument.Text = lbInstrument.SelectedValue.ToString();
                    this.Visible = false;
                    plate.Controls.Remove(this);
                    txtInstrument.Focus();
                    txtInstrument.SelectAll();
                    plate.orderPlate = null;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Visible = false;
                plate.Controls.Remove(this);
                plate.orderPlate = null;
                txtInstrument.Focus();
                txtInstrument.SelectAll();
            }
        }

        /// <summary>
        /// Handles Escape on the control itself and on every product button, since LoadProduct
        /// wires each button to this handler.
        /// </summary>
        private void Cus_OrderPlate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Visible = false;
                plate.Controls.Remove(this);
                plate.orderPlate = null;
                txtInstrument.Focus();
                txtInstrument.SelectAll();
            }
        }
    }

    /// <summary>
    /// Display is the text the list shows and Value is returned as SelectedValue; both start as
    /// empty strings.
    /// </summary>
    public class listData
    {
        private string display = "";
        private string value = "";
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
        public string Display
        {
            get { return this.display; }
            set { this.display = value; }
        }
    }
}
