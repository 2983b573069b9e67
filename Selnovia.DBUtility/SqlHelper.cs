/*
 * Runs SQL text through ADO.NET provider factories, opening a new connection for each call and
 * disposing it afterwards. Every public method goes through OpenConnection, which picks a cached
 * provider factory and resolves the connection string, and CreateCommand, which binds m_keyValue
 * pairs as '@'-prefixed parameters. Count, existence and reference checks are built on
 * ExecuteForScalarNone. ExecuteSqlTran runs several statements on one connection inside a
 * transaction and can feed the first statement's scalar result into the later ones. The provider
 * cache is the only state shared between calls.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Selnovia.Common;
using Selnovia.Model.common;

namespace Selnovia.DBUtility
{
    /// <summary>
    /// 数据库访问(SQL Server)。第一个参数为配置文件中的连接名称(如"ConnectionString"),
    /// 含"="时作为连接字符串使用;数据提供程序取该连接节点的providerName,没有时为System.Data.SqlClient
    /// </summary>
    public static class SqlHelper
    {
        private const string DefaultConnName = "ConnectionString";

        // 每个连接名称的数据提供程序,只读一次配置文件
        private static readonly ConcurrentDictionary<string, DbProviderFactory> dic_factory = new ConcurrentDictionary<string, DbProviderFactory>();

        private static DbProviderFactory GetFactory(string str_conn)
        {
            // A value containing '=' counts as a connection string, so 'Data Source=.;...' maps to
            // the key 'ConnectionString', while a plain name is its own key.
            return dic_factory.GetOrAdd(str_conn.Contains("=") ? DefaultConnName : str_conn, str_name =>
            {
                string str_provider = XMLFun.GetXmlValue(str_name, "providerName");
                // An empty providerName falls back to the SQL Server client provider.
                return DbProviderFactories.GetFactory(str_provider == "" ? "System.Data.SqlClient" : str_provider);
            });
        }

        private static DbConnection OpenConnection(string str_conn, out DbProviderFactory obj_factory)
        {
            obj_factory = GetFactory(str_conn);
            DbConnection conn = obj_factory.CreateConnection();
            // A name is resolved to its configured connection string. The connection is already
            // open on return, so the caller must dispose it.
            conn.ConnectionString = str_conn.Contains("=") ? str_conn : LinksHelper.GetConnectionString(str_conn);
            conn.Open();
            return conn;
        }

        private static string ParaName(string str_key)
        {
            // Makes 'id' and '@id' both bind as '@id'.
            return str_key.StartsWith("@") ? str_key : "@" + str_key;
        }

        private static DbCommand CreateCommand(DbConnection conn, DbTransaction tran, string str_sql, IList<m_keyValue> ilst_parms)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.Transaction = tran;
            cmd.CommandText = str_sql;
            cmd.CommandType = CommandType.Text;
            if (ilst_parms != null)
            {
                foreach (m_keyValue kv in ilst_parms)
                {
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = ParaName(kv.key);
                    // 空值及未赋值的时间按数据库空值处理
                    p.Value = (kv.value == null || (kv.value is DateTime && (DateTime)kv.value == DateTime.MinValue)) ? DBNull.Value : kv.value;
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }

        public static DataSet ExecuteForDataSet(string str_conn, string str_sql, IList<m_keyValue> ilst_parms)
        {
            DbProviderFactory factory;
            using (DbConnection conn = OpenConnection(str_conn, out factory))
            using (DbCommand cmd = CreateCommand(conn, null, str_sql, ilst_parms))
            {
                DbDataAdapter da = factory.CreateDataAdapter();
                da.SelectCommand = cmd;
                DataSet ds = new DataSet();
                da.Fill(ds);
                // A statement that returns no result set leaves the DataSet without tables; adding
                // a blank one keeps callers' Tables[0] access from failing.
                if (ds.Tables.Count == 0)
                {
                    ds.Tables.Add(new DataTable());
                }
                return ds;
            }
        }

        public static int ExecuteSql(string str_conn, string str_sql, IList<m_keyValue> ilst_parms)
        {
            DbProviderFactory factory;
            using (DbConnection conn = OpenConnection(str_conn, out factory))
            using (DbCommand cmd = CreateCommand(conn, null, str_sql, ilst_parms))
            {
                // Returns the row count that the provider reports.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行新增语句,返回新增记录的id(语句没有select @@identity时补上)
        /// </summary>
        public static object ExecuteForScalar(string str_conn, string str_sql, IList<m_keyValue> ilst_parms)
        {
            string str_run = str_sql.TrimEnd();
            // Only statements that start with 'insert' in any case and do not already mention
            // @@identity are changed. For example, 'insert into t(a) values(@a);' becomes 'insert
            // into t(a) values(@a);select @@identity', so the scalar result is the new identity
            // value.
            if (str_run.StartsWith("insert", StringComparison.OrdinalIgnoreCase) && str_run.IndexOf("@@identity", StringComparison.OrdinalIgnoreCase) < 0)
            {
                str_run = str_run.TrimEnd(';') + ";select @@identity";
            }
            return ExecuteForScalarNone(str_conn, str_run, ilst_parms);
        }

        /// <summary>
        /// 返回第一行第一列,数据库空值返回null
        /// </summary>
        public static object ExecuteForScalarNone(string str_conn, string str_sql, IList<m_keyValue> ilst_parms)
        {
            DbProviderFactory factory;
            using (DbConnection conn = OpenConnection(str_conn, out factory))
            using (DbCommand cmd = CreateCommand(conn, null, str_sql, ilst_parms))
            {
                object obj = cmd.ExecuteScalar();
                // DBNull is mapped to null, so callers can use a plain null check.
                return obj == DBNull.Value ? null : obj;
            }
        }

        public static int GetCount(string str_conn, string str_tableName, string str_condition, IList<m_keyValue> ilst_parms)
        {
            // str_condition follows 'where 1=1 ', so it must be empty or begin with ' and'. The
            // table name is concatenated into the text rather than bound as a parameter.
            return DBConvert.ToInt32(ExecuteForScalarNone(str_conn, "select count(1) from " + str_tableName + " where 1=1 " + str_condition, ilst_parms));
        }

        /// <summary>
        /// 字段值是否已存在(排除id为int_id的记录,int_id为0时不排除)
        /// </summary>
        public static bool IsExist(string str_conn, string str_tableName, string str_fieldName, object obj_value, int int_id)
        {
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@exist_value", obj_value));
            string str_sql = "select count(1) from " + str_tableName + " where " + str_fieldName + "=@exist_value";
            // A negative id is handled like 0, so no record is excluded.
            if (int_id > 0)
            {
                str_sql += " and id<>@exist_id";
                ilst_parms.Add(new m_keyValue("@exist_id", int_id));
            }
            return DBConvert.ToInt32(ExecuteForScalarNone(str_conn, str_sql, ilst_parms)) > 0;
        }

        public static int CheckFK(string str_conn, IList<m_checkForFK> ilst_check, int int_value)
        {
            // Both public overloads box the value and share one private implementation, so int and
            // string keys follow the same path.
            return CheckFK(str_conn, ilst_check, (object)int_value);
        }

        public static int CheckFK(string str_conn, IList<m_checkForFK> ilst_check, string str_value)
        {
            return CheckFK(str_conn, ilst_check, (object)str_value);
        }

        /// <summary>
        /// 返回引用该值的记录总数
        /// </summary>
        private static int CheckFK(string str_conn, IList<m_checkForFK> ilst_check, object obj_value)
        {
            int int_count = 0;
            foreach (m_checkForFK check in ilst_check)
            {
                // A fresh parameter list per check keeps each command's parameters separate.
                IList<m_keyValue> ilst_parms = new List<m_keyValue>();
                ilst_parms.Add(new m_keyValue("@fk_value", obj_value));
                // Each check runs its own query on its own connection, outside any transaction,
                // and the counts are summed. An empty list returns 0 without querying.
                int_count += DBConvert.ToInt32(ExecuteForScalarNone(str_conn, "select count(1) from " + check.tableName + " where " + check.fieldName + "=@fk_value", ilst_parms));
            }
            return int_count;
        }

        public static m_sqlTransReturn ExecuteSqlTran(string str_conn, IList<m_keyValue> ilst_sql)
        {
            // With no main statement and no key name, every statement runs with its own parameters
            // unchanged.
            return ExecuteSqlTran(str_conn, null, null, null, ilst_sql, null);
        }

        public static m_sqlTransReturn ExecuteSqlTran(string str_conn, IList<m_keyValue> ilst_sql, IList<m_keyValue> ilst_extendSql)
        {
            return ExecuteSqlTran(str_conn, null, null, null, ilst_sql, ilst_extendSql);
        }

        /// <summary>
        /// 事务执行:先执行主语句,其返回值放入MainList并作为明细语句的参数@str_fkName;
        /// 再依次执行明细语句和扩展语句。出错时回滚并抛出异常
        /// </summary>
        public static m_sqlTransReturn ExecuteSqlTran(string str_conn, string str_mainSql, IList<m_keyValue> ilst_mainParms, string str_fkName, IList<m_keyValue> ilst_sql, IList<m_keyValue> ilst_extendSql)
        {
            m_sqlTransReturn obj_return = new m_sqlTransReturn();
            DbProviderFactory factory;
            using (DbConnection conn = OpenConnection(str_conn, out factory))
            using (DbTransaction tran = conn.BeginTransaction())
            {
                try
                {
                    object obj_mainValue = null;
                    // Without a main statement, MainList stays empty and obj_mainValue stays null.
                    if (!string.IsNullOrEmpty(str_mainSql))
                    {
                        using (DbCommand cmd = CreateCommand(conn, tran, str_mainSql, ilst_mainParms))
                        {
                            // ExecuteScalar returns the first column of the first row, such as the
                            // id from an insert ending in 'select @@identity'. Unlike
                            // ExecuteForScalarNone, DBNull is not mapped to null here.
                            obj_mainValue = cmd.ExecuteScalar();
                        }
                        obj_return.MainList.Add(obj_mainValue);
                    }
                    // Detail statements run before extended ones, each list in its own order; a
                    // null list is skipped.
                    foreach (IList<m_keyValue> ilst in new IList<m_keyValue>[] { ilst_sql, ilst_extendSql })
                    {
                        if (ilst == null)
                        {
                            continue;
                        }
                        foreach (m_keyValue kv in ilst)
                        {
                            // Each pair holds SQL text as its key and its parameter list as its
                            // value; a value of any other type runs the statement without
                            // parameters.
                            IList<m_keyValue> ilst_parms = kv.value as IList<m_keyValue>;
                            if (!string.IsNullOrEmpty(str_fkName) && ilst_parms != null)
                            {
                                // This writes into the caller's parameter list, so those lists
                                // still hold the main value after the call.
                                SetParameter(ilst_parms, str_fkName, obj_mainValue);
                            }
                            using (DbCommand cmd = CreateCommand(conn, tran, kv.key, ilst_parms))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    // The commit happens only after every statement has succeeded. Any exception
                    // rolls all of them back and is rethrown unchanged.
                    tran.Commit();
                }
                catch (Exception)
                {
                    tran.Rollback();
                    throw;
                }
            }
            return obj_return;
        }

        private static void SetParameter(IList<m_keyValue> ilst_parms, string str_name, object obj_value)
        {
            foreach (m_keyValue kv in ilst_parms)
            {
                // Both names are normalized to the '@' form and compared ignoring case, so
                // 'order_id' matches '@ORDER_ID'. Only the first match is updated, and a missing
                // name is appended.
                if (string.Equals(ParaName(kv.key), ParaName(str_name), StringComparison.OrdinalIgnoreCase))
                {
                    kv.value = obj_value;
                    return;
                }
            }
            ilst_parms.Add(new m_keyValue(ParaName(str_name), obj_value));
        }
    }
}
