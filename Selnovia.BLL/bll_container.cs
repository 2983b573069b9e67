/*
 * Gives callers access to container (box) records by forwarding each call to one dal_container
 * object built in the constructor. That object uses either the default connection or a connection
 * string the caller supplies. Every method wraps its single DAL call in a try/catch that writes
 * the exception message to the error log through CommonBLLFun and then rethrows with a bare throw,
 * so callers still receive the original exception. Reads, adds and updates write nothing else.
 * Delete, DeleteMore and DeleteContainerAndProduct also write their argument to the operation log
 * from a finally block, so that entry is written whether the delete succeeded or threw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using Selnovia.Common.config;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.DAL;
using Selnovia.BLL.cmn_fun;
using Selnovia.Common;

namespace Selnovia.BLL
{
    /// <summary>
    /// 箱 业务逻辑类
    /// </summary>
    public class bll_container
    {
        /// <summary>
        /// This is the class's only state. It is set once in a constructor and shared by every
        /// method, so all calls on one instance go through the same DAL object and the same
        /// connection choice.
        /// </summary>
        private readonly dal_container ObjDal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public bll_container()
        {
            this.ObjDal = new dal_container();
        }

        /// <summary>
        /// 构造函数 指定连接
        /// </summary>
        public bll_container(String conn)
        {
            // conn is handed straight to dal_container. This class neither checks nor keeps it.
            this.ObjDal = new dal_container(conn);
        }

        /// <summary>
        /// 判断字段是否已经存在表中
        /// </summary>
        public Boolean Exists(String str_fieldName, Object obj_value, int int_id)
        {
            try
            {
                return this.ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception ex)
            {
                // Only the message text goes to the error log, not the exception type or stack
                // trace. The bare throw below rethrows the same exception object with its stack
                // trace intact, so callers must still handle it.
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 取得记录数
        /// </summary>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            try
            {
                return this.ObjDal.GetCount(ilst_condition);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Fetches one container by id. Whatever the DAL returns for an id that matches no row is
        /// passed back unchanged.
        /// </summary>
        public m_container GetModel(int int_id)
        {
            try
            {
                return this.ObjDal.GetModel(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 取得对应查询条件 list
        /// </summary>
        public IList<m_container> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                return this.ObjDal.GetList(ilst_condition,str_extraCondition);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 做表页面绑定查询条件
        /// </summary>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                return this.ObjDal.GetDataTable(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 取得分页列表
        /// </summary>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try
            {
                // The paging and sort arguments go through untouched. Page numbering, page-size
                // limits and the handling of str_orderByField are all left to the DAL.
                return this.ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns>增加记录的ID，0为不成功</returns>
        public int Add(m_container obj_model)
        {
            try
            {
                return this.ObjDal.Add(obj_model);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Sends an outer box model, an inner box model, a box count and a date string to the DAL
        /// in one call, and returns its m_dbresult as is. Unlike the delete methods, nothing goes
        /// to the operation log, not even on success.
        /// </summary>
        public m_dbresult AddTran(m_container objm_OuterBoxModel,m_container obj_model, int int_BoxQty, string str_YMD)
        {
            try
            {
                return this.ObjDal.AddTran(objm_OuterBoxModel,obj_model, int_BoxQty, str_YMD);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_container obj_model)
        {
            try
            {
                this.ObjDal.Update(obj_model);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void UpdateOnlyLable(m_container obj_model)
        {
            try
            {
                // This overload takes one model. The overload below also takes an outer box model,
                // and the compiler picks between them by argument count.
                this.ObjDal.UpdateOnlyLable(obj_model);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        public void UpdateOnlyLable(m_container objmOuterBox, m_container obj_model)
        {
            try
            {
                // Both models go to the DAL in a single call. No operation log entry is written
                // for either of them.
                this.ObjDal.UpdateOnlyLable(objmOuterBox, obj_model);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void UpdateOnlyParentId(m_container obj_model)
        {
            try
            {
                this.ObjDal.UpdateOnlyParentId(obj_model);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void UpdateOnlyCK(m_container obj_model)
        {
            try
            {
                this.ObjDal.UpdateOnlyCK(obj_model);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int int_id)
        {
            try
            {
                this.ObjDal.Delete(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Runs after both success and failure, so the operation log holds the id of every
                // attempted delete. When the delete threw, the error log entry from the catch is
                // written first and this entry second.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public void DeleteMore(string str_id)
        {
            try
            {
                // str_id is forwarded and logged exactly as given. This class does not split, trim
                // or check it, so its format is whatever dal_container.DeleteMore accepts.
                this.ObjDal.DeleteMore(str_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(str_id);
            }
        }

        /// <summary>
        /// Uses the same logging pattern as Delete: the error message on failure, then the id in
        /// the operation log in either case.
        /// </summary>
        public void DeleteContainerAndProduct(int int_id)
        {
            try
            {
                this.ObjDal.DeleteContainerAndProduct(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
    }

}
