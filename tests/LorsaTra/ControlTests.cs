/*
 * Drives three LorsaTra WinForms controls on shown forms: the column-configuration dialog, the
 * filtering combo and the multi-band track bar. Private fields are reached by reflection. Each
 * fact sets values and clicks buttons as a user would, then reads the results back from the
 * control. The facts sit in the "WinForms" collection, so they don't run in parallel with other
 * facts there.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using LorsaTra.Module.Grid;
using LorsaTra.Module.Grid.ConfigForm;
using LorsaTra.UserControls;
using Xunit;

namespace Tests.LorsaTra
{
    [Collection("WinForms")]
    public class ControlTests
    {
        /// <summary>
        /// Reads a non-public instance field by name. If the field is absent, the lookup yields
        /// null and the call throws here.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void ColumnConfigReturnsCaptionsVisibilityAndOrder()
        {
            var config = new PlugInConfig();
            config.SubGridView.Columns.Add(new Column { Name = "Account", DisplayName = "账户", ShowIndex = "0" });
            config.SubGridView.Columns.Add(new Column { Name = "Profit", DisplayName = "盈亏", ShowIndex = "2" });
            config.SubGridView.Columns.Add(new Column { Name = "Fee", DisplayName = "手续费", ShowIndex = "1" });

            using (var frm = new FrmColumnConfig(config))
            {
                frm.Show();
                var grid = Field<DataGridView>(frm, "dgvColumns");
                // Rows come up ordered by ShowIndex (Account, Fee, Profit), so Fee's caption is in
                // row 1.
                Assert.Equal("手续费", grid.Rows[1].Cells[1].Value);
                // Moving row 2 (Profit) up gives Account, Profit, Fee. Then Account's show box is
                // cleared and Fee's caption in row 2 is changed.
                grid.CurrentCell = grid.Rows[2].Cells[1];
                Field<Button>(frm, "simplebUp").PerformClick();
                grid.Rows[0].Cells[0].Value = false;
                grid.Rows[2].Cells[1].Value = "费用";
                Field<Button>(frm, "simplebConfirm").PerformClick();

                Assert.Equal(DialogResult.OK, frm.DialogResult);
                // The result keeps the new order and renumbers the show indices 0 to 2. Visibility
                // is stored as the text "False". The config passed in keeps its old caption.
                Assert.Equal(new[] { "Account", "Profit", "Fee" }, frm.subGridView.Columns.ConvertAll(c => c.Name));
                Assert.Equal(new[] { "0", "1", "2" }, frm.subGridView.Columns.ConvertAll(c => c.ShowIndex));
                Assert.Equal("False", frm.subGridView["Account"].IsShow);
                Assert.Equal("费用", frm.subGridView["Fee"].DisplayName);
                Assert.Equal("手续费", config.SubGridView["Fee"].DisplayName);
            }
        }

        [Fact]
        public void FilterComboMatchesPinyinInitials()
        {
            using (var form = new Form())
            {
                var combo = new CusFilterCombox();
                form.Controls.Add(combo);
                form.Show();
                // Keys are codes and values are names. The source is set once the form is shown.
                combo.DataSource = new Dictionary<string, string> { { "1001", "张三" }, { "1002", "李四" }, { "1003", "王五" } };

                // "ls" matches only 李四 by pinyin initials, and the single node left carries its
                // key 1002 as Tag.
                combo.DataBind("ls");

                TreeView list = Field<TreeView>(combo, "tvSoruce");
                Assert.Single(list.Nodes);
                Assert.Equal("1002", list.Nodes[0].Tag);
            }
        }

        [Fact]
        public void TrackBarBandsReadBackLargerBoundFirst()
        {
            using (var form = new Form())
            {
                var bar = new CusMultiTrackBar { Width = 500 };
                form.Controls.Add(bar);
                form.Show();
                bar.SetValue(0, 100);

                // Bands go in as lower, upper pairs: 0–20, 20–50, 50–80 and 80–100.
                bar.SetRegionValue(new List<double> { 0, 20, 20, 50, 50, 80, 80, 100 });

                // Each pair reads back upper first, so 0, 20 comes back as 20, 0.
                Assert.Equal(new List<double> { 20, 0, 50, 20, 80, 50, 100, 80 }, bar.GetRegionValue());
            }
        }
    }
}
