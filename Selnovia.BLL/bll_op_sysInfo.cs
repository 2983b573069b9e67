/*
 * Gives callers access to system info records through one dal_op_sysInfo object, forwarding
 * lookups, counts, lists, tables, paged queries, inserts and deletes. Every method logs a caught
 * exception's message with CommonBLLFun.AddOperationErrLog and rethrows the exception unchanged.
 * Add and Delete also write an operation log entry in finally, on success and on failure. The
 * class has no update method, so stored records can only be added or removed here.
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
	/// 业务逻辑类 bll_op_sysInfo 的摘要说明。
	/// </summary>
	///					
	public class bll_op_sysInfo
	{ 
		#region bll_op_sysInfo
		/// <summary>
		/// Chosen by whichever constructor is used and never replaced, since the field is readonly.
		/// </summary>
		private readonly dal_op_sysInfo ObjDal;
		//默认构造函数
		public bll_op_sysInfo()
		{
			// The choice of connection is left to dal_op_sysInfo's own parameterless constructor.
			ObjDal=new dal_op_sysInfo();
		}
		//非默认构造函数
		public bll_op_sysInfo(string conn){
			ObjDal=new dal_op_sysInfo(conn);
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
			    return ObjDal.Exists(str_fieldName,obj_value,int_id);
		    } catch( Exception ex ) {
			    //记录错误日志
			    CommonBLLFun.AddOperationErrLog(ex.Message);
			    // The error entry is tagged from the stack frame one above the logging call, so
			    // here it reads bll_op_sysInfo:Exists, followed by ex.Message.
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
                // The count is returned without adjustment; whatever the data layer does with an
                // empty or null condition list applies here.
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
		public Selnovia.Model.m_op_sysInfo GetModel(int int_id)
		{
		    try {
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
        public IList<Selnovia.Model.m_op_sysInfo> GetList(IList<Selnovia.Model.common.m_condition> ilst_condition, string str_extraCondition)
        {
            try {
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
                // Takes the same inputs as GetList but is answered by the data layer's
                // GetDataTable instead of a list of model objects.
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
                // Paging arguments are passed through without checks, so an index or size of zero
                // reaches the data layer as is.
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
		public int Add(Selnovia.Model.m_op_sysInfo obj_model)
		{
		    try {
			    // In finally, obj_model is serialized with JSONSerializer.ToJSON and appended to
			    // that day's sys_opera_report-yyyy-MM-dd.xml file, together with the current time
			    // and CommonValue.Global.OperaUser.
			    return ObjDal.Add(obj_model);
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
			    // Deleting id 7, for example, writes a log line whose Model is
			    // bll_op_sysInfo:Delete and whose Msg is the JSON form of 7, whether or not the
			    // delete succeeded.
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
	}
}
