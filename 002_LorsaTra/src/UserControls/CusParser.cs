/*
 * Builds a formula from button clicks. Digits and a picked variable collect in lblValue as the
 * current operand. Operators, brackets and functions move that operand into lblFormula, which
 * holds the growing expression text. The _wait field makes xⁿ and y√x two-step: the operand is
 * moved first, and the next digit pressed becomes the exponent or root degree. Most other inputs
 * are ignored until that digit arrives or C resets the state. LoadUsable must run before OK,
 * because OK swaps each variable in the formula for its mapped text from _usable and checks a copy
 * with 1 in place of each variable through MathParser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MathParser;

namespace LorsaTra.UserControls
{
    public partial class CusParser : UserControl
    {
        /// <summary>
        /// Set by OK to the formula text with every variable replaced by its mapping; it holds the
        /// display text until that replacement runs.
        /// </summary>
        public string _formula = string.Empty;
        /// <summary>
        /// Maps each variable name shown in lbcUsable to the text that OK puts in its place.
        /// </summary>
        public Dictionary<string, string> _usable = new Dictionary<string, string>();
        /// <summary>
        /// Characters that BaseOperator treats as a trailing operator, so that a second operator
        /// press replaces the last one instead of stacking. Brackets are not in this set.
        /// </summary>
        public char[] baseChar = new char[] { '+', '-', '*', '/' };
        /// <summary>
        /// Null means normal entry. Square and Sqrt mean lblFormula already ends with a base and is
        /// waiting for one digit from NumOperator.
        /// </summary>
        private WaitWay _wait = WaitWay.Null;

        private enum WaitWay
        {
            Sqrt,
            Square,
            Mod,
            Null
        }

        public CusParser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载可用变量
        /// </summary>
        public void LoadUsable(Dictionary<string, string> usable)
        {
            // The reference replaces the previous map, but the list items are not cleared, so a
            // second call appends its keys after the earlier ones.
            _usable = usable;
            foreach (string str in usable.Keys)
            {
                lbcUsable.Items.Add(str);
            }
        }

        private void lbcUsable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lbcUsable.SelectedItems.Count > 0)
            {
                // The variable name becomes the whole operand and overwrites any digits typed so
                // far. NumOperator and btnBack then treat an operand ending in "]" as one unit.
                lblValue.Text = lbcUsable.SelectedItems[0].ToString();
                lblValue.Tag = lbcUsable.SelectedItems[0].ToString();
            }
        }

        private void btnL_Click(object sender, EventArgs e)
        {
            // An open bracket would land between a base and its pending exponent, so it is refused
            // while waiting.
            if (_wait != WaitWay.Null) return;

            lblFormula.Text += "(";
        }

        private void btnR_Click(object sender, EventArgs e)
        {
            // Appends ")" only when it has a "(" to close, which keeps the counts balanced for
            // FindRelativeBracket. Going through BaseOperator flushes the current operand into the
            // formula first.
            int countL = lblFormula.Text.Count(i => i == '(');
            int countR = lblFormula.Text.Count(i => i == ')');
            if (countL > countR)
            {
                BaseOperator(")");
            }
        }

        private void btnC_Click(object sender, EventArgs e)
        {
            lblFormula.Text = string.Empty;
            lblValue.Text = string.Empty;
            // C is the only handler here that leaves the waiting state without supplying a digit.
            // CE clears only the operand.
            _wait = WaitWay.Null;
        }

        private void btnAS_Click(object sender, EventArgs e)
        {
            if (_wait != WaitWay.Null) return;

            //取反
            if (lblValue.Text.Length > 0)
            {
                // Toggles a "(-" wrapper. Example: "5" becomes "(-5)"; then "(-5)" has length 4,
                // starts with "(-", and Substring(2, 4 - 3) gives back "5".
                if (lblValue.Text.Length > 2)
                {
                    if (lblValue.Text.Substring(0, 2) == "(-")
                    {
                        lblValue.Text = lblValue.Text.Substring(2, lblValue.Text.Length - 3);
                        return;
                    }
                    else
                    {
                        lblValue.Text = "(-" + lblValue.Text + ")";
                    }
                }
                else
                {
                    // Operands of one or two characters cannot already carry the four-character
                    // wrapper, so they are always wrapped.
                    lblValue.Text = "(-" + lblValue.Text + ")";
                }
            }
        }

        private void btnkg_Click(object sender, EventArgs e)
        {
            DirectOperation("sqr", false);
            lblValue.Tag = "sqr";
        }

        private void btnpf_Click(object sender, EventArgs e)
        {
            DirectOperation("^2", true);
            lblValue.Tag = "^2";
        }

        private void btnjx_Click(object sender, EventArgs e)
        {
            DirectOperation("fact", false);
            lblValue.Tag = "fact";
        }

        private void btn7_Click(object sender, EventArgs e)
        {
            NumOperator("7");
        }

        private void btn8_Click(object sender, EventArgs e)
        {
            NumOperator("8");
        }

        private void btn9_Click(object sender, EventArgs e)
        {
            NumOperator("9");
        }

        private void btnChu_Click(object sender, EventArgs e)
        {
            BaseOperator("/");
        }

        private void btnbfh_Click(object sender, EventArgs e)
        {

        }

        private void btnzdpf_Click(object sender, EventArgs e)
        {
            // With an empty operand nothing happens, and _wait stays Null. Otherwise the base
            // moves into the formula now. Example: operand "2", then xⁿ, then 3, gives "2^3"
            // through NumOperator.
            if (lblValue.Text.Length > 0)
            {
                lblFormula.Text += lblValue.Text;
                lblValue.Tag = "^n";
                lblValue.Text = "";
                _wait = WaitWay.Square;
            }
        }

        private void btnzdkg_Click(object sender, EventArgs e)
        {
            if (lblValue.Text.Length > 0)
            {
                // Same two-step flow as xⁿ, except NumOperator writes the digit as a fractional
                // power: operand "8", then y√x, then 3, gives "8^(1/3)".
                lblFormula.Text += lblValue.Text;
                lblValue.Tag = "^(1/n)";
                lblValue.Text = "";
                _wait = WaitWay.Sqrt;
            }
        }

        private void btn4_Click(object sender, EventArgs e)
        {
            NumOperator("4");
        }

        private void btn5_Click(object sender, EventArgs e)
        {
            NumOperator("5");
        }

        private void btn6_Click(object sender, EventArgs e)
        {
            NumOperator("6");
        }

        private void btnx_Click(object sender, EventArgs e)
        {
            BaseOperator("*");
        }

        private void btn3cf_Click(object sender, EventArgs e)
        {
            DirectOperation("^3", true);
            lblValue.Tag = "^3";
        }

        private void btn3ckg_Click(object sender, EventArgs e)
        {
            DirectOperation("^(1/3)", true);
            lblValue.Tag = "^(1/3)";
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            NumOperator("1");
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            NumOperator("2");
        }

        private void btn3_Click(object sender, EventArgs e)
        {
            NumOperator("3");
        }

        private void btnj_Click(object sender, EventArgs e)
        {
            BaseOperator("-");
        }

        private void btnabs_Click(object sender, EventArgs e)
        {
            DirectOperation("abs", false);
            lblValue.Tag = "abs";
        }

        private void btn0_Click(object sender, EventArgs e)
        {
            NumOperator("0");
        }

        private void btnd_Click(object sender, EventArgs e)
        {
            NumOperator(".");
        }

        private void btnjia_Click(object sender, EventArgs e)
        {
            BaseOperator("+");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string _displayFormula = string.Empty;
            OK(out _displayFormula);
        }

        /// <summary>
        /// 公式组装
        /// </summary>
        public string OK(out string _displayFormula)
        {
            //组装公式
            if (lblValue.Text.Length > 0)
            {
                // A pending operand is flushed first, so a formula ending in a typed number or
                // variable is complete before it is read.
                lblFormula.Text += lblValue.Text;
                lblValue.Text = "";
            }

            _formula = lblFormula.Text;
            _displayFormula = lblFormula.Text;

            string _valueFormula = lblFormula.Text;
            // StrOperation.FindParam supplies the variable names. Each one must be a key in
            // _usable, or the dictionary lookup below throws KeyNotFoundException.
            List<string> funcParam = StrOperation.FindParam(lblFormula.Text);
            if (funcParam.Count > 0)
            {
                for (int i = 0; i < funcParam.Count; i++)
                {
                    // Two copies are built. _formula receives the mapped text for output.
                    // _valueFormula receives 1 for each variable so that MathParser can check the
                    // syntax without real values.
                    _formula = _formula.Replace(funcParam[i], _usable[funcParam[i]]);
                    _valueFormula = _valueFormula.Replace(funcParam[i], "1");
                }
            }
            else
            {
                // A formula with no variables gives an empty result even when it is a valid
                // expression such as "1+2".
                return string.Empty;
            }

            //判断公式是否正确
            MathParser.MathParser parser = new MathParser.MathParser();
            // The substituted formula is returned only if the trial copy parses. An empty string
            // means either no variables or a rejected expression, while the out parameter always
            // carries the text as displayed.
            if (parser.StoreExpression(_valueFormula) == true)
            {
                return _formula;
            }
            return string.Empty;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (lblValue.Text.Length > 0)
            {
                // A trailing "]" marks a variable name, so the whole operand is cleared instead of
                // dropping one character at a time.
                if (lblValue.Text.Substring(lblValue.Text.Length - 1) != "]")
                {
                    lblValue.Text = lblValue.Text.Substring(0, lblValue.Text.Length - 1);
                }
                else
                {
                    lblValue.Text = "";
                }
            }
        }

        private void btnCE_Click(object sender, EventArgs e)
        {
            lblValue.Text = string.Empty;
        }

        private void BaseOperator(string _operator)
        {
            // The wait guard stops an operator from landing between a base and its exponent digit.
            if (_wait != WaitWay.Null) return;

            if (lblFormula.Text.Length > 0)
            {
                string lchar = lblFormula.Text.Substring(lblFormula.Text.Length - 1);
                //如果公式的最后一个字符是运算符号
                if (baseChar.Contains(lchar[0]))
                {
                    //并且当前值为空
                    if (lblValue.Text.Length == 0)
                    {
                        //替换
                        lblFormula.Text = lblFormula.Text.Substring(0, lblFormula.Text.Length - 1);
                        // Example: the formula is "3+", the operand is empty, and the user presses
                        // "*". The trailing "+" is dropped, giving "3*".
                        lblFormula.Text += _operator;
                        return;
                    }
                    else
                    {
                        lblFormula.Text += lblValue.Text + _operator;
                        lblValue.Text = "";
                        lblValue.Tag = _operator;
                        return;
                    }
                }
                else
                {
                    if (lblValue.Text.Length > 0)
                    {
                        //追加
                        lblFormula.Text += lblValue.Text + _operator;
                        lblValue.Text = "";
                        lblValue.Tag = _operator;
                        return;
                    }
                    else
                    {
                        // The formula ends in something that is not in baseChar, such as ")". With
                        // no operand, the operator is appended directly, as in "(1+2)" followed by
                        // "*".
                        lblFormula.Text += _operator;
                        lblValue.Tag = _operator;
                        return;
                    }
                }
            }
            else
            {
                // With an empty formula and an empty operand, an operator press is ignored, so a
                // formula never starts with a bare operator.
                if (lblValue.Text.Length > 0)
                {
                    lblFormula.Text += lblValue.Text + _operator;
                    lblValue.Text = "";
                    lblValue.Tag = _operator;
                    return;
                }
            }
        }

        private void NumOperator(string _num)
        {
            switch (_wait)
            {
                case WaitWay.Null:
                    // An operand that ends in "]" is a variable. Typing a digit replaces it
                    // instead of appending to the name.
                    if (lblValue.Text.Length > 0 && lblValue.Text.Substring(lblValue.Text.Length - 1) != "]")
                    {
                        lblValue.Text += _num;
                    }
                    else
                    {
                        if (_num == ".")
                        {
                            // A leading point is stored as "0." so the operand reads as a number.
                            _num = "0.";
                        }

                        lblValue.Text = _num;
                        lblValue.Tag = _num;
                        return;
                    }
                    break;
                case WaitWay.Sqrt:
                    // In the waiting states the digit goes straight into the formula as exponent
                    // or root degree, and the operand is not touched. Only a single digit is taken
                    // before _wait returns to Null. In the Mod state nothing is written.
                    lblFormula.Text += "^(1/" + _num + ")";
                    _wait = WaitWay.Null;
                    break;
                case WaitWay.Square:
                    lblFormula.Text += "^" + _num;
                    _wait = WaitWay.Null;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 查找第n个的字符
        /// </summary>
        /// <param name="_sourceStr">原字符串</param>
        /// <param name="_char">字符</param>
        /// <param name="_showCount">第几个</param>
        private int AssignIndexOf(string _sourceStr, char _char, int _showCount)
        {
            // Returns the index of the _showCount-th occurrence of _char. Example: in "a,b,c",
            // asking for the 2nd ',' gives 3. With fewer occurrences it gives the last index of
            // the string, and 0 for an empty string.
            int cnt = 0;
            int rtnIdx = 0;
            for (int i = 0; i < _sourceStr.Length; i++)
            {
                rtnIdx = i;
                if (_sourceStr[i] == _char)
                {
                    cnt++;
                    if (cnt == _showCount)
                    {
                        break;
                    }
                }
            }
            return rtnIdx;
        }

        /// <summary>
        /// 查找相对的括号
        /// </summary>
        /// <param name="_sourceStr">原字符串</param>
        /// <param name="_rIndex">最后一个反括号</param>
        /// <returns>返回匹配的括号位置</returns>
        private int FindRelativeBracket(string _sourceStr, out int _rIndex)
        {
            _rIndex = -1;
            int lIndex = -1;
            int lCount = 0;
            int rCount = 0;
            // Scans from the right, counting brackets until the closing count equals the opening
            // count. Example: "2*(3+(4))" gives _rIndex 8 and returns 2, the "(" that pairs with
            // the last ")". If no such balance is reached, it returns -1.
            for (int i = _sourceStr.Length - 1; i >= 0; i--)
            {
                if (_sourceStr[i] == ')')
                {
                    if (_rIndex == -1)
                    {
                        _rIndex = i;
                    }
                    rCount++;
                }
                else if (_sourceStr[i] == '(')
                {
                    lCount++;
                }
                if (rCount != 0)
                {
                    if (rCount == lCount)
                    {
                        lIndex = i;
                        break;
                    }
                }
            }
            return lIndex;
        }

        /// <summary>
        /// 直接运算
        /// </summary>
        private void DirectOperation(string _operation, bool useRight)
        {
            if (_wait != WaitWay.Null) return;

            // With an operand, the operation wraps it. A right-hand operation gives "(4^2)" from
            // "4" and "^2". A left-hand one gives "sqr(4)" from "sqr".
            if (lblValue.Text.Length > 0)
            {
                if (useRight)
                {
                    lblFormula.Text += "(" + lblValue.Text + _operation + ")";
                }
                else
                {
                    lblFormula.Text += _operation + "(" + lblValue.Text + ")";
                }
            }
            else
            {
                // Without an operand, the operation applies to the last bracketed group in the
                // formula, if there is one.
                if (lblFormula.Text.Count(i => i == ')') > 0)
                {
                    int lIndex = -1;
                    // rIndex receives the returned "(" position, and lIndex receives the out
                    // value, which is the last ")". Example: with "(1+2)", "^2" goes in at lIndex
                    // + 1, giving "(1+2)^2", and "sqr" goes in at rIndex, giving "sqr(1+2)".
                    int rIndex = FindRelativeBracket(lblFormula.Text, out lIndex);

                    if (useRight)
                    {
                        lblFormula.Text = lblFormula.Text.Insert(lIndex + 1, _operation);
                    }
                    else
                    {
                        lblFormula.Text = lblFormula.Text.Insert(rIndex, _operation);
                    }
                }
            }
            // The operand is now part of the formula, so it is cleared to stop it from being added
            // a second time by a later operator or by OK.
            lblValue.Text = "";
        }
    }
}
