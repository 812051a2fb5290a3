// Stand-in for DevNet.DBAccess.SQLiteDBAccess: the SQLite classes 002 names, handing on to Mono.Data.Sqlite over the system libsqlite3.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace DevNet.DBAccess.SQLiteDBAccess
{
    public sealed class SQLiteConnection : HandOnConnection
    {
        public SQLiteConnection(string connectionString)
            : base(new SqliteConnection(connectionString))
        {
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SQLiteCommand(inner.CreateCommand(), this);
        }
    }

    public sealed class SQLiteCommand : HandOnCommand
    {
        internal SQLiteCommand(DbCommand inner, SQLiteConnection connection)
            : base(inner, connection)
        {
        }
    }

    public sealed class SQLiteDataAdapter : HandOnDataAdapter
    {
        public SQLiteDataAdapter(SQLiteCommand selectCommand)
            : base(selectCommand)
        {
        }
    }

    public sealed class SQLiteCommandBuilder : HandOnCommandBuilder
    {
        public SQLiteCommandBuilder(SQLiteDataAdapter adapter)
            : base(adapter, "\"", "\"")
        {
        }
    }
}
