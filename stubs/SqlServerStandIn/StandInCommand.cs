// Stand-in for the SQL Server host: the command. It rewrites the T-SQL forms this code sends into
// MariaDB's dialect (top N, isnull, + between isnull terms, CONVERT(varchar(n),x,120|121),
// getdate(), len(), the [[] LIKE escape, a trailing ;, sys.databases), carries out BACKUP and
// RESTORE DATABASE with mysqldump and mysql, and refuses sp_attach_db / sp_detach_db.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
    /// <summary>
    /// 命令:改写T-SQL后交给MariaDB执行
    /// </summary>
    public sealed class StandInCommand : DbCommand
    {
        private const RegexOptions Opt = RegexOptions.IgnoreCase;
        private static readonly Regex RegBackup = new Regex(@"^\s*backup\s+database\s+@(\w+)\s+to\s+disk\s*=\s*@(\w+)", Opt);
        private static readonly Regex RegRestore = new Regex(@"^\s*restore\s+database\s+@(\w+)\s+from\s+disk\s*=\s*@(\w+)", Opt);
        private static readonly Regex RegAttach = new Regex(@"^\s*exec\s+sp_(attach|detach)_db\b", Opt);
        private static readonly Regex RegDatabases = new Regex(@"^\s*select\s+name\s+from\s+sys\.databases\b", Opt);
        private static readonly Regex RegTop = new Regex(@"\bselect\s+top\s+(\d+)\s+", Opt);
        private static readonly Regex RegGetdate = new Regex(@"\bgetdate\s*\(\s*\)", Opt);
        private static readonly Regex RegVarchar = new Regex(@"^\s*n?varchar\s*\(\s*(\d+)\s*\)\s*$", Opt);

        private readonly MySqlCommand obj_inner = new MySqlCommand();
        private StandInConnection obj_connection;
        private string str_commandText = "";

        public override string CommandText
        {
            get { return str_commandText; }
            set { str_commandText = value ?? ""; }
        }

        public override int CommandTimeout
        {
            get { return obj_inner.CommandTimeout; }
            set { obj_inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return obj_inner.CommandType; }
            set { obj_inner.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return obj_inner.UpdatedRowSource; }
            set { obj_inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return obj_connection; }
            set
            {
                obj_connection = (StandInConnection)value;
                obj_inner.Connection = obj_connection == null ? null : obj_connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return obj_inner.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return obj_inner.Transaction; }
            set { obj_inner.Transaction = (MySqlTransaction)value; }
        }

        public override void Cancel()
        {
            obj_inner.Cancel();
        }

        /// <summary>
        /// Empty, so nothing is prepared on the server, unlike SqlCommand.Prepare, which compiles
        /// the statement there first.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return obj_inner.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            // Gives 0 after a backup or restore has run here, where SqlCommand gives -1 for
            // statements that are not an insert, update or delete.
            if (RunSpecial())
            {
                return 0;
            }
            return obj_inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            if (RunSpecial())
            {
                return null;
            }
            return obj_inner.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            if (RunSpecial())
            {
                // Backup and restore have already run by this point, yet a reader is refused,
                // whereas SqlCommand would hand back a reader with no rows.
                throw new NotSupportedException("该命令没有结果集:" + str_commandText);
            }
            return obj_inner.ExecuteReader(behavior);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                obj_inner.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 准备执行:改写语句和参数;备份、还原在此执行(返回true),附加、分离数据库抛出异常
        /// </summary>
        private bool RunSpecial()
        {
            // Unlike SqlCommand, this changes the caller's parameters in place on every execution:
            // a name without @ gains one, and [[] in a string value becomes [, so 'a[[]b%' is sent
            // as 'a[b%', since brackets have no meaning in MariaDB's LIKE.
            foreach (MySqlParameter p in obj_inner.Parameters)
            {
                if (!p.ParameterName.StartsWith("@"))
                {
                    p.ParameterName = "@" + p.ParameterName;
                }
                // T-SQL的LIKE转义[[]即字符[
                string str_value = p.Value as string;
                if (str_value != null && str_value.Contains("[[]"))
                {
                    p.Value = str_value.Replace("[[]", "[");
                }
            }
            // SQL Server attaches or detaches database files here, but MariaDB has no such files,
            // so these commands are refused.
            if (RegAttach.IsMatch(str_commandText))
            {
                throw new NotSupportedException("替代SQL Server的MariaDB没有数据库文件,不能附加或分离数据库(sp_attach_db/sp_detach_db)");
            }
            Match m = RegBackup.Match(str_commandText);
            if (m.Success)
            {
                Backup(ParameterValue(m.Groups[1].Value), ParameterValue(m.Groups[2].Value));
                return true;
            }
            m = RegRestore.Match(str_commandText);
            if (m.Success)
            {
                Restore(ParameterValue(m.Groups[1].Value), ParameterValue(m.Groups[2].Value));
                return true;
            }
            obj_inner.CommandText = Rewrite(str_commandText);
            return false;
        }

        private string ParameterValue(string str_name)
        {
            foreach (MySqlParameter p in obj_inner.Parameters)
            {
                if (string.Equals(p.ParameterName.TrimStart('@'), str_name, StringComparison.OrdinalIgnoreCase))
                {
                    return Convert.ToString(p.Value);
                }
            }
            throw new ArgumentException("缺少参数@" + str_name);
        }

        #region 改写T-SQL

        /// <summary>
        /// 把本程序发送的T-SQL写法改为MariaDB的写法
        /// </summary>
        internal static string Rewrite(string str_sql)
        {
            string str_run = str_sql.Trim().TrimEnd(';').TrimEnd();
            str_run = RegDatabases.Replace(str_run, "select schema_name as name from information_schema.schemata");
            // SQL Server's + joins strings but MariaDB's adds numbers, so
            // isnull(a,'')+isnull(b,'') becomes concat(ifnull(a,''),ifnull(b,'')), and a lone
            // isnull(a,0) becomes ifnull(a,0).
            str_run = RewriteIsNull(str_run);
            str_run = RewriteCalls(str_run, "convert", RewriteConvert);
            str_run = RewriteCalls(str_run, "len", delegate (List<string> args)
            {
                // SQL Server's LEN ignores trailing spaces, hence the rtrim before char_length; a
                // len call with more or fewer than one argument stays as written.
                return args.Count == 1 ? "char_length(rtrim(" + args[0] + "))" : null;
            });
            str_run = RegGetdate.Replace(str_run, "now()");
            Match m = RegTop.Match(str_run);
            if (m.Success)
            {
                // The text select top 5 x from t becomes select x from t limit 5, with limit
                // appended at the very end of the whole text.
                str_run = str_run.Substring(0, m.Index) + "select " + str_run.Substring(m.Index + m.Length) + " limit " + m.Groups[1].Value;
            }
            return str_run;
        }

        /// <summary>
        /// CONVERT(varchar(n),x,120|121) 取 yyyy-MM-dd HH:mm:ss 的前n位
        /// </summary>
        private static string RewriteConvert(List<string> args)
        {
            if (args.Count != 3)
            {
                return null;
            }
            Match m = RegVarchar.Match(args[0]);
            string str_style = args[2].Trim();
            if (!m.Success || (str_style != "120" && str_style != "121"))
            {
                return null;
            }
            // MariaDB casts a datetime to char as yyyy-MM-dd HH:mm:ss, so
            // convert(varchar(10),d,120) becomes left(cast(d as char),10), which keeps only the
            // date.
            return "left(cast(" + args[1].Trim() + " as char)," + m.Groups[1].Value + ")";
        }

        /// <summary>
        /// isnull(a,b) 改为 ifnull(a,b);以+相连的isnull(...)改为concat(...)
        /// </summary>
        private static string RewriteIsNull(string str_sql)
        {
            int int_from = 0;
            int int_start;
            int int_end;
            List<string> args;
            while ((int_start = FindCall(str_sql, "isnull", int_from, out int_end, out args)) >= 0)
            {
                List<string> ilst_terms = new List<string>();
                ilst_terms.Add("ifnull(" + string.Join(",", args.ToArray()) + ")");
                while (true)
                {
                    int int_plus = SkipSpaces(str_sql, int_end);
                    if (int_plus >= str_sql.Length || str_sql[int_plus] != '+')
                    {
                        break;
                    }
                    int int_nextEnd;
                    List<string> nextArgs;
                    int int_next = SkipSpaces(str_sql, int_plus + 1);
                    if (FindCall(str_sql, "isnull", int_next, out int_nextEnd, out nextArgs) != int_next)
                    {
                        break;
                    }
                    ilst_terms.Add("ifnull(" + string.Join(",", nextArgs.ToArray()) + ")");
                    int_end = int_nextEnd;
                }
                string str_new = ilst_terms.Count > 1 ? "concat(" + string.Join(",", ilst_terms.ToArray()) + ")" : ilst_terms[0];
                str_sql = str_sql.Substring(0, int_start) + str_new + str_sql.Substring(int_end);
                // 从替换处继续,参数里的isnull也会改写
                int_from = int_start;
            }
            return str_sql;
        }

        /// <summary>
        /// 改写函数调用name(...);build返回null时不改
        /// </summary>
        private static string RewriteCalls(string str_sql, string str_name, Func<List<string>, string> build)
        {
            int int_from = 0;
            int int_start;
            int int_end;
            List<string> args;
            while ((int_start = FindCall(str_sql, str_name, int_from, out int_end, out args)) >= 0)
            {
                string str_new = build(args);
                if (str_new == null)
                {
                    int_from = int_start + str_name.Length;
                    continue;
                }
                str_sql = str_sql.Substring(0, int_start) + str_new + str_sql.Substring(int_end);
                int_from = int_start;
            }
            return str_sql;
        }

        /// <summary>
        /// 从int_from起找字符串外的函数调用name(...),返回起点(无则-1),int_end为右括号后的位置
        /// </summary>
        private static int FindCall(string str_sql, string str_name, int int_from, out int int_end, out List<string> args)
        {
            int_end = -1;
            args = null;
            bool bool_inQuote = false;
            for (int i = int_from; i < str_sql.Length; i++)
            {
                char c = str_sql[i];
                if (c == '\'')
                {
                    bool_inQuote = !bool_inQuote;
                    continue;
                }
                if (bool_inQuote || (i > 0 && IsWordChar(str_sql[i - 1]))
                    || string.Compare(str_sql, i, str_name, 0, str_name.Length, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    continue;
                }
                int int_open = SkipSpaces(str_sql, i + str_name.Length);
                if (int_open >= str_sql.Length || str_sql[int_open] != '(')
                {
                    continue;
                }
                args = new List<string>();
                int int_depth = 0;
                int int_argStart = int_open + 1;
                bool bool_quote = false;
                for (int j = int_open; j < str_sql.Length; j++)
                {
                    char d = str_sql[j];
                    if (d == '\'')
                    {
                        bool_quote = !bool_quote;
                    }
                    else if (bool_quote)
                    {
                    }
                    else if (d == '(')
                    {
                        int_depth++;
                    }
                    else if (d == ',' && int_depth == 1)
                    {
                        args.Add(str_sql.Substring(int_argStart, j - int_argStart));
                        int_argStart = j + 1;
                    }
                    else if (d == ')' && --int_depth == 0)
                    {
                        args.Add(str_sql.Substring(int_argStart, j - int_argStart));
                        int_end = j + 1;
                        return i;
                    }
                }
                return -1;
            }
            return -1;
        }

        private static int SkipSpaces(string str_sql, int i)
        {
            while (i < str_sql.Length && char.IsWhiteSpace(str_sql[i]))
            {
                i++;
            }
            return i;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '.';
        }

        #endregion

        #region 备份还原

        /// <summary>
        /// BACKUP DATABASE:用mysqldump导出到文件
        /// </summary>
        private void Backup(string str_dbName, string str_file)
        {
            // Writes mysqldump's SQL script, not SQL Server's backup format, so only Restore here
            // can read the file.
            RunTool("mysqldump", "--single-transaction --routines --result-file=" + Quote(str_file) + " " + Quote(str_dbName), null);
        }

        /// <summary>
        /// RESTORE DATABASE:数据库不存在时新建,再用mysql执行备份文件
        /// </summary>
        private void Restore(string str_dbName, string str_file)
        {
            if (!File.Exists(str_file))
            {
                throw new FileNotFoundException("备份文件不存在:" + str_file, str_file);
            }
            using (MySqlCommand cmd = new MySqlCommand("create database if not exists `" + str_dbName.Replace("`", "``") + "`", obj_connection.Inner))
            {
                cmd.ExecuteNonQuery();
            }
            RunTool("mysql", Quote(str_dbName), str_file);
        }

        private void RunTool(string str_tool, string str_arguments, string str_inputFile)
        {
            MySqlConnectionStringBuilder settings = obj_connection.Settings;
            ProcessStartInfo info = new ProcessStartInfo(str_tool, "--host=" + Quote(settings.Server) + " --port=" + settings.Port
                + " --user=" + Quote(settings.UserID) + " --default-character-set=utf8mb4 " + str_arguments);
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            info.RedirectStandardInput = str_inputFile != null;
            info.EnvironmentVariables["MYSQL_PWD"] = settings.Password;
            using (Process p = Process.Start(info))
            {
                if (str_inputFile != null)
                {
                    using (Stream input = File.OpenRead(str_inputFile))
                    {
                        input.CopyTo(p.StandardInput.BaseStream);
                    }
                    p.StandardInput.Close();
                }
                string str_error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    throw new ApplicationException(str_tool + " 出错(" + p.ExitCode + "):" + str_error);
                }
            }
        }

        private static string Quote(string str_value)
        {
            return "\"" + str_value.Replace("\"", "\\\"") + "\"";
        }

        #endregion
    }
}
