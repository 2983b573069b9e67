/*
 * Passes packing-list reads, counts, a quantity sum, paging, insert, update and deletes to one DAL
 * object, and logs each failure's message through CommonBLLFun.AddOperationErrLog before
 * rethrowing it. Delete has two overloads, one by integer id and one by string serial number, and
 * both write an operation-log entry from a finally block. Add and Update have empty finally
 * blocks, so unlike the other entity classes here they leave no operation-log entry, only an error
 * entry when they fail.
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

namespace Selnovia.BLL
{
    /// <summary>
    /// m_packing_list
    /// </summary>
    public class bll_packing_list
    {
    	    /// <summary>
    	    /// Fixed at construction and shared by every method of the instance.
    	    /// </summary>
    	    private readonly dal_packing_list ObjDal;

	    /// <summary>
	    /// 构造函数
	    /// </summary>
		public bll_packing_list()
		{
			this.ObjDal=new dal_packing_list();
		}
        
        /// <summary>
        /// 字符串表示的连接初始化
        /// </summary>
        public bll_packing_list(string conn)
        {
            // Hands conn to the DAL constructor unchanged; the parameterless constructor uses the
            // DAL's parameterless constructor instead.
            ObjDal = new dal_packing_list(conn);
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
                // Uses the same error path as every method here: log the message, then rethrow the
                // original exception.
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }

		}

        /// <summary>
        /// 根据条件返回明细数量合计
        /// </summary>
        /// <param name="ilst_condition"></param>
        /// <returns></returns>
        public int GetSumQty(IList<m_condition> ilst_condition)
        {
            try
            {
                // Returns the DAL's total as an int; the DAL computes the sum from the same kind
                // of condition list that GetCount takes.
                return ObjDal.GetSumQty(ilst_condition);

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
		public  m_packing_list GetModel(int int_id)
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
		public IList<m_packing_list> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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
                // The order field and direction are passed on unchanged; this layer checks neither
                // the field name nor the page bounds.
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
        public int Add(m_packing_list obj_model)
        {
		try
            {
                // Nothing is logged on success; only a failure reaches the log, through the catch
                // block.
                return ObjDal.Add(obj_model);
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
        public void Update(m_packing_list obj_model)
        {
            try
            {
                // As with Add, a successful update leaves no operation-log entry because the
                // finally block below is empty.
                ObjDal.Update(obj_model);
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
				// An int argument selects this overload; a string such as Delete("A1") selects the
				// serial-number version below.
				ObjDal.Delete(int_id);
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

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string str_SN)
		{
		
			try
			{
				// The serial number is passed to the DAL as given; the DAL decides what matches it
				// and how many rows are removed.
				ObjDal.Delete(str_SN);
			}
			catch (Exception ex)
			{
				CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
                // Logs the serial-number string rather than an id, on both success and failure.
                CommonBLLFun.AddOperationLog(str_SN);

			}
		}
		#endregion

    }
}
