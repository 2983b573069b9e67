using System;
using System.Collections.Generic;
using Selnovia.Model;
using Selnovia.Model.common;

namespace Selnovia.BLL
{
	/// <summary>
	/// Business wrapper for the error log table itself. A failure here is still reported through
	/// AddOperationErrLog, which may write back to this same table.
	/// </summary>
	public class bll_operationErrLog
	{
		#region attribute

		/// <summary>
		/// Fixed at construction.
		/// </summary>
		private readonly Selnovia.DAL.dal_operationErrLog ObjDal;
		#endregion

		#region init with default parameter
		public bll_operationErrLog()
		{
			ObjDal = new Selnovia.DAL.dal_operationErrLog();
		}
		#endregion
		#region init with special parameter
		public bll_operationErrLog(string conn)
		{
			ObjDal = new Selnovia.DAL.dal_operationErrLog(conn);
		}
		#endregion

		/// <summary>
		/// this function can test is exists assign record from the database.
		/// </summary>
		/// <returns>
		///  false: assign record isn't exists  in database
		/// true: assign record is exists  in database
		/// </returns>
		public bool Exists(string str_fieldName, object obj_value, int int_id)
		{
			try
			{
				return this.ObjDal.Exists(str_fieldName, obj_value, int_id);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}


		#region condition
		/// <summary>
		///  this function used for common select with condition
		/// </summary>
		/// <returns></returns>
		public int GetCount(IList<m_condition> ilst_condition)
		{
			try
			{
				return this.ObjDal.GetCount(ilst_condition);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
		#endregion


		#region GetModel
		/// <summary>
		///  this function used for return assign page data item
		/// </summary>
		/// <returns></returns>
		public m_operationErrLog GetModel(int int_id)
		{
			try
			{
				return this.ObjDal.GetModel(int_id);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
		#endregion


		#region GetList
		/// <summary>
		///  this function used for return assign page data with list  type
		/// </summary>
		/// <returns></returns>
		public IList<m_operationErrLog> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			try
			{
				return this.ObjDal.GetList(ilst_condition, str_extraCondition);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
		#endregion


		#region GetListForPage
		/// <summary>
		///  this function used for return assign page data with data table  type
		/// </summary>
		/// <returns></returns>
		public m_pageInfo GetListForPage(IList<m_condition> ilst_condition, int int_pageIndex, int int_pageSize, string str_orderByField, bool bool_IsDesc)
		{
			try
			{
				return this.ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
		#endregion
		#region Add
		

		/// <summary>
		/// Takes two plain strings rather than a model object and returns the data layer result as
		/// is.
		/// </summary>
		public int Add(string model, string desc)
		{
			try
			{
				// No operation log entry is written for adding an error log row.
				return this.ObjDal.Add(model, desc);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
		}
		#endregion

		#region delete

		/// <summary>
		/// Takes no arguments, so the data layer alone decides which rows are removed. The count
		/// comes from the data layer.
		/// </summary>
		public int DeleteByData()
		{
			try
			{
				return this.ObjDal.DeleteByData();
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				// Runs in finally with an explicit null cast; the cast picks the list overload of
				// AddOperationLog, since a bare null could match more than one overload.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog((IList<object>)null);
			}
		}
		#endregion
	}

}
