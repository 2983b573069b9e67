using System;
using System.Data;
using System.Collections.Generic;
using Selnovia.Model;
using Selnovia.Model.common;

namespace Selnovia.BLL
{
	/// <summary>
	/// Business wrapper for report queries. It has only read methods, so it writes to the error log
	/// but never to the operation log.
	/// </summary>
	public class bll_report_center
	{
		#region attribute

		private readonly Selnovia.DAL.dal_report_center ObjDal;
		#endregion

		#region init with default parameter
		public bll_report_center()
		{
			ObjDal = new Selnovia.DAL.dal_report_center();
		}
		#endregion
		#region init with special parameter
		public bll_report_center(string conn)
		{
			ObjDal = new Selnovia.DAL.dal_report_center(conn);
		}
		#endregion


		#region GetCount
		/// <summary>
		///  this function used for common select with condition
		/// </summary>
		/// <returns></returns>
		public int GetCount(string strTableName, IList<m_condition> ilst_condition)
		{
			try
			{
				// Counts using a condition list.
				return this.ObjDal.GetCount(strTableName, ilst_condition);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
		#endregion
		#region GetCount
		/// <summary>
		///  this function used for common select with condition
		/// </summary>
		/// <returns></returns>
		public int GetCount(string strTableName, IList<m_keyValue> ilstParameters)
		{
			// Overload that takes key value parameters instead of conditions; the call resolves by
			// the type of the second argument.
			try
			{
				return this.ObjDal.GetCount(strTableName, ilstParameters);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
		#endregion

		#region rpt_history_packing_list_GetListForPage
		/// <summary>
		///  this function used for return assign page data with data table  type
		/// </summary>
		/// <returns></returns>
		public m_pageInfo rpt_history_packing_list_GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
			try
			{
				// Paging and order settings are passed through without any range check here.
				return this.ObjDal.rpt_history_packing_list_GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
		#endregion

		#region rpt_history_packing_list_GetDataTable
		/// <summary>
		///  this function used for return assign page data with data table  type
		/// </summary>
		/// <returns></returns>
		public DataTable rpt_history_packing_list_GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			try
			{
				return this.ObjDal.rpt_history_packing_list_GetDataTable(ilst_condition, str_extraCondition);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
		#endregion
	}

}
