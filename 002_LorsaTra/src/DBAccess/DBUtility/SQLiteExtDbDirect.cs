/*
 * Adapts DBAccessBase to SQLite: a connection is either built from a string or taken as given, and
 * each override casts the generic Db objects to the SQLite types.
 */
using System.Data.Common;
using DevNet.DBAccess.SQLiteDBAccess;

using DevNet.DBAccess.DataBase;

namespace LorsaTra.DBAccess.DBUtility
{
    public class SQLiteExtDbDirect : DBAccessBase
    {
        public SQLiteExtDbDirect(string connectionString)
        {
            con = new SQLiteConnection(connectionString);
        }
        public SQLiteExtDbDirect(SQLiteConnection oracleConn)
            : base(oracleConn)
        { }
        public override DbCommandBuilder CreateCommandBuilder(DbDataAdapter da)
        {
            // These casts need objects from this same provider, and an adapter or command from
            // another provider throws InvalidCastException.
            return new SQLiteCommandBuilder((SQLiteDataAdapter)da);
        }

        public override DbDataAdapter CreateDbAdapter(DbCommand selectCmd)
        {
            return new SQLiteDataAdapter((SQLiteCommand)selectCmd);
        }

        public override void AddCmdParamWithValue(DbCommand cmd, string paramName, object paramValue)
        {
            ((SQLiteCommand)cmd).Parameters.AddWithValue(paramName, paramValue);
        }
    }
}
