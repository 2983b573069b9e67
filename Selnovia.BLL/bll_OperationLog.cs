/*
 * Exposes paged listing, filtered listing and date-range deletion of operation-log records by
 * passing each call to one data-access object created in the constructor. Every method has the
 * same shape: it calls the DAL, and if that throws, it records the exception message through
 * CommonBLLFun.AddOperationErrLog and rethrows. None of these methods writes an operation-log
 * entry of its own, unlike the entity classes whose write methods do.
 */
using System;
using System.Collections.Generic;
using Selnovia.Common;
using Selnovia.Common.helper;
using Selnovia.DAL;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.BLL.cmn_fun;
namespace Selnovia.BLL
{
    /// <summary>
    /// 操作日志
    /// </summary>
    public class bll_operationLog
    {

        /// <summary>
        /// Created once per instance and never replaced; all three methods go through it.
        /// </summary>
        private readonly dal_operationLog ObjDal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public bll_operationLog()
        {
            ObjDal = new dal_operationLog();
        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="int_pageIndex"></param>
        /// <param name="int_pageSize"></param>
        /// <param name="str_orderByField"></param>
        /// <param name="bool_IsDesc"></param>
        /// <returns></returns>
        public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try
            {
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);

            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                // A bare throw rethrows the caught exception unchanged, so the caller sees the
                // DAL's stack trace after the message has been logged.
                throw;
            }

        }

        /// <summary>
        /// 得到符合条件的对象集
        /// </summary>
        public IList<m_operationLog> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                return ObjDal.GetList(ilst_condition, str_extraCondition);

            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;

            }
        }




        /// <summary>
        /// 删除指定范围日期的数据
        /// </summary>
        /// <returns></returns>
        public int DeleteByData()
        {
            try
            {

                // Takes no arguments, so the DAL decides which date range is removed; the int it
                // returns is passed back unchanged.
                return ObjDal.DeleteByData();
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;

            }

        }
    }
}
