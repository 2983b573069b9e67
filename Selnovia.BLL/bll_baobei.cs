/*
 * Wraps a data-access object for baobei records: existence checks, counts, single and filtered
 * reads, a DataTable read, paging, single and transactional inserts, update, single delete and
 * delete-all. Each method passes its arguments to the DAL; on failure it logs the message through
 * CommonBLLFun.AddOperationErrLog and rethrows the exception unchanged. Add, Update, Delete and
 * DeleteAll also call CommonBLLFun.AddOperationLog from a finally block, so that entry is written
 * on success and also on failure, after the error log. Reads and AddTran write no operation log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Selnovia.Common;
using Selnovia.DAL;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.BLL.cmn_fun;

namespace Selnovia.BLL{
    /// <summary>
    /// m_baobei
    /// </summary>
    public class bll_baobei{
    	    /// <summary>
    	    /// Set only in a constructor; the two constructors differ only in whether a string is
    	    /// handed to the DAL.
    	    /// </summary>
    	    private readonly dal_baobei ObjDal;

	    /// <summary>
	    /// 构造函数
	    /// </summary>
		public bll_baobei()
		{
			this.ObjDal=new dal_baobei();
		}
        
        /// <summary>
        /// 字符串表示的连接初始化
        /// </summary>
        public bll_baobei(string conn)
        {
            // Passes conn straight to the DAL constructor; the parameterless constructor uses the
            // DAL's parameterless one instead.
            ObjDal = new dal_baobei(conn);
        }

		#region  自动生成代码

		/// <summary>
		/// 判断指定值的记录是否存在,用于判断唯一性
		/// </summary>
		/// <param name="str_fieldName"></param>
		/// <param name="obj_value"></param>
		/// <param name="int_id"></param>
		/// <returns></returns>
		public  bool Exists(string str_fieldName,object obj_value,int int_id)
		{

            try
            {
                // The three arguments go to the DAL untouched; the DAL decides how int_id takes
                // part in the check.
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
				// No check on ilst_condition is made here; the DAL decides what an empty or null
				// list means.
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
		public  m_baobei GetModel(int int_id)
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
		/// 得到符合条件的对象集
		/// </summary>
		public IList<m_baobei> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
		public  m_pageInfo GetListForPage(IList<m_condition> ilst_condition,int int_pageIndex, int int_pageSize,string str_orderByField,bool bool_IsDesc)
		{
            try
            {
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
        public int Add(m_baobei obj_model)
        {
            try
            {
                // The caller gets the DAL's return value, but only after the finally block below
                // has run and logged the model that was passed in.
                return ObjDal.Add(obj_model);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // Runs on both paths: after a successful insert, and after the error log when the
                // insert threw, before the exception leaves the method.
                CommonBLLFun.AddOperationLog(obj_model);

            }
        }
        /// <summary>
        /// 事务增加
        /// </summary>
        /// <param name="lstModel"></param>
        /// <returns></returns>
        public m_sqlTransReturn AddTran(IList<m_baobei> lstModel)
        {
            try
            {
                // The whole list goes to the DAL in one call and its m_sqlTransReturn is returned
                // as is; the finally block is empty, so no operation-log entry is written for the
                // batch.
                return ObjDal.AddTran(lstModel);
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
        /// <param name="obj_model"></param>
        public void Update(m_baobei obj_model)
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
                // Logs only the id passed in, whether or not the delete succeeded.
                CommonBLLFun.AddOperationLog(int_id);

			}
		}
        
		/// <summary>
        /// 删除全部
        /// </summary>
		public void DeleteAll()
		{
		
			try
			{
				ObjDal.DeleteAll();
			}
			catch (Exception ex)
			{
				CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
                // There is no id or model here, so the operation log receives the literal string
                // "DeleteAll".
                CommonBLLFun.AddOperationLog("DeleteAll");

			}
		}
		#endregion

  }
}
