/*
 * Reads and writes rows of tb_user_group_fun as m_userGroupFun objects. The GetSqlOf methods only
 * build SQL text and its parameter list, wrapped in an m_sqlInfo. The public methods run that SQL
 * through SqlHelper against StrDBConnStr and turn each returned DataRow into a model with
 * GetObject. GetModel, GetList, GetDataTable and GetListForPage all share the query from
 * GetSqlOfSearch. UpdateBatch replaces every row for one dictionaryId by deleting them and then
 * inserting the given models.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using Selnovia.Model.common;
using Selnovia.DBUtility;
using Selnovia.Model;
using Selnovia.Common;
using Selnovia.DAL.cmn_fun;
using System.Data;

namespace Selnovia.DAL
{
    /// <summary>
    /// 用户组功能权限DAC
    /// </summary>
    public class dal_userGroupFun : DBManagerBase
    {
        #region 初始构造

        /// <summary>
        /// Leaves StrDBConnStr as the base class sets it, so that value must be usable before any
        /// query method here runs.
        /// </summary>
        public dal_userGroupFun()
        { }


        public dal_userGroupFun(string conn)
        {
            // Every query in the class reads this connection string, so it fixes the database for
            // the object's whole life.
            this.StrDBConnStr = conn;
        }

        #endregion

        #region 判断存在

        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Only the table name is fixed here; the field, value and id go through unchanged, and
            // SqlHelper.IsExist decides how they are matched.
            return SqlHelper.IsExist(StrDBConnStr, "tb_user_group_fun", str_fieldName, obj_value, int_id);
        }

        #endregion  判断存在

        #region 获取记录数

        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            // GetCondition returns the where text and fills ilst_parm with the values it
            // references, so both come from the same condition list.
            string str_condition = GetCondition(ilst_condition, out ilst_parm);

            return SqlHelper.GetCount(StrDBConnStr, "tb_user_group_fun"
                                      , str_condition, ilst_parm);
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 获取记录
        /// </summary>
        private m_userGroupFun GetObject(DataRow dr_row)
        {
            m_userGroupFun obj_model = new m_userGroupFun();

            // The search query selects only id, dictionaryId and funCode, so on the read paths of
            // this class orderNumber keeps its default value; it is filled only when a table that
            // has that column is passed in.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }

            // These three columns are read without a Contains check, so a row missing any of them
            // fails here.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.dictionaryId = DBConvert.ToInt32(dr_row["dictionaryId"]);
            obj_model.funCode = DBConvert.ToString(dr_row["funCode"]);

            return obj_model;
        }

        #endregion 私有方法

        #region  SQL生成

        /// <summary>
        /// SQL生成
        /// </summary>
        /// <param name="ilst_condition">搜索条件</param>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm;
            StringBuilder sbl_sql = new StringBuilder();

            // The constant 1=1 gives the generated conditions and the extra clause a where to
            // attach to, so an empty condition list still yields a query that returns every row.
            sbl_sql.Append(@"select id,dictionaryId,funCode 
                             FROM tb_user_group_fun where 1=1 ");
            sbl_sql.Append(GetCondition(ilst_condition, out ilst_parm));
            // The extra text is appended verbatim after the generated conditions, so it has to
            // read as a continuation of the where clause, for example an order by clause; passing
            // "" adds nothing.
            sbl_sql.Append(str_extraCondition); //额外SQL语句

            m_sqlInfo obj_sqlInfo = new m_sqlInfo(sbl_sql.ToString(), ilst_parm);

            return obj_sqlInfo;
        }

        /// <summary>
        /// SQL生成
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_userGroupFun obj_model)
        {
            // id is not in the column list, so an insert never sets it.
            string sql = @"insert into tb_user_group_fun(
                            dictionaryId,funCode)
                            values (
                            @dictionaryId,@funCode);";

            IList<m_keyValue> ilst_sqlPara = new List<m_keyValue>();
            ilst_sqlPara.Add(new m_keyValue("@dictionaryId", obj_model.dictionaryId));
            ilst_sqlPara.Add(new m_keyValue("@funCode", obj_model.funCode));

            return new m_sqlInfo(sql, ilst_sqlPara);
        }

        /// <summary>
        /// SQL生成
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_userGroupFun obj_model)
        {
            // Both data columns are overwritten on the row whose id matches; if no row has that
            // id, nothing changes.
            string sql = @"update tb_user_group_fun set 
                                dictionaryId=@dictionaryId
                                ,funCode=@funCode
                                 where id=@id";

            IList<m_keyValue> ilst_sqlPara = new List<m_keyValue>();
            ilst_sqlPara.Add(new m_keyValue("@dictionaryId", obj_model.dictionaryId));
            ilst_sqlPara.Add(new m_keyValue("@funCode", obj_model.funCode));
            ilst_sqlPara.Add(new m_keyValue("@id", obj_model.id));

            return new m_sqlInfo(sql, ilst_sqlPara);
        }

        /// <summary>
        /// SQL生成
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string sql = @"delete from tb_user_group_fun 
                             where id=@id";

            IList<m_keyValue> ilst_sqlPara = new List<m_keyValue>();
            ilst_sqlPara.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(sql, ilst_sqlPara);
        }

        /// <summary>
        /// SQL生成
        /// </summary>
        internal m_sqlInfo GetSqlOfDeleteByGroupID(int int_dictionaryId)
        {
            // Removes every row of one group at once; this is the same statement UpdateBatch runs
            // first.
            string sql = @"delete from tb_user_group_fun 
                             where dictionaryId=@dictionaryId";

            IList<m_keyValue> ilst_sqlPara = new List<m_keyValue>();
            ilst_sqlPara.Add(new m_keyValue("@dictionaryId", int_dictionaryId));

            return new m_sqlInfo(sql, ilst_sqlPara);
        }
        #endregion

        #region  获得数据列表

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_userGroupFun GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));

            // The single id condition goes through the ordinary search builder, so GetModel uses
            // the same select list as the list methods.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Only the first returned row is mapped; if there is none the caller gets null instead
            // of an exception.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow obj_dr = ds.Tables[0].Rows[0];
                return GetObject(obj_dr);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<m_userGroupFun> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            // The list is created before the row check, so an empty result gives an empty list
            // rather than null.
            IList<m_userGroupFun> ilst_model = new List<m_userGroupFun>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_model.Add(this.GetObject(dr));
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

            // Returns the raw table, with its columns exactly as selected, without mapping to
            // models.
            return ds.Tables[0];
        }

        /// <summary>
        /// 获得分页数据
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_page = new m_pageInfo();
            // The count uses the same conditions without paging, so recordCount is the total
            // number of matches, not the size of this page.
            obj_page.recordCount = this.GetCount(ilst_condition);

            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            // The unpaged search SQL is wrapped by EnablePageForSQL with the page index, size and
            // sort field; the parameter list from GetSqlOfSearch is reused unchanged below.
            string sql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql,
                        int_pageIndex,
                        int_pageSize,
                        str_orderByField,
                        bool_IsDesc);

            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, sql, obj_sqlInfo.parm);

            IList<m_userGroupFun> ilst_usurGroupFun = new List<m_userGroupFun>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_usurGroupFun.Add(this.GetObject(dr));
                }
            }

            obj_page.recordList = ilst_usurGroupFun;
            return obj_page;
        }
        #endregion  获得数据列表

        #region  执行简单SQL语句

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_userGroupFun obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);

            Object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // DBConvert.ToInt32 turns whatever scalar SqlHelper returns for the insert into the
            // method's result.
            return DBConvert.ToInt32(obj);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_userGroupFun obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);

            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void UpdateBatch(IList<m_userGroupFun> ilst_model, int int_departmentId)
        {
            // Each entry pairs one SQL statement, as the key, with its parameter list, as the
            // value, in the order they are to run.
            IList<m_keyValue> ilst_sqlInfo = new List<m_keyValue>();

            // The delete is queued first so the inserts replace the group's existing rows rather
            // than adding to them. If ilst_model is empty, only this delete runs and the group is
            // left with no rows.
            ilst_sqlInfo.Add(new m_keyValue("delete from tb_user_group_fun where dictionaryId=@id",
                               new List<m_keyValue>() { new m_keyValue("@id", int_departmentId) }));

            foreach (m_userGroupFun obj_model in ilst_model)
            {
                // Each insert uses the model's own dictionaryId, not int_departmentId, so a model
                // with a different value is stored under that other group.
                m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
                ilst_sqlInfo.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }

            // All statements go to ExecuteSqlTran together in the built order, so the delete and
            // the inserts are handed over as one batch.
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_sqlInfo, null);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);

            // Deletes by id only; an id with no matching row changes nothing.
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        #endregion  执行简单SQL语句
    }

}
