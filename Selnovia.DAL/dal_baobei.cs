/*
 * Reads and writes rows of tb_baobei through SqlHelper, using the connection string held in the
 * inherited StrDBConnStr. Each public operation first asks an internal static GetSqlOf* builder
 * for an m_sqlInfo that holds SQL text plus named parameters. It then passes both to a SqlHelper
 * call. Read paths turn each returned DataRow into an m_baobei via GetObject. Filters arrive as
 * m_condition lists, which DBManagerBase.GetCondition turns into a WHERE fragment and a matching
 * parameter list.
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
	public class dal_baobei:DBManagerBase
	{   
		#region 构造函数
		/// <summary>
		/// Leaves StrDBConnStr as DBManagerBase initialises it, and every query below reads that
		/// value.
		/// </summary>
		public dal_baobei()
		{}
        public dal_baobei(string conn) 
        {
            // Every method of this instance then runs against this connection string.
            this.StrDBConnStr = conn;
        }
		#endregion

		#region 是否存在
        public bool Exists(string str_fieldName, Object obj_value, int int_id)
		{
            // Hands the field name, value and id unchanged to SqlHelper.IsExist for tb_baobei.
            return SqlHelper.IsExist(StrDBConnStr, "tb_baobei", str_fieldName, obj_value, int_id);
		}
		#endregion 是否存在
   
		#region 取记录总数
		/// <summary>
		/// 得到记录总数
		/// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
		{
            IList<m_keyValue> lstKv;
            // GetCondition returns the WHERE fragment and fills lstKv with the parameters for its
            // placeholders, so both must be passed on together.
            string sql_condition = DBManagerBase.GetCondition(ilst_condition,out lstKv);

            // Only the condition list filters the count; there is no extra-condition string here,
            // unlike GetList.
            return SqlHelper.GetCount(StrDBConnStr, "tb_baobei", sql_condition, lstKv);
		}
		#endregion

        #region 私有方法
		   /// <summary>
		/// 得到一个对象实体
		/// </summary>        
		private m_baobei GetObject(DataRow dr_row)
		{
			// Maps one DataRow to an m_baobei. Every column read below must exist in the row's
			// table or the indexer throws, and only orderNumber is guarded against that.
			m_baobei obj_model=new m_baobei();
            // orderNumber is not in the SELECT built by GetSqlOfSearch, so it is filled only when
            // the executed SQL adds such a column; otherwise it keeps its default.
            if( dr_row.Table.Columns.Contains("orderNumber"))
            {
			    obj_model.orderNumber=DBConvert.ToInt32(dr_row["orderNumber"]) ;
            }					
			obj_model.id=DBConvert.ToInt32(dr_row["id"]) ;			
			obj_model.pageIndex=DBConvert.ToInt32(dr_row["pageIndex"]) ;			
			obj_model.rowNo=DBConvert.ToInt32(dr_row["rowNo"]) ;			
			obj_model.baobeiId=DBConvert.ToString(dr_row["baobeiId"]) ;			
			obj_model.uname=DBConvert.ToString(dr_row["uname"]) ;			
			obj_model.baobeiUrl=DBConvert.ToString(dr_row["baobeiUrl"]) ;			
			obj_model.shopName=DBConvert.ToString(dr_row["shopName"]) ;			
			obj_model.loc=DBConvert.ToString(dr_row["loc"]) ;			
			obj_model.price=DBConvert.ToDecimal(dr_row["price"]) ;			
			obj_model.shipmentFee=DBConvert.ToDecimal(dr_row["shipmentFee"]) ;			
			obj_model.saleCount=DBConvert.ToInt32(dr_row["saleCount"]) ;			
			obj_model.pageUrl=DBConvert.ToString(dr_row["pageUrl"]) ;			
			obj_model.baobeiHtml=DBConvert.ToString(dr_row["baobeiHtml"]) ;			
			obj_model.searchNo=DBConvert.ToString(dr_row["searchNo"]) ;					
			// DataRow lookup by column name ignores case, so "createtime" here and "createTime"
			// below reach the same column; createTime stays unset when the value is DB null.
			if(dr_row["createtime"]!=DBNull.Value)
			{
				obj_model.createTime=DBConvert.ToDateTime(dr_row["createTime"]) ;
			}			
			obj_model.flg=DBConvert.ToString(dr_row["flg"]) ;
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
			// The leading "where 1=1" keeps the statement valid when both appended fragments are
			// empty. The column list has no orderNumber.
			strSql.Append(@"select id,pageIndex,rowNo,baobeiId,uname,baobeiUrl,shopName,loc,price,shipmentFee,saleCount,pageUrl,baobeiHtml,searchNo,createTime,flg
                             FROM tb_baobei where 1=1 ");
            strSql.Append(DBManagerBase.GetCondition(ilst_condition, out lstKv));

            // str_extraCondition is appended verbatim after the parameterised filter, as raw SQL
            // text with no parameters of its own; GetModel and GetListForPage pass an empty
            // string, which adds nothing.
            strSql.Append(str_extraCondition);

            return new m_sqlInfo(strSql.ToString(), lstKv);
        }

        #region Add SQL
        internal static m_sqlInfo GetSqlOfAdd(m_baobei obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            // id is not in the insert list, so its value comes from the database side.
            strSql.Append("insert into tb_baobei(");
			strSql.Append("pageIndex,rowNo,baobeiId,uname,baobeiUrl,shopName,loc,price,shipmentFee,saleCount,pageUrl,baobeiHtml,searchNo,createTime,flg)");
            strSql.Append(" values (");
			strSql.Append("@pageIndex,@rowNo,@baobeiId,@uname,@baobeiUrl,@shopName,@loc,@price,@shipmentFee,@saleCount,@pageUrl,@baobeiHtml,@searchNo,@createTime,@flg)");

            // Parameter names must match the placeholders above one for one; the list follows the
            // column order.
            IList<m_keyValue> lstKv = new List<m_keyValue>();

			lstKv.Add(new m_keyValue("@pageIndex",obj_model.pageIndex));			
			lstKv.Add(new m_keyValue("@rowNo",obj_model.rowNo));			
			lstKv.Add(new m_keyValue("@baobeiId",obj_model.baobeiId));			
			lstKv.Add(new m_keyValue("@uname",obj_model.uname));			
			lstKv.Add(new m_keyValue("@baobeiUrl",obj_model.baobeiUrl));			
			lstKv.Add(new m_keyValue("@shopName",obj_model.shopName));			
			lstKv.Add(new m_keyValue("@loc",obj_model.loc));			
			lstKv.Add(new m_keyValue("@price",obj_model.price));			
			lstKv.Add(new m_keyValue("@shipmentFee",obj_model.shipmentFee));			
			lstKv.Add(new m_keyValue("@saleCount",obj_model.saleCount));			
			lstKv.Add(new m_keyValue("@pageUrl",obj_model.pageUrl));			
			lstKv.Add(new m_keyValue("@baobeiHtml",obj_model.baobeiHtml));			
			lstKv.Add(new m_keyValue("@searchNo",obj_model.searchNo));			
			// createTime always comes from the current clock, formatted by
			// DBConvert.ToDateTimeByFormat, and any createTime already set on obj_model is
			// ignored.
			lstKv.Add(new m_keyValue("@createTime", 
                DBConvert.ToDateTimeByFormat(DateTime.Now)));			
			lstKv.Add(new m_keyValue("@flg",obj_model.flg));			

            return new m_sqlInfo(strSql.ToString(), lstKv);
        }
        #endregion

        #region Update SQL
        internal static m_sqlInfo GetSqlOfUpdate(m_baobei obj_model)
        {
            StringBuilder strSql = new StringBuilder();			
            // searchNo and createTime are not in the SET list, so an update keeps their stored
            // values even when obj_model carries different ones.
            strSql.Append("update tb_baobei set ");
			strSql.Append("pageIndex=@pageIndex,");
			strSql.Append("rowNo=@rowNo,");
			strSql.Append("baobeiId=@baobeiId,");
			strSql.Append("uname=@uname,");
			strSql.Append("baobeiUrl=@baobeiUrl,");
			strSql.Append("shopName=@shopName,");
			strSql.Append("loc=@loc,");
			strSql.Append("price=@price,");
			strSql.Append("shipmentFee=@shipmentFee,");
			strSql.Append("saleCount=@saleCount,");
			strSql.Append("pageUrl=@pageUrl,");
			strSql.Append("baobeiHtml=@baobeiHtml,");
			strSql.Append("flg=@flg");
			strSql.Append(" where id=@id ");

            IList<m_keyValue> lstKv = new List<m_keyValue>();
			lstKv.Add(new m_keyValue("@pageIndex", obj_model.pageIndex));			
			lstKv.Add(new m_keyValue("@rowNo", obj_model.rowNo));			
			lstKv.Add(new m_keyValue("@baobeiId", obj_model.baobeiId));			
			lstKv.Add(new m_keyValue("@uname", obj_model.uname));			
			lstKv.Add(new m_keyValue("@baobeiUrl", obj_model.baobeiUrl));			
			lstKv.Add(new m_keyValue("@shopName", obj_model.shopName));			
			lstKv.Add(new m_keyValue("@loc", obj_model.loc));			
			lstKv.Add(new m_keyValue("@price", obj_model.price));			
			lstKv.Add(new m_keyValue("@shipmentFee", obj_model.shipmentFee));			
			lstKv.Add(new m_keyValue("@saleCount", obj_model.saleCount));			
			lstKv.Add(new m_keyValue("@pageUrl", obj_model.pageUrl));			
			lstKv.Add(new m_keyValue("@baobeiHtml", obj_model.baobeiHtml));			
			lstKv.Add(new m_keyValue("@flg", obj_model.flg));        			
			// @id picks the rows to change; an id that matches nothing changes no rows.
			lstKv.Add(new m_keyValue("@id", obj_model.id)); 
         
            return new m_sqlInfo(strSql.ToString(), lstKv);
        }
        #endregion

        #region Delete SQL
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes the rows whose id equals int_id.
            string strSql = @"delete from tb_baobei 
                             where id=@id";

            IList<m_keyValue> lstKv = new List<m_keyValue>();
            lstKv.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(strSql, lstKv);
        }
        #endregion

        internal static m_sqlInfo GetSqlOfDeleteAll()
        {
            // 1=@id with @id bound to 1 is true for every row, so this statement empties
            // tb_baobei.
            string strSql = @"delete from tb_baobei where 1=@id";

            IList<m_keyValue> lstKv = new List<m_keyValue>();
            lstKv.Add(new m_keyValue("@id", 1));

            return new m_sqlInfo(strSql, lstKv);
        }
        #endregion
        #endregion

		#region 获取指定id的记录
        /// <summary>
        /// 依据指定id获取一个对象
        /// </summary>
        /// <param name="int_id"></param>
        /// <returns></returns>
        public m_baobei GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // The id goes through the same condition mechanism as any other filter, so the lookup
            // can reuse GetSqlOfSearch.
            ilst_condition.Add(new m_condition("id", int_id));

            m_sqlInfo sqlJson = GetSqlOfSearch(ilst_condition,"");

            DataSet ds = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlJson.sql, sqlJson.parm);
            // Only the first returned row is mapped. Null means no matching id, so callers must
            // check for it.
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
        public IList<m_baobei> GetList(IList<m_condition> ilst_condition,string str_extraCondition)
        {           
            m_sqlInfo sqlJson = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlJson.sql, sqlJson.parm);
            IList<m_baobei> ilstResult = new List<m_baobei>();
            // An empty result yields an empty list, never null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilstResult.Add(GetObject(dr));
                }
            }

            return ilstResult;
        }

        /// <summary>
        /// 根据指定条件 获得数据列表
        /// </summary> 
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlJson = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlJson.sql, sqlJson.parm);

            // Returns the raw first table without mapping, so its columns are exactly those in
            // GetSqlOfSearch's SELECT.
            return ds.Tables[0];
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
            // The total comes from a separate count query with the same conditions. recordCount
            // therefore covers every match, while recordList holds only the requested page.
            pageResult.recordCount = GetCount(ilst_condition);

            m_sqlInfo sqlJson = GetSqlOfSearch(ilst_condition, "");
            // EnablePageForSQL rewrites the plain search SQL for the requested page and ordering.
            // The original parameter list is reused with the rewritten text, so the rewritten text
            // must keep the same placeholders.
            string str_pageSql=CommonDALFun.EnablePageForSQL(sqlJson.sql,int_pageIndex,int_pageSize,
                str_orderByField,bool_IsDesc);
            DataSet ds = DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, str_pageSql, sqlJson.parm);
            IList<m_baobei> ilstResult = new List<m_baobei>();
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
        public int Add(m_baobei obj_model)
        {
            m_sqlInfo sqlJson = GetSqlOfAdd(obj_model);
            // The insert runs through ExecuteForScalar, and whatever scalar comes back is
            // converted with DBConvert.ToInt32 and returned.
            object obj = DBUtility.SqlHelper.ExecuteForScalar(StrDBConnStr, sqlJson.sql, sqlJson.parm);

            return DBConvert.ToInt32(obj);
        }

        public m_sqlTransReturn AddTran(IList<m_baobei> lisModel)
        {
            // Each entry pairs one insert statement, as the key, with its parameter list, as the
            // value, so ExecuteSqlTran receives the whole batch in one call.
            IList<m_keyValue> lstSqlJson = new List<m_keyValue>();
            foreach (m_baobei item in lisModel)
            {              
                m_sqlInfo sqlJson = GetSqlOfAdd(item);

                // An empty lisModel produces an empty list, which is still passed on to
                // ExecuteSqlTran.
                lstSqlJson.Add(new m_keyValue(sqlJson.sql, sqlJson.parm));
            }

            // The m_sqlTransReturn from SqlHelper is returned as is.
            m_sqlTransReturn sqlResult = DBUtility.SqlHelper.ExecuteSqlTran(StrDBConnStr, lstSqlJson, null);

            return sqlResult;
        }
        #endregion

        #region Update Method
        public void Update(m_baobei obj_model)
        {
            m_sqlInfo sqlJson = GetSqlOfUpdate(obj_model);
            // Every mapped column except searchNo and createTime is overwritten from obj_model, so
            // load the current record before changing only a few fields.
            DBUtility.SqlHelper.ExecuteSql(StrDBConnStr, sqlJson.sql, sqlJson.parm);
        }
        #endregion

        #region Delete Method
        public void Delete(int int_id)
        {           
            m_sqlInfo sqlJson = GetSqlOfDelete(int_id);
            DBUtility.SqlHelper.ExecuteSql(StrDBConnStr, sqlJson.sql, sqlJson.parm);
        }

        public void DeleteAll()
        {
            // Removes every row of tb_baobei; there is no filter and no confirmation step.
            m_sqlInfo sqlJson = GetSqlOfDeleteAll();
            DBUtility.SqlHelper.ExecuteSql(StrDBConnStr, sqlJson.sql, sqlJson.parm);
        }
        #endregion
	}
}
