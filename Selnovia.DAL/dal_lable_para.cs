/*
 * Reads and writes label-parameter rows in the tb_lable_para table. Reads and writes both use this
 * table directly, with no view in between. Static GetSqlOf* builders return SQL plus named
 * parameters, the public methods execute them through SqlHelper against StrDBConnStr, and
 * GetObject maps rows to m_lable_para. Updates change only paraValue. UpdateTran batches one such
 * update per model into a single ExecuteSqlTran call and returns that call's result to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Selnovia.DBUtility;//Please add references
using Selnovia.Common;
using Selnovia.Model.common;
using Selnovia.Model;
using System.Text;
namespace Selnovia.DAL
{
	/// <summary>
	/// 数据访问类:tb_lable_para
	/// </summary>
    public class dal_lable_para : cmn_fun.DBManagerBase
	{
		#region  BasicMethod

        public dal_lable_para()
		{
		}
        /// <summary>
        /// 连接另一个数据库
        /// </summary>
        /// <param name="conn">数据库连接名称</param>
        public dal_lable_para(string conn)
        {
            // Replaces the connection string inherited from DBManagerBase; the parameterless
            // constructor keeps the base class's value.
            this.StrDBConnStr = conn;
        }
        public bool Exists(string str_fieldName, Object obj_value, int int_id)
        {
            // Checks tb_lable_para for a row whose str_fieldName column equals obj_value; int_id
            // is handed unchanged to SqlHelper.IsExist.
            return SqlHelper.IsExist(this.StrDBConnStr, "tb_lable_para", str_fieldName, obj_value, int_id);
        }

        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parmValue;
            // GetCondition yields the WHERE fragment plus, via the out argument, the parameters it
            // uses; GetCount passes both on so the count matches the same filter used by the
            // searches.
            string str_condition = Selnovia.DAL.cmn_fun.DBManagerBase.GetCondition(ilst_condition, out ilst_parmValue);
            return SqlHelper.GetCount(this.StrDBConnStr, "tb_lable_para", str_condition, ilst_parmValue);
        }

        /// <summary>
        /// orderNumber is read only when the result set contains that column; the other seven
        /// columns are required, and a missing one makes the DataRow indexer throw.
        /// </summary>
        private m_lable_para GetObject(DataRow dr_row)
        {
            var model = new m_lable_para();
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            model.id = DBConvert.ToInt32(dr_row["id"]);
            model.labName = DBConvert.ToString(dr_row["labName"]);
            model.paraCode = DBConvert.ToString(dr_row["paraCode"]);
            model.paraName = DBConvert.ToString(dr_row["paraName"]);
            model.paraValue = DBConvert.ToString(dr_row["paraValue"]);
            model.paraValueSelect = DBConvert.ToString(dr_row["paraValueSelect"]);
            model.orderBy = DBConvert.ToInt32(dr_row["orderBy"]);
            model.isDisplay = DBConvert.ToInt32(dr_row["isDisplay"]);
            return model;
        }

        #region ----------------GetSql xml ---------------
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parmValue;
            StringBuilder strSql = new StringBuilder();
            // "where 1=1" lets the condition fragment and the verbatim str_extraCondition text be
            // appended without deciding whether a WHERE keyword is needed.
            strSql.Append(@"select id,labName,paraCode,paraName,paraValue,paraValueSelect,orderBy,isDisplay    
                             FROM tb_lable_para where 1=1 ");
            strSql.Append(Selnovia.DAL.cmn_fun.DBManagerBase.GetCondition(ilst_condition, out ilst_parmValue));
            strSql.Append(str_extraCondition);//附加条件
            return new m_sqlInfo(strSql.ToString(), ilst_parmValue);
        }

        internal static m_sqlInfo GetSqlOfAdd(Selnovia.Model.m_lable_para obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tb_lable_para(");
            strSql.Append("labName,paraName,paraCode,paraValue,paraValueSelect,orderBy,isDisplay)");
            strSql.Append(" values (");
            strSql.Append("@labName,@paraName,@paraCode,@paraValue,@paraValueSelect,@orderBy,@isDisplay);select @@identity");
            IList<m_keyValue> ilst_parmValue = new List<m_keyValue>()
            {                     
					new m_keyValue("@labName", obj_model.labName),
					new m_keyValue("@paraName", obj_model.paraName),
					new m_keyValue("@paraCode", obj_model.paraCode),
					new m_keyValue("@paraValue", obj_model.paraValue),
					new m_keyValue("@paraValueSelect", obj_model.paraValueSelect),
					new m_keyValue("@orderBy", obj_model.orderBy),
					new m_keyValue("@isDisplay", obj_model.isDisplay)};
            return new m_sqlInfo(strSql.ToString(), ilst_parmValue);
        }
        /// <summary>
        /// Only paraValue is written; every other field of the model is ignored apart from id,
        /// which selects the row.
        /// </summary>
        internal static Selnovia.Model.common.m_sqlInfo GetSqlOfUpdate(Selnovia.Model.m_lable_para obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_lable_para set ");
            strSql.Append("paraValue=@paraValue");
            strSql.Append(" where id=@id ");
            IList<m_keyValue> ilst_parmValue = new List<m_keyValue>()
            {						
					new m_keyValue("@id", obj_model.id),
					new m_keyValue("@paraValue", obj_model.paraValue)};
            return new m_sqlInfo(strSql.ToString(), ilst_parmValue);

        }
        /// <summary>
        /// sql-删除
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Deletes by id with no reference checks.
            string strSql = @"delete from tb_lable_para 
                             where id=@id";
            IList<m_keyValue> ilst_parmValue = new List<m_keyValue>()
            {						
					new m_keyValue("@id", int_id)
                    };
            return new m_sqlInfo(strSql, ilst_parmValue);
        }
        #endregion

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Selnovia.Model.m_lable_para GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));
            // Filters on id with no extra condition; returns the first row's model, or null when
            // none matches.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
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

        public IList<Selnovia.Model.m_lable_para> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Returns an empty list rather than null when no rows match.
            IList<Selnovia.Model.m_lable_para> ilst_model = new List<Selnovia.Model.m_lable_para>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(dr));
                }
            }
            return ilst_model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Returns the raw table with the columns selected by GetSqlOfSearch, unmapped.
            return ds.Tables[0];
        }

        /// <summary>
        /// 获得分页数据
        /// </summary>
        public Selnovia.Model.common.m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo m_pageInfo = new m_pageInfo();
            // recordCount is the total across all pages, from a separate count query; the page
            // itself is the unpaged search SQL wrapped by EnablePageForSQL, reusing the search's
            // parameter list.
            m_pageInfo.recordCount = GetCount(ilst_condition);
            //再查询
            Selnovia.Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            var strSql = Selnovia.DAL.cmn_fun.CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, strSql, obj_sqlInfo.parm);
            IList<Selnovia.Model.m_lable_para> ilst_model = new List<Selnovia.Model.m_lable_para>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(dr));
                }
            }
            m_pageInfo.recordList = ilst_model;
            return m_pageInfo;
        }
        /// <summary>
        /// sql-插入
        /// </summary>

        public int Add(Selnovia.Model.m_lable_para obj_model)
        {
            Selnovia.Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Converts the @@identity scalar, a SQL numeric value, into the int id of the new row.
            return DBConvert.ToInt32(obj);
        }
        /// <summary>
        /// sql-修改
        /// </summary>
        public void Update(Selnovia.Model.m_lable_para obj_model)
        {
            Selnovia.Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
            // Runs the single paraValue update directly through ExecuteSql rather than as a batch;
            // use UpdateTran when several rows must change together.
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        public Selnovia.Model.common.m_sqlTransReturn UpdateTran(IList<m_lable_para> ilst_objm)
        {
            // Each entry pairs one update's SQL text, as key, with its parameter list, as value.
            // An empty ilst_objm yields an empty batch, and ExecuteSqlTran decides what that
            // returns.
            IList<m_keyValue> ilst_keyValues = new List<m_keyValue>();
            foreach (m_lable_para model in ilst_objm)
            {
                Selnovia.Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(model);
                ilst_keyValues.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }
            // The m_sqlTransReturn produced by ExecuteSqlTran is returned unchanged, so callers
            // read the batch outcome from it.
            return SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_keyValues, null);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            // Executes the single delete statement directly through ExecuteSql; no other rows are
            // touched.
            Selnovia.Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        #endregion  BasicMethod
    }
}
