/*
 * Forwards userGroupFun queries and writes to dal_userGroupFun, one DAL call per method. If that
 * call throws, the exception message is logged and the same exception is rethrown. UpdateBatch
 * sends a whole list together with a department id in a single DAL call. Add, Update, UpdateBatch
 * and Delete write an operation log entry in a finally block after the DAL call, so the entry
 * exists whether or not the call succeeded. The DAL instance chosen in the constructor is used by
 * every call.
 */
using System.Collections.Generic;
using Selnovia.Model;
using System.Data;
using Selnovia.Model.common;
using Selnovia.BLL.cmn_fun;
using Selnovia.DAL;

namespace Selnovia.BLL {
    public class bll_userGroupFun {
        /// <summary>
        /// Set once in a constructor and readonly after that, so every method uses the same DAL
        /// instance.
        /// </summary>
        private readonly dal_userGroupFun ObjDal;
        /// <summary>
        /// 初始化对象
        /// </summary>
        public bll_userGroupFun() {
            // Lets the DAL's parameterless constructor decide the connection.
            ObjDal = new dal_userGroupFun();
        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        public bll_userGroupFun(string conn) {
            // Passes conn through to the DAL unchanged; it is not stored in this class.
            ObjDal = new dal_userGroupFun(conn);
        }

        /// <summary>
        /// 判断是否已存在某个字段值
        /// </summary>
        /// <param name="str_fieldName">字段名.</param>
        /// <param name="obj_value">字段值.</param>
        /// <param name="int_id">主键.</param>
        public bool Exists(string str_fieldName, object obj_value, int int_id) {
            try {
                // Arguments are forwarded as received; the meaning of the key in the check belongs
                // to the DAL.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            } catch (System.Exception ex) {
                // Writes only the message text; the full exception still reaches the caller
                // through the rethrow.
                CommonBLLFun.AddOperationErrLog(ex.Message);
                // A bare throw preserves the original exception type and stack trace.
                throw;
            }
        }

        /// <summary>
        /// 获取满足条件的记录条数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition) {
            try {
                // The condition list is forwarded as is; this layer adds no filter of its own.
                return ObjDal.GetCount(ilst_condition);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 根据主键获取 userGroupFun 实体
        /// </summary>
        /// <param name="int_id">主键.</param>
        public m_userGroupFun GetModel(int int_id) {
            try {
                return ObjDal.GetModel(int_id);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 通过对象属性值，查找符合条件的实体
        /// </summary>
        public IList<m_userGroupFun> GetList(IList<m_condition> ilst_condition, string str_extraCondition) {
            try {
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 根据条件返回table表
        /// </summary>
        /// <param name="ilst_condition">条件列表</param>
        /// <param name="str_extraCondition">其他操作 如and</param>  
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition) {
            try {
                // Takes the same arguments as GetList but returns the DAL's raw DataTable.
                return ObjDal.GetDataTable(ilst_condition, str_extraCondition);
            } catch (System.Exception ex) {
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
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc) {
            try {
                // Paging values go to the DAL in signature order, with no range checks here.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 插入对象
        /// </summary>
        public int Add(m_userGroupFun obj_model) {
            try {
                return ObjDal.Add(obj_model);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally {
                // Runs after the DAL insert whether it succeeded or threw, so a failed insert is
                // logged twice: once as an error and once as an operation.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        public void Update(m_userGroupFun obj_model) {
            try {
                ObjDal.Update(obj_model);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally {
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 更新一批数据
        /// </summary>
        public void UpdateBatch(IList<m_userGroupFun> ilst_model, int int_departmentId) {
            try {
                // int_departmentId reaches the DAL alongside the list, but the operation log in
                // the finally block receives only the list and not the department id.
                ObjDal.UpdateBatch(ilst_model, int_departmentId);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally {
                CommonBLLFun.AddOperationLog(ilst_model);
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id) {
            try {
                ObjDal.Delete(int_id);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally {
                // Only the key is logged, as the record is not loaded before the DAL deletes it.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
    }
}
