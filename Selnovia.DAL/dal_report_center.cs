/*
 * Counts records in any table or view and reads the rpt_history_packing_list report, building a
 * WHERE fragment plus parameters through GetCondition and running them through SqlHelper on
 * StrDBConnStr. Paging counts first with the same conditions, then wraps the shared select in
 * CommonDALFun.EnablePageForSQL, so the total and the page are built from one filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Selnovia.DBUtility;
using Selnovia.Common;
using Selnovia.Model.common;
using Selnovia.DAL.cmn_fun;

namespace Selnovia.DAL
{
    /// <summary>
    /// 数据访问类:报表中心(只读查询)
    /// </summary>
    public class dal_report_center : DBManagerBase
    {
        public dal_report_center() { }
        /// <summary>
        /// SqlHelper treats the string as a raw connection string when it contains '=' and
        /// otherwise as a configured connection name.
        /// </summary>
        public dal_report_center(string conn)
        {
            this.StrDBConnStr = conn;
        }

        /// <summary>
        /// 按条件取表或视图的记录数
        /// </summary>
        public int GetCount(string str_tableName, IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_keyValue;
            string str_sql = GetCondition(ilst_condition, out ilst_keyValue);
            return SqlHelper.GetCount(StrDBConnStr, str_tableName, str_sql, ilst_keyValue);
        }

        /// <summary>
        /// 按 字段=值 取表或视图的记录数
        /// </summary>
        public int GetCount(string str_tableName, IList<m_keyValue> ilst_parameters)
        {
            // Each pair becomes an m_condition from its key and value, so this overload follows
            // the same rules as the condition-based one; an empty list adds no filter.
            IList<m_condition> ilst_condition = new List<m_condition>();
            foreach (m_keyValue kv in ilst_parameters)
            {
                ilst_condition.Add(new m_condition(kv.key, kv.value));
            }
            return GetCount(str_tableName, ilst_condition);
        }

        private static m_sqlInfo GetSqlOfHistoryPackingList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_keyValue;
            // The 'where 1=1' lets the condition fragment and str_extraCondition be appended as
            // they are, whether either is empty or not.
            string str_sql = "select * from rpt_history_packing_list where 1=1 " + GetCondition(ilst_condition, out ilst_keyValue) + str_extraCondition;
            return new m_sqlInfo(str_sql, ilst_keyValue);
        }

        /// <summary>
        /// 装箱历史分页查询,返回表
        /// </summary>
        public m_pageInfo rpt_history_packing_list_GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_pageInfo = new m_pageInfo();
            // recordCount covers every matching row, not only the requested page.
            obj_pageInfo.recordCount = GetCount("rpt_history_packing_list", ilst_condition);
            m_sqlInfo obj_sqlInfo = GetSqlOfHistoryPackingList(ilst_condition, "");
            string str_sql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // Tables[0] exists even when the query yields no result set, because ExecuteForDataSet
            // adds an empty table in that case.
            obj_pageInfo.recordList = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, obj_sqlInfo.parm).Tables[0];
            return obj_pageInfo;
        }

        public DataTable rpt_history_packing_list_GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfHistoryPackingList(ilst_condition, str_extraCondition);
            return SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm).Tables[0];
        }
    }
}
