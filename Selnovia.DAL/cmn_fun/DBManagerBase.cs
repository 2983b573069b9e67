/*
 * Base class for the data-access classes: it holds the connection value they pass to SqlHelper and
 * turns condition lists into SQL text plus parameters through CommonDALFun.GetCondition.
 */
using System;
using System.Collections.Generic;
using Selnovia.Model.common;
using Selnovia.DAL.cmn_fun;
namespace Selnovia.DAL.cmn_fun
{
    // 公共功能实现的引用类
    public class DBManagerBase
    {
        /// <summary>
        /// Given to SqlHelper by subclasses as the connection setting; it can be a name or a full
        /// connection string.
        /// </summary>
        protected string StrDBConnStr = null;

        public DBManagerBase(string conn)
        {
            StrDBConnStr = conn;
        }
        public DBManagerBase()
        {
            // The parameterless constructor falls back to the name "ConnectionString".
            StrDBConnStr = "ConnectionString";
        }
        // 获取条件转条件sql 参数的公共实现转换 
        protected static string GetCondition(IList<m_condition> obj_Condition, out IList<m_keyValue> ilst_parameters)
        {
            return CommonDALFun.GetCondition(obj_Condition, out  ilst_parameters);
        }
        // 获取条件转条件sql 参数的公共实现转换 
        protected static IList<m_keyValue> GetCondition(IList<m_condition> obj_Condition, 
            IList<m_keyValue> ilst_parameters, out string str_sql)
        {
            List<m_keyValue> ilst_tmpSqlPara = null;
            if (ilst_parameters == null)
            {
                ilst_parameters = new List<m_keyValue>();
            }
            // The cast throws unless the list is a List<m_keyValue>, because AddRange is needed
            // below; a non-null caller list is grown in place, so the caller sees the new entries
            // too.
            ilst_tmpSqlPara = ilst_parameters as List<m_keyValue>;
            if (ilst_tmpSqlPara == null)
            {
                throw new ApplicationException("ILIST转换出错");
            }
            // This out argument replaces only the local parameter, not the caller's list, so the
            // new parameters are merged into the list kept from above.
            str_sql = CommonDALFun.GetCondition(obj_Condition, out  ilst_parameters);
            if (ilst_parameters != null)
            {
                ilst_tmpSqlPara.AddRange(ilst_parameters);
            }
            return ilst_tmpSqlPara;

        }
        
    }
}
