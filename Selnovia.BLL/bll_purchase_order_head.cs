/*
 * Gives callers access to purchase order headers by forwarding each call to one
 * dal_purchase_order_head object built in the constructor. Each method logs an exception's message
 * and rethrows it unchanged with a bare throw. Besides the general Update, there are narrower
 * writes: status from a model, pack state from a joined id string plus an int, and print count
 * from a joined id string. Each is a separate DAL call, and none of them writes to the operation
 * log. Only Delete records its id there, from a finally block, so the entry appears even when the
 * delete failed.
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

namespace Selnovia.BLL
{
    /// <summary>
    /// 采购订单头 业务逻辑类
    /// </summary>
    public class bll_purchase_order_head
    {
        /// <summary>
        /// This is the only state, set once in a constructor and used by every method.
        /// </summary>
        private readonly dal_purchase_order_head ObjDal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public bll_purchase_order_head()
        {
            this.ObjDal = new dal_purchase_order_head();
        }

        /// <summary>
        /// 构造函数 指定连接
        /// </summary>
        public bll_purchase_order_head(String conn)
        {
            // conn is passed to the DAL without any check and is not kept here.
            this.ObjDal = new dal_purchase_order_head(conn);
        }

        /// <summary>
        /// 判断字段是否已经存在表中
        /// </summary>
        public Boolean Exists(String str_fieldName, Object obj_value, int int_id)
        {
            try
            {
                // Field name, value and id go through unchanged.
                return this.ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception ex)
            {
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

        public m_purchase_order_head GetModel(int int_id)
        {
            try
            {
                // Returns the DAL's result for int_id unchanged.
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
        public IList<m_purchase_order_head> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
                // The paging and sort arguments are forwarded as given.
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
        public int Add(m_purchase_order_head obj_model)
        {
            try
            {
                // Returns the DAL's value as is. No operation log entry is written.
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
        /// 更新一条数据
        /// </summary>
        public void Update(m_purchase_order_head obj_model)
        {
            try
            {
                // A failed update leaves only an error log entry, and a successful one leaves
                // nothing.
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
        /// 更新状态
        /// </summary>
        public void UpdateStatus(m_purchase_order_head obj_model)
        {
            try
            {
                // Passes the whole model rather than separate status arguments, unchanged.
                this.ObjDal.UpdateStatus(obj_model);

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
        /// 更新装柜状态
        /// </summary>
        public void UpdatePackStateType(string str_JoinId, int int_packStateType)
        {
            try
            {
                // Neither the joined id string nor int_packStateType is checked or range-limited
                // here, so any int reaches the DAL.
                this.ObjDal.UpdatePackStateType(str_JoinId, int_packStateType);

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
                // No operation log entry is written for print counts here, as in bll_goods.
                // bll_container_other, by contrast, logs the joined ids.
                this.ObjDal.UpdatePrintCount(str_JoinId);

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
    }

}
