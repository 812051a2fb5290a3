/*
 * Checks two grid bindings through the views' cell API, with each form shown. The first opens
 * FrmParam over two investors and a config that has one column with per-account constants and one
 * with an expression. It reads the form's two views by field name through reflection and checks an
 * edit lands in the form's config but not in the one passed in. The second binds a three-row
 * DataTable, attaches Kn_GridCheckBox, and checks that marks follow their rows and that SelectAll
 * ticks every row.
 */
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using KN_Common;
using LorsaTra.Module.Grid;
using LorsaTra.Module.Grid.ConfigForm;
using LorsaTra.Trade;
using Xunit;

namespace Tests.Grid
{
    /// <summary>
    /// 002's parameter dialog binds its DataTables to the grid stand-in; rows are read back through the views.
    /// </summary>
    public class GridBindingTests
    {
        /// <summary>
        /// Reads an instance field, public or not, by name. A wrong name makes GetField return null
        /// and the GetValue call throw, so a renamed field fails the test at once.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void ParamDialogShowsOneRowPerAccountAndAnEditedCellGoesIntoItsCopyOfTheConfig()
        {
            SubGridView config = new SubGridView { Name = "Funds", DisplayName = "资金" };
            Column margin = new Column { Name = "Margin", DisplayName = "保证金", ColumnType = "1" };
            // Only account 8001 gets a constant here; 8002 has none, which the grid later shows as
            // 0.0.
            margin.ColumnValue.ConstFields.Add(new ConstField { AccountName = "8001", FieldValue = "12.5" });
            config.Columns.Add(margin);
            Column doubled = new Column { Name = "Doubled", DisplayName = "双倍", ColumnType = "2" };
            doubled.ColumnValue.DisplayComputeField = "[保证金]*2";
            config.Columns.Add(doubled);
            Dictionary<string, CThostFtdcInvestorField> investors = new Dictionary<string, CThostFtdcInvestorField>
            {
                { "8001", new CThostFtdcInvestorField { InvestorID = "8001", InvestorName = "张三" } },
                { "8002", new CThostFtdcInvestorField { InvestorID = "8002", InvestorName = "李四" } },
            };

            using (FrmParam form = new FrmParam(investors, config))
            {
                // Show and DoEvents come before the views are read, so the form has bound its
                // tables when the rows are counted.
                form.Show();
                Application.DoEvents();
                GridView constants = Field<GridView>(form, "lyGrid");
                GridView computed = Field<GridView>(form, "lyExpert");

                // One row per investor: row 1 holds the second investor's name, and row 0 has the
                // string "12.5" back as the double 12.5.
                Assert.Equal(2, constants.RowCount);
                Assert.Equal("李四", constants.GetRowCellValue(1, "AccountName"));
                Assert.Equal(12.5, constants.GetRowCellValue(0, "Margin"));
                Assert.Equal(0.0, constants.GetRowCellValue(1, "Margin"));
                Assert.Equal("保证金", constants.Columns["Margin"].Caption);
                // The expression column gives one row whose value is its expression text.
                Assert.Equal(1, computed.RowCount);
                Assert.Equal("[保证金]*2", computed.GetRowCellValue(0, "ColValue"));
                Assert.False(computed.Columns["ColName"].Visible);

                // The edit reaches the form's own config as the string "3.5" under 8002. The
                // config passed in still has no entry for 8002, so the form works on a copy.
                constants.SetRowCellValue(1, "Margin", 3.5);
                Assert.Equal(3.5, constants.GetRowCellValue(1, "Margin"));
                Assert.Equal("3.5", form.subGridView["Margin"].ColumnValue["8002"].FieldValue);
                Assert.Null(config["Margin"].ColumnValue["8002"]);
            }
        }

        [Fact]
        public void CheckMarksFollowTheirRowsAndSelectAllTicksEveryRow()
        {
            DataTable table = new DataTable();
            table.Columns.Add("账号");
            table.Rows.Add("8001");
            table.Rows.Add("8002");
            table.Rows.Add("8003");
            using (Form form = new Form())
            {
                GridControl grid = new GridControl();
                GridView view = new GridView();
                grid.MainView = view;
                form.Controls.Add(grid);
                grid.DataSource = table;
                Kn_GridCheckBox selection = new Kn_GridCheckBox(view);
                form.Show();

                // Only the ticked handle reads true. GetSelectedRow(0) gives the first ticked
                // row's DataRowView, here the 8003 row.
                view.SetRowCellValue(2, "CheckMarkSelection", true);
                Assert.Equal(new object[] { false, false, true }, new[] { view.GetRowCellValue(0, "CheckMarkSelection"), view.GetRowCellValue(1, "CheckMarkSelection"), view.GetRowCellValue(2, "CheckMarkSelection") });
                Assert.Equal("8003", ((DataRowView)selection.GetSelectedRow(0))["账号"]);

                // A row added in front moves the ticked row to handle 3; its mark goes with it.
                DataRow first = table.NewRow();
                first["账号"] = "8000";
                table.Rows.InsertAt(first, 0);
                Assert.Equal(4, view.RowCount);
                Assert.Equal(true, view.GetRowCellValue(3, "CheckMarkSelection"));

                // After SelectAll all four rows count as selected; row 0's cell is compared
                // through ToString.
                selection.SelectAll();
                Assert.Equal(4, selection.SelectedCount);
                Assert.Equal("True", view.GetRowCellValue(0, "CheckMarkSelection").ToString());
            }
        }
    }
}
