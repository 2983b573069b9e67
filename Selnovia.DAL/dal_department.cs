/*
 * Reads and writes departments in tb_department, which serves both queries and changes and has
 * three columns: id, uname and uremark. Public methods take their SQL from the static GetSqlOf*
 * helpers as m_sqlInfo pairs of text and named parameters. They run it through SqlHelper with
 * StrDBConnStr and map rows to m_department with GetObject. Conditions become a where fragment
 * plus parameters through the inherited GetCondition, shared by counting, listing and paging.
 * Single and batch deletes both check tb_user.departmentId first, and the batch form collects all
 * its statements before passing them to SqlHelper.ExecuteSqlTran together.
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
    /// 部门信息表 
    /// 重构生成时间： 2016/7/25 11:12:12
    /// </summary>
    public class dal_department: DBManagerBase
    {
        /// <summary>
        /// Sets no connection string itself; StrDBConnStr keeps whatever DBManagerBase provides.
        /// </summary>
        public dal_department()
        {

        }

        /// <summary>
        /// 创建连接对象
        /// </summary>
        public dal_department(string conn)
        {
            // Every SqlHelper call below, including the reference checks in both delete methods,
            // uses this connection string.
            this.StrDBConnStr = conn;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="int_id">主键的值</param>
        /// <returns></returns>
		public bool Exists(string str_fieldName, object obj_value,int int_id)
		{            
			// Unlike the customer class, the check runs directly on tb_department; its arguments
			// are passed to SqlHelper.IsExist unchanged.
			return SqlHelper.IsExist(this.StrDBConnStr,"tb_department",str_fieldName,obj_value,int_id);
		}

        /// <summary>
        /// 记录数
        /// </summary>
        /// <param name="ilst_condition">查询的条件</param>
        /// <returns></returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parameters;
            // The fragment and the parameter list GetCondition fills belong together and are
            // passed on as a pair.
            string str_condition = GetCondition(ilst_condition, out ilst_parameters);
            return SqlHelper.GetCount(this.StrDBConnStr, "tb_department", str_condition, ilst_parameters);
        }

        #region 私有方法

        /// <summary>
        /// 创建实体类实例
        /// </summary>
        /// <param name="dr_row">包含实体属性值的DataRow</param>
        /// <returns></returns>
        private m_department GetObject(DataRow dr_row)
        {
            m_department obj_model = new m_department();
            // orderNumber is optional because the select in GetSqlOfSearch does not return it.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            // These three columns are read unchecked, and the DataRow indexer throws
            // ArgumentException if any is missing. The select in GetSqlOfSearch returns exactly
            // these three.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
			obj_model.uname = DBConvert.ToString(dr_row["uname"]);
			obj_model.uremark = DBConvert.ToString(dr_row["uremark"]);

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
            StringBuilder obj_sbSql = new StringBuilder();
            // The always-true 1=1 lets the condition fragment and the extra condition be appended
            // directly, whether or not either adds anything.
            obj_sbSql.Append(@"select id,uname,uremark 
                             FROM tb_department where 1=1 ");
            obj_sbSql.Append(GetCondition(ilst_condition, out ilst_parameters));
            // str_extraCondition is appended as raw SQL text and brings no parameters; GetModel
            // and GetListForPage pass an empty string.
            obj_sbSql.Append(str_extraCondition);

            return new m_sqlInfo(obj_sbSql.ToString(), ilst_parameters);
        }

        /// <summary>
        /// 获取根据实体添加数据的语句封装
        /// </summary>
        /// <param name="obj_model">实体对象</param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfAdd(m_department obj_model)
        {
            // Only uname and uremark are inserted; id is not part of the column list.
            string str_sql = @"insert into tb_department(
                            uname,uremark)
                            values (
                            @uname,@uremark);";
            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
            ilst_parameters.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_parameters.Add(new m_keyValue("@uremark", obj_model.uremark));

            return new m_sqlInfo(str_sql, ilst_parameters);
        }

        /// <summary>
        /// 获取根据实体修改数据的语句封装
        /// </summary>
        /// <param name="obj_model">实体对象</param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfUpdate(m_department obj_model)
        {
            // There are no audit columns here, so an update rewrites only uname and uremark of the
            // row whose id equals obj_model.id. An id with no row changes nothing.
            string str_sql = @"update tb_department set 
                                uname=@uname
                                ,uremark=@uremark 
                                 where id=@id";
            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
            ilst_parameters.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_parameters.Add(new m_keyValue("@uremark", obj_model.uremark));
            ilst_parameters.Add(new m_keyValue("@id", obj_model.id));

            return new m_sqlInfo(str_sql, ilst_parameters);
        }

        /// <summary>
        /// 获取删除数据的语句封装
        /// </summary>
        /// <param name="int_id">主键的值</param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // This helper does no reference check. Delete and DeleteByTran both run the check
            // before using it.
            string str_sql = @"delete from tb_department 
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
        public m_department GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Filtering on id through GetSqlOfSearch reuses the list select and mapping, so one
            // department has the same fields as a listed one.
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            //根据主键取得该记录的对象
            DataSet obj_ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Only the first row is used, and a missing id returns null, so callers must check the
            // result.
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
        public IList<m_department> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition,str_extraCondition);
            DataSet obj_ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // When nothing matches, an empty list is returned, never null.
            IList<m_department> ilst_result = new List<m_department>();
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
        /// 获取一个DataTable对象,此句必须是返回查询的所有记录
        /// </summary>
        /// <param name="ilst_condition">查询条件,如果为null或者没有条件则查询所有</param>
        /// <param name="str_extraCondition">额外的附加查询条件,以and开头</param>
        /// <returns></returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet obj_ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // The raw first table is returned without any GetObject mapping.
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
            // matches, not the number of rows on this page.
            m_pageInfo obj_pageInfo = new m_pageInfo();
            //1.总记录数
            obj_pageInfo.recordCount = GetCount(ilst_condition);
            //2.当前页数据
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition,"");
            // EnablePageForSQL rewrites the search text for the page and ordering, and the
            // parameters from GetSqlOfSearch are passed unchanged with it.
            string str_sqlOfPage = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex,int_pageSize, str_orderByField, bool_IsDesc);
            DataSet obj_ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, str_sqlOfPage, obj_sqlInfo.parm);

            IList<m_department> ilst_result = new List<m_department>();
            if (obj_ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow obj_row in obj_ds.Tables[0].Rows)
                {
                    ilst_result.Add(GetObject(obj_row));
                }
            }
            obj_pageInfo.recordList = ilst_result;
            return obj_pageInfo;
        }


        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="obj_model">实体对象</param>
        /// <returns>返回实体对象的主键</returns>
		public int Add(Model.m_department obj_model)
		{
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            // The scalar that ExecuteForScalar yields for the insert is converted with
            // DBConvert.ToInt32 and returned.
            object obj_id = SqlHelper.ExecuteForScalar(this.StrDBConnStr,obj_sqlInfo.sql,obj_sqlInfo.parm);

            return DBConvert.ToInt32(obj_id);
		}

        /// <summary>
        ///更新一条记录
        /// </summary>
        /// <param name="obj_model">实体对象</param>
        public void Update(Model.m_department obj_model)
        {
            // Runs with no existence or reference check.
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 删除一个对象
        /// </summary>
        /// <param name="int_id">主键的值</param>
        public void Delete(int int_id)
        {
            IList<m_checkForFK> ilst_checked=new List<m_checkForFK>();
            // The only table checked is tb_user, on its departmentId column.
            ilst_checked.Add(new m_checkForFK("用户信息表", "tb_user", "departmentId"));


            // CheckFK looks in tb_user for this id and CheckDeleteFK receives its result; the
            // delete statement runs only after that call returns.
            CommonDALFun.CheckDeleteFK("部门信息表", SqlHelper.CheckFK(StrDBConnStr, ilst_checked, int_id));
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        /// <param name="ilst_idList">ID列表</param>
        public void DeleteByTran(IList<int> ilst_idList)
        {
            // An empty list returns at once without calling ExecuteSqlTran. A null list throws
            // here, because Count is read on it.
            if (ilst_idList.Count == 0)
            {
                return;
            }
            
            //处理事务的数据
            IList<m_keyValue> ilst_sqlInTran = new List<m_keyValue>();
            // This uses the same reference list as Delete, so single and batch deletes refuse the
            // same departments.
            IList<m_checkForFK> ilst_checked = new List<m_checkForFK>();
            ilst_checked.Add(new m_checkForFK("用户信息表", "tb_user", "departmentId"));
            // The list keeps the order of the ids. Each entry pairs a statement with its own
            // parameter list, because every delete binds its own @id. As in Delete, a department
            // that users still refer to is refused before anything runs.
            for (int int_index = 0; int_index < ilst_idList.Count; int_index++)
            {
                CommonDALFun.CheckDeleteFK("部门信息表", SqlHelper.CheckFK(StrDBConnStr, ilst_checked, ilst_idList[int_index]));
                m_sqlInfo obj_sqlInfo = GetSqlOfDelete(ilst_idList[int_index]);
                ilst_sqlInTran.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }

            // All delete statements go to ExecuteSqlTran in one list, so they are sent as a single
            // transaction.
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_sqlInTran, null);
        }
    }
}
