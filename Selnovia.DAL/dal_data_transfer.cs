/*
 * Reads and inserts rows of the tb_data_transfer table through SqlHelper, using the connection
 * string held in StrDBConnStr. Every read builds its SQL and parameters in GetSqlOfSearch from a
 * condition list and optional trailing text, runs it, and turns each returned DataRow into an
 * m_data_transfer through GetObject. Add builds its statement in GetSqlOfAdd and runs it as a
 * scalar query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Selnovia.Common;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.DBUtility;
using Selnovia.DAL.cmn_fun;

namespace Selnovia.DAL
{
    /// <summary>
    /// 数据转换
    /// </summary>
    public class dal_data_transfer : DBManagerBase
    {
        #region 常规方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public dal_data_transfer()
        {
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="conn">数据库连接字符串</param>
        public dal_data_transfer(string conn)
        {
            // Every query in this class passes StrDBConnStr to SqlHelper, so this value decides
            // which database they all use.
            this.StrDBConnStr = conn;
        }

        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {

            // Passes the fixed table name with the caller's field, value and id straight to
            // SqlHelper.IsExist.
            return SqlHelper.IsExist(StrDBConnStr, "tb_data_transfer", str_fieldName, obj_value, int_id);
        }
        #endregion

        #region MethodEx

        /// <summary>
        /// 取总行数.
        /// </summary>
        /// <param name="ilst_condition">搜索条件集合</param>
        /// <returns></returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> lst_param;
            // GetCondition turns the condition list into SQL text and fills lst_param, and the
            // count query gets both.
            string cdtSql = GetCondition(ilst_condition, out lst_param);
            return SqlHelper.GetCount(this.StrDBConnStr, "tb_data_transfer", cdtSql, lst_param);
        }

        #region 对象及公共方法
        /// <summary>
        /// 根据DataRow获得本对象
        /// </summary>
        private m_data_transfer GetObject(DataRow dr_row)
        {
            m_data_transfer obj_model = new m_data_transfer();
            // orderNumber is read only when the row's table has that column. The search SQL built
            // below selects only id, utype, utableName, creator and createDate, so rows from that
            // query leave orderNumber at its default.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            // The other five columns are read without a check, so a row without any of them makes
            // the DataRow indexer throw.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.utype = DBConvert.ToString(dr_row["utype"]);
            obj_model.utableName = DBConvert.ToString(dr_row["utableName"]);
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);

            obj_model.createDate = DBConvert.ToDateTime(dr_row["createDate"]);


            return obj_model;
        }

        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> lst_param;

            StringBuilder strSql = new StringBuilder();
            // The "1=1" keeps the WHERE clause valid even when the condition text and the extra
            // text are both empty.
            strSql.Append(@"select id,utype,utableName,creator,createDate 
                             FROM tb_data_transfer where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out lst_param));
            // The extra text is appended after the conditions exactly as given. Callers use it for
            // sorting or paging clauses.
            strSql.Append(str_extraCondition);

            return new m_sqlInfo(strSql.ToString(), lst_param);
        }

        internal static m_sqlInfo GetSqlOfAdd(m_data_transfer obj_model)
        {
            string strSql = @"insert into tb_data_transfer(
                            utype,utableName,creator,createDate)
                            values (
                            @utype,@utableName,@creator,@createDate);";

            IList<m_keyValue> lst_param = new List<m_keyValue>();

            lst_param.Add(new m_keyValue("@utype", obj_model.utype));
            lst_param.Add(new m_keyValue("@utableName", obj_model.utableName));
            // creator and createDate come from the current operator and the current time. The
            // values of those two fields on obj_model are not used.
            lst_param.Add(new m_keyValue("@creator", CommonValue.Global.OperaUser));

            lst_param.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));


            return new m_sqlInfo(strSql, lst_param);
        }

        #endregion

        /// <summary>
        /// 通过ID获得数据实体对象.
        /// </summary>
        /// <param name="int_id"></param>
        /// <returns></returns>
        public m_data_transfer GetModel(int int_id)
        {
            IList<m_condition> lst_condition = new List<m_condition>();
            // A single id condition goes through the same search path as the list queries.
            lst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo objSql = GetSqlOfSearch(lst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, objSql.sql, objSql.parm);
            // When no row matches, the method returns null. When rows match, only the first one is
            // turned into a model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                return GetObject(dr);
            }
            return null;
        }


        /// <summary>
        /// 根据搜索条件及其他条件获得数据集合
        /// </summary>
        /// <param name="ilst_condition">搜索条件组合</param>
        /// <param name="str_extraCondition">其他条件:排序、分页等</param>
        /// <returns>返回IList<m_data_transfer></m_data_transfer></returns>
        public IList<m_data_transfer> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {

            m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, objSql.sql, objSql.parm);
            // When nothing matches, an empty list is returned rather than null.
            IList<m_data_transfer> ilstModel = new List<m_data_transfer>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilstModel.Add(GetObject(dr));
                }
            }
            return ilstModel;
        }


        /// <summary>
        /// 根据搜索条件及其他条件获得数据表
        /// </summary>
        /// <param name="ilst_condition">搜索条件组合</param>
        /// <param name="str_extraCondition">其他条件:排序、分页等</param>
        /// <returns>返回DataTable</returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, objSql.sql, objSql.parm);
            // Returns the first result table, which may have zero rows. The rows are not turned
            // into models.
            return ds.Tables[0];
        }

        /// <summary>
        ///  分页获取数据列表
        /// </summary>
        /// <param name="ilst_condition">搜索条件组合</param>
        /// <param name="int_pageIndex">当前页</param>
        /// <param name="int_pageSize">每页显示的条数</param>
        /// <param name="str_orderByField">查询字段</param>
        /// <param name="bool_IsDesc">是否降序（False则升序）</param>
        /// <returns>返回分页记录集实体</returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition,
         int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo objPage = new m_pageInfo();
            
            // The total is counted by a separate query with the same conditions, so recordCount
            // covers every match while recordList holds one page. For example, 45 matches with a
            // page size of 20 give recordCount 45 and at most 20 models.
            objPage.recordCount = GetCount(ilst_condition);
            // The extra text is empty here because CommonDALFun.EnablePageForSQL receives the
            // order field and direction and builds the paged statement from the plain search SQL.
            m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, "");
            string strSql = CommonDALFun.EnablePageForSQL(objSql.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // The parameters built with the search SQL are passed unchanged along with the paged
            // statement.
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, strSql, objSql.parm);
            IList<m_data_transfer> ilstModel = new List<m_data_transfer>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilstModel.Add(GetObject(dr));
                }
            }
            
            objPage.recordList = ilstModel;

            return objPage;
        }




        #endregion MethodEx


        #region  BasicMethod
        /// <summary>
        /// 新增
        /// </summary>
        public int Add(m_data_transfer obj_model)
        {
            m_sqlInfo objSql = GetSqlOfAdd(obj_model);
            // Whatever scalar the insert returns goes through DBConvert.ToInt32 and becomes the
            // method's result.
            object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, objSql.sql, objSql.parm);

            return DBConvert.ToInt32(obj);
        }

        #endregion  BasicMethod
    }
}
