/*
 * Reads and writes user records: queries go through the view v_user, which adds display columns
 * such as isStartName, sexName and departmentName, while inserts, updates and deletes target the
 * table tb_user. Each write is built in two steps. First, an internal static GetSqlOf* method
 * assembles the SQL text and an m_keyValue parameter list into an m_sqlInfo. Then a public
 * instance method runs it through SqlHelper on StrDBConnStr. Read methods share GetSqlOfSearch, so
 * every single, list or paged lookup selects the same columns, and GetObject maps each row to
 * m_user. Audit columns come from Global.OperaUser and the current time, not from the model.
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
    /// 数据访问类:tb_user
    /// </summary>
    public class dal_user : DBManagerBase
    {
        #region 构造函数
        public dal_user()
        {
        }
        /// <summary>
        /// Stores the connection string that every instance read and write below uses; the static
        /// SQL builders never touch it, so their output can be run on any connection.
        /// </summary>
        public dal_user(string conn)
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
            // Checks the table tb_user, not the view, for a row whose field str_fieldName holds
            // obj_value; int_id is passed through to SqlHelper.IsExist unchanged.
            return SqlHelper.IsExist(StrDBConnStr, "tb_user", str_fieldName, obj_value, int_id);
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> m_param;
            // Builds the same condition text that GetSqlOfSearch uses, so the count filters v_user
            // exactly as the list queries do; m_param receives the parameters that text refers to.
            string str_condition = GetCondition(ilst_condition, out m_param);
            return SqlHelper.GetCount(StrDBConnStr, "v_user", str_condition, m_param);
        }

        /// <summary>
        /// 从datarow　得到　model
        /// </summary>
        private m_user GetObject(DataRow dr_row)
        {
            // The four display columns just below exist only in v_user and are read only when
            // present, so a row from a narrower source still maps. Every column after them is
            // indexed directly, and a row lacking one makes the DataRow indexer throw.
            m_user obj_model = new m_user();

            if (dr_row.Table.Columns.Contains("orderNumber")) { obj_model.orderNumber = DBConvert.ToInt32(dr_row["orderNumber"]); }
            if (dr_row.Table.Columns.Contains("isStartName")) { obj_model.isStartName = DBConvert.ToString(dr_row["isStartName"]); }
            if (dr_row.Table.Columns.Contains("sexName")) { obj_model.sexName = DBConvert.ToString(dr_row["sexName"]); }
            if (dr_row.Table.Columns.Contains("departmentName")) { obj_model.departmentName = DBConvert.ToString(dr_row["departmentName"]); }

            obj_model.id = DBConvert.ToInt32(dr_row["id"]);
            obj_model.uname = DBConvert.ToString(dr_row["uname"]);
            obj_model.nickName = DBConvert.ToString(dr_row["nickName"]);
            obj_model.pw = DBConvert.ToString(dr_row["pw"]);
            obj_model.isStart = DBConvert.ToBoolen(dr_row["isStart"]);
            obj_model.dictionaryId = DBConvert.ToInt32(dr_row["dictionaryId"]);
            obj_model.sex = DBConvert.ToInt32(dr_row["sex"]);
            obj_model.tel = DBConvert.ToString(dr_row["tel"]);
            obj_model.email = DBConvert.ToString(dr_row["email"]);
            obj_model.creator = DBConvert.ToString(dr_row["creator"]);
            obj_model.updateLastUser = DBConvert.ToString(dr_row["updateLastUser"]);
            // createDate, remark and updateLastDate are converted only when not DBNull, so a null
            // column leaves that property at the model's default.
            if (dr_row["createDate"] != System.DBNull.Value) { obj_model.createDate = DBConvert.ToDateTimeByFormat(dr_row["createDate"]); }
            if (dr_row["remark"] != System.DBNull.Value) { obj_model.remark = DBConvert.ToString(dr_row["remark"]); }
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
            // The constant where 1=1 keeps the statement valid whatever follows; if nothing is
            // appended the query returns every row of v_user.
            strSql.Append(@"select id,uname,nickName,pw,isStart,dictionaryId,sex,tel,email,remark,creator,createDate,updateLastUser,updateLastDate,isStartName,sexName,departmentName
                             FROM v_user where 1=1 ");
            // Condition text comes first and str_extraCondition is appended after it as is, with
            // no parameters of its own; the m_sqlInfo carries only the parameters GetCondition
            // produced.
            strSql.Append(GetCondition(ilst_condition, out m_param));
            strSql.Append(str_extraCondition);
            m_sqlInfo obj_rtn = new m_sqlInfo(strSql.ToString(), m_param);
            return obj_rtn;
        }
        #endregion

        #region 新增操作SQL
        internal static m_sqlInfo GetSqlOfAdd(m_user obj_model)
        {
            // creator and createDate are written here and never in the update SQL, so they keep
            // the first save; updateLastUser and updateLastDate stay unset on insert.
            string strSql = @"insert into tb_user(
                            uname,nickName,pw,isStart,dictionaryId,sex,tel,email,remark,creator,createDate)
                            values (
                            @uname,@nickName,@pw,@isStart,@dictionaryId,@sex,@tel,@email,@remark,@creator,@createDate);";

            IList<m_keyValue> lstParm = new List<m_keyValue>();
            lstParm.Add(new m_keyValue("@uname", obj_model.uname));
            lstParm.Add(new m_keyValue("@nickName", obj_model.nickName));
            lstParm.Add(new m_keyValue("@pw", obj_model.pw));
            lstParm.Add(new m_keyValue("@isStart", obj_model.isStart));
            lstParm.Add(new m_keyValue("@dictionaryId", obj_model.dictionaryId));
            lstParm.Add(new m_keyValue("@sex", obj_model.sex));
            lstParm.Add(new m_keyValue("@tel", obj_model.tel));
            lstParm.Add(new m_keyValue("@email", obj_model.email));
            lstParm.Add(new m_keyValue("@remark", obj_model.remark));
            // The creator is the global operator, not obj_model.creator, so any creator the caller
            // put on the model is ignored.
            lstParm.Add(new m_keyValue("@creator", Selnovia.Common.CommonValue.Global.OperaUser));
            // The timestamp is taken when this SQL is built, not when it is executed.
            lstParm.Add(new m_keyValue("@createDate", DBConvert.ToDateTimeByFormat(System.DateTime.Now)));

            m_sqlInfo obj_rtn = new m_sqlInfo(strSql, lstParm);
            return obj_rtn;
        }
        #endregion

        #region 更新操作SQL
        internal static m_sqlInfo GetSqlOfUpdate(m_user obj_model)
        {
            // pw is not in this statement, so Update never changes a password; only
            // GetSqlOfUpdatePW writes that column.
            string strSql = @"update tb_user set 
                                uname=@uname
                                ,nickName=@nickName
                                ,isStart=@isStart
                                ,dictionaryId=@dictionaryId
                                ,sex=@sex
                                ,tel=@tel
                                ,email=@email
                                ,remark=@remark
                                ,updateLastUser=@updateLastUser
                                ,updateLastDate=@updateLastDate
                                 where id=@id";

            IList<m_keyValue> lstParm = new List<m_keyValue>();
            lstParm.Add(new m_keyValue("@uname", obj_model.uname));
            lstParm.Add(new m_keyValue("@nickName", obj_model.nickName));
            lstParm.Add(new m_keyValue("@isStart", obj_model.isStart));
            lstParm.Add(new m_keyValue("@dictionaryId", obj_model.dictionaryId));
            lstParm.Add(new m_keyValue("@sex", obj_model.sex));
            lstParm.Add(new m_keyValue("@tel", obj_model.tel));
            lstParm.Add(new m_keyValue("@email", obj_model.email));
            lstParm.Add(new m_keyValue("@remark", obj_model.remark));
            lstParm.Add(new m_keyValue("@updateLastUser", Selnovia.Common.CommonValue.Global.OperaUser));
            lstParm.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(System.DateTime.Now)));
            // @id selects the row to change; an id that matches no row makes the statement change
            // nothing.
            lstParm.Add(new m_keyValue("@id", obj_model.id));

            m_sqlInfo obj_rtn = new m_sqlInfo(strSql, lstParm);
            return obj_rtn;
        }

        /// <summary>
        /// 更新密碼
        /// </summary>
        internal static m_sqlInfo GetSqlOfUpdatePW(int int_id, string str_pw)
        {
            // Changes only pw and the two audit columns; str_pw is bound exactly as passed, with
            // no processing in this method.
            string strSql = @"update tb_user set 
                                pw=@pw
                                ,updateLastUser=@updateLastUser
                                ,updateLastDate=@updateLastDate
                                 where id=@id";

            IList<m_keyValue> lstParm = new List<m_keyValue>();
            lstParm.Add(new m_keyValue("@pw", str_pw));
            lstParm.Add(new m_keyValue("@updateLastUser", Selnovia.Common.CommonValue.Global.OperaUser));
            lstParm.Add(new m_keyValue("@updateLastDate", DBConvert.ToDateTimeByFormat(System.DateTime.Now)));
            lstParm.Add(new m_keyValue("@id", int_id));

            m_sqlInfo obj_rtn = new m_sqlInfo(strSql, lstParm);
            return obj_rtn;
        }
        #endregion

        #region 删除操作SQL
        internal static m_sqlInfo GetSqlOfDelete(Int32 int_id)
        {
            // Removes only the tb_user row with this id; no other table is touched by this
            // statement.
            string strSql = @"delete from tb_user 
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
        public m_user GetModel(Int32 int_id)
        {
            //筛选条件
            IList<m_condition> lsParam = new List<m_condition>();
            // A single equality filter on id goes through the same GetCondition path as every
            // other search.
            lsParam.Add(new m_condition("id", int_id));

            //sql
            m_sqlInfo obj_sqlinfo = GetSqlOfSearch(lsParam, "");

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
            // Only the first row is mapped. When no row comes back the method returns null, so
            // callers must check before use.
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
        public IList<m_user> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            //sql
            m_sqlInfo obj_sqlinfo = GetSqlOfSearch(ilst_condition, str_extraCondition);

            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
            // The list is created before the row check, so a query with no matches yields an empty
            // list, never null.
            IList<m_user> ilst_objModel = new List<m_user>();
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
            // Returns the raw first table with the view's column names, skipping the GetObject
            // mapping.
            return ds.Tables[0];
        }

        /// <summary>
        /// 根据条件及排序获取对象列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo pif_info = new m_pageInfo();
            // The total comes from a separate count query with the same conditions, run before the
            // page query, so recordCount covers all matches while recordList holds only the
            // requested page.
            pif_info.recordCount = GetCount(ilst_condition);

            //SQL
            m_sqlInfo obj_sqlinfo = GetSqlOfSearch(ilst_condition, "");

            //SQL 查询
            string strSqlForPage = CommonDALFun.EnablePageForSQL(obj_sqlinfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            // The paged text reuses the search parameters unchanged, so EnablePageForSQL has to
            // keep the @ names that GetCondition put into the SQL.
            DataSet ds = SqlHelper.ExecuteForDataSet(this.StrDBConnStr, strSqlForPage, obj_sqlinfo.parm);
            //赋值
            IList<m_user> ilst_objModel = new List<m_user>();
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
        public Int32 Add(m_user obj_model)
        {
            m_sqlInfo obj_sqlinfo = GetSqlOfAdd(obj_model);
            Object obj = SqlHelper.ExecuteForScalar(this.StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
            // The scalar from the insert command is converted with DBConvert.ToInt32 to give the
            // return value.
            return DBConvert.ToInt32(obj);
        }
        #endregion

        #region 更新操作
        public void Update(m_user obj_model)
        {
            m_sqlInfo obj_sqlinfo = GetSqlOfUpdate(obj_model);
            // Runs the GetSqlOfUpdate statement on this instance's connection; the pw column keeps
            // its current value.
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
        }

        /// <summary>
        /// 更新密碼
        /// </summary>
        public void UpdatePw(int int_id, string str_pw)
        {
            m_sqlInfo obj_sqlinfo = GetSqlOfUpdatePW(int_id, str_pw);
            // Besides the new password, this also stamps the current operator and time as the last
            // update.
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
        }
        #endregion

        #region 删除操作
        public void Delete(Int32 int_id)
        {
            m_sqlInfo obj_sqlinfo = GetSqlOfDelete(int_id);
            // One statement, no transaction: only the tb_user row with this id is deleted.
            SqlHelper.ExecuteSql(this.StrDBConnStr, obj_sqlinfo.sql, obj_sqlinfo.parm);
        }
        #endregion


        #endregion
    }
}
