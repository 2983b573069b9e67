/// <summary>
/// 版本：2012-08-21
/// 说明：
///  数据层，操作tb_lable_print_info表中的数据，没有任何业务逻辑
///  工具自动生成，如果有改动，务必按照格式修改
/// </summary>

using System;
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
    /// 标签打印信息
    /// </summary>
	public class dal_lable_print_info : DBManagerBase
    {
		/// <summary>
		/// StrDBConnStr keeps whatever value DBManagerBase gives it, so every query below uses that
		/// connection string unless the other constructor is used.
		/// </summary>
		public dal_lable_print_info()
		{
		}

        /// <summary>
        /// Binds this instance to the given connection string, which every read and write method
        /// below passes to SqlHelper.
        /// </summary>
        public dal_lable_print_info(string conn)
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
            // The table name is fixed here; the column, the value and int_id are forwarded
            // unchanged to SqlHelper.IsExist.
            return SqlHelper.IsExist(this.StrDBConnStr, "tb_lable_print_info", str_fieldName, obj_value ,int_id);
        }


        /// <summary>
        /// 根据查询条件，获得记录总数
        /// </summary>
        /// <returns>记录总数</returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            // GetCondition fills this through the out parameter with the values behind the
            // placeholders in the returned condition text, so both go to SqlHelper.GetCount
            // together.
            IList<m_keyValue> ilst_searchValue;

            //返回查询条件
            string str_whereCondition = GetCondition(ilst_condition, out ilst_searchValue);


            // Uses the same GetCondition output as GetSqlOfSearch, so recordCount in
            // GetListForPage is filtered like the paged rows.
            return SqlHelper.GetCount(this.StrDBConnStr, "tb_lable_print_info",
                str_whereCondition,
                ilst_searchValue);
        }



        /// <summary>
        /// 根据查询出的行，创建表格对象
        /// </summary>
        /// <param name="dr_row">查询出的DataRow</param>
        /// <returns>转成对象的表格</returns>
        private m_lable_print_info GetObject(DataRow dr_row)
        {
            // Every column except orderNumber is read by name, so the row must contain id,
            // lableName, lableFileName, printCount, printInfo, createTime and creater.
            m_lable_print_info obj_model = new m_lable_print_info();


            //特殊字段防止找不到字段。
            if(dr_row.Table.Columns.Contains("orderNumber"))
            {
                // orderNumber is read only when the row's table has that column; the select in
                // GetSqlOfSearch does not list it, so models from GetModel, GetList and
                // GetListForPage keep the default orderNumber.
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
                        // id and printCount go through DBConvert.ToInt32, createTime through
                        // DBConvert.ToDateTime and the text columns through DBConvert.ToString.
                        obj_model.id = DBConvert.ToInt32(dr_row["id"]);
                        obj_model.lableName = DBConvert.ToString(dr_row["lableName"]);
                        obj_model.lableFileName = DBConvert.ToString(dr_row["lableFileName"]);
                        obj_model.printCount = DBConvert.ToInt32(dr_row["printCount"]);
                        obj_model.printInfo = DBConvert.ToString(dr_row["printInfo"]);
                        obj_model.createTime = DBConvert.ToDateTime(dr_row["createTime"]);
                        obj_model.creater = DBConvert.ToString(dr_row["creater"]);
                      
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
  			// is selected.
  			strSql.Append(@"select id,lableName,lableFileName,printCount,printInfo,createTime,creater   
                             FROM tb_lable_print_info where 1=1 ");

            //返回sql的条件段，不带where
            strSql.Append(DBManagerBase.GetCondition(ilst_condition, out ilst_searchValue));
            // Appended as raw SQL, so it must begin with its own connective or clause, for example
            // " order by createTime desc".
            strSql.Append(str_extraCondition);

            // The parameters come only from ilst_condition; str_extraCondition adds none.
            return new m_sqlInfo(strSql.ToString(), ilst_searchValue);
        }

        /// <summary>
        /// 得到要添加的SQL(sql,参数)
        /// </summary>
        /// <param name="obj_model">添加的数据对象</param>
        /// <returns>要添加的sql</returns>
        internal static m_sqlInfo GetSqlOfAdd(m_lable_print_info obj_model)
        {
            //插入语句
            string strSql = @"insert into tb_lable_print_info(
                            lableName,lableFileName,printCount,printInfo,createTime,creater)
                            values (
                            @lableName,@lableFileName,@printCount,@printInfo,@createTime,@creater);select @@identity";

            //参数
            IList<m_keyValue> ilst_addValue = new List<m_keyValue>();
            // Only these four values come from the model; id is assigned by the database.
            ilst_addValue.Add(new m_keyValue("@lableName", obj_model.lableName));
            ilst_addValue.Add(new m_keyValue("@lableFileName", obj_model.lableFileName));
            ilst_addValue.Add(new m_keyValue("@printCount", obj_model.printCount));
            ilst_addValue.Add(new m_keyValue("@printInfo", obj_model.printInfo));
            // createTime and creater are not taken from the model: the time is DateTime.Now passed
            // through DBConvert.ToDateTimeByFormat and the creator is
            // CommonValue.Global.OperaUser, so values set on the model for these two fields are
            // ignored.
            ilst_addValue.Add(new m_keyValue("@createTime", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_addValue.Add(new m_keyValue("@creater", CommonValue.Global.OperaUser));

            // The batch ends with select @@identity, which Add reads back as the new id.
            return new m_sqlInfo(strSql, ilst_addValue);
        }

        /// <summary>
        /// 得到要修改的SQL(sql,参数)
        /// </summary>
        /// <param name="obj_model">修改的数据对象</param>
        /// <returns>要修改的sql</returns>
        internal static m_sqlInfo GetSqlOfUpdate(m_lable_print_info obj_model)
        {
            // Only lableName, lableFileName, printCount and printInfo are rewritten; createTime
            // and creater keep the values written at insert.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_lable_print_info set ");
			strSql.Append("lableName=@lableName,");
			strSql.Append("lableFileName=@lableFileName,");
			strSql.Append("printCount=@printCount,");
			strSql.Append("printInfo=@printInfo");
			strSql.Append(" where id=@id ");

            //修改参数
            IList<m_keyValue> ilst_updateValue = new List<m_keyValue>();
			// @id picks the row; the other four entries match the set clause one to one.
			ilst_updateValue.Add(new m_keyValue("@id", obj_model.id));
			ilst_updateValue.Add(new m_keyValue("@lableName", obj_model.lableName));
			ilst_updateValue.Add(new m_keyValue("@lableFileName", obj_model.lableFileName));
			ilst_updateValue.Add(new m_keyValue("@printCount", obj_model.printCount));
			ilst_updateValue.Add(new m_keyValue("@printInfo", obj_model.printInfo));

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
			string strSql = @"delete from tb_lable_print_info 
                             where id=@id";

            //删除的参数
            IList<m_keyValue> ilst_deleteValue = new List<m_keyValue>();
			ilst_deleteValue.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(strSql, ilst_deleteValue);
        }



        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="int_id">标签打印信息唯一标识</param>
        public m_lable_print_info GetModel(int int_id)
        {
            //查询条件
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Filters on the primary key, so at most one row is expected.
            ilst_condition.Add(new m_condition("id", int_id));


            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
           
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // An id with no row gives null, so callers must check the result.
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
        /// 获得数据列表
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">其他查询sql</param>
        /// <returns>查询出的表格</returns>
        public IList<m_lable_print_info> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // str_extraCondition is passed through, so callers can add filters or an order by
            // applied as written.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
           
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);


            IList<m_lable_print_info> ilst_model = new List<m_lable_print_info>();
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
            m_pageInfo obj_pageInfo = new m_pageInfo();

            //取得记录数
            obj_pageInfo.recordCount = this.GetCount(ilst_condition);

            //取得用户数据
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
           
            //取得分页字符串
            string str_pagedSql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize,
                str_orderByField, bool_IsDesc);


            // The paged text is sent with the parameter list built for the unpaged search,
            // matching the placeholders GetCondition put into it.
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, str_pagedSql, obj_sqlInfo.parm);


            IList<m_lable_print_info> ilst_model = new List<m_lable_print_info>();

            // When the page query returns no rows, recordList is empty while recordCount still
            // holds the total.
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
        /// <param name="obj_model">标签打印信息数据</param>
        public int Add(m_lable_print_info obj_model)
        {
            // Goes through GetSqlOfAdd, so createTime and creater are set there rather than by the
            // caller.
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            // The scalar from select @@identity is converted to int as the new row's id.
            return DBConvert.ToInt32(obj);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="obj_model">标签打印信息数据</param>
        public void Update(m_lable_print_info obj_model)
        {
            // Only the four editable columns of the row with the model's id are changed.
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);

            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="int_id">标签打印信息唯一标识</param>
        public void Delete(int int_id)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);

            // No result is passed back, so an unknown id looks the same to the caller as a deleted
            // row.
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }


/// <summary>
/// 删除多条数据
/// </summary>
/// <param name="ilstId">要删除的行的Id列表</param>
/// <returns>删除的结果，如果正常则返回空，如果出错则返回异常信息字符串(参数为key，内容为出错值)</returns>
		public m_sqlTransReturn DeleteTran(IList<int> ilstId)
		{
            // Each entry pairs one delete statement, as the key, with its parameter list, as the
            // value.
            IList<m_keyValue> ilst_Sql = new List<m_keyValue>();
			
            // One delete per id in list order; a repeated id adds a second delete that matches no
            // row, and an empty list hands over an empty batch.
            foreach(int int_valueId in ilstId)
            {
                m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_valueId);
                ilst_Sql.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }

            // All statements go to SqlHelper.ExecuteSqlTran in a single call with null as the
            // third argument, and its m_sqlTransReturn is returned unchanged.
            return SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_Sql, null);
		}

		#endregion  ExtensionMethod
	}
}
