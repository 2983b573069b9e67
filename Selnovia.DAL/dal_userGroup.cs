/*
 * Reads and writes user groups in tb_user_group, each a uname and uremark under an id. Static
 * GetSqlOf* builders return parameterized SQL as m_sqlInfo, the public methods run it through
 * SqlHelper on StrDBConnStr, and GetObject maps the rows to m_userGroup. Delete first checks
 * whether any user or group-function row still points at the group, and only then removes the row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Selnovia.DBUtility;
using System.Data;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.Common;
using Selnovia.DAL.cmn_fun;

namespace Selnovia.DAL
{
    /// <summary>
    /// 数据访问类:用户组
    /// </summary>
    public class dal_userGroup : DBManagerBase
    {
        /// <summary>
        /// Leaves StrDBConnStr untouched, so queries use whatever DBManagerBase gives it.
        /// </summary>
        public dal_userGroup()
        { }


        /// <summary>
        /// 数据访问类:用户组
        /// </summary>
        public dal_userGroup(string conn)
        {
            this.StrDBConnStr = conn;
        }


        /// <summary>
        /// 检测记录是否存在
        /// </summary>
        /// <param name="str_fieldName">字段名称</param>
        /// <param name="obj_value">字段值</param>
        /// <param name="int_id">Id标识字段的值</param>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            return SqlHelper.IsExist(StrDBConnStr, "tb_user_group", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 查询数据总行数
        /// <param name="ilst_condition">查询条件</param>
        /// </summary>
        /// <returns>int</returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm = null;
            // The where fragment and its parameters come out of GetCondition as a pair and must be
            // passed on together.
            string _where = GetCondition(ilst_condition, out ilst_parm);
            return SqlHelper.GetCount(StrDBConnStr, "tb_user_group", _where, ilst_parm);
        }


        #region 获得实体 从DataRow中
        /// <summary>
        /// 获得实体 从DataRow中
        /// </summary>
        /// <param name="dr_row"></param>
        /// <returns></returns>
        private m_userGroup GetObject(DataRow dr_row)
        {
            m_userGroup obj_model = new m_userGroup();
            // The search SQL here doesn't select orderNumber, so it is only filled when the result
            // set carries that column.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.uname = DBConvert.ToString(dr_row["uname"]);
            obj_model.uremark = DBConvert.ToString(dr_row["uremark"]);

            return obj_model;
        }
        #endregion


        #region SQL
        /// <summary>
        /// SQL:查询
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <returns></returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm = null;
            StringBuilder sb_Sql = new StringBuilder();

            //创建SQL
            sb_Sql.Append(@"select id,uname,uremark 
                             FROM tb_user_group where 1=1 ");

            sb_Sql.Append(GetCondition(ilst_condition, out ilst_parm));
            // The extra condition is appended word for word after the parameterized conditions and
            // must be SQL that fits at that point.
            sb_Sql.Append(str_extraCondition);
            return new m_sqlInfo(sb_Sql.ToString(), ilst_parm);
        }

        /// <summary>
        /// SQL:增加
        /// </summary>
        /// <param name="m_userGroup"></param>
        /// <returns></returns> 
        internal static m_sqlInfo GetSqlOfAdd(m_userGroup obj_model)
        {
            #region SQL
            string str_sql = @"insert into tb_user_group(
                            uname,uremark)
                            values (
                            @uname,@uremark);";
            #endregion
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_parm.Add(new m_keyValue("@uremark", obj_model.uremark));
            return new m_sqlInfo(str_sql, ilst_parm);
        }

        /// <summary>
        /// SQL:更新
        /// </summary>
        /// <param name="m_userGroup"></param>
        internal static m_sqlInfo GetSqlOfUpdate(m_userGroup obj_model)
        {
            #region SQL
            // Unlike the setting update, this one matches by id and rewrites both uname and
            // uremark, so the model must carry all three values.
            string str_sql = @"update tb_user_group set 
                                uname=@uname
                                ,uremark=@uremark
                                 where id=@id";
            #endregion
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@uname", obj_model.uname));
            ilst_parm.Add(new m_keyValue("@uremark", obj_model.uremark));
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            return new m_sqlInfo(str_sql, ilst_parm);
        }

        /// <summary>
        /// SQL:删除
        /// </summary>
        /// <param name="int_id"></param>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string str_sql = @"delete from tb_user_group 
                             where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(str_sql, ilst_parm);
        }
        #endregion

        /// <summary>
        /// 实体:用户组
        /// </summary>
        /// <param name="int_id">Id标识字段</param>
        /// <returns>实体</returns>
        public m_userGroup GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Looks the group up by id; the first matching row is returned, or null when none
            // match.
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");

            DataSet ds_source = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            if (ds_source.Tables[0].Rows.Count > 0)
            {
                DataRow _DataRow = ds_source.Tables[0].Rows[0];
                return GetObject(_DataRow);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取列表:用户组
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">附属查询条件</param>
        /// <returns></returns>
        public IList<m_userGroup> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds_source = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            IList<m_userGroup> lst_model = new List<m_userGroup>();
            // An empty result gives an empty list, never null.
            if (ds_source.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds_source.Tables[0].Rows)
                {

                    lst_model.Add(GetObject(dr_row));
                }
            }
            return lst_model;
        }

        /// <summary>
        /// 获取列表:用户组
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds_source = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return ds_source.Tables[0];
        }

        /// <summary>
        /// 获取列表:用户组
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="int_pageIndex">页数</param>
        /// <param name="int_pageSize">每页记录数</param>
        /// <param name="str_orderByField">排序字段</param>
        /// <param name="bool_IsDesc">是否降序</param>
        /// <returns></returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_pageInfo = new m_pageInfo();
            // recordCount uses the same conditions as the page query, so it counts across all
            // pages, while recordList holds only the requested page.
            obj_pageInfo.recordCount = GetCount(ilst_condition);
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");

            // The paging wrapper gets the plain search SQL with no extra condition, and the
            // original parameters are reused for it.
            string str_enablePageSql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            DataSet ds_Result = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_enablePageSql, obj_sqlInfo.parm);

            IList<m_userGroup> lst_model = new List<m_userGroup>();
            if (ds_Result.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds_Result.Tables[0].Rows)
                {

                    lst_model.Add(GetObject(dr_row));
                }
            }
            obj_pageInfo.recordList = lst_model;
            return obj_pageInfo;
        }

        /// <summary>
        /// 新增:用户组
        /// </summary>
        public int Add(m_userGroup obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            object objResult = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return DBConvert.ToInt32(objResult);
        }
        /// <summary>
        /// 修改:用户组
        /// </summary>
        public void Update(m_userGroup obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        /// <summary>
        /// 删除:用户组
        /// </summary>
        /// <param name="int_id">Id标识字段</param>
        public void Delete(int int_id)
        {
            IList<m_checkForFK> ilst_existsFkInfo = new List<m_checkForFK>();
            // Each entry names a table and the column in it that holds a group id: tb_user and
            // tb_user_group_fun, both through userGroupid.
            ilst_existsFkInfo.Add(new m_checkForFK("用户表", "tb_user", "userGroupid"));
            ilst_existsFkInfo.Add(new m_checkForFK("用户功能表", "tb_user_group_fun", "userGroupid"));
            // The delete below runs only if CheckDeleteFK returns normally for the result of
            // SqlHelper.CheckFK on this id.
            CommonDALFun.CheckDeleteFK("用户组表", SqlHelper.CheckFK(StrDBConnStr, ilst_existsFkInfo, int_id));
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

    }
}
