/*
 * Maps container (box) records between the v_container view, the tb_container table and
 * m_container objects, and runs the reads and writes for them through SqlHelper. Each GetSqlOf*
 * method only builds SQL text plus an m_keyValue parameter list, packed in an m_sqlInfo. The
 * public methods then either run one statement directly or queue several and pass them to
 * SqlHelper.ExecuteSqlTran to run as a transaction. Reads go through GetSqlOfSearch and then
 * GetObject, which turns each DataRow into an m_container. AddTran creates an outer box plus a run
 * of child boxes in one transaction, and DeleteContainerAndProduct removes a box together with its
 * packing-list rows and its links to child boxes.
 */
using System;
using System.Collections.Generic;
using Selnovia.Common;
using Selnovia.DBUtility;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.DAL.cmn_fun;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace Selnovia.DAL
{
	/// <summary>
    /// 数据访问类：产品表
    /// </summary>
    public class dal_container:DBManagerBase
    {
        /// <summary>
        /// With no connection string, StrDBConnStr keeps whatever value DBManagerBase gives it.
        /// </summary>
        public dal_container()
        {}
        public dal_container(string conn)
        {
            // Every query in this class reads StrDBConnStr, so this overload points the whole
            // instance at another database.
            StrDBConnStr = conn;
        }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string str_fieldName,object obj_value,int int_id)
        {            
            // The check runs against the v_container view rather than tb_container, for the given
            // field and value, and SqlHelper.IsExist also receives int_id.
            return SqlHelper.IsExist(StrDBConnStr, "v_container", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 查询总数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_keyValue;
            // GetCondition returns the WHERE fragment and, through the out list, the matching
            // parameters, so the text and the parameters must stay together when passed on.
            String  str_sql = GetCondition(ilst_condition, out ilst_keyValue);

            return SqlHelper.GetCount(StrDBConnStr, "v_container", str_sql, ilst_keyValue);
        }

        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="dr_row">实体对应数据表行</param>
        /// <returns>实体</returns>
        private m_container GetObject(DataRow dr_row)
        {
            // Fills an m_container from one row of the search query; GetList, GetModel and
            // GetListForPage all rely on it, so it must accept every column set GetSqlOfSearch
            // selects.
            var obj_model = new m_container();  
			// The columns in this guarded block are checked with Contains before they are read, so
			// a table that lacks them still maps and those properties keep their defaults.
			if(dr_row.Table.Columns.Contains("orderNumber")) {
				obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
			}
			if(dr_row.Table.Columns.Contains("parentBoxNo")) {
				obj_model.parentBoxNo =  DBConvert.ToString(dr_row["parentBoxNo"]);
			}
			if(dr_row.Table.Columns.Contains("BoxCount")) {
				obj_model.BoxCount = DBConvert.ToInt32(dr_row["BoxCount"]);
			}
			if(dr_row.Table.Columns.Contains("OrderBoxCount")) {
				obj_model.OrderBoxCount = DBConvert.ToInt32(dr_row["OrderBoxCount"]);
			}
			if(dr_row.Table.Columns.Contains("SNCount")) {
				obj_model.SNCount = DBConvert.ToInt32(dr_row["SNCount"]);
			}
			if(dr_row.Table.Columns.Contains("SNCount2")) {
				obj_model.SNCount2 = DBConvert.ToInt32(dr_row["SNCount2"]);
			}
			if(dr_row.Table.Columns.Contains("yyNo")) {
				obj_model.yyNo =  DBConvert.ToString(dr_row["yyNo"]);
			}
			if(dr_row.Table.Columns.Contains("yyInWarehouseDate")) {
				obj_model.yyInWarehouseDate =  DBConvert.ToString(dr_row["yyInWarehouseDate"]);
			}
			if(dr_row.Table.Columns.Contains("customerName")) {
				obj_model.customerName =  DBConvert.ToString(dr_row["customerName"]);
			}
			if(dr_row.Table.Columns.Contains("receiver")) {
				obj_model.receiver =  DBConvert.ToString(dr_row["receiver"]);
			}
			if(dr_row.Table.Columns.Contains("receiverTel")) {
				obj_model.receiverTel =  DBConvert.ToString(dr_row["receiverTel"]);
			}
			if(dr_row.Table.Columns.Contains("customerCity")) {
				obj_model.customerCity =  DBConvert.ToString(dr_row["customerCity"]);
			}
			if(dr_row.Table.Columns.Contains("customerWarehouseName")) {
				obj_model.customerWarehouseName =  DBConvert.ToString(dr_row["customerWarehouseName"]);
			}
			if(dr_row.Table.Columns.Contains("BoxGoodsTotalQty")) {
				obj_model.BoxGoodsTotalQty = DBConvert.ToInt32(dr_row["BoxGoodsTotalQty"]);
			}
            // These columns are read with no Contains check, and the DataRow indexer throws
            // ArgumentException for a missing column, so any query fed to this method must select
            // all of them.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
			obj_model.uflg = DBConvert.ToInt32(dr_row["uflg"]);
            obj_model.secCodeIsModel = DBConvert.ToString(dr_row["secCodeIsModel"]);
            obj_model.boxNo = DBConvert.ToString(dr_row["boxNo"]);
            obj_model.boxNoCustom = DBConvert.ToString(dr_row["boxNoCustom"]);
            obj_model.parentId = DBConvert.ToInt32(dr_row["parentId"]);
            obj_model.item = DBConvert.ToString(dr_row["item"]);
            obj_model.secCode = DBConvert.ToString(dr_row["secCode"]);
            obj_model.lotNo = DBConvert.ToString(dr_row["lotNo"]);
            obj_model.model = DBConvert.ToString(dr_row["model"]);
            obj_model.packQty = DBConvert.ToInt32(dr_row["packQty"]);
            obj_model.qty = DBConvert.ToInt32(dr_row["qty"]);
            obj_model.unit = DBConvert.ToString(dr_row["unit"]);
            obj_model.special = DBConvert.ToString(dr_row["special"]);
            obj_model.vendorCode = DBConvert.ToString(dr_row["vendorCode"]);
            obj_model.barCode1 = DBConvert.ToString(dr_row["barCode1"]);
            obj_model.barCode2 = DBConvert.ToString(dr_row["barCode2"]);
            obj_model.barCode3 = DBConvert.ToString(dr_row["barCode3"]);
            obj_model.isPrint = DBConvert.ToInt32(dr_row["isPrint"]);
			obj_model.againPrint = DBConvert.ToInt32(dr_row["againPrint"]);
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);
            obj_model.creatorCK = DBConvert.ToString(dr_row["creatorCK"]);
            obj_model.batchLotNo = DBConvert.ToString(dr_row["batchLotNo"]);
            // createDate is only converted when the value is not DBNull, so a null date leaves the
            // model's default value in place.
            if(dr_row["createDate"]!=DBNull.Value)
            {
                obj_model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            } 
            // Plain ToString turns DBNull into an empty string, so createDateCK never comes back
            // null from here.
            obj_model.createDateCK = dr_row["createDateCK"].ToString();
            return obj_model;
        }

        /// <summary>
        /// Builds the shared SELECT for the view; str_extraCondition is appended raw after the
        /// generated conditions, so callers use it for trailing clauses such as " order by id asc".
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition,string str_extraCondition)
        {
            IList<m_keyValue> ilst_keyValue;
            var str_sql = new StringBuilder();

            // The "where 1=1" gives the generated condition text a WHERE clause to attach to
            // whether or not any conditions exist.
            str_sql.Append(@"select id,uflg,secCodeIsModel,boxNo,boxNoCustom,parentId,parentBoxNo,item,secCode,lotNo,yyNo,yyInWarehouseDate,customerCity,customerWarehouseName,customerName,receiver,receiverTel,model,packQty,qty,unit,special,vendorCode,barCode1,barCode2,barCode3,OrderBoxCount,BoxCount,SNCount,SNCount2,BoxGoodsTotalQty,isPrint,againPrint,creator,createDate,creatorCK,createDateCK,batchLotNo  
                              From v_container where 1=1 ");
            str_sql.Append(GetCondition(ilst_condition,out ilst_keyValue));
            // This text goes into the SQL as is, with no parameters, so it must already be valid
            // SQL.
            str_sql.Append(str_extraCondition);

            return new m_sqlInfo(str_sql.ToString(),ilst_keyValue);
        }

        internal static m_sqlInfo GetSqlOfAdd(m_container obj_model)
        {
            StringBuilder str_sql = new StringBuilder();
            str_sql.Append("insert into tb_container(");
            str_sql.Append("uflg,secCodeIsModel,boxNo,boxNoCustom,parentId,item,secCode,lotNo,model,packQty,qty,unit,special,vendorCode,barCode1,barCode2,barCode3,isPrint,againPrint,creator,createDate,creatorCK,createDateCK,batchLotNo)");
            str_sql.Append(" values (");
            // Each placeholder here has a matching m_keyValue added below; adding a column means
            // changing the column list, this list and the parameters together.
            str_sql.Append("@uflg,@secCodeIsModel,@boxNo,@boxNoCustom,@parentId,@item,@secCode,@lotNo,@model,@packQty,@qty,@unit,@special,@vendorCode,@barCode1,@barCode2,@barCode3,@isPrint,@againPrint,@creator,@createDate,@creatorCK,@createDateCK,@batchLotNo);select @@identity");          
			
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
			ilst_keyValue.Add(new m_keyValue("@uflg",obj_model.uflg));
            ilst_keyValue.Add(new m_keyValue("@secCodeIsModel",obj_model.secCodeIsModel));
            ilst_keyValue.Add(new m_keyValue("@boxNo",obj_model.boxNo));
            ilst_keyValue.Add(new m_keyValue("@boxNoCustom",obj_model.boxNoCustom));
            ilst_keyValue.Add(new m_keyValue("@parentId",obj_model.parentId));
            ilst_keyValue.Add(new m_keyValue("@item",obj_model.item));
            ilst_keyValue.Add(new m_keyValue("@secCode",obj_model.secCode));
            ilst_keyValue.Add(new m_keyValue("@lotNo",obj_model.lotNo));
            ilst_keyValue.Add(new m_keyValue("@model",obj_model.model));
            ilst_keyValue.Add(new m_keyValue("@packQty",obj_model.packQty));
            ilst_keyValue.Add(new m_keyValue("@qty",obj_model.qty));
            ilst_keyValue.Add(new m_keyValue("@unit",obj_model.unit));
            ilst_keyValue.Add(new m_keyValue("@special",obj_model.special));
            ilst_keyValue.Add(new m_keyValue("@vendorCode",obj_model.vendorCode));
            ilst_keyValue.Add(new m_keyValue("@barCode1",obj_model.barCode1));
            ilst_keyValue.Add(new m_keyValue("@barCode2",obj_model.barCode2));
            ilst_keyValue.Add(new m_keyValue("@barCode3",obj_model.barCode3));
            ilst_keyValue.Add(new m_keyValue("@isPrint",obj_model.isPrint));
	        ilst_keyValue.Add(new m_keyValue("@againPrint",obj_model.againPrint));
			// creator is always taken from CommonValue.Global.OperaUser, not from
			// obj_model.creator, so a caller cannot choose who is recorded as creator.
			ilst_keyValue.Add(new m_keyValue("@creator",CommonValue.Global.OperaUser));
            ilst_keyValue.Add(new m_keyValue("@createDate",obj_model.createDate));
            ilst_keyValue.Add(new m_keyValue("@creatorCK",obj_model.creatorCK));
            ilst_keyValue.Add(new m_keyValue("@createDateCK",obj_model.createDateCK));
          
            // batchLotNo goes through DBConvert.ToString before binding, unlike the other string
            // fields, which are passed as they are.
            ilst_keyValue.Add(new m_keyValue("@batchLotNo",DBConvert.ToString(obj_model.batchLotNo)));

            return new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// Full update by id of the label, print and parent fields; boxNo is rewritten too, but
        /// creator, creation dates, batchLotNo and the CK fields are left unchanged.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdate(m_container obj_model)
        {
            StringBuilder str_sql = new StringBuilder();
            str_sql.Append("update tb_container set ");
			str_sql.Append("uflg=@uflg,");
            str_sql.Append("secCodeIsModel=@secCodeIsModel,");
            str_sql.Append("boxNo=@boxNo,");
            str_sql.Append("boxNoCustom=@boxNoCustom,");
            str_sql.Append("parentId=@parentId,");
            str_sql.Append("item=@item,");
            str_sql.Append("secCode=@secCode,");
            str_sql.Append("lotNo=@lotNo,");
            str_sql.Append("model=@model,");
            str_sql.Append("packqty=@packqty,");
            str_sql.Append("qty=@qty,");
            str_sql.Append("unit=@unit,");
            str_sql.Append("special=@special,");
            str_sql.Append("vendorCode=@vendorCode,");
            str_sql.Append("barCode1=@barCode1,");
            str_sql.Append("barCode2=@barCode2,");
            str_sql.Append("barCode3=@barCode3,");
            str_sql.Append("isPrint=@isPrint,");
			str_sql.Append("againPrint=@againPrint");
            // Only the row whose id equals obj_model.id is changed; if no such row exists the
            // update affects nothing.
            str_sql.Append(" where id=@id ");

            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            //需要明确指出每个参数类型，不然C# sql会报错
            ilst_keyValue.Add(new m_keyValue("@id", obj_model.id));
			ilst_keyValue.Add(new m_keyValue("@uflg", obj_model.uflg));
            ilst_keyValue.Add(new m_keyValue("@secCodeIsModel", obj_model.secCodeIsModel));
            ilst_keyValue.Add(new m_keyValue("@boxNo", obj_model.boxNo));
            ilst_keyValue.Add(new m_keyValue("@boxNoCustom", obj_model.boxNoCustom));
            ilst_keyValue.Add(new m_keyValue("@parentId", obj_model.parentId));
            ilst_keyValue.Add(new m_keyValue("@item", obj_model.item));
            ilst_keyValue.Add(new m_keyValue("@secCode", obj_model.secCode));
            ilst_keyValue.Add(new m_keyValue("@lotNo", obj_model.lotNo));
            ilst_keyValue.Add(new m_keyValue("@model", obj_model.model));
            ilst_keyValue.Add(new m_keyValue("@packqty", obj_model.packQty));
            ilst_keyValue.Add(new m_keyValue("@qty", obj_model.qty));
            ilst_keyValue.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_keyValue.Add(new m_keyValue("@special", obj_model.special));
            ilst_keyValue.Add(new m_keyValue("@vendorCode", obj_model.vendorCode));
            ilst_keyValue.Add(new m_keyValue("@barCode1", obj_model.barCode1));
            ilst_keyValue.Add(new m_keyValue("@barCode2", obj_model.barCode2));
            ilst_keyValue.Add(new m_keyValue("@barCode3", obj_model.barCode3));
            ilst_keyValue.Add(new m_keyValue("@isPrint", obj_model.isPrint));
			ilst_keyValue.Add(new m_keyValue("@againPrint", obj_model.againPrint));
            return new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// Updates only the two CK fields, so it can run without the caller loading or resending
        /// the rest of the record.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdateCK(m_container obj_model)
        {
            StringBuilder str_sql = new StringBuilder();
            str_sql.Append("update tb_container set ");
            str_sql.Append("creatorCK=@creatorCK, ");
            str_sql.Append("createDateCK=@createDateCK");          
            str_sql.Append(" where id=@id ");

            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            //需要明确指出每个参数类型，不然C# sql会报错
            ilst_keyValue.Add(new m_keyValue("@id", obj_model.id));
            ilst_keyValue.Add(new m_keyValue("@creatorCK", obj_model.creatorCK));
            ilst_keyValue.Add(new m_keyValue("@createDateCK", obj_model.createDateCK));
            return new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
        }

        /// <summary>
        /// Moves a box under another parent, or detaches it when parentId is 0, by changing only
        /// that one column.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdateParentId(m_container obj_model)
        {
            StringBuilder str_sql = new StringBuilder();
            str_sql.Append("update tb_container set ");
            str_sql.Append("parentId=@parentId ");        
            str_sql.Append(" where id=@id ");

            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            //需要明确指出每个参数类型，不然C# sql会报错
            ilst_keyValue.Add(new m_keyValue("@id", obj_model.id));
            ilst_keyValue.Add(new m_keyValue("@parentId", obj_model.parentId));            
            return new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
        }
		
        /// <summary>
        /// Rewrites only the printed label fields; boxNo, qty, parentId and the print flags stay as
        /// they are, which lets labels be edited without touching stock or hierarchy.
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdateOnlyLable(m_container obj_model)
        {
            StringBuilder str_sql = new StringBuilder();
            str_sql.Append("update tb_container set ");
            str_sql.Append("boxNoCustom=@boxNoCustom,");
            str_sql.Append("item=@item,");
            str_sql.Append("secCodeIsModel=@secCodeIsModel,");
            str_sql.Append("secCode=@secCode,");
            str_sql.Append("lotNo=@lotNo,");
            str_sql.Append("model=@model,");
            str_sql.Append("packqty=@packqty,");
            str_sql.Append("unit=@unit,");
            str_sql.Append("special=@special,");
            str_sql.Append("vendorCode=@vendorCode,");
            str_sql.Append("barCode1=@barCode1,");
            str_sql.Append("barCode2=@barCode2,");
            str_sql.Append("barCode3=@barCode3");
            str_sql.Append(" where id=@id ");

            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            //需要明确指出每个参数类型，不然C# sql会报错
            ilst_keyValue.Add(new m_keyValue("@id", obj_model.id));          
            ilst_keyValue.Add(new m_keyValue("@boxNoCustom", obj_model.boxNoCustom));
            ilst_keyValue.Add(new m_keyValue("@secCodeIsModel", obj_model.secCodeIsModel));
            ilst_keyValue.Add(new m_keyValue("@item", obj_model.item));
            ilst_keyValue.Add(new m_keyValue("@secCode", obj_model.secCode));
            ilst_keyValue.Add(new m_keyValue("@lotNo", obj_model.lotNo));
            ilst_keyValue.Add(new m_keyValue("@model", obj_model.model));
            ilst_keyValue.Add(new m_keyValue("@packqty", obj_model.packQty));
            ilst_keyValue.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_keyValue.Add(new m_keyValue("@special", obj_model.special));
            ilst_keyValue.Add(new m_keyValue("@vendorCode", obj_model.vendorCode));
            ilst_keyValue.Add(new m_keyValue("@barCode1", obj_model.barCode1));
            ilst_keyValue.Add(new m_keyValue("@barCode2", obj_model.barCode2));
            ilst_keyValue.Add(new m_keyValue("@barCode3", obj_model.barCode3));          
            return new m_sqlInfo(str_sql.ToString(), ilst_keyValue);
        }
        /// <summary>
        /// Turns a comma-separated id string into one delete with a separate parameter per id, so
        /// the ids never reach the SQL text directly.
        /// </summary>
        internal static m_sqlInfo GetSqlOfDeleteMore(string str_id)
        {
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            //需要明确指出每个参数类型，不然C# sql会报错
            ilst_keyValue.Add(new m_keyValue("@id", 0));
            var lst_parmName = new List<string>();
            if (!string.IsNullOrEmpty(str_id))
            {
                string[] arr_id = str_id.Split(',');
                for (int i = 0; i < arr_id.Length; i++)
                {
                    int int_value;
                    // Each piece has spaces and single quotes trimmed before parsing, so "'3',
                    // '7'" yields 3 and 7; a piece that does not parse as an int is skipped.
                    if (int.TryParse(arr_id[i].Trim(' ', '\''), out int_value))
                    {
                        // The name uses the position in the split array, so for "5,x,9" the
                        // parameters are @delId0=5 and @delId2=9, and a skipped piece leaves a gap
                        // but no duplicate name.
                        string str_parmName = "@delId" + i;
                        lst_parmName.Add(str_parmName);
                        ilst_keyValue.Add(new m_keyValue(str_parmName, int_value));
                    }
                }
            }
            // With the example above, this gives "... where id<>@id and id in (@delId0,@delId2)".
            string str_sql = "delete from tb_container  where id<>@id and id in (" + string.Join(",", lst_parmName) +")";
            return new m_sqlInfo(str_sql, ilst_keyValue);
        }

        /// <summary>
        /// Deletes exactly one tb_container row by id; child rows that point to it through parentId
        /// are not changed here.
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string str_sql = @"delete from tb_container 
                               where id=@id";
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            //需要明确指出每个参数类型，不然C# sql会报错
            ilst_keyValue.Add(new m_keyValue("@id", int_id));          
            return new m_sqlInfo(str_sql, ilst_keyValue);
        }

        /// <summary>
        /// Deletes the tb_order_packing_list rows that reference the container; it is meant to run
        /// inside DeleteContainerAndProduct's transaction.
        /// </summary>
        internal static m_sqlInfo GetSqlOfDeleteProduct(int int_containerId)
        {
            string str_sql = @"delete from tb_order_packing_list 
                               where containerId=@containerId";
            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();
            //需要明确指出每个参数类型，不然C# sql会报错
            ilst_keyValue.Add(new m_keyValue("@containerId", int_containerId));
            return new m_sqlInfo(str_sql, ilst_keyValue);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_container GetModel(int int_id)
        {
            // Looks up a single container through the general search path using one "id" condition
            // and no extra clause.
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id",int_id));
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            // When no row matches, the method returns null instead of throwing, so callers must
            // check for null.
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
        /// Returns an empty list, never null, when nothing matches; each row is mapped through
        /// GetObject.
        /// </summary>
        public IList<m_container> GetList(IList<m_condition> ilst_condition,string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql,obj_sqlInfo.parm);
            var ilst_model = new List<m_container>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(dr_row));
                }
            }
            return ilst_model;
        }


        /// <summary>
        /// Returns the raw first table of the search, with the same columns GetSqlOfSearch selects,
        /// for callers that bind data directly.
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return ds.Tables[0];
        }
        
        /// <summary>
        /// The total count and the page rows come from two separate queries with the same
        /// conditions, so recordCount can differ from the rows if data changes between them.
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition,
                                        int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            var obj_pageInfo = new m_pageInfo();           

            // GetCount builds its own parameter list from ilst_condition, apart from the one used
            // for the page query below.
            obj_pageInfo.recordCount = GetCount(ilst_condition);
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition, "");
            // The plain search SQL is wrapped for paging with the given page index, size and ORDER
            // BY field, and it reuses the search's own parameters.
            var sql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, sql, obj_sqlInfo.parm);
            IList<m_container> ilst_model = new List<m_container>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(dr_row));
                }
            }
            obj_pageInfo.recordList = ilst_model;
            return obj_pageInfo;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="obj_model">实体</param>
        /// <returns>增加记录的编号，有则返回，无则返回0</returns>
        public int Add(m_container obj_model)
        {
            // The scalar returned is the value of select @@identity from the insert, converted
            // with DBConvert.ToInt32.
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
            Object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, obj_sqlInfo.sql,obj_sqlInfo.parm);
            return DBConvert.ToInt32(obj);
        }


        /// <summary>
        /// 增加一组数据
        /// </summary>
        /// <returns>成功true/失败false</returns>
        public m_dbresult AddTran(m_container objm_OuterBoxModel, m_container obj_model, int int_BoxQty, string str_YMD)
        {
            // One GUID is shared as batchLotNo by the outer box and every child created in this
            // call, which ties the whole batch together.
            string str_batchLotNo = Guid.NewGuid().ToString();

            // A new outer box number is drawn from the BillOfBoxNo sequence for the current time,
            // and the child box numbers below are derived from it.
            var str_boxNo = new dal_setting().GetBillNo(m_billNoInfo.BillOfBoxNo, DateTime.Now);

            objm_OuterBoxModel.boxNo = str_boxNo.ToString();
            objm_OuterBoxModel.batchLotNo = str_batchLotNo;
            var int_YNMBoxCount = 0;
            // int_YNMBoxCount stays 0, so with secCode "A-B", lotNo "123456" and vendorCode "V1",
            // barCode1 is "AB123456 0V1", barCode2 is "A-B0000000000" and barCode3 is model
            // followed by "000".
            objm_OuterBoxModel.barCode1 = objm_OuterBoxModel.secCode.Replace("-", "") + objm_OuterBoxModel.lotNo + " " + int_YNMBoxCount + objm_OuterBoxModel.vendorCode;
            objm_OuterBoxModel.barCode2 = objm_OuterBoxModel.secCode + int_YNMBoxCount.ToString().PadLeft(10, '0');
            objm_OuterBoxModel.barCode3 = objm_OuterBoxModel.model + int_YNMBoxCount.ToString().PadLeft(3, '0');
            m_sqlInfo obj_OuterBoxSql = GetSqlOfAdd(objm_OuterBoxModel);

            IList<m_keyValue> ilst_keyValue = new List<m_keyValue>();

            var str_YY9XGNo = str_boxNo.ToString();
            obj_model.createDate = DBConvert.ToDateTimeByFormat(DateTime.Now);
            // The loop runs int_BoxQty times with i equal to j; when int_BoxQty is 0 or less no
            // child is built, the lot length check never runs, and only the outer box is inserted.
            for (int i = 1, j = 1; j <= int_BoxQty; i++, j++)
            {                
                // The first 9 characters of the outer number are kept and the rest is read as a
                // number plus i and left-padded to 4 digits; for example a suffix "0041" with
                // int_BoxQty 2 gives child suffixes "0042" and "0043", and a sum over 9999 comes
                // out with 5 digits, since PadLeft does not truncate.
                obj_model.boxNo = str_YY9XGNo.Substring(0, 9) + (DBConvert.ToInt32(str_YY9XGNo.Substring(9)) + i).ToString().PadLeft(4, '0');
                obj_model.lotNo = objm_OuterBoxModel.lotNo;
                // The lot number comes from the outer box, so an invalid value throws on the first
                // child, before ExecuteSqlTran runs, and nothing is written to the database.
                if (obj_model.lotNo.Length < 6)
                {
                    throw new System.ApplicationException("批次号长度不能小于6位!");
                }
                obj_model.batchLotNo = str_batchLotNo;
                obj_model.barCode1 = obj_model.secCode.Replace("-", "") + obj_model.lotNo + " " + int_YNMBoxCount + obj_model.vendorCode;
                obj_model.barCode2 = obj_model.secCode + int_YNMBoxCount.ToString().PadLeft(10, '0');
                obj_model.barCode3 = obj_model.model + int_YNMBoxCount.ToString().PadLeft(3, '0');
                // obj_model is reused for every child, and each pass builds its parameter list
                // from the field values at that moment, so the next pass's new boxNo goes into a
                // new list.
                m_sqlInfo obj_PalletSql = GetSqlOfAdd(obj_model);
                ilst_keyValue.Add(new m_keyValue(obj_PalletSql.sql, obj_PalletSql.parm));
            }

            // The outer-box insert and the queued child inserts run in one ExecuteSqlTran call
            // together with the name "parentId"; all children share createDate set just before the
            // loop.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, obj_OuterBoxSql.sql, obj_OuterBoxSql.parm, "parentId",
                                     ilst_keyValue, null);
            return new m_dbresult(true, str_boxNo);
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        public void Update(m_container obj_model)
        {
            // Writes the full set of fields from GetSqlOfUpdate for one id, with no transaction
            // and no check that the row exists.
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// Label-only edit of a single box, outside any transaction.
        /// </summary>
        public void UpdateOnlyLable(m_container obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdateOnlyLable(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// Changes only creatorCK and createDateCK for the model's id.
        /// </summary>
        public void UpdateOnlyCK(m_container obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdateCK(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// Updates the outer box label and one inner label in a single transaction, so the two
        /// labels change together or the call fails as a whole.
        /// </summary>
        public void UpdateOnlyLable(m_container objmOuterBox, m_container obj_model)
        {
            var obj_operaList = new List<m_keyValue>();

            var obj_boxOperaSql = GetSqlOfUpdateOnlyLable(objmOuterBox);
            obj_operaList.Add(new m_keyValue(obj_boxOperaSql.sql, obj_boxOperaSql.parm));

            var obj_palletOperaSql = GetSqlOfUpdateOnlyLable(obj_model);
            obj_operaList.Add(new m_keyValue(obj_palletOperaSql.sql, obj_palletOperaSql.parm));


            // The statements are added outer box first, then the inner model.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, obj_operaList, null);
        }

        /// <summary>
        /// Changes parentId alone, leaving the label and print fields as they are.
        /// </summary>
        public void UpdateOnlyParentId(m_container obj_model)
        {
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdateParentId(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            // Deletes only the tb_container row; DeleteContainerAndProduct is the method that also
            // cleans up packing-list rows and child links.
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public void DeleteMore(string str_id)
        {

            // Ids that do not parse are dropped while the statement is built, so only valid
            // integers are sent.
            m_sqlInfo obj_sqlInfo = GetSqlOfDeleteMore(str_id);
            SqlHelper.ExecuteSql(StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

        /// <summary>
        /// 删除小标签或外箱，同时删除订单明细
        /// </summary>
        public void DeleteContainerAndProduct(int int_id)
        {
            // The statements are queued in order: packing-list rows, child links, the container
            // row, then the purchase order state, and all of them run in one transaction at the
            // end.
            var ilt_sqlInfo = new List<m_keyValue>();
            var obj_sqlInfo = GetSqlOfDeleteProduct(int_id);
            ilt_sqlInfo.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));

            //删除箱子和外箱的关系
            const string str_setSql = "update tb_container set parentId=0 where parentId=@parentId";
            // Children that pointed at this container are set to parentId 0 rather than deleted,
            // so inner boxes remain as separate records.
            IList<m_keyValue> ilt_setKeyValue = new List<m_keyValue>();
            ilt_setKeyValue.Add(new m_keyValue("@parentId", int_id));
            ilt_sqlInfo.Add(new m_keyValue(str_setSql, ilt_setKeyValue));

            // The container row itself is deleted after its packing-list rows and child links are
            // queued.
            obj_sqlInfo = GetSqlOfDelete(int_id);
            ilt_sqlInfo.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            // The record is read now, outside the transaction and before it runs, because the
            // lotNo is needed to find the related order.
            var obj_model = GetModel(int_id);
            if (obj_model != null)
            {
                IList<m_condition> ilst_order = new List<m_condition>();
                // The container's lotNo is matched against the order head's orderNo, so this
                // relies on lot numbers equal to order numbers.
                ilst_order.Add(new m_condition("orderNo", obj_model.lotNo, "="));
                var ilst_pod = new dal_purchase_order_head().GetList(ilst_order, " order by id asc");
                if (ilst_pod.Count > 0)
                {
                    IList<m_keyValue> keyValues = new List<m_keyValue>();
                    keyValues.Add(new m_keyValue("@packStateType", 1));
                    // Only the first matching order head, by ascending id, has packStateType set
                    // to 1; if no container or order is found, this step is left out.
                    string str_updateSql = "update tb_purchase_order_head set packStateType=@packStateType where id in ("+ilst_pod[0].id+")";
                    ilt_sqlInfo.Add(new m_keyValue(str_updateSql, keyValues));
                }
            }

            // Runs every queued statement in one transaction so that the deletes and the order
            // state update are applied together.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilt_sqlInfo, null);
            
        }
  
        #endregion  BasicMethod
    }
}
