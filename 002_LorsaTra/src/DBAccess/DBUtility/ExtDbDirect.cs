using System;
using System.Data.Common;
using DevNet.DBAccess.DataBase;
using System.Data.OleDb;
using DevNet.DBAccess.MySqlDBAccess;


namespace LorsaTra.DBAccess.DBUtility
{
    #region MySql

    /// <summary>
    /// IDBHelper interface of the MySql database implementation.
    /// </summary>
    public class MySqlExtDbDirect : DBAccessBase
    {
        /// <summary>
        /// Constructor to create a new IDBHelper instance of the MySql database.
        /// </summary>
        /// <param name="connectionString">String for the database connection.</param>
        public MySqlExtDbDirect(string connectionString)
        {
            // The connection is assigned directly rather than passed to the base constructor, so
            // this instance creates and owns a new MySqlConnection built from the string.
            con = new MySqlConnection(connectionString);
        }
        /// <summary>
        /// Constructor to create a new IDBHelper instance of the MySql database.
        /// </summary>
        /// <param name="oracleConn">An already existing sqlconnection that we can 
        /// use for creating a IDBHelper object.</param>
        public MySqlExtDbDirect(MySqlConnection oracleConn)
            : base(oracleConn)
        {
        }
        /// <summary>
        /// Cretaes a DbCommandBuilder.
        /// </summary>
        /// <param name="da">DbDataAdapter for which a CommandBuilder needs to be created.
        /// </param>
        /// <returns>DbCommandBuilder object.</returns>
        public override DbCommandBuilder CreateCommandBuilder(DbDataAdapter da)
        {
            // The adapter must be a MySqlDataAdapter, normally one made by CreateDbAdapter here;
            // any other adapter type throws InvalidCastException.
            return new MySqlCommandBuilder((MySqlDataAdapter)da);
        }
        /// <summary>
        /// Cretaes a DbDataAdapter with the specified DbCommand.
        /// </summary>
        /// <param name="selectCmd">DbCommand object.</param>
        /// <returns>DbDataAdapter object.</returns>
        public override DbDataAdapter CreateDbAdapter(DbCommand selectCmd)
        {
            // The command must be a MySqlCommand; a command created for another provider fails the
            // cast.
            return new MySqlDataAdapter((MySqlCommand)selectCmd);
        }
        /// <summary>
        /// Adds a parameter with its name and value to specified DbCommand.
        /// </summary>
        /// <param name="cmd">DbCommand to be operated on.</param>
        /// <param name="paramName">Name of the parameter to be added.</param>
        /// <param name="paramValue">Value of the parameter to be added.</param>
        public override void AddCmdParamWithValue(DbCommand cmd, string paramName,
            object paramValue)
        {
            ((MySqlCommand)cmd).Parameters.AddWithValue(paramName, paramValue);
        }
    }
    #endregion

    #region Oledb
    /// <summary>
    /// OLE DB flavour of the same helper; it follows the same rules as the MySql class above, with
    /// OleDb types.
    /// </summary>
    public class OledbExtDbDirect : DBAccessBase
    {
        /// <summary>
        /// Constructor to create a new IDBHelper instance of the Oledb database.
        /// </summary>
        /// <param name="connectionString">String for the database connection.</param>
        public OledbExtDbDirect(string connectionString)
        {
            // The connection is assigned directly rather than passed to the base constructor, so
            // this instance creates and owns a new OleDbConnection built from the string.
            con = new OleDbConnection(connectionString);
        }
        /// <summary>
        /// Constructor to create a new IDBHelper instance of the Oledb database.
        /// </summary>
        /// <param name="oracleConn">An already existing sqlconnection that we can 
        /// use for creating a IDBHelper object.</param>
        public OledbExtDbDirect(OleDbConnection oracleConn)
            : base(oracleConn)
        {
        }
        /// <summary>
        /// Cretaes a DbCommandBuilder.
        /// </summary>
        /// <param name="da">DbDataAdapter for which a CommandBuilder needs to be created.
        /// </param>
        /// <returns>DbCommandBuilder object.</returns>
        public override DbCommandBuilder CreateCommandBuilder(DbDataAdapter da)
        {
            // The adapter must be an OleDbDataAdapter; any other adapter type throws
            // InvalidCastException.
            return new OleDbCommandBuilder((OleDbDataAdapter)da);
        }
        /// <summary>
        /// Cretaes a DbDataAdapter with the specified DbCommand.
        /// </summary>
        /// <param name="selectCmd">DbCommand object.</param>
        /// <returns>DbDataAdapter object.</returns>
        public override DbDataAdapter CreateDbAdapter(DbCommand selectCmd)
        {
            // The command must be an OleDbCommand; a command created for another provider fails
            // the cast.
            return new OleDbDataAdapter((OleDbCommand)selectCmd);
        }
        /// <summary>
        /// Adds a parameter with its name and value to specified DbCommand.
        /// </summary>
        /// <param name="cmd">DbCommand to be operated on.</param>
        /// <param name="paramName">Name of the parameter to be added.</param>
        /// <param name="paramValue">Value of the parameter to be added.</param>
        public override void AddCmdParamWithValue(DbCommand cmd, string paramName,
            object paramValue)
        {
            ((OleDbCommand)cmd).Parameters.AddWithValue(paramName, paramValue);
        }
    }
    #endregion
}
