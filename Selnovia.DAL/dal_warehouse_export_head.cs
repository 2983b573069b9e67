/*
 * Handles outbound warehouse head records. Reads go through the view v_warehouse_export_head,
 * which adds customer, sales, type and code-count columns; writes target tb_warehouse_export_head.
 * As in dal_user, internal static GetSqlOf* methods build an m_sqlInfo of SQL text plus m_keyValue
 * parameters, the public methods execute it through SqlHelper on StrDBConnStr, and reads share
 * GetSqlOfSearch and map rows with GetObject. Delete first loads the head, then finds the
 * packing-list rows sharing its exportNo, and sends their delete SQL together with the head's own
 * delete in one ExecuteSqlTran call.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Selnovia.DBUtility;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.DAL.cmn_fun;
using Selnovia.Common;


namespace Selnovia.DAL
{
    /// <summary>
    /// 出库
    /// </summary>
    public class dal_warehouse_export_head : DBManagerBase
    {
        #region 构造函数
        public dal_warehouse_export_head()
        {
        }
        /// <summary>
        /// Sets the connection used by every instance method, including the packing-list lookup
        /// inside Delete.
        /// </summary>
        public dal_warehouse_export_head(string conn)
        {
            this.StrDBConnStr = conn;
        }
        #endregion

        #region 基本操作
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Unlike dal_user, the existence check runs against the view rather than the table.
            return SqlHelper.IsExist(StrDBConnStr, "v_warehouse_export_head", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> m_param;
            // Uses the same GetCondition text as GetSqlOfSearch, so the count and the list filter
            // the view the same way.
            string str_condition = GetCondition(ilst_condition, out m_param);
            return SqlHelper.GetCount(StrDBConnStr, "v_warehouse_export_head", str_condition, m_param);
        }

        /// <summary>
        /// 从datarow　得到　model
        /// </summary>
        private m_warehouse_export_head GetObject(DataRow dr_row)
        {
            m_warehouse_export_head obj_model = new m_warehouse_export_head();

            // These view-only columns are read only when present; the columns after them are
            // indexed directly and throw if a row lacks them.
            if (dr_row.Table.Columns.Contains("orderNumber")) { obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]); }
            if (dr_row.Table.Columns.Contains("customerId")) { obj_model.customerId = DBConvert.ToInt32(dr_row["customerId"]); }
            if (dr_row.Table.Columns.Contains("customerCode")) { obj_model.customerCode = DBConvert.ToString(dr_row["customerCode"]); }
            if (dr_row.Table.Columns.Contains("customerName")) { obj_model.customerName = DBConvert.ToString(dr_row["customerName"]); }
            if (dr_row.Table.Columns.Contains("customerContact")) { obj_model.customerContact = DBConvert.ToString(dr_row["customerContact"]); }
            if (dr_row.Table.Columns.Contains("customerPY")) { obj_model.customerPY = DBConvert.ToString(dr_row["customerPY"]); }
            if (dr_row.Table.Columns.Contains("salesName")) { obj_model.salesName = DBConvert.ToString(dr_row["salesName"]); }
            if (dr_row.Table.Columns.Contains("address")) { obj_model.address = DBConvert.ToString(dr_row["address"]); }
            if (dr_row.Table.Columns.Contains("outerCodeQty")) { obj_model.outerCodeQty = DBConvert.ToInt32(dr_row["outerCodeQty"]); }
            if (dr_row.Table.Columns.Contains("innerCodeQty")) { obj_model.innerCodeQty = DBConvert.ToInt32(dr_row["innerCodeQty"]); }
            if (dr_row.Table.Columns.Contains("uTypeName")) { obj_model.uTypeName = DBConvert.ToString(dr_row["uTypeName"]); }

            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            // customerId is read again here with no column check, overriding the optional read
            // above, so a row without that column throws at this point.
            obj_model.customerId = DBConvert.ToInt32(dr_row["customerId"]);
            obj_model.salesId = DBConvert.ToInt32(dr_row["salesId"]);
            obj_model.scanner = DBConvert.ToString(dr_row["scanner"]);
            obj_model.exportNo = DBConvert.ToString(dr_row["exportNo"]);
            obj_model.customerOrderNo = DBConvert.ToString(dr_row["customerOrderNo"]);
            obj_model.isPass = DBConvert.ToInt32(dr_row["isPass"]);
            obj_model.uType = DBConvert.ToInt32(dr_row["uType"]);
            obj_model.remark = DBConvert.ToString(dr_row["remark"]);
            obj_model.printCount = DBConvert.ToInt32(dr_row["printCount"]);
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);
            // The two dates are converted only when not DBNull; a null keeps the model's default
            // value.
            if (dr_row["createDate"] != System.DBNull.Value) { obj_model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]); }
            obj_model.updateLastUser = DBConvert.ToString(dr_row["updateLastUser"]);
            if (dr_row["updateLastDate"] != System.DBNull.Value) { obj_model.updateLastDate = DBConvert.ToDateTimeByFormat(dr_row["updateLastDate"]); }
            return obj_model;
        }
        #endregion
        #region ========加==SQL===========

        #region 查询操作SQL
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> m_param;
            StringBuilder strSql = new StringBuilder();
            // outerCodeQty and innerCodeQty are selected with the other view columns, so GetObject
            // fills them for every search result.
            strSql.Append(@"select id,customerId,customerCode,customerName,customerContact,customerPY,salesId,salesName,address,scanner,exportNo,customerOrderNo,isPass,uType,uTypeName,remark,printCount,creator,createDate,updateLastUser,updateLastDate,outerCodeQty,innerCodeQty  
                             FROM v_warehouse_export_head where 1=1 ");
            // Conditions go first, then str_extraCondition is appended verbatim; only
            // GetCondition's parameters travel with the SQL.
            strSql.Append(GetCondition(ilst_condition, out m_param));
            strSql.Append(str_extraCondition);
            m_sqlInfo obj_rtn = new m_sqlInfo(strSql.ToString(), m_param);
            return obj_rtn;
        }
        #endregion

        #region 新增操作SQL
        internal static m_sqlInfo GetSqlOfAdd(m_warehouse_export_head obj_model)
        {
            // Unlike the user insert, this one also fills updateLastUser and updateLastDate, so a
            // new head starts with both audit pairs set to the operator and the build time.
            StringBuilder parm = new StringBuilder();
            parm.Append("insert into tb_warehouse_export_head(");
            parm.Append("customerId,salesId,scanner,exportNo,customerOrderNo,isPass,uType,remark,printCount,creator,createDate,updateLastUser,updateLastDate)");
            parm.Append(" values (");
            parm.Append("@customerId,@salesId,@scanner,@exportNo,@customerOrderNo,@isPass,@uType,@remark,@printCount,@creator,@createDate,@updateLastUser,@updateLastDate);");

            IList<m_keyValue> lstParm = new List<m_keyValue>();
            lstParm.Add(new m_keyValue("@customerId", obj_model.customerId));
            lstParm.Add(new m_keyValue("@salesId", obj_model.salesId));
            lstParm.Add(new m_keyValue("@scanner", obj_model.scanner));
            lstParm.Add(new m_keyValue("@exportNo", obj_model.exportNo));
            lstParm.Add(new m_keyValue("@customerOrderNo", obj_model.customerOrderNo));
            lstParm.Add(new m_keyValue("@isPass", obj_model.isPass));
            lstParm.Add(new m_keyValue("@uType", obj_model.uType));
            lstParm.Add(new m_keyValue("@remark", obj_model.remark));
            // isPass, uType and printCount are taken from the model as given; nothing here
            // supplies a default.
            lstParm.Add(new m_keyValue("@printCount", obj_model.printCount));

            // Creator and last-update user both come from the global operator, not from the model.
            lstParm.Add(new m_keyValue("@creator", Selnovia.Common.CommonValue.Global.OperaUser));
            lstParm.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(System.DateTime.Now)));
            lstParm.Add(new m_keyValue("@updateLastUser", Selnovia.Common.CommonValue.Global.OperaUser));
            lstParm.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(System.DateTime.Now)));

            m_sqlInfo obj_rtn = new m_sqlInfo(parm.ToString(), lstParm);
            return obj_rtn;
        }
        #endregion

        #region 更新操作SQL
        internal static m_sqlInfo GetSqlOfUpdate(m_warehouse_export_head obj_model)
        {
            StringBuilder parm = new StringBuilder();
            // exportNo is not in the SET list, so Update never changes it; the number therefore
            // stays the link Delete uses to find packing-list rows.
            parm.Append("update tb_warehouse_export_head set ");
            parm.Append("customerId=@customerId,");
            parm.Append("salesId=@salesId,");
            parm.Append("scanner=@scanner,");
            parm.Append("customerOrderNo=@customerOrderNo,");
            parm.Append("isPass=@isPass,");
            parm.Append("uType=@uType,");
            parm.Append("remark=@remark,");
            parm.Append("printCount=@printCount,");
            parm.Append("updateLastUser=@updateLastUser,");
            parm.Append("updateLastDate=@updateLastDate");
            parm.Append(" where id=@id ");

            IList<m_keyValue> lstParm = new List<m_keyValue>();
            // @id fills the where clause; an id that matches no row leaves the table unchanged.
            lstParm.Add(new m_keyValue("@id", obj_model.id));
            lstParm.Add(new m_keyValue("@customerId", obj_model.customerId));
            lstParm.Add(new m_keyValue("@salesId", obj_model.salesId));
            lstParm.Add(new m_keyValue("@scanner", obj_model.scanner));
            lstParm.Add(new m_keyValue("@customerOrderNo", obj_model.customerOrderNo));
            lstParm.Add(new m_keyValue("@isPass", obj_model.isPass));
            lstParm.Add(new m_keyValue("@uType", obj_model.uType));
            lstParm.Add(new m_keyValue("@remark", obj_model.remark));
            lstParm.Add(new m_keyValue("@printCount", obj_model.printCount));
            lstParm.Add(new m_keyValue("@updateLastUser", Selnovia.Common.CommonValue.Global.OperaUser));
            lstParm.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(System.DateTime.Now)));

            m_sqlInfo obj_rtn = new m_sqlInfo(parm.ToString(), lstParm);
            return obj_rtn;
        }
        #endregion

        #region 删除操作SQL
        internal static m_sqlInfo GetSqlOfDelete(Int32 int_id)
        {
            // Removes only the head row; Delete puts this statement last, after the packing-row
            // deletes.
            string strSql = @"delete from tb_warehouse_export_head 
                             where id=@id";
            IList<m_keyValue> lstParm = new List<m_keyValue>();
            lstParm.Add(new m_keyValue("@id", int_id));

            m_sqlInfo obj_rtn = new m_sqlInfo(strSql, lstParm);
            return obj_rtn;
        }
        #endregion


        #endregion
        #region ========加==LINQ===========

        #region 查询操作
        /// <summary>
        /// 获取對象
        /// </summary>
        public m_warehouse_export_head GetModel(Int32 int_id)
        {
            //筛选条件
            IList<m_condition> lsParam = new List<m_condition>();
            // A single equality filter on id, run through the shared search SQL.
            lsParam.Add(new m_condition("id", int_id));

            //sql
            m_sqlInfo obj_sqlinfo = GetSqlOfSearch(lsParam, "");

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
            // Only the first row is mapped; no match returns null, which Delete relies on to
            // detect a missing head.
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

        /// <summary>
        /// 查询列表
        /// </summary>
        public IList<m_warehouse_export_head> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            //sql
            m_sqlInfo obj_sqlinfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
            // Created before the check, so no matching rows gives an empty list rather than null.
            IList<m_warehouse_export_head> ilst_objModel = new List<m_warehouse_export_head>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_objModel.Add(GetObject(dr));
                }
            }
            return ilst_objModel;
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            //sql
            m_sqlInfo obj_sqlinfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
            // Returns the raw first table with view column names, without GetObject.
            return ds.Tables[0];
        }

        /// <summary>
        /// 根据条件及排序获取对象列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo pif_info = new m_pageInfo();
            // Counted with a separate query before the page query, so recordCount is the total of
            // all matches while recordList is one page.
            pif_info.recordCount = GetCount(ilst_condition);

            //SQL
            m_sqlInfo obj_sqlinfo = GetSqlOfSearch(ilst_condition, "");

            //SQL 查询
            string strSqlForPage = CommonDALFun.EnablePageForSQL(obj_sqlinfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // The paged SQL keeps the search parameters, so EnablePageForSQL must not rename the @
            // placeholders.
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, strSqlForPage, obj_sqlinfo.parm);
            //赋值
            IList<m_warehouse_export_head> ilst_objModel = new List<m_warehouse_export_head>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_objModel.Add(GetObject(dr));
                }
            }
            pif_info.recordList = ilst_objModel;

            return pif_info;
        }
        #endregion

        #region 新增操作
        public Int32 Add(m_warehouse_export_head obj_model)
        {
            m_sqlInfo obj_sqlinfo = GetSqlOfAdd(obj_model);
            Object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
            // The scalar from the insert command is converted with DBConvert.ToInt32 as the return
            // value.
            return DBConvert.ToInt32(obj);
        }
        #endregion

        #region 更新操作
        public void Update(m_warehouse_export_head obj_model)
        {
            m_sqlInfo obj_sqlinfo = GetSqlOfUpdate(obj_model);
            // Runs the update on this instance's connection; exportNo, creator and createDate keep
            // their stored values.
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
        }
        #endregion

        #region 删除操作
        /// <summary>
        /// Deletes a head and the packing-list rows that share its exportNo, sending all the
        /// statements together.
        /// </summary>
        public void Delete(Int32 int_id)
        {
            //事务
            IList<m_keyValue> m_lstTrans = new List<m_keyValue>();

            // Loading the head first supplies exportNo; an unknown id throws here, before any SQL
            // is queued.
            m_warehouse_export_head obj_model = GetModel(int_id);
            if (obj_model == null)
                throw new Exception("该出库单不存在!");
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Packing rows are linked to the head by exportNo, not by the head's id.
            ilst_condition.Add(new m_condition("exportNo", obj_model.exportNo));
            // The packing rows are looked up on this.StrDBConnStr, where the transaction below runs.
            IList<m_packlist> ilst_pack = new dal_packlist(this.StrDBConnStr).GetList(ilst_condition, "");
            if (ilst_pack.Count > 0)
            {
                foreach (m_packlist model in ilst_pack)
                {
                    // The returned SQL and parameters for each packing row are queued here, not
                    // executed separately.
                    m_sqlInfo sql_pack = new dal_packlist().DeleteExport_SqlInfo(model.id);
                    // Each m_keyValue pairs a statement's text with its parameter list, the form
                    // ExecuteSqlTran receives.
                    m_lstTrans.Add(new m_keyValue(sql_pack.sql, sql_pack.parm));
                }
            }

            m_sqlInfo obj_sqlinfo = GetSqlOfDelete(int_id);
            // The head delete is added last, after every packing-row delete; with no packing rows
            // the list holds only this statement.
            m_lstTrans.Add(new m_keyValue(obj_sqlinfo.sql, obj_sqlinfo.parm));
            // All queued statements go to ExecuteSqlTran in one call, in list order.
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, m_lstTrans);
        }
        #endregion


        #endregion
    }
}
