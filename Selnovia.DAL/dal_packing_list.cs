/*
 * Reads and writes packing-list rows. Queries run against the v_packing_list view, while inserts,
 * updates and deletes target the tb_packing_list table. Callers pass lists of m_condition, which
 * GetCondition turns into a SQL fragment and its parameters. The static GetSqlOf* builders pair
 * SQL text with its parameters in an m_sqlInfo, and the public methods run that through SqlHelper
 * on the instance's StrDBConnStr. GetObject maps each returned DataRow to an m_packing_list, and
 * the batch methods gather several statements into one ExecuteSqlTran call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selnovia.DBUtility;
using Model = Selnovia.Model;
using Selnovia.Common;
using Selnovia.DAL.cmn_fun;

namespace Selnovia.DAL
{
    /// <summary>
    /// 数据访问类:v_packing_list
    /// </summary>
    public class dal_packing_list : DBManagerBase
    {
        /// <summary>
        /// Leaves StrDBConnStr as DBManagerBase sets it.
        /// </summary>
        public dal_packing_list()
        { }
        /// <summary>
        /// Every method here reads StrDBConnStr, so this string picks the database for the whole
        /// instance.
        /// </summary>
        public dal_packing_list(string conn)
        {
            StrDBConnStr = conn;
        }

        #region  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Checks against the v_packing_list view, not tb_packing_list; what int_id does in the
            // check is decided inside SqlHelper.IsExist.
            return SqlHelper.IsExist(StrDBConnStr, "v_packing_list", str_fieldName, obj_value, int_id);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetCount(IList<Model.common.m_condition> ilst_condition)
        {
            IList<Model.common.m_keyValue> ilst_keyValue;
            // GetCondition returns the WHERE fragment and fills ilst_keyValue with its parameters;
            // the two must go to the same command together.
            string str_sql = GetCondition(ilst_condition, out ilst_keyValue);
            // The count is taken over v_packing_list with the same fragment, so it matches what
            // GetSqlOfSearch would return.
            return SqlHelper.GetCount(StrDBConnStr, "v_packing_list", str_sql, ilst_keyValue);
        }
        public int GetSumQty(IList<Model.common.m_condition> ilst_condition)
        {
            IList<Model.common.m_keyValue> ilst_keyValue;
            string str_sql = GetCondition(ilst_condition, out ilst_keyValue);
            // isnull turns the NULL that sum gives over zero rows into 0: rows with qty 3 and 5
            // give 8, and no match gives 0. The fragment follows 'where 1=1 ', so an empty
            // condition list sums every row.
            return DBConvert.ToInt32(SqlHelper.ExecuteForScalarNone(StrDBConnStr, "select isnull(sum(qty),0) as sumQty from v_packing_list where 1=1 " + str_sql, ilst_keyValue));
        }
        /// <summary>
        /// Maps one DataRow to an m_packing_list, converting each value with DBConvert.
        /// </summary>
        private Model.m_packing_list GetObject(DataRow dr_row)
        {
            Model.m_packing_list obj_model = new Model.m_packing_list();

            // Columns checked with Contains are optional. orderNumber is not in GetSqlOfSearch's
            // select list, so for those rows it stays at its default.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("lotNo"))
            {
                obj_model.lotNo = DBConvert.ToString(dr_row["lotNo"]);
            }
            if (dr_row.Table.Columns.Contains("boxNo"))
            {
                obj_model.boxNo = DBConvert.ToString(dr_row["boxNo"]);
            }
            if (dr_row.Table.Columns.Contains("boxNoCustom"))
            {
                obj_model.boxNoCustom = DBConvert.ToString(dr_row["boxNoCustom"]);
            }
            if (dr_row.Table.Columns.Contains("parentId"))
            {
                obj_model.parentId = DBConvert.ToInt32(dr_row["parentId"]);
            }
            if (dr_row.Table.Columns.Contains("parentBoxNo"))
            {
                obj_model.parentBoxNo = DBConvert.ToString(dr_row["parentBoxNo"]);
            }
            if (dr_row.Table.Columns.Contains("parentLotNo"))
            {
                obj_model.parentLotNo = DBConvert.ToString(dr_row["parentLotNo"]);
            }
            if (dr_row.Table.Columns.Contains("productCode"))
            {
                obj_model.productCode = DBConvert.ToString(dr_row["productCode"]);
            }
            if (dr_row.Table.Columns.Contains("item"))
            {
                obj_model.item = DBConvert.ToString(dr_row["item"]);
            }
            if (dr_row.Table.Columns.Contains("model"))
            {
                obj_model.model = DBConvert.ToString(dr_row["model"]);
            }
            if (dr_row.Table.Columns.Contains("manufacturer"))
            {
                obj_model.manufacturer = DBConvert.ToString(dr_row["manufacturer"]);
            }
            if (dr_row.Table.Columns.Contains("manufactureDate"))
            {
                obj_model.manufactureDate = DBConvert.ToString(dr_row["manufactureDate"]);
            }
            if (dr_row.Table.Columns.Contains("origin"))
            {
                obj_model.origin = DBConvert.ToString(dr_row["origin"]);
            }
            if (dr_row.Table.Columns.Contains("isPrint"))
            {
                obj_model.isPrint = DBConvert.ToInt32(dr_row["isPrint"]);
            }
            if (dr_row.Table.Columns.Contains("SNText"))
            {
                obj_model.SNText = DBConvert.ToString(dr_row["SNText"]);
            }
            if (dr_row.Table.Columns.Contains("creatorCK"))
            {
                obj_model.creatorCK = DBConvert.ToString(dr_row["creatorCK"]);
            }
            if (dr_row.Table.Columns.Contains("createDateCK"))
            {
                obj_model.createDateCK = DBConvert.ToString(dr_row["createDateCK"]);
            }
            // These columns are read without a check, so any row passed here must have SN,
            // itemName, qty, id, containerId, creator and createDate, or the DataRow indexer
            // throws.
            obj_model.SN = DBConvert.ToString(dr_row["SN"]);
            obj_model.itemName = DBConvert.ToString(dr_row["itemName"]);
            obj_model.qty = DBConvert.ToInt32(dr_row["qty"]);
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.containerId = DBConvert.ToInt32(dr_row["containerId"]);
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);
            // A NULL createDate leaves the model's createDate at its default instead of being
            // converted.
            if (dr_row["createDate"] != DBNull.Value)
            {
                obj_model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }
            return obj_model;
        }
        /// <summary>
        /// Builds the one select used by GetModel, GetList, GetDataTable and both paging methods.
        /// The condition fragment and then str_extraCondition are appended after 'where 1=1 '. This
        /// gives them a true base to join onto, and str_extraCondition goes in verbatim with no
        /// parameters of its own.
        /// </summary>
        internal static Model.common.m_sqlInfo GetSqlOfSearch(IList<Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            IList<Model.common.m_keyValue> ilst_keyValue;
            StringBuilder builder_sbSql = new StringBuilder();
            builder_sbSql.Append(@"select id,containerId,lotNo,boxNo,boxNoCustom,parentId,parentLotNo,parentBoxNo,SN,itemName,qty,SNText,productCode,item,model,manufacturer,manufactureDate,origin,isPrint,creator,createDate,creatorCK,createDateCK 
                            From v_packing_list where 1=1 ");
            builder_sbSql.Append(GetCondition(ilst_condition, out ilst_keyValue));
            builder_sbSql.Append(str_extraCondition);
            return new Model.common.m_sqlInfo(builder_sbSql.ToString(), ilst_keyValue);
        }
        internal static Model.common.m_sqlInfo GetSqlOfAdd(Model.m_packing_list obj_model)
        {
            StringBuilder builder_sbSql = new StringBuilder();
            builder_sbSql.Append("insert into tb_packing_list(");
            builder_sbSql.Append("containerId,SN,itemName,qty,creator,createDate)");
            builder_sbSql.Append(" values (");
            builder_sbSql.Append("@containerId,@SN,@itemName,@qty,@creator,@createDate);select @@identity");
            IList<Model.common.m_keyValue> ilst_keyValue = new List<Model.common.m_keyValue>();
            ilst_keyValue.Add(new Model.common.m_keyValue("@containerId", obj_model.containerId));
            ilst_keyValue.Add(new Model.common.m_keyValue("@SN", obj_model.SN));
            ilst_keyValue.Add(new Model.common.m_keyValue("@itemName", obj_model.itemName));
            ilst_keyValue.Add(new Model.common.m_keyValue("@qty", obj_model.qty));
            // creator and createDate come from the current operator and the clock, not from
            // obj_model, so those model fields are ignored on insert.
            ilst_keyValue.Add(new Model.common.m_keyValue("@creator", Selnovia.Common.CommonValue.Global.OperaUser));
            ilst_keyValue.Add(new Model.common.m_keyValue("@createDate", Selnovia.Common.DBConvert.ToDateTimeByFormat(DateTime.Now)));
            return new Model.common.m_sqlInfo(builder_sbSql.ToString(), ilst_keyValue);
        }
        /// <summary>
        /// Writes only containerId, itemName, qty and SN to the row matched by id; creator and
        /// createDate keep their stored values.
        /// </summary>
        internal static Model.common.m_sqlInfo GetSqlOfUpdate(Model.m_packing_list obj_model)
        {
            StringBuilder builder_sbSql = new StringBuilder();
            builder_sbSql.Append("update tb_packing_list set ");
            builder_sbSql.Append("containerId=@containerId,");
            builder_sbSql.Append("itemName=@itemName,");
            builder_sbSql.Append("qty=@qty,");
            builder_sbSql.Append("SN=@SN");
            builder_sbSql.Append(" where id=@id ");
            IList<Model.common.m_keyValue> ilst_keyValue = new List<Model.common.m_keyValue>();
            ilst_keyValue.Add(new Model.common.m_keyValue("@id", obj_model.id));
            ilst_keyValue.Add(new Model.common.m_keyValue("@containerId", obj_model.containerId));
            ilst_keyValue.Add(new Model.common.m_keyValue("@itemName", obj_model.itemName));
            ilst_keyValue.Add(new Model.common.m_keyValue("@qty", obj_model.qty));
            ilst_keyValue.Add(new Model.common.m_keyValue("@SN", obj_model.SN));
            return new Model.common.m_sqlInfo(builder_sbSql.ToString(), ilst_keyValue);
        }
        internal static Model.common.m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes rows whose id matches; an id with no row deletes nothing.
            string str_sql = @"delete from tb_packing_list 
                             where id=@id";
            IList<Model.common.m_keyValue> ilst_keyValue = new List<Model.common.m_keyValue>();
            ilst_keyValue.Add(new Model.common.m_keyValue("@id", int_id));
            return new Model.common.m_sqlInfo(str_sql, ilst_keyValue);
        }
        //内部调用
        internal static Model.common.m_sqlInfo GetSqlOfDeleteForSN(string str_SN)
        {
            // Matches on SN rather than id, so every row carrying that SN is removed.
            string str_sql = @"delete from tb_packing_list 
                             where SN=@SN";
            IList<Model.common.m_keyValue> ilst_keyValue = new List<Model.common.m_keyValue>();
            ilst_keyValue.Add(new Model.common.m_keyValue("@SN", str_SN));
            return new Model.common.m_sqlInfo(str_sql, ilst_keyValue);
        }
        #endregion  ExtensionMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.m_packing_list GetModel(int int_id)
        {
            IList<Model.common.m_condition> ilst_condition = new List<Model.common.m_condition>();
            ilst_condition.Add(new Model.common.m_condition("id", int_id));
            // An empty extra condition means only the id filter applies.
            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");

            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Only the first row is mapped. No match returns null, so callers must check for it.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr_row = ds.Tables[0].Rows[0];
                return GetObject(dr_row);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<Model.m_packing_list> GetList(IList<Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            IList<Model.m_packing_list> ilst_packing_list = new List<Model.m_packing_list>();

            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // With no rows the list comes back empty, never null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_packing_list.Add(GetObject(dr_row));
                }
            }

            return ilst_packing_list;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(IList<Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Returns the raw first table with exactly the GetSqlOfSearch columns, without mapping
            // rows through GetObject.
            return ds.Tables[0];
        }
        #region PageResult
        /// <summary>
        /// 分页查询，返回集合
        /// </summary>
        public Model.common.m_pageInfo GetListForPage(IList<Model.common.m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            Model.common.m_pageInfo obj_pageInfo = new Model.common.m_pageInfo();
            // The total comes from a separate GetCount query on the same conditions, so
            // recordCount counts all matches, not just this page.
            obj_pageInfo.recordCount = GetCount(ilst_condition);

            Model.common.m_sqlInfo obj_sqlInfo_resource = GetSqlOfSearch(ilst_condition, "");
            // EnablePageForSQL rewrites the search SQL for the requested page and ordering. The
            // parameters from GetCondition are passed on unchanged, so the rewritten SQL must keep
            // their names.
            string str_sql = CommonDALFun.EnablePageForSQL(obj_sqlInfo_resource.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet dst_result = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, obj_sqlInfo_resource.parm);
            DataTable dtb = dst_result.Tables[0];

            IList<Model.m_packing_list> ilst_packing_list = new List<Model.m_packing_list>();
            if (dtb != null && dtb.Rows.Count > 0)
            {
                foreach (DataRow dr_row in dtb.Rows)
                {
                    ilst_packing_list.Add(GetObject(dr_row));
                }
            }
            // recordList is always a list here, and it is empty when the page has no rows.
            obj_pageInfo.recordList = ilst_packing_list;
            return obj_pageInfo;
        }

        /// <summary>
        /// 分页查询，返回表
        /// </summary>
        public Model.common.m_pageInfo GetTableForPage(IList<Model.common.m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            Model.common.m_pageInfo obj_pageInfo = new Model.common.m_pageInfo();
            obj_pageInfo.recordCount = GetCount(ilst_condition);

            Model.common.m_sqlInfo obj_sqlInfo_resource = GetSqlOfSearch(ilst_condition, "");
            string str_sql = CommonDALFun.EnablePageForSQL(obj_sqlInfo_resource.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet dst_result = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, obj_sqlInfo_resource.parm);
            // Unlike GetListForPage, recordList is assigned only when rows exist; an empty page
            // leaves it as m_pageInfo initialises it.
            if (dst_result.Tables[0].Rows.Count > 0)
            {
                obj_pageInfo.recordList = dst_result.Tables[0];
            }
            return obj_pageInfo;
        }
        #endregion
        #endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 批量增加数据
        /// </summary>
        public void AddByTran(IList<Model.m_packing_list> ilstpacklist)
        {
            // Each entry uses m_keyValue as a pair of SQL text and its parameter list, the shape
            // passed to ExecuteSqlTran.
            IList<Model.common.m_keyValue> ilst_sql = new List<Selnovia.Model.common.m_keyValue>();
            foreach (Model.m_packing_list packing_list in ilstpacklist)
            {
                Model.common.m_sqlInfo sqlinfo = GetSqlOfAdd(packing_list);
                ilst_sql.Add(new Selnovia.Model.common.m_keyValue(sqlinfo.sql, sqlinfo.parm));
            }
            // All the inserts go in one ExecuteSqlTran call. The ids selected by each insert's
            // @@identity are not returned to the caller.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_sql, null);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.m_packing_list obj_model)
        {
            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // Converts the @@identity scalar to the new row's id.
            return DBConvert.ToInt32(obj);

        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(Model.m_packing_list obj_model)
        {
            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
            // Nothing here checks whether a row with that id existed.
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string str_SN)
        {
            // Deletes by SN through GetSqlOfDeleteForSN, which can remove several rows.
            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfDeleteForSN(str_SN);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public void DeleteTran(IList<int> ilstId)
        {
            // Builds one delete per id and sends them together to ExecuteSqlTran. A duplicate id
            // just adds a repeated delete.
            IList<Model.common.m_keyValue> ilst_sql=new List<Model.common.m_keyValue>();
            foreach (int id in ilstId)
            {
                Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfDelete(id);
                ilst_sql.Add(new Model.common.m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_sql, null);
        }
        #endregion  ExtensionMethod
    }
}
