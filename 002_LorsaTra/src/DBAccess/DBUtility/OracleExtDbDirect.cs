/*
 * Binds the shared DBAccessBase workflow to the DDTek Oracle provider, so each override turns the
 * generic Db objects the base passes in into Oracle command builders, adapters and parameters.
 */
using System.Data.Common;
using DDTek.Oracle;

using DevNet.DBAccess.DataBase;

namespace LorsaTra.DBAccess.DBUtility
{
    public class OracleExtDbDirect : DBAccessBase
    {
        public OracleExtDbDirect(string connectionString)
        {
            // Sets the inherited connection field itself rather than passing a connection to a
            // base constructor.
            con = new OracleConnection(connectionString);
        }
        public OracleExtDbDirect(OracleConnection oracleConn)
            : base(oracleConn)
        { }
        public override DbCommandBuilder CreateCommandBuilder(DbDataAdapter da)
        {
            return new OracleCommandBuilder((OracleDataAdapter)da);
        }

        public override DbDataAdapter CreateDbAdapter(DbCommand selectCmd)
        {
            return new OracleDataAdapter((OracleCommand)selectCmd);
        }

        public override void AddCmdParamWithValue(DbCommand cmd, string paramName, object paramValue)
        {
            ((OracleCommand)cmd).Parameters.AddWithValue(paramName, paramValue);
        }
    }
}
