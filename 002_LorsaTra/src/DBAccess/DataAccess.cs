/*
 * Turns a provider name and a connection string into a DBAccessBase helper for MySql, OleDb,
 * Oracle, SQL Server or SQLite. The two-argument constructor builds the helper at once. The
 * parameterless one leaves that to the IDBHelper getter, which builds it on first use from
 * whatever Connectionstring and ProviderName hold at that moment. Changing either property later
 * does not rebuild an existing helper.
 */
using System;
using System.Data.Common;
using DevNet.DBAccess.DataBase;
using DevNet.DBAccess.SQLiteDBAccess;
using LorsaTra.DBAccess.DBUtility;

namespace LorsaTra.DBAccess
{
    /// <summary>
    /// 用于数据库访问类
    /// </summary>
    public class DataAccess
    {

        /// <summary>
        /// 用户定义类型数据库访问类
        /// </summary>
        public DataAccess(string con, string provider)
        {
            this.Connectionstring = con;
            this.ProviderName = provider;

            // Eager build: an empty connection string or provider name makes this constructor
            // throw ArgumentNullException.
            this._idbhelper = this.Factory();
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public DataAccess()
        {
        }

        private DBAccessBase _idbhelper;
        
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string Connectionstring { get; set; }

        /// <summary>
        /// 数据连接
        /// </summary>
        public DbConnection connection { get; set; }

        /// <summary>
        /// 数据类型
        /// oledb ,sqlserver,oracle ,mysql, sqlite
        /// </summary>
        public string ProviderName { get; set; }

        /// <summary>
        /// 底层对象
        /// </summary>
        public DBAccessBase IDBHelper
        {
            get
            {
                // Lazy path for the parameterless constructor; when Factory returns null for an
                // unknown provider, every later read calls it again.
                if (this._idbhelper == null)
                    this._idbhelper = this.Factory();
                return this._idbhelper;
            }
            set
            {
                _idbhelper = value;
            }
        }

        /// <summary>
        /// 产生数据访问对象,支持数据类型(oledb ,sqlserver,oracle, mysql, sqlite)
        /// </summary>
        public DBAccessBase Factory()
        {
            if (string.IsNullOrEmpty(this.Connectionstring) || string.IsNullOrEmpty(this.ProviderName))
                throw new ArgumentNullException();

            // Matching ignores case, so "SqlServer" and "SQLSERVER" both pick SqlExtDbDirect.
            switch (this.ProviderName.ToLower())
            {
                case "mysql":
                    return new MySqlExtDbDirect(this.Connectionstring);
                case "oledb":
                    return new OledbExtDbDirect(this.Connectionstring);
                case "oracle":
                    return new OracleExtDbDirect(this.Connectionstring);
                case "sqlserver":
                    return new SqlExtDbDirect(this.Connectionstring);
                case "sqlite":
                    return new SQLiteExtDbDirect(this.Connectionstring);

            }
            // Any other provider name, such as "postgres", gives null rather than an exception.
            return null;
        }
    }
}
