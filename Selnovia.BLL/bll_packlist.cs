/*
 * Forwards packing list operations to dal_packlist, one call each. If that call throws, the
 * exception message is logged and the same exception is rethrown. Besides single-record Add and
 * Delete and separate import and export updates, it passes whole lists to batch methods for
 * adding, for export updates and for deleting by ids. No transaction is begun or committed in this
 * layer, so any batching or transaction handling lives in the DAL. Every write method, and also
 * DeleteExport_SqlInfo, writes an operation log entry in a finally block after the DAL call, so
 * the entry appears whether the call succeeds or fails.
 */
using System.Collections.Generic;
using Selnovia.Model;
using System.Data;
using Selnovia.Model.common;
using Selnovia.BLL.cmn_fun;
using Selnovia.DAL;

namespace Selnovia.BLL
{
    public class bll_packlist
    {
        /// <summary>
        /// Assigned once in a constructor and shared by every method, including the batch methods,
        /// so all of them go through the same DAL instance.
        /// </summary>
        private readonly dal_packlist ObjDal;
        /// <summary>
        /// 初始化对象
        /// </summary>
        public bll_packlist()
        {
            // Relies on the DAL's own parameterless constructor to pick the connection.
            ObjDal = new dal_packlist();
        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        public bll_packlist(string conn)
        {
            // The connection string is handed to the DAL unchanged and is not kept here.
            ObjDal = new dal_packlist(conn);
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
                // All three arguments reach the DAL unchanged; how the key affects the check is
                // decided there.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (System.Exception ex)
            {
                // Only ex.Message is written; stack trace and inner exceptions are left to the
                // rethrown exception.
                CommonBLLFun.AddOperationErrLog(ex.Message);
                // A bare throw preserves the original exception and its stack, so callers can
                // catch the DAL's specific exception types.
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
        /// 根据主键获取 packlist 实体
        /// </summary>
        /// <param name="int_id">主键.</param>
        public m_packlist GetModel(int int_id)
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
        public IList<m_packlist> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
                // Page index, page size, order field and direction are forwarded in that order,
                // with no range checks here.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 获取分页 表中的所有列；
        /// </summary>        
        public m_pageInfo GetTableForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try
            {
                // Same argument list and order as GetListForPage. The two differ only in which DAL
                // method builds the page, so callers switch between them without changing
                // arguments.
                return ObjDal.GetTableForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 插入对象 通过事务
        /// </summary>
        public void AddByTran(IList<m_packlist> ilstpacklist)
        {
            try
            {
                // The whole list goes to the DAL in a single call. This method neither begins nor
                // commits a transaction, so all-or-nothing behaviour depends on the DAL.
                ObjDal.AddByTran(ilstpacklist);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // One AddOperationLog call receives the entire list, not one call per item, and it
                // runs whether the batch succeeded or failed.
                CommonBLLFun.AddOperationLog(ilstpacklist);
            }
        }

        /// <summary>
        /// 插入对象
        /// </summary>
        public int Add(m_packlist obj_model)
        {
            try
            {
                return ObjDal.Add(obj_model);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Runs after the insert result is fixed, and also after the error log on failure,
                // so each attempt yields one operation entry for the model.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 导入时更新对象
        /// </summary>
        public void UpdateImport(m_packlist obj_model)
        {
            try
            {
                // Import and export updates call separate DAL methods with the same model type;
                // which columns each one writes is set in the DAL.
                ObjDal.UpdateImport(obj_model);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 导出更新对象
        /// </summary>
        public void UpdateExport(m_packlist obj_model)
        {
            try
            {
                ObjDal.UpdateExport(obj_model);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 更新对象 通过事务
        /// </summary>
        public void UpdateExportByTran(IList<m_packlist> ilstpacklist)
        {
            try
            {
                // The batch export update works like AddByTran: one DAL call with the whole list,
                // then one operation log entry for the list in the finally block.
                ObjDal.UpdateExportByTran(ilstpacklist);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(ilstpacklist);
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            try
            {
                ObjDal.Delete(int_id);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Only the key goes to the operation log, since no record is read before deleting.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }

        /// <summary>
        /// 根据List 删除数据 通过事务
        /// </summary>
        /// <param name="ilstId"></param>
        public void DeleteTran(IList<int> ilstId)
        {
            try
            {
                // Nothing here checks the list size, so an empty list still reaches the DAL and
                // still produces an operation log entry.
                ObjDal.DeleteTran(ilstId);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(ilstId);
            }
        }

        /// <summary>
        /// 删除导出装箱单
        /// </summary>
        public void DeleteExport(int int_id)
        {
            try
            {
                // A separate DAL method from Delete, used for export packing lists; the key is
                // forwarded unchanged.
                ObjDal.DeleteExport(int_id);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(int_id);
            }
        }

        /// <summary>
        /// 获取删除导出装箱单的SQL信息
        /// </summary>
        public m_sqlInfo DeleteExport_SqlInfo(int int_id)
        {
            try
            {
                // Returns the DAL's m_sqlInfo for the export delete; this layer does nothing else
                // with it before returning.
                return ObjDal.DeleteExport_SqlInfo(int_id);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // An operation log entry for int_id is written here as in DeleteExport, even
                // though this method only returns what the DAL gives back.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
    }
}
