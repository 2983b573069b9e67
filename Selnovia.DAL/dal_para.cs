/*
 * Maps rows of tb_para, whose columns are utype, utitle, uvalue, custom1 and isDisplay, to m_para
 * objects and back. Unlike the label detail class, both reads and writes go straight to the table.
 * Each operation builds an m_sqlInfo in an internal static method and a public method runs it
 * through SqlHelper against StrDBConnStr. Writes cover only part of a row: Add sets three columns
 * and Update sets two.
 */
using System.Text;
using System.Data;
using System.Collections.Generic;
using Selnovia.Common;
using Selnovia.DAL.cmn_fun;
using Selnovia.DBUtility;
using Selnovia.Model;
using Selnovia.Model.common;

namespace Selnovia.DAL
{

    public class dal_para : DBManagerBase
    {
        #region 构造函数
        /// <summary>
        /// Sets no connection string, so StrDBConnStr keeps whatever value DBManagerBase gives it.
        /// </summary>
        public dal_para() { }

        public dal_para(string conn) {
            this.StrDBConnStr = conn;
        }
        #endregion
        #region SQl语句
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            return SqlHelper.IsExist(this.StrDBConnStr, "tb_para", str_fieldName, obj_value, int_id);
        }

        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            // Uses the same GetCondition output as GetSqlOfSearch, so the count agrees with a
            // search using the same conditions.
            string sqlCondition = GetCondition(ilst_condition, out ilst_parm);
            return SqlHelper.GetCount(this.StrDBConnStr, "tb_para", sqlCondition, ilst_parm);
        }

        private m_para GetObject(DataRow dr_row)
        {
            m_para obj_model = new m_para();
            // orderNumber is not in the search select, so it is filled only when the executed
            // query adds such a column.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            // These columns are read unconditionally, so a result table missing any of them makes
            // the DataRow indexer throw ArgumentException.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.utype = DBConvert.ToString(dr_row["utype"]);
            obj_model.utitle = DBConvert.ToString(dr_row["utitle"]);
            obj_model.uvalue = DBConvert.ToString(dr_row["uvalue"]);
            obj_model.custom1 = DBConvert.ToString(dr_row["custom1"]);
            obj_model.isDisplay = DBConvert.ToInt32(dr_row["isDisplay"]);
            return obj_model;
        }

        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm;
            StringBuilder sbSearch = new StringBuilder();
            // The where 1=1 lets the condition fragment and str_extraCondition be appended without
            // checking whether any condition exists. The extra condition is raw SQL text.
            sbSearch.Append(@"select id,utype,utitle,uvalue,custom1,isDisplay  
                             FROM tb_para where 1=1 ");
            sbSearch.Append(GetCondition(ilst_condition, out ilst_parm));
            sbSearch.Append(str_extraCondition);
            m_sqlInfo sqlInfo = new m_sqlInfo(sbSearch.ToString(), ilst_parm);
            return sqlInfo;
        }
        internal static m_sqlInfo GetSqlOfAdd(m_para obj_model)
        {
            // The insert lists only utype, utitle and uvalue, so custom1 and isDisplay keep their
            // database defaults. SqlHelper appends select @@identity to an insert without one, so
            // the scalar read in Add returns the new id.
            string sql = @"insert into tb_para(
                            utype,utitle,uvalue)
                            values (
                            @utype,@utitle,@uvalue);";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@utype", obj_model.utype));
            ilst_parm.Add(new m_keyValue("@utitle", obj_model.utitle));
            ilst_parm.Add(new m_keyValue("@uvalue", obj_model.uvalue));
            m_sqlInfo sqlInfo = new m_sqlInfo(sql, ilst_parm);
            return sqlInfo;
        }

        internal static m_sqlInfo GetSqlOfUpdate(m_para obj_model)
        {
            // Only utitle and uvalue change; utype, custom1 and isDisplay keep their stored values
            // whatever the model holds.
            string sql = @"update tb_para set 
                                utitle=@utitle,
                                uvalue=@uvalue
                                 where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@utitle", obj_model.utitle));
            ilst_parm.Add(new m_keyValue("@uvalue", obj_model.uvalue));
            m_sqlInfo sqlInfo = new m_sqlInfo(sql, ilst_parm);
            return sqlInfo;
        }

        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string sql = @"delete from tb_para 
                             where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));
            m_sqlInfo sqlInfo = new m_sqlInfo(sql, ilst_parm);
            return sqlInfo;
        }
        #endregion

        #region 公有函数
        /// <summary>
        /// 根据ID返回对象实体
        /// </summary>
        public m_para GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Looks the row up through the same search SQL as GetList, with a single id condition.
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // Returns null when no row has that id; only the first row is mapped.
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

        //获取数据列表
        public IList<m_para> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            IList<m_para> ilst_model = new List<m_para>();
            // An empty result yields an empty list, never null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow rLocal in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(rLocal));
                }
            }
            return ilst_model;
        }

        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            return ds.Tables[0];
        }

        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex,
            int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo pageInfo = new m_pageInfo();
            // The total comes from a separate count query run before the page query, so it counts
            // every match rather than the rows on this page.
            pageInfo.recordCount = GetCount(ilst_condition);

            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            // The search parameters are reused for the paged SQL, because paging changes only the
            // SQL text.
            string sqlByPage = CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex,
                int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlByPage, sqlInfo.parm);
            IList<m_para> ilst_model = new List<m_para>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow rLocal in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(rLocal));
                }
            }
            pageInfo.recordList = ilst_model;
            return pageInfo;
        }

        //增加一条数据
        public int Add(m_para obj_model)
        {
            m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // The scalar returned by the insert is converted to int and returned as the new id.
            return DBConvert.ToInt32(obj);
        }

        //更新一条数据
        public void Update(m_para obj_model)
        {
            m_sqlInfo sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }

        //删除一条数据
        public void Delete(int int_id)
        {
            // Unlike the label detail class, this runs the delete directly through ExecuteSql
            // rather than ExecuteSqlTran; an id with no row deletes nothing.
            m_sqlInfo sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        #endregion
    }
}
