using System;
using System.Data;
using System.Collections.Generic;
using Selnovia.Model;
using Selnovia.Model.common;

namespace Selnovia.BLL
{
	/// <summary>
	/// Business wrapper for label parameters; changes are logged in finally and failures are logged
	/// and rethrown.
	/// </summary>
	public class bll_lable_para
	{
		#region attribute

		/// <summary>
		/// Readonly, set only in a constructor.
		/// </summary>
		private readonly Selnovia.DAL.dal_lable_para ObjDal;
		#endregion

		#region init with default parameter
		public bll_lable_para()
		{
			ObjDal = new Selnovia.DAL.dal_lable_para();
		}
		#endregion
		#region init with special parameter
		/// <summary>
		/// Uses the given connection string.
		/// </summary>
		public bll_lable_para(string conn)
		{
			ObjDal = new Selnovia.DAL.dal_lable_para(conn);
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
				// Passes the id through for the data layer to use in its existence check.
				return this.ObjDal.Exists(str_fieldName, obj_value, int_id);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				// Keeps the original stack trace.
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
		public m_lable_para GetModel(int int_id)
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
		public IList<m_lable_para> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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

		public int Add(m_lable_para obj_model)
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
				// Logged whether or not the insert succeeded.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(obj_model);
			}
		}
		#endregion
		#region update

		public void Update(m_lable_para obj_model)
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
				// Logged whether or not the update succeeded.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(obj_model);
			}
		}
		#endregion


		#region UpdateTran

		/// <summary>
		/// Updates the whole list through one data layer call and returns the data layer result
		/// object unchanged.
		/// </summary>
		public m_sqlTransReturn UpdateTran(IList<m_lable_para> ilst_objm)
		{
			try
			{
				return this.ObjDal.UpdateTran(ilst_objm);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				// The whole list is logged once in finally, even if the call threw.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(ilst_objm);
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
				// Failed deletes are logged too.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(int_id);
			}
		}
		#endregion
	}

}
