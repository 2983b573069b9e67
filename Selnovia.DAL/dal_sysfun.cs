/*
 * Reads and writes rows of tb_sysfun and maps each row to an m_sysfun model. The static GetSqlOf
 * builders return an m_sqlInfo, which pairs SQL text with named parameters, and the public methods
 * run that pair through SqlHelper against StrDBConnStr. GetSqlOfSearch is the one SELECT behind
 * the single-row lookup, the lists, the tables and the paged result. GetUserGroupFunTable instead
 * builds its own join against tb_user_group_fun. Filters arrive as m_condition lists, and the
 * inherited GetCondition turns them into WHERE text plus a parameter list.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;

using Selnovia.DBUtility;//Please add references
using Selnovia.Model;
using Selnovia.Common;
using Selnovia.DAL.cmn_fun;

using Selnovia.Model.common;
namespace Selnovia.DAL
{
	/// <summary>
	/// 数据访问类:m_sysfun
	/// </summary>
	public class dal_sysfun : DBManagerBase
	{
		/// <summary>
		/// The parameterless constructor sets no connection string here, so StrDBConnStr keeps
		/// whatever DBManagerBase gives it.
		/// </summary>
		public dal_sysfun()
		{}

        //为了多数据库访问增加
        public dal_sysfun(string conn) 
        { 
            // Replaces the connection string, so every later query on this instance goes to the
            // given database.
            this.StrDBConnStr=conn;
        }
        #region  BasicMethod

        #region  ExistsMethod

        public bool Exists(string str_fieldName, object obj_value, int int_id)
		{
            // The field name, value and int_id go to SqlHelper.IsExist unchanged with the table
            // tb_sysfun, and the existence check itself is done there.
            return Selnovia.DBUtility.SqlHelper.IsExist(StrDBConnStr, "tb_sysfun", str_fieldName, obj_value, int_id);
		}


        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_key;
            // GetCondition returns the condition text and fills ilst_key with its parameters. The
            // count therefore applies the same filter that GetSqlOfSearch appends, but without any
            // extra condition text.
            string str_condition = GetCondition(ilst_condition, out ilst_key);
            return Selnovia.DBUtility.SqlHelper.GetCount(StrDBConnStr, "tb_sysfun", str_condition, ilst_key);

        }
		#endregion

        #region common method

        /// <summary>
        /// 获取功能对象
        /// </summary>
        /// <param name="dr_row">DataRow表数据</param>
        /// <returns>m_sysfun</returns>
        private m_sysfun GetObject(DataRow dr_row)
        {
            m_sysfun m_model = new m_sysfun();
            // The search SELECT below has no orderNumber column, so this field is read only when
            // the result table happens to contain one; otherwise it keeps the model's default.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                m_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            // These columns are read without a check, so a DataTable lacking any of them makes the
            // DataRow indexer throw instead of returning a partial model.
            m_model.id = DBConvert.ToInt32(dr_row["id"]);
            m_model.funCode = DBConvert.ToString(dr_row["funCode"]);
            m_model.displayText = DBConvert.ToString(dr_row["displayText"]);
            m_model.type = DBConvert.ToInt32(dr_row["type"]);
            m_model.parentId = DBConvert.ToInt32(dr_row["parentId"]);
            m_model.orderBy = DBConvert.ToInt32(dr_row["orderBy"]);
            m_model.icon = DBConvert.ToString(dr_row["icon"]);
            return m_model;
        }



        #endregion




        #region sql语句

        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_keyvalue;

            StringBuilder oStrSql = new StringBuilder();
            // The fixed 1=1 keeps the WHERE valid when no condition text follows, so the condition
            // and extra text can be appended without checking for an existing clause. urlLink and
            // TARGET are not selected here.
            oStrSql.Append("select id,funCode,displayText,type,parentId,orderBy,icon \r\n                             FROM tb_sysfun where 1=1 ");
            oStrSql.Append(GetCondition(ilst_condition, out ilst_keyvalue));
            // str_extraCondition is appended verbatim after the conditions, so callers must pass
            // complete SQL text, for example an extra clause or an ORDER BY, or an empty string.
            oStrSql.Append(str_extraCondition);
            return new m_sqlInfo(oStrSql.ToString(), ilst_keyvalue);
        }

        internal static m_sqlInfo GetSqlOfAdd(m_sysfun obj_model)
        {
            // id is not in the column list, so its value is left to the database.
            string str_sql = @"insert into tb_sysfun(
                            funCode,displayText,type,parentId,orderBy,icon)
                            values (
                            @funCode,@displayText,@type,@parentId,@orderBy,@icon);";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@funCode", obj_model.funCode));
            ilst_parm.Add(new m_keyValue("@displayText", obj_model.displayText));
            ilst_parm.Add(new m_keyValue("@type", obj_model.type));
            ilst_parm.Add(new m_keyValue("@parentId", obj_model.parentId));
            ilst_parm.Add(new m_keyValue("@orderBy", obj_model.orderBy));
            ilst_parm.Add(new m_keyValue("@icon", obj_model.icon));

            return new m_sqlInfo(str_sql, ilst_parm);
        }


        internal static m_sqlInfo GetSqlOfUpdate(m_sysfun obj_model)
        {
            // All six columns are overwritten from the model, so a field left at its default in
            // obj_model replaces the stored value. If no row has obj_model.id, nothing changes and
            // no error is raised here.
            string str_sql = @"update tb_sysfun set 
                                funCode=@funCode
                                ,displayText=@displayText
                                ,type=@type
                                ,parentId=@parentId
                                ,orderBy=@orderBy
                                ,icon=@icon
                                 where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@funCode", obj_model.funCode));
            ilst_parm.Add(new m_keyValue("@displayText", obj_model.displayText));
            ilst_parm.Add(new m_keyValue("@type", obj_model.type));
            ilst_parm.Add(new m_keyValue("@parentId", obj_model.parentId));
            ilst_parm.Add(new m_keyValue("@orderBy", obj_model.orderBy));
            ilst_parm.Add(new m_keyValue("@icon", obj_model.icon));
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            return new m_sqlInfo(str_sql, ilst_parm);
        }


        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Only the row with this id is removed; rows whose parentId refers to it are left as
            // they are.
            string str_sql = @"delete from tb_sysfun 
                             where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(str_sql, ilst_parm);
        }


        #endregion




		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public m_sysfun GetModel(int int_id)
		{
            IList<m_condition> ilst_condition = new List<m_condition>();
            // The lookup reuses the general search with a single id condition and no extra text.
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, "");

            DataSet oDataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSql.sql, objSql.parm);

            // If several rows match, only the first is mapped; if none match, null is returned.
            if (oDataSet.Tables[0].Rows.Count > 0)
            {
                DataRow dr_row = oDataSet.Tables[0].Rows[0];
                return GetObject(dr_row);
            }
            else
            {
                return null;
            }
		}

        public IList<m_sysfun> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {

            m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet oDataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSql.sql, objSql.parm);

            // With no rows, the result is an empty list rather than null.
            IList<m_sysfun> iList_result = new List<m_sysfun>();

            if (oDataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in oDataSet.Tables[0].Rows)
                {
                    iList_result.Add(GetObject(row));
                }
            }

            return iList_result;
        }

        /// <summary>
        /// 根据条件获取数据表
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {

            // The first table is returned even when it has no rows.
            m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet oDataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSql.sql, objSql.parm);

            return oDataSet.Tables[0];
        }
	
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
            m_pageInfo objPageInfo = new m_pageInfo();
            // The total comes from a separate GetCount query with its own parameter list, run
            // before the page query, so rows changed in between can make the total and the page
            // disagree.
            objPageInfo.recordCount = GetCount(ilst_condition);
            
            m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, "");

            // EnablePageForSQL receives the unpaged search SQL, and the page query is then run
            // with objSql.parm, the parameters built for that search.
            string str_sql = CommonDALFun.EnablePageForSQL(objSql.sql,
                                                        int_pageIndex,
                                                        int_pageSize,
                                                        str_orderByField,
                                                        bool_IsDesc);

            DataSet oDataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, objSql.parm);
            
            IList<m_sysfun> iList_result = new List<m_sysfun>();

            if (oDataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in oDataSet.Tables[0].Rows)
                {
                    iList_result.Add(GetObject(row));
                }
            }


            objPageInfo.recordList = iList_result;

            return objPageInfo;
		}

        /// <summary>
        /// 获取树形表
        /// </summary>
        public DataTable GetDataTableForTree(IList<m_condition> ilst_condition, string str_extraCondition)
        {

            // This runs the same query as GetDataTable; building the parent/child tree from
            // parentId is left to the caller.
            m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet oDataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSql.sql, objSql.parm);

            return oDataSet.Tables[0];
        }


        /// <summary>
        /// 获取权限
        /// </summary>
        public DataTable GetUserGroupFunTable(IList<m_condition> ilst_condition, string str_extraCondition,
            int int_departmentId)
        {

            IList<m_keyValue> ilst_keyvalue;

            StringBuilder oStrSql = new StringBuilder();
            // The LEFT JOIN keeps every function and attaches the tb_user_group_fun rows for one
            // dictionaryId. ucheck is 1 when such a row shares the funcode, else 0. For example,
            // with int_departmentId 5 and a row (5, funcode X), the function X gets ucheck 1 and
            // all others get 0. Duplicate rows for the same pair repeat the function. Wrapping the
            // join in derived table c lets conditions refer to ucheck by name.
            oStrSql.Append(@"SELECT id,
                                   funcode,
                                   displayText,
                                   TYPE,
                                   parentId,
                                   orderBy,
                                   icon,
                                   urlLink,
                                   TARGET,
                                   ucheck
                            FROM   (SELECT a.id,
                                           a.funCode,
                                           a.displayText,
                                           a.TYPE,
                                           a.parentId,
                                           a.orderBy,
                                           a.icon,
                                           a.urlLink,
                                           a.TARGET,
                                           ( CASE
                                               WHEN B.dictionaryId IS NULL THEN 0
                                               ELSE 1
                                             END ) AS ucheck
                                    FROM   tb_sysfun a
                                           LEFT JOIN (SELECT dictionaryId,
                                                             funcode
                                                      FROM   tb_user_group_fun
                                                      WHERE  dictionaryId = @departmentId) b
                                             ON a.funcode = b.funcode
                                      ) c 
                            WHERE  1 = 1 ");
            oStrSql.Append(GetCondition(ilst_condition, out ilst_keyvalue));
            // @departmentId is added to the list that GetCondition produced, because that list is
            // only created by the out parameter. It goes first, ahead of the condition parameters.
            ilst_keyvalue.Insert(0, new m_keyValue("@departmentId", int_departmentId));
            oStrSql.Append(str_extraCondition);
            DataSet oDataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, oStrSql.ToString(), ilst_keyvalue);
            // Unlike GetDataTable, an empty result gives null instead of an empty table, so
            // callers must check for null.
            if (oDataSet.Tables[0].Rows.Count > 0)
            {
                return oDataSet.Tables[0];
            }

            return null;
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(m_sysfun obj_model)
        {            
            m_sqlInfo objSql = GetSqlOfAdd(obj_model);

            // The inserted row's values come only from the model; the return value is whatever
            // scalar the helper yields for the insert, converted with DBConvert.ToInt32.
            object obj_result = SqlHelper.ExecuteForScalar(StrDBConnStr, objSql.sql, objSql.parm);
            return DBConvert.ToInt32(obj_result);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_sysfun obj_model)
        {
            
            m_sqlInfo objSql = GetSqlOfUpdate(obj_model);

            SqlHelper.ExecuteSql(StrDBConnStr, objSql.sql, objSql.parm);
        }

        public void Delete(int int_id)
        {
            
            m_sqlInfo objSql = GetSqlOfDelete(int_id);

            SqlHelper.ExecuteSql(StrDBConnStr, objSql.sql, objSql.parm);
        }
		#endregion  BasicMethod
	}
}
