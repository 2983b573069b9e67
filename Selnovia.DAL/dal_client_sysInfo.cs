/// <summary>
/// 版本：2012-08-21
/// 说明：
///  数据层，操作tb_client_sysInfo表中的数据，没有任何业务逻辑
///  工具自动生成，如果有改动，务必按照格式修改
/// </summary>

using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Selnovia.DBUtility;
using Selnovia.Common;
using Selnovia.DAL.cmn_fun;
using Selnovia.Model;
using Selnovia.Model.common;



namespace Selnovia.DAL
{
    /// <summary>
    /// 公告信息表
    /// </summary>
	public class dal_client_sysInfo : DBManagerBase
    {
		/// <summary>
		/// StrDBConnStr keeps whatever value DBManagerBase gives it, so every query below uses that
		/// connection string unless the other constructor is used.
		/// </summary>
		public dal_client_sysInfo()
		{
		}

        /// <summary>
        /// Binds this instance to the given connection string, which Exists, GetCount and every
        /// read and write method below pass to SqlHelper.
        /// </summary>
        public dal_client_sysInfo(string conn)
        {
            this.StrDBConnStr = conn;
        }

		#region  BasicMethod

                /// <summary>
        /// 判断相应的字段的值是否已经存在
        /// </summary>
        /// <param name="str_fieldName">字段名称</param>
        /// <param name="obj_value">字段的值</param>
        /// <param name="int_id">如果是修改的话，传递当前的主键</param>
        /// <returns>存在返回true,不存在返回false</returns>
        public bool Exists(string str_fieldName, object obj_value,int int_id)
        {
            // The table name is fixed here, so callers only choose the column and the value;
            // int_id is forwarded unchanged to SqlHelper.IsExist.
            return SqlHelper.IsExist(this.StrDBConnStr, "tb_client_sysInfo", str_fieldName, obj_value ,int_id);
        }


        /// <summary>
        /// 根据查询条件，获得记录总数
        /// </summary>
        /// <returns>记录总数</returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            // GetCondition fills this through the out parameter with the values behind the
            // placeholders in the returned condition text, so the text and the list must be passed
            // to SqlHelper.GetCount together.
            IList<m_keyValue> ilst_searchValue;

            //返回查询条件
            string str_whereCondition = GetCondition(ilst_condition, out ilst_searchValue);


            // The count is built from the same GetCondition output as GetSqlOfSearch, which keeps
            // recordCount in GetListForPage filtered the same way as the paged rows.
            return SqlHelper.GetCount(this.StrDBConnStr, "tb_client_sysInfo",
                str_whereCondition,
                ilst_searchValue);
        }



        /// <summary>
        /// 根据查询出的行，创建表格对象
        /// </summary>
        /// <param name="dr_row">查询出的DataRow</param>
        /// <returns>转成对象的表格</returns>
        private m_client_sysInfo GetObject(DataRow dr_row)
        {
            // Maps one row onto a new model by reading each column by name, so the row must hold
            // all eleven columns below, as the select in GetSqlOfSearch does.
            m_client_sysInfo obj_model = new m_client_sysInfo();

                        // id, isStop and isShow go through DBConvert.ToInt32 and the rest through
                        // DBConvert.ToString, so optime is held on the model as text rather than
                        // as a DateTime.
                        obj_model.id = DBConvert.ToInt32(dr_row["id"]);
                        obj_model.optime = DBConvert.ToString(dr_row["optime"]);
                        obj_model.oper = DBConvert.ToString(dr_row["oper"]);
                        obj_model.clientSN = DBConvert.ToString(dr_row["clientSN"]);
                        obj_model.clientRegNo = DBConvert.ToString(dr_row["clientRegNo"]);
                        obj_model.isStop = DBConvert.ToInt32(dr_row["isStop"]);
                        obj_model.showMsg = DBConvert.ToString(dr_row["showMsg"]);
                        obj_model.userName = DBConvert.ToString(dr_row["userName"]);
                        obj_model.userTel = DBConvert.ToString(dr_row["userTel"]);
                        obj_model.isShow = DBConvert.ToInt32(dr_row["isShow"]);
                        obj_model.showMsgContent = DBConvert.ToString(dr_row["showMsgContent"]);
                      
            return obj_model;
        }

        /// <summary>
        /// 得到要查询的SQL(sql,参数)
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">查询条件语句，不必带where</param>
        /// <remarks>字段名区分大小写,当表中存在Id和id的时候，解决方法是对于不同的大小写使用不同的ds，从而生成不同的字段名提供给用调</remarks>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            //参数
            IList<m_keyValue> ilst_searchValue;

