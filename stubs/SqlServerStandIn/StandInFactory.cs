// Stand-in for the SQL Server host. The product's database is Microsoft SQL Server, which cannot
// run on these machines, so this DbProviderFactory (invariant name "SqlServerStandIn", registered
// in the App.config files) hands the commands on to MariaDB through MySqlConnector. Its command
// rewrites only the T-SQL forms this code sends (StandInCommand); everything else runs unchanged.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SqlServerStandIn
{
    /// <summary>
    /// 数据提供程序:连接、命令、参数、适配器
    /// </summary>
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        private StandInFactory()
        {
        }

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new StandInCommand();
        }

        public override DbParameter CreateParameter()
        {
            // Parameters are MySqlParameter, not SqlParameter, so SqlDbType is not available on
            // them.
            return new MySqlParameter();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new StandInDataAdapter();
        }
    }

    /// <summary>
    /// 数据适配器:基类经由StandInCommand读取
    /// </summary>
    public sealed class StandInDataAdapter : DbDataAdapter
    {
    }

    /// <summary>
    /// 连接:server=..;database=..;uid=..;pwd=.. 交给MariaDB,会话设为SQL Server的比较规则
    /// </summary>
    public sealed class StandInConnection : DbConnection
    {
        private const string SessionSql = "SET NAMES utf8mb4 COLLATE utf8mb4_unicode_ci, "
            + "sql_mode = 'STRICT_TRANS_TABLES,NO_BACKSLASH_ESCAPES,NO_ENGINE_SUBSTITUTION'";

        private readonly MySqlConnection obj_inner = new MySqlConnection();
        private string str_connectionString = "";
        private MySqlConnectionStringBuilder obj_settings = new MySqlConnectionStringBuilder();

        internal MySqlConnection Inner
        {
            get { return obj_inner; }
        }

        /// <summary>
        /// 连接参数(打开后连接串里不再有密码,备份还原由此取)
        /// </summary>
        internal MySqlConnectionStringBuilder Settings
        {
            get { return obj_settings; }
        }

        public override string ConnectionString
        {
            get { return str_connectionString; }
            set
            {
                str_connectionString = value ?? "";
                obj_settings = new MySqlConnectionStringBuilder(str_connectionString);
                obj_settings.CharacterSet = "utf8mb4";
                // 字符串列不按Guid读取
                obj_settings.GuidFormat = MySqlGuidFormat.None;
                obj_inner.ConnectionString = obj_settings.ConnectionString;
            }
        }

        public override string Database
        {
            get { return obj_inner.Database; }
        }

        public override string DataSource
        {
            get { return obj_inner.DataSource; }
        }

        public override string ServerVersion
        {
            // Reports the MariaDB server's version, not a SQL Server version.
            get { return obj_inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return obj_inner.State; }
        }

        public override void Open()
        {
            // After every open, the session gets utf8mb4 with a case-insensitive collation, close
            // to SQL Server's default. NO_BACKSLASH_ESCAPES makes a backslash in a string literal
            // an ordinary character, as in T-SQL.
            obj_inner.Open();
            using (MySqlCommand cmd = new MySqlCommand(SessionSql, obj_inner))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public override void Close()
        {
            obj_inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            obj_inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return obj_inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            StandInCommand cmd = new StandInCommand();
            cmd.Connection = this;
            return cmd;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                obj_inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
