/*
 * Data access for packing-list rows. Reads come from the view v_order_packing_list, while inserts,
 * updates and deletes target tb_order_packing_list. The internal static GetSqlOf* methods only
 * build SQL text plus parameters as m_sqlInfo. The instance methods run that SQL through SqlHelper
 * on StrDBConnStr and map each DataRow to m_order_packing_list with GetObject. Filters come from
 * the base class's GetCondition and are appended after "where 1=1 ", so every condition fragment
 * can start with " and". The class also offers counts and sums, a row_number page over raw rows,
 * and a grouped summary per order and goods item.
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
    /// 数据访问类:v_order_packing_list 订单装箱单
    /// </summary>
    public class dal_order_packing_list : DBManagerBase
    {
        public dal_order_packing_list()
        { }
        public dal_order_packing_list(string conn)
        {
            // This connection string replaces the base class's connection for every query this
            // instance runs.
            StrDBConnStr = conn;
        }

        #region  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            return SqlHelper.IsExist(StrDBConnStr, "v_order_packing_list", str_fieldName, obj_value, int_id);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetCount(IList<Model.common.m_condition> ilst_condition)
        {
            IList<Model.common.m_keyValue> ilst_keyValue;
            string str_sql = GetCondition(ilst_condition, out ilst_keyValue);
            return SqlHelper.GetCount(StrDBConnStr, "v_order_packing_list", str_sql, ilst_keyValue);
        }
        public int GetSumQty(IList<Model.common.m_condition> ilst_condition)
        {
            IList<Model.common.m_keyValue> ilst_keyValue;
            string str_sql = GetCondition(ilst_condition, out ilst_keyValue);
            // isnull makes an empty match return 0 instead of NULL.
            return DBConvert.ToInt32(SqlHelper.ExecuteForScalarNone(StrDBConnStr, "select isnull(sum(qty),0) as sumQty from v_order_packing_list where 1=1 " + str_sql, ilst_keyValue));
        }
        /// <summary>
        /// Builds one entity from a row of either the plain search or the paged search.
        /// </summary>
        private Model.m_order_packing_list GetObject(DataRow dr_row)
        {
            Model.m_order_packing_list obj_model = new Model.m_order_packing_list();

            // Optional columns are read only when the result set has them. orderNumber, for
            // example, exists only in rows from EnablePageForSQL.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("orderNo"))
            {
                obj_model.orderNo = DBConvert.ToString(dr_row["orderNo"]);
            }
            if (dr_row.Table.Columns.Contains("goodsId"))
            {
                obj_model.goodsId = DBConvert.ToInt32(dr_row["goodsId"]);
            }
            if (dr_row.Table.Columns.Contains("goodsCode"))
            {
                obj_model.goodsCode = DBConvert.ToString(dr_row["goodsCode"]);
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
            // These columns are read without a check, so any query passed here must select SN,
            // itemName, qty, id, containerId, creator and createDate. A missing one makes the
            // DataRow indexer throw ArgumentException.
            obj_model.SN = DBConvert.ToString(dr_row["SN"]);
            obj_model.itemName = DBConvert.ToString(dr_row["itemName"]);
            obj_model.qty = DBConvert.ToInt32(dr_row["qty"]);
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.containerId = DBConvert.ToInt32(dr_row["containerId"]);
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);
            // A NULL createDate leaves the model's default value. Otherwise the time is cut to
            // whole seconds.
            if (dr_row["createDate"] != DBNull.Value)
            {
                obj_model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }
            return obj_model;
        }
        internal static Model.common.m_sqlInfo GetSqlOfSearch(IList<Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            IList<Model.common.m_keyValue> ilst_keyValue;
            StringBuilder builder_sbSql = new StringBuilder();
            // Lists every column that GetObject reads. Adding a column to the mapping without
            // adding it here leaves that property at its default.
            builder_sbSql.Append(@"select id,containerId,orderNo,goodsId,goodsCode,lotNo,boxNo,boxNoCustom,parentId,parentLotNo,parentBoxNo,SN,itemName,qty,SNText,productCode,item,model,manufacturer,manufactureDate,origin,isPrint,creator,createDate,creatorCK,createDateCK 
                            From v_order_packing_list where 1=1 ");
            builder_sbSql.Append(GetCondition(ilst_condition, out ilst_keyValue));
            // The extra text is appended raw after the conditions, so it can hold further "and"
            // filters or an order by. The paged query passes "" because it wraps this SQL in a
            // derived table.
            builder_sbSql.Append(str_extraCondition);
            return new Model.common.m_sqlInfo(builder_sbSql.ToString(), ilst_keyValue);
        }
        internal static Model.common.m_sqlInfo GetSqlOfAdd(Model.m_order_packing_list obj_model)
        {
            StringBuilder builder_sbSql = new StringBuilder();
            builder_sbSql.Append("insert into tb_order_packing_list(");
            builder_sbSql.Append("containerId,orderNo,goodsId,goodsCode,SN,itemName,qty,creator,createDate)");
            builder_sbSql.Append(" values (");
            // "select @@identity" in the same batch returns the id of the new row, and Add reads
            // it as the scalar result. Only these nine columns are written, so lot, box, parent
            // and product fields stay at their database defaults on insert.
            builder_sbSql.Append("@containerId,@orderNo,@goodsId,@goodsCode,@SN,@itemName,@qty,@creator,@createDate);select @@identity");
            IList<Model.common.m_keyValue> ilst_keyValue = new List<Model.common.m_keyValue>();
            ilst_keyValue.Add(new Model.common.m_keyValue("@containerId", obj_model.containerId));
            ilst_keyValue.Add(new Model.common.m_keyValue("@orderNo", obj_model.orderNo));
            ilst_keyValue.Add(new Model.common.m_keyValue("@goodsId", obj_model.goodsId));
            ilst_keyValue.Add(new Model.common.m_keyValue("@goodsCode", obj_model.goodsCode));
            ilst_keyValue.Add(new Model.common.m_keyValue("@SN", obj_model.SN));
            ilst_keyValue.Add(new Model.common.m_keyValue("@itemName", obj_model.itemName));
            ilst_keyValue.Add(new Model.common.m_keyValue("@qty", obj_model.qty));
            // The creator comes from the global logged-in operator, not from the model, and
            // createDate is the current time cut to whole seconds.
            ilst_keyValue.Add(new Model.common.m_keyValue("@creator", Selnovia.Common.CommonValue.Global.OperaUser));
            ilst_keyValue.Add(new Model.common.m_keyValue("@createDate", Selnovia.Common.DBConvert.ToDateTimeByFormat(DateTime.Now)));
            return new Model.common.m_sqlInfo(builder_sbSql.ToString(), ilst_keyValue);
        }
        internal static Model.common.m_sqlInfo GetSqlOfUpdate(Model.m_order_packing_list obj_model)
        {
            StringBuilder builder_sbSql = new StringBuilder();
            // Only containerId, itemName, qty and SN change. The order, goods and creator fields
            // of an existing row stay as inserted.
            builder_sbSql.Append("update tb_order_packing_list set ");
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
            string str_sql = @"delete from tb_order_packing_list 
                             where id=@id";
            IList<Model.common.m_keyValue> ilst_keyValue = new List<Model.common.m_keyValue>();
            ilst_keyValue.Add(new Model.common.m_keyValue("@id", int_id));
            return new Model.common.m_sqlInfo(str_sql, ilst_keyValue);
        }
        internal static Model.common.m_sqlInfo GetSqlOfDeleteForSN(string str_SN)
        {
            // Deletes every row with this SN, which can be more than one row if serial numbers
            // repeat.
            string str_sql = @"delete from tb_order_packing_list 
                             where SN=@SN";
            IList<Model.common.m_keyValue> ilst_keyValue = new List<Model.common.m_keyValue>();
            ilst_keyValue.Add(new Model.common.m_keyValue("@SN", str_SN));
            return new Model.common.m_sqlInfo(str_sql, ilst_keyValue);
        }
        #endregion  ExtensionMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.m_order_packing_list GetModel(int int_id)
        {
            IList<Model.common.m_condition> ilst_condition = new List<Model.common.m_condition>();
            // Looks the row up through the search SQL, so it comes from the view, not from the
            // base table.
            ilst_condition.Add(new Model.common.m_condition("id", int_id));
            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");

            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // No match returns null. Only the first row is mapped, even if more match.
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
        public IList<Model.m_order_packing_list> GetList(IList<Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            IList<Model.m_order_packing_list> ilst_order_packing_list = new List<Model.m_order_packing_list>();

            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_order_packing_list.Add(GetObject(dr_row));
                }
            }

            return ilst_order_packing_list;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(IList<Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return ds.Tables[0];
        }
        #region PageResult
        /// <summary>
        /// 分页查询，返回集合
        /// </summary>
        public Model.common.m_pageInfo GetListForPage(IList<Model.common.m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            Model.common.m_pageInfo obj_pageInfo = new Model.common.m_pageInfo();
            // The total and the page run as two separate queries, so rows changed between them can
            // make the count and the page disagree.
            obj_pageInfo.recordCount = GetCount(ilst_condition);

            Model.common.m_sqlInfo obj_sqlInfo_resource = GetSqlOfSearch(ilst_condition, "");
            // Pages by id when no sort field is given. The paged rows carry orderNumber, which
            // GetObject then fills.
            string str_sql = CommonDALFun.EnablePageForSQL(obj_sqlInfo_resource.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet dst_result = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, obj_sqlInfo_resource.parm);
            DataTable dtb = dst_result.Tables[0];

            IList<Model.m_order_packing_list> ilst_order_packing_list = new List<Model.m_order_packing_list>();
            if (dtb != null && dtb.Rows.Count > 0)
            {
                foreach (DataRow dr_row in dtb.Rows)
                {
                    ilst_order_packing_list.Add(GetObject(dr_row));
                }
            }
            obj_pageInfo.recordList = ilst_order_packing_list;
            return obj_pageInfo;
        }
        #endregion
        #endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.m_order_packing_list obj_model)
        {
            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // @@identity comes back as a numeric value and is converted to int. A null result
            // gives 0.
            return DBConvert.ToInt32(obj);

        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(Model.m_order_packing_list obj_model)
        {
            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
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
            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfDeleteForSN(str_SN);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        /// <summary>
        /// 订单数(不重复的订单号)
        /// </summary>
        public int GetOrderNoQty(IList<Model.common.m_condition> ilst_condition)
        {
            IList<Model.common.m_keyValue> ilst_keyValue;
            string str_sql = GetCondition(ilst_condition, out ilst_keyValue);
            // count(distinct orderNo) ignores NULL order numbers, so rows without one don't add to
            // the count.
            return DBConvert.ToInt32(SqlHelper.ExecuteForScalarNone(StrDBConnStr, "select count(distinct orderNo) from v_order_packing_list where 1=1 " + str_sql, ilst_keyValue));
        }
        /// <summary>
        /// 装箱数(不重复的箱子)
        /// </summary>
        public int GetOrderPackQty(IList<Model.common.m_condition> ilst_condition)
        {
            IList<Model.common.m_keyValue> ilst_keyValue;
            string str_sql = GetCondition(ilst_condition, out ilst_keyValue);
            // Counts distinct containers, so one container holding several goods lines counts
            // once.
            return DBConvert.ToInt32(SqlHelper.ExecuteForScalarNone(StrDBConnStr, "select count(distinct containerId) from v_order_packing_list where 1=1 " + str_sql, ilst_keyValue));
        }
        /// <summary>
        /// 按订单、商品汇总的装箱数量及箱数
        /// </summary>
        internal static Model.common.m_sqlInfo GetSqlOfSum(IList<Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            IList<Model.common.m_keyValue> ilst_keyValue;
            // Groups by order and goods item: qty is the summed quantity, boxQty the number of
            // distinct containers, and createDate the latest packing time. The extra text comes
            // after the group by, so it can hold a having clause or an order by.
            string str_sql = "select orderNo,goodsId,goodsCode,itemName,sum(qty) as qty,count(distinct containerId) as boxQty,max(createDate) as createDate from v_order_packing_list where 1=1 "
                + GetCondition(ilst_condition, out ilst_keyValue) + " group by orderNo,goodsId,goodsCode,itemName " + str_extraCondition;
            return new Model.common.m_sqlInfo(str_sql, ilst_keyValue);
        }
        public DataTable GetDataTableOfSum(IList<Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfSum(ilst_condition, str_extraCondition);
            return SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm).Tables[0];
        }
        /// <summary>
        /// 汇总分页查询,返回表(默认按订单号排序)
        /// </summary>
        public Model.common.m_pageInfo GetListOfSumForPage(IList<Model.common.m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            Model.common.m_pageInfo obj_pageInfo = new Model.common.m_pageInfo();
            Model.common.m_sqlInfo obj_sqlInfo = GetSqlOfSum(ilst_condition, "");
            // The count wraps the grouped SQL, so recordCount is the number of order and goods
            // groups, not the number of packing rows.
            obj_pageInfo.recordCount = DBConvert.ToInt32(SqlHelper.ExecuteForScalarNone(StrDBConnStr, "select count(1) from (" + obj_sqlInfo.sql + ") S", obj_sqlInfo.parm));
            // Defaults to orderNo because the grouped result has no id column for
            // EnablePageForSQL's usual default.
            string str_sql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, string.IsNullOrEmpty(str_orderByField) ? "orderNo" : str_orderByField, bool_IsDesc);
            // Unlike GetListForPage, the page is returned as a DataTable. It holds the summary
            // columns plus orderNumber.
            obj_pageInfo.recordList = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, obj_sqlInfo.parm).Tables[0];
            return obj_pageInfo;
        }
        #endregion  ExtensionMethod
    }
}
