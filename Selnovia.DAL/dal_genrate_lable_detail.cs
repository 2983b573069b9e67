/*
 * Reads and writes label detail records as m_genrate_lable_detail objects. Reads go through the
 * v_genrate_lable_detail view, while inserts, updates and deletes target tb_genrate_lable_detail,
 * so docNo comes back in query results but is never written. Each operation first builds an
 * m_sqlInfo, which holds the SQL text plus its named parameters, in an internal static builder. A
 * public method then runs that statement through SqlHelper against StrDBConnStr. Every reader that
 * returns model objects turns rows into objects through the shared GetObject mapper, so a column
 * change has to be made in both the select list and that mapper.
 */
using System.Text;
using System.Data;
using System.Collections.Generic;
using Selnovia.Common;
using Selnovia.DAL.cmn_fun;
using Selnovia.DBUtility;
using Selnovia.Model;
using Selnovia.Model.common;

using System;
namespace Selnovia.DAL
{
    public class dal_genrate_lable_detail : DBManagerBase
    {
        #region 构造函数
        /// <summary>
        /// Sets no connection string, so StrDBConnStr keeps whatever value DBManagerBase gives it.
        /// </summary>
        public dal_genrate_lable_detail() { }

        public dal_genrate_lable_detail(string conn) {
            this.StrDBConnStr = conn;
        }
        #endregion
        #region SQl语句
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            // Checks the view rather than the table; the field name, value and id are handed to
            // SqlHelper.IsExist unchanged.
            return SqlHelper.IsExist(this.StrDBConnStr, "v_genrate_lable_detail", str_fieldName, obj_value, int_id);
        }

        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            // Uses the same GetCondition output as GetSqlOfSearch, so the count matches the rows
            // that a search with the same conditions returns.
            string sqlCondition = GetCondition(ilst_condition, out ilst_parm);
            return SqlHelper.GetCount(this.StrDBConnStr, "v_genrate_lable_detail", sqlCondition, ilst_parm);
        }

        private m_genrate_lable_detail GetObject(DataRow dr_row)
        {
            m_genrate_lable_detail obj_model = new m_genrate_lable_detail();
            // orderNumber and docNo are optional. The select in GetSqlOfSearch has no orderNumber
            // column, so that field is filled only when the executed query adds one.
            if (dr_row.Table.Columns.Contains("orderNumber"))
            {
                obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]);
            }
            if (dr_row.Table.Columns.Contains("docNo"))
            {
                obj_model.docNo = DBConvert.ToString(dr_row["docNo"]);
            }
            // These columns are read without a Contains check, so a result table missing any of
            // them makes the DataRow indexer throw ArgumentException.
            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.headId = DBConvert.ToInt32(dr_row["headId"]);
            obj_model.productCode = DBConvert.ToString(dr_row["productCode"]);
            obj_model.item = DBConvert.ToString(dr_row["item"]);
            obj_model.model = DBConvert.ToString(dr_row["model"]);
            obj_model.manufacturer = DBConvert.ToString(dr_row["manufacturer"]);
            obj_model.manufactureDate = DBConvert.ToString(dr_row["manufactureDate"]);
            obj_model.origin = DBConvert.ToString(dr_row["origin"]);
            obj_model.SN = DBConvert.ToString(dr_row["SN"]);
            obj_model.SNText = DBConvert.ToString(dr_row["SNText"]);
            // isPrint and errCount are counters rather than flags: UpdatePrintCount and
            // UpdateErrorCount each add one per call.
            obj_model.isPrint = DBConvert.ToInt32(dr_row["isPrint"]);
            obj_model.againPrint = DBConvert.ToInt32(dr_row["againPrint"]);
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);
            obj_model.createDate = DBConvert.ToString(dr_row["createDate"]);
            obj_model.creatorCheck = DBConvert.ToString(dr_row["creatorCheck"]);
            obj_model.createDateCheck = DBConvert.ToString(dr_row["createDateCheck"]);
            obj_model.errCount = DBConvert.ToInt32(dr_row["errCount"]);
            return obj_model;
        }

        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm;
            StringBuilder sbSearch = new StringBuilder();
            // The where 1=1 lets the condition fragments below be appended directly without first
            // checking whether any condition exists.
            sbSearch.Append(@"select id,docNo,headId,productCode,item,model,manufacturer,manufactureDate,origin,SN,SNText,isPrint,againPrint,creator,createDate,creatorCheck,createDateCheck,errCount 
                          From v_genrate_lable_detail where 1=1 ");
            // GetCondition returns the SQL fragment and, through its out parameter, the values
            // bound to its placeholders; both go into the returned m_sqlInfo together.
            sbSearch.Append(GetCondition(ilst_condition,out ilst_parm));
            // str_extraCondition is appended as raw SQL text after the generated conditions, so it
            // must form valid SQL in that position; GetModel and GetListForPage pass an empty
            // string.
            sbSearch.Append(str_extraCondition);
            m_sqlInfo sqlInfo = new m_sqlInfo(sbSearch.ToString(), ilst_parm);
            return sqlInfo;
        }
        internal static m_sqlInfo GetSqlOfAdd(m_genrate_lable_detail obj_model)
        {
             StringBuilder sbSql = new StringBuilder();
    
               sbSql.Append("insert into tb_genrate_lable_detail(");
                sbSql.Append("headId,productCode,item,model,manufacturer,manufactureDate,origin,SN,SNText,isPrint,againPrint,creator,createDate,creatorCheck,createDateCheck,errCount)");
                sbSql.Append(" values (");
                // The trailing select @@identity makes the batch return the new row's identity,
                // which Add reads as a scalar.
                sbSql.Append("@headId,@productCode,@item,@model,@manufacturer,@manufactureDate,@origin,@SN,@SNText,@isPrint,@againPrint,@creator,@createDate,@creatorCheck,@createDateCheck,@errCount);select @@identity");
            
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@headId", obj_model.headId));
            ilst_parm.Add(new m_keyValue("@productCode", obj_model.productCode));
            ilst_parm.Add(new m_keyValue("@item", obj_model.item));
            ilst_parm.Add(new m_keyValue("@model", obj_model.model));
            ilst_parm.Add(new m_keyValue("@manufacturer", obj_model.manufacturer));
            ilst_parm.Add(new m_keyValue("@manufactureDate", obj_model.manufactureDate));
            ilst_parm.Add(new m_keyValue("@origin", obj_model.origin));
            ilst_parm.Add(new m_keyValue("@SN", obj_model.SN));
            ilst_parm.Add(new m_keyValue("@SNText", obj_model.SNText));
            ilst_parm.Add(new m_keyValue("@isPrint", obj_model.isPrint));
            ilst_parm.Add(new m_keyValue("@againPrint", obj_model.againPrint));
            ilst_parm.Add(new m_keyValue("@creator", obj_model.creator));
            ilst_parm.Add(new m_keyValue("@createDate", obj_model.createDate));
            ilst_parm.Add(new m_keyValue("@creatorCheck", obj_model.creatorCheck));
            ilst_parm.Add(new m_keyValue("@createDateCheck", obj_model.createDateCheck));
            ilst_parm.Add(new m_keyValue("@errCount", obj_model.errCount));
            m_sqlInfo sqlInfo = new m_sqlInfo(sbSql.ToString(), ilst_parm);
            return sqlInfo;
        }

        internal static m_sqlInfo GetSqlOfUpdate(m_genrate_lable_detail obj_model)
        {
            StringBuilder sbSql = new StringBuilder();
      
                // Every stored column except id is overwritten, so the model must be fully
                // populated (for example, loaded through GetModel first); any field left at its
                // default is written as that default.
                sbSql.Append("update tb_genrate_lable_detail set ");
                sbSql.Append("headId=@headId,");
                sbSql.Append("productCode=@productCode,");
                sbSql.Append("item=@item,");
                sbSql.Append("model=@model,");
                sbSql.Append("manufacturer=@manufacturer,");
                sbSql.Append("manufactureDate=@manufactureDate,");
                sbSql.Append("origin=@origin,");
                sbSql.Append("SN=@SN,");
                sbSql.Append("SNText=@SNText,");
                sbSql.Append("isPrint=@isPrint,");
                sbSql.Append("againPrint=@againPrint,");
                sbSql.Append("creator=@creator,");
                sbSql.Append("createDate=@createDate,");
                sbSql.Append("creatorCheck=@creatorCheck,");
                sbSql.Append("createDateCheck=@createDateCheck,");
                sbSql.Append("errCount=@errCount");
                sbSql.Append(" where id=@id ");
              
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@headId", obj_model.headId));
            ilst_parm.Add(new m_keyValue("@productCode", obj_model.productCode));
            ilst_parm.Add(new m_keyValue("@item", obj_model.item));
            ilst_parm.Add(new m_keyValue("@model", obj_model.model));
            ilst_parm.Add(new m_keyValue("@manufacturer", obj_model.manufacturer));
            ilst_parm.Add(new m_keyValue("@manufactureDate", obj_model.manufactureDate));
            ilst_parm.Add(new m_keyValue("@origin", obj_model.origin));
            ilst_parm.Add(new m_keyValue("@SN", obj_model.SN));
            ilst_parm.Add(new m_keyValue("@SNText", obj_model.SNText));
            ilst_parm.Add(new m_keyValue("@isPrint", obj_model.isPrint));
            ilst_parm.Add(new m_keyValue("@againPrint", obj_model.againPrint));
            ilst_parm.Add(new m_keyValue("@creator", obj_model.creator));
            ilst_parm.Add(new m_keyValue("@createDate", obj_model.createDate));
            ilst_parm.Add(new m_keyValue("@creatorCheck", obj_model.creatorCheck));
            ilst_parm.Add(new m_keyValue("@createDateCheck", obj_model.createDateCheck));
            ilst_parm.Add(new m_keyValue("@errCount", obj_model.errCount));
            m_sqlInfo sqlInfo = new m_sqlInfo(sbSql.ToString(), ilst_parm);
            return sqlInfo;
        }

        internal static m_sqlInfo GetSqlOfUpdateCheck(m_genrate_lable_detail obj_model)
        {
            StringBuilder sbSql = new StringBuilder();

            // Unlike GetSqlOfUpdate, this touches only SNText, model, isPrint, creatorCheck and
            // createDateCheck, leaving every other column as stored.
            sbSql.Append("update tb_genrate_lable_detail set ");
            sbSql.Append("SNText=@SNText,");
            sbSql.Append("model=@model,");
            sbSql.Append("isPrint=@isPrint,");
            sbSql.Append("creatorCheck=@creatorCheck,");
            sbSql.Append("createDateCheck=@createDateCheck");
            sbSql.Append(" where id=@id ");

            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", obj_model.id));
            ilst_parm.Add(new m_keyValue("@SNText", obj_model.SNText));
            ilst_parm.Add(new m_keyValue("@model", obj_model.model));
            ilst_parm.Add(new m_keyValue("@isPrint", obj_model.isPrint));
            ilst_parm.Add(new m_keyValue("@creatorCheck", obj_model.creatorCheck));
            ilst_parm.Add(new m_keyValue("@createDateCheck", obj_model.createDateCheck));
            m_sqlInfo sqlInfo = new m_sqlInfo(sbSql.ToString(), ilst_parm);
            return sqlInfo;
        }

        private static string GetIdListParms(string str_JoinId, IList<m_keyValue> ilst_parm)
        {
            StringBuilder sbIds = new StringBuilder();
            string[] arr_ids = (str_JoinId ?? "").Split(',');
            int count = 0;
            foreach (string str_id in arr_ids)
            {
                int int_id;
                if (int.TryParse(str_id.Trim(), out int_id))
                {
                    if (count > 0)
                        sbIds.Append(",");
                    sbIds.Append("@jid" + count);
                    ilst_parm.Add(new m_keyValue("@jid" + count, int_id));
                    count++;
                }
            }
            // With no valid id the list becomes "null", and id in (null) matches no rows, so the
            // update changes nothing instead of failing on an empty IN list.
            if (count == 0)
                sbIds.Append("null");
            return sbIds.ToString();
        }

        internal static m_sqlInfo GetSqlOfUpdatePrintCount(string str_JoinId)
        {
            StringBuilder sbSql = new StringBuilder();
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();

            sbSql.Append("update tb_genrate_lable_detail set ");
            // isnull turns a NULL count into 0 before adding one, so a never-printed row goes from
            // NULL to 1.
            sbSql.Append("isPrint=isnull(isPrint,0)+1");
            // @id is always bound to 1, so this test always holds and only the id list selects
            // rows.
            sbSql.Append(" where 1=@id ");
            sbSql.Append("  and id in (" + GetIdListParms(str_JoinId, ilst_parm) + ") ");
            ilst_parm.Add(new m_keyValue("@id", 1));
            m_sqlInfo sqlInfo = new m_sqlInfo(sbSql.ToString(), ilst_parm);
            return sqlInfo;
        }

        internal static m_sqlInfo GetSqlOfUpdateErrorCount(string str_JoinId)
        {
            StringBuilder sbSql = new StringBuilder();
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();

            sbSql.Append("update tb_genrate_lable_detail set ");
            // Same pattern as GetSqlOfUpdatePrintCount, but it increments errCount; a NULL count
            // becomes 1.
            sbSql.Append("errCount=isnull(errCount,0)+1");
            sbSql.Append(" where 1=@id ");
            sbSql.Append("  and id in (" + GetIdListParms(str_JoinId, ilst_parm) + ") ");
            ilst_parm.Add(new m_keyValue("@id", 1));
            m_sqlInfo sqlInfo = new m_sqlInfo(sbSql.ToString(), ilst_parm);
            return sqlInfo;
        }

        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            // Deletes from the table by primary key; an id with no row deletes nothing and raises
            // no error.
            string sql = @"delete from tb_genrate_lable_detail 
                             where id=@id";
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            ilst_parm.Add(new m_keyValue("@id", int_id));
            m_sqlInfo sqlInfo = new m_sqlInfo(sql, ilst_parm);
            return sqlInfo;
        }
        #endregion

        #region 公有函数
        /// <summary>
        /// 根据ID返回对象实体
        /// </summary>
        public m_genrate_lable_detail GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            // Looks the row up through the same search SQL as GetList, with a single id condition.
            ilst_condition.Add(new m_condition("id", int_id));
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // Returns null rather than throwing when no row has that id; if several rows came
            // back, only the first would be mapped.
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

        //获取数据列表
        public IList<m_genrate_lable_detail> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            IList<m_genrate_lable_detail> ilst_model = new List<m_genrate_lable_detail>();
            // An empty result yields an empty list, never null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow rLocal in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(rLocal));
                }
            }
            return ilst_model;
        }
      

        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // Returns the raw result table, whose columns are exactly the search select list,
            // without mapping to model objects.
            return ds.Tables[0];
        }

        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex,
            int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo pageInfo = new m_pageInfo();
            // The count and the page come from two separate queries, so recordCount is the total
            // number of matches, not the page size. Rows changed between the two queries can make
            // them disagree.
            pageInfo.recordCount = GetCount(ilst_condition);

            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            // Paging wraps the unfiltered-order search SQL; the parameters from the search are
            // reused unchanged, because the paging rewrite only alters the SQL text.
            string sqlByPage = CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex,
                int_pageSize, str_orderByField, bool_IsDesc);
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, sqlByPage, sqlInfo.parm);
            IList<m_genrate_lable_detail> ilst_model = new List<m_genrate_lable_detail>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow rLocal in ds.Tables[0].Rows)
                {
                    ilst_model.Add(GetObject(rLocal));
                }
            }
            pageInfo.recordList = ilst_model;
            return pageInfo;
        }

        //增加一条数据
        public int Add(m_genrate_lable_detail obj_model)
        {
            m_sqlInfo sqlInfo = GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // The identity from select @@identity comes back as a scalar object and is converted
            // to int here.
            return DBConvert.ToInt32(obj);
        }

        //更新一条数据
        public void UpdateCheck(m_genrate_lable_detail obj_model)
        {
            // Use this instead of Update when only the check-related fields are known, since
            // Update would overwrite every other column too.
            m_sqlInfo sqlInfo = GetSqlOfUpdateCheck(obj_model);
            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }

        //更新一条数据
        public void Update(m_genrate_lable_detail obj_model)
        {
            m_sqlInfo sqlInfo = GetSqlOfUpdate(obj_model);
            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        public void UpdatePrintCount(string str_JoinId)
        {
            m_sqlInfo sqlInfo = GetSqlOfUpdatePrintCount(str_JoinId);
            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }

        public void UpdateErrorCount(string str_JoinId)
        {
            m_sqlInfo sqlInfo = GetSqlOfUpdateErrorCount(str_JoinId);
            SqlHelper.ExecuteSql(this.StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        //删除一条数据
        public void Delete(int int_id)
        {

            // ExecuteSqlTran takes a list of pairs in which each key is a SQL statement and each
            // value is that statement's parameter list, so even a single delete is wrapped as a
            // one-item list.
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            m_sqlInfo sqlInfo = GetSqlOfDelete(int_id);
            ilst_parm.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_parm, null);
        }

        //删除多条数据
        public void DeleteByTran(IList<int> ilst_idList)
        {
            // An empty list returns at once without calling the database; a null list throws
            // NullReferenceException here.
            if (ilst_idList.Count == 0)
                return;
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            // Each id gets its own delete statement with its own @id parameter, and all of them go
            // to ExecuteSqlTran in one call.
            for (int i = 0; i < ilst_idList.Count; i++)
            {
                m_sqlInfo sqlInfo = GetSqlOfDelete(ilst_idList[i]);
                ilst_parm.Add(new m_keyValue(sqlInfo.sql, sqlInfo.parm));
            }
            SqlHelper.ExecuteSqlTran(this.StrDBConnStr, ilst_parm, null);
        }


        #endregion
    }
}
