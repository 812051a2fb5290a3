// Stand-in for DevNet.DBAccess (DBAccessBase): the base of 002's provider helpers, doing its work over ADO.NET.
using System.Data;
using System.Data.Common;

namespace DevNet.DBAccess.DataBase
{
    /// <summary>
    /// 数据库访问基类：子类给出连接与提供程序相关的适配器、命令生成器和参数
    /// </summary>
    public abstract class DBAccessBase
    {
        protected DbConnection con;

        protected DBAccessBase()
        {
        }

        protected DBAccessBase(DbConnection connection)
        {
            con = connection;
        }

        /// <summary>
        /// 数据连接
        /// </summary>
        public DbConnection DbConnection
        {
            get { return con; }
        }

        /// <summary>
        /// 在本连接上创建命令
        /// </summary>
        public DbCommand CreateCommand()
        {
            return con.CreateCommand();
        }

        /// <summary>
        /// 执行查询，结果填入表中（适配器自行打开与关闭连接）
        /// </summary>
        public DataTable ExecuteDataTable(DbCommand cmd)
        {
            DataTable dt = new DataTable();
            CreateDbAdapter(cmd).Fill(dt);
            return dt;
        }

        public abstract DbCommandBuilder CreateCommandBuilder(DbDataAdapter da);

        public abstract DbDataAdapter CreateDbAdapter(DbCommand selectCmd);

        public abstract void AddCmdParamWithValue(DbCommand cmd, string paramName, object paramValue);
    }
}
