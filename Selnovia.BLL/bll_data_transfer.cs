/*
 * Passes data_transfer queries and inserts straight through to dal_data_transfer, one DAL call per
 * method, with the arguments unchanged and the result returned as is. If the DAL throws, the
 * exception message goes to the error log and the same exception is rethrown. The DAL instance is
 * chosen at construction and is the only state, so every call on one object goes through the same
 * DAL. Add also writes an operation log entry in a finally block, so that entry appears whether or
 * not the insert succeeds.
 */
using System.Collections.Generic;
using Selnovia.Model;
using System.Data;
using Selnovia.Model.common;
using Selnovia.BLL.cmn_fun;
using Selnovia.DAL;

namespace Selnovia.BLL
{
    public class bll_data_transfer
    {
        /// <summary>
        /// Set once by a constructor and never replaced, so every call made through this instance
        /// reaches the same DAL object.
        /// </summary>
        private readonly dal_data_transfer ObjDal;

        /// <summary>
        /// 初始化对象
        /// </summary>
        public bll_data_transfer()
        {
            // Uses the DAL's parameterless constructor, which leaves the choice of connection to
            // the DAL.
            ObjDal = new dal_data_transfer();
        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        public bll_data_transfer(string conn)
        {
            // The conn string is handed to the DAL constructor unchanged; this class never reads
            // it itself.
            ObjDal = new dal_data_transfer(conn);
        }

        /// <summary>
        /// 判断是否已存在某个字段值
        /// </summary>
        /// <param name="str_fieldName">字段名.</param>
        /// <param name="obj_value">字段值.</param>
        /// <param name="int_id">主键.</param>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {
            try
            {
                // The field name, value and key go through exactly as given; any rule about how
                // the key affects the check is applied in the DAL.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (System.Exception ex)
            {
                // Only the exception message is logged, not its stack trace or inner exceptions.
                CommonBLLFun.AddOperationErrLog(ex.Message);
                // A bare throw rethrows the same exception object with its original stack trace,
                // so callers see the DAL's failure and not a wrapped one.
                throw;
            }
        }

        /// <summary>
        /// 获取满足条件的记录条数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            try
            {
                return ObjDal.GetCount(ilst_condition);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 根据主键获取 data_transfer 实体
        /// </summary>
        /// <param name="int_id">主键.</param>
        public m_data_transfer GetModel(int int_id)
        {
            try
            {
                return ObjDal.GetModel(int_id);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 通过对象属性值，查找符合条件的实体
        /// </summary>
        public IList<m_data_transfer> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 根据条件返回table表
        /// </summary>
        /// <param name="ilst_condition">条件列表</param>
        /// <param name="str_extraCondition">其他操作 如and</param>  
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                return ObjDal.GetDataTable(ilst_condition, str_extraCondition);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 分页查询记录
        /// </summary>
        /// <param name="ilst_condition">条件列表.</param>
        /// <param name="str_orderByField">排序字段.</param>
        /// <param name="bool_IsDesc">true-降序;false-升序.</param>
        /// <param name="int_pageIndex">获取第x页的记录.</param>
        /// <param name="int_pageSize">每页的记录数.</param>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try
            {
                // Arguments are forwarded in signature order: page index, page size, order field,
                // then the descending flag, which differs from the order in the XML comment above.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 插入对象
        /// </summary>
        public int Add(m_data_transfer obj_model)
        {
            try
            {
                // The DAL's return value is fixed here before the finally block runs, and it is
                // then returned to the caller.
                return ObjDal.Add(obj_model);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Runs after a successful insert, and also after the error log when the insert
                // fails, so a failed insert leaves both an error entry and an operation entry for
                // the same model.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }
    }
}
