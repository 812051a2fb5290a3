/*
 * Exercises the LorsaTra helpers against a temporary folder: XML round trips of the config types,
 * formula evaluation, CSV export of a DataTable and the trace listener's log. xUnit builds a new
 * instance for each test, so each test gets its own folder, and Dispose deletes it recursively.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Module.Grid;
using Xunit;

namespace Tests.LorsaTra
{
    public class HelperTests : IDisposable
    {
        /// <summary>
        /// Only the path is built here. The XML and listener tests expect the helpers to create the
        /// missing subfolders, while the CSV test creates the folder itself.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "lorsatra-tests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        [Fact]
        public void ConfigsRoundTripThroughXmlFiles()
        {
            var trade = new TradeParam { BeforeOpenOrderAffirm = "1" };
            var config = new PlugInConfig();
            config.SubGridView.DisplayName = "持仓";
            config.SubGridView.Columns.Add(new Column { Name = "Fee", DisplayName = "手续费", ColumnType = "1" });

            XmlHelper.XmlSerializeToFile(trade, Path.Combine(dir, "Config", "trade.xml"));
            XmlHelper.XmlSerializeToFile(config, Path.Combine(dir, "Config", "grid.xml"));

            Assert.Equal("1", XmlHelper.XmlDeserializeFromFile<TradeParam>(Path.Combine(dir, "Config", "trade.xml")).BeforeOpenOrderAffirm);
            var loaded = XmlHelper.XmlDeserializeFromFile<PlugInConfig>(Path.Combine(dir, "Config", "grid.xml"));
            Assert.Equal("持仓", loaded.SubGridView.DisplayName);
            Assert.Equal("手续费", loaded.SubGridView["Fee"].DisplayName);
            Assert.StartsWith("<Config", File.ReadAllText(Path.Combine(dir, "Config", "grid.xml")).Split('\n')[1]);

            // A default volume is looked up by its batch group and product.
            var volumes = new BatchOperationDefaultVolums();
            volumes.LpList.Add(new BatchOperationDefaultVolum { BatchNumber = "1", ProductID = "cu", Volum = "2" });
            volumes.LpList.Add(new BatchOperationDefaultVolum { BatchNumber = "1", ProductID = "rb", Volum = "5" });
            XmlHelper.XmlSerializeToFile(volumes, Path.Combine(dir, "Config", "volumes.xml"));
            // The indexer takes the batch number as an int although BatchNumber is stored as a
            // string. [1, "rb"] must pick the rb entry with 5, not the cu entry of the same batch.
            Assert.Equal("5", XmlHelper.XmlDeserializeFromFile<BatchOperationDefaultVolums>(Path.Combine(dir, "Config", "volumes.xml"))[1, "rb"].Volum);
        }

        [Fact]
        public void FormulaIsComputedAndABadOneFails()
        {
            double value;
            // Trace: 3+5 = 8, 8^(1/3) = 2, abs(-2) = 2, 2*2 = 4, then 4/(1.5-0.5) = 4. The check
            // allows 9 decimal places.
            Assert.True(MathHelper.Compute("(3+5)^(1/3)*abs(-2)/(1.5-0.5)", out value));
            Assert.Equal(4.0, value, 9);
            // A malformed formula returns false and also resets the out value to 0 instead of
            // keeping the previous 4.
            Assert.False(MathHelper.Compute("(3+*5", out value));
            Assert.Equal(0.0, value);
        }

        [Fact]
        public void TableIsExportedAsCsv()
        {
            Directory.CreateDirectory(dir);
            var dt = new DataTable();
            dt.Columns.Add("账户");
            dt.Columns.Add("盈亏");
            dt.Rows.Add("1001", "12.5");
            dt.Rows.Add("1002", "-3");
            dt.Rows.Add("1003", "1,200");
            // A stale pos.csv is written first, so the assertion proves the export replaces the
            // file rather than appending to it.
            File.WriteAllText(Path.Combine(dir, "pos.csv"), "old");

            FuncHelper.ExportToSvc(dt, dir, "pos");

            // Read back as GB2312. Only the field that contains a comma is wrapped in double
            // quotes.
            Assert.Equal(new[] { "账户,盈亏", "1001,12.5", "1002,-3", "1003,\"1,200\"" }, File.ReadAllLines(Path.Combine(dir, "pos.csv"), Encoding.GetEncoding("GB2312")));
        }

        [Fact]
        public void TraceListenerAppendsToItsLog()
        {
            string log = Path.Combine(dir, "Log", "system.log");
            var listener = new BralezaTraceListener(log);

            listener.WriteLine("first");
            listener.Write("second");

            string text = File.ReadAllText(log);
            Assert.True(text.IndexOf("first") < text.IndexOf("second"));
            // Write and WriteLine each add one separator, so two calls split the text into three
            // pieces, and 3 - 1 = 2.
            Assert.Equal(2, text.Split(new[] { "----------------------------" }, StringSplitOptions.None).Length - 1);
        }
    }
}
