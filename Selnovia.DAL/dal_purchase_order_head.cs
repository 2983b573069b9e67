/*
 * Reads and writes purchase order heads and their detail lines in a SQL database through the
 * shared SqlHelper calls. Each GetSqlOf method builds a SQL text with a matching parameter list,
 * wrapped as an m_sqlInfo, and the public methods run it against StrDBConnStr. Searches read the
 * v_purchase_order_head view and map each DataRow to an m_purchase_order_head through GetObject,
 * while counts, inserts, updates and deletes target tb_purchase_order_head. Inserting a head with
 * its details, and deleting, queue several statements for a single ExecuteSqlTran call. Update and
 * Delete check tb_container for the stored order number before they change anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selnovia.Model;
using System.Data;
using Selnovia.DAL.cmn_fun;//CommonDALFun
using Selnovia.Common;

using Selnovia.Model.common;


namespace Selnovia.DAL
{
	/// <summary>
	/// T_purchase_order_head
	/// </summary>
	public class dal_purchase_order_head :  DBManagerBase
	{

        #region constructor
        public dal_purchase_order_head()
        {
        }
        public dal_purchase_order_head(string conn)
        {
            // Every query in this class runs against this connection string.
            StrDBConnStr = conn;
        }
        #endregion

        #region method
        /// <summary>
        /// 判断指定字段是否存在
        /// </summary>
        /// <param name="str_fieldName">字段名</param>
        /// <param name="obj_value">值</param>
        /// <param name="int_id">主键值</param>
        public bool Exists(string str_fieldName, Object obj_value, int int_id)
        {
            // Hands the table name with the field, value and id to IsExist and returns its result
            // unchanged.
            return Selnovia.DBUtility.SqlHelper.IsExist(StrDBConnStr, "tb_purchase_order_head", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 得到符合条件的总记录数
        /// </summary>
        /// <param name="ilst_condition">查询条件列表</param>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            // Filled by GetCondition with the parameter values that its returned SQL fragment
            // refers to.
            IList<m_keyValue> ilst_conditionValue;
            string sql_condition = GetCondition(ilst_condition, out ilst_conditionValue);

            // Counts against the base table, not the view that GetSqlOfSearch reads, so
            // GetListForPage's recordCount comes from tb_purchase_order_head while its rows come
            // from v_purchase_order_head.
            return Selnovia.DBUtility.SqlHelper.GetCount(StrDBConnStr, "tb_purchase_order_head", sql_condition, ilst_conditionValue);
        }

        #region set Object
        /// <summary>
        /// 得到当前 Object
        /// </summary>
        private m_purchase_order_head GetObject(DataRow dr_row)
        {
            // Properties with no matching column are left at the model's defaults.
            m_purchase_order_head obj_model = new m_purchase_order_head();

            // The guarded columns are mapped only when the row's table has them, so tables holding
            // only the base columns still map; every column after this block is read unguarded and
            // must be present, or the DataRow indexer throws ArgumentException.
            if (dr_row.Table.Columns.Contains("orderNumber")) { obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]); }
            if (dr_row.Table.Columns.Contains("contact")) { obj_model.contact = DBConvert.ToString(dr_row["contact"]); }
            if (dr_row.Table.Columns.Contains("pzQty")) { obj_model.pzQty = DBConvert.ToDecimal(dr_row["pzQty"]); }
            if (dr_row.Table.Columns.Contains("purchaseTotalQty")) { obj_model.purchaseTotalQty = DBConvert.ToDecimal(dr_row["purchaseTotalQty"]); }
            if (dr_row.Table.Columns.Contains("packTotalQty")) { obj_model.packTotalQty = DBConvert.ToDecimal(dr_row["packTotalQty"]); }
            if (dr_row.Table.Columns.Contains("purchaseBalanceQty")) { obj_model.purchaseBalanceQty = DBConvert.ToDecimal(dr_row["purchaseBalanceQty"]); }
            if (dr_row.Table.Columns.Contains("orderAmount")) { obj_model.orderAmount = DBConvert.ToDecimal(dr_row["orderAmount"]); }
            if (dr_row.Table.Columns.Contains("orderAmount")) { obj_model.orderAmount = DBConvert.ToDecimal(dr_row["orderAmount"]); }
            if (dr_row.Table.Columns.Contains("boxQty")) { obj_model.boxQty = DBConvert.ToInt32(dr_row["boxQty"]); }
            if (dr_row.Table.Columns.Contains("printState")) { obj_model.printState = DBConvert.ToString(dr_row["printState"]); }
            if (dr_row.Table.Columns.Contains("packStateTypeName")) { obj_model.packStateTypeName = DBConvert.ToString(dr_row["packStateTypeName"]); }
            if (dr_row.Table.Columns.Contains("orderNoBarCode")) { obj_model.orderNoBarCode = DBConvert.ToString(dr_row["orderNoBarCode"]); }

            // The SELECT in GetSqlOfSearch lists all of these columns, so rows from GetModel,
            // GetList and GetListForPage always carry them.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.customerId = DBConvert.ToInt32(dr_row["customerId"]);
            obj_model.customerName = DBConvert.ToString(dr_row["customerName"]);
            obj_model.customerCity = DBConvert.ToString(dr_row["customerCity"]);
            obj_model.customerWarehouseId = DBConvert.ToInt32(dr_row["customerWarehouseId"]);
            obj_model.customerWarehouseName = DBConvert.ToString(dr_row["customerWarehouseName"]);
            obj_model.sysOrderNo = DBConvert.ToString(dr_row["sysOrderNo"]);
            obj_model.orderNo = DBConvert.ToString(dr_row["orderNo"]);
            obj_model.importWarehouseDate = DBConvert.ToDateTime(dr_row["importWarehouseDate"]);
            obj_model.sender = DBConvert.ToString(dr_row["sender"]);
            obj_model.senderTel = DBConvert.ToString(dr_row["senderTel"]);
            obj_model.senderAddress = DBConvert.ToString(dr_row["senderAddress"]);
            obj_model.receiver = DBConvert.ToString(dr_row["receiver"]);
            obj_model.receiverTel = DBConvert.ToString(dr_row["receiverTel"]);
            obj_model.receiverAddress = DBConvert.ToString(dr_row["receiverAddress"]);
            obj_model.logisticsCompany = DBConvert.ToString(dr_row["logisticsCompany"]);
            obj_model.logisticsNo = DBConvert.ToString(dr_row["logisticsNo"]);
            obj_model.yyNo = DBConvert.ToString(dr_row["yyNo"]);
            obj_model.yyDate = DBConvert.ToDateTime(dr_row["yyDate"]);
            obj_model.yyInWarehouseDate = DBConvert.ToDateTime(dr_row["yyInWarehouseDate"]);
            obj_model.statusType = DBConvert.ToInt32(dr_row["statusType"]);
            obj_model.statusTypeName = DBConvert.ToString(dr_row["statusTypeName"]);
            obj_model.remark = DBConvert.ToString(dr_row["remark"]);
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);
            obj_model.createDate = DBConvert.ToDateTime(dr_row["createDate"]);
            obj_model.updateLastUser = DBConvert.ToString(dr_row["updateLastUser"]);
            obj_model.updateLastDate = DBConvert.ToDateTime(dr_row["updateLastDate"]);
            // importDate is read as a string here, although the other date columns go through
            // ToDateTime.
            obj_model.importDate = DBConvert.ToString(dr_row["importDate"]);
            obj_model.importGuid = DBConvert.ToString(dr_row["importGuid"]);
            obj_model.importBatchNo = DBConvert.ToString(dr_row["importBatchNo"]);
            obj_model.isPrint = DBConvert.ToInt32(dr_row["isPrint"]);
            obj_model.packStateType = DBConvert.ToInt32(dr_row["packStateType"]);

            return obj_model;
        }
        #endregion

        #region GetSql
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_conditionValue;
            StringBuilder strSql = new StringBuilder();
            // "where 1=1" gives a fixed WHERE clause, so the condition text and the extra
            // condition can be appended after it unchanged, and an empty condition list still
            // forms valid SQL that returns every row of the view.
            strSql.Append("select id,customerId,customerName,contact,customerCity,customerWarehouseId,customerWarehouseName,sysOrderNo,orderNo,orderNoBarCode,importWarehouseDate,sender,senderTel,senderAddress,receiver,receiverTel,receiverAddress,logisticsCompany,logisticsNo,yyNo,yyDate,yyInWarehouseDate,statusType,statusTypeName,remark,creator,createDate,updateLastUser,updateLastDate,pzQty,purchaseTotalQty,packTotalQty,purchaseBalanceQty,orderAmount,importDate,importGuid,importBatchNo,boxQty,isPrint,printState,packStateType,packStateTypeName \r\n                          From v_purchase_order_head where 1=1 ");
            // The out list receives the parameter values for this fragment and goes into the
            // returned m_sqlInfo with the SQL text.
            strSql.Append(GetCondition(ilst_condition, out ilst_conditionValue));
            // str_extraCondition is appended as raw SQL text with no parameters, so callers must
            // pass a complete fragment, or an empty string as GetModel and GetListForPage do.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_conditionValue);
        }

        /// <summary>
        /// Builds the head INSERT; id and the view-only columns such as contact, orderNoBarCode,
        /// pzQty and orderAmount are not written.
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_purchase_order_head obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tb_purchase_order_head(");
            strSql.Append("customerId,customerName,customerCity,customerWarehouseId,customerWarehouseName,sysOrderNo,orderNo,importWarehouseDate,sender,senderTel,senderAddress,receiver,receiverTel,receiverAddress,logisticsCompany,logisticsNo,yyNo,yyDate,yyInWarehouseDate,statusType,statusTypeName,remark,creator,createDate,updateLastUser,updateLastDate,importGuid,importBatchNo,isPrint,packStateType)");
            strSql.Append(" values (");
            // The trailing "select @@identity" makes the batch return the identity value generated
            // by the insert, which Add reads as its scalar result.
            strSql.Append("@customerId,@customerName,@customerCity,@customerWarehouseId,@customerWarehouseName,@sysOrderNo,@orderNo,@importWarehouseDate,@sender,@senderTel,@senderAddress,@receiver,@receiverTel,@receiverAddress,@logisticsCompany,@logisticsNo,@yyNo,@yyDate,@yyInWarehouseDate,@statusType,@statusTypeName,@remark,@creator,@createDate,@updateLastUser,@updateLastDate,@importGuid,@importBatchNo,@isPrint,@packStateType);select @@identity");

            // Every placeholder in the VALUES list has one entry here, with the same name and
            // taken from the model property of the same name.
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@customerId", obj_model.customerId));
            ilst_parm.Add(new m_keyValue("@customerName", obj_model.customerName));
            ilst_parm.Add(new m_keyValue("@customerCity", obj_model.customerCity));
            ilst_parm.Add(new m_keyValue("@customerWarehouseId", obj_model.customerWarehouseId));
            ilst_parm.Add(new m_keyValue("@customerWarehouseName", obj_model.customerWarehouseName));
            ilst_parm.Add(new m_keyValue("@sysOrderNo", obj_model.sysOrderNo));
            ilst_parm.Add(new m_keyValue("@orderNo", obj_model.orderNo));
            ilst_parm.Add(new m_keyValue("@importWarehouseDate", obj_model.importWarehouseDate));
            ilst_parm.Add(new m_keyValue("@sender", obj_model.sender));
            ilst_parm.Add(new m_keyValue("@senderTel", obj_model.senderTel));
            ilst_parm.Add(new m_keyValue("@senderAddress", obj_model.senderAddress));
            ilst_parm.Add(new m_keyValue("@receiver", obj_model.receiver));
            ilst_parm.Add(new m_keyValue("@receiverTel", obj_model.receiverTel));
            ilst_parm.Add(new m_keyValue("@receiverAddress", obj_model.receiverAddress));
            ilst_parm.Add(new m_keyValue("@logisticsCompany", obj_model.logisticsCompany));
            ilst_parm.Add(new m_keyValue("@logisticsNo", obj_model.logisticsNo));
            ilst_parm.Add(new m_keyValue("@yyNo", obj_model.yyNo));
            ilst_parm.Add(new m_keyValue("@yyDate", obj_model.yyDate));
            ilst_parm.Add(new m_keyValue("@yyInWarehouseDate", obj_model.yyInWarehouseDate));
            ilst_parm.Add(new m_keyValue("@statusType", obj_model.statusType));
            ilst_parm.Add(new m_keyValue("@statusTypeName", obj_model.statusTypeName));
            ilst_parm.Add(new m_keyValue("@remark", obj_model.remark));
            ilst_parm.Add(new m_keyValue("@creator", obj_model.creator));
            ilst_parm.Add(new m_keyValue("@createDate", obj_model.createDate));
            ilst_parm.Add(new m_keyValue("@updateLastUser", obj_model.updateLastUser));
            ilst_parm.Add(new m_keyValue("@updateLastDate", obj_model.updateLastDate));
            ilst_parm.Add(new m_keyValue("@importGuid", obj_model.importGuid));
            ilst_parm.Add(new m_keyValue("@importBatchNo", obj_model.importBatchNo));
            ilst_parm.Add(new m_keyValue("@isPrint", obj_model.isPrint));
            ilst_parm.Add(new m_keyValue("@packStateType", obj_model.packStateType));

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// Rewrites the editable columns of one head found by id; sysOrderNo, statusType,
        /// statusTypeName, creator, createDate, the import fields, isPrint and packStateType are
        /// left as stored, so those need their own statements.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_purchase_order_head obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_purchase_order_head set ");
            strSql.Append("customerId=@customerId,");
            strSql.Append("customerName=@customerName,");
            strSql.Append("customerCity=@customerCity,");
            strSql.Append("customerWarehouseId=@customerWarehouseId,");
            strSql.Append("customerWarehouseName=@customerWarehouseName,");
            strSql.Append("orderNo=@orderNo,");
            strSql.Append("importWarehouseDate=@importWarehouseDate,");
            strSql.Append("sender=@sender,");
            strSql.Append("senderTel=@senderTel,");
            strSql.Append("senderAddress=@senderAddress,");
            strSql.Append("receiver=@receiver,");
            strSql.Append("receiverTel=@receiverTel,");
            strSql.Append("receiverAddress=@receiverAddress,");
            strSql.Append("logisticsCompany=@logisticsCompany,");
            strSql.Append("logisticsNo=@logisticsNo,");
            strSql.Append("yyNo=@yyNo,");
            strSql.Append("yyDate=@yyDate,");
            strSql.Append("yyInWarehouseDate=@yyInWarehouseDate,");
            strSql.Append("remark=@remark,");
            strSql.Append("updateLastUser=@updateLastUser,");
            strSql.Append("updateLastDate=@updateLastDate");
            strSql.Append(" where id=@id ");

            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // @id is bound from obj_model.id and is used only in the WHERE clause, so a model
            // whose id matches no row updates nothing.
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@customerId", obj_model.customerId));
            ilst_parm.Add(new m_keyValue("@customerName", obj_model.customerName));
            ilst_parm.Add(new m_keyValue("@customerCity", obj_model.customerCity));
            ilst_parm.Add(new m_keyValue("@customerWarehouseId", obj_model.customerWarehouseId));
            ilst_parm.Add(new m_keyValue("@customerWarehouseName", obj_model.customerWarehouseName));
            ilst_parm.Add(new m_keyValue("@orderNo", obj_model.orderNo));
            ilst_parm.Add(new m_keyValue("@importWarehouseDate", obj_model.importWarehouseDate));
            ilst_parm.Add(new m_keyValue("@sender", obj_model.sender));
            ilst_parm.Add(new m_keyValue("@senderTel", obj_model.senderTel));
            ilst_parm.Add(new m_keyValue("@senderAddress", obj_model.senderAddress));
            ilst_parm.Add(new m_keyValue("@receiver", obj_model.receiver));
            ilst_parm.Add(new m_keyValue("@receiverTel", obj_model.receiverTel));
            ilst_parm.Add(new m_keyValue("@receiverAddress", obj_model.receiverAddress));
            ilst_parm.Add(new m_keyValue("@logisticsCompany", obj_model.logisticsCompany));
            ilst_parm.Add(new m_keyValue("@logisticsNo", obj_model.logisticsNo));
            ilst_parm.Add(new m_keyValue("@yyNo", obj_model.yyNo));
            ilst_parm.Add(new m_keyValue("@yyDate", obj_model.yyDate));
            ilst_parm.Add(new m_keyValue("@yyInWarehouseDate", obj_model.yyInWarehouseDate));
            ilst_parm.Add(new m_keyValue("@remark", obj_model.remark));
            ilst_parm.Add(new m_keyValue("@updateLastUser", obj_model.updateLastUser));
            ilst_parm.Add(new m_keyValue("@updateLastDate", obj_model.updateLastDate));

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// Writes only the status pair with the last-update user and date, leaving every other
        /// column untouched.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdateStatus(m_purchase_order_head obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_purchase_order_head set ");

            strSql.Append("statusType=@statusType,");
            strSql.Append("statusTypeName=@statusTypeName,");
            strSql.Append("updateLastUser=@updateLastUser,");
            strSql.Append("updateLastDate=@updateLastDate");
            strSql.Append(" where id=@id ");

            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@statusType", obj_model.statusType));
            ilst_parm.Add(new m_keyValue("@statusTypeName", obj_model.statusTypeName));
            ilst_parm.Add(new m_keyValue("@updateLastUser", obj_model.updateLastUser));
            ilst_parm.Add(new m_keyValue("@updateLastDate", obj_model.updateLastDate));

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// 将逗号分隔的主键值转为参数列表
        /// </summary>
        private static string GetSqlOfIdList(string str_JoinId, IList<m_keyValue> ilst_parm)
        {
            // Turns a comma-separated id string into parameter placeholders and appends each value
            // to ilst_parm, so the caller's SQL and its parameter list stay in step. Example: " 5,
            // 7,,x " skips the empty item and yields "@joinId0,@joinId1,@joinId2" with 5 and 7 as
            // int and "x" as a string.
            StringBuilder strIds = new StringBuilder();
            // A null input is treated as an empty string, which ends with the "NULL" return below.
            string[] arr_id = (str_JoinId ?? "").Split(',');
            int int_index = 0;
            foreach (string str_id in arr_id)
            {
                string str_value = str_id.Trim();
                // Blank items are skipped before int_index is used, so parameter numbers stay
                // consecutive with no gaps.
                if (str_value.Length == 0) { continue; }

                string str_parmName = "@joinId" + int_index;
                int int_value;
                // Numeric items are bound as int and anything else as its trimmed string, leaving
                // the database to compare that string with the id column.
                if (int.TryParse(str_value, out int_value))
                {
                    ilst_parm.Add(new m_keyValue(str_parmName, int_value));
                }
                else
                {
                    ilst_parm.Add(new m_keyValue(str_parmName, str_value));
                }

                if (strIds.Length > 0) { strIds.Append(","); }
                strIds.Append(str_parmName);
                int_index++;
            }

            // With no usable ids the result is "NULL", so "id in (NULL)" matches no row and the
            // UPDATE changes nothing rather than failing on "in ()".
            if (strIds.Length == 0) { return "NULL"; }
            return strIds.ToString();
        }

        internal static m_sqlInfo GetSqlOfUpdatePrintCount(string str_JoinId)
        {
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // Binds @id to 1 so "1=@id" below is true and the WHERE clause can be joined to the IN
            // list with "and".
            ilst_parm.Add(new m_keyValue("@id", 1));

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_purchase_order_head set ");
            // isnull turns a NULL print count into 0 before adding one, so a first print stores 1
            // rather than NULL.
            strSql.Append("isPrint=isnull(isPrint,0)+1");
            strSql.Append(" where 1=@id ");
            // The joined ids become named parameters, so no id text is placed in the SQL itself.
            strSql.Append( "  and id in (" + GetSqlOfIdList(str_JoinId, ilst_parm) + ") ");

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        internal static m_sqlInfo GetSqlOfUpdatePackStateType(string str_JoinId, int int_packState)
        {
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // @packState is added first and GetSqlOfIdList appends the @joinId entries after it,
            // so both share one parameter list.
            ilst_parm.Add(new m_keyValue("@packState", int_packState));

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tb_purchase_order_head set ");
            strSql.Append("packStateType=@packState ");
            // Every id in the list gets the same packStateType value in one statement.
            strSql.Append(" where id in (" + GetSqlOfIdList(str_JoinId, ilst_parm) + ") ");

            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string strSql = "delete from tb_purchase_order_head \r\n                             where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(strSql, ilst_parm);
        }

        internal static m_sqlInfo GetSqlOfDetailDelete(int int_headId)
        {
            // Removes all detail lines whose headId is this head's id; Delete and DeleteByTran
            // queue it before the head delete.
            string strSql = "delete from tb_purchase_order_detail \r\n                             where headId=@headId";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@headId", int_headId));

            return new m_sqlInfo(strSql, ilst_parm);
        }
        #endregion

        #region operate

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_purchase_order_head GetModel(int int_id)
        {
            // Looks up by the id column through the normal search path, so the result has the same
            // shape as a GetList row.
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id",int_id));

            m_sqlInfo obj_sqlinfo = GetSqlOfSearch(ilst_condition,"");

            DataSet ds = Selnovia.DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
            // Only the first row is mapped; when none match the method returns null, and callers
            // must handle that.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr_info = ds.Tables[0].Rows[0];
                return GetObject(dr_info);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 获得 list
        /// </summary>
        public IList<m_purchase_order_head> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlinfo = GetSqlOfSearch(ilst_condition,str_extraCondition);

            DataSet ds = Selnovia.DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);

            // An empty result gives an empty list rather than null.
            IList<m_purchase_order_head> ilst_purchase_order_head = new List<m_purchase_order_head>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_info in ds.Tables[0].Rows)
                {
                    ilst_purchase_order_head.Add(GetObject(dr_info));
                }
            }
            return ilst_purchase_order_head;
        }


        /// <summary>
        /// 获得 DataTable
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns the view's columns as raw rows without mapping them to models.
            m_sqlInfo obj_sqlinfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds = Selnovia.DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);

            return ds.Tables[0];
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="ilst_condition">查询条件列表</param>
        /// <param name="int_pageIndex">当前页码</param>
        /// <param name="int_pageSize">每页显示行数</param>
        /// <param name="str_orderByField">排序字段</param>
        /// <param name="bool_IsDesc">是否降序</param>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo obj_pageInfo = new m_pageInfo();
            // The total is counted with a separate query before the page is fetched, so rows
            // changed between the two calls can make the count and the page disagree.
            obj_pageInfo.recordCount = GetCount(ilst_condition);

            // No extra condition is passed here, so paging filters only by ilst_condition.
            m_sqlInfo obj_sqlinfo = GetSqlOfSearch(ilst_condition,"");

            // EnablePageForSQL receives the search SQL with the page index, page size and sort
            // settings and returns the SQL that is run.
            string strSql = CommonDALFun.EnablePageForSQL(obj_sqlinfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            // The parameter list from the unpaged search is reused, since the paged SQL is built
            // from that same text.
            DataSet ds = Selnovia.DBUtility.SqlHelper.ExecuteForDataSet(StrDBConnStr, strSql, obj_sqlinfo.parm);

            IList<m_purchase_order_head> ilst_purchase_order_head = new List<m_purchase_order_head>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_info in ds.Tables[0].Rows)
                {
                    ilst_purchase_order_head.Add(GetObject(dr_info));
                }
            }
            
            obj_pageInfo.recordList = ilst_purchase_order_head;
            return obj_pageInfo;
        }

        /// <summary>
        /// 增加一条数据(使用事务)
        /// </summary>
        public int AddTran(m_purchase_order_head obj_model,IList<m_purchase_order_detail> ilstDetail)
        {
            // The head INSERT ends with "select @@identity", so its result gives the new head id.
            m_sqlInfo obj_headSqlInfo = GetSqlOfAdd(obj_model);

            // Each entry pairs the detail INSERT text as key with that detail's own parameter list
            // as value.
            IList<m_keyValue> ilstKV = new List<m_keyValue>();      //追加行SQL列表

            StringBuilder strSql = new StringBuilder();
            // One SQL text serves every detail line; only the parameters differ per line.
            strSql.Append("insert into tb_purchase_order_detail(");
            strSql.Append("headId,goodsId,goodsCode,goodsName,unit,netWeight,grossWeight,purchasePrice,purchaseQty,packQty,purchaseAmount,inWarehouseQty,returnWarehouseQty,supplyRate,remark,creator,createDate,updateLastUser,updateLastDate)");
            strSql.Append(" values (");
            strSql.Append("@headId,@goodsId,@goodsCode,@goodsName,@unit,@netWeight,@grossWeight,@purchasePrice,@purchaseQty,@packQty,@purchaseAmount,@inWarehouseQty,@returnWarehouseQty,@supplyRate,@remark,@creator,@createDate,@updateLastUser,@updateLastDate);select @@identity");
      
            foreach (m_purchase_order_detail obj_detail in ilstDetail)
            {
                IList<m_keyValue> ilst_parm = new List<m_keyValue>();
                // headId is taken from the detail object as it stands; the "headId" name is also
                // handed to ExecuteSqlTran below together with the head's SQL.
                ilst_parm.Add(new m_keyValue("@headId", obj_detail.headId));
                ilst_parm.Add(new m_keyValue("@goodsId", obj_detail.goodsId));
                ilst_parm.Add(new m_keyValue("@goodsCode", obj_detail.goodsCode));
                ilst_parm.Add(new m_keyValue("@goodsName", obj_detail.goodsName));
                ilst_parm.Add(new m_keyValue("@unit", obj_detail.unit));
                ilst_parm.Add(new m_keyValue("@netWeight", obj_detail.netWeight));
                ilst_parm.Add(new m_keyValue("@grossWeight", obj_detail.grossWeight));
                ilst_parm.Add(new m_keyValue("@purchasePrice", obj_detail.purchasePrice));
                ilst_parm.Add(new m_keyValue("@purchaseQty", obj_detail.purchaseQty));
                ilst_parm.Add(new m_keyValue("@packQty", obj_detail.packQty));
                ilst_parm.Add(new m_keyValue("@purchaseAmount", obj_detail.purchaseAmount));
                ilst_parm.Add(new m_keyValue("@inWarehouseQty", obj_detail.inWarehouseQty));
                ilst_parm.Add(new m_keyValue("@returnWarehouseQty", obj_detail.returnWarehouseQty));
                ilst_parm.Add(new m_keyValue("@supplyRate", obj_detail.supplyRate));
                ilst_parm.Add(new m_keyValue("@remark", obj_detail.remark));
                ilst_parm.Add(new m_keyValue("@creator", obj_detail.creator));
                ilst_parm.Add(new m_keyValue("@createDate", obj_detail.createDate));
                ilst_parm.Add(new m_keyValue("@updateLastUser", obj_detail.updateLastUser));
                ilst_parm.Add(new m_keyValue("@updateLastDate", obj_detail.updateLastDate));
                ilstKV.Add(new m_keyValue(strSql.ToString(), ilst_parm));
            }

            // The head statement and all detail statements go to one ExecuteSqlTran call; an empty
            // detail list still passes the head statement.
            m_sqlTransReturn obj_returnInfo = Selnovia.DBUtility.SqlHelper.ExecuteSqlTran(StrDBConnStr, obj_headSqlInfo.sql, obj_headSqlInfo.parm, "headId", ilstKV, null);

            // The first MainList entry is converted to int and returned as the new head id.
            int id = DBConvert.ToInt32(obj_returnInfo.MainList[0]);
            return id;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_purchase_order_head obj_model)
        {
            m_sqlInfo obj_sqlinfo = GetSqlOfAdd(obj_model);

            // The scalar is the value from "select @@identity", converted to int as the new id.
            object objResult = Selnovia.DBUtility.SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
            return DBConvert.ToInt32(objResult);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_purchase_order_head obj_model)
        {
            // obj_model.id must name an existing head, because the stored row is read here and its
            // orderNo is compared without a null check.
            m_purchase_order_head purchase_order_head = GetModel(obj_model.id);

            // The reference check runs only when the order number changes; an unchanged number
            // goes straight to the UPDATE.
            if (purchase_order_head.orderNo != obj_model.orderNo)
            {
                //产品
                IList<m_checkForFK> ilst_check = new List<m_checkForFK>();
                ilst_check.Add(new m_checkForFK("商品装箱表-订单号", "tb_container", "lotNo"));
                // Rows in tb_container whose lotNo equals the stored, old order number are
                // checked, and CheckDeleteFK receives that result before the UPDATE is built.
                CommonDALFun.CheckDeleteFK("订单表",Selnovia.DBUtility.SqlHelper.CheckFK(StrDBConnStr, ilst_check, purchase_order_head.orderNo));
            }

            m_sqlInfo obj_sqlinfo = GetSqlOfUpdate(obj_model);

            Selnovia.DBUtility.SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void UpdateStatus(m_purchase_order_head obj_model)
        {
            // Writes the status columns only, with no reference check.
            m_sqlInfo obj_sqlinfo = GetSqlOfUpdateStatus(obj_model);
            Selnovia.DBUtility.SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
        }

        /// <summary>
        /// 更新打印数量(多笔)
        /// </summary>
        public void UpdatePrintCount(string str_JoinId)
        {
            // The id string is split and bound inside GetSqlOfUpdatePrintCount, so one call adds
            // one to the print count of every listed head.
            m_sqlInfo obj_sqlinfo = GetSqlOfUpdatePrintCount(str_JoinId);
            Selnovia.DBUtility.SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
        }

        /// <summary>
        /// 更新装箱状态(多笔)
        /// </summary>
        public void UpdatePackStateType(string str_JoinId, int int_packStateType)
        {
            // Every listed head gets the same pack state in a single UPDATE; an empty or blank id
            // string matches nothing.
            m_sqlInfo obj_sqlinfo = GetSqlOfUpdatePackStateType(str_JoinId, int_packStateType);
            Selnovia.DBUtility.SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
        }

        /// <summary>
        /// 删除一条数据仓来单
        /// </summary>
        public void Delete(int int_id)
        {
            // int_id must name an existing head, since its orderNo is read without a null check
            // for the tb_container reference check.
            m_purchase_order_head purchase_order_head = GetModel(int_id);

            //采购单
            IList<m_checkForFK> ilst_check = new List<m_checkForFK>();
            ilst_check.Add(new m_checkForFK("商品装箱表", "tb_container", "lotNo"));
            // The check result goes to CheckDeleteFK before any delete is queued.
            CommonDALFun.CheckDeleteFK("订单表", Selnovia.DBUtility.SqlHelper.CheckFK(StrDBConnStr, ilst_check, purchase_order_head.orderNo));
            
            IList<m_keyValue> ilstSql = new List<m_keyValue>();

            // Details are queued first and the head second, so within the transaction the head row
            // is removed last.
            m_sqlInfo obj_sqlDetailinfo = GetSqlOfDetailDelete(int_id);
            ilstSql.Add(new m_keyValue(obj_sqlDetailinfo.sql, obj_sqlDetailinfo.parm));
            
            m_sqlInfo obj_sqlinfo = GetSqlOfDelete(int_id);
            ilstSql.Add(new m_keyValue(obj_sqlinfo.sql, obj_sqlinfo.parm));

            // Both deletes run in one ExecuteSqlTran call.
            Selnovia.DBUtility.SqlHelper.ExecuteSqlTran(StrDBConnStr, ilstSql, null);
        }

        /// <summary>
        /// 删除多笔数据(使用事务)
        /// </summary>
        public void DeleteByTran(IList<int> ilst_idList)
        {
            // An empty list returns at once without calling the transaction helper.
            if (ilst_idList.Count == 0) { return; }


            IList<m_keyValue> ilst_condition = new List<m_keyValue>();

            // For ids [3, 8] the queue is details of 3, head 3, details of 8, head 8, so every
            // head follows its own details.
            for (int i = 0; i < ilst_idList.Count; i++)
            {
                m_sqlInfo obj_sqlDetailinfo = GetSqlOfDetailDelete(ilst_idList[i]);
                ilst_condition.Add(new m_keyValue(obj_sqlDetailinfo.sql, obj_sqlDetailinfo.parm));

                m_sqlInfo obj_sqlinfo = GetSqlOfDelete(ilst_idList[i]);
                ilst_condition.Add(new m_keyValue(obj_sqlinfo.sql, obj_sqlinfo.parm));
            }
            // Unlike Delete, no tb_container reference check is made before these deletes run in
            // one transaction.
            Selnovia.DBUtility.SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_condition, null);
        }
        #endregion
        #endregion
    }
}
