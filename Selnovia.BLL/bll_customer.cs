/*
 * Gives callers access to customer records by forwarding each call to one dal_customer object
 * built in the constructor. As elsewhere, each method logs any exception's message and rethrows it
 * unchanged. Unlike the box classes, Add and Update also write the model itself to the operation
 * log, and Delete writes the id. Those entries come from finally blocks, so they are written on
 * failure as well as on success.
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
    /// 客户 业务逻辑类
    /// </summary>
    public class bll_customer
    {
        /// <summary>
        /// This is the only state, set once in a constructor and shared by all methods.
        /// </summary>
        private readonly dal_customer ObjDal;

        /// <summary>
        /// 客户 构造函数
        /// </summary>
        public bll_customer()
        {
            this.ObjDal = new dal_customer();
        }

        /// <summary>
        /// 客户 构造函数 指定连接
        /// </summary>
        public bll_customer(String conn)
        {
            // conn goes straight to dal_customer without any check.
            this.ObjDal = new dal_customer(conn);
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
                CommonBLLFun.AddOperationErrLog(ex.Message);
                // The bare throw keeps the original stack trace, and the error log gets only
                // ex.Message.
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
        /// Returns whatever the DAL yields for int_id, passed back unchanged.
        /// </summary>
        public m_customer GetModel(int int_id)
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
        public IList<m_customer> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
        public int Add(m_customer obj_model)
        {
            try
            {
                // The DAL's return value is captured before the finally block runs. So the model
                // is logged after the insert attempt, but before the caller gets the value back.
                return this.ObjDal.Add(obj_model);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Logs the whole model object, not just an id. If the insert threw, the same model
                // is still logged, after the error entry.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_customer obj_model)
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
                // Logs the model after the update attempt, whether or not it succeeded.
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
                this.ObjDal.Delete(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Logs the id in every case, including when the delete threw.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
    }

}
