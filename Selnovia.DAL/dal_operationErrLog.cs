/*
 * Writes error entries into tb_operation_errLog, reads them back and prunes old ones, following
 * the same builder-then-execute pattern as dal_baobei. Static GetSqlOf* methods produce SQL text
 * with named parameters, and instance methods run them through SqlHelper with StrDBConnStr. New
 * entries take their time from the clock and their operator from CommonValue.Global.OperaUser, not
 * from the caller. DeleteByData removes entries older than three months.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Selnovia.DBUtility;
using Selnovia.Common;
using Selnovia.Model;
using Selnovia.Model.common;
using System.Data;
using Selnovia.DAL.cmn_fun;

namespace Selnovia.DAL
{
    /// <summary>
    /// 数据访问类
    /// </summary>
    public class dal_operationErrLog : DBManagerBase
    {
        #region 构造函数
        /// <summary>
        /// Leaves StrDBConnStr as DBManagerBase initialises it.
        /// </summary>
        public dal_operationErrLog() { }
        public dal_operationErrLog(string conn) 
        {
            this.StrDBConnStr = conn;
        }
        #endregion

        #region 是否存在
        public bool Exists(string str_fieldName, Object obj_value, int int_id)
        {
            // Hands the field, value and id unchanged to SqlHelper.IsExist for
            // tb_operation_errLog.
            return SqlHelper.IsExist(StrDBConnStr, "tb_operation_errLog", str_fieldName, obj_value, int_id);
        }
        #endregion 是否存在
        #region 取记录总数
        /// <summary>
        /// 得到记录总数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> lstKv;
            // The fragment and lstKv come out of GetCondition together and must be passed on
            // together.
            string sql_condition = DBManagerBase.GetCondition(ilst_condition, out lstKv);

            return SqlHelper.GetCount(StrDBConnStr, "tb_operation_errLog", sql_condition, lstKv);
        }
        #endregion
        #region 私有方法
        /// <summary>
        /// 得到一个对象实体
        /// </summary> 
        private m_operationErrLog GetObject(DataRow dr_row)
        {
            m_operationErrLog obj_model = new m_operationErrLog();
            // orderNumber is not selected by GetSqlOfSearch, so it is set only when the executed
            // SQL supplies that column.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }

            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.operators = DBConvert.ToString(dr_row["operators"]);
            obj_model.model = DBConvert.ToString(dr_row["model"]);
            obj_model.description = DBConvert.ToString(dr_row["description"]);
            // operationDate is converted with ToDateTimeByFormat, as on insert; a DB null leaves
            // the model's default value.
            if (dr_row["operationDate"] != DBNull.Value)
            {
                obj_model.operationDate = DBConvert.ToDateTimeByFormat(dr_row["operationDate"]);
            }
            return obj_model;
        }
        #region sql语句
        /// <summary>
        /// 按条件搜索的sql语句
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="str_extraCondition"></param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> lstKv;
            StringBuilder strSql = new StringBuilder();
            // "where 1=1" keeps the SQL valid when the appended fragments are empty;
            // str_extraCondition below is raw SQL appended without parameters.
            strSql.Append(@"select id,operationDate,operators,model,description 
                             FROM tb_operation_errLog where 1=1 ");
            strSql.Append(DBManagerBase.GetCondition(ilst_condition,out lstKv));

            strSql.Append(str_extraCondition);

            return new m_sqlInfo(strSql.ToString(), lstKv);
        }
        #region Add SQL
        internal static m_sqlInfo GetSqlOfAdd(string model,string desc)
        {
            string strSql = @"insert into tb_operation_errLog(
                            operationDate,operators,model,description)
                            values (
                            @operationDate,@operators,@model,@description)";

            IList<m_keyValue> lstKv = new List<m_keyValue>();

            // The time is the current clock, and the operator is read from global state when the
            // call runs. Each entry therefore records whoever is set in
            // CommonValue.Global.OperaUser at that moment.
            lstKv.Add(new m_keyValue("@operationDate", 
                DBConvert.ToDateTimeByFormat(DateTime.Now)));
            lstKv.Add(new m_keyValue("@operators", CommonValue.Global.OperaUser));
            lstKv.Add(new m_keyValue("@model", model));
            lstKv.Add(new m_keyValue("@description",desc));

            return new m_sqlInfo(strSql, lstKv);
        }
        #endregion

        #region 删除指定月份前的log_Sql
        internal static m_sqlInfo GetSqlOfDelete()
        {
            string strSql = @"delete from tb_operation_errLog 
                             where operationDate<@operationDate";

            IList<m_keyValue> lstKv = new List<m_keyValue>();
            // The cutoff is the current time minus three calendar months. AddMonths clamps a day
            // that falls past the end of a shorter target month to that month's last day. Only
            // rows strictly older than the cutoff are removed. Unlike the insert, this value is
            // not passed through ToDateTimeByFormat.
            lstKv.Add(new m_keyValue("@operationDate", DateTime.Now.AddMonths(-3)));

            return new m_sqlInfo(strSql, lstKv);
        }
        #endregion
        #endregion
        #endregion

        #region 获取指定id的记录
        /// <summary>
        /// 依据指定id获取一个对象
        /// </summary>
        /// <param name="int_id"></param>
        /// <returns></returns>
        public m_operationErrLog GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // The lookup by id reuses the general search builder with a single condition.
            ilst_condition.Add(new m_condition("id", int_id));

            m_sqlInfo sqlJson = GetSqlOfSearch(ilst_condition, "");

            DataSet ds = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlJson.sql, sqlJson.parm);
            // Returns null when no row matches; otherwise only the first row is mapped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];

                return GetObject(dr);
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 获取指定条件的List 
        /// <summary>
        /// 根据指定条件 获得数据列表
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="str_extraCondition"></param>
        /// <returns></returns>
        public IList<m_operationErrLog> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlJson = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlJson.sql, sqlJson.parm);
            // Returns an empty list, not null, when nothing matches.
            IList<m_operationErrLog> ilstResult = new List<m_operationErrLog>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilstResult.Add(GetObject(dr));
                }
            }

            return ilstResult;
        }
        #endregion  获取指定条件的List 

        #region 获取一页数据
        /// <summary>
        /// 根据指定条件 获得数据列表
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="int_pageIndex">页索引</param>
        /// <param name="int_pageSize">页的记录数</param>
        /// <param name="str_orderByField">排序字段</param>
        /// <param name="bool_IsDesc">是否倒序</param>
        /// <returns></returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition,
            int int_pageIndex, int int_pageSize,
             string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo pageResult = new m_pageInfo();
            // recordCount comes from a separate count query over all matches, while recordList
            // holds only the requested page.
            pageResult.recordCount = GetCount(ilst_condition);

            m_sqlInfo sqlJson = GetSqlOfSearch(ilst_condition, "");
            // The paged SQL is derived from the search text and reuses its parameters, so the
            // placeholders must survive the rewrite.
            string str_pageSql = CommonDALFun.EnablePageForSQL(sqlJson.sql, int_pageIndex, int_pageSize,
                str_orderByField, bool_IsDesc);
            DataSet ds = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, str_pageSql, sqlJson.parm);
            IList<m_operationErrLog> ilstResult = new List<m_operationErrLog>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilstResult.Add(GetObject(dr));
                }
            }

            pageResult.recordList = ilstResult;

            return pageResult;
        }
        #endregion 获取一页数据

        #region Add Method
        public int Add(string model,string desc)
        {
            m_sqlInfo sqlJson = GetSqlOfAdd(model, desc);
            // The result of ExecuteSql is discarded and 0 is returned in every case, so callers
            // can't learn anything from the return value.
            DBUtility.SqlHelper.ExecuteSql(StrDBConnStr, sqlJson.sql, sqlJson.parm);

            return 0;
        }
        #endregion
         
        #region 删除指定数据之前的记录
        public int DeleteByData()
        {          
            m_sqlInfo sqlJson = GetSqlOfDelete();
            // Returns whatever ExecuteSql reports for the delete statement.
            int int_count = DBUtility.SqlHelper.ExecuteSql(StrDBConnStr, sqlJson.sql, sqlJson.parm);

            return int_count;
        }
        #endregion
    }
}
