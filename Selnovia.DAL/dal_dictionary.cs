/*
 * Reads and writes data-dictionary entries. Queries read from the v_dictionary view, or from
 * v_dictionary_tree for the tree listing, while inserts, updates and deletes write to the
 * tb_dictionary table. Static GetSqlOf* builders pair SQL text with its named parameters in an
 * m_sqlInfo, and the public methods run that pair through SqlHelper against StrDBConnStr.
 * GetObject maps each returned row to an m_dictionary. Delete checks referencing tables first,
 * then passes the user-group cleanup and the entry's own delete together to ExecuteSqlTran.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Selnovia.DBUtility;//Please add references
using Selnovia.Common;
using Selnovia.Model.common;
using Selnovia.Model;
using System.Text;//Please add references
namespace Selnovia.DAL
{
	/// <summary>
	/// 数据访问类:tb_dictionary
	/// </summary>
	public class dal_dictionary:cmn_fun.DBManagerBase
	{
		#region  BasicMethod

		public dal_dictionary()
		{}
        /// <summary>
        /// 连接另一个数据库
        /// </summary>
        /// <param name="conn">数据库连接名称</param>
        public dal_dictionary(string conn)
        {
            // Replaces the connection string inherited from DBManagerBase; the parameterless
            // constructor leaves the base class's value in place.
            this.StrDBConnStr = conn;
        }
        public bool Exists(string str_fieldName, Object obj_value, int int_id)
        {
            // Looks in v_dictionary for a row whose str_fieldName column equals obj_value; int_id
            // is handed unchanged to SqlHelper.IsExist, which decides how it affects the check.
            return SqlHelper.IsExist(this.StrDBConnStr, "v_dictionary", str_fieldName, obj_value, int_id);
        }
        public bool Exists(string str_fieldName, Object obj_value, int int_id, string str_utype)
        {
            // The utype value is spliced into a derived table as literal text, not as a parameter,
            // so single quotes are doubled to keep the literal closed, e.g. a'b becomes 'a''b'; a
            // null utype becomes an empty string.
            string str_tableName = string.Format("(select * from v_dictionary where utype='{0}') as tbA", (str_utype ?? "").Replace("'", "''"));
            return SqlHelper.IsExist(this.StrDBConnStr, str_tableName, str_fieldName, obj_value, int_id);
        }

        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parmValue;
            // GetCondition returns the WHERE fragment and, through the out argument, the parameter
            // values that fragment refers to; both must be passed on together.
            string str_condition = Selnovia.DAL.cmn_fun.DBManagerBase.GetCondition(ilst_condition, out ilst_parmValue);
            return SqlHelper.GetCount(this.StrDBConnStr, "v_dictionary", str_condition, ilst_parmValue);
        }


        /// <summary>
        /// orderNumber and parentName are read only when the result set has those columns; every
        /// other column is required, and a missing one makes the DataRow indexer throw.
        /// </summary>
        private Selnovia.Model.m_dictionary GetObject(DataRow dr_row)
        {
            var model = new m_dictionary();
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("parentName"))
            {
                model.parentName = DBConvert.ToString(dr_row["parentName"]);
            }
            model.id = DBConvert.ToInt32(dr_row["id"]);
            model.utype = DBConvert.ToString(dr_row["utype"]);
            model.uname = DBConvert.ToString(dr_row["uname"]);
            model.parentId = DBConvert.ToInt32(dr_row["parentId"]);
            model.orderBy = DBConvert.ToInt32(dr_row["orderBy"]);
            model.remark = DBConvert.ToString(dr_row["remark"]);
            model.isSystemSet = DBConvert.ToInt32(dr_row["isSystemSet"]);
            return model;
        }

        #region ----------------GetSql xml ---------------
        /// <summary>
        /// "where 1=1" lets the condition fragment and str_extraCondition be appended directly
        /// without deciding whether a WHERE keyword is still needed. str_extraCondition is appended
        /// verbatim as SQL text and adds no parameters.
        /// </summary>
        internal static Selnovia.Model.common.m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parmValue;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select id,utype,uname,parentId,parentName,orderBy,remark,isSystemSet
                             FROM v_dictionary where 1=1");
            strSql.Append(Selnovia.DAL.cmn_fun.DBManagerBase.GetCondition(ilst_condition, out ilst_parmValue));
            strSql.Append(str_extraCondition);//附加条件
            return new m_sqlInfo(strSql.ToString(), ilst_parmValue);
        }

        internal static Selnovia.Model.common.m_sqlInfo GetSqlOfAdd(Selnovia.Model.m_dictionary obj_model)
        {
            string strSql = @"insert into tb_dictionary(
                            utype,uname,parentId,orderBy,remark,isSystemSet)
                            values (
                            @utype,@uname,@parentId,@orderBy,@remark,@isSystemSet);select @@identity";
            IList<m_keyValue> ilst_parmValue = new List<m_keyValue>()
            {						
					new m_keyValue("@utype", obj_model.utype),
					new m_keyValue("@uname", obj_model.uname),
					new m_keyValue("@parentId", obj_model.parentId),
					new m_keyValue("@orderBy", obj_model.orderBy),
					new m_keyValue("@remark", obj_model.remark),
					new m_keyValue("@isSystemSet", obj_model.isSystemSet)
                    
			};
            return new m_sqlInfo(strSql, ilst_parmValue);
        }
        /// <summary>
        /// Every column except id is overwritten, so the model must carry all current values, not
        /// only the changed ones; id selects the row.
        /// </summary>
        internal static Selnovia.Model.common.m_sqlInfo GetSqlOfUpdate(Selnovia.Model.m_dictionary obj_model)
        {
            string strSql = @"update tb_dictionary set 
                                utype=@utype
                                ,uname=@uname
                                ,parentId=@parentId
                                ,orderBy=@orderBy
                                ,remark=@remark
                                ,isSystemSet=@isSystemSet
                                 where id=@id";
            IList<m_keyValue> ilst_parmValue = new List<m_keyValue>()
            {
					new m_keyValue("@id", obj_model.id),
					new m_keyValue("@utype", obj_model.utype),
					new m_keyValue("@uname", obj_model.uname),
					new m_keyValue("@parentId", obj_model.parentId),
					new m_keyValue("@orderBy", obj_model.orderBy),
					new m_keyValue("@remark", obj_model.remark),
					new m_keyValue("@isSystemSet", obj_model.isSystemSet)};
            return new m_sqlInfo(strSql, ilst_parmValue);
        }
        /// <summary>
        /// sql-删除
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Deletes by id alone; the reference checks and user-group cleanup live in Delete,
            // which runs this statement last.
            string strSql = @"delete from tb_dictionary 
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
        public Selnovia.Model.m_dictionary GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));
            // Filters on id with no extra condition; the first returned row is mapped, and null is
            // returned when nothing matches.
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

        /// <summary>
        /// Returns an empty list rather than null when no rows match.
        /// </summary>
        public IList<Selnovia.Model.m_dictionary> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            IList<Selnovia.Model.m_dictionary> ilst_model = new List<Selnovia.Model.m_dictionary>();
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
            // Returns the raw table with the columns selected by GetSqlOfSearch, without mapping
            // to m_dictionary.
            return ds.Tables[0];
        }

        #region ---------字典管理树--------

        /// <summary>
        /// 获得字典管理信息列表
        /// </summary>
        public DataTable dictionary_GetTree(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parmValue;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Reads from v_dictionary_tree, which supplies uCode and totalCount in addition to the
            // usual columns; the table is returned as is because GetObject does not map those two
            // columns.
            strSql.Append("select id,utype,uName,parentId,parentName,orderBy,remark,isSystemSet,uCode,totalCount  ");
            strSql.Append(" FROM v_dictionary_tree where 1=1 ");
            strSql.Append(Selnovia.DAL.cmn_fun.DBManagerBase.GetCondition(ilst_condition, out ilst_parmValue));
            strSql.Append(str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, strSql.ToString(), ilst_parmValue);
            return ds.Tables[0];
        }

        #endregion

        /// <summary>
        /// 获得分页数据
        /// </summary>
        public Selnovia.Model.common.m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo m_pageInfo = new m_pageInfo();
            // recordCount is the total number of matching rows across all pages, taken from a
            // separate count query built from the same conditions.
            m_pageInfo.recordCount = GetCount(ilst_condition);
            //再查询
            Selnovia.Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            // The page is produced by wrapping the unpaged search SQL with EnablePageForSQL; the
            // search's parameter list is reused unchanged, so the wrapper must keep the parameter
            // names intact.
            var strSql = Selnovia.DAL.cmn_fun.CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, strSql, obj_sqlInfo.parm);
            IList<Selnovia.Model.m_dictionary> ilst_model = new List<Selnovia.Model.m_dictionary>();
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

        public int Add(Selnovia.Model.m_dictionary obj_model)
        {
            Selnovia.Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // @@identity comes back as a SQL numeric value, so DBConvert.ToInt32 converts it to
            // the int id.
            return DBConvert.ToInt32(obj);
        }
        /// <summary>
        /// sql-修改
        /// </summary>
        public void Update(Selnovia.Model.m_dictionary obj_model)
        {
            IList<m_keyValue> ilst_keyValues = new List<m_keyValue>();
            var obj_sqlInfo = GetSqlOfUpdate(obj_model);
            // Here m_keyValue pairs the SQL text, as key, with its parameter list, as value, which
            // is the batch form ExecuteSqlTran takes; the batch holds this single statement.
            ilst_keyValues.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_keyValues, null);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            IList<m_checkForFK> ilst_CheckForFK = new List<m_checkForFK>();
            ilst_CheckForFK.Add(new m_checkForFK("货品信息表", "tb_goods", "goodsTypeId"));
            ilst_CheckForFK.Add(new m_checkForFK("用户表", "tb_user", "dictionaryId"));
            // Counts rows in tb_goods.goodsTypeId and tb_user.dictionaryId that equal int_id; the
            // count and a display label go to CheckDeleteFK before any delete statement is built,
            // so nothing is changed before that check runs.
            int int_count = SqlHelper.CheckFK(this.StrDBConnStr, ilst_CheckForFK, int_id);
            Selnovia.DAL.cmn_fun.CommonDALFun.CheckDeleteFK("数据字典信息表", int_count);
            //此功能需要使用事务，将用户组相关信息清除
            IList<m_keyValue> ilst_keyValues = new List<m_keyValue>();
            var obj_dal_userGroup = new dal_userGroupFun();
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("dictionaryId", int_id));
            // The user-group delete is queued only when such rows exist, and it is added before
            // the dictionary delete so dependent rows are removed first.
            if (obj_dal_userGroup.GetCount(ilst_condition)>0)
            {
                Selnovia.Model.common.m_sqlInfo obj_sqlInfo = obj_dal_userGroup.GetSqlOfDeleteByGroupID(int_id);
                ilst_keyValues.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }
            Selnovia.Model.common.m_sqlInfo obj_sqlInfo1 = GetSqlOfDelete(int_id);
            ilst_keyValues.Add(new m_keyValue(obj_sqlInfo1.sql, obj_sqlInfo1.parm));
            // Both statements are passed in one ExecuteSqlTran call, so the cleanup and the
            // entry's delete run as one batch.
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_keyValues, null);
        }


        #endregion  BasicMethod

    }
}