            //查询语句
            StringBuilder strSql = new StringBuilder();
  			// The constant 1=1 makes the WHERE clause valid on its own, so the condition text and
  			// str_extraCondition are appended straight after it; when both add nothing, every row
  			// of the table is selected.
  			strSql.Append(@"select id,optime,oper,clientSN,clientRegNo,userName,userTel,isShow,showMsgContent,isStop,showMsg From tb_client_sysInfo where 1=1 ");

            //返回sql的条件段，不带where
            strSql.Append(DBManagerBase.GetCondition(ilst_condition, out ilst_searchValue));
            // Appended as raw SQL after the generated conditions, so it must begin with its own
            // connective or clause, for example " and isShow=1" or " order by id desc".
            strSql.Append(str_extraCondition);

            // The SQL text and its parameters travel together; the parameters come only from
            // ilst_condition, since str_extraCondition adds none.
            return new m_sqlInfo(strSql.ToString(), ilst_searchValue);
        }

        /// <summary>
        /// 得到要添加的SQL(sql,参数)
        /// </summary>
        /// <param name="obj_model">添加的数据对象</param>
        /// <returns>要添加的sql</returns>
        internal static m_sqlInfo GetSqlOfAdd(m_client_sysInfo obj_model)
        {
            //插入语句
            StringBuilder strSql = new StringBuilder();
            // id is not in the column list, so the database assigns it.
            strSql.Append("insert into tb_client_sysInfo(");
            strSql.Append("optime,oper,clientSN,clientRegNo,userName,userTel,isShow,showMsgContent,isStop,showMsg)");
            strSql.Append(" values (");
            // The trailing select @@identity makes the batch return the identity value created by
            // this insert, which Add reads through ExecuteForScalar.
            strSql.Append("@optime,@oper,@clientSN,@clientRegNo,@userName,@userTel,@isShow,@showMsgContent,@isStop,@showMsg);select @@identity");

            //参数
            IList<m_keyValue> ilst_addValue = new List<m_keyValue>();
            // One parameter per placeholder in the values list, each taken straight from the
            // model, so all ten columns are written even when a model field is empty.
            ilst_addValue.Add(new m_keyValue("@optime", obj_model.optime));
            ilst_addValue.Add(new m_keyValue("@oper", obj_model.oper));
            ilst_addValue.Add(new m_keyValue("@clientSN", obj_model.clientSN));
            ilst_addValue.Add(new m_keyValue("@clientRegNo", obj_model.clientRegNo));
            ilst_addValue.Add(new m_keyValue("@userName", obj_model.userName));
            ilst_addValue.Add(new m_keyValue("@userTel", obj_model.userTel));
            ilst_addValue.Add(new m_keyValue("@isShow", obj_model.isShow));
            ilst_addValue.Add(new m_keyValue("@showMsgContent", obj_model.showMsgContent));
            ilst_addValue.Add(new m_keyValue("@isStop", obj_model.isStop));
            ilst_addValue.Add(new m_keyValue("@showMsg", obj_model.showMsg));

            return new m_sqlInfo(strSql.ToString(), ilst_addValue);
        }

        /// <summary>
        /// 得到要修改的SQL(sql,参数)
        /// </summary>
        /// <param name="obj_model">修改的数据对象</param>
        /// <returns>要修改的sql</returns>
        internal static m_sqlInfo GetSqlOfUpdate(m_client_sysInfo obj_model)
        {
            // Rewrites all ten non-key columns of the row whose id matches, so any field left
            // unset on the model overwrites the stored value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_client_sysInfo set ");
			strSql.Append("optime=@optime,");
			strSql.Append("oper=@oper,");
			strSql.Append("clientSN=@clientSN,");
			strSql.Append("clientRegNo=@clientRegNo,");
			strSql.Append("userName=@userName,");
			strSql.Append("userTel=@userTel,");
			strSql.Append("isShow=@isShow,");
			strSql.Append("showMsgContent=@showMsgContent,");
			strSql.Append("isStop=@isStop,");
			strSql.Append("showMsg=@showMsg");
			strSql.Append(" where id=@id ");

            //修改参数
            IList<m_keyValue> ilst_updateValue = new List<m_keyValue>();
			// @id picks the row to change; the remaining entries match the placeholders of the set
			// clause one to one.
			ilst_updateValue.Add(new m_keyValue("@id", obj_model.id));
			ilst_updateValue.Add(new m_keyValue("@optime", obj_model.optime));
			ilst_updateValue.Add(new m_keyValue("@oper", obj_model.oper));
			ilst_updateValue.Add(new m_keyValue("@clientSN", obj_model.clientSN));
			ilst_updateValue.Add(new m_keyValue("@clientRegNo", obj_model.clientRegNo));
			ilst_updateValue.Add(new m_keyValue("@userName", obj_model.userName));
			ilst_updateValue.Add(new m_keyValue("@userTel", obj_model.userTel));
			ilst_updateValue.Add(new m_keyValue("@isShow", obj_model.isShow));
			ilst_updateValue.Add(new m_keyValue("@showMsgContent", obj_model.showMsgContent));
			ilst_updateValue.Add(new m_keyValue("@isStop", obj_model.isStop));
			ilst_updateValue.Add(new m_keyValue("@showMsg", obj_model.showMsg));

            return new m_sqlInfo(strSql.ToString(), ilst_updateValue);
        }

        /// <summary>
        /// 得到删除的SQL(sql,参数)
        /// </summary>
        /// <param name="int_id">要删除的数据Id</param>
        /// <returns>要删除的数据sql</returns>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
			// Targets a single row by primary key; an id that matches no row deletes nothing.
			string strSql = @"delete from tb_client_sysInfo 
                             where id=@id";

            //删除的参数
            IList<m_keyValue> ilst_deleteValue = new List<m_keyValue>();
			ilst_deleteValue.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(strSql, ilst_deleteValue);
        }



        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="int_id">公告信息表唯一标识</param>
        public m_client_sysInfo GetModel(int int_id)
        {
            //查询条件
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Filters on the primary key, so at most one row is expected back.
            ilst_condition.Add(new m_condition("id", int_id));


            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
           
            // Only the first table of the returned DataSet is read below.
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // An id with no row gives null, so callers must check the result before using it.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr_row = ds.Tables[0].Rows[0];
                return this.GetObject(dr_row);
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="str_SN">客户端序列号</param>
        public m_client_sysInfo GetModel(string str_SN)
        {
            //查询条件
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Same lookup as the id overload but keyed on clientSN; if several rows share the
            // value, only the first returned row is mapped, and with no order by that row is not
            // fixed.
            ilst_condition.Add(new m_condition("clientSN", str_SN));


            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr_row = ds.Tables[0].Rows[0];
                return this.GetObject(dr_row);
            }
            else
            {
                // A serial number with no row gives null rather than an exception.
                return null;
            }
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">其他查询sql</param>
        /// <returns>查询出的表格</returns>
        public IList<m_client_sysInfo> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // str_extraCondition is passed through, so callers can add filters or an order by that
            // the query applies as written.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
           
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);


            IList<m_client_sysInfo> ilst_model = new List<m_client_sysInfo>();
            // An empty result leaves the list empty; the method never returns null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_model.Add(this.GetObject(dr_row));
                }
            }

            return ilst_model;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">其他查询sql</param>
        /// <returns>查询出的表</returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns the first table as selected, without mapping rows through GetObject.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            return ds.Tables[0];
        }

        /// <summary>
        /// 取得分页列表对象
        /// </summary>
        /// <param name="ilst_condition">取得数据的条件</param>
        /// <param name="int_pageIndex">当前页码，第1页传一</param>
        /// <param name="int_pageSize">单页的大小</param>
        /// <param name="str_orderByField">用于排序的字段，多种排序用逗号分隔</param>
        /// <param name="bool_IsDesc">用于排序的字段的排序规则，false为升序，true为倒序</param>
        /// <returns>返回的分页对象</returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex,
            int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            // Filled in two steps, the total count and the current page's rows, each from a
            // separate database call.
            m_pageInfo obj_pageInfo = new m_pageInfo();

            //取得记录数
            obj_pageInfo.recordCount = this.GetCount(ilst_condition);

            //取得用户数据
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
           
            //取得分页字符串
            string str_pagedSql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize,
                str_orderByField, bool_IsDesc);


            // The paged text is sent with the parameter list built for the unpaged search,
            // matching the placeholders GetCondition put into that text.
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, str_pagedSql, obj_sqlInfo.parm);


            IList<m_client_sysInfo> ilst_model = new List<m_client_sysInfo>();

            // When the page query returns no rows, recordList ends up empty while recordCount
            // still holds the total for the conditions.
            if(ds.Tables[0].Rows.Count > 0)
            {
                foreach(DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_model.Add(this.GetObject(dr_row));
                }
            }

            obj_pageInfo.recordList = ilst_model;

            return obj_pageInfo;
        }

        #endregion  BasicMethod



        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="obj_model">公告信息表数据</param>
        public int Add(m_client_sysInfo obj_model)
        {
            // Builds the insert batch; the model's id is not used.
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            // The scalar is the value of select @@identity, converted to int as the new row's id.
            return DBConvert.ToInt32(obj);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="obj_model">公告信息表数据</param>
        public void Update(m_client_sysInfo obj_model)
        {
            // The model's id chooses the row; every other field replaces the stored value.
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);

            // Update returns nothing, so the caller cannot tell from it whether any row matched
            // the id.
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="int_id">公告信息表唯一标识</param>
        public void Delete(int int_id)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);

            // As with Update, no result is passed back, so deleting an unknown id looks the same
            // to the caller as deleting an existing one.
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

		#endregion  ExtensionMethod
	}
}
