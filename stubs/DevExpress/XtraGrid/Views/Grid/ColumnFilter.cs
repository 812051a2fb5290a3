// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraGrid.Localization;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>One condition of a view's ActiveFilterString, on the shown text of a field's cells:
    /// <c>[Field] In ('a', 'b')</c> or <c>[Field] op 'value'</c> with op one of = &lt;&gt; &gt; &gt;= &lt; &lt;= Like
    /// (% and _ as wildcards). The conditions of a filter are joined by And; texts that both read as
    /// numbers compare as numbers.</summary>
    internal class ColumnFilter
    {
        internal static readonly string[] Operators = { "=", "<>", ">", ">=", "<", "<=", "Like" };

        private static readonly Regex Condition = new Regex(@"\G\s*(?<and>And\s+)?\[(?<field>[^\]]+)\]\s*(?:(?<op>In)\s*\((?:\s*(?<value>'(?:[^']|'')*')(?:\s*,\s*(?<value>'(?:[^']|'')*'))*)?\s*\)|(?<op><>|>=|<=|=|>|<|Like)\s*(?<value>'(?:[^']|'')*'))\s*",
            RegexOptions.IgnoreCase);

        public ColumnFilter(string field, string op, IEnumerable<string> values)
        {
            Field = field;
            Operator = op.Equals("In", StringComparison.OrdinalIgnoreCase) ? "In" : Operators.First(o => o.Equals(op, StringComparison.OrdinalIgnoreCase));
            Values = values.ToList();
        }

        public string Field { get; private set; }

        public string Operator { get; private set; }

        public List<string> Values { get; private set; }

        /// <summary>The conditions of a filter string; "" or null has none.</summary>
        public static List<ColumnFilter> Parse(string filter)
        {
            List<ColumnFilter> list = new List<ColumnFilter>();
            string s = (filter ?? "").Trim();
            for (int at = 0; at < s.Length;)
            {
                Match m = Condition.Match(s, at);
                // Only conditions joined by And, each with quoted values, parse here; DevExpress's
                // criteria language also takes Or, Not, parentheses and unquoted numbers, which
                // throw FormatException in this stub.
                if (!m.Success || m.Groups["and"].Success != (list.Count > 0)) throw new FormatException("Filter not understood: " + s.Substring(at));
                list.Add(new ColumnFilter(m.Groups["field"].Value, m.Groups["op"].Value,
                    m.Groups["value"].Captures.Cast<Capture>().Select(c => c.Value.Substring(1, c.Value.Length - 2).Replace("''", "'"))));
                at = m.Index + m.Length;
            }
            return list;
        }

        public bool Matches(string text)
        {
            if (Operator == "In") return Values.Contains(text);
            if (Operator == "Like")
                return Regex.IsMatch(text, "^" + Regex.Escape(Values[0]).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            int c = Compare(text, Values[0]);
            switch (Operator)
            {
                case "=": return c == 0;
                case "<>": return c != 0;
                case ">": return c > 0;
                case ">=": return c >= 0;
                case "<": return c < 0;
                default: return c <= 0;
            }
        }

        private static int Compare(string a, string b)
        {
            decimal x, y;
            if (decimal.TryParse(a, NumberStyles.Any, CultureInfo.CurrentCulture, out x) && decimal.TryParse(b, NumberStyles.Any, CultureInfo.CurrentCulture, out y))
                return x.CompareTo(y);
            return string.Compare(a, b, StringComparison.CurrentCulture);
        }

        public override string ToString()
        {
            IEnumerable<string> quoted = Values.Select(v => "'" + v.Replace("'", "''") + "'");
            return "[" + Field + "] " + Operator + " " + (Operator == "In" ? "(" + string.Join(", ", quoted) + ")" : quoted.First());
        }
    }

    /// <summary>The custom filter dialog of one column: an operator and a value (typed or picked from the
    /// column's shown texts). Its texts come from GridLocalizer.Active.</summary>
    internal class CustomFilterDialog : Form
    {
        private readonly ComboBox op = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 70 };
        private readonly ComboBox value = new ComboBox { Width = 150 };

        public CustomFilterDialog(string caption, ColumnFilter current, IEnumerable<string> texts)
        {
            Text = GridLocalizer.Text(GridStringId.CustomFilterDialogFormCaption);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 150);
            op.Items.AddRange(ColumnFilter.Operators);
            op.SelectedItem = current != null && current.Operator != "In" ? current.Operator : "=";
            value.Items.AddRange(texts.Cast<object>().ToArray());
            value.Text = current != null && current.Operator != "In" ? current.Values[0] : "";
            Button ok = new Button { Text = GridLocalizer.Text(GridStringId.CustomFilterDialogOkButton), DialogResult = DialogResult.OK, Bounds = new Rectangle(140, 112, 80, 28) };
            Button cancel = new Button { Text = GridLocalizer.Text(GridStringId.CustomFilterDialogCancelButton), DialogResult = DialogResult.Cancel, Bounds = new Rectangle(228, 112, 80, 28) };
            FlowLayoutPanel condition = new FlowLayoutPanel { Location = new Point(10, 30), Size = new Size(305, 30) };
            condition.Controls.Add(new Label { Text = caption, AutoSize = true, Margin = new Padding(0, 6, 6, 0) });
            condition.Controls.Add(op);
            condition.Controls.Add(value);
            Controls.Add(new Label { Text = GridLocalizer.Text(GridStringId.CustomFilterDialogCaption), Location = new Point(10, 8), AutoSize = true });
            Controls.Add(condition);
            Controls.Add(new Label { Text = GridLocalizer.Text(GridStringId.CustomFilterDialogHint).Replace('#', '\n'), Location = new Point(10, 65), Size = new Size(300, 45) });
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The condition chosen for a field; null (no condition) when no value was given.</summary>
        public ColumnFilter Filter(string field)
        {
            // This dialog yields at most one condition, while the DevExpress custom filter dialog
            // offers two conditions joined by And or Or.
            return value.Text.Length == 0 ? null : new ColumnFilter(field, (string)op.SelectedItem, new[] { value.Text });
        }
    }
}
