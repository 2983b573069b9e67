/*
 * Shared data-access helpers. GetCondition turns a list of m_condition objects into a
 * parameterised SQL fragment. EnablePageForSQL wraps any select in a row_number page window. The
 * remaining methods run SQL through SqlHelper for fixed queries, transactions, script batches and
 * database attach, detach, backup and restore. The fragment from GetCondition begins with " and",
 * so the SQL it is appended to must already end in a where clause, as in "where 1=1 ". Most
 * methods pass the connection name DefaultConn to SqlHelper. GetDatabaseList instead uses the
 * connection string its caller gives.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Selnovia.Common;
using Selnovia.DBUtility;
using Selnovia.Model.common;

namespace Selnovia.DAL.cmn_fun
{
    /// <summary>
    /// 数据访问的公共功能:条件、分页、引用检查、数据库维护
    /// </summary>
    public static class CommonDALFun
    {
        private const string DefaultConn = "ConnectionString";
        private static int int_paraNo = 0;

        /// <summary>
        /// 条件转为SQL(" and ..."),参数名自动生成(@cnd_序号)
        /// </summary>
        public static string GetCondition(IList<m_condition> ilst_condition, out IList<m_keyValue> ilst_parameters)
        {
            // The out list is assigned before the early return, so callers always get a list,
            // which is empty when there are no conditions.
            List<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parameters = ilst_parms;
            if (ilst_condition == null || ilst_condition.Count == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            // This flag is true right after an AND/OR token or an opening bracket. The next
            // condition then gets no implicit " and " joiner. Otherwise conditions are joined with
            // " and ".
            bool bool_afterToken = false;
            foreach (m_condition con in ilst_condition)
            {
                // A missing type is treated as Equ. The lowered type text is also written into the
                // SQL as the operator between key and parameter.
                string str_type = (con.type ?? m_condition.EnumType.Equ).Trim().ToLower();
                // A keyless condition whose type is AND or OR is a joiner token. Its lowered text
                // goes straight into the SQL. For example, conditions a, OR, b give " and a … or b
                // …".
                if (con.key == null && (str_type == m_condition.EnumType.AND || str_type == m_condition.EnumType.OR))
                {
                    sb.Append(" " + str_type);
                    bool_afterToken = true;
                    continue;
                }
                if (con.key == null && str_type == m_condition.EnumType.LeftBracket)
                {
                    // An opening bracket gets its own " and " unless it follows a joiner or
                    // another bracket. The condition after it then joins without one.
                    sb.Append(bool_afterToken ? " (" : " and (");
                    bool_afterToken = true;
                    continue;
                }
                if (con.key == null && str_type == m_condition.EnumType.RightBracket)
                {
                    sb.Append(" )");
                    // Clearing the flag after ")" makes the next condition start with " and ".
                    bool_afterToken = false;
                    continue;
                }
                // Other keyless conditions, and conditions with an empty key, add nothing to the
                // SQL.
                if (string.IsNullOrEmpty(con.key))
                {
                    continue;
                }
                sb.Append(bool_afterToken ? " " : " and ");
                bool_afterToken = false;
                if (str_type == "in")
                {
                    // For "in", the value is a comma list. Each item becomes its own parameter:
                    // "1, 2,x" gives three parameters (int 1, int 2 and string "x") and blank
                    // items are dropped.
                    List<string> ilst_name = new List<string>();
                    foreach (string str_item in DBConvert.ToString(con.value).Split(','))
                    {
                        if (str_item.Trim() == "")
                        {
                            continue;
                        }
                        int int_item;
                        string str_name = NewParaName();
                        ilst_name.Add(str_name);
                        ilst_parms.Add(new m_keyValue(str_name, int.TryParse(str_item.Trim(), out int_item) ? (object)int_item : str_item.Trim()));
                    }
                    if (ilst_name.Count == 0)
                    {
                        // If every item is blank, the clause becomes "in (null)". That matches no
                        // rows, and the SQL stays valid.
                        ilst_name.Add("null");
                    }
                    sb.Append(con.key + " in (" + string.Join(",", ilst_name.ToArray()) + ")");
                }
                else
                {
                    string str_name = NewParaName();
                    // For Like, the value is wrapped in % on both sides, so it matches anywhere in
                    // the column. Every other type passes the raw value through as its parameter.
                    object obj_value = str_type == m_condition.EnumType.Like ? "%" + DBConvert.ToString(con.value) + "%" : con.value;
                    ilst_parms.Add(new m_keyValue(str_name, obj_value));
                    sb.Append(con.key + " " + str_type + " " + str_name);
                }
            }
            // The trailing space lets callers append more SQL directly.
            return sb.ToString() + " ";
        }

        private static string NewParaName()
        {
            // Interlocked keeps the names unique even when several threads build conditions at the
            // same time.
            return "@cnd_" + System.Threading.Interlocked.Increment(ref int_paraNo);
        }

        /// <summary>
        /// 分页:按排序字段(空时为id)编行号orderNumber,取第int_pageIndex页(从1开始)
        /// </summary>
        public static string EnablePageForSQL(string str_sql, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_isDesc)
        {
            if (int_pageIndex < 1)
            {
                int_pageIndex = 1;
            }
            string str_order = (string.IsNullOrEmpty(str_orderByField) ? "id" : str_orderByField) + (bool_isDesc ? " desc" : " asc");
            // The page window is 1-based and inclusive. Page 3 with size 20 gives rows 41 to 60,
            // and a page index below 1 is treated as page 1.
            int int_from = (int_pageIndex - 1) * int_pageSize + 1;
            int int_to = int_pageIndex * int_pageSize;
            // The caller's SQL becomes the derived table T. In SQL Server it therefore can't end
            // with its own ORDER BY unless it uses TOP. The extra orderNumber column is added to
            // every row and can be read back, as dal_order_packing_list.GetObject does.
            return "select * from (select row_number() over(order by " + str_order + ") as orderNumber, T.* from (" + str_sql
                + ") T) P where orderNumber between " + int_from + " and " + int_to + " order by orderNumber";
        }

        /// <summary>
        /// 被引用时不能删除
        /// </summary>
        public static void CheckDeleteFK(string str_tableCaption, int int_count)
        {
            if (int_count > 0)
            {
                // Any positive reference count stops the operation with an ApplicationException.
                // Zero or a negative count passes.
                throw new ApplicationException(str_tableCaption + "的数据已被引用,不能删除或修改!");
            }
        }

        public static DataTable ExecuteForDataTable(string str_sql, IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parms;
            string str_condition = GetCondition(ilst_condition, out ilst_parms);
            // The parts are joined in the order SQL, conditions, extra text, so str_sql must end
            // in a where clause. The extra text can carry an order by. Only the first result table
            // is returned.
            return SqlHelper.ExecuteForDataSet(DefaultConn, str_sql + str_condition + str_extraCondition, ilst_parms).Tables[0];
        }

        public static m_sqlTransReturn ExecuteSqlTran(IList<m_keyValue> ilst_sql, IList<m_keyValue> ilst_extendSql)
        {
            return SqlHelper.ExecuteSqlTran(DefaultConn, ilst_sql, ilst_extendSql);
        }

        /// <summary>
        /// 执行脚本(以GO行分隔),0为成功
        /// </summary>
        public static int DataBaseRunSql(string str_script)
        {
            // Splits the script on lines that contain only GO, in any case and with optional
            // spaces. GO is a client batch separator, not SQL, so each batch has to be sent on its
            // own.
            foreach (string str_sql in Regex.Split(str_script, @"^\s*go\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (str_sql.Trim() != "")
                {
                    // Batches run one at a time with no surrounding transaction, so a failing
                    // batch leaves the earlier ones applied. The result is 0 only when nothing
                    // throws.
                    SqlHelper.ExecuteSql(DefaultConn, str_sql, null);
                }
            }
            return 0;
        }

        public static int AttachDataBase(string str_dbName, string str_mdfPath, string str_ldfPath)
        {
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@dbName", str_dbName));
            ilst_parms.Add(new m_keyValue("@mdf", str_mdfPath));
            ilst_parms.Add(new m_keyValue("@ldf", str_ldfPath));
            // sp_attach_db attaches the given data and log files to the server under the given
            // name.
            SqlHelper.ExecuteSql(DefaultConn, "exec sp_attach_db @dbname=@dbName, @filename1=@mdf, @filename2=@ldf", ilst_parms);
            return 0;
        }

        public static int DetachDatabase(string str_dbName)
        {
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@dbName", str_dbName));
            SqlHelper.ExecuteSql(DefaultConn, "exec sp_detach_db @dbname=@dbName", ilst_parms);
            return 0;
        }

        /// <summary>
        /// 备份数据库到 目录\文件名
        /// </summary>
        public static int BackupDataBase(string str_dbName, string str_backupPath, string str_backupName)
        {
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@dbName", str_dbName));
            ilst_parms.Add(new m_keyValue("@file", Path.Combine(str_backupPath, str_backupName)));
            // BACKUP ... TO DISK writes to a path on the database server's disk. WITH INIT
            // overwrites any backup sets already in that file.
            SqlHelper.ExecuteSql(DefaultConn, "BACKUP DATABASE @dbName TO DISK = @file WITH INIT", ilst_parms);
            return 0;
        }

        /// <summary>
        /// 从 目录\文件名 还原数据库
        /// </summary>
        public static int ReplaceDataBase(string str_dbName, string str_backupPath, string str_backupName)
        {
            IList<m_keyValue> ilst_parms = new List<m_keyValue>();
            ilst_parms.Add(new m_keyValue("@dbName", str_dbName));
            ilst_parms.Add(new m_keyValue("@file", Path.Combine(str_backupPath, str_backupName)));
            // WITH REPLACE overwrites an existing database of that name, even if it differs from
            // the one in the backup. The file path is read on the server.
            SqlHelper.ExecuteSql(DefaultConn, "RESTORE DATABASE @dbName FROM DISK = @file WITH REPLACE", ilst_parms);
            return 0;
        }

        /// <summary>
        /// 服务器上的数据库列表(使用传入的连接字符串)
        /// </summary>
        public static IList<string> GetDatabaseList(string str_conn)
        {
            IList<string> ilst_db = new List<string>();
            // Uses the given connection string instead of DefaultConn. Names come back in
            // alphabetical order.
            DataTable dt = SqlHelper.ExecuteForDataSet(str_conn, "select name from sys.databases order by name", null).Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                ilst_db.Add(DBConvert.ToString(dr[0]));
            }
            return ilst_db;
        }
    }
}
