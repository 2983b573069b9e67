/*
 * Reads warehouse import headers from the v_warehouse_import_head view, writes them to
 * tb_warehouse_import_head, and maps rows to m_warehouse_import_head. As in dal_sysfun, static
 * builders return SQL text plus named parameters, and the public methods run them through
 * SqlHelper on StrDBConnStr. Exists, counts and every read use the view, which may carry customer
 * and type-name columns the table lacks, while insert, update and delete target the table. Audit
 * fields come from CommonValue.Global.OperaUser and the current time rather than from the model.
 * Delete removes the packlist rows that share the header's importNo before the header itself,
 * passing both statements in one ExecuteSqlTran call.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;

using Selnovia.DBUtility;//Please add references
using Selnovia.Model;
using Selnovia.Common;
using Selnovia.DAL.cmn_fun;

using Selnovia.Model.common;
namespace Selnovia.DAL
{
	/// <summary>
	/// 数据访问类:m_warehouse_import_head
	/// </summary>
	public class dal_warehouse_import_head : DBManagerBase
	{
		public dal_warehouse_import_head()
		{}

        //为了多数据库访问增加
        public dal_warehouse_import_head(string conn) 
        { 
            // Replaces the connection string, so every later query on this instance goes to the
            // given database.
            this.StrDBConnStr=conn;
        }
        #region  BasicMethod

        #region  ExistsMethod

        public bool Exists(string str_fieldName, object obj_value, int int_id)
		{
            // The check runs against the view rather than the table, with field, value and int_id
            // passed unchanged to SqlHelper.IsExist.
            return Selnovia.DBUtility.SqlHelper.IsExist(StrDBConnStr, "v_warehouse_import_head", str_fieldName, obj_value, int_id);
		}


        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_key;
            // Counting also goes to the view, with condition text and parameters taken from
            // GetCondition, the same as the search query uses.
            string str_condition = GetCondition(ilst_condition, out ilst_key);
            return Selnovia.DBUtility.SqlHelper.GetCount(StrDBConnStr, "v_warehouse_import_head", str_condition, ilst_key);

        }
		#endregion
        #region common method
        private m_warehouse_import_head GetObject(DataRow dr_row)
        {
            m_warehouse_import_head m_model = new m_warehouse_import_head();
            // These columns are read only when present in the result table, so a DataTable from
            // another query without them still maps; the missing fields keep their defaults.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                m_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("customerCode"))
            {
                m_model.customerCode = DBConvert.ToString(dr_row["customerCode"]);
            }
            if (dr_row.Table.Columns.Contains("customerName"))
            {
                m_model.customerName = DBConvert.ToString(dr_row["customerName"]);
            }
            if (dr_row.Table.Columns.Contains("customerContact"))
            {
                m_model.customerContact = DBConvert.ToString(dr_row["customerContact"]);
            }
            if (dr_row.Table.Columns.Contains("customerPY"))
            {
                m_model.customerPY = DBConvert.ToString(dr_row["customerPY"]);
            }
            if (dr_row.Table.Columns.Contains("address"))
            {
                m_model.address = DBConvert.ToString(dr_row["address"]);
            }
            if (dr_row.Table.Columns.Contains("outerCodeQty"))
            {
                m_model.outerCodeQty = DBConvert.ToInt32(dr_row["outerCodeQty"]);
            }
            if (dr_row.Table.Columns.Contains("innerCodeQty"))
            {
                m_model.innerCodeQty = DBConvert.ToInt32(dr_row["innerCodeQty"]);
            }
            if (dr_row.Table.Columns.Contains("uTypeName"))
            {
                m_model.uTypeName = DBConvert.ToString(dr_row["uTypeName"]);
            }

            // These columns have no presence check, so any query whose rows are mapped here must
            // select all of them, or the DataRow indexer throws.
            m_model.id = DBConvert.ToInt32(dr_row["id"]);
            m_model.customerId = DBConvert.ToInt32(dr_row["customerId"]);
            m_model.poNo = DBConvert.ToString(dr_row["poNo"]);
            m_model.scanner = DBConvert.ToString(dr_row["scanner"]);
            m_model.importNo = DBConvert.ToString(dr_row["importNo"]);
            m_model.importNoOriginal = DBConvert.ToString(dr_row["importNoOriginal"]);
            m_model.isPass = DBConvert.ToInt32(dr_row["isPass"]);
            m_model.uType = DBConvert.ToInt32(dr_row["uType"]);
            m_model.remark = DBConvert.ToString(dr_row["remark"]);
            m_model.printCount = DBConvert.ToInt32(dr_row["printCount"]);
            m_model.creator = DBConvert.ToString(dr_row["creator"]);
            // A NULL createDate is skipped, so the model keeps its default date instead of a
            // converted DBNull; updateLastDate below is handled the same way.
            if (dr_row["createDate"] != DBNull.Value)
            {
                m_model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }
            m_model.updateLastUser = DBConvert.ToString(dr_row["updateLastUser"]);
            if (dr_row["updateLastDate"] != DBNull.Value)
            {
                m_model.updateLastDate = DBConvert.ToDateTimeByFormat(dr_row["updateLastDate"]);
            }

            return m_model;
        }


        #endregion




        #region sql语句

        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_keyvalue;

            StringBuilder oStrSql = new StringBuilder();
            // The column list matches the optional and required reads in GetObject. The 1=1 lets
            // the condition text and str_extraCondition be appended directly; str_extraCondition
            // goes in verbatim, so it must be complete SQL text or empty.
            oStrSql.Append("select id,customerId,customerCode,customerName,customerContact,customerPY,address,poNo,scanner,importNo,importNoOriginal,isPass,uType,uTypeName,remark,printCount,creator,createDate,updateLastUser,updateLastDate,outerCodeQty,innerCodeQty  \r\n                             FROM v_warehouse_import_head where 1=1 ");
            oStrSql.Append(GetCondition(ilst_condition, out ilst_keyvalue));
            oStrSql.Append(str_extraCondition);
            return new m_sqlInfo(oStrSql.ToString(), ilst_keyvalue);
        }

        internal static m_sqlInfo GetSqlOfAdd(m_warehouse_import_head obj_model)
        {
            StringBuilder oStrSql = new StringBuilder();
            oStrSql.Append("insert into tb_warehouse_import_head(");
            oStrSql.Append("customerId,poNo,scanner,importNo,importNoOriginal,isPass,uType,remark,printCount,creator,createDate,updateLastUser,updateLastDate)");
            oStrSql.Append(" values (");
            // id, customerCode and the other view-only columns are not inserted; only columns of
            // tb_warehouse_import_head appear.
            oStrSql.Append("@customerId,@poNo,@scanner,@importNo,@importNoOriginal,@isPass,@uType,@remark,@printCount,@creator,@createDate,@updateLastUser,@updateLastDate);");

            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@customerId", obj_model.customerId));
            ilst_parm.Add(new m_keyValue("@poNo", obj_model.poNo));
            ilst_parm.Add(new m_keyValue("@scanner", obj_model.scanner));
            ilst_parm.Add(new m_keyValue("@importNo", obj_model.importNo));
            ilst_parm.Add(new m_keyValue("@importNoOriginal", obj_model.importNoOriginal));
            ilst_parm.Add(new m_keyValue("@isPass", obj_model.isPass));
            ilst_parm.Add(new m_keyValue("@uType", obj_model.uType));
            ilst_parm.Add(new m_keyValue("@remark", obj_model.remark));
            ilst_parm.Add(new m_keyValue("@printCount", obj_model.printCount));
            // creator and updateLastUser are both taken from the current operator, ignoring
            // obj_model.creator and obj_model.updateLastUser.
            ilst_parm.Add(new m_keyValue("@creator", CommonValue.Global.OperaUser));
            // Both dates use the same local DateTime.Now, passed through
            // DBConvert.ToDateTimeByFormat, so a new header starts with equal create and
            // last-update times apart from the gap between the two calls.
            ilst_parm.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            ilst_parm.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));

            return new m_sqlInfo(oStrSql.ToString(), ilst_parm);
        }


        internal static m_sqlInfo GetSqlOfUpdate(m_warehouse_import_head obj_model)
        {
            StringBuilder oStrSql = new StringBuilder();
            // importNo, creator and createDate are not in the SET list, so an update keeps the
            // stored import number and creation audit. Delete relies on that stored importNo to
            // find the packlist rows.
            oStrSql.Append("update tb_warehouse_import_head set ");
            oStrSql.Append("customerId=@customerId,");
            oStrSql.Append("poNo=@poNo,");
            oStrSql.Append("scanner=@scanner,");
            oStrSql.Append("importNoOriginal=@importNoOriginal,");
            oStrSql.Append("isPass=@isPass,");
            oStrSql.Append("uType=@uType,");
            oStrSql.Append("remark=@remark,");
            oStrSql.Append("printCount=@printCount,");
            oStrSql.Append("updateLastUser=@updateLastUser,");
            oStrSql.Append("updateLastDate=@updateLastDate");
            oStrSql.Append(" where id=@id ");

            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // The row is chosen by obj_model.id; if it matches nothing, no row changes and no
            // error is raised here.
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@customerId", obj_model.customerId));
            ilst_parm.Add(new m_keyValue("@poNo", obj_model.poNo));
            ilst_parm.Add(new m_keyValue("@scanner", obj_model.scanner));
            ilst_parm.Add(new m_keyValue("@importNoOriginal", obj_model.importNoOriginal));
            ilst_parm.Add(new m_keyValue("@isPass", obj_model.isPass));
            ilst_parm.Add(new m_keyValue("@uType", obj_model.uType));
            ilst_parm.Add(new m_keyValue("@remark", obj_model.remark));
            ilst_parm.Add(new m_keyValue("@printCount", obj_model.printCount));
            // The last-update fields are always set from the current operator and time, whatever
            // the model holds.
            ilst_parm.Add(new m_keyValue("@updateLastUser", CommonValue.Global.OperaUser));
            ilst_parm.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));
            return new m_sqlInfo(oStrSql.ToString(), ilst_parm);
        }


        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // This statement removes only the header row; Delete adds the packlist cleanup in
            // front of it.
            string str_sql = @"delete from tb_warehouse_import_head 
                             where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(str_sql, ilst_parm);
        }


        #endregion





		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public m_warehouse_import_head GetModel(int int_id)
		{
            IList<m_condition> ilst_condition = new List<m_condition>();
            // The lookup queries the view by id with no extra text; no match gives null, and
            // several matches return only the first row.
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, "");

            DataSet oDataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSql.sql, objSql.parm);

            if (oDataSet.Tables[0].Rows.Count > 0)
            {
                DataRow dr_row = oDataSet.Tables[0].Rows[0];
                return GetObject(dr_row);
            }
            else
            {
                return null;
            }
		}

        public IList<m_warehouse_import_head> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {

            m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet oDataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSql.sql, objSql.parm);

            IList<m_warehouse_import_head> iList_result = new List<m_warehouse_import_head>();

            // With no rows, the result is an empty list, never null.
            if (oDataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in oDataSet.Tables[0].Rows)
                {
                    iList_result.Add(GetObject(row));
                }
            }

            return iList_result;
        }

        /// <summary>
        /// 根据条件获取数据表
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {

            m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet oDataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, objSql.sql, objSql.parm);

            // The first table is returned even when it has no rows.
            return oDataSet.Tables[0];
        }
	
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
            m_pageInfo objPageInfo = new m_pageInfo();
            // The total is a separate view count with its own parameters, taken before the page
            // query, so concurrent changes can make it disagree with the returned page.
            objPageInfo.recordCount = GetCount(ilst_condition);
            
            m_sqlInfo objSql = GetSqlOfSearch(ilst_condition, "");

            // The unpaged search SQL is wrapped by EnablePageForSQL, and the page query runs with
            // the search's own parameter list.
            string str_sql = CommonDALFun.EnablePageForSQL(objSql.sql,
                                                        int_pageIndex,
                                                        int_pageSize,
                                                        str_orderByField,
                                                        bool_IsDesc);

            DataSet oDataSet = SqlHelper.ExecuteForDataSet(StrDBConnStr, str_sql, objSql.parm);
            
            IList<m_warehouse_import_head> iList_result = new List<m_warehouse_import_head>();

            if (oDataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in oDataSet.Tables[0].Rows)
                {
                    iList_result.Add(GetObject(row));
                }
            }


            objPageInfo.recordList = iList_result;

            return objPageInfo;
		}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_warehouse_import_head obj_model)
        {            
            m_sqlInfo objSql = GetSqlOfAdd(obj_model);

            object obj_result = SqlHelper.ExecuteForScalar(StrDBConnStr, objSql.sql, objSql.parm);
            // Fields the builder skips, such as id and the audit values, are not taken from
            // obj_model; the return value is the scalar from the helper converted with
            // DBConvert.ToInt32.
            return DBConvert.ToInt32(obj_result);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_warehouse_import_head obj_model)
        {
            
            m_sqlInfo objSql = GetSqlOfUpdate(obj_model);

            SqlHelper.ExecuteSql(StrDBConnStr, objSql.sql, objSql.parm);
        }

        public void Delete(int int_id)
        {
            // Each entry pairs SQL text, as key, with its parameter list, as value, so several
            // statements can go to ExecuteSqlTran in one call.
            IList<m_keyValue> ilst_sql = new List<m_keyValue>();

            #region 先判断是否存在
            // The header is loaded first because its importNo is needed to find the packlist rows.
            // A missing id ends here with an exception before any statement is queued.
            m_warehouse_import_head objModel = this.GetModel(int_id);
            if (objModel == null)
            {
                throw new Exception("该入库单不存在!");
            }
            #region 删除明细
            //删除明细
            string str_deleteDownLoadDetail = @"delete from tb_packlist where importNo=@importNo";
            IList<m_keyValue> ilst_deleteDetailParm = new List<m_keyValue>();
            ilst_deleteDetailParm.Add(new m_keyValue("@importNo", objModel.importNo));
            // Packlist rows are matched by the header's importNo rather than its id, and are
            // queued before the header delete.
            ilst_sql.Add(new m_keyValue(str_deleteDownLoadDetail, ilst_deleteDetailParm));
            #endregion
            #endregion
            m_sqlInfo objSql = GetSqlOfDelete(int_id);
            ilst_sql.Add(new m_keyValue(objSql.sql, objSql.parm));

            // Both deletes go to ExecuteSqlTran in the order queued: packlist rows first, then the
            // header.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_sql);
        }
		#endregion  BasicMethod
	}
}
