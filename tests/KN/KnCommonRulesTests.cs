/*
 * Pins down the rules of the KN_Common helpers with xUnit facts that need no server. Kn_FuncCenter
 * covers count answers and rate arithmetic, Kn_VerifyFunc covers input checks, and Kn_GridStyle
 * lays out and saves a DevExpress grid's columns. Each fact calls static helpers directly and
 * compares fixed inputs with expected outputs, so the facts share no state.
 */
using System.Collections.Generic;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using KN_Common;
using Xunit;

namespace Tests.KN
{
    public class KnCommonRulesTests
    {
        /// <summary>
        /// Builds the one-column, one-row table that TableRetrunBool reads as a count answer. The
        /// column is added by name only, so it is of string type and the cell holds the value as
        /// text.
        /// </summary>
        private static DataTable FirstCell(object value)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Count");
            dt.Rows.Add(value);
            return dt;
        }

        // A verify business answers a count: more than 0 (or a blank cell) blocks the action.
        [Fact]
        public void FuncCenterRules()
        {
            Assert.True(Kn_FuncCenter.TableRetrunBool(FirstCell("3")));
            Assert.True(Kn_FuncCenter.TableRetrunBool(FirstCell("")));
            Assert.False(Kn_FuncCenter.TableRetrunBool(FirstCell("0")));
            // A table with no columns or rows gives nothing to read and does not block.
            Assert.False(Kn_FuncCenter.TableRetrunBool(new DataTable()));

            // Ride multiplies by the rate and Divide divides by it: 12.5 × 100 = 1250 and 1250 /
            // 100 = 12.5. Text that is no number gives 0.
            Assert.Equal(1250, Kn_FuncCenter.RateNumberRide("12.5", 100));
            Assert.Equal(12.5, Kn_FuncCenter.RateNumberDivide("1250", 100));
            Assert.Equal(0, Kn_FuncCenter.RateNumberRide("abc", 100));
            // The middle argument picks whether the rate applies. With 1 the result is 3 × 10 =
            // 30, and with 0 it stays 3.
            Assert.Equal(30, Kn_FuncCenter.RateRide("3", 1, 10));
            Assert.Equal(3, Kn_FuncCenter.RateRide("3", 0, 10));

            // ReplaceSingle swaps the single quote for a newline and ReplaceAscii turns it back,
            // so the pair round-trips "a'b".
            Assert.Equal("a\nb", Kn_FuncCenter.ReplaceSingle("a'b"));
            Assert.Equal("a'b", Kn_FuncCenter.ReplaceAscii(Kn_FuncCenter.ReplaceSingle("a'b")));
            // SubmitSum adds numbers and numeric text and skips "x": 3 + 4 = 7.
            Assert.Equal(7, Kn_FuncCenter.SubmitSum(new List<object> { "3", 4, "x" }));
        }

        [Fact]
        public void VerifyFuncRules()
        {
            // An empty string passes VerifyNumber yet fails VerifyExchange.
            Assert.True(Kn_VerifyFunc.VerifyNumber(""));
            Assert.False(Kn_VerifyFunc.VerifyNumber("12a"));
            Assert.False(Kn_VerifyFunc.VerifyExchange(""));
            // An eleven-digit number starting 138 and a dashed area-code number pass, while one
            // starting 128 fails.
            Assert.True(Kn_VerifyFunc.VerifyPhone("13812345678"));
            Assert.True(Kn_VerifyFunc.VerifyPhone("010-12345678"));
            Assert.False(Kn_VerifyFunc.VerifyPhone("12812345678"));
            Assert.True(Kn_VerifyFunc.VerifyIsIP("127.0.0.1"));
            Assert.False(Kn_VerifyFunc.VerifyIsIP("256.0.0.1"));
            // VerifyLength counts the Chinese character as two, so "ab中" measures 4. It fits a
            // limit of 4 and exceeds a limit of 3.
            Assert.True(Kn_VerifyFunc.VerifyLength("ab中", 4));
            Assert.False(Kn_VerifyFunc.VerifyLength("ab中", 3));
            // The upper bounds are inclusive: 100000000000 and 100.5 pass, and values 1 or 0.1
            // above them fail. Zero counts as non-negative.
            Assert.True(Kn_VerifyFunc.VerifyBillion("100000000000"));
            Assert.False(Kn_VerifyFunc.VerifyBillion("100000000001"));
            Assert.True(Kn_VerifyFunc.Verify100("100.5"));
            Assert.False(Kn_VerifyFunc.Verify100("100.6"));
            Assert.True(Kn_VerifyFunc.VerifyNegative("0"));
            Assert.False(Kn_VerifyFunc.VerifyNegative("-1"));
            Assert.False(Kn_VerifyFunc.Verify8888("8888"));
            // Against 5, "7" is accepted and "8" is not.
            Assert.True(Kn_VerifyFunc.VerifyLess6(5, "7"));
            Assert.False(Kn_VerifyFunc.VerifyLess6(5, "8"));
        }

        // Shown columns are placed by ColShowIndex, the rest hidden; the saved strings encode it back.
        [Fact]
        public void GridStyleRules()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("A");
            dt.Columns.Add("B");
            dt.Columns.Add("C");
            // The view is bound to the three-column table so that ColSet and SetGridStyle have
            // columns A, B and C to work on.
            GridControl grid = new GridControl();
            GridView view = new GridView();
            grid.MainView = view;
            grid.DataSource = dt;
            Kn_GridStyle.ColSet(view);

            Kn_OperStyle style = new Kn_OperStyle();
            style.HeadStyle.ShowGrid = false;
            // A gets show index 1 and C gets 0, so C comes first. B is hidden with show index -1.
            style.ListStyle.StyleLists.Add(new Kn_ListStyle { ColIndex = 0, ColShow = true, ColShowIndex = 1, ColWidth = 80, ColTextAlign = HorzAlignment.Center });
            style.ListStyle.StyleLists.Add(new Kn_ListStyle { ColIndex = 1, ColShow = false, ColShowIndex = -1, ColWidth = 60, ColTextAlign = HorzAlignment.Near });
            style.ListStyle.StyleLists.Add(new Kn_ListStyle { ColIndex = 2, ColShow = true, ColShowIndex = 0, ColWidth = 90, ColTextAlign = HorzAlignment.Far });
            Kn_GridStyle.SetGridStyle(view, style, true);

            Assert.Equal(new[] { 1, 0 }, new[] { view.Columns[0].VisibleIndex, view.Columns[2].VisibleIndex });
            Assert.False(view.Columns[1].Visible);
            // Each column saves as index|width|0 if shown or -1 if hidden|alignment code|visible
            // index. Here Center codes as 1, Near as 3 and Far as 2, so A saves as "0|80|0|1|1".
            Assert.Equal("0|80|0|1|1;1|60|-1|3|-1;2|90|0|2|0;", Kn_GridStyle.GetGridColBehavior(view));
            // ShowGrid is off above, and the style string's last field is 0.
            Assert.EndsWith(";0", Kn_GridStyle.GetGridStyle(view));
        }
    }
}
