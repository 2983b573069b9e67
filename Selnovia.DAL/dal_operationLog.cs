/*
 * Operation-log store backed by daily XML files instead of a database table. Each call of GetList
 * or GetListForPage reads every sys_opera_report-*.xml file in the log folder, filters the entries
 * in memory with m_condition objects, and then sorts and pages the result with reflection over
 * m_operationLog. Ids are not stored; they are numbered at read time. DeleteByData prunes old
 * files by comparing their names, which depends on the yyyy-MM-dd part in each file name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Selnovia.Common;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.DAL.cmn_fun;

namespace Selnovia.DAL
{
    /// <summary>
    /// 操作日志:按天保存在程序目录 log\sys_opera_report-yyyy-MM-dd.xml 中(CommonBLLFun.AddOperationLog写入)
    /// </summary>
    public class dal_operationLog : DBManagerBase
    {
        private const string LogFolder = "log";

        public dal_operationLog() { }

        /// <summary>
        /// 日志文件的相对目录(以\结尾),目录不存在时创建
        /// </summary>
        public static string GetOperationLogPath()
        {
            // Creates the absolute folder under ApplicationPath but returns only the relative
            // "log\" part. Callers combine that with the application path themselves.
            Directory.CreateDirectory(Path.Combine(CommonValue.Global.ApplicationPath, LogFolder));
            return LogFolder + @"\";
        }

        private static string[] GetLogFiles()
        {
            string str_dir = Path.Combine(CommonValue.Global.ApplicationPath, LogFolder);
            return Directory.Exists(str_dir) ? Directory.GetFiles(str_dir, "sys_opera_report-*.xml") : new string[0];
        }

        private static IList<m_operationLog> ReadAll()
        {
            List<m_operationLog> ilst_log = new List<m_operationLog>();
            // Sorting the names puts the files in date order, because the date part is zero-padded
            // yyyy-MM-dd.
            foreach (string str_file in GetLogFiles().OrderBy(f => f))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(str_file);
                foreach (XmlNode node in doc.SelectNodes("operalog/LogLine"))
                {
                    m_operationLog obj_model = new m_operationLog();
                    // Ids are sequence numbers across all files as read. Deleting old files shifts
                    // them, so an id is not a stable key between calls.
                    obj_model.id = ilst_log.Count + 1;
                    // A missing DateTime element becomes "", which ToDateTime turns into
                    // DateTime.MinValue. Other missing elements become empty strings.
                    obj_model.operationDate = DBConvert.ToDateTime(node["DateTime"] == null ? "" : node["DateTime"].InnerText);
                    obj_model.operators = node["UserName"] == null ? "" : node["UserName"].InnerText;
                    obj_model.model = node["Model"] == null ? "" : node["Model"].InnerText;
                    obj_model.description = node["Msg"] == null ? "" : node["Msg"].InnerText;
                    ilst_log.Add(obj_model);
                }
            }
            return ilst_log;
        }

        private static string GetText(m_operationLog obj_model, string str_name)
        {
            // Property lookup ignores case, so a condition key "OperationDate" works as well as
            // "operationDate". An unknown key throws instead of being ignored.
            PropertyInfo prop = typeof(m_operationLog).GetProperty(str_name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (prop == null)
            {
                throw new ApplicationException("操作日志没有字段:" + str_name);
            }
            object obj_value = prop.GetValue(obj_model, null);
            // Dates are formatted as sortable text, so the string comparisons in IsMatch order
            // them chronologically.
            return obj_value is DateTime ? ((DateTime)obj_value).ToString("yyyy-MM-dd HH:mm:ss") : DBConvert.ToString(obj_value);
        }

        /// <summary>
        /// 条件在内存中比较:key为属性名;比较大小时按条件值的长度截取(如日期"yyyy-MM-dd")
        /// </summary>
        private static bool IsMatch(m_operationLog obj_model, IList<m_condition> ilst_condition)
        {
            if (ilst_condition == null)
            {
                return true;
            }
            foreach (m_condition con in ilst_condition)
            {
                if (string.IsNullOrEmpty(con.key))
                {
                    continue;
                }
                string str_text = GetText(obj_model, con.key);
                string str_value = DBConvert.ToString(con.value);
                // The property text is cut to the length of the condition value before comparing.
                // For example, text "abcdef" against value "abd" compares "abc" with "abd". This
                // lets a value with only a date compare against just the day part of a full
                // timestamp.
                string str_part = str_text.Length > str_value.Length ? str_text.Substring(0, str_value.Length) : str_text;
                int int_cmp = string.Compare(str_part, str_value, StringComparison.OrdinalIgnoreCase);
                bool bool_ok;
                // Conditions are combined with AND, and only Like, MoreThanAndEqu and
                // LessThanAndEqu are accepted. A null type, equality, and other operators throw,
                // while keyless bracket and joiner conditions have already been skipped above.
                switch (DBConvert.ToString(con.type).ToLower())
                {
                    case m_condition.EnumType.Like: bool_ok = str_text.IndexOf(str_value, StringComparison.OrdinalIgnoreCase) >= 0; break;
                    case m_condition.EnumType.MoreThanAndEqu: bool_ok = int_cmp >= 0; break;
                    case m_condition.EnumType.LessThanAndEqu: bool_ok = int_cmp <= 0; break;
                    default: throw new ApplicationException("操作日志不支持的条件:" + con.type);
                }
                if (!bool_ok)
                {
                    return false;
                }
            }
            return true;
        }

        public IList<m_operationLog> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Every call re-reads all log files, so the cost grows with the number of days kept.
            return ReadAll().Where(m => IsMatch(m, ilst_condition)).ToList();
        }

        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            IList<m_operationLog> ilst_log = GetList(ilst_condition, "");
            // The sort property is found by name, ignoring case. With no field given, entries are
            // sorted by the read-time id, which is file and line order.
            PropertyInfo prop = typeof(m_operationLog).GetProperty(string.IsNullOrEmpty(str_orderByField) ? "id" : str_orderByField, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            IEnumerable<m_operationLog> query = bool_IsDesc ? ilst_log.OrderByDescending(m => prop.GetValue(m, null)) : ilst_log.OrderBy(m => prop.GetValue(m, null));
            // Paging is done in memory. Page 2 with size 10 skips 10 entries and takes up to 10,
            // and a page index below 1 counts as page 1.
            List<m_operationLog> ilst_page = query.Skip((Math.Max(int_pageIndex, 1) - 1) * int_pageSize).Take(int_pageSize).ToList();
            for (int i = 0; i < ilst_page.Count; i++)
            {
                // Row numbers continue across pages, so page 2 with size 10 numbers its entries 11
                // to 20. They are written onto the objects just read, not onto shared data.
                ilst_page[i].orderNumber = (Math.Max(int_pageIndex, 1) - 1) * int_pageSize + i + 1;
            }
            m_pageInfo obj_pageInfo = new m_pageInfo();
            // The count is the number of matching entries before paging, for the pager's total.
            obj_pageInfo.recordCount = ilst_log.Count;
            obj_pageInfo.recordList = ilst_page;
            return obj_pageInfo;
        }

        /// <summary>
        /// 删除三个月以前的日志文件,返回删除的文件数
        /// </summary>
        public int DeleteByData()
        {
            // Builds the cutoff as a file name prefix three months before now. The date part is
            // zero-padded, so comparing file names ordinally compares their dates.
            string str_before = "sys_opera_report-" + DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd");
            int int_count = 0;
            foreach (string str_file in GetLogFiles())
            {
                // Only files that sort strictly before the cutoff are deleted. The file for the
                // cutoff day itself is kept.
                if (string.CompareOrdinal(Path.GetFileNameWithoutExtension(str_file), str_before) < 0)
                {
                    File.Delete(str_file);
                    int_count++;
                }
            }
            return int_count;
        }
    }
}
