using System;
using System.Data;
using System.Collections.Generic;
using Selnovia.Model;
using Selnovia.Model.common;

namespace Selnovia.BLL
{
	/// <summary>
	/// Business wrapper for departments; every failure is written to the error log and rethrown,
	/// and each change is logged in finally.
	/// </summary>
	public class bll_department
	{
		#region attribute

		/// <summary>
		/// Never reassigned after construction.
		/// </summary>
		private readonly Selnovia.DAL.dal_department ObjDal;
		#endregion

		#region init with default parameter
		public bll_department()
		{
			ObjDal = new Selnovia.DAL.dal_department();
		}
		#endregion
		#region init with special parameter
		/// <summary>
		/// Uses the given connection string in place of the data layer default.
		/// </summary>
		public bll_department(string conn)
		{
			ObjDal = new Selnovia.DAL.dal_department(conn);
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
				// The id reaches the data layer unchanged.
				return this.ObjDal.Exists(str_fieldName, obj_value, int_id);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				// The exception message is logged before the original exception is rethrown.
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
		public m_department GetModel(int int_id)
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
		public IList<m_department> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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

		public int Add(m_department obj_model)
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
				// In finally, so this runs for both successful and failed inserts.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(obj_model);
			}
		}
		#endregion
		#region update

		public void Update(m_department obj_model)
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
				// Logged even if the update threw.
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
				// Logged even if the delete threw.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(int_id);
			}
		}
		#endregion

		#region delete by tran

		/// <summary>
		/// Removes the whole id list in one data layer call rather than calling Delete once per id.
		/// </summary>
		public void DeleteByTran(IList<int> ilst_idList)
		{
			try
			{
				// The list goes to the data layer without any check here for null, empty or
				// duplicate ids.
				this.ObjDal.DeleteByTran(ilst_idList);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				// The whole id list is logged as one entry, whether or not the call succeeded.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(ilst_idList);
			}
		}
		#endregion
	}

}
