/*
 * Edits the instrument groups in a grid and writes them back as XML. The constructor fills the
 * grid from GroupFile when that file exists, joining each group's instrument IDs with semicolons.
 * The OK button runs Save, which rebuilds every group from the rows, looks up each instrument's
 * name in DataMemory.InstrumentsList, writes the file and then pushes an update message. The
 * dialog closes with OK only when Save returns true.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;

namespace LanvaRa
{
    /// <summary>
    /// 合约组编辑：每行一个组（组号、组名、以分号分隔的合约），确定后保存合约组 XML 并通知插件重新读取。
    /// 行情插件以整数组号为键，组号须为不重复的整数，否则提示并留在窗口。
    /// </summary>
    public class FrmInstrumentGroup : Form
    {
        /// <summary>行情插件读取的合约组文件。</summary>
        public const string GroupFile = "Config/InstrumentGroup.xml";

        readonly DataGridView grid = new DataGridView();

        public FrmInstrumentGroup()
        {
            Text = "合约组设置";
            Width = 600;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            grid.Dock = DockStyle.Fill;
            grid.Columns.Add("GroupID", "组号");
            grid.Columns.Add("GroupName", "组名");
            grid.Columns.Add("Instruments", "合约（以分号分隔）");
            grid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Button ok = new Button { Text = "确定", Dock = DockStyle.Bottom, Height = 30 };   // 默认 23 px 高时 Mono 不画中文标题
            // Setting DialogResult closes the modal dialog, so a false from Save keeps the window
            // open with the grid's edits as they are.
            ok.Click += (s, e) => { if (Save()) DialogResult = DialogResult.OK; };
            Controls.Add(grid);
            Controls.Add(ok);
            AcceptButton = ok;
            if (File.Exists(GroupFile))
            {
                foreach (InstrumentGroup g in XmlHelper.XmlDeserializeFromFile<InstrumentGroups>(GroupFile).IGs)
                {
                    // The semicolon join here matches the split in Save, so an unchanged row saves
                    // back the same instrument list.
                    grid.Rows.Add(g.GroupID, g.GroupName, string.Join(";", g.Instruments.Select(i => i.InstrumentID)));
                }
            }
        }

        bool Save()
        {
            InstrumentGroups groups = new InstrumentGroups();
            foreach (DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow))
            {
                int groupID;
                // An empty cell becomes "" and fails to parse. IDs are compared after int
                // formatting, so "01" and "1" both store as "1" and the second of those rows
                // counts as a duplicate.
                if (!int.TryParse(Convert.ToString(row.Cells[0].Value), out groupID) || groups.IGs.Any(x => x.GroupID == groupID.ToString()))
                {
                    MessageBox.Show(this, "第 " + (row.Index + 1) + " 行：组号须为不重复的整数。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                InstrumentGroup g = new InstrumentGroup { GroupID = groupID.ToString(), GroupName = Convert.ToString(row.Cells[1].Value) };
                foreach (string id in Convert.ToString(row.Cells[2].Value).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    CThostFtdcInstrumentField field;
                    lock (DataMemory.InstrumentsList) DataMemory.InstrumentsList.TryGetValue(id.Trim(), out field);
                    // The list is locked while it is read; the name falls back to the trimmed ID
                    // when the stored name is null.
                    g.Instruments.Add(new Instrument { InstrumentID = id.Trim(), InstrumentName = field.InstrumentName ?? id.Trim() });
                }
                groups.IGs.Add(g);
            }
            // The file is written before the push, so a reader acting on the message sees the new
            // groups.
            XmlHelper.XmlSerializeToFile(groups, GroupFile);
            DataMemory.PushData(KNApiEnumMsgType.enCFUNCPUpdateInstrumentGroup, null);
            return true;
        }
    }
}
