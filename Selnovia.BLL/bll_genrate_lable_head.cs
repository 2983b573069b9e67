/*
 * Forwards genrate_lable_head queries and writes to dal_genrate_lable_head, one DAL call per
 * method. If that call throws, the exception message is logged and the same exception is rethrown.
 * Besides the condition-list queries, GetGenCount counts records from a filled-in model rather
 * than a condition list. Update and Delete write an operation log entry in a finally block whether
 * or not they succeed. Add has no finally block, so only a failed insert leaves a log entry. The
 * DAL instance is fixed at construction and used by every call.
 */
using System.Collections.Generic;
using Selnovia.Model;
using System.Data;
using Selnovia.Model.common;
using Selnovia.BLL.cmn_fun;
using Selnovia.DAL;

namespace Selnovia.BLL
{
    public class bll_genrate_lable_head
    {
        /// <summary>
        /// Readonly and set only in the constructors, so the instance cannot be pointed at another
        /// DAL or connection after it is built.
        /// </summary>
        private readonly dal_genrate_lable_head ObjDal;
        /// <summary>
        /// 初始化对象
        /// </summary>
        public bll_genrate_lable_head()
        {
            // Leaves the connection choice to the DAL's parameterless constructor.
            ObjDal = new dal_genrate_lable_head();
        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        public bll_genrate_lable_head(string conn)
        {
            // The conn argument is passed straight to the DAL constructor without any check here.
            ObjDal = new dal_genrate_lable_head(conn);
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
                // The field name, value and key are forwarded unchanged; how the key is used in
                // the existence check is decided in the DAL.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (System.Exception ex)
            {
                // Only the message text is logged, so the exception type and stack trace appear
                // only in the rethrown exception.
                CommonBLLFun.AddOperationErrLog(ex.Message);
                // A bare throw rethrows the original exception with its stack intact, so callers
                // see exactly what the DAL threw.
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
        /// 获取满足条件的记录条数  生成界面查询数量
        /// </summary>
        public int GetGenCount(m_genrate_lable_head obj_model)
        {
            try
            {
                // The filter comes as an m_genrate_lable_head model instead of a condition list.
                // Which of the model's properties limit the count is decided by the DAL's
                // GetGenCount.
                return ObjDal.GetGenCount(obj_model);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 根据主键获取 genrate_lable_head 实体
        /// </summary>
        /// <param name="int_id">主键.</param>
        public m_genrate_lable_head GetModel(int int_id)
        {
            try
            {
                // Whatever the DAL returns for a key with no matching row is passed back as is;
                // this layer adds no not-found handling.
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
        public IList<m_genrate_lable_head> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
                // Same arguments as GetList, but the caller gets the DAL's DataTable instead of
                // typed entities.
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
                // The paging arguments are forwarded in signature order: index, size, order field,
                // then the descending flag.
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
        public int Add(m_genrate_lable_head obj_model)
        {
            try
            {
                // Add has no finally block, so unlike Update and Delete in this class a successful
                // insert writes no operation log entry. Only a failure is logged, through the
                // catch below.
                return ObjDal.Add(obj_model);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        public void Update(m_genrate_lable_head obj_model)
        {
            try
            {
                ObjDal.Update(obj_model);
            }
            catch (System.Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Runs after the DAL update whether it succeeded or threw, so a failed update
                // leaves an error entry followed by an operation entry.
                CommonBLLFun.AddOperationLog(obj_model);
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
                // Only the key is logged, because the record itself is never loaded here.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
    }
}
