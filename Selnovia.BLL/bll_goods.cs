/*
 * Gives callers access to goods records through one dal_goods object built in the constructor.
 * Every method logs an exception's message and rethrows it unchanged. There are two GetModel
 * overloads, one by numeric id and one by goods code, and the compiler picks between them by
 * argument type. AddTran sends a list to insert and a list to update in one DAL call. Add,
 * AddTran, Update, Delete and DeleteImg write to the operation log from finally blocks, so the
 * entries appear even after a failure. UpdatePrintCount writes only to the error log, and only
 * when the DAL call fails.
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
    /// 商品 业务逻辑类
    /// </summary>
    public class bll_goods
    {
        /// <summary>
        /// This is the only state, used by every method below.
        /// </summary>
        private readonly dal_goods ObjDal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public bll_goods()
        {
            this.ObjDal = new dal_goods();
        }

        /// <summary>
        /// 构造函数 指定连接
        /// </summary>
        public bll_goods(String conn)
        {
            this.ObjDal = new dal_goods(conn);
        }

        /// <summary>
        /// An int argument selects this id lookup. A string argument selects the goods-code
        /// overload below.
        /// </summary>
        public m_goods GetModel(int int_id)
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
        /// 判断字段是否已经存在表中
        /// </summary>
        public Boolean Exists(String str_fieldName, Object obj_value, int int_id)
        {
            try
            {
                // Passes the field name, value and id unchanged. Whether the check matches is
                // decided by the DAL.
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

        public m_goods GetModel(string str_goodsCode)
        {
            try
            {
                // The code string reaches the DAL unchecked, so a null or empty code is handled
                // however the DAL handles it.
                return this.ObjDal.GetModel(str_goodsCode);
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
        public IList<m_goods> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
        public int Add(m_goods obj_model)
        {
            try
            {
                // The returned value comes from the DAL. The finally block then logs obj_model,
                // after success or failure.
                return this.ObjDal.Add(obj_model);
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
        /// 增加一批数据
        /// </summary>
        public m_sqlTransReturn AddTran(IList<m_goods> ilstmodel, IList<m_goods> ilstUpdateModel)
        {
            try
            {
                // Inserts from ilstmodel and updates from ilstUpdateModel in a single DAL call,
                // and returns its m_sqlTransReturn for the caller to inspect.
                return this.ObjDal.AddTran(ilstmodel, ilstUpdateModel);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Builds the log text from both list counts: 3 new and 2 changed goods give
                // "批量插入:3 , 更新:2条商品信息". Count is read on both lists even after a failed DAL call,
                // so both must be non-null.
                CommonBLLFun.AddOperationLog("批量插入:" + ilstmodel.Count+" , 更新:" + ilstUpdateModel.Count + "条商品信息");
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(m_goods obj_model)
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
                // Logs the model after the update attempt, whether it succeeded or threw.
                CommonBLLFun.AddOperationLog(obj_model);
            }
        }
        /// <summary>
        /// 更新打印次数
        /// </summary>
        public void UpdatePrintCount(string str_JoinId)
        {
            try
            {
                // Unlike the other writes in this class, a print-count update leaves no operation
                // log entry. Only a failure reaches the error log.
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
                // The id is logged in every case, after the error entry if the delete failed.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        public void DeleteImg(int int_id)
        {
            try
            {
                // Calls the DAL's DeleteImg with the goods id.
                this.ObjDal.DeleteImg(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // As with Delete, the id goes to the operation log whether or not DeleteImg
                // succeeded.
                CommonBLLFun.AddOperationLog(int_id);
            }
        }
    }

}
