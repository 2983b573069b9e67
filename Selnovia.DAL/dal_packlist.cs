/*
 * Reads and writes pack-list records. Queries run against the v_packlist view and each row is
 * mapped into an m_packlist object, while inserts, updates and deletes target the tb_packlist
 * table. Each operation takes two steps: a static GetSqlOf... builder returns an m_sqlInfo holding
 * SQL text plus its named parameter list, and a public method hands that pair to SqlHelper with
 * the connection string in StrDBConnStr. Updates come in an import-side and an export-side variant
 * that write different columns of the same row, and deleting the export side only blanks its
 * columns. Batch methods collect several statement/parameter pairs and pass them to
 * SqlHelper.ExecuteSqlTran in one call.
 */
using System;
using System.Collections.Generic;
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
    /// 后台数据访问:packlist
    /// </summary>
    public class dal_packlist : DBManagerBase
	{
        /// <summary>
        /// Does not assign StrDBConnStr, so every query uses whatever value the inherited field
        /// already holds.
        /// </summary>
        public dal_packlist()
        {}

        /// <summary>
        /// Points this instance at a specific database by overriding the inherited connection
        /// string.
        /// </summary>
        public dal_packlist(string conn)
        {
            // Every method in this class reads this field, so it has to hold a usable connection
            // string before the first call.
            StrDBConnStr = conn;
        }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // The existence check runs against the v_packlist view, not the tb_packlist table, so
            // it sees the same rows the search methods return.
            return SqlHelper.IsExist(StrDBConnStr, "v_packlist", str_fieldName, obj_value, int_id);
            
        }

        /// <summary>
        /// 输出记录总数
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <returns></returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            // GetCondition turns the condition list into a where-clause fragment and fills
            // ilst_parm with the matching named parameters. The fragment and the list must travel
            // together, because the fragment refers to those names.
            string str_condition = GetCondition(ilst_condition, out ilst_parm);
            // Counts over the same view and conditions that GetSqlOfSearch uses, which keeps the
            // total in the paging methods in line with the rows they page. No extra condition text
            // is applied here.
            return SqlHelper.GetCount(StrDBConnStr, "v_packlist", str_condition, ilst_parm);
        }
        #endregion  BasicMethod
        #region  GetObjFromDataRow

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        private m_packlist GetObject(DataRow dr_row)
        {
            //创建model
            m_packlist m_packlist = new m_packlist();

            // Fields guarded by Columns.Contains are filled only when the source table carries
            // that column, so a DataTable from a narrower query still maps. A missing column
            // leaves the model's default value in place.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                m_packlist.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("supplierId"))
            {
                m_packlist.supplierId = DBConvert.ToInt32(dr_row["supplierId"]);
            }
            if (dr_row.Table.Columns.Contains("supplierName"))
            {
                m_packlist.supplierName = DBConvert.ToString(dr_row["supplierName"]);
            }
            if (dr_row.Table.Columns.Contains("inScanner"))
            {
                m_packlist.inScanner = DBConvert.ToString(dr_row["inScanner"]);
            }
            if (dr_row.Table.Columns.Contains("increateDate"))
            {
                // A DBNull date is skipped rather than converted, so the model keeps its own
                // default date.
                if (dr_row["increateDate"] != DBNull.Value)
                {
                    m_packlist.increateDate = DBConvert.ToDateTimeByFormat(dr_row["increateDate"]);
                }
            }
            if (dr_row.Table.Columns.Contains("customerId"))
            {
                m_packlist.customerId = DBConvert.ToInt32(dr_row["customerId"]);
            }
            if (dr_row.Table.Columns.Contains("customerName"))
            {
                m_packlist.customerName = DBConvert.ToString(dr_row["customerName"]);
            }
            if (dr_row.Table.Columns.Contains("outScanner"))
            {
                m_packlist.outScanner = DBConvert.ToString(dr_row["outScanner"]);
            }
            if (dr_row.Table.Columns.Contains("outcreateDate"))
            {
                if (dr_row["outcreateDate"] != DBNull.Value)
                {
                    m_packlist.outcreateDate = DBConvert.ToDateTimeByFormat(dr_row["outcreateDate"]);
                }
            }
            if (dr_row.Table.Columns.Contains("salesId"))
            {
                m_packlist.salesId = DBConvert.ToInt32(dr_row["salesId"]);
            }
            if (dr_row.Table.Columns.Contains("salesName"))
            {
                m_packlist.salesName = DBConvert.ToString(dr_row["salesName"]);
            }
            if (dr_row.Table.Columns.Contains("state"))
            {
                m_packlist.state = DBConvert.ToString(dr_row["state"]);
            }
            if (dr_row.Table.Columns.Contains("totalInAmount"))
            {
                m_packlist.totalInAmount = DBConvert.ToDecimal(dr_row["totalInAmount"]);
            }
            if (dr_row.Table.Columns.Contains("totalOutAmount"))
            {
                m_packlist.totalOutAmount = DBConvert.ToDecimal(dr_row["totalOutAmount"]);
            }
            if (dr_row.Table.Columns.Contains("totalProfit"))
            {
                m_packlist.totalProfit = DBConvert.ToDecimal(dr_row["totalProfit"]);
            }
            if (dr_row.Table.Columns.Contains("importHeadId"))
            {
                m_packlist.importHeadId = DBConvert.ToInt32(dr_row["importHeadId"]);
            }
            if (dr_row.Table.Columns.Contains("exportHeadId"))
            {
                m_packlist.exportHeadId = DBConvert.ToInt32(dr_row["exportHeadId"]);
            }

            // These columns are read without a Contains check. DataRow's string indexer throws
            // ArgumentException for an absent column, so any table passed here must contain all of
            // them; GetSqlOfSearch selects every one.
            m_packlist.id = DBConvert.ToInt32(dr_row["id"]);
            m_packlist.importNo = DBConvert.ToString(dr_row["importNo"]);
            m_packlist.outerCode = DBConvert.ToString(dr_row["outerCode"]);
            m_packlist.innerCode = DBConvert.ToString(dr_row["innerCode"]);
            m_packlist.goodsCode = DBConvert.ToString(dr_row["goodsCode"]);
            m_packlist.goodsName = DBConvert.ToString(dr_row["goodsName"]);
            m_packlist.pinyin = DBConvert.ToString(dr_row["pinyin"]);
            m_packlist.descriptionCN = DBConvert.ToString(dr_row["descriptionCN"]);
            m_packlist.unit = DBConvert.ToString(dr_row["unit"]);
            m_packlist.minWeight = DBConvert.ToDecimal(dr_row["minWeight"]);
            m_packlist.qty = DBConvert.ToDecimal(dr_row["qty"]);
            m_packlist.inPrice = DBConvert.ToDecimal(dr_row["inPrice"]);
            m_packlist.salePrice = DBConvert.ToDecimal(dr_row["salePrice"]);
            m_packlist.exportNo = DBConvert.ToString(dr_row["exportNo"]);
            m_packlist.importRemark = DBConvert.ToString(dr_row["importRemark"]);
            m_packlist.exportRemark = DBConvert.ToString(dr_row["exportRemark"]);


            return m_packlist;
        }
        #endregion  GetObjFromDataRow

        #region sql语句生成
        /// <summary>
        /// 获得查询的SQL
        /// </summary>
        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Filled by GetCondition below and returned with the SQL, so the executor receives
            // exactly the parameters that the condition fragment names.
            IList<m_keyValue> ilst_parm;
            StringBuilder strSql = new StringBuilder();
            // The column list covers every field GetObject reads, and dropping an unguarded one
            // here makes GetObject throw. The trailing "where 1=1 " keeps the statement valid when
            // no condition follows, and its final space stops appended text from running into the
            // 1.
            strSql.Append(@"select id,importNo,supplierId,supplierName,inScanner,increateDate,outerCode,innerCode,goodsCode,goodsName,pinyin,descriptionCN,unit,minWeight,qty,inPrice,totalInAmount,totalOutAmount,totalProfit,salePrice,exportNo,customerId,customerName,outScanner,outcreateDate,salesId,salesName,importRemark,exportRemark,state,importHeadId,exportHeadId
                            From v_packlist where 1=1 ");
            strSql.Append(GetCondition(ilst_condition, out ilst_parm));//获得条件
            // Appended verbatim after the generated conditions with no separator added, so the
            // caller's text must carry its own leading space and keyword. An empty string leaves
            // the query unchanged.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        /// <summary>
        /// 获得添加的SQL
        /// </summary>
        internal static m_sqlInfo GetSqlOfAdd(m_packlist obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // Only these fifteen columns are written. id and view fields such as supplierName,
            // totalProfit or customerId are not part of the insert.
            strSql.Append("insert into tb_packlist(");
            strSql.Append("outerCode,innerCode,goodsCode,goodsName,pinyin,descriptionCN,unit,minWeight,qty,importNo,inPrice,importRemark,exportNo,salePrice,exportRemark)");
            strSql.Append(" values (");
            // Every @name in this values list needs a matching m_keyValue added below. The two
            // lists are kept in the same order only for readability; matching is by name.
            strSql.Append("@outerCode,@innerCode,@goodsCode,@goodsName,@pinyin,@descriptionCN,@unit,@minWeight,@qty,@importNo,@inPrice,@importRemark,@exportNo,@salePrice,@exportRemark);");
            ilst_parm.Add(new m_keyValue("@outerCode", obj_model.outerCode));
            ilst_parm.Add(new m_keyValue("@innerCode", obj_model.innerCode));
            ilst_parm.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
            ilst_parm.Add(new m_keyValue("@goodsName", obj_model.goodsName));
            ilst_parm.Add(new m_keyValue("@pinyin", obj_model.pinyin));
            ilst_parm.Add(new m_keyValue("@descriptionCN", obj_model.descriptionCN));
            ilst_parm.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_parm.Add(new m_keyValue("@minWeight", obj_model.minWeight));
            ilst_parm.Add(new m_keyValue("@qty", obj_model.qty));
            ilst_parm.Add(new m_keyValue("@importNo", obj_model.importNo));
            ilst_parm.Add(new m_keyValue("@inPrice", obj_model.inPrice));
            ilst_parm.Add(new m_keyValue("@importRemark", obj_model.importRemark));
            ilst_parm.Add(new m_keyValue("@exportNo", obj_model.exportNo));
            ilst_parm.Add(new m_keyValue("@salePrice", obj_model.salePrice));
            ilst_parm.Add(new m_keyValue("@exportRemark", obj_model.exportRemark));
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        } 

        /// <summary>
        /// 获得修改的SQL(进货部分)
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdateImport(m_packlist obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // Rewrites only the import-side columns of one row. exportNo, salePrice and
            // exportRemark are left as they are, so an import edit does not overwrite export data.
            strSql.Append("update tb_packlist set ");
            strSql.Append("outerCode=@outerCode,");
            strSql.Append("innerCode=@innerCode,");
            strSql.Append("goodsCode=@goodsCode,");
            strSql.Append("goodsName=@goodsName,");
            strSql.Append("pinyin=@pinyin,");
            strSql.Append("descriptionCN=@descriptionCN,");
            strSql.Append("unit=@unit,");
            strSql.Append("minWeight=@minWeight,");
            strSql.Append("qty=@qty,");
            strSql.Append("importNo=@importNo,");
            strSql.Append("inPrice=@inPrice,");
            strSql.Append("importRemark=@importRemark");
            // The id filter limits the update to one row. @id comes from obj_model.id, so the
            // model must carry the id of an existing row; an id that matches nothing updates zero
            // rows.
            strSql.Append(" where id=@id ");
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@outerCode", obj_model.outerCode));
            ilst_parm.Add(new m_keyValue("@innerCode", obj_model.innerCode));
            ilst_parm.Add(new m_keyValue("@goodsCode", obj_model.goodsCode));
            ilst_parm.Add(new m_keyValue("@goodsName", obj_model.goodsName));
            ilst_parm.Add(new m_keyValue("@pinyin", obj_model.pinyin));
            ilst_parm.Add(new m_keyValue("@descriptionCN", obj_model.descriptionCN));
            ilst_parm.Add(new m_keyValue("@unit", obj_model.unit));
            ilst_parm.Add(new m_keyValue("@minWeight", obj_model.minWeight));
            ilst_parm.Add(new m_keyValue("@qty", obj_model.qty));
            ilst_parm.Add(new m_keyValue("@importNo", obj_model.importNo));
            ilst_parm.Add(new m_keyValue("@inPrice", obj_model.inPrice));
            ilst_parm.Add(new m_keyValue("@importRemark", obj_model.importRemark));
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
        /// <summary>
        /// 获得修改的SQL(出货部分)
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdateExport(m_packlist obj_model)
        {
            StringBuilder strSql = new StringBuilder();
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // The export-side update writes goodsName plus the three export columns. goodsName is
            // the one column that both this and GetSqlOfUpdateImport write, so whichever runs last
            // decides its value.
            strSql.Append("update tb_packlist set ");
            strSql.Append("goodsName=@goodsName,");
            strSql.Append("exportNo=@exportNo,");
            strSql.Append("salePrice=@salePrice,");
            strSql.Append("exportRemark=@exportRemark");
            strSql.Append(" where id=@id ");
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@goodsName", obj_model.goodsName));
            ilst_parm.Add(new m_keyValue("@exportNo", obj_model.exportNo));
            ilst_parm.Add(new m_keyValue("@salePrice", obj_model.salePrice));
            ilst_parm.Add(new m_keyValue("@exportRemark", obj_model.exportRemark));
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// 出货删除的SQL
        /// </summary>
        internal static m_sqlInfo GetSqlOfDeleteExport(int int_id)
        {
            StringBuilder strSql = new StringBuilder();
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // Writes the same export columns as GetSqlOfUpdateExport except goodsName, with fixed
            // values: exportNo and exportRemark get empty strings and salePrice gets 0. The row
            // and its import-side data remain, unlike with GetSqlOfDelete.
            strSql.Append("update tb_packlist set ");
            strSql.Append("exportNo=@exportNo,");
            strSql.Append("salePrice=@salePrice,");
            strSql.Append("exportRemark=@exportRemark");
            strSql.Append(" where id=@id ");
            ilst_parm.Add(new m_keyValue("@id", int_id));
            ilst_parm.Add(new m_keyValue("@exportNo", ""));
            ilst_parm.Add(new m_keyValue("@salePrice", 0));
            ilst_parm.Add(new m_keyValue("@exportRemark", ""));
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }

        /// <summary>
        /// 获得删除的SQL
        /// </summary>
        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Removes the whole row, import and export data together. GetSqlOfDeleteExport is the
            // variant that clears only the export side.
            string strSql = @"delete from tb_packlist 
                             where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));
            return new m_sqlInfo(strSql, ilst_parm);
        }

        #endregion

        #region 对外输出方法
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_packlist GetModel(int int_id)
        {
            // Looks the record up by its id column through the normal search path, so the result
            // is mapped exactly like list results.
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // Returns null when no row matches. If several rows matched, only the first is mapped.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr_return = ds.Tables[0].Rows[0];
                return GetObject(dr_return);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<m_packlist> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            // Returns an empty list, not null, when nothing matches.
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            IList<m_packlist> returnList = new List<m_packlist>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in ds.Tables[0].Rows)
                {
                    returnList.Add(GetObject(dr_row));
                }
            }
            return returnList;
        }

        /// <summary>
        /// 获得表
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // Returns the raw first table with the view's column names, without the GetObject
            // mapping.
            return ds.Tables[0];
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            // recordCount and the page rows come from two separate queries, so a change to the
            // data between them can make the total and the page disagree.
            m_pageInfo returnInfo = new m_pageInfo();
            //业务数据
            //读取记录总数
            returnInfo.recordCount = GetCount(ilst_condition);
            //读取当前页记录
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            // EnablePageForSQL rewrites the full search SQL into a single-page query. The original
            // parameter list is reused unchanged, so the rewritten SQL has to keep the same
            // @names.
            string sql = CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet dsPage = SqlHelper.ExecuteForDataSet(StrDBConnStr, sql, sqlInfo.parm);
            IList<m_packlist> returnList = new List<m_packlist>();
            if (dsPage.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr_row in dsPage.Tables[0].Rows)
                {
                    returnList.Add(GetObject(dr_row));
                }
            }
            returnInfo.recordList = returnList;
            return returnInfo;
        }

        /// <summary>
        /// 获得分页表
        /// </summary>
        public m_pageInfo GetTableForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo returnInfo = new m_pageInfo();
            //业务数据
            //读取记录总数
            returnInfo.recordCount = GetCount(ilst_condition);
            //读取当前页记录
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            string sql = CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            DataSet dsPage = SqlHelper.ExecuteForDataSet(StrDBConnStr, sql, sqlInfo.parm);
            if (dsPage.Tables[0].Rows.Count > 0)
            {
                // When the page is empty, recordList is not assigned here, so callers get whatever
                // m_pageInfo holds by default rather than an empty table. GetListForPage, by
                // contrast, always assigns a list.
                returnInfo.recordList = dsPage.Tables[0];
            }
            return returnInfo;
        }
        #endregion

        #region 添加修改删除

        /// <summary>
        /// 事务增加操作
        /// </summary>
        public void AddByTran(IList<m_packlist> ilstpacklist)
        {
            // Each m_keyValue pairs one insert's SQL text (first argument) with its parameter list
            // (second argument). All pairs go to ExecuteSqlTran together, in list order.
            IList<m_keyValue> ilstnew = new List<m_keyValue>();
            foreach (m_packlist item in ilstpacklist)
            {
                m_sqlInfo sqlInfo = GetSqlOfAdd(item);
                ilstnew.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            }
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilstnew, null);
            
        }
        /// <summary>
        /// Single-row insert using the same SQL as AddByTran but outside a transaction. The scalar
        /// result is converted with DBConvert.ToInt32.
        /// </summary>
        public int Add(m_packlist obj_model)
        {
            m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            return DBConvert.ToInt32(obj); 
        }
        /// <summary>
        /// 根据id修改进货部分
        /// </summary>
        public void UpdateImport(m_packlist obj_model)
        {
            // Writes only the import-side columns; the export columns of the row are untouched.
            m_sqlInfo sqlInfo = GetSqlOfUpdateImport(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        /// <summary>
        /// 根据id修改出货部分
        /// </summary>
        public void UpdateExport(m_packlist obj_model)
        {
            // Writes goodsName and the export columns of the row identified by obj_model.id.
            m_sqlInfo sqlInfo = GetSqlOfUpdateExport(obj_model);
            SqlHelper.ExecuteSql(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }

        /// <summary>
        /// 修改操作
        /// </summary>
        public void UpdateExportByTran(IList<m_packlist> ilstpacklist)
        {
            // Batch form of UpdateExport. Every model's export-side update is collected first and
            // then handed to ExecuteSqlTran in one call.
            IList<m_keyValue> ilstnew = new List<m_keyValue>();
            foreach (m_packlist item in ilstpacklist)
            {
                m_sqlInfo sqlInfo = GetSqlOfUpdateExport(item);
                ilstnew.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            }
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilstnew, null);

        }
        /// <summary>
        /// 删除数据
        /// </summary>
        public void Delete(int int_id)
        {
            // Deletes the row outright. DeleteExport only blanks its export columns.
            m_sqlInfo sqlInfo = GetSqlOfDelete(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }

        /// <summary>
        /// 事务删除数据
        /// </summary>
        public void DeleteTran(IList<int> ilstId)
        {
            // Builds one delete statement per id, and the ids are not de-duplicated before the
            // batch is sent.
            IList<m_keyValue> ilstPackList = new List<m_keyValue>();
            foreach (int i in ilstId)
            {
                m_sqlInfo sqlInfo = GetSqlOfDelete(i);
                ilstPackList.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            }
            SqlHelper.ExecuteSqlTran(StrDBConnStr, ilstPackList, null);

        }

        /// <summary>
        /// 根据id修改出货部分的删除
        /// </summary>
        public void DeleteExport(int int_id)
        {
            // Keeps the row but resets exportNo, salePrice and exportRemark.
            m_sqlInfo sqlInfo = GetSqlOfDeleteExport(int_id);
            SqlHelper.ExecuteSql(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        #endregion

        #region 其他方法
        /// <summary>
        /// 获得出库部分删除的SQL
        /// </summary>
        public m_sqlInfo DeleteExport_SqlInfo(int int_id)
        {
            // Returns the same statement DeleteExport runs, without executing it, so it can be
            // combined with other statements, for example in a list passed to
            // SqlHelper.ExecuteSqlTran.
            return GetSqlOfDeleteExport(int_id);
        }

        #endregion

    }
}
