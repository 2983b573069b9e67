using System;
using System.Data;
using System.Collections.Generic;
using Selnovia.Model;
using Selnovia.Model.common;

namespace Selnovia.BLL
{
	/// <summary>
	/// Business wrapper for settings rows; same pattern: log the error and rethrow on failure, log
	/// the operation in finally for Add, Update and Delete.
	/// </summary>
	public class bll_para
	{
		#region attribute

		/// <summary>
		/// Set once per instance.
		/// </summary>
		private readonly Selnovia.DAL.dal_para ObjDal;
		#endregion

		#region init with default parameter
		public bll_para()
		{
			ObjDal = new Selnovia.DAL.dal_para();
		}
		#endregion
		#region init with special parameter
		/// <summary>
		/// Hands the connection string to the data object.
		/// </summary>
		public bll_para(string conn)
		{
			ObjDal = new Selnovia.DAL.dal_para(conn);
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
				// Passes the id through unchanged.
				return this.ObjDal.Exists(str_fieldName, obj_value, int_id);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				// The rethrow keeps the original stack trace.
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
		public m_para GetModel(int int_id)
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
		public IList<m_para> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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

		#region GetDataTable
		/// <summary>
		///  this function used for return assign page data with data table  type
		/// </summary>
		/// <returns></returns>
		public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
		{
			try
			{
				return this.ObjDal.GetDataTable(ilst_condition, str_extraCondition);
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
		#region add

		public int Add(m_para obj_model)
		{
			try
			{
				return this.ObjDal.Add(obj_model);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				// In finally, so a failed insert is also logged.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(obj_model);
			}
		}
		#endregion
		#region update

		public void Update(m_para obj_model)
		{
			try
			{
				this.ObjDal.Update(obj_model);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				// In finally, so a failed update is also logged.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(obj_model);
			}
		}
		#endregion


		#region delete

		public void Delete(int int_id)
		{
			try
			{
				this.ObjDal.Delete(int_id);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				// In finally, so a failed delete is also logged.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(int_id);
			}
		}
		#endregion
	}

}
