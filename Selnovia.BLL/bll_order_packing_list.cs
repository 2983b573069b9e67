/*
 * Gives callers access to order packing-list records by forwarding each call to one
 * dal_order_packing_list object built in the constructor. Every method logs an exception's message
 * and rethrows it unchanged. Beside the usual lookups and writes, it offers three int-returning
 * queries over a condition list, plus summary variants of the table and paging queries. Each of
 * these is a single independent DAL call, so they can be called in any order. Only the two Delete
 * overloads, by id and by SN string, write to the operation log, and they do so from finally
 * blocks, even on failure.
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
    /// 订单装箱单 业务逻辑类
    /// </summary>
    public class bll_order_packing_list
    {
        /// <summary>
        /// This is the only state, fixed at construction and shared by all methods.
        /// </summary>
        private readonly dal_order_packing_list ObjDal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public bll_order_packing_list()
        {
            this.ObjDal = new dal_order_packing_list();
        }

        /// <summary>
        /// 构造函数 指定连接
        /// </summary>
        public bll_order_packing_list(String conn)
        {
            // The connection string is passed to the DAL unchecked.
            this.ObjDal = new dal_order_packing_list(conn);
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
                // Returns the DAL's count unchanged. The condition list is not inspected here.
                return this.ObjDal.GetCount(ilst_condition);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }


        /// <summary>
        /// 取得记录SUM(Qty)
        /// </summary>
        public int GetSumQty(IList<m_condition> ilst_condition)
        {
            try
            {
                // Returns an int straight from the DAL with no conversion. The value for a set
                // with no matching rows is set there.
                return this.ObjDal.GetSumQty(ilst_condition);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Same shape as GetSumQty: a condition list in, an int out, and any exception logged and
        /// rethrown.
        /// </summary>
        public int GetOrderNoQty(IList<m_condition> ilst_condition)
        {
            try
            {
                return this.ObjDal.GetOrderNoQty(ilst_condition);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Also a single DAL call with one int result. It is independent of GetOrderNoQty, so
        /// either can be called alone.
        /// </summary>
        public int GetOrderPackQty(IList<m_condition> ilst_condition)
        {
            try
            {
                return this.ObjDal.GetOrderPackQty(ilst_condition);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        public m_order_packing_list GetModel(int int_id)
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
        public IList<m_order_packing_list> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
        /// 取得统计表
        /// </summary>
        public DataTable GetDataTableOfSum(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                // Takes the same two arguments as GetDataTable but calls the DAL's summary query
                // instead.
                return this.ObjDal.GetDataTableOfSum(ilst_condition, str_extraCondition);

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
        /// 取得统计分页列表
        /// </summary>
        public m_pageInfo GetListOfSumForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try
            {
                // Paging counterpart of GetDataTableOfSum. It uses the same five arguments as
                // GetListForPage, passed through unchanged.
                return this.ObjDal.GetListOfSumForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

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
        public int Add(m_order_packing_list obj_model)
        {
            try
            {
                // Passes the DAL's return value back. No operation log entry is written for an
                // add.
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
        public void Update(m_order_packing_list obj_model)
        {
            try
            {
                // Neither success nor failure of an update writes an operation log entry, only the
                // error entry on failure.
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
                // Logs the id after the delete attempt, whether or not it succeeded.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }

        /// <summary>
        /// 按序号删除数据
        /// </summary>
        public void Delete(string str_SN)
        {
            try
            {
                // This overload is chosen when a string is passed, and Delete(int) when an int is
                // passed. The SN string goes to the DAL unchecked.
                this.ObjDal.Delete(str_SN);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Logs the SN string as given, in every case.
                CommonBLLFun.AddOperationLog(str_SN);
            }
        }
    }

}
