// Stand-in for DDTek.Oracle (the DataDirect Oracle provider): the four classes 002 names, a plain stand-in handing on to SQLite (Mono.Data.Sqlite).
using System.Data.Common;
using DevNet.DBAccess;
using Mono.Data.Sqlite;

namespace DDTek.Oracle
{
    public sealed class OracleConnection : HandOnConnection
    {
        public OracleConnection(string connectionString)
            : base(new SqliteConnection(connectionString))
        {
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OracleCommand(inner.CreateCommand(), this);
        }
    }

    public sealed class OracleCommand : HandOnCommand
    {
        internal OracleCommand(DbCommand inner, OracleConnection connection)
            : base(inner, connection)
        {
        }
    }

    public sealed class OracleDataAdapter : HandOnDataAdapter
    {
        public OracleDataAdapter(OracleCommand selectCommand)
            : base(selectCommand)
        {
        }
    }

    public sealed class OracleCommandBuilder : HandOnCommandBuilder
    {
        public OracleCommandBuilder(OracleDataAdapter adapter)
            : base(adapter, "\"", "\"")
        {
        }
    }
}
