/*
 * Reads and writes goods records: queries go against the v_goods view, and inserts, updates and
 * deletes go against the tb_goods table. Each public method gets an m_sqlInfo (SQL text plus
 * parameter list) from one of the internal static GetSqlOf* builders and passes it to SqlHelper
 * with StrDBConnStr. Read methods turn each DataRow into an m_goods through GetObject, and paging
 * counts matching rows before it wraps the search SQL with CommonDALFun.EnablePageForSQL. Update
 * and Delete check referencing tables through SqlHelper.CheckFK and CommonDALFun.CheckDeleteFK
 * before they write. Audit columns take CommonValue.Global.OperaUser and the current time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Selnovia.Model;
using Selnovia.Common;
using Selnovia.DBUtility;
using Selnovia.DAL.cmn_fun;
using Selnovia.Model.common;

namespace Selnovia.DAL
{
    /// <summary>
    /// 数据访问类:tb_goods
    /// </summary>
    public class dal_goods: DBManagerBase
    {
        /// <summary>
        /// Leaves StrDBConnStr as the base class sets it; use the string overload to target another
        /// database.
        /// </summary>
        public dal_goods() { }

        public dal_goods(string conn)
        {
             // Every SqlHelper call in this class reads this connection string, so set it before
             // calling any method.
             StrDBConnStr = conn;
        }

        #region 公共方法

        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // The check runs against the v_goods view, the same source as the search queries;
            // str_fieldName, obj_value and int_id are passed to SqlHelper.IsExist unchanged.
            return SqlHelper.IsExist(StrDBConnStr, "v_goods", str_fieldName, obj_value, int_id);
        }


        /// <summary>
        /// 得到数据条数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilstP;

            // GetCondition returns the where fragment and, through ilstP, the parameters that
            // fragment refers to; the two must be passed together or the count query has unbound
            // names.
            string str_where = DBManagerBase.GetCondition(ilst_condition, out ilstP);

            // Counts on v_goods, the same view GetSqlOfSearch selects from, so a count and a
            // search with the same conditions agree.
            return SqlHelper.GetCount(StrDBConnStr, "v_goods", str_where, ilstP);
        }

        /// <summary>
        /// 根据id获取对象实体
        /// </summary>
        public m_goods GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // One equality condition on id, which GetSqlOfSearch appends after its constant where
            // clause.
            ilst_condition.Add(new m_condition("id", int_id));

            // No extra condition, so the query has no order by.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds_data = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            // Returns null when no row matches, so callers must handle a missing record.
            if (ds_data.Tables[0].Rows.Count > 0)
            {
                // Only the first row is mapped even if several match.
                DataRow dr_row = ds_data.Tables[0].Rows[0];
                return GetObject(dr_row);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据商品编码获取对象实体
        /// </summary>
        public m_goods GetModel(string str_goodsCode)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Same lookup as the id overload, but keyed on goodsCode; nothing here enforces that
            // the code is unique.
            ilst_condition.Add(new m_condition("goodsCode", str_goodsCode));

            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds_data = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            if (ds_data.Tables[0].Rows.Count > 0)
            {
                // If more than one goods shares the code, the query has no order by, so the
                // database decides which row comes first and is returned.
                DataRow dr_row = ds_data.Tables[0].Rows[0];
                return GetObject(dr_row);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取对象列表
        /// </summary>
        public IList<m_goods> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // str_extraCondition is appended as raw SQL after the parameterized conditions and
            // adds no parameters, so it can carry further filter text or an order by that the
            // caller writes in full.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds_data = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            // An empty list, never null, is returned when nothing matches.
            IList<m_goods> ilst_goods = new List<m_goods>();
            if (ds_data.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds_data.Tables[0].Rows)
                {
                    ilst_goods.Add(GetObject(dr_row));
                }
            }

            return ilst_goods;
        }

        /// <summary>
        /// 获取数据表
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds_data = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            // Returns the first table as is, with the view's column names and no mapping into
            // m_goods.
            return ds_data.Tables[0];
        }

        /// <summary>
        /// 分页获取对象列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_pageInfo = new m_pageInfo();
            // The count runs as its own query before the page query, so recordCount is the total
            // across all pages, not the number of rows on this page.
            obj_pageInfo.recordCount = GetCount(ilst_condition);

            // No extra condition here; ordering comes only from str_orderByField and bool_IsDesc,
            // which EnablePageForSQL uses when it wraps the search SQL.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            string str_pageSQL = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // The wrapped SQL runs with the parameter list built for the unwrapped search.
            DataSet ds_data = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_pageSQL, obj_sqlInfo.parm);

            IList<m_goods> ilst_goods = new List<m_goods>();
            if (ds_data.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds_data.Tables[0].Rows)
                {
                    ilst_goods.Add(GetObject(dr_row));
                }
            }

            obj_pageInfo.recordList = ilst_goods;
            return obj_pageInfo;
        }

        /// <summary>
        /// 新增
        /// </summary>
        public int Add(m_goods obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            // The insert text has no select of its own; the method returns whatever scalar
            // SqlHelper.ExecuteForScalar yields, converted by DBConvert.ToInt32.
            object obj_result = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);

            return DBConvert.ToInt32(obj_result);
        }

        /// <summary>
        /// 事务批量新增及修改
        /// </summary>
        public m_sqlTransReturn AddTran(IList<m_goods> ilstAddGoods, IList<m_goods> ilstUpdateGoods)
        {
            // Statements collect as (sql, parameters) pairs and run in one
            // SqlHelper.ExecuteSqlTran call, so all the inserts and updates go to the database
            // together.
            IList<m_keyValue> ilst_sql = new List<m_keyValue>();
            m_sqlInfo obj_sqlInfo;

            // ilstAddGoods must not be null, because foreach over null throws
            // NullReferenceException; pass an empty list when there is nothing to insert.
            foreach (m_goods obj_goods in ilstAddGoods)
            {
                obj_sqlInfo = GetSqlOfAdd(obj_goods);
                ilst_sql.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }

            // Only the update list may be null. Inserts are queued first in list order, then the
            // updates.
            if (ilstUpdateGoods != null)
            {
                foreach (m_goods obj_goods in ilstUpdateGoods)
                {
                    // This builder matches rows by id and writes only a subset of columns, so each
                    // update model must carry its id.
                    obj_sqlInfo = GetSqlOfUpdateForGoodsCode(obj_goods);
                    ilst_sql.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
                }
            }

            return SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_sql, null);
        }

        /// <summary>
        /// 更新打印次数
        /// </summary>
        public void UpdatePrintCount(string str_JoinId)
        {
            // str_JoinId is a comma-separated id list; GetSqlOfUpdatePrintCount parses it into
            // separate parameters.
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdatePrintCount(str_JoinId);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 修改
        /// </summary>
        public void Update(m_goods obj_model)
        {
            // The stored row is loaded first so the old goodsCode can be compared with the new
            // one.
            m_goods obj_old = GetModel(obj_model.id);

            // Referencing tables are checked only when the code changes, and they are checked
            // against the old code, since that is the value other rows may still hold.
            if (obj_old.goodsCode != obj_model.goodsCode)
            {
                IList<m_checkForFK> ilst_checkFK = new List<m_checkForFK>();
                ilst_checkFK.Add(new m_checkForFK("订单表-商品编码", "tb_purchase_order_detail", "goodsCode"));
                ilst_checkFK.Add(new m_checkForFK("订单装箱表-商品编码", "tb_order_packing_list", "goodsCode"));
                // The CheckFK result for both tables goes to CheckDeleteFK under the table label
                // before any write runs.
                CommonDALFun.CheckDeleteFK("商品信息表", SqlHelper.CheckFK(StrDBConnStr, ilst_checkFK, obj_old.goodsCode));
            }

            // This statement does not touch creator, createDate or isPrint, so those keep their
            // stored values.
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        public void DeleteImg(int int_id)
        {
            // Only the picName column is cleared and the audit columns stamped; no image file is
            // touched here.
            m_sqlInfo obj_sqlInfo = GetSqlOfDeleteImg(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Delete(int int_id)
        {
            // Unlike Update, Delete checks only the packing list and matches it by goodsId, using
            // the row id passed in.
            IList<m_checkForFK> ilst_checkFK = new List<m_checkForFK>();
            ilst_checkFK.Add(new m_checkForFK("装箱表", "tb_order_packing_list", "goodsId"));
            CommonDALFun.CheckDeleteFK("商品信息表", SqlHelper.CheckFK(StrDBConnStr, ilst_checkFK, int_id));

            // The delete statement has no check of its own, so this ordering is what keeps the FK
            // check ahead of the removal.
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }
        #endregion


        #region 业务逻辑

        /// <summary>
        /// 获取对象实体
        /// </summary>
        private m_goods GetObject(DataRow dr_row)
        {
            // Optional columns are guarded by Columns.Contains so the same mapper works on tables
            // that lack them. Every other column is read without a guard, so a missing one makes
            // the DataRow indexer throw ArgumentException.
            m_goods obj_model = new m_goods();

            // GetSqlOfSearch does not select orderNumber, so models from this class's own queries
            // keep its default value.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }

            if (dr_row.Table.Columns.Contains("stateName"))
            {
                obj_model.stateName = DBConvert.ToString(dr_row["stateName"]);
            }
            if (dr_row.Table.Columns.Contains("goodsTypeName"))
            {
                obj_model.goodsTypeName = DBConvert.ToString(dr_row["goodsTypeName"]);
            }
            if (dr_row.Table.Columns.Contains("customerCode"))
            {
                obj_model.customerCode = DBConvert.ToString(dr_row["customerCode"]);
            }
            if (dr_row.Table.Columns.Contains("customerName"))
            {
                obj_model.customerName = DBConvert.ToString(dr_row["customerName"]);
            }
            
            if (dr_row.Table.Columns.Contains("printState"))
            {
                obj_model.printState = DBConvert.ToString(dr_row["printState"]);
            }
            

            
            // DBConvert converts each value to the model's type; the int, decimal and string
            // columns are read without a DBNull check, so null database values go through
            // DBConvert.
            obj_model.id =DBConvert.ToInt32(dr_row["id"]);
            obj_model.state = DBConvert.ToInt32(dr_row["state"]);
            obj_model.goodsCode = DBConvert.ToString(dr_row["goodsCode"]);
            obj_model.barCode = DBConvert.ToString(dr_row["barCode"]);
            obj_model.goodsName = DBConvert.ToString(dr_row["goodsName"]);
            obj_model.picName = DBConvert.ToString(dr_row["picName"]);
            obj_model.supplierInfo = DBConvert.ToString(dr_row["supplierInfo"]);
            obj_model.pinyin = DBConvert.ToString(dr_row["pinyin"]);
            obj_model.descriptionCN = DBConvert.ToString(dr_row["descriptionCN"]);
            obj_model.ucolor = DBConvert.ToString(dr_row["ucolor"]);
            obj_model.usize = DBConvert.ToString(dr_row["usize"]);
            obj_model.goodsTypeId = DBConvert.ToInt32(dr_row["goodsTypeId"]);
            obj_model.customerId = DBConvert.ToInt32(dr_row["customerId"]);
            obj_model.unit = DBConvert.ToString(dr_row["unit"]);
            obj_model.packQty = DBConvert.ToDecimal(dr_row["packQty"]);
            obj_model.marketPrice = DBConvert.ToDecimal(dr_row["marketPrice"]);
            obj_model.stockQty = DBConvert.ToDecimal(dr_row["stockQty"]);
            obj_model.minWeight = DBConvert.ToDecimal(dr_row["minWeight"]);
            // The keys inprice and saleprice differ in case from the model's property names;
            // DataRow lookup by name is case-insensitive when there is no exact match, so these
            // keys find the columns.
            obj_model.inPrice = DBConvert.ToDecimal(dr_row["inprice"]);
            obj_model.salePrice = DBConvert.ToDecimal(dr_row["saleprice"]);
            obj_model.upQty =DBConvert.ToDecimal(dr_row["upQty"]);
            obj_model.downQty = DBConvert.ToDecimal(dr_row["downQty"]);
            obj_model.remark = DBConvert.ToString(dr_row["remark"]);
            obj_model.url = DBConvert.ToString(dr_row["url"]);
            obj_model.isPrint =DBConvert.ToInt32(dr_row["isPrint"]);
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);
            // The two date columns are converted only when not DBNull; a null date leaves the
            // model's default value in place.
            if (dr_row["createDate"] != DBNull.Value)
            {
                obj_model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }
            // updatelastUser differs in case from the selected updateLastUser but still resolves,
            // because the DataColumnCollection lookup ignores case.
            obj_model.updatelastUser = DBConvert.ToString(dr_row["updatelastUser"]);
            if (dr_row["updateLastDate"] != DBNull.Value)
            {
                obj_model.updateLastDate = DBConvert.ToDateTimeByFormat(dr_row["updateLastDate"]);
            }

            return obj_model;
        }

        #endregion

        #region Sql语句

        /// <summary>
        /// 获取对象查询的sql
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_param;

            StringBuilder obj_strSQL = new StringBuilder();
            // The select list has to cover every column GetObject reads without a guard. The
            // constant true where clause lets the fragments appended next follow a where that is
            // always there.
            obj_strSQL.Append(@"select id,state,stateName,goodsCode,barCode,goodsName,picName,supplierInfo,pinyin,descriptionCN,ucolor,usize,goodsTypeId,customerId,customerCode,customerName,goodsTypeName,unit,packQty,minWeight,inprice,saleprice,marketPrice,stockQty,upQty,downQty,remark,url,creator,createDate,updateLastUser,updateLastDate,isPrint,printState  
                             FROM v_goods where 1=1 ");
            // The parameters from GetCondition are the only ones placed in the returned m_sqlInfo.
            obj_strSQL.Append(DBManagerBase.GetCondition(ilst_condition,out ilst_param));
            // Appended after the conditions, so anything passed here, such as an order by, ends up
            // last in the statement.
            obj_strSQL.Append(str_extraCondition);

            return new m_sqlInfo(obj_strSQL.ToString(),ilst_param);
        }

        /// <summary>
        /// 获取 新增数据的存储过程 或 sql
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_goods obj_model)
        {
            StringBuilder obj_strSQL = new StringBuilder();
            obj_strSQL.Append("insert into tb_goods(");
            // Column list and value list are matched by position; both name 28 columns in the same
            // order, and any column added to one must be added to the other at the same place. id
            // is not listed, so its value comes from the database.
            obj_strSQL.Append("state,goodsCode,barCode,goodsName,picName,supplierInfo,pinyin,descriptionCN,ucolor,usize,goodsTypeId,customerId,unit,packQty,minWeight,inprice,saleprice,marketPrice,stockQty,upQty,downQty,remark,url,creator,createDate,updateLastUser,updateLastDate,isPrint )");
            obj_strSQL.Append(" values (");
            obj_strSQL.Append(@"@state,@goodsCode,@barCode,@goodsName,@picName,@supplierInfo,@pinyin,@descriptionCN,@ucolor,@usize,@goodsTypeId,@customerId,@unit,@packQty,@minWeight,@inprice,@saleprice,@marketPrice,@stockQty,@upQty,@downQty,@remark,@url,@creator,@createDate,@updateLastUser,@updateLastDate,@isPrint);");
            IList<m_keyValue> ilst_param = new List<m_keyValue>();

            // Each parameter name here must match a placeholder in the values list; order in this
            // list does not matter for binding by name.
            ilst_param.Add(new m_keyValue("@state", obj_model.state));
            ilst_param.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
            ilst_param.Add(new m_keyValue("@barCode", obj_model.barCode));
            ilst_param.Add(new m_keyValue("@goodsName", obj_model.goodsName));
            ilst_param.Add(new m_keyValue("@picName", obj_model.picName));
            ilst_param.Add(new m_keyValue("@supplierInfo", obj_model.supplierInfo));
            ilst_param.Add(new m_keyValue("@pinyin", obj_model.pinyin));
            ilst_param.Add(new m_keyValue("@descriptionCN", obj_model.descriptionCN));
            ilst_param.Add(new m_keyValue("@ucolor", obj_model.ucolor));
            ilst_param.Add(new m_keyValue("@usize", obj_model.usize));
            ilst_param.Add(new m_keyValue("@goodsTypeId", obj_model.goodsTypeId));
            ilst_param.Add(new m_keyValue("@customerId", obj_model.customerId));
            ilst_param.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_param.Add(new m_keyValue("@packQty", obj_model.packQty));
            ilst_param.Add(new m_keyValue("@minWeight", obj_model.minWeight));
            ilst_param.Add(new m_keyValue("@inprice", obj_model.inPrice));
            ilst_param.Add(new m_keyValue("@saleprice", obj_model.salePrice));
            ilst_param.Add(new m_keyValue("@marketPrice", obj_model.marketPrice));
            ilst_param.Add(new m_keyValue("@stockQty", obj_model.stockQty));
            ilst_param.Add(new m_keyValue("@upQty", obj_model.upQty));
            ilst_param.Add(new m_keyValue("@downQty", obj_model.downQty));
            ilst_param.Add(new m_keyValue("@remark", obj_model.remark));
            ilst_param.Add(new m_keyValue("@url", obj_model.url));
            // Both creator and updater come from CommonValue.Global.OperaUser, so
            // obj_model.creator, createDate and the update audit fields are ignored on insert.
            ilst_param.Add(new m_keyValue("@creator", CommonValue.Global.OperaUser));
            // Both timestamps use the application's local clock, formatted through
            // DBConvert.ToDateTimeByFormat, not the database server's time.
            ilst_param.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_param.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            ilst_param.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_param.Add(new m_keyValue("@isPrint", obj_model.isPrint));
            return new m_sqlInfo(obj_strSQL.ToString(), ilst_param);
        }

        /// <summary>
        /// 获取 修改数据的存储过程 或 sql
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_goods obj_model)
        {
            StringBuilder obj_strSQL = new StringBuilder();
            // Writes 25 columns and leaves creator, createDate and isPrint unchanged. Every
            // assignment ends with a comma except updateLastDate, which sits directly before the
            // where clause.
            obj_strSQL.Append("update tb_goods set ");
            obj_strSQL.Append("state=@state,");
            obj_strSQL.Append("goodsCode=@goodsCode,");
            obj_strSQL.Append("barCode=@barCode,");
            obj_strSQL.Append("goodsName=@goodsName,");
            obj_strSQL.Append("picName=@picName,");
            obj_strSQL.Append("supplierInfo=@supplierInfo,");
            obj_strSQL.Append("pinyin=@pinyin,");
            obj_strSQL.Append("descriptionCN=@descriptionCN,");
            obj_strSQL.Append("ucolor=@ucolor,");
            obj_strSQL.Append("usize=@usize,");
            obj_strSQL.Append("goodsTypeId=@goodsTypeId,");
            obj_strSQL.Append("customerId=@customerId,");
            obj_strSQL.Append("unit=@unit,");
            obj_strSQL.Append("packQty=@packQty,");
            obj_strSQL.Append("minWeight=@minWeight,");
            obj_strSQL.Append("inprice=@inprice,");
            obj_strSQL.Append("saleprice=@saleprice,");
            obj_strSQL.Append("marketPrice=@marketPrice,");
            obj_strSQL.Append("upQty=@upQty,");
            obj_strSQL.Append("downQty=@downQty,");
            obj_strSQL.Append("stockQty=@stockQty,");
            obj_strSQL.Append("remark=@remark,");
            obj_strSQL.Append("url=@url,");
            obj_strSQL.Append("updateLastUser=@updateLastUser,");
            obj_strSQL.Append("updateLastDate=@updateLastDate");

            obj_strSQL.Append(" where id=@id ");

            // One parameter per placeholder above, plus @id for the where clause; the modifier and
            // time come from the session and the clock, not from the model.
            IList<m_keyValue> ilst_param = new List<m_keyValue>();
            ilst_param.Add(new m_keyValue("@state", obj_model.state));
            ilst_param.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
            ilst_param.Add(new m_keyValue("@barCode", obj_model.barCode));
            ilst_param.Add(new m_keyValue("@goodsName", obj_model.goodsName));
            ilst_param.Add(new m_keyValue("@picName", obj_model.picName));
            ilst_param.Add(new m_keyValue("@supplierInfo", obj_model.supplierInfo));
            ilst_param.Add(new m_keyValue("@pinyin", obj_model.pinyin));
            ilst_param.Add(new m_keyValue("@descriptionCN", obj_model.descriptionCN));
            ilst_param.Add(new m_keyValue("@ucolor", obj_model.ucolor));
            ilst_param.Add(new m_keyValue("@usize", obj_model.usize));
            ilst_param.Add(new m_keyValue("@goodsTypeId", obj_model.goodsTypeId));
            ilst_param.Add(new m_keyValue("@customerId", obj_model.customerId));
            ilst_param.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_param.Add(new m_keyValue("@packQty", obj_model.packQty));
            ilst_param.Add(new m_keyValue("@minWeight", obj_model.minWeight));
            ilst_param.Add(new m_keyValue("@inprice", obj_model.inPrice));
            ilst_param.Add(new m_keyValue("@saleprice", obj_model.salePrice));
            ilst_param.Add(new m_keyValue("@marketPrice", obj_model.marketPrice));
            ilst_param.Add(new m_keyValue("@upQty", obj_model.upQty));
            ilst_param.Add(new m_keyValue("@downQty", obj_model.downQty));
            ilst_param.Add(new m_keyValue("@stockQty", obj_model.stockQty));
            ilst_param.Add(new m_keyValue("@remark", obj_model.remark));
            ilst_param.Add(new m_keyValue("@url", obj_model.url));
            ilst_param.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            ilst_param.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_param.Add(new m_keyValue("@id", obj_model.id));

            return new m_sqlInfo(obj_strSQL.ToString(), ilst_param);
        }

        /// <summary>
        /// 获取 修改数据的存储过程 或 sql
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdateForGoodsCode(m_goods obj_model)
        {
            // A narrower update of 11 columns used by AddTran. state, goodsCode, picName, prices
            // other than saleprice, and quantities keep their stored values.
            StringBuilder obj_strSQL = new StringBuilder();
            obj_strSQL.Append("update tb_goods set ");
            obj_strSQL.Append("barCode=@barCode,");
            obj_strSQL.Append("goodsName=@goodsName,");
            obj_strSQL.Append("descriptionCN=@descriptionCN,");
            obj_strSQL.Append("ucolor=@ucolor,");
            obj_strSQL.Append("usize=@usize,");
            obj_strSQL.Append("goodsTypeId=@goodsTypeId,");
            obj_strSQL.Append("customerId=@customerId,");
            obj_strSQL.Append("unit=@unit,");
            obj_strSQL.Append("saleprice=@saleprice,");
            obj_strSQL.Append("updateLastUser=@updateLastUser,");
            obj_strSQL.Append("updateLastDate=@updateLastDate");

            obj_strSQL.Append(" where id=@id ");

            IList<m_keyValue> ilst_param = new List<m_keyValue>();
            ilst_param.Add(new m_keyValue("@barCode", obj_model.barCode));
            ilst_param.Add(new m_keyValue("@goodsName", obj_model.goodsName));
            ilst_param.Add(new m_keyValue("@descriptionCN", obj_model.descriptionCN));
            ilst_param.Add(new m_keyValue("@ucolor", obj_model.ucolor));
            ilst_param.Add(new m_keyValue("@usize", obj_model.usize));
            ilst_param.Add(new m_keyValue("@goodsTypeId", obj_model.goodsTypeId));
            ilst_param.Add(new m_keyValue("@customerId", obj_model.customerId));
            ilst_param.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_param.Add(new m_keyValue("@saleprice", obj_model.salePrice));
            ilst_param.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            ilst_param.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_param.Add(new m_keyValue("@id", obj_model.id));

            return new m_sqlInfo(obj_strSQL.ToString(), ilst_param);
        }

        /// <summary>
        /// 获取 修改数据的存储过程 或 sql
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdatePrintCount(string str_JoinId)
        {
            // Increments the print counter on several rows in one statement; isnull treats a null
            // counter as 0, so a never-printed row goes to 1.
            StringBuilder obj_strSQL = new StringBuilder();
            obj_strSQL.Append("update tb_goods set ");
            obj_strSQL.Append("isPrint=isnull(isPrint,0)+1");

            // @id is always bound to 1, so this clause is always true, and the id list appended
            // below does the real filtering.
            obj_strSQL.Append(" where 1=@id ");

            IList<m_keyValue> ilst_param = new List<m_keyValue>();
            ilst_param.Add(new m_keyValue("@id", 1));

            // Null is treated as an empty list. Empty pieces between commas are dropped before
            // parsing.
            string[] arr_ids = (str_JoinId ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> lst_paramNames = new List<string>();
            for (int i = 0; i < arr_ids.Length; i++)
            {
                int int_value;
                // Each piece is trimmed of spaces and single quotes and then must parse as int, or
                // it is skipped. For example, "12, '15',x,,7" gives the pieces 12, '15', x and 7;
                // x fails, so the ids 12, 15 and 7 are bound.
                if (int.TryParse(arr_ids[i].Trim().Trim('\''), out int_value))
                {
                    // Names use the piece's index, so skipped pieces leave gaps but names stay
                    // unique; the example above yields @joinId0, @joinId1 and @joinId3.
                    string str_paramName = "@joinId" + i;
                    lst_paramNames.Add(str_paramName);
                    ilst_param.Add(new m_keyValue(str_paramName, int_value));
                }
            }

            // With no valid id the clause becomes id in (null), which matches no row, so nothing
            // is updated rather than every row.
            obj_strSQL.Append("  and id in (" + (lst_paramNames.Count > 0 ? string.Join(",", lst_paramNames) : "null") + ") ");

            return new m_sqlInfo(obj_strSQL.ToString(), ilst_param);
        }

        /// <summary>
        /// 获取 删除数据的存储过程 或 sql
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes one row by id with no checks of its own; Delete runs the foreign-key check
            // before using this.
            string str_strSQL = @"delete from tb_goods 
                             where id=@id";

            IList<m_keyValue> ilst_param = new List<m_keyValue>();
            ilst_param.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(str_strSQL, ilst_param);
        }

        /// <summary>
        /// 获取 删除图片的存储过程 或 sql
        /// </summary>
        internal static m_sqlInfo GetSqlOfDeleteImg(int int_id)
        {
            StringBuilder obj_strSQL = new StringBuilder();
            obj_strSQL.Append("update tb_goods set ");
            // Only the picture name and audit columns change; the goods row itself stays.
            obj_strSQL.Append("picName=@picName,");
            obj_strSQL.Append("updateLastUser=@updateLastUser,");
            obj_strSQL.Append("updateLastDate=@updateLastDate");
           
            obj_strSQL.Append(" where id=@id ");

            IList<m_keyValue> ilst_param = new List<m_keyValue>();
            // The picture name is cleared to an empty string, not NULL.
            ilst_param.Add(new m_keyValue("@picName", ""));
            ilst_param.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            ilst_param.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_param.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(obj_strSQL.ToString(), ilst_param);
        }



        #endregion

    }
}
