/*
 * Forwards sysfun queries and writes to dal_sysfun, one DAL call per method. If that call throws,
 * the exception message is logged and the same exception is rethrown. Besides the standard
 * condition-based queries, GetUserGroupFunTable builds a table for one user group id. Add, Update
 * and Delete write an operation log entry in a finally block, so it is recorded after both
 * successful and failed calls. The DAL instance set in the constructor serves every call on the
 * object.
 */
using System.Collections.Generic;
using Selnovia.Model;
using System.Data;
using Selnovia.Model.common;
using Selnovia.BLL.cmn_fun;
using Selnovia.DAL;

namespace Selnovia.BLL {
    public class bll_sysfun {
        /// <summary>
        /// Readonly after construction, so one bll_sysfun always talks to the same DAL and
        /// connection.
        /// </summary>
        private readonly dal_sysfun ObjDal;
        /// <summary>
        /// 初始化对象
        /// </summary>
        public bll_sysfun() {
            // Defers the connection choice to the DAL's parameterless constructor.
            ObjDal = new dal_sysfun();
        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        public bll_sysfun(string conn) {
            // The conn value goes straight to the DAL; this class performs no validation on it.
            ObjDal = new dal_sysfun(conn);
        }

        /// <summary>
        /// 判断是否已存在某个字段值
        /// </summary>
        /// <param name="str_fieldName">字段名.</param>
        /// <param name="obj_value">字段值.</param>
        /// <param name="int_id">主键.</param>
        public bool Exists(string str_fieldName, object obj_value, int int_id) {
            try {
                // The field name, value and key pass through untouched; the DAL decides how the
                // key affects the check.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            } catch (System.Exception ex) {
                // Only the message is logged, so diagnosing the failure may require the rethrown
                // exception's stack.
                CommonBLLFun.AddOperationErrLog(ex.Message);
                // A bare throw keeps the original exception object and stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// 获取满足条件的记录条数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition) {
            try {
                return ObjDal.GetCount(ilst_condition);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 根据主键获取 sysfun 实体
        /// </summary>
        /// <param name="int_id">主键.</param>
        public m_sysfun GetModel(int int_id) {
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
        public IList<m_sysfun> GetList(IList<m_condition> ilst_condition, string str_extraCondition) {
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
                // Same inputs as GetList, but the caller receives the DAL's DataTable rather than
                // typed m_sysfun entities.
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
                // Arguments are forwarded in signature order: page index, page size, order field,
                // then the descending flag.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 查询用户组对应的功能表
        /// </summary>
        public DataTable GetUserGroupFunTable(IList<m_condition> ilst_condition, string str_extraCondition, int int_userGroupId) {
            try {
                // The user group id is passed as a separate argument beside the condition list and
                // extra condition. How groups are matched to functions is worked out in the DAL.
                return ObjDal.GetUserGroupFunTable(ilst_condition, str_extraCondition, int_userGroupId);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 插入对象
        /// </summary>
        public int Add(m_sysfun obj_model) {
            try {
                return ObjDal.Add(obj_model);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally {
                // Executes after the DAL insert returns or throws, so each Add attempt leaves an
                // operation entry with the model.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        public void Update(m_sysfun obj_model) {
            try {
                // Returns nothing, so a caller learns of failure only through the rethrown
                // exception.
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
                // Only the key is available to log, because the record is not read before
                // deletion.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
    }
}
