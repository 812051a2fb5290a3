// Stand-in for DevNet.DBAccess: the ADO.NET classes its provider namespaces are built on; each hands its work on to a served provider's object.
using System;
using System.Data;
using System.Data.Common;

namespace DevNet.DBAccess
{
    /// <summary>
    /// 连接：交给所包装的提供程序连接，创建的命令仍是本库的命令
    /// </summary>
    public abstract class HandOnConnection : DbConnection
    {
        protected readonly DbConnection inner;

        protected HandOnConnection(DbConnection inner)
        {
            this.inner = inner;
        }

        internal DbConnection Inner
        {
            get { return inner; }
        }

        public override string ConnectionString
        {
            get { return inner.ConnectionString; }
            set { inner.ConnectionString = value; }
        }

        public override string Database { get { return inner.Database; } }

        public override string DataSource { get { return inner.DataSource; } }

        public override string ServerVersion { get { return inner.ServerVersion; } }

        public override ConnectionState State { get { return inner.State; } }

        public override void ChangeDatabase(string databaseName)
        {
            inner.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            inner.Open();
        }

        public override void Close()
        {
            inner.Close();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return inner.BeginTransaction(isolationLevel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 命令：交给所包装的提供程序命令
    /// </summary>
    public abstract class HandOnCommand : DbCommand
    {
        protected readonly DbCommand inner;
        private DbConnection connection;
        private readonly HandOnParameters parameters;

        protected HandOnCommand(DbCommand inner, DbConnection connection)
        {
            this.inner = inner;
            this.connection = connection;
            this.parameters = new HandOnParameters(inner);
        }

        /// <summary>
        /// 参数集合（带 AddWithValue）
        /// </summary>
        public new HandOnParameters Parameters
        {
            get { return parameters; }
        }

        public override string CommandText
        {
            get { return inner.CommandText; }
            set { inner.CommandText = value; }
        }

        public override int CommandTimeout
        {
            get { return inner.CommandTimeout; }
            set { inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return inner.CommandType; }
            set { inner.CommandType = value; }
        }

        public override bool DesignTimeVisible
        {
            get { return inner.DesignTimeVisible; }
            set { inner.DesignTimeVisible = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return inner.UpdatedRowSource; }
            set { inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = value;
                HandOnConnection handOn = value as HandOnConnection;
                inner.Connection = handOn != null ? handOn.Inner : value;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return inner.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return inner.Transaction; }
            set { inner.Transaction = value; }
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        protected override DbParameter CreateDbParameter()
        {
            return inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return inner.ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return inner.ExecuteScalar();
        }

        public override void Prepare()
        {
            inner.Prepare();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 命令的参数集合：按名称与值加入参数，类型由值推断
    /// </summary>
    public sealed class HandOnParameters
    {
        private readonly DbCommand inner;

        internal HandOnParameters(DbCommand inner)
        {
            this.inner = inner;
        }

        public DbParameter AddWithValue(string parameterName, object value)
        {
            DbParameter p = inner.CreateParameter();
            p.ParameterName = parameterName;
            p.Value = value;
            inner.Parameters.Add(p);
            return p;
        }
    }

    /// <summary>
    /// 数据适配器：以查询命令填表；更新前的事件交给命令生成器
    /// </summary>
    public abstract class HandOnDataAdapter : DbDataAdapter
    {
        internal event EventHandler<RowUpdatingEventArgs> RowUpdating;

        protected HandOnDataAdapter(HandOnCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            EventHandler<RowUpdatingEventArgs> handler = RowUpdating;
            if (handler != null)
                handler(this, value);
        }
    }

    /// <summary>
    /// 命令生成器：由查询命令的结果结构生成插入、更新、删除命令
    /// </summary>
    public abstract class HandOnCommandBuilder : DbCommandBuilder
    {
        protected HandOnCommandBuilder(HandOnDataAdapter adapter, string quotePrefix, string quoteSuffix)
        {
            QuotePrefix = quotePrefix;
            QuoteSuffix = quoteSuffix;
            DataAdapter = adapter;
        }

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
        }

        protected override string GetParameterName(int parameterOrdinal)
        {
            return "@p" + parameterOrdinal;
        }

        protected override string GetParameterName(string parameterName)
        {
            return "@" + parameterName;
        }

        protected override string GetParameterPlaceholder(int parameterOrdinal)
        {
            return "@p" + parameterOrdinal;
        }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            if (adapter == DataAdapter)
                ((HandOnDataAdapter)adapter).RowUpdating -= OnRowUpdating;
            else
                ((HandOnDataAdapter)adapter).RowUpdating += OnRowUpdating;
        }

        private void OnRowUpdating(object sender, RowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }
    }
}
