/*
 * Reads and writes label-generation header rows in tb_genrate_lable_head and their detail rows in
 * tb_genrate_lable_detail, with one detail row per serial number. Static GetSqlOf* helpers build
 * parameterised SQL as m_sqlInfo objects, and the public methods pass them to SqlHelper with the
 * StrDBConnStr inherited from DBManagerBase. Searches go through GetSqlOfSearch, and GetObject
 * maps each DataRow to an m_genrate_lable_head. Add picks the next free serial range, inserts the
 * header, and then inserts the detail rows in one transaction. Delete and DeleteByTran remove
 * detail rows before their header, all within one transaction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Selnovia.DBUtility;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.Common;
using Selnovia.DAL.cmn_fun;

namespace Selnovia.DAL
{ 
    /// <summary>
    /// 数据访问类:传图单表头DAL对象
    /// </summary>
    public class dal_genrate_lable_head : DBManagerBase
    {
        /// <summary>
        /// 构造函数：默认使用服务器连接字符串
        /// </summary>
        public dal_genrate_lable_head()
        {
           
        }

        /// <summary>
        /// 构造函数：客户端可以选择本地服务器还是公用服务器的连接字符串
        /// </summary>
        /// <param name="conn">"ConnectionString":使用服务器的连接字符串；"localhost":本地服务器</param>
        public dal_genrate_lable_head(string conn)
        {
            // Replaces the "ConnectionString" default set by the base constructor.
            this.StrDBConnStr = conn;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {            
                return SqlHelper.IsExist(StrDBConnStr, "tb_genrate_lable_head", str_fieldName, obj_value, int_id);
            
        }

        /// <summary>
        /// 获取符合条件的总数
        /// </summary>
        /// <param name="str_condition">查询条件</param>
        /// <returns>总数</returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parameters;
            // The condition SQL and its parameters are built once and passed with the fixed table
            // name, so the count matches what GetSqlOfSearch filters on for the same conditions.
            string str_sql = DBManagerBase.GetCondition(ilst_condition, out ilst_parameters);
            int count = SqlHelper.GetCount(StrDBConnStr, "tb_genrate_lable_head", str_sql, ilst_parameters);
            return count;
        }     

        /// <summary>
        /// //将dataRow转成View
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private m_genrate_lable_head GetObject(DataRow dr_row)
        {
            m_genrate_lable_head model = new m_genrate_lable_head();

            // orderNumber is not in the column list of GetSqlOfSearch, so it is read only when the
            // result table happens to carry that column.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }

            // Every other column is read without a check, so any DataTable passed in must contain
            // all of these columns or the indexer throws.
            model.id = DBConvert.ToInt32(dr_row["id"]);              
            model.docNo = DBConvert.ToString(dr_row["docNo"]);              
            model.productCode = DBConvert.ToString(dr_row["productCode"]);              
            model.item = DBConvert.ToString(dr_row["item"]);              
            model.model = DBConvert.ToString(dr_row["model"]);              
            model.manufacturer = DBConvert.ToString(dr_row["manufacturer"]);              
            model.manufactureDate = DBConvert.ToString(dr_row["manufactureDate"]);
            model.origin = DBConvert.ToString(dr_row["origin"]);
            model.productTypeCode = DBConvert.ToString(dr_row["productTypeCode"]);
            model.supplierCode = DBConvert.ToString(dr_row["supplierCode"]);
            model.yearCode = DBConvert.ToString(dr_row["yearCode"]);
            model.monthCode = DBConvert.ToString(dr_row["monthCode"]);
            model.snFrom = DBConvert.ToInt32(dr_row["snFrom"]);
            model.snTo = DBConvert.ToInt32(dr_row["snTo"]);
            model.snQty = DBConvert.ToInt32(dr_row["snQty"]);
            model.creator = DBConvert.ToString(dr_row["creator"]);

            // A NULL createDate leaves the model's createDate at its default instead of being
            // converted.
            if (dr_row["createDate"] != DBNull.Value)
            {
                model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]);
            }
            return model;
        }

        /// <summary>
        /// 根据查询条件获取搜索的话sql语句
        /// </summary>
        /// <param name="ilst_condition">查询条件</param>
        /// <param name="str_extraCondition">查询附加条件</param>
        /// <returns>sql语句</returns>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parameters;
            StringBuilder sb = new StringBuilder();

            // "where 1=1" lets the condition text and the extra condition be appended straight
            // after it without a check for whether a WHERE clause has started.
            sb.Append(@"select id,docNo,productCode,item,model,manufacturer,manufactureDate,origin,productTypeCode,supplierCode,yearCode,monthCode,snFrom,snTo,snQty,creator,createDate  
                              From tb_genrate_lable_head where 1=1 ");
            sb.Append(DBManagerBase.GetCondition(ilst_condition, out ilst_parameters));
            // str_extraCondition is appended as raw SQL text after the parameterised conditions;
            // it adds no parameters, so any values in it must already be literal SQL.
            sb.Append(str_extraCondition);
            return new m_sqlInfo(sb.ToString(), ilst_parameters);
        }

        /// <summary>
        /// 获取新增的sql
        /// </summary>
        /// <param name="model">新增的实体对象</param>
        /// <returns>sql语句</returns>
        internal static m_sqlInfo GetSqlOfAdd(m_genrate_lable_head obj_model)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into tb_genrate_lable_head(");
            sb.Append("docNo,productCode,item,model,manufacturer,manufactureDate,origin,productTypeCode,supplierCode,yearCode,monthCode,snFrom,snTo,snQty,creator,createDate)");
            sb.Append(" values (");
            sb.Append("@docNo,@productCode,@item,@model,@manufacturer,@manufactureDate,@origin,@productTypeCode,@supplierCode,@yearCode,@monthCode,@snFrom,@snTo,@snQty,@creator,@createDate)");
            // The trailing select returns the new identity value as the scalar result, which Add
            // and Add_top read as the header id.
            sb.Append(";select @@identity");

            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();

            ilst_parameters.Add(new m_keyValue("@docNo", obj_model.docNo));
            ilst_parameters.Add(new m_keyValue("@productCode", obj_model.productCode)); 
            ilst_parameters.Add(new m_keyValue("@item", obj_model.item));
            ilst_parameters.Add(new m_keyValue("@model", obj_model.model));
            ilst_parameters.Add(new m_keyValue("@manufacturer", obj_model.manufacturer));
            ilst_parameters.Add(new m_keyValue("@manufactureDate", obj_model.manufactureDate));
            ilst_parameters.Add(new m_keyValue("@origin", obj_model.origin));
            ilst_parameters.Add(new m_keyValue("@productTypeCode", obj_model.productTypeCode));
            ilst_parameters.Add(new m_keyValue("@supplierCode", obj_model.supplierCode));
            ilst_parameters.Add(new m_keyValue("@yearCode", obj_model.yearCode));
            ilst_parameters.Add(new m_keyValue("@monthCode", obj_model.monthCode));
            ilst_parameters.Add(new m_keyValue("@snFrom", obj_model.snFrom));
            ilst_parameters.Add(new m_keyValue("@snTo", obj_model.snTo));
            ilst_parameters.Add(new m_keyValue("@snQty", obj_model.snQty));
            // creator and createDate do not come from the model: they are the current operator and
            // the current time at the moment the SQL is built.
            ilst_parameters.Add(new m_keyValue("@creator", CommonValue.Global.OperaUser));
            ilst_parameters.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(DateTime.Now)));

            return new m_sqlInfo(sb.ToString(), ilst_parameters);
        }

        /// <summary>
        /// 获取更新的sql
        /// </summary>
        /// <param name="model">编辑的实体对象</param>
        /// <returns>sql语句</returns>
        internal static m_sqlInfo GetSqlOfUpdate(m_genrate_lable_head obj_model)
        {
            StringBuilder sb = new StringBuilder();
            // Only the columns listed here change; snQty, creator and createDate keep their stored
            // values.
            sb.Append("update tb_genrate_lable_head set ");
            sb.Append("docNo=@docNo,");
            sb.Append("productCode=@productCode,");
            sb.Append("item=@item,");
            sb.Append("model=@model,");
            sb.Append("manufacturer=@manufacturer,");
            sb.Append("manufactureDate=@manufactureDate,");
            sb.Append("origin=@origin,");
            sb.Append("productTypeCode=@productTypeCode,");
            sb.Append("supplierCode=@supplierCode,");
            sb.Append("yearCode=@yearCode,");
            sb.Append("monthCode=@monthCode,");
            sb.Append("snFrom=@snFrom,");
            sb.Append("snTo=@snTo");
            sb.Append(" where id=@id ");

            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();

            // @id selects the row, so obj_model.id must be an existing header id or nothing is
            // updated.
            ilst_parameters.Add(new m_keyValue("@id", obj_model.id));
            ilst_parameters.Add(new m_keyValue("@docNo", obj_model.docNo));
            ilst_parameters.Add(new m_keyValue("@productCode", obj_model.productCode));
            ilst_parameters.Add(new m_keyValue("@item", obj_model.item));
            ilst_parameters.Add(new m_keyValue("@model", obj_model.model));
            ilst_parameters.Add(new m_keyValue("@manufacturer", obj_model.manufacturer));
            ilst_parameters.Add(new m_keyValue("@manufactureDate", obj_model.manufactureDate));
            ilst_parameters.Add(new m_keyValue("@origin", obj_model.origin));
            ilst_parameters.Add(new m_keyValue("@productTypeCode", obj_model.productTypeCode));
            ilst_parameters.Add(new m_keyValue("@supplierCode", obj_model.supplierCode));
            ilst_parameters.Add(new m_keyValue("@yearCode", obj_model.yearCode));
            ilst_parameters.Add(new m_keyValue("@monthCode", obj_model.monthCode));
            ilst_parameters.Add(new m_keyValue("@snFrom", obj_model.snFrom));
            ilst_parameters.Add(new m_keyValue("@snTo", obj_model.snTo));

            return new m_sqlInfo(sb.ToString(), ilst_parameters);
        }

         

        /// <summary>
        /// 删除单表头记录的sql
        /// </summary>
        /// <param name="int_id">主键id</param>
        /// <returns>sql语句</returns>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes only the header row; callers here pair it with GetSqlOfDetailDelete for the
            // same id inside one transaction.
            string str_sql = @"delete from tb_genrate_lable_head 
                             where id=@id";

            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
            ilst_parameters.Add(new m_keyValue("@id", int_id));

            return new m_sqlInfo(str_sql, ilst_parameters);
        }

        /// <summary>
        /// 删除单表身记录的sql
        /// </summary>
        /// <param name="int_headId">主表的Id</param>
        /// <returns>sql语句</returns>
        internal static m_sqlInfo GetSqlOfDetailDelete(int int_headId)
        {
            // Removes every detail row whose headId matches, so one call can delete many rows.
            string str_sql = @"delete from tb_genrate_lable_detail 
                             where headId=@headId";

            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
            ilst_parameters.Add(new m_keyValue("@headId", int_headId));

            return new m_sqlInfo(str_sql, ilst_parameters);
        }

        /// <summary>
        /// 当前年份当前月份当前批次当前型号已经产生数量
        /// </summary>
        /// <param name="obj_model"></param>
        /// <returns></returns>
        public int GetGenCount(m_genrate_lable_head obj_model)
        {
            // Sums snQty over all headers matching manufacture date, year code, product type and
            // month code; unlike Add, it does not filter by supplierCode, so the total spans every
            // supplier.
            string str_sql = @"SELECT sum(snQty)
                                                FROM   tb_genrate_lable_head
                                                WHERE  manufactureDate = @manufactureDate 
                                                       and yearCode = @yearCode 
                                                       and productTypeCode = @productTypeCode 
                                                       and monthCode = @monthCode";
            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
            ilst_parameters.Add(new m_keyValue("@manufactureDate", obj_model.manufactureDate));
            ilst_parameters.Add(new m_keyValue("@yearCode", obj_model.yearCode));
            ilst_parameters.Add(new m_keyValue("@monthCode", obj_model.monthCode));
            ilst_parameters.Add(new m_keyValue("@productTypeCode", obj_model.productTypeCode));
            return DBConvert.ToInt32(SqlHelper.ExecuteForScalarNone(StrDBConnStr, str_sql, ilst_parameters));
        }

        /// <summary>
        /// 获取单表头的对象实体
        /// <param name="int_id">数据记录的唯一标示</param>
        /// </summary>
        /// <returns>单表头的对象实体</returns>
        public m_genrate_lable_head GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));
            // The search uses one equality condition on id and no extra SQL; at most the first row
            // returned is mapped.
            m_sqlInfo obj_sqlinfo = GetSqlOfSearch(ilst_condition, "");
            DataSet dt_result = SqlHelper.ExecuteForDataSet(StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
            // If no row matches, the result is null rather than an empty model.
            if (dt_result.Tables[0].Rows.Count > 0)
            {
                DataRow dr_row = dt_result.Tables[0].Rows[0];
                return GetObject(dr_row);
            }
            else
                return null;
        }


        /// <summary>
        /// 获取符合条件的集合泛型:传图单表头
        /// <param name="str_condition">查询的条件</param>
        /// <param name="str_extraCondition">附加的条件</param>
        /// </summary>
        /// <returns>符合条件的集合泛型传图单表头对象</returns>
        public IList<m_genrate_lable_head> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet dt_result = SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            IList<m_genrate_lable_head> ilst_genrate_lable_head = new List<m_genrate_lable_head>();

            // When no rows match, an empty list is returned, not null.
            if (dt_result.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in dt_result.Tables[0].Rows)
                {
                    ilst_genrate_lable_head.Add(GetObject(dr_row));
                }
            }
            return ilst_genrate_lable_head;
        }

        /// <summary>
        /// 获取符合条件的集合:传图单表头
        /// <param name="str_condition">查询的条件</param>
        /// <param name="str_extraCondition">附加的条件</param>
        /// </summary>
        /// <returns>符合条件的集合传图单表头的数据集</returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
           
            DataSet dt_result = SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);

            // Returns the raw first table, so callers get every column from GetSqlOfSearch without
            // mapping.
            return dt_result.Tables[0]; ;
        }

        /// <summary>
        /// 获取符合条件的集合分泛型页;传图单表头
        /// <param name="ilst_condition">查询的条件</param>
        /// <param name="int_pageIndex">页号</param>
        /// <param name="int_pageSize">每页容量</param>
        /// <param name="str_orderByField">统一的排序字段</param>
        /// <param name="bool_IsDesc">是否倒序</param>
        /// </summary>
        /// <returns>分页的集合泛型-传图单表头</returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition,
                                        int int_pageIndex,
                                        int int_pageSize,
                                        string str_orderByField,
                                        bool bool_IsDesc)
        {
            m_pageInfo pageInfo = new m_pageInfo();
            // The total is counted with a separate query over the same conditions before the page
            // is fetched, so it reflects every matching row, not just the page.
            pageInfo.recordCount = GetCount(ilst_condition);
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");

            // EnablePageForSQL wraps the plain search SQL with paging and ordering, and the
            // parameters from sqlInfo are reused unchanged for the wrapped query.
            string newSql = CommonDALFun.EnablePageForSQL(sqlInfo.sql,
                                                                        int_pageIndex,
                                                                        int_pageSize,
                                                                        str_orderByField,
                                                                        bool_IsDesc);
            DataSet dt_result = SqlHelper.ExecuteForDataSet(StrDBConnStr, newSql, sqlInfo.parm);
            IList<m_genrate_lable_head> ilst_genrate_lable_head = new List<m_genrate_lable_head>();

            if (dt_result.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in dt_result.Tables[0].Rows)
                {
                    ilst_genrate_lable_head.Add(GetObject(dr_row));
                }
            }
            pageInfo.recordList = ilst_genrate_lable_head;
            return pageInfo;
        }

        /// <summary>
        /// A header with snQty below 1 is rejected by returning 0 with nothing written; otherwise
        /// the new header id is returned.
        /// </summary>
        public int Add(m_genrate_lable_head obj_model)
        {
            // 增加产生标签
            if (obj_model.snQty < 1) return 0;
            // Finds the highest snTo already issued for the same supplier, year code, month code,
            // product type and manufacture date; each such group has its own serial sequence.
            string str_sql = @"SELECT TOP 1 snTo 
                                                FROM   tb_genrate_lable_head
                                                WHERE  supplierCode = @supplierCode 
                                                       and yearCode = @yearCode 
                                                       and monthCode = @monthCode 
                                                       and productTypeCode = @productTypeCode 
                                                       and manufactureDate = @manufactureDate  
                                                       ORDER  BY snTo DESC ";
            IList<m_keyValue> ilst_parameters = new List<m_keyValue>();
            ilst_parameters.Add(new m_keyValue("@manufactureDate", obj_model.manufactureDate));
            ilst_parameters.Add(new m_keyValue("@supplierCode", obj_model.supplierCode));
            ilst_parameters.Add(new m_keyValue("@yearCode", obj_model.yearCode));
            ilst_parameters.Add(new m_keyValue("@monthCode", obj_model.monthCode));
            ilst_parameters.Add(new m_keyValue("@productTypeCode", obj_model.productTypeCode));
            // The previous top snTo becomes the base of the new range; when the conversion yields
            // 0, numbering starts at 1.
            int valueAdd = DBConvert.ToInt32(SqlHelper.ExecuteForScalarNone(StrDBConnStr, str_sql, ilst_parameters));
            // Worked example: if the last snTo is 120 and snQty is 5, then snFrom = 121 and snTo =
            // 125, giving five serials.
            obj_model.snFrom = valueAdd+1;
            obj_model.snTo = valueAdd + obj_model.snQty;
            
            // The digit count of snTo caps serials at 9999: a last snTo of 9990 with snQty 20
            // gives snTo 10010, which has five digits, so the method throws before anything is
            // inserted.
            if (obj_model.snTo.ToString().Trim().Length > 4)
            {
                throw new ApplicationException("SN系列号已超出最大值9999");
            }
            m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);
            // The header is inserted by itself, outside the detail transaction, so intId exists
            // before the detail rows that reference it are built.
            object obj_result = SqlHelper.ExecuteForScalar(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            int intId = DBConvert.ToInt32(obj_result);
            //明细表SQL
            IList<m_keyValue> ilst_tran = new List<m_keyValue>();
            IList<m_keyValue> ilst_parameters1 = new List<m_keyValue>();
            string str_sql1 = @"insert into tb_genrate_lable_detail(
                                        headId,productCode,item,model,manufacturer,manufactureDate,origin,SN,SNText,isPrint,againPrint )
                                        values (
                                        @headId,@productCode,@item,@model,@manufacturer,@manufactureDate,@origin,@SN,@SNText,@isPrint,@againPrint);select @@identity";
            // Every serial shares a prefix made of productCode, supplierCode, yearCode, monthCode,
            // the two-digit day of manufactureDate and productTypeCode; the {0} slot takes the
            // running number.
            string str_formatSN = obj_model.productCode + obj_model.supplierCode + obj_model.yearCode + obj_model.monthCode
                                + Convert.ToDateTime(obj_model.manufactureDate).ToString("dd")
                                + obj_model.productTypeCode + "{0}";
            // The loop is inclusive of both ends, so it yields exactly snQty detail rows, because
            // snTo - snFrom + 1 = snQty.
            for (int i = obj_model.snFrom; i <= obj_model.snTo; i++)
            {
                // The running number goes through CommonFun.toSN with width 4 before it fills the
                // prefix's {0} slot; SN and SNText get the same value.
                string str_SN = string.Format(str_formatSN, CommonFun.toSN(i, 4));
                ilst_parameters1 = new List<m_keyValue>();
                ilst_parameters1.Add(new m_keyValue("headId", intId));
                ilst_parameters1.Add(new m_keyValue("productCode", obj_model.productCode));
                ilst_parameters1.Add(new m_keyValue("item", obj_model.item));
                ilst_parameters1.Add(new m_keyValue("model", obj_model.model));
                ilst_parameters1.Add(new m_keyValue("manufacturer", obj_model.manufacturer));
                // The detail row stores manufactureDate reformatted as yyyy-MM-dd, while the
                // header keeps the model's string as given.
                ilst_parameters1.Add(new m_keyValue("manufactureDate", DBConvert.ToDateTime(obj_model.manufactureDate).ToString("yyyy-MM-dd")));
                ilst_parameters1.Add(new m_keyValue("origin", obj_model.origin));
                ilst_parameters1.Add(new m_keyValue("SN", str_SN));
                ilst_parameters1.Add(new m_keyValue("SNText", str_SN));
                // New detail rows start as not printed and not reprinted.
                ilst_parameters1.Add(new m_keyValue("isPrint", "0"));
                ilst_parameters1.Add(new m_keyValue("againPrint", "0"));
                // Each entry pairs one insert statement with its own parameter list, so
                // ExecuteSqlTran can run all the rows as one transaction.
                ilst_tran.Add(new m_keyValue(str_sql1, ilst_parameters1));
            }
            try
            {
                // If any detail insert fails, none of them are kept, and the catch below then
                // removes the header.
                SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_tran, null);
            }
            catch
            {
                // Without its detail rows the header is removed again, so its range is not consumed.
                Delete(intId);
                // The original exception is rethrown unchanged after the cleanup.
                throw;
            }
            return intId;
        }

        /// <summary>
        /// 增加一条记录返回主键值
        /// </summary>
        /// <param name="model">实体对象</param>
        public int Add_top(m_genrate_lable_head obj_model)
        {
            // Inserts only the header row: no serial range is computed and no detail rows are
            // created, so snFrom and snTo are stored as given.
            m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);
            object obj_result = SqlHelper.ExecuteForScalar(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);

            return DBConvert.ToInt32(obj_result);
        }

        /// <summary>
        /// 更新单表头的记录
        /// <param name="model">单表头的对象实体</param>
        /// </summary>
        public void Update(m_genrate_lable_head obj_model)
        {
            // Updates the header only; detail rows and their serial text are not regenerated, even
            // when the codes or range change.
            m_sqlInfo sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }

        /// <summary>
        /// 删除传图单表头 传图单表身
        /// <param name="int_id">唯一标示</param>
        /// </summary>
        public void Delete(int int_id)
        {
            IList<m_keyValue> ilst_tran = new List<m_keyValue>();
            // The detail delete is queued first, so the header's detail rows are gone before the
            // header itself within the same transaction.
            m_sqlInfo sqlInfoDetailDel = GetSqlOfDetailDelete(int_id);

            ilst_tran.Add(new m_keyValue(sqlInfoDetailDel.sql, sqlInfoDetailDel.parm));

            m_sqlInfo sqlInfo = GetSqlOfDelete(int_id);
            ilst_tran.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            // Both statements run in one transaction, so a failure leaves the header and its
            // details as they were.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_tran, null);

        }

        /// <summary>
        /// 批量包含事务的删除传图单表头 传图单表身
        /// <param name="ilst_idList">唯一标示的集合</param>
        /// </summary>
        public void DeleteByTran(IList<int> ilst_idList)
        {
            // An empty list returns early without opening a connection or transaction.
            if (ilst_idList.Count == 0)
            {
                return;
            }

            IList<m_keyValue> ilst_tran = new List<m_keyValue>();
            // Each id adds two statements, detail first then header; ids [3, 7] give four
            // statements in that order.
            for (int i = 0; i < ilst_idList.Count; i++)
            {
                m_sqlInfo sqlInfoDetailDel = GetSqlOfDetailDelete(ilst_idList[i]);
                ilst_tran.Add(new m_keyValue(sqlInfoDetailDel.sql, sqlInfoDetailDel.parm));

                m_sqlInfo sqlInfo = GetSqlOfDelete(ilst_idList[i]);
                ilst_tran.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            }
            // All the deletes commit together, so if one id fails, none of the listed records are
            // removed.
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilst_tran, null);
        }
    }
}
