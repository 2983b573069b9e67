/*
 * Handles user group records by passing each query and write to one dal_userGroup object and
 * returning its result unchanged. Failures are logged by message through
 * CommonBLLFun.AddOperationErrLog, tagged with bll_userGroup and the method name from the stack
 * trace, and then rethrown. Add, Update and Delete log their argument as JSON to the daily
 * operation log file in a finally block, so the entry appears even when the write failed. Apart
 * from the readonly data object, no state is kept between calls.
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
	/// 业务逻辑类 bll_userGroup 的摘要说明。
	/// </summary>
	///					
	public class bll_userGroup
	{ 
		#region bll_userGroup
		/// <summary>
		/// Every method reads this one object; no caching or validation is added around it.
		/// </summary>
		private readonly dal_userGroup ObjDal;
		//默认构造函数
		public bll_userGroup()
		{
			ObjDal=new dal_userGroup();
		}
		//非默认构造函数
		public bll_userGroup(string conn){
			// The connection string is forwarded to dal_userGroup unread.
			ObjDal=new dal_userGroup(conn);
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
			    // No uniqueness rule is applied here; whether the result is true or false depends
			    // only on the data layer.
			    return ObjDal.Exists(str_fieldName,obj_value,int_id);
		    } catch( Exception ex ) {
			    //记录错误日志
			    CommonBLLFun.AddOperationErrLog(ex.Message);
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
		public Selnovia.Model.m_userGroup GetModel(int int_id)
		{
		    try {
			    // A missing group is not treated as an error here; the data layer's result is
			    // returned as is.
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
        public IList<Selnovia.Model.m_userGroup> GetList(IList<Selnovia.Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            try {
                // The extra condition string is forwarded without changes beside the condition
                // list.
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
                // The sort field and direction are handed over as given; this layer does not check
                // that the field exists.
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
		public int Add(Selnovia.Model.m_userGroup obj_model)
		{
		    try {
			    // The finally block runs before control returns, so the operation log is written
			    // before the caller receives this result.
			    return ObjDal.Add(obj_model);
		    } catch( Exception ex ) {
			    //记录错误日志
			    CommonBLLFun.AddOperationErrLog(ex.Message);
			    // Both log entries for a failed insert carry the caller name bll_userGroup:Add.
			    throw;
		    } finally {
		        //记录操作日志
			    CommonBLLFun.AddOperationLog(obj_model);
		    }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Selnovia.Model.m_userGroup obj_model)
		{
		    try {
			    // Update returns nothing, so a caller learns that an update failed only through
			    // the rethrown exception.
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
			    // The id is logged even when the delete throws, so the operation log can list ids
			    // that were not actually removed.
			    ObjDal.Delete(int_id);
		    } catch( Exception ex ) {
			    //记录错误日志
			    CommonBLLFun.AddOperationErrLog(ex.Message);
			    // If the finally logging also fails, its exception replaces this one for the
			    // caller.
			    throw;
		    } finally {
		        //记录操作日志
			    CommonBLLFun.AddOperationLog(int_id);
		    }
		}
	}
}
