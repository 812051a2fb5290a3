/*
 * A searchable drop-down made of a DevExpress combo box for typing and a TreeView that is moved
 * onto the host Form and shown beneath the box as a filtered list of DataSource entries. Each text
 * change recomputes Value from the typed text and rebinds the list through DataBind. Up and Down
 * move a wrapping selection, and Return or a mouse click writes the chosen node's key into Value
 * and raises ValueChangeDelegate. The selected row is marked by setting node colors by hand;
 * AfterSelect clears the other nodes and DrawNode paints the marked one. The Load handler must
 * find the host Form before ExpandTv(true) runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using System.Data;
using DevExpress.XtraEditors;

namespace LorsaTra.UserControls
{
    public partial class CusFilterCombox : UserControl
    {
        /// <summary>
        /// Maps each key to its display value; list nodes carry the key in Tag.
        /// </summary>
        public Dictionary<string, string> DataSource = new Dictionary<string, string>();
        public ValueChangedelegate ValueChangeDelegate;
        /// <summary>
        /// Holds the key of the current choice, or "" when the text matches no key or value.
        /// </summary>
        public string Value = "";
        /// <summary>
        /// True while the list is shown; KeyDown and ButtonClick use it to choose between opening
        /// and committing or closing.
        /// </summary>
        private bool isExpand = false;
        /// <summary>
        /// The ancestor Form that hosts the list; it is null until the Load handler runs.
        /// </summary>
        private Form form;
        /// <summary>
        /// Format for a row: {0} is the key padded to 15 characters and {1} is the value. The
        /// default shows only the key.
        /// </summary>
        private string _formatDisplayText = "[{0}]";
        [Browsable(true)]
        [Category("Layout")]
        [Description("DisplayText")]
        public string FormatDisplayText
        {
            set
            {
                _formatDisplayText = value;
            }
            get
            {
                return _formatDisplayText;
            }
        }
        /// <summary>
        /// Sets the list height at 20 pixels per item, whatever the number of rows; 0 gives a
        /// height of 0 and a hidden list.
        /// </summary>
        public int maxItem = 10;

        /// <summary>
        /// Takes no arguments; handlers read Value after the call.
        /// </summary>
        public delegate void ValueChangedelegate();

        public CusFilterCombox()
        {
            InitializeComponent();
        }

        private void FilterCombox_Load(object sender, EventArgs e)
        {
            // The list is later placed in Form coordinates, so the Form is found before any
            // expansion.
            GetForm(this.Parent, ref form);
            tvSoruce.Location = form.PointToClient(this.PointToScreen(new Point(0, 24)));
            tvSoruce.Width = this.Width;
            
        }

        public void SetValue(string _value, string _key,bool isshow=true)
        {
            // Both empty clears the choice. With isshow false the TextChanged handler is detached,
            // so clearing the text does not run DataBind("") and pop up the full list.
            if (_value == "" && _key == "")
            {
                if (!isshow)
                {
                    this.cbBox.TextChanged -= new System.EventHandler(this.cbBox_TextChanged);
                }
               this.cbBox.Text = "";
                if (!isshow)
                {
                    this.cbBox.TextChanged += new System.EventHandler(this.cbBox_TextChanged);
                }
                Value = "";
            }
            else
            {
                // Setting the text fires TextChanged, which resets Value and opens the list. Value
                // is assigned after this line and ExpandTv(false) then hides the list. Example:
                // with format "{0} {1}", key "A01" shows as "A01" followed by 12 pad spaces, a
                // space and the value.
                this.cbBox.Text = string.Format(FormatDisplayText, _value.PadRight(15, ' '), _key).Trim();
                Value = _value;
            }
            ExpandTv(false);
        }

        public void DataBind(string _filter)
        {
            tvSoruce.BeginUpdate();
            tvSoruce.Nodes.Clear();
            Dictionary<string, string> _source = new Dictionary<string, string>();
            if (_filter != "" )
            {
                // A key or value matches if it contains the filter as typed, or if its
                // ChineseToSpell.Convert form, lower-cased, contains it; the filter itself is not
                // lowered.
                _source = DataSource.Where(model => model.Key.Contains(_filter) || model.Value.Contains(_filter) || ChineseToSpell.Convert(model.Key).ToLower().Contains(_filter) || ChineseToSpell.Convert(model.Value).ToLower().Contains(_filter)).ToDictionary(i => i.Key, i => i.Value);
            }
            else
            {
                _source = DataSource;
            }
            foreach (string var in _source.Keys)
            {
                TreeNode tn = new TreeNode();
                // Same text layout as SetValue, so a committed row reads the same as one set in
                // code.
                tn.Text = string.Format(FormatDisplayText, var.PadRight(15, ' '), _source[var] == "" ? "" : _source[var]).Trim();
                tn.Tag = var;
                tvSoruce.Nodes.Add(tn);    
            }
            try
            {
                tvSoruce.Height = maxItem * 20;
                if (tvSoruce.Height != 0)
                {
                    ExpandTv(true);
                }
                else
                {
                    ExpandTv(false);
                }
                
                if (tvSoruce.Nodes.Count > 0)
                {
                    // The first row is preselected and colored so Return works at once after
                    // typing.
                    tvSoruce.SelectedNode = tvSoruce.Nodes[0];
                    tvSoruce.SelectedNode.ForeColor = Color.White;
                    tvSoruce.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
                }
            }
            finally
            {
                tvSoruce.EndUpdate();
            }
        }


        private void cbBox_TextChanged(object sender, EventArgs e)
        {
            if (this.cbBox.Text.Trim() == "")
            {
                Value = "";
            }
            else if (DataSource.Keys.Contains(this.cbBox.Text))
            {
                Value = this.cbBox.Text;
            }
            else if (DataSource.Values.Contains(this.cbBox.Text))
            {
                Value =DataSource.Where(i=>i.Value==this.cbBox.Text).ToDictionary(i => i.Key, i => i.Value).Keys.ElementAt(0);
            }
            else
            {
                Value = "";
            }

            DataBind(this.cbBox.Text);
        }

        private void cbBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Captured before the key may open the list, so a Return that opens the list does not
            // also commit a row.
            bool wasExpand = isExpand;
            // End is excluded because a commit sends {End} below, and that key would otherwise
            // reopen the list.
            if (!isExpand && e.KeyCode != Keys.End)
            {
                DataBind("");
                if (Value !="")
                {
                    foreach (TreeNode tn in tvSoruce.Nodes)
                    {
                        if (tn.Tag.ToString()!="" && tn.Tag.ToString() == Value)
                        {
                            tvSoruce.SelectedNode = tn;
                        }
                    }
                }
            }
            if (e.KeyCode == Keys.Down && tvSoruce.Nodes.Count > 0)
            {
                
                if (tvSoruce.SelectedNode != null)
                {
                    // The selection wraps around: with 5 rows, Down at index 4 goes to 0 and Up at
                    // 0 goes to 4.
                    if (tvSoruce.SelectedNode.Index +1 >= tvSoruce.Nodes.Count)
                    {
                        tvSoruce.SelectedNode = tvSoruce.Nodes[0];
                    }
                    else
                    {
                        tvSoruce.SelectedNode = tvSoruce.Nodes[tvSoruce.SelectedNode.Index + 1];
                    }
                }
                else
                {
                    tvSoruce.SelectedNode = tvSoruce.Nodes[0];
                }
            }
            else if (e.KeyCode == Keys.Up && tvSoruce.Nodes.Count > 0)
            {
                if (tvSoruce.SelectedNode != null)
                {
                    if (tvSoruce.SelectedNode.Index == 0)
                    {
                        tvSoruce.SelectedNode = tvSoruce.Nodes[tvSoruce.Nodes.Count - 1];
                    }
                    else
                    {
                        tvSoruce.SelectedNode = tvSoruce.Nodes[tvSoruce.SelectedNode.Index - 1];
                    }
                }
                else
                {
                    tvSoruce.SelectedNode = tvSoruce.Nodes[tvSoruce.Nodes.Count - 1];
                }
            }

            // AfterSelect has already cleared the other rows; only the new selection gets the
            // blue.
            if (tvSoruce.SelectedNode != null)
            {

                tvSoruce.SelectedNode.ForeColor = Color.White;
                tvSoruce.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);

            }


            if (e.KeyCode == Keys.Return)
            {
                if (tvSoruce.SelectedNode != null && wasExpand)
                {
                    // The handler is detached so the display text does not refilter the list or
                    // reset Value before the key is stored.
                    this.cbBox.TextChanged -= new System.EventHandler(this.cbBox_TextChanged);
                    this.cbBox.Text = tvSoruce.SelectedNode.Text;
                    this.cbBox.TextChanged += new System.EventHandler(this.cbBox_TextChanged);
                    Value = tvSoruce.SelectedNode.Tag.ToString();

                    if (ValueChangeDelegate != null)
                    {
                        ValueChangeDelegate();
                    }
                    // Moves the caret to the end of the committed text.
                    System.Windows.Forms.SendKeys.Send("{End}");


                    ExpandTv(false);
                }
            }


        }

        private void tvSoruce_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only clears the other rows; each caller colors the new selection after setting
            // SelectedNode.
            foreach (TreeNode tn in tvSoruce.Nodes)
            {
                if (tn != tvSoruce.SelectedNode)
                {
                    tn.BackColor = Color.Empty;
                    tn.ForeColor = Color.Black;
                }
            }
        }

        private void tvSoruce_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The handler stays attached here, so TextChanged recomputes Value and reopens the
            // list. The next lines then overwrite Value with the clicked key and close the list.
            this.cbBox.Text = e.Node.Text;
            Value = e.Node.Tag.ToString();
            if (ValueChangeDelegate != null)
            {
                ValueChangeDelegate();
            }
            ExpandTv(false);
        }

        private void cbBox_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The button toggles the list: a second click closes it.
            if (isExpand)
            {
                this.ExpandTv(false);
                return;
            }

            this.DataBind("");
            foreach (TreeNode tn in tvSoruce.Nodes)
            {
                if (tn.Tag.ToString() != "" && tn.Tag.ToString() == Value)
                {
                    // DataBind has already marked row 0; selecting the row that holds Value makes
                    // AfterSelect clear that mark.
                    tvSoruce.SelectedNode = tn;
                }
            }
            if (tvSoruce.SelectedNode != null)
            {

                tvSoruce.SelectedNode.ForeColor = Color.White;
                tvSoruce.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);

            }

        }

        /// <summary>
        /// Walks up Parent recursively until it reaches a Form; the control must sit inside a Form
        /// for the walk to end.
        /// </summary>
        public void GetForm(object _obj,ref Form _form)
        {
            if (_obj is Form)
            {
                _form =_obj as Form;
                return;
            }
            Control control = _obj as Control;
            GetForm(control.Parent, ref _form);
        }

        private void CusFilterCombox_Leave(object sender, EventArgs e)
        {
            // The list lives on the Form and not inside this control, so moving focus into it
            // raises Leave here. The list is hidden only when none of the three parts has focus.
            if (!this.Focused && !this.cbBox.Focused && !tvSoruce.Focused)
            {
                ExpandTv(false);
            }
        }

        private void tvSoruce_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Mono paints no node background in a tree without the focus (the typing stays in
            // cbBox), so the marked node's blue is painted here and its text drawn as usual.
            if (!e.Node.BackColor.IsEmpty)
            {
                using (SolidBrush brush = new SolidBrush(e.Node.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
            }
            // The default text drawing still runs over the painted background.
            e.DrawDefault = true;
        }

        private void tvSoruce_Leave(object sender, EventArgs e)
        {
            // Same focus check as the control's own Leave, for when focus leaves the list.
            if (!this.Focused && !this.cbBox.Focused && !tvSoruce.Focused)
            {
                ExpandTv(false);
            }
        }


        /// <summary>
        /// 计算字符长度  中文算2个
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int GetLength(string str)
        {
            // Each character above code 128 counts twice; "ab中" has 3 characters and gives 4.
            if( (str == null) || (str.Length == 0))
                return    0;   
            int max=str.Length;
            int result=max;
            for(int i=0;i<max;i++)
                if(str[i]>128)result++; //判断是否是汉字
            return   result; 
        }

        public void ExpandTv(bool arg)
        {
            tvSoruce.BeginUpdate();
            if (arg)
            {
                // The position is recomputed on each opening, so the list follows the box if it
                // has moved.
                Point pos = form.PointToClient(this.PointToScreen(new Point(0, 24)));
                tvSoruce.Location = pos;
                if (!form.Controls.Contains(tvSoruce))
                {
                    // Adding the list to the Form takes it out of this control, so it can overlap
                    // siblings past the control's 25-pixel height.
                    form.Controls.Add(tvSoruce);
                }

                tvSoruce.BringToFront();
                isExpand = true;
                tvSoruce.Visible = true;
            }
            else
            {
                tvSoruce.Visible = false;
                // A height of 0 keeps DataBind's check on Height meaningful; DataBind sets the
                // height again before it shows the list.
                tvSoruce.Height = 0;
                isExpand = false;
            }
            tvSoruce.EndUpdate();
        } 

        
    }
}
