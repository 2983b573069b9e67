/*
 * Wraps the settings DAL for generic record access plus settings-specific services: lookup by key,
 * batch update, software registration, reading a setting value and generating bill numbers. Every
 * method calls the DAL inside a try block, logs a failure's message through
 * CommonBLLFun.AddOperationErrLog and rethrows it. The write methods, GetBillNo and
 * GetSettingValue call CommonBLLFun.AddOperationLog from a finally block, so those calls leave an
 * operation-log entry on success and on failure. GetModelReg and the plain reads log only errors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Selnovia.Common;
using Selnovia.Common.helper;
using Selnovia.DAL;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.BLL.cmn_fun;



namespace Selnovia.BLL
{
    /// <summary>
    /// 系统设置
    /// </summary>
    public class bll_setting
    {
        /// <summary>
        /// Created in one of the two constructors and never reassigned; every method goes through
        /// it.
        /// </summary>
        private readonly dal_setting ObjDal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public bll_setting()
        {
            this.ObjDal = new dal_setting();
        }

        /// <summary>
        /// 字符串表示的连接初始化
        /// </summary>
        public bll_setting(string conn)
        {
            // conn is handed unchanged to the DAL constructor, so the DAL decides how it is
            // interpreted.
            ObjDal = new dal_setting(conn);
        }

        /// <summary>
        /// 判断指定值的记录是否存在,用于判断唯一性
        /// </summary>
        /// <param name="str_fieldName"></param>
        /// <param name="obj_value"></param>
        /// <param name="int_id"></param>
        /// <returns></returns>
        public bool Exists(string str_fieldName, object obj_value, int int_id)
        {

            try
            {
                // No uniqueness decision is made here; the DAL's bool is returned as is.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 得到记录集的个数
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <returns></returns>
        public int GetCount(IList<m_condition> ilst_condition)
        {
            try
            {
                return ObjDal.GetCount(ilst_condition);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public m_setting GetModel(int int_id)
        {
            try
            {
                return ObjDal.GetModel(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 得到一个对象实体,用于取得key=*的值
        /// </summary>
        public m_setting GetModelByKey(string str_key)
        {
            try
            {
                // str_key goes to the DAL unchanged; unlike GetModel(int), the lookup is by key
                // string, and no operation log is written for it.
                return ObjDal.GetModelByKey(str_key);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 得到符合条件的对象集
        /// </summary>
        public IList<m_setting> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
        /// 获得数据表
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <param name="str_extraCondition"></param>
        /// <returns></returns>
        public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
        {
            try
            {
                return ObjDal.GetDataTable(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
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
                // Paging arguments pass through unchanged; any range checking is left to the DAL.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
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
        /// <returns></returns>
        public int Add(m_setting obj_model)
        {
            try
            {
                return ObjDal.Add(obj_model);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // On success this runs after ObjDal.Add has produced its return value and before
                // the caller receives it; on failure it runs after the error log.
                CommonBLLFun.AddOperationLog(obj_model);

            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="obj_model"></param>
        public void Update(m_setting obj_model)
        {
            try
            {
                ObjDal.Update(obj_model);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(obj_model);

            }
        }

        /// <summary>
        /// 更新多条数据
        /// </summary>
        /// <param name="ilst_objModel"></param>
        public void UpdateBatch(IList<m_setting> ilst_objModel)
        {
            try
            {
                // The whole list is sent to the DAL in one call; the DAL decides whether the rows
                // are updated together or one by one.
                ObjDal.UpdateBatch(ilst_objModel);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // The list itself is passed to the operation log in one call, both on success and
                // after a failure.
                CommonBLLFun.AddOperationLog(ilst_objModel);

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
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Only the id is logged; the record's content is not read before deletion.
                CommonBLLFun.AddOperationLog(int_id);

            }
        }
        #region 特殊方法

        /// <summary>
        /// 得到公司的注册信息  只获得一条记录（注册代码设置在OutcompanyCode的Remark中）
        /// </summary>
        /// <returns></returns>
        public m_setting GetModelReg()
        {
            try
            {
                // Takes no arguments; the DAL decides which single record is returned.
                return ObjDal.GetModelReg();
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
        }


        /// <summary>
        /// 软件注册 （注册代码放置在OutcompanyCode的Remark中）
        /// </summary>
        /// <param name="str_RegNo"></param>
        public void Reg(string str_RegNo)
        {
            try
            {
                // The registration number is passed on as given; no format check is made at this
                // layer.
                ObjDal.Reg(str_RegNo);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // The operation log receives str_RegNo itself, whether or not registration
                // succeeded.
                CommonBLLFun.AddOperationLog(str_RegNo);

            }
        }


        /// <summary>
        /// 得到单据编号，例如：得到验退单编号  A100001
        /// </summary>
        /// <param name="str_billType"></param>
        /// <param name="dt_billDate"></param>
        /// <returns></returns>
        public string GetBillNo(string str_billType, DateTime dt_billDate)
        {
            try
            {
                // This overload passes the bill type and a date to the DAL, while the two string
                // overloads below take a format head instead.
                return ObjDal.GetBillNo(str_billType, dt_billDate);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Logs only the bill type, not the generated number, and runs even when numbering
                // failed.
                CommonBLLFun.AddOperationLog(str_billType);

            }
        }
       

        /// <summary>
        /// 得到单据编号，s月设置为 A100001 形式,星期设置为 A0001 形式    
        /// 设置中的格式为前边 YYYYMM  （或星期设置时 YYYYWW）
        /// </summary>
        /// <param name="str_billType"></param>
        /// <param name="str_BillFormatHead"></param>
        /// <returns></returns>
        public string GetBillNo(string str_billType, string str_BillFormatHead)
        {
            try
            {
                // Overload choice matters here: GetBillNo("A", "YYYYMM") binds to this overload
                // because the second argument is a string, while passing a DateTime binds to the
                // overload above.
                return ObjDal.GetBillNo(str_billType, str_BillFormatHead);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(str_billType);

            }
        }


        /// <summary>
        /// 得到*的值 
        /// </summary>
        /// <param name="str_billType"></param>
        /// <returns></returns>
        public string GetSettingValue(string str_billType)
        {
            try
            {
                // Although this is a read, the finally block below logs str_billType on every
                // call, so each setting lookup adds an operation-log entry.
                return ObjDal.GetSettingValue(str_billType);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(str_billType);

            }
        }
        /// <summary>
        /// 得到单据编号，s月设置为 A100001 形式,星期设置为 A0001 形式    
        /// 设置中的格式为前边 YYYYMM  （或星期设置时 YYYYWW）
        /// 增加where条件，用于在某些表中做为记录流水号的判断条件
        /// </summary>
        /// <param name="str_billType"></param>
        /// <param name="str_BillFormatHead"></param>
        /// <param name="str_where"></param>
        /// <returns></returns>
        public string GetBillNo(string str_billType, string str_BillFormatHead,string str_where)
        {
            try
            {
                // str_where is passed through with the other two arguments; the DAL builds it into
                // the query.
                return ObjDal.GetBillNo(str_billType, str_BillFormatHead,str_where);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // As in the other GetBillNo overloads, only the bill type is logged, not str_where
                // or the result.
                CommonBLLFun.AddOperationLog(str_billType);

            }
        }


        #endregion

    }
}
