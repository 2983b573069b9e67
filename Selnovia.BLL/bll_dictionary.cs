/*
 * Passes dictionary reads and writes through to dal_dictionary, logging the message of any
 * exception and then rethrowing the same exception. Beyond the usual exists, count, single-record,
 * list, table and paging queries, it offers an Exists overload that also takes a type string, plus
 * a tree-shaped table query; each is a single DAL call. Add, Update and Delete write an operation
 * log entry in a finally block after the DAL call, so the entry is written on both success and
 * failure. The read methods log only errors. The constructor fixes the DAL instance, so one object
 * always uses one connection.
 */
using System.Collections.Generic;
using Selnovia.Model;
using System.Data;
using Selnovia.Model.common;
using Selnovia.BLL.cmn_fun;
using Selnovia.DAL;

namespace Selnovia.BLL {
    public class bll_dictionary {
        /// <summary>
        /// Assigned only in the constructors and readonly after that, so all methods on one
        /// instance share this DAL and whatever connection it was built with.
        /// </summary>
        private readonly dal_dictionary ObjDal;
        /// <summary>
        /// 初始化对象
        /// </summary>
        public bll_dictionary() {
            ObjDal = new dal_dictionary();
        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        public bll_dictionary(string conn) {
            // The connection string is passed to the DAL untouched; the BLL keeps no copy of it.
            ObjDal = new dal_dictionary(conn);
        }

        /// <summary>
        /// 判断是否已存在某个字段值
        /// </summary>
        /// <param name="str_fieldName">字段名.</param>
        /// <param name="obj_value">字段值.</param>
        /// <param name="int_id">主键.</param>
        public bool Exists(string str_fieldName, object obj_value, int int_id) {
            try {
                // The arguments go to the DAL as received; nothing here checks for a null field
                // name or value.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            } catch (System.Exception ex) {
                // The error log records just ex.Message; the stack trace survives only in the
                // rethrown exception.
                CommonBLLFun.AddOperationErrLog(ex.Message);
                // A bare throw keeps the original exception type and stack, so callers can still
                // catch the DAL's specific exception.
                throw;
            }
        }

        /// <summary>
        /// 判断是否已存在某个字段值  额外判断utype
        /// </summary>
        /// <param name="str_fieldName">字段名.</param>
        /// <param name="obj_value">字段值.</param>
        /// <param name="int_id">主键.</param>
        /// <param name="str_utype">类型.</param>
        public bool Exists(string str_fieldName, object obj_value, int int_id,string str_utype) {
            try {
                // This overload also passes str_utype to the DAL; the compiler picks between the
                // two Exists methods by argument count, so callers choose the type-aware check by
                // supplying the fourth argument.
                return ObjDal.Exists(str_fieldName, obj_value, int_id, str_utype);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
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
        /// 根据主键获取 dictionary 实体
        /// </summary>
        /// <param name="int_id">主键.</param>
        public m_dictionary GetModel(int int_id) {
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
        public IList<m_dictionary> GetList(IList<m_condition> ilst_condition, string str_extraCondition) {
            try {
                // Returns typed m_dictionary entities built by the DAL. GetDataTable below takes
                // the same two arguments but returns the DAL's raw DataTable.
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
                return ObjDal.GetDataTable(ilst_condition, str_extraCondition);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 字典集树形表
        /// </summary>
        public DataTable dictionary_GetTree(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // Takes the same condition list and extra condition as GetDataTable, but calls a
                // separate DAL method whose table is meant for a tree display. The shaping of that
                // table happens entirely in the DAL.
                return ObjDal.dictionary_GetTree(ilst_condition, str_extraCondition);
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
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc) {
            try {
                // Page index, page size, order field and direction go to the DAL in signature
                // order; paging arithmetic and bounds are the DAL's concern.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 插入对象
        /// </summary>
        public int Add(m_dictionary obj_model) {
            try {
                return ObjDal.Add(obj_model);
            } catch (System.Exception ex) {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally {
                // Runs after the DAL call on success, and after the error log on failure, so every
                // Add attempt produces one operation entry carrying the model.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        public void Update(m_dictionary obj_model) {
            try {
                // Update returns nothing, so callers see success only as the absence of an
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
                // Only the key reaches the operation log, because no model is loaded before the
                // delete.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
    }
}
