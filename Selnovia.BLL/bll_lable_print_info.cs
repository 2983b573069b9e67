/*
 * Exposes label print info records by forwarding every query and write to one dal_lable_print_info
 * object, which is created in the constructor. Each method wraps its data call in try/catch. On
 * failure it passes the exception message to CommonBLLFun.AddOperationErrLog, which tags the entry
 * with the calling class and method taken from the stack trace, and then rethrows. Add, Update,
 * Delete and DeleteTran also log their model, id or id list through CommonBLLFun.AddOperationLog
 * in a finally block, so that entry is written whether the data call succeeded or failed.
 */
using System;
using System.Collections.Generic;
using Selnovia.Model;
using Selnovia.DAL;
using System.Data;
using Selnovia.BLL.cmn_fun;

namespace Selnovia.BLL
{
              	/// <summary>
	/// 业务逻辑类 bll_lable_print_info 的摘要说明。
	/// </summary>
	///					
	public class bll_lable_print_info
	{ 
		#region bll_lable_print_info
		/// <summary>
		/// Set once by whichever constructor runs and shared by every method, so all data access
		/// goes through this one object.
		/// </summary>
		private readonly dal_lable_print_info ObjDal;
		//默认构造函数
		public bll_lable_print_info()
		{
			ObjDal=new dal_lable_print_info();
		}
		//非默认构造函数
		public bll_lable_print_info(string conn){
			// The connection string is handed unchanged to the data object's constructor; this
			// class does not read it.
			ObjDal=new dal_lable_print_info(conn);
		}
		#endregion 
		
		/// <summary>
		/// 检测字段是否存在
		/// </summary>
		/// <param name="str_fieldName">字段名称</param>
		/// <param name="obj_value">字段值</param>
		/// <param name="int_id">查询以外的主键</param>
		/// <returns></returns>
		public bool Exists(string str_fieldName,object obj_value,int int_id)
		{
		    try {
			    // The answer comes straight from the data layer; the field name and value are not
			    // checked here.
			    return ObjDal.Exists(str_fieldName,obj_value,int_id);
		    } catch( Exception ex ) {
			    //记录错误日志
			    CommonBLLFun.AddOperationErrLog(ex.Message);
			    // A bare throw rethrows the same exception with its stack trace intact after the
			    // message is logged, so callers still see the failure.
			    throw;
		    }
}
		
		/// <summary>
		/// 根据条件获得记录条数
		/// </summary>
		/// <param name="ilst_condition">查询条件</param>
		/// <returns></returns>
        public int GetCount(IList<Selnovia.Model.common.m_condition> ilst_condition)
        {
            try {
                return ObjDal.GetCount(ilst_condition);
            } catch( Exception ex ) {
			    //记录错误日志
			    CommonBLLFun.AddOperationErrLog(ex.Message);
			    throw;
		    }
        }
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Selnovia.Model.m_lable_print_info GetModel(int int_id)
		{
		    try {
			    // Whatever the data layer returns for this id, including for an id with no record,
			    // is passed back as is.
			    return  ObjDal.GetModel(int_id);
		    } catch( Exception ex ) {
			    //记录错误日志
			    CommonBLLFun.AddOperationErrLog(ex.Message);
			    throw;
		    }
}
		
		/// <summary>
		/// 根据条件获得数据列表
		/// </summary>
		/// <param name="ilst_condition">查询条件</param>
		/// <param name="str_extraCondition">额外的SQL查询条件</param>
		/// <returns></returns>
        public IList<Selnovia.Model.m_lable_print_info> GetList(IList<Selnovia.Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            try {
                // The condition list and extra condition string go through untouched, so any
                // filtering is built in the data layer.
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            } catch( Exception ex ) {
			    //记录错误日志
			    CommonBLLFun.AddOperationErrLog(ex.Message);
			    throw;
		    }
        }
		
		
		/// <summary>
		/// 根据条件获得DataTable
		/// </summary>
		/// <param name="ilst_condition">查询条件</param>
		/// <param name="str_extraCondition">额外的SQL查询条件</param>
		/// <returns></returns>
        public DataTable GetDataTable(IList<Selnovia.Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            try {
                return ObjDal.GetDataTable(ilst_condition, str_extraCondition);
            } catch( Exception ex ) {
			    //记录错误日志
			    CommonBLLFun.AddOperationErrLog(ex.Message);
			    throw;
		    }
        }
        
        /// <summary>
		/// 根据分页情况查询列表
		/// </summary>
		/// <param name="ilst_condition">查询条件</param>
		/// <param name="int_pageIndex">当前页码</param>
		/// <param name="int_pageSize">每页记录数</param>
		/// <param name="str_orderByField">排序字段</param>
		/// <param name="bool_IsDesc">是否倒序</param>
		/// <returns></returns>
        public Selnovia.Model.common.m_pageInfo GetListForPage(IList<Selnovia.Model.common.m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
        {
            try {
                // Page index, page size, sort field and direction are not checked or adjusted
                // here; the data layer decides how out-of-range values behave.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            } catch( Exception ex ) {
			    //记录错误日志
			    CommonBLLFun.AddOperationErrLog(ex.Message);
			    throw;
		    }
        }
        
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Selnovia.Model.m_lable_print_info obj_model)
		{
		    try {
			    // The int result is whatever the data layer's Add returns, passed through
			    // unchanged.
			    return ObjDal.Add(obj_model);
		    } catch( Exception ex ) {
			    //记录错误日志
			    CommonBLLFun.AddOperationErrLog(ex.Message);
			    // After this rethrow the finally block still runs, so a failed insert is recorded
			    // in both the error log and the operation log.
			    throw;
		    } finally {
		        //记录操作日志
			    CommonBLLFun.AddOperationLog(obj_model);
		    }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Selnovia.Model.m_lable_print_info obj_model)
		{
		    try {
			    // In the finally block obj_model is serialized to JSON and logged under the caller
			    // name bll_lable_print_info:Update, taken from the stack frame above the logging
			    // call.
			    ObjDal.Update(obj_model);
		    } catch( Exception ex ) {
			    //记录错误日志
			    CommonBLLFun.AddOperationErrLog(ex.Message);
			    throw;
		    } finally {
		        //记录操作日志
			    CommonBLLFun.AddOperationLog(obj_model);
		    }
		}
      /// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int int_id)
		{
		    try {
			    // Only the id is logged, not the record that was deleted, because the finally
			    // block passes int_id.
			    ObjDal.Delete(int_id);
		    } catch( Exception ex ) {
			    //记录错误日志
			    CommonBLLFun.AddOperationErrLog(ex.Message);
			    throw;
		    } finally {
		        //记录操作日志
			    CommonBLLFun.AddOperationLog(int_id);
		    }
		}

	/// <summary>
	/// 批量删除数据
	/// </summary>
	public void DeleteTran(IList<int> ilstId)
	{
	    try {
		    // The cast to object sends the list to the single-object logging overload, so the ids
		    // are written as one JSON value. An IList<int> cannot bind to the IList<object>
		    // overload, which would join items with "||".
		    ObjDal.DeleteTran(ilstId);
	    } catch( Exception ex ) {
		    //记录错误日志
		    CommonBLLFun.AddOperationErrLog(ex.Message);
		    // If the logging in finally throws, that exception leaves the method instead of this
		    // one, because an exception raised in a finally block replaces the one already in
		    // flight.
		    throw;
	    } finally {
	        //记录操作日志
		    CommonBLLFun.AddOperationLog((object)ilstId);
	    }
	}
	}
}
