/*
 * Reads and writes customer records. Queries select from v_customer, which also returns the
 * display names stateName, customerTypeName, customerAreaName and userName, while insert, update
 * and delete target tb_customer. Each public method gets its SQL from one of the static GetSqlOf*
 * helpers, which return an m_sqlInfo pairing statement text with named parameters. It runs that
 * SQL through SqlHelper with the StrDBConnStr set at construction and maps result rows to
 * m_customer through GetObject. Search conditions become a where fragment plus parameters through
 * the inherited GetCondition, so counting, listing and paging share one filtering path, and
 * deleting first checks the goods and purchase order tables for references.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using Selnovia.Model;
using Selnovia.DBUtility; //Please add references
using Selnovia.Model.common;
using Selnovia.DAL.cmn_fun;
using Selnovia.Common;

namespace Selnovia.DAL
{
	/// <summary>
	/// 数据访问类
	/// 客户信息表 数据操作(增 删 改 查 单个实体 实体列表)
	/// 重构生成时间： 2016/8/3 8:25:38
	/// </summary>
	public class dal_customer: DBManagerBase
	{
		/// <summary>
		/// Sets no connection string itself, so StrDBConnStr keeps whatever DBManagerBase gives it,
		/// and every query below reads that value.
		/// </summary>
		public dal_customer()
		{

        }

		/// <summary>
		/// 创建连接对象
		/// </summary>
		public dal_customer(string conn)
		{
			// Every SqlHelper call in this class uses this connection string, including the
			// reference check in Delete.
			this.StrDBConnStr = conn;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		/// <param name="int_id">主键的值</param>
		/// <returns></returns>
		public bool Exists(string str_fieldName, object obj_value, int int_id)
		{
			// The lookup runs against v_customer, not tb_customer. The view name, field name,
			// value and id are passed to SqlHelper.IsExist unchanged.
			return SqlHelper.IsExist(this.StrDBConnStr, "v_customer", str_fieldName, obj_value, int_id);
		}

		/// <summary>
		/// 记录数
		/// </summary>
		/// <param name="ilst_condition">查询条件</param>
		/// <returns></returns>
		public int GetCount(IList<m_condition> ilst_condition)
		{
            IList<m_keyValue> ilst_parameters;
            // GetCondition turns the condition list into a where fragment and fills
            // ilst_parameters with the values its placeholders need, so the fragment and the list
            // must travel together.
            string str_condition = GetCondition(ilst_condition, out ilst_parameters);
            // Counts against v_customer, the same source GetSqlOfSearch selects from, so the count
            // in GetListForPage covers the same rows the paged query reads.
            return SqlHelper.GetCount(this.StrDBConnStr, "v_customer", str_condition, ilst_parameters);
		}

		#region 私有方法

		/// <summary>
		/// 创建实体类实例
		/// </summary>
		/// <param name="dr_row">包含实体属性值的DataRow</param>
		/// <returns></returns>
		private m_customer GetObject(DataRow dr_row)
		{
			m_customer obj_model = new m_customer();
			// Only these five columns are optional. orderNumber is not in the select of
			// GetSqlOfSearch, and the four name columns are never written by the insert or update,
			// so a table without them still maps.
			if (dr_row.Table.Columns.Contains("orderNumber"))
			{
				obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
			}
			if (dr_row.Table.Columns.Contains("stateName"))
			{
				obj_model.stateName = DBConvert.ToString(dr_row["stateName"]);
			}
			if (dr_row.Table.Columns.Contains("customerTypeName"))
			{
				obj_model.customerTypeName = DBConvert.ToString(dr_row["customerTypeName"]);
			}
			if (dr_row.Table.Columns.Contains("customerAreaName"))
			{
				obj_model.customerAreaName = DBConvert.ToString(dr_row["customerAreaName"]);
			}
			if (dr_row.Table.Columns.Contains("userName"))
			{
				obj_model.userName = DBConvert.ToString(dr_row["userName"]);
			}
			// The remaining columns are read without a check. The DataRow indexer throws
			// ArgumentException for a missing column, so every select that feeds GetObject must
			// include all of them.
			obj_model.id = DBConvert.ToInt32(dr_row["id"]);
			obj_model.state = DBConvert.ToInt32(dr_row["state"]);
			obj_model.utype = DBConvert.ToString(dr_row["utype"]);
			obj_model.customerTypeId = DBConvert.ToInt32(dr_row["customerTypeId"]);
			obj_model.ucode = DBConvert.ToString(dr_row["ucode"]);
			obj_model.uname = DBConvert.ToString(dr_row["uname"]);
			obj_model.pinyin = DBConvert.ToString(dr_row["pinyin"]);
			obj_model.customerAreaId = DBConvert.ToInt32(dr_row["customerAreaId"]);
			obj_model.contact = DBConvert.ToString(dr_row["contact"]);
			obj_model.tel = DBConvert.ToString(dr_row["tel"]);
			obj_model.fax = DBConvert.ToString(dr_row["fax"]);
			obj_model.address = DBConvert.ToString(dr_row["address"]);
			obj_model.email = DBConvert.ToString(dr_row["email"]);
			obj_model.userId = DBConvert.ToInt32(dr_row["userId"]);
			obj_model.remark = DBConvert.ToString(dr_row["remark"]);
			obj_model.stockList = DBConvert.ToString(dr_row["stockList"]);
			obj_model.isSystemSet = DBConvert.ToInt32(dr_row["isSystemSet"]);
			obj_model.creator = DBConvert.ToString(dr_row["creator"]);
			// A null createDate is not converted and leaves the property at the value a new
			// m_customer already holds; updateLastDate below is handled the same way.
			if ((dr_row["createDate"] != DBNull.Value))
			{
				obj_model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
			}
			obj_model.updateLastUser = DBConvert.ToString(dr_row["updateLastUser"]);
			if ((dr_row["updateLastDate"] != DBNull.Value))
			{
				obj_model.updateLastDate = DBConvert.ToDateTimeByFormat(dr_row["updateLastDate"]);
			}

			return obj_model;
		}

		/// <summary>
		/// 获取查询sql信息
		/// </summary>
		/// <param name="ilst_condition">查询条件</param>
		/// <param name="str_extraCondition">额外的附加条件</param>
		/// <returns></returns>
		internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
		{
            IList<m_keyValue> ilst_parameters;
            StringBuilder obj_sqlInfo = new StringBuilder();
			// The always-true 1=1 lets the condition fragment and the extra condition be appended
			// directly, whether or not either adds anything.
			obj_sqlInfo.Append(@"select id,state,stateName,utype,customerTypeId,customerTypeName,ucode,uname,pinyin,customerAreaId,customerAreaName,contact,tel,fax,address,email,userId,userName,remark,stockList,isSystemSet,creator,createDate,updateLastUser,updateLastDate  
                             FROM v_customer where 1=1 ");
			obj_sqlInfo.Append(GetCondition(ilst_condition, out ilst_parameters));
			// str_extraCondition is appended as raw SQL text after the parameterized conditions
			// and brings no parameters of its own. GetModel and GetListForPage pass an empty
			// string here.
			obj_sqlInfo.Append(str_extraCondition);

			// The parameter list returned is the one GetCondition filled, so it matches the
			// placeholders in the fragment appended above.
			return new m_sqlInfo(obj_sqlInfo.ToString(), ilst_parameters);
		}

		/// <summary>
		/// 获取根据实体添加数据的语句封装
		/// </summary>
		/// <param name="obj_model">实体对象</param>
		/// <returns></returns>
		internal static m_sqlInfo GetSqlOfAdd(Model.m_customer obj_model)
		{
			StringBuilder str_sql = new StringBuilder();
			str_sql.Append("insert into tb_customer(");
            str_sql.Append("state,utype,customerTypeId,ucode,uname,pinyin,customerAreaId,contact,tel,fax,address,email,userId,remark,stockList,isSystemSet,creator,createDate,updateLastUser,updateLastDate)");
			str_sql.Append(" values (");
            str_sql.Append("@state,@utype,@customerTypeId,@ucode,@uname,@pinyin,@customerAreaId,@contact,@tel,@fax,@address,@email,@userId,@remark,@stockList,@isSystemSet,@creator,@createDate,@updateLastUser,@updateLastDate);");
            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();

            ilst_parameters.Add(new m_keyValue("@state", obj_model.state));
            ilst_parameters.Add(new m_keyValue("@utype", obj_model.utype));
            ilst_parameters.Add(new m_keyValue("@customerTypeId", obj_model.customerTypeId));
            ilst_parameters.Add(new m_keyValue("@ucode", obj_model.ucode));
            ilst_parameters.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_parameters.Add(new m_keyValue("@pinyin", obj_model.pinyin));
            ilst_parameters.Add(new m_keyValue("@customerAreaId", obj_model.customerAreaId));
            ilst_parameters.Add(new m_keyValue("@contact", obj_model.contact));
            ilst_parameters.Add(new m_keyValue("@tel", obj_model.tel));
            ilst_parameters.Add(new m_keyValue("@fax", obj_model.fax));
            ilst_parameters.Add(new m_keyValue("@address", obj_model.address));
            ilst_parameters.Add(new m_keyValue("@email", obj_model.email));
            ilst_parameters.Add(new m_keyValue("@userId", obj_model.userId));
            ilst_parameters.Add(new m_keyValue("@remark", obj_model.remark));
            ilst_parameters.Add(new m_keyValue("@stockList", obj_model.stockList));
            ilst_parameters.Add(new m_keyValue("@isSystemSet", obj_model.isSystemSet));
            // creator and createDate come from Global.OperaUser and the current time, as do the
            // two update fields; any creator or createDate already set on obj_model is ignored.
            ilst_parameters.Add(new m_keyValue("@creator", Common.CommonValue.Global.OperaUser));
            // createDate and updateLastDate each read DateTime.Now separately, so the two stored
            // times can differ by the time between the calls.
            ilst_parameters.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_parameters.Add(new m_keyValue("@updateLastUser", Common.CommonValue.Global.OperaUser));
            ilst_parameters.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));

            return new m_sqlInfo(str_sql.ToString(), ilst_parameters);
		}

		/// <summary>
		/// 获取根据实体修改数据的语句封装
		/// </summary>
		/// <param name="obj_model">实体对象</param>
		/// <returns></returns>
		internal static m_sqlInfo GetSqlOfUpdate(Model.m_customer obj_model)
		{
			StringBuilder str_sql = new StringBuilder();
            // creator and createDate are not in the set list. An update therefore keeps the values
            // written at insert and refreshes only updateLastUser and updateLastDate.
            str_sql.Append("update tb_customer set ");
			str_sql.Append("state=@state,");
			str_sql.Append("utype=@utype,");
			str_sql.Append("customerTypeId=@customerTypeId,");
			str_sql.Append("ucode=@ucode,");
			str_sql.Append("uname=@uname,");
			str_sql.Append("pinyin=@pinyin,");
			str_sql.Append("customerAreaId=@customerAreaId,");
			str_sql.Append("contact=@contact,");
			str_sql.Append("tel=@tel,");
			str_sql.Append("fax=@fax,");
			str_sql.Append("address=@address,");
			str_sql.Append("email=@email,");
			str_sql.Append("userId=@userId,");
			str_sql.Append("remark=@remark,");
			str_sql.Append("stockList=@stockList,");
			str_sql.Append("isSystemSet=@isSystemSet,");
			str_sql.Append("updateLastUser=@updateLastUser,");
			str_sql.Append("updateLastDate=@updateLastDate");
			// Only the row whose id equals obj_model.id is changed; an id that matches no row
			// changes nothing.
			str_sql.Append(" where id=@id");
            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();

            ilst_parameters.Add(new m_keyValue("@id", obj_model.id));
            ilst_parameters.Add(new m_keyValue("@state", obj_model.state));
            ilst_parameters.Add(new m_keyValue("@utype", obj_model.utype));
            ilst_parameters.Add(new m_keyValue("@customerTypeId", obj_model.customerTypeId));
            ilst_parameters.Add(new m_keyValue("@ucode", obj_model.ucode));
            ilst_parameters.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_parameters.Add(new m_keyValue("@pinyin", obj_model.pinyin));
            ilst_parameters.Add(new m_keyValue("@customerAreaId", obj_model.customerAreaId));
            ilst_parameters.Add(new m_keyValue("@contact", obj_model.contact));
            ilst_parameters.Add(new m_keyValue("@tel", obj_model.tel));
            ilst_parameters.Add(new m_keyValue("@fax", obj_model.fax));
            ilst_parameters.Add(new m_keyValue("@address", obj_model.address));
            ilst_parameters.Add(new m_keyValue("@email", obj_model.email));
            ilst_parameters.Add(new m_keyValue("@userId", obj_model.userId));
            ilst_parameters.Add(new m_keyValue("@remark", obj_model.remark));
            ilst_parameters.Add(new m_keyValue("@stockList", obj_model.stockList));
            ilst_parameters.Add(new m_keyValue("@isSystemSet", obj_model.isSystemSet));
            ilst_parameters.Add(new m_keyValue("@updateLastUser", Common.CommonValue.Global.OperaUser));
            ilst_parameters.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));

            return new m_sqlInfo(str_sql.ToString(), ilst_parameters);
		}

		/// <summary>
		/// 获取删除数据的语句封装
		/// </summary>
		/// <param name="int_id">主键的值</param>
		/// <returns></returns>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // This helper does no reference check; Delete runs the check before it executes this
            // statement.
            string str_sql = @"delete from tb_customer 
                             where id=@id";
            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
            ilst_parameters.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(str_sql, ilst_parameters);
        }


		#endregion

		/// <summary>
		/// 获取一个实体对象
		/// </summary>
		/// <param name="int_id">主键的值</param>
		/// <returns></returns>
		public m_customer GetModel(int int_id)
		{
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Filtering on id through GetSqlOfSearch reuses the same select and mapping as
            // GetList, so a single customer carries the same fields as a listed one.
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            //根据主键取得该记录的对象
            DataSet obj_ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Only the first row is used. An id with no row yields null rather than an exception,
            // so callers must check the result.
            if (obj_ds.Tables[0].Rows.Count > 0)
            {
                DataRow obj_row = obj_ds.Tables[0].Rows[0];
                return GetObject(obj_row);
            }
            else
            {
                return null;
            }
		}

		/// <summary>
		/// 获取一个对象的列表
		/// </summary>
		/// <param name="ilst_condition">查询条件,如果为null或者没有条件则查询所有</param>
		/// <param name="str_extraCondition">额外的附加查询条件,以and开头</param>
		/// <returns></returns>
		public IList<m_customer> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
		{
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet obj_ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // When nothing matches, an empty list is returned, never null.
            IList<m_customer> ilst_result = new List<m_customer>();
            if (obj_ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow obj_row in obj_ds.Tables[0].Rows)
                {
                    ilst_result.Add(GetObject(obj_row));
                }
            }
            return ilst_result;
		}

		/// <summary>
		/// 获取一个DataTable对象,此方法必须是查询所有记录
		/// </summary>
		/// <param name="ilst_condition">查询条件,如果为null或者没有条件则查询所有</param>
		/// <param name="str_extraCondition">额外的附加查询条件,以and开头</param>
		/// <returns></returns>
		public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			// The raw first table is returned, so no GetObject mapping or DBNull date handling is
			// applied to it.
			m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition,str_extraCondition);
			DataSet obj_ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
			return obj_ds.Tables[0]; 
		}

		/// <summary>
		/// 分页查询获取列表
		/// </summary>
        /// <param name="ilst_condition">查询条件,如果为null或者没有条件则查询所有</param>
		/// <param name="int_pageIndex">要显示的页码</param>
		/// <param name="int_pageSize">每页显示的记录数</param>
        /// <param name="str_orderByField">排序字段,为空时表示按主键排序</param>
        /// <param name="bool_IsDesc">是否降序排序</param>
		/// <returns></returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            // The page result comes from two separate queries: recordCount is the total number of
            // matching rows, not the size of this page.
            m_pageInfo obj_pageInfo = new m_pageInfo();
            //1.总记录数
            obj_pageInfo.recordCount = GetCount(ilst_condition);
            //2.当前页数据
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            // EnablePageForSQL rewrites the search text for the requested page and ordering. The
            // parameters from GetSqlOfSearch are passed unchanged with the rewritten text.
            string str_sqlOfPage = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet obj_ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, str_sqlOfPage, obj_sqlInfo.parm);

            IList<m_customer> ilst_result = new List<m_customer>();
            if (obj_ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow obj_row in obj_ds.Tables[0].Rows)
                {
                    ilst_result.Add(GetObject(obj_row));
                }
            }
            // recordList holds the mapped rows of the requested page only; it is empty when the
            // page has no rows.
            obj_pageInfo.recordList = ilst_result;
            return obj_pageInfo;
        }


		/// <summary>
		/// 增加一条记录
		/// </summary>
		/// <param name="obj_model">实体对象</param>
		/// <returns>返回实体对象的主键</returns>
		public int Add(Model.m_customer obj_model)
		{
			// The statement from GetSqlOfAdd runs through ExecuteForScalar, and the scalar it
			// yields is converted with DBConvert.ToInt32 and returned.
			m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
			object obj_id = SqlHelper.ExecuteForScalar(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

			return DBConvert.ToInt32(obj_id);
		}

		/// <summary>
		///更新一条记录
		/// </summary>
		/// <param name="obj_model">实体对象</param>
		public void Update(Model.m_customer obj_model)
		{
			// Runs with no existence or reference check; GetSqlOfUpdate decides which columns
			// change.
			m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
			SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
		}

        /// <summary>
        /// 删除一个对象
        /// </summary>
        /// <param name="int_id">主键的值</param>
        public void Delete(int int_id)
        {
            // Each m_checkForFK pairs a Chinese label with a table and its column that may still
            // hold this customer id: tb_goods.customerId and tb_purchase_order_head.customerId.
            IList<m_checkForFK> ilst_checked = new List<m_checkForFK>();
            ilst_checked.Add(new m_checkForFK("商品信息表", "tb_goods", "customerId"));
            ilst_checked.Add(new m_checkForFK("订单信息表", "tb_purchase_order_head", "customerId"));


            // CheckFK examines the listed tables for int_id and CheckDeleteFK receives its result.
            // The delete statement is built and run only after that call returns.
            CommonDALFun.CheckDeleteFK("客户信息表", SqlHelper.CheckFK(StrDBConnStr, ilst_checked, int_id));
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
    }
}
