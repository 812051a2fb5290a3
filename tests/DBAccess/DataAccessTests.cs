/*
 * Exercises the data access layer against SQLite and MySQL. Each test builds a DataAccess from a
 * connection string and provider name, then uses its IDBHelper to create and fill a small
 * quote_test table. The table is read back through a parameterised query, either directly or
 * through DBRun's polling. Connection gives each SQLite use a new file, so those runs share no
 * rows, while every MySQL run uses the one server named in the environment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Threading;
using DevNet.DBAccess.DataBase;
using LorsaTra.DBAccess;
using Xunit;

namespace Tests.DBAccess
{
    public class DataAccessTests
    {
        // sqlite: a new file in the temp folder; mysql: the MariaDB that .ci/run starts and names in DBACCESS_MYSQL.
        private static string Connection(string provider)
        {
            if (provider == "sqlite")
                return "Data Source=" + Path.Combine(Path.GetTempPath(), "dbaccess-" + Guid.NewGuid().ToString("N") + ".db");
            string conn = Environment.GetEnvironmentVariable("DBACCESS_MYSQL");
            Assert.False(string.IsNullOrEmpty(conn), "DBACCESS_MYSQL is not set: .ci/run starts MariaDB and sets it");
            return conn;
        }

        /// <summary>
        /// The connection is opened and closed around each statement, so the helper's connection is
        /// left closed between calls. nameValues holds name, value pairs in that order.
        /// </summary>
        private static void Execute(DBAccessBase db, string sql, params object[] nameValues)
        {
            DbCommand cmd = db.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < nameValues.Length; i += 2)
                db.AddCmdParamWithValue(cmd, (string)nameValues[i], nameValues[i + 1]);
            db.DbConnection.Open();
            cmd.ExecuteNonQuery();
            db.DbConnection.Close();
        }

        private static void CreateQuotes(DBAccessBase db)
        {
            // Dropping the table first leaves exactly the two rows below, even on the MySQL
            // database that earlier runs already filled.
            Execute(db, "DROP TABLE IF EXISTS quote_test");
            Execute(db, "CREATE TABLE quote_test (code VARCHAR(16), price DOUBLE)");
            Execute(db, "INSERT INTO quote_test (code, price) VALUES (@code, @price)", "@code", "rb2505", "@price", 3500.0);
            Execute(db, "INSERT INTO quote_test (code, price) VALUES (@code, @price)", "@code", "cu2506", "@price", 78000.0);
        }

        [Theory]
        [InlineData("sqlite")]
        [InlineData("mysql")]
        public void ProviderRunsParameterisedQuery(string provider)
        {
            DBAccessBase db = new DataAccess(Connection(provider), provider).IDBHelper;
            CreateQuotes(db);

            DbCommand cmd = db.CreateCommand();
            cmd.CommandText = "SELECT code FROM quote_test WHERE price > @min";
            // Only cu2506 (78000) is above 10000; rb2505 (3500) is not, so exactly one row is
            // expected.
            db.AddCmdParamWithValue(cmd, "@min", 10000.0);
            DataTable dt = db.ExecuteDataTable(cmd);

            Assert.Equal(new[] { "cu2506" }, dt.Rows.Cast<DataRow>().Select(r => r["code"].ToString()));
        }

        [Fact]
        public void FactoryRejectsUnknownProviderAndEmptyConnection()
        {
            // An unrecognised provider name makes Factory return null rather than throw. An empty
            // connection string is rejected by the constructor itself.
            Assert.Null(new DataAccess("Data Source=x.db", "db2").Factory());
            Assert.Throws<ArgumentNullException>(() => new DataAccess("", "sqlite"));
        }

        [Fact]
        public void DBRunPollsHandsRowsToDelegate()
        {
            string conn = Connection("sqlite");
            CreateQuotes(new DataAccess(conn, "sqlite").IDBHelper);

            // Built with the connection and period, or without arguments and given them afterwards.
            foreach (Func<DBRun> create in new Func<DBRun>[] {
                () => new DBRun(50, conn, "sqlite"),
                () => new DBRun { ConnectionDescription = new KeyValuePair<string, string>(conn, "sqlite"), Interval = 50 } })
            {
                DataTable polled = null;
                ManualResetEventSlim done = new ManualResetEventSlim();
                // Disposing DBRun at the end of each pass means the second construction starts
                // without the first one's poll.
                using (DBRun run = create())
                {
                    run.commandType = CommandType.Text;
                    run.SqlText = "SELECT code FROM quote_test WHERE price > @min";
                    run.DBParameters.Add("@min", 10000.0);
                    run.IsOutput = true;
                    // The delegate stores the polled table and sets done, and the wait below
                    // blocks on that for up to 10 seconds. Command text, parameters and delegate
                    // are all set before IsRun is switched on.
                    run.FuncDelegate = new Func<DataTable, object>(dt => { polled = dt; done.Set(); return dt.Rows.Count; });
                    run.IsRun = true;
                    Assert.True(done.Wait(10000));
                    run.IsRun = false;
                }
                Assert.Equal("cu2506", polled.Rows[0]["code"]);
            }
        }
    }
}
