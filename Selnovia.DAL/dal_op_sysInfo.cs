/*
 * Reads and writes rows of the tb_op_sysInfo table through SqlHelper, using the connection string
 * held in the inherited StrDBConnStr. Static builders return m_sqlInfo objects that pair SQL text
 * with its parameter list, and the public methods run them and turn each DataRow into an
 * m_op_sysInfo through GetObject. Filters arrive as m_condition lists that GetCondition turns into
 * a SQL fragment plus matching parameters. Paging first counts every match and then runs a
 * page-wrapped copy of the search SQL.
 */
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Selnovia.DBUtility;//Please add references
using System.Collections.Generic;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.Common;
using Selnovia.DAL.cmn_fun;
namespace Selnovia.DAL
{
	/// <summary>
	/// 数据访问类:tb_op_sysInfo
	/// </summary>
	public class dal_op_sysInfo : DBManagerBase
    {
		/// <summary>
		/// Leaves StrDBConnStr at whatever value the base class provides.
		/// </summary>
		public dal_op_sysInfo()
		{}
		#region BasicMethod

        /// <summary>
        ///设定连接字符串，该操作会修改相关功能中访问数据库的连接字符串
        /// </summary>
        public dal_op_sysInfo(string conn)
        { StrDBConnStr = conn; }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            return SqlHelper.IsExist(StrDBConnStr, "tb_op_sysInfo", str_fieldName, obj_value, int_id);
        }

       
        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            IList<m_keyValue> ilst_parm;
            // GetCondition returns the filter fragment and fills ilst_parm with the values it
            // references, so the count matches exactly what GetSqlOfSearch would select for the
            // same list.
            string condition = GetCondition(ilst_condition, out ilst_parm);
            return SqlHelper.GetCount(StrDBConnStr,"tb_op_sysInfo", condition, ilst_parm);
        }

        /// <summary>
        /// Reads columns by name, so it depends on the select list in GetSqlOfSearch; a table
        /// missing any of these columns makes the DataRow indexer throw. optime is carried as a
        /// string, not a date.
        /// </summary>
        private  m_op_sysInfo GetObject(DataRow dr_row)
        {
			m_op_sysInfo  model=new m_op_sysInfo();
            model.id = DBConvert.ToInt32(dr_row["id"]);
            model.optime = DBConvert.ToString(dr_row["optime"]);
            model.oper = DBConvert.ToString(dr_row["oper"]);
            model.model = DBConvert.ToString(dr_row["model"]);
            model.udesc = DBConvert.ToString(dr_row["udesc"]);
            model.userName = DBConvert.ToString(dr_row["userName"]);
            model.clientSN = DBConvert.ToString(dr_row["clientSN"]);
			return model;
        }

       
        #region Sql

        internal static m_sqlInfo GetSqlOfSearch(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            IList<m_keyValue> ilst_parm;
            StringBuilder strSql = new StringBuilder();
            // The fixed "where 1=1 " keeps the statement valid when no condition or extra text
            // follows.
            strSql.Append("select id,optime,oper,model,udesc,userName,clientSN From tb_op_sysInfo where 1=1 ");
            strSql.Append(DBManagerBase.GetCondition(ilst_condition, out ilst_parm));
            // Extra text is appended verbatim after the condition fragment and has no parameters
            // of its own, e.g. an order by clause.
            strSql.Append(str_extraCondition);
            return new m_sqlInfo(strSql.ToString(), ilst_parm);
        }
       
        internal static m_sqlInfo GetSqlOfAdd(m_op_sysInfo obj_model)
        {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into tb_op_sysInfo(");
			strSql.Append("optime,oper,model,udesc,userName,clientSN)");
			strSql.Append(" values (");
			// The id column is left to the database, and the trailing select @@identity returns
			// the new id as the single scalar that Add reads.
			strSql.Append("@optime,@oper,@model,@udesc,@userName,@clientSN);select @@identity");

            IList<m_keyValue> parm = new List<m_keyValue>();
            parm.Add(new m_keyValue("@optime", obj_model.optime));
            parm.Add(new m_keyValue("@oper", obj_model.oper));
            parm.Add(new m_keyValue("@model", obj_model.model));
            parm.Add(new m_keyValue("@udesc", obj_model.udesc));
            parm.Add(new m_keyValue("@userName", obj_model.userName));
            parm.Add(new m_keyValue("@clientSN", obj_model.clientSN));
            return new m_sqlInfo(strSql.ToString(), parm);

        }

        internal static m_sqlInfo GetSqlOfDelete(int int_id)
        {
            string sql=@"delete from tb_op_sysInfo 
                             where id=@id";
            IList<m_keyValue> parm =new List<m_keyValue>();
            // Only this one parameter is bound, so exactly the row with the given id is targeted.
            parm.Add(new m_keyValue("@id",int_id));
            return new m_sqlInfo(sql, parm);
        }
               
        #endregion

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public  m_op_sysInfo GetModel(int int_id)
        {
            IList<m_condition> ilst_condition = new List<m_condition>();
            ilst_condition.Add(new m_condition("id", int_id));
            // Reuses the general search with a single id condition and no extra text.
            m_sqlInfo sqlInfo=GetSqlOfSearch(ilst_condition,"");
            DataSet ds =SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlInfo.sql,sqlInfo.parm);
            // A select always yields a first table, so only its row count decides between the
            // mapped first row and null.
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
        /// 根据条件获取数据列表
        /// </summary>
        public IList<m_op_sysInfo> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo=GetSqlOfSearch(ilst_condition,str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            IList<m_op_sysInfo> ilst = new List<m_op_sysInfo>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst.Add(GetObject(dr));
                }
            }
            return ilst;
        }

        /// <summary>
        /// 根据条件获取数据列表
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, str_extraCondition);
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            return ds.Tables[0];
        }

               
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            m_pageInfo recordList = new m_pageInfo();
            // Counting runs as its own query with the same conditions, so recordCount is the total
            // number of matches, not the number of rows on this page.
            recordList.recordCount = GetCount(ilst_condition);
            m_sqlInfo sqlInfo = GetSqlOfSearch(ilst_condition, "");
            // The paged SQL is derived from the search text only, so the parameter list built with
            // it is passed unchanged to the query below.
            string fenye_sql = CommonDALFun.EnablePageForSQL(sqlInfo.sql, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
           
            DataSet ds = SqlHelper.ExecuteForDataSet(StrDBConnStr, fenye_sql, sqlInfo.parm);

            IList<m_op_sysInfo> ilst = new List<m_op_sysInfo>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ilst.Add(GetObject(dr));
                }
            }
            recordList.recordList = ilst;
            return recordList;
        }
      
        
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(m_op_sysInfo obj_model)
        {
            m_sqlInfo sqlInfo=GetSqlOfAdd(obj_model);
            object obj = SqlHelper.ExecuteForScalar(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
            // @@identity comes back as a numeric scalar, which is converted here to the int id;
            // e.g. a new row numbered 57 returns 57.
            return DBConvert.ToInt32(obj);
           
        }
     
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            m_sqlInfo sqlInfo = GetSqlOfDelete(int_id);
            // No affected-row count is returned, so deleting an id that does not exist gives no
            // sign to the caller.
            SqlHelper.ExecuteSql(StrDBConnStr, sqlInfo.sql, sqlInfo.parm);
        }
        #endregion

	}
}
