/*
 * Gives callers access to the other box records by forwarding each call to one dal_container_other
 * object built in the constructor. Every method logs an exception's message through CommonBLLFun
 * and rethrows it unchanged with a bare throw. Reads, adds and most updates write nothing else.
 * UpdatePrintCount, Delete and DeleteTran write their argument to the operation log from a finally
 * block, so that entry exists even when the DAL call failed. The batch operations take either a
 * joined id string (BatchUpdate, UpdatePrintCount) or a list of ids (DeleteTran) and pass it to
 * the DAL without parsing it.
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
    /// 其他箱 业务逻辑类
    /// </summary>
    public class bll_container_other
    {
        /// <summary>
        /// This is the only state, fixed at construction and used by every method below.
        /// </summary>
        private readonly dal_container_other ObjDal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public bll_container_other()
        {
            this.ObjDal = new dal_container_other();
        }

        /// <summary>
        /// 构造函数 指定连接
        /// </summary>
        public bll_container_other(String conn)
        {
            // The connection string is passed to the DAL unchecked and is not stored here.
            this.ObjDal = new dal_container_other(conn);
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
                // The message is logged before the rethrow, so a failed Exists check leaves an
                // error log entry even when the caller catches the exception.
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

        public m_container_other GetModel(int int_id)
        {
            try
            {
                // Returns the DAL's result for int_id unchanged, including its result when no row
                // matches.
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
        public IList<m_container_other> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
                // The five paging arguments go through unchanged, so page-index base and sort
                // handling are set by the DAL.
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
        public int Add(m_container_other obj_model)
        {
            try
            {
                // The DAL's return value is passed back as is. No operation log entry is written
                // for an add.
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
        /// Differs from bll_container.AddTran: it takes one model plus an int_Type value rather
        /// than an outer box model. All four arguments go to the DAL unchanged, and its m_dbresult
        /// is returned as is.
        /// </summary>
        public m_dbresult AddTran(m_container_other obj_model,int int_BoxQty,String str_YMD, int int_Type)
        {
            try
            {
                return this.ObjDal.AddTran(obj_model, int_BoxQty, str_YMD, int_Type);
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
        public void Update(m_container_other obj_model)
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
        /// 批量更新数据
        /// </summary>
        public void BatchUpdate(m_container_other obj_model,string str_joinId)
        {
            try
            {
                // Sends obj_model together with the joined id string in one DAL call. The string
                // is not split or checked here, so its separator and format are set by
                // dal_container_other.BatchUpdate.
                this.ObjDal.BatchUpdate(obj_model, str_joinId);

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
        public void UpdateOnlyLable(m_container_other obj_model)
        {
            try
            {
                // Uses the same error handling as Update. Which fields count as the label is
                // decided by the DAL method called here.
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
        /// 更新打印次数
        /// </summary>
        public void UpdatePrintCount(string str_JoinId)
        {
            try
            {
                this.ObjDal.UpdatePrintCount(str_JoinId);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Logs the joined id string as passed, after both success and failure. This
                // differs from bll_goods and bll_purchase_order_head, whose UpdatePrintCount
                // writes no operation log.
                CommonBLLFun.AddOperationLog(str_JoinId);
            }
        }
        
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void UpdateOnlyParentId(m_container_other obj_model)
        {
            try
            {
                // Forwards the model for a parent-id-only update. Only a failure leaves a log
                // entry.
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
                // The id is logged whether or not the delete succeeded, after the error entry if
                // it failed.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }

        /// <summary>
        /// 批量混箱拆箱
        /// </summary>
        public m_sqlTransReturn DeleteTran(IList<int> ilstId)
        {
            try
            {
                // Returns the DAL's m_sqlTransReturn rather than void, so callers read the batch
                // outcome from that object. The return value is computed first, and then the
                // finally logging runs before control reaches the caller.
                return  this.ObjDal.DeleteTran(ilstId);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Passes the whole id list to AddOperationLog, even when the DAL call threw. How
                // the list is rendered depends on that method.
                CommonBLLFun.AddOperationLog(ilstId);
            }
        }
    }

}
