/*
 * Reads and writes purchase-order detail lines. During a bulk import it also creates the order
 * heads, customers and goods those lines depend on. Reads go through GetSqlOfSearch, one select on
 * the v_purchase_order_detail view that GetModel, GetList, GetDataTable and GetListForPage run
 * through SqlHelper, with GetObject turning rows into models. Writes take two steps: a static
 * GetSqlOf… method returns an m_sqlInfo holding SQL text and its named parameters, then an
 * instance method runs it at once or collects several into a key/value list that
 * SqlHelper.ExecuteSqlTran runs as one transaction. The DataTable overload of AddTran chains these
 * into staged import steps that must run in order, because each later stage reads back rows the
 * earlier ones stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Selnovia.DBUtility;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.DAL.cmn_fun;
using Selnovia.Common;
using Global = Selnovia.Common.CommonValue.Global;

namespace Selnovia.DAL
{
    /// <summary>
    /// 数据访问类:dal_purchase_order_detail
    /// </summary>
    public class dal_purchase_order_detail : DBManagerBase
    {
        /// <summary>
        /// Keeps the connection string supplied by DBManagerBase; use the string overload to point
        /// this instance at another database.
        /// </summary>
        public dal_purchase_order_detail()
        { }
		#region 多数据库连接支持
		/// <summary>
        /// 设置多数据库连接.
        /// </summary>
        /// <param name="conn">数据库连接字符串</param>
        public dal_purchase_order_detail( string  conn)
        {
            // Every SqlHelper call made by this instance passes this value.
            this.StrDBConnStr = conn;
        }
		#endregion
		#region BasicMethod
        /// <summary>
        /// 判断在表中是否存在某记录
        /// </summary>
        /// <param name="str_fieldName">条件字段名</param>
        /// <param name="obj_value">条件字段值</param> 
        /// <param name="int_id">主键id(0时表示判断全部记录;大于0时，判断str_fieldName=obj_value and id!=int_id)</param>
        /// <returns>存在：true；不存在：false</returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // The check runs against the view rather than the base table, so any column the view
            // exposes can serve as str_fieldName.
            return SqlHelper.IsExist(this.StrDBConnStr, "v_purchase_order_detail", str_fieldName, obj_value, int_id);
        }
        /// <summary>
        /// 得到记录总数
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <returns>得到记录总数</returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            // GetCondition returns the SQL fragment for the conditions and fills ilst_parm with
            // the values its placeholders refer to; the two must be passed to SqlHelper together.
            String sqlConStr = GetCondition(ilst_condition, out ilst_parm);
            // Counts rows of the view, so conditions may use view-only columns; GetListForPage
            // uses this count as its recordCount.
            return SqlHelper.GetCount(this.StrDBConnStr, "v_purchase_order_detail", sqlConStr, ilst_parm);
        }
        
        /// <summary>
        /// 根据DataRow得到一个对象实体
        /// </summary>
        private m_purchase_order_detail GetObject(DataRow dr_row)
        {
				// Columns tested with Contains are optional and keep the model's default when
				// absent. The columns read directly further down must exist, because indexing a
				// DataRow by a missing column name throws ArgumentException.
				m_purchase_order_detail objModel = new m_purchase_order_detail();

				if (dr_row.Table.Columns.Contains("orderNumber")) { objModel.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]); }
				if (dr_row.Table.Columns.Contains("picName")) { objModel.picName = DBConvert.ToString(dr_row["picName"]); }
				if (dr_row.Table.Columns.Contains("supplierInfo")) { objModel.supplierInfo = DBConvert.ToString(dr_row["supplierInfo"]); }
				if (dr_row.Table.Columns.Contains("state")) { objModel.state = DBConvert.ToInt32(dr_row["state"]); }
				if (dr_row.Table.Columns.Contains("stateName")) { objModel.stateName = DBConvert.ToString(dr_row["stateName"]); }
				if (dr_row.Table.Columns.Contains("url")) { objModel.url = DBConvert.ToString(dr_row["url"]); }
				if (dr_row.Table.Columns.Contains("quejianQty")) { objModel.quejianQty = DBConvert.ToDecimal(dr_row["quejianQty"]); }
				if (dr_row.Table.Columns.Contains("orderNo")) { objModel.orderNo = DBConvert.ToString(dr_row["orderNo"]); }
				if (dr_row.Table.Columns.Contains("sysOrderNo")) { objModel.sysOrderNo = DBConvert.ToString(dr_row["sysOrderNo"]); }
				if (dr_row.Table.Columns.Contains("totalPackQty")) { objModel.totalPackQty = DBConvert.ToDecimal(dr_row["totalPackQty"]); }
				if (dr_row.Table.Columns.Contains("totalNoPackQty")) { objModel.totalNoPackQty = DBConvert.ToDecimal(dr_row["totalNoPackQty"]); }
				if (dr_row.Table.Columns.Contains("printState")) { objModel.printState = DBConvert.ToString(dr_row["printState"]); }
				if (dr_row.Table.Columns.Contains("packStateType")) { objModel.packStateType = DBConvert.ToInt32(dr_row["packStateType"]); }
				if (dr_row.Table.Columns.Contains("descriptionCN")) { objModel.descriptionCN = DBConvert.ToString(dr_row["descriptionCN"]); }
						// From here on every column is read unconditionally; the select in
						// GetSqlOfSearch supplies all of them, so any other query whose rows reach
						// GetObject must select them too.
						objModel.id = DBConvert.ToInt32(dr_row["id"]);
						objModel.groupHead = DBConvert.ToInt32(dr_row["groupHead"]);
						objModel.headId = DBConvert.ToInt32(dr_row["headId"]);
						objModel.goodsId = DBConvert.ToInt32(dr_row["goodsId"]);
						objModel.goodsCode = DBConvert.ToString(dr_row["goodsCode"]);
						objModel.barCode = DBConvert.ToString(dr_row["barCode"]);
						objModel.goodsName = DBConvert.ToString(dr_row["goodsName"]);
						objModel.unit = DBConvert.ToString(dr_row["unit"]);
						objModel.netWeight = DBConvert.ToDecimal(dr_row["netWeight"]);
						objModel.grossWeight = DBConvert.ToDecimal(dr_row["grossWeight"]);
						objModel.purchasePrice = DBConvert.ToDecimal(dr_row["purchasePrice"]);
						objModel.purchaseQty = DBConvert.ToDecimal(dr_row["purchaseQty"]);
						objModel.packQty = DBConvert.ToDecimal(dr_row["packQty"]);
						objModel.purchaseAmount = DBConvert.ToDecimal(dr_row["purchaseAmount"]);
						objModel.inWarehouseQty = DBConvert.ToDecimal(dr_row["inWarehouseQty"]);
						objModel.returnWarehouseQty = DBConvert.ToDecimal(dr_row["returnWarehouseQty"]);
						objModel.supplyRate = DBConvert.ToDecimal(dr_row["supplyRate"]);
						objModel.remark = DBConvert.ToString(dr_row["remark"]);
						objModel.creator = DBConvert.ToString(dr_row["creator"]);
						objModel.createDate = DBConvert.ToDateTime(dr_row["createDate"]);
						objModel.updateLastUser = DBConvert.ToString(dr_row["updateLastUser"]);
						objModel.updateLastDate = DBConvert.ToDateTime(dr_row["updateLastDate"]);
						objModel.isPrint = DBConvert.ToInt32(dr_row["isPrint"]);
                return objModel;
        }
        /// <summary>
        /// 查询
        /// 注意：系统保留如下字段，Model中属性隐藏，不允许设置查询。select @rownum,@pageIndex,@pageCount
        /// </summary>
        /// <param name="ilst_condition">条件列表(内部进行防SQL注入处理)</param>
        /// <param name="str_extraCondition">附加条件，需要调用者进行防SQL注入处理</param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, String str_extraCondition)
        {
            // Filled by GetCondition and returned with the SQL so the placeholders in the
            // condition text can be bound.
            IList<m_keyValue> ilst_parm;

            StringBuilder strSql=new StringBuilder();           
            // The trailing where 1=1 means each appended fragment must begin with a connective
            // such as and, and an empty condition list still gives a valid statement. This column
            // list is the row layout GetObject expects.
            strSql.Append("select id,groupHead,headId,goodsId,barCode,goodsCode,goodsName,descriptionCN,picName,orderNo,sysOrderNo,supplierInfo,state,stateName,packStateType,url,unit,netWeight,grossWeight,purchasePrice,purchaseQty,totalNoPackQty,packQty,purchaseAmount,inWarehouseQty,totalpackQty,returnWarehouseQty,quejianQty,supplyRate,remark,creator,createDate,updateLastUser,updateLastDate,isPrint,printState \r\n                          From v_purchase_order_detail where 1=1 ");
			strSql.Append(GetCondition(ilst_condition,out ilst_parm));
            //附加条件
            strSql.Append(str_extraCondition);
            // Only the parameters produced by GetCondition are returned; the extra condition is
            // appended as plain text and cannot use @ placeholders of its own.
            return new m_sqlInfo(strSql.ToString(),ilst_parm);
        }


        /// <summary>
        /// 增加一条采购单表头记录的SQL
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlHeadOfAdd(m_purchase_order_head obj_model)
        {
            // Builds the insert for a tb_purchase_order_head row, used by the import in
            // AddTran(DataTable), which creates heads and details together. The trailing select
            // @@identity yields the new head id when run as a scalar; the import runs it inside a
            // transaction and reads the heads back by importBatchNo instead.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into tb_purchase_order_head(");
			strSql.Append("customerId,customerName,customerCity,customerWarehouseId,customerWarehouseName,sysOrderNo,orderNo,importWarehouseDate,sender,senderTel,senderAddress,receiver,receiverTel,receiverAddress,logisticsCompany,logisticsNo,yyNo,yyDate,yyInWarehouseDate,statusType,statusTypeName,remark,creator,createDate,updateLastUser,updateLastDate,importGuid,importBatchNo)");
            strSql.Append(" values (");
            strSql.Append("@customerId,@customerName,@customerCity,@customerWarehouseId,@customerWarehouseName,@sysOrderNo,@orderNo,@importWarehouseDate,@sender,@senderTel,@senderAddress,@receiver,@receiverTel,@receiverAddress,@logisticsCompany,@logisticsNo,@yyNo,@yyDate,@yyInWarehouseDate,@statusType,@statusTypeName,@remark,@creator,@createDate,@updateLastUser,@updateLastDate,@importGuid,@importBatchNo);select @@identity");			
            // Each placeholder in the values list has a matching entry here. Adding a column means
            // changing three places: the column list, the values list and this parameter list.
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
			ilst_parm.Add(new m_keyValue("@customerId",obj_model.customerId));
			ilst_parm.Add(new m_keyValue("@customerName",obj_model.customerName));
			ilst_parm.Add(new m_keyValue("@customerCity",obj_model.customerCity));
			ilst_parm.Add(new m_keyValue("@customerWarehouseId",obj_model.customerWarehouseId));
			ilst_parm.Add(new m_keyValue("@customerWarehouseName",obj_model.customerWarehouseName));
			ilst_parm.Add(new m_keyValue("@sysOrderNo",obj_model.sysOrderNo));
			ilst_parm.Add(new m_keyValue("@orderNo",obj_model.orderNo));
			ilst_parm.Add(new m_keyValue("@importWarehouseDate",obj_model.importWarehouseDate));
			ilst_parm.Add(new m_keyValue("@sender",obj_model.sender));
			ilst_parm.Add(new m_keyValue("@senderTel",obj_model.senderTel));
			ilst_parm.Add(new m_keyValue("@senderAddress",obj_model.senderAddress));
			ilst_parm.Add(new m_keyValue("@receiver",obj_model.receiver));
			ilst_parm.Add(new m_keyValue("@receiverTel",obj_model.receiverTel));
			ilst_parm.Add(new m_keyValue("@receiverAddress",obj_model.receiverAddress));
			ilst_parm.Add(new m_keyValue("@logisticsCompany",obj_model.logisticsCompany));
			ilst_parm.Add(new m_keyValue("@logisticsNo",obj_model.logisticsNo));
			ilst_parm.Add(new m_keyValue("@yyNo",obj_model.yyNo));
			ilst_parm.Add(new m_keyValue("@yyDate",obj_model.yyDate));
			ilst_parm.Add(new m_keyValue("@yyInWarehouseDate",obj_model.yyInWarehouseDate));
			ilst_parm.Add(new m_keyValue("@statusType",obj_model.statusType));
			ilst_parm.Add(new m_keyValue("@statusTypeName",obj_model.statusTypeName));
			ilst_parm.Add(new m_keyValue("@remark",obj_model.remark));
			ilst_parm.Add(new m_keyValue("@creator",obj_model.creator));
			ilst_parm.Add(new m_keyValue("@createDate",obj_model.createDate));
			ilst_parm.Add(new m_keyValue("@updateLastUser",obj_model.updateLastUser));
			ilst_parm.Add(new m_keyValue("@updateLastDate",obj_model.updateLastDate));
			ilst_parm.Add(new m_keyValue("@importGuid",obj_model.importGuid));
			ilst_parm.Add(new m_keyValue("@importBatchNo",obj_model.importBatchNo));
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
		/// <summary>
        /// 增加一条记录的SQL
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfAdd(m_purchase_order_detail obj_model)
        {
				// id is left out of the column list so the database assigns it, and select
				// @@identity hands that value back to Add. isPrint is not inserted either;
				// GetSqlOfUpdatePrintCount later treats a null isPrint as zero.
				StringBuilder strSql=new StringBuilder();
            	strSql.Append("insert into tb_purchase_order_detail(");
			strSql.Append("groupHead,headId,goodsId,goodsCode,barCode,goodsName,unit,netWeight,grossWeight,purchasePrice,purchaseQty,packQty,purchaseAmount,inWarehouseQty,returnWarehouseQty,supplyRate,remark,creator,createDate,updateLastUser,updateLastDate)");
			strSql.Append(" values (");
			strSql.Append("@groupHead,@headId,@goodsId,@goodsCode,@barCode,@goodsName,@unit,@netWeight,@grossWeight,@purchasePrice,@purchaseQty,@packQty,@purchaseAmount,@inWarehouseQty,@returnWarehouseQty,@supplyRate,@remark,@creator,@createDate,@updateLastUser,@updateLastDate);select @@identity");			
						IList<m_keyValue>  ilst_parm = new List<m_keyValue>();
					ilst_parm.Add(new m_keyValue("@groupHead",obj_model.groupHead));
					ilst_parm.Add(new m_keyValue("@headId",obj_model.headId));
					ilst_parm.Add(new m_keyValue("@goodsId",obj_model.goodsId));
					ilst_parm.Add(new m_keyValue("@goodsCode",obj_model.goodsCode));
					ilst_parm.Add(new m_keyValue("@barCode",obj_model.barCode));
					ilst_parm.Add(new m_keyValue("@goodsName",obj_model.goodsName));
					ilst_parm.Add(new m_keyValue("@unit",obj_model.unit));
					ilst_parm.Add(new m_keyValue("@netWeight",obj_model.netWeight));
					ilst_parm.Add(new m_keyValue("@grossWeight",obj_model.grossWeight));
					ilst_parm.Add(new m_keyValue("@purchasePrice",obj_model.purchasePrice));
					ilst_parm.Add(new m_keyValue("@purchaseQty",obj_model.purchaseQty));
					ilst_parm.Add(new m_keyValue("@packQty",obj_model.packQty));
					ilst_parm.Add(new m_keyValue("@purchaseAmount",obj_model.purchaseAmount));
					ilst_parm.Add(new m_keyValue("@inWarehouseQty",obj_model.inWarehouseQty));
					ilst_parm.Add(new m_keyValue("@returnWarehouseQty",obj_model.returnWarehouseQty));
					ilst_parm.Add(new m_keyValue("@supplyRate",obj_model.supplyRate));
					ilst_parm.Add(new m_keyValue("@remark",obj_model.remark));
					ilst_parm.Add(new m_keyValue("@creator",obj_model.creator));
					ilst_parm.Add(new m_keyValue("@createDate",obj_model.createDate));
					ilst_parm.Add(new m_keyValue("@updateLastUser",obj_model.updateLastUser));
					ilst_parm.Add(new m_keyValue("@updateLastDate",obj_model.updateLastDate));
        		return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfUpdate(m_purchase_order_detail obj_model)
        {
        	
        	// Overwrites every stored detail column except id, groupHead and isPrint, including
        	// creator and createDate, so the model must carry the original values for those fields
        	// or they are replaced.
        	StringBuilder strSql = new StringBuilder();            	
            strSql.Append("update tb_purchase_order_detail set ");
			strSql.Append("headId=@headId,");
			strSql.Append("goodsId=@goodsId,");
			strSql.Append("goodsCode=@goodsCode,");
			strSql.Append("barCode=@barCode,");
			strSql.Append("goodsName=@goodsName,");
			strSql.Append("unit=@unit,");
			strSql.Append("netWeight=@netWeight,");
			strSql.Append("grossWeight=@grossWeight,");
			strSql.Append("purchasePrice=@purchasePrice,");
			strSql.Append("purchaseQty=@purchaseQty,");
			strSql.Append("packQty=@packQty,");
			strSql.Append("purchaseAmount=@purchaseAmount,");
			strSql.Append("inWarehouseQty=@inWarehouseQty,");
			strSql.Append("returnWarehouseQty=@returnWarehouseQty,");
			strSql.Append("supplyRate=@supplyRate,");
			strSql.Append("remark=@remark,");
			strSql.Append("creator=@creator,");
			strSql.Append("createDate=@createDate,");
			strSql.Append("updateLastUser=@updateLastUser,");
			strSql.Append("updateLastDate=@updateLastDate");
			strSql.Append(" where id=@id ");
			IList<m_keyValue> ilst_parm = new List<m_keyValue>();
			// @id only locates the row and is never written.
			ilst_parm.Add(new m_keyValue("@id", obj_model.id));
			ilst_parm.Add(new m_keyValue("@headId", obj_model.headId));
			ilst_parm.Add(new m_keyValue("@goodsId", obj_model.goodsId));
			ilst_parm.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
			ilst_parm.Add(new m_keyValue("@barCode", obj_model.barCode));
			ilst_parm.Add(new m_keyValue("@goodsName", obj_model.goodsName));
			ilst_parm.Add(new m_keyValue("@unit", obj_model.unit));
			ilst_parm.Add(new m_keyValue("@netWeight", obj_model.netWeight));
			ilst_parm.Add(new m_keyValue("@grossWeight", obj_model.grossWeight));
			ilst_parm.Add(new m_keyValue("@purchasePrice", obj_model.purchasePrice));
			ilst_parm.Add(new m_keyValue("@purchaseQty", obj_model.purchaseQty));
			ilst_parm.Add(new m_keyValue("@packQty", obj_model.packQty));
			ilst_parm.Add(new m_keyValue("@purchaseAmount", obj_model.purchaseAmount));
			ilst_parm.Add(new m_keyValue("@inWarehouseQty", obj_model.inWarehouseQty));
			ilst_parm.Add(new m_keyValue("@returnWarehouseQty", obj_model.returnWarehouseQty));
			ilst_parm.Add(new m_keyValue("@supplyRate", obj_model.supplyRate));
			ilst_parm.Add(new m_keyValue("@remark", obj_model.remark));
			ilst_parm.Add(new m_keyValue("@creator", obj_model.creator));
			ilst_parm.Add(new m_keyValue("@createDate", obj_model.createDate));
			ilst_parm.Add(new m_keyValue("@updateLastUser", obj_model.updateLastUser));
			ilst_parm.Add(new m_keyValue("@updateLastDate", obj_model.updateLastDate));
			return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
		/// <summary>
        /// 更新一条记录(只更新相关的几个字段，不允许更新时间和创建人)
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfUpdateOnlyOne(m_purchase_order_detail obj_model)
        {
        	
        	// Writes only price, quantity, amount, received quantity, remark and the last-update
        	// pair; goods fields, head link, weights, creator and createDate stay as stored, and
        	// the other model fields are ignored.
        	StringBuilder strSql = new StringBuilder();            	
            strSql.Append("update tb_purchase_order_detail set ");
			strSql.Append("purchasePrice=@purchasePrice,");
			strSql.Append("purchaseQty=@purchaseQty,");
			strSql.Append("purchaseAmount=@purchaseAmount,");
			strSql.Append("inWarehouseQty=@inWarehouseQty,");
			strSql.Append("remark=@remark,");
			strSql.Append("updateLastUser=@updateLastUser,");
			strSql.Append("updateLastDate=@updateLastDate");
			strSql.Append(" where id=@id ");
			IList<m_keyValue> ilst_parm = new List<m_keyValue>();
			ilst_parm.Add(new m_keyValue("@id", obj_model.id));
			ilst_parm.Add(new m_keyValue("@purchasePrice", obj_model.purchasePrice));
			ilst_parm.Add(new m_keyValue("@purchaseQty", obj_model.purchaseQty));
			ilst_parm.Add(new m_keyValue("@purchaseAmount", obj_model.purchaseAmount));
			ilst_parm.Add(new m_keyValue("@inWarehouseQty", obj_model.inWarehouseQty));
			ilst_parm.Add(new m_keyValue("@remark", obj_model.remark));
			ilst_parm.Add(new m_keyValue("@updateLastUser", obj_model.updateLastUser));
			ilst_parm.Add(new m_keyValue("@updateLastDate", obj_model.updateLastDate));
			return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }	
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="int_id"></param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
        	
            // Deletes by primary key alone with no related-row check; Delete performs a check
            // before running this SQL, while DeleteByTran does not.
            string strSql = @"delete from tb_purchase_order_detail 
                             where id=@id";
			IList<m_keyValue> ilst_parm = new List<m_keyValue>();
			ilst_parm.Add(new m_keyValue("@id", int_id));
        	 return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        /// <summary>
        /// 记录打印次数
        /// </summary>
        /// <param name="str_JoinId">以逗号分隔的记录id</param>
        /// <returns>sql信息</returns>
        internal static m_sqlInfo GetSqlOfUpdatePrintCount(string str_JoinId)
        {
        	
        	// Increments a counter rather than setting a flag: isnull maps a null isPrint to 0, so
        	// the first print stores 1 and each later call adds one.
        	StringBuilder strSql = new StringBuilder();            	
            strSql.Append("update tb_purchase_order_detail set ");
			strSql.Append("isPrint=isnull(isPrint,0)+1");
		
			// 1=@id with @id bound to 1 is always true, so the rows touched are exactly those in
			// the id list appended below; this clause is what gives the statement a parameter.
			strSql.Append(" where 1=@id ");
            //限定传入的记录id(仅接受整数id)
            IList<string> ilst_id = new List<string>();
            // A null input is treated as an empty string. Each piece is trimmed of spaces and
            // single quotes, and only pieces that parse as int are kept, rewritten from the parsed
            // value; for example "12, '15',x" keeps 12 and 15 and drops x.
            foreach (string str_id in (str_JoinId ?? "").Split(','))
            {
                int int_joinId;
                if (int.TryParse(str_id.Trim(' ', '\''), out int_joinId)) { ilst_id.Add(int_joinId.ToString()); }
            }
            // The ids are written into the SQL text rather than bound, which is why each one was
            // reformatted from a parsed integer above.
            strSql.Append("  and id in (" + string.Join(",", ilst_id) + ") ");

			IList<m_keyValue> ilst_parm = new List<m_keyValue>();
			ilst_parm.Add(new m_keyValue("@id", 1));

			return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
		#endregion  ExtensionMethod

		#region 常规操作
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="int_id"></param>
        /// <returns>model对象</returns>
		public m_purchase_order_detail GetModel(int int_id)
		{
			// Reuses the general search with a single id condition, so the model also gets view
			// columns that the insert never writes, such as orderNo.
			IList<m_condition> ilst_condition = new List<m_condition>();
			ilst_condition.Add(new m_condition("id",int_id));
			m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition,"");
			DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
			// Takes the first row only and returns null when nothing matches, so callers must
			// handle a null result.
			if (ds.Tables[0].Rows.Count > 0) {
				DataRow row = ds.Tables[0].Rows[0];
				return GetObject(row);
			}
			else {
				return null;
			}
		}

        /// <summary>
        /// 根据条件，得到数据列表
        /// </summary>
        /// <param name="ilst_condition">条件列表</param>
        /// <param name="str_extraCondition">附加条件</param>
        /// <returns>数据租对象列表</returns>
		public IList<m_purchase_order_detail> GetList(IList<m_condition> ilst_condition,String str_extraCondition)
		{
			// An empty result gives an empty list, never null.
			m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition,str_extraCondition);            
			DataSet ds =SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            IList<m_purchase_order_detail> ilst_model = new List<m_purchase_order_detail>();
			if(ds.Tables[0].Rows.Count>0)
			{
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(dr));
				}
			}
			return ilst_model;
		}

		/// <summary>
        /// 根据条件，得到DataTable
        /// </summary>
        /// <param name="ilst_condition">条件列表</param>
        /// <param name="str_extraCondition">附加条件</param>
        /// <returns>DataTable对象</returns>
		public DataTable GetDataTable(IList<m_condition> ilst_condition,String str_extraCondition)
		{
			m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition,str_extraCondition);
			DataSet ds =SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
			// Returns the raw table with the column names of the search select, without mapping
			// through GetObject.
			return ds.Tables[0];
		}


		/// <summary>
		/// 分页查询
		/// </summary>
		/// <param name="ilst_condition">条件列表</param>
		/// <param name="int_pageIndex">当前页码(值从1开始)</param>
		/// <param name="int_pageSize">每页行数</param>
		/// <param name="str_orderByField">排序字段列表(如：id asc,name desc)</param>
		/// <param name="bool_IsDesc">是否倒序(以str_orderByField为准，如果str_orderByField设置了排序，则以str_orderByField为准；否则，自动进行主键倒序排序)</param>
		/// <returns></returns>
		public m_pageInfo GetListForPage(IList<m_condition> ilst_condition,
			int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
            m_pageInfo obj_pageInfo = new m_pageInfo();

            // The total comes from a separate GetCount query over the same conditions, run before
            // the page query.
            obj_pageInfo.recordCount = this.GetCount(ilst_condition);
            
            // CommonDALFun.EnablePageForSQL wraps the unpaged search SQL, and the wrapped text is
            // run with the same parameter list GetSqlOfSearch produced.
            m_sqlInfo obj_sqlInfo = GetSqlOfSearch(ilst_condition,"");
            String strSql = CommonDALFun.EnablePageForSQL(obj_sqlInfo.sql,
                int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc); 
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, strSql,obj_sqlInfo.parm);
            IList<m_purchase_order_detail> ilst_model = new List<m_purchase_order_detail>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(dr));
                }
            }
            // recordList holds only the requested page, while recordCount is the total across all
            // pages.
            obj_pageInfo.recordList = ilst_model;
            return obj_pageInfo;
		}

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns>返回新增记录的主键id</returns>
		public int Add(m_purchase_order_detail obj_model)
		{
            // Runs the insert as a scalar query so the value of select @@identity comes back;
            // DBConvert.ToInt32 turns it into the new id.
            m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model); 
            Object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
            return DBConvert.ToInt32(obj);
		}

        /// <summary>
        /// 增加一条记录的SQL-批量提交方式
        /// </summary>
        /// <param name="lisModel"></param>
        /// <returns>m_sqlTransReturn</returns>
        public m_sqlTransReturn AddTran(IList<m_purchase_order_detail> lisModel)
        {
            // Each entry pairs an insert statement (key) with its own parameter list (value);
            // ExecuteSqlTran runs them in one transaction and its result is passed straight back.
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            foreach (m_purchase_order_detail obj_model in lisModel)
            {
                m_sqlInfo obj_sqlInfo = GetSqlOfAdd(obj_model);
                ilst_parm.Add(new m_keyValue(obj_sqlInfo.sql,obj_sqlInfo.parm));
            }
            m_sqlTransReturn obj_sqlTran = SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_parm);
            return obj_sqlTran;
        }

        /// <summary>
        /// 批量提交采购单记录
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public int AddTran(System.Data.DataTable dt)
        {
            // A null or empty table returns 0 without touching the database; a completed import
            // returns 1.
            if (dt == null || dt.Rows.Count == 0) { return 0; }
            IList<m_condition> ilst_condition = new List<m_condition>();
            System.Data.DataTable dtPurchaseOrderHead = new DataTable();
            IList<m_condition> ilst_cdt = new List<m_condition>();
            // These helper DAL objects are built with their default constructors, so they do not
            // use a connection string passed to this instance.
            dal_purchase_order_head obj_headDal = new dal_purchase_order_head();
            dal_customer obj_customerDal = new dal_customer();
            dal_goods obj_goodsDal = new dal_goods();
            dal_setting obj_settingDal = new dal_setting();
            dal_dictionary obj_dictionaryDal = new dal_dictionary();
            System.Data.DataTable dtCustomer = new DataTable();
            System.Data.DataTable dtGoods = new DataTable();
            System.Data.DataTable dtDictionary = new DataTable();
            StringBuilder strTemp = new StringBuilder();

            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            Int32 int_returnVal = 0;

            //导入批次号
            String str_importBatchNo = DBConvert.ToString(dt.Rows[0]["importBatchNo"]);
            //获取采购单的系统订单号
            String str_sysOrderNo = obj_settingDal.GetBillNo(m_billNoInfo.BillOfPurchaseCode, DateTime.Now);
            //取得设置表中，采购单对应的单号设置
            String str_settingBillNo = obj_settingDal.GetSettingValue(m_billNoInfo.BillOfPurchaseCode);
            //取得当前的流水号种子(流水号前缀)
            String str_currentBillNoSeed = dal_setting.GenerateBillNo(str_settingBillNo, DateTime.Now);
            //根据流水号种子和当前采购单的系统订单号，取得流水号
            String str_currentBillNoSerial = str_sysOrderNo.Replace(str_currentBillNoSeed, "");
            // Removing the seed prefix from the bill number leaves the serial digits, and their
            // length is kept so new numbers get the same zero padding. For seed P and bill number
            // P0007, the serial text is 0007, the width 4 and the start value 7, so successive
            // heads get P0007, P0008 and so on.
            int int_currentBillNoSize = str_currentBillNoSerial.Length;
            int int_currentBillNoSerial = DBConvert.ToInt32(str_currentBillNoSerial);
            
            // Both switches are set to true here. They decide whether a missing customer is
            // created during head import and whether missing goods are created instead of stopping
            // the import.
            bool bool_canPurchaseOrderOfNoExists = true;//客户不存在时，是否自动新增客户
            bool bool_canGoodsOfNoExists = true;//商品不存在的商品编号时候，是否导入

            #region 1.0 导入前预处理


            // Loads only system-preset dictionary entries. The import needs at least one entry per
            // type, and the first match of each type gives the default goods type, customer type
            // and customer area for records it creates.
            ilst_cdt = new List<m_condition>();
            ilst_cdt.Add(new m_condition("isSystemSet", "1", "="));//0:不是系统预置值；1：系统预置值
            dtDictionary = obj_dictionaryDal.GetDataTable(ilst_cdt, "");

            // These checks throw before anything is written.
            if (dtDictionary.Select("utype='goodsType'").Length <= 0)
            {
                throw new Exception("导入失败：商品类别没有默认项!");
            }
            if (dtDictionary.Select("utype='customerType'").Length <= 0)
            {
                throw new Exception("导入失败：客户类别没有默认项!");
            }
            if (dtDictionary.Select("utype='customerArea'").Length <= 0)
            {
                throw new Exception("导入失败：客户区域没有默认项!");
            }


            //预检查商品是否存在
            if (!bool_canGoodsOfNoExists)
            {
                // When missing goods may not be created, each distinct goodsCode is looked up
                // among goods whose state is not -1. All missing codes are collected so one error
                // lists them together rather than stopping at the first.
                ilst_cdt = new List<m_condition>();
                IList<String> ilst_GoodsCode = new List<String>();
                ilst_cdt.Add(new m_condition("state", -1, "<>"));
                strTemp = new StringBuilder();
                dtGoods = obj_goodsDal.GetDataTable(ilst_cdt, "");
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    // Rows that repeat a goodsCode already seen are skipped, so each code is
                    // checked once.
                    if (!ilst_GoodsCode.Contains(DBConvert.ToString(dr["goodsCode"])))
                    {
                        ilst_GoodsCode.Add(DBConvert.ToString(dr["goodsCode"]));
                    }
                    else
                    {
                        continue;
                    }
                    // DBConvert.ToSQM is applied to the code before it is placed between quotes in
                    // the DataTable.Select filter.
                    System.Data.DataRow[] drs = dtGoods.Select("goodsCode='" + DBConvert.ToSQM(dr["goodsCode"]) + "'");
                    if (drs == null || drs.Length == 0)
                    {
                        strTemp.Append(DBConvert.ToSQM(dr["goodsCode"]) + ",");
                    }
                }
                if (strTemp.ToString() != "")
                {
                    // The message lists every missing code, each followed by a comma.
                    throw new System.Exception("导入失败：以下商品：[ " + strTemp.ToString() + " ] 不存在!");
                }
            }
            #endregion

            #region 2.1 导入采购单表头数据
            // Only rows whose groupHead text is 1 create an order head; every row, head or not,
            // also becomes a detail line in stage 3.2.
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                if (DBConvert.ToString(dr["groupHead"]) == "1")
                {


                    //校验该单据是否已经存在
                    ilst_condition = new List<m_condition>();
                    // An orderNo already in the head table aborts the import before any head is
                    // written, because this loop only queues head inserts.
                    ilst_condition.Add(new m_condition("orderNo", DBConvert.ToString(dr["orderNo"]), "="));
                    dtPurchaseOrderHead = obj_headDal.GetDataTable(ilst_condition, "");
                    if (dtPurchaseOrderHead.Rows.Count > 0)
                    {
                        throw new System.Exception("导入失败：订单号：[ " + DBConvert.ToString(dr["orderNo"]) + " ] 的订单信息已经存在!");
                    }

                    ilst_condition = new List<m_condition>();
                    // Customers are matched by exact name (uname); the same name lookup happens
                    // again in stages 3.1 and 3.2.
                    ilst_condition.Add(new m_condition("uname", DBConvert.ToString(dr["customerName"]), "="));
                    dtCustomer = obj_customerDal.GetDataTable(ilst_condition, "");

                    //检查是否需要新增客户
                    if (bool_canPurchaseOrderOfNoExists)
                    {
                        if (dtCustomer.Rows.Count == 0)
                        {
                            m_customer model = new m_customer();
                            // A new customer code is the current timestamp, an underscore and the
                            // pinyin CommonFun.GetPY returns for the name. While that code exists
                            // a 1 is appended, so a clash on X gives X1, then X11.
                            model.ucode = DateTime.Now.ToString("yyyyMMdd_HHmmss")+"_"+CommonFun.GetPY(DBConvert.ToString(dr["customerName"]));
                            while (obj_customerDal.Exists("ucode", model.ucode, 0))
                            {
                                model.ucode = model.ucode + "1";
                            }

                            model.uname = DBConvert.ToString(dr["customerName"]);
                            model.pinyin = DBConvert.ToString(CommonFun.GetPY(DBConvert.ToString(dr["customerName"])));
                            model.address = "";

                            model.remark = "";
                            model.stockList = "";
                            model.state = 0;
                            //客户类别
                            model.customerTypeId = DBConvert.ToInt32(dtDictionary.Select("utype='customerType'")[0]["id"]);
                            // Global.userId and Global.userName tag created records with the
                            // current session's user.
                            model.userId = Global.userId;
                            model.customerAreaId = DBConvert.ToInt32(dtDictionary.Select("utype='customerArea'")[0]["id"]);

                            model.contact = "";
                            model.tel = "";
                            model.fax = "";
                            model.email = "";
                            model.utype = "客户";
                            model.isSystemSet = 0;
                            // The customer is inserted at once, outside the head transaction, and
                            // the name query is rerun so the id used below comes from the stored
                            // row.
                            obj_customerDal.Add(model);
                            dtCustomer = obj_customerDal.GetDataTable(ilst_condition, "");
                        }
                    }

                    // Reached only when no customer matched and none was created.
                    if (dtCustomer.Rows.Count == 0)
                    {
                        throw new System.Exception("导入失败：客户信息：[ " + DBConvert.ToString(dr["customerName"]) + " ] 不存在!");
                    }

                    
                    //导入表头信息
                    m_purchase_order_head model_head = new m_purchase_order_head();
                    model_head.customerName = DBConvert.ToString(dr["customerName"]); 
                    // The customer id comes from the first row of the name query, so when names
                    // repeat the first returned match wins.
                    model_head.customerId = DBConvert.ToInt32(dtCustomer.Rows[0]["id"]);
                    model_head.orderNo = DBConvert.ToString(dr["orderNo"]);
                    // Each head takes the next serial with the padding width found earlier; the D
                    // format pads with leading zeros, so width 4 and value 8 give 0008, and a
                    // value longer than the width is written in full.
                    model_head.sysOrderNo = str_currentBillNoSeed + string.Format("{0:D" + int_currentBillNoSize + "}", int_currentBillNoSerial);//采购单系统订单号(流水号)
                    int_currentBillNoSerial++;//每条记录处理完成，流水号就进入下一个值
                    model_head.importWarehouseDate = DateTime.Now;
                    model_head.customerCity = DBConvert.ToString(dr["customerCity"]);
                    model_head.customerWarehouseName = DBConvert.ToString(dr["customerWarehouseName"]);
                    model_head.customerWarehouseId = 0;
                    model_head.sender = "";
                    model_head.senderTel = "";
                    model_head.senderAddress = "";
                    model_head.receiver = DBConvert.ToString(dr["receiver"]);
                    model_head.receiverTel = DBConvert.ToString(dr["receiverTel"]);
                    model_head.receiverAddress = DBConvert.ToString(dr["receiverAddress"]);
                    model_head.logisticsCompany = "";
                    model_head.logisticsNo = "";
                    model_head.yyNo = "";
                    model_head.yyDate = DateTime.Now;
                    model_head.yyInWarehouseDate = DateTime.Now;
                    // Only the exact text Y marks the order as audited (1, 已审核); any other value,
                    // including empty, gives 0 and 未审核.
                    model_head.statusType = DBConvert.ToString(dr["statusType"]) == "Y" ? 1 : 0;
                    model_head.statusTypeName = DBConvert.ToString(dr["statusType"]) == "Y" ? "已审核" : "未审核";
                    model_head.remark = "";
                    // The head's createDate comes from the row's udate column, while its update
                    // date is the import time.
                    model_head.createDate = DBConvert.ToDateTime(dr["udate"]);
                    model_head.creator = Global.userName;
                    model_head.updateLastDate = DateTime.Now;
                    model_head.updateLastUser = Global.userName;
                    model_head.importDate = DBConvert.ToString(dr["importDate"]);
                    // importGuid links head and lines: stage 3.2 finds each detail's head by this
                    // value, so every row must carry the importGuid of a head row in this batch.
                    model_head.importGuid = DBConvert.ToString(dr["importGuid"]);

                    // All heads get the batch number read from the first row, which is how stage
                    // 2.2 finds them again.
                    model_head.importBatchNo = str_importBatchNo;





                    // Heads are queued as statement/parameter pairs rather than inserted one by
                    // one, so an exception in this loop leaves no head written.
                    m_sqlInfo obj_sqlInfo = GetSqlHeadOfAdd(model_head);
                    ilst_parm.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
                }
            }

            // All queued head inserts run together in one transaction; detail lines are written
            // later in a separate one.
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_parm);
            #endregion

            #region 2.2 提取采购单头数据
            // Reloading by batch number picks up the ids the database assigned to the new heads,
            // since the result of the head transaction is not read.
            ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("importBatchNo", str_importBatchNo));
            dtPurchaseOrderHead = obj_headDal.GetDataTable(ilst_condition, "");
            #endregion

            #region 3.1 导入商品数据
            if (bool_canGoodsOfNoExists)
            {
                ilst_cdt = new List<m_condition>();
                ilst_cdt.Add(new m_condition("state", -1, "<>"));
                IList<String> ilst_GoodsCode = new List<String>();
                // Existing goods are loaded once, limited to state other than -1. Each distinct
                // import goodsCode not found among them becomes a new goods record with zero
                // prices and stock, a pack quantity of 1 and the default goods type.
                dtGoods = obj_goodsDal.GetDataTable(ilst_cdt, "");
                IList<m_goods> ilst_Goods = new List<m_goods>();
                //上传商品
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    if (!ilst_GoodsCode.Contains(DBConvert.ToString(dr["goodsCode"])))
                    {
                        ilst_GoodsCode.Add(DBConvert.ToString(dr["goodsCode"]));
                    }
                    else
                    {
                        continue;
                    }
                    System.Data.DataRow[] drs = dtGoods.Select("goodsCode='" + DBConvert.ToSQM(dr["goodsCode"]) + "'");
                    if (drs == null || drs.Length == 0)
                    {
                        m_goods model = new m_goods();
                        model.goodsCode = DBConvert.ToString(dr["goodsCode"]);
                        // The new goods takes its barcode, name and description (goodsDesc) from
                        // the first import row that carries its code.
                        model.barCode = DBConvert.ToString(dr["barCode"]);
                        model.goodsName = DBConvert.ToString(dr["goodsName"]);
                        model.pinyin = DBConvert.ToString(CommonFun.GetPY(model.goodsName));
                        model.salePrice = DBConvert.ToDecimal(0);
                        model.marketPrice = DBConvert.ToDecimal(0);
                        model.url = "";
                        model.picName = "";
                        model.supplierInfo = "";
                        model.descriptionCN = DBConvert.ToString(dr["goodsDesc"]);
                        model.state = 0;
                        ilst_cdt = new List<m_condition>();
                        // Each new goods record is tied to the customer of the first row that
                        // mentions its code; a missing customer aborts the import.
                        ilst_cdt.Add(new m_condition("uname", DBConvert.ToString(dr["customerName"]), "="));
                        dtCustomer = obj_customerDal.GetDataTable(ilst_cdt, "");

                        if (dtCustomer.Rows.Count == 0)
                        {
                            throw new System.Exception("导入失败：客户信息：[ " + DBConvert.ToString(dr["customerName"]) + " ] 不存在!");
                        }
                        //商品类别
                        model.goodsTypeId = DBConvert.ToInt32(dtDictionary.Select("utype='goodsType'")[0]["id"]);
                        model.customerId = DBConvert.ToInt32(dtCustomer.Rows[0]["id"]);
                        // A blank or whitespace-only unit defaults to 件; the detail lines apply
                        // the same rule.
                        model.unit = DBConvert.ToString(dr["unit"]).Trim() == "" ? "件" : DBConvert.ToString(dr["unit"]).Trim();
                        model.packQty = DBConvert.ToDecimal(1);
                        model.minWeight = DBConvert.ToDecimal(0);
                        model.inPrice = DBConvert.ToDecimal(0);
                        model.stockQty = DBConvert.ToDecimal(0);
                        model.upQty = DBConvert.ToDecimal(0);
                        model.downQty = DBConvert.ToDecimal(0);
                        ilst_Goods.Add(model);
                    }
                }

                if (ilst_Goods.Count > 0)
                {
                    // New goods are written in one batch through dal_goods.AddTran, before the
                    // detail stage looks them up by code.
                    obj_goodsDal.AddTran(ilst_Goods, null);
                }
            }
            #endregion

            #region 3.2 导入商品采购单子表的数据
            // The parameter list is reset so the head inserts already run are not sent again.
            ilst_parm = new List<m_keyValue>();
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                // The customer check runs again for every row, head or not, even though the
                // customer is not stored on the detail line.
                ilst_cdt = new List<m_condition>();
                ilst_cdt.Add(new m_condition("uname", DBConvert.ToString(dr["customerName"]), "="));
                dtCustomer = obj_customerDal.GetDataTable(ilst_cdt, "");

                if (dtCustomer.Rows.Count == 0)
                {
                    throw new System.Exception("导入失败：客户信息：[ " + DBConvert.ToString(dr["customerName"]) + " ] 不存在!");
                }


                ilst_cdt = new List<m_condition>();
                ilst_cdt.Add(new m_condition("goodsCode", DBConvert.ToString(dr["goodsCode"]), "="));
                // Goods are looked up by goodsCode alone; the first match supplies goodsId, and
                // barCode comes from that goods record rather than from the imported row.
                dtGoods = obj_goodsDal.GetDataTable(ilst_cdt, "");
                if (dtGoods.Rows.Count == 0)
                {
                    throw new System.Exception("导入失败：商品信息：[ " + DBConvert.ToString(dr["goodsCode"]) + " ] 不存在!");
                }

                m_purchase_order_detail model = new m_purchase_order_detail();
                model.groupHead = DBConvert.ToInt32(dr["groupHead"]);
                // The head is found by importGuid among the heads reloaded for this batch; a row
                // whose importGuid matches none makes the [0] index throw
                // IndexOutOfRangeException.
                model.headId = DBConvert.ToInt32(dtPurchaseOrderHead.Select("importGuid='" + DBConvert.ToString(dr["importGuid"]) + "'")[0]["id"]);
                // This 0 is never sent, because GetSqlOfAdd leaves id to the database.
                model.id = 0;
                model.goodsId = DBConvert.ToInt32(dtGoods.Rows[0]["id"]);
                model.goodsCode = DBConvert.ToString(dr["goodsCode"]);
                model.barCode = DBConvert.ToString(dtGoods.Rows[0]["barCode"]);
                model.goodsName = DBConvert.ToString(dr["goodsName"]);
                model.unit = DBConvert.ToString(dr["unit"]).Trim() == "" ? "件" : DBConvert.ToString(dr["unit"]).Trim();
                // Price, quantity and amount come straight from the price, qty and amount columns;
                // amount is not recomputed as price times quantity.
                model.purchasePrice = DBConvert.ToDecimal(dr["price"]);
                model.purchaseQty = DBConvert.ToDecimal(dr["qty"]);
                model.inWarehouseQty = DBConvert.ToDecimal(0);
                model.purchaseAmount = DBConvert.ToDecimal(dr["amount"]);
                model.remark = "";
                model.createDate = DateTime.Now;
                model.creator = Global.userName;
                model.updateLastDate = DateTime.Now;
                model.updateLastUser = Global.userName;
                m_sqlInfo obj_sqlInfo = GetSqlOfAdd(model);
                ilst_parm.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }

            // This transaction covers only the detail inserts; customers, heads and goods were
            // written by earlier, separate calls.
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_parm);
            #endregion
            // Returns 1 whenever every stage completes; failures show up only as exceptions.
            return 1;
            
        }

		
        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="obj_model"></param>
        public void Update(m_purchase_order_detail obj_model)
        {
            // Uses the full-column update, so every field GetSqlOfUpdate writes must hold its
            // intended value on obj_model, not just the changed ones.
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdate(obj_model); 
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }


        /// <summary>
        /// 打印记录
        /// </summary>
        /// <param name="str_JoinId">以逗号分隔的记录id</param>
        public void UpdatePrintCount(string str_JoinId)
        {
            // str_JoinId is reduced to integer ids inside GetSqlOfUpdatePrintCount before it
            // reaches the SQL.
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdatePrintCount(str_JoinId); 
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
        }

		
        /// <summary>
        /// 更新方式二：更新一条记录(只更新相关的几个字段，不允许更新时间和创建人)
        /// </summary>
        /// <param name="obj_model"></param>
		public void UpdateOnlyOne(m_purchase_order_detail obj_model)
		{
            // Unlike Update, this leaves creator, createDate and the goods fields untouched.
            m_sqlInfo obj_sqlInfo = GetSqlOfUpdateOnlyOne(obj_model); 
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlInfo.sql, obj_sqlInfo.parm);
		}

        /// <summary>
        /// 更新记录-批量提交方式
        /// </summary>
        /// <param name="lisModel"></param>
        /// <returns>m_sqlTransReturn</returns>
        public m_sqlTransReturn UpdateTran(IList<m_purchase_order_detail> lisModel)
        {
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            foreach (m_purchase_order_detail obj_model in lisModel)
            {
                // Each model gets the limited UpdateOnlyOne statement, not the full update; all of
                // them run in one transaction whose result is returned.
                m_sqlInfo obj_sqlInfo = GetSqlOfUpdateOnlyOne(obj_model);
                ilst_parm.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }
            m_sqlTransReturn obj_sqlTran = SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_parm);
            return obj_sqlTran;
        }

		/// <summary>
        /// 删除一条数据
        /// 外键约束检查已经声明
        /// </summary>
        /// <param name="int_id"></param>
		public void Delete(int int_id)
		{
            // The detail is loaded first because the related-row check needs its orderNo and
            // goodsId; an id with no row makes GetModel return null, and reading orderNo then
            // throws NullReferenceException.
            m_purchase_order_detail obj_purchaseOrderDetail = GetModel(int_id);
            IList<m_checkForFK> ilst_cdt = new List<m_checkForFK>();
            // The check looks for packing-list rows of the same order (orderNo passed through
            // DBConvert.ToSQM) whose goodsId equals this line's goodsId; the first argument is the
            // label for that related table.
            ilst_cdt.Add(new m_checkForFK("商品装箱表", "(select * from v_order_packing_list where orderNo='" + DBConvert.ToSQM(obj_purchaseOrderDetail.orderNo) + "') as tbz", "goodsId"));
            // CommonDALFun.CheckDeleteFK receives the result of SqlHelper.CheckFK before the
            // delete is built, so the delete runs only if this call returns normally.
            CommonDALFun.CheckDeleteFK("订单信息子表", SqlHelper.CheckFK(this.StrDBConnStr, ilst_cdt, obj_purchaseOrderDetail.goodsId));
            //执行删除操作
            IList<m_keyValue> ilst_Parm = new List<m_keyValue>();
            m_sqlInfo obj_sqlInfo = GetSqlOfDelete(int_id); 
            ilst_Parm.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            // The single delete still goes through ExecuteSqlTran, the same path DeleteByTran
            // uses.
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_Parm);
		}

        /// <summary>
        /// 采用批量事物，删除记录
        /// </summary>
        /// <param name="ilst_idList">主键id列表</param>
        public void DeleteByTran(IList<int> ilst_idList)
        {
            // An empty list returns without touching the database; a null list throws when Count
            // is read.
            if (ilst_idList.Count == 0) { return; }
            IList<m_keyValue> ilst_Parm = new List<m_keyValue>();
            // Builds one delete per id, all run in one transaction; unlike Delete, no packing-list
            // check runs first.
            for (int i = 0; i < ilst_idList.Count; i++)
            {
                m_sqlInfo obj_sqlInfo = GetSqlOfDelete(ilst_idList[i]); 
                ilst_Parm.Add(new m_keyValue(obj_sqlInfo.sql, obj_sqlInfo.parm));
            }
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_Parm);
        }
		#endregion
	}
}
