/*
 * Plugs SQL Server types into DBAccessBase, turning its generic adapter, command-builder and
 * parameter requests into SqlClient objects.
 */
using System.Data.SqlClient;
using System.Data.Common;

using DevNet.DBAccess.DataBase;

namespace LorsaTra.DBAccess.DBUtility
{
    public class SqlExtDbDirect : DBAccessBase
    {
        public SqlExtDbDirect(string connectionString)
        {
            con = new SqlConnection(connectionString);
        }
        public SqlExtDbDirect(SqlConnection oracleConn)
            : base(oracleConn)
        { }
        public override DbCommandBuilder CreateCommandBuilder(DbDataAdapter da)
        {
            return new SqlCommandBuilder((SqlDataAdapter)da);
        }

        public override DbDataAdapter CreateDbAdapter(DbCommand selectCmd)
        {
            return new SqlDataAdapter((SqlCommand)selectCmd);
        }

        /// <summary>
        /// AddWithValue infers the parameter's database type from the runtime type of paramValue,
        /// so the value's type decides how it is sent.
        /// </summary>
        public override void AddCmdParamWithValue(DbCommand cmd, string paramName, object paramValue)
        {
            ((SqlCommand)cmd).Parameters.AddWithValue(paramName, paramValue);
        }
    }
}
