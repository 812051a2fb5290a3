// Stand-in for DevNet.DBAccess.MySqlDBAccess: the MySQL classes 002 names, handing on to MySql.Data (Connector/NET).
using System.Data.Common;

namespace DevNet.DBAccess.MySqlDBAccess
{
    public sealed class MySqlConnection : HandOnConnection
    {
        public MySqlConnection(string connectionString)
            : base(new MySql.Data.MySqlClient.MySqlConnection(connectionString))
        {
        }

        protected override DbCommand CreateDbCommand()
        {
            return new MySqlCommand(inner.CreateCommand(), this);
        }
    }

    public sealed class MySqlCommand : HandOnCommand
    {
        internal MySqlCommand(DbCommand inner, MySqlConnection connection)
            : base(inner, connection)
        {
        }
    }

    public sealed class MySqlDataAdapter : HandOnDataAdapter
    {
        public MySqlDataAdapter(MySqlCommand selectCommand)
            : base(selectCommand)
        {
        }
    }

    public sealed class MySqlCommandBuilder : HandOnCommandBuilder
    {
        public MySqlCommandBuilder(MySqlDataAdapter adapter)
            : base(adapter, "`", "`")
        {
        }
    }
}
