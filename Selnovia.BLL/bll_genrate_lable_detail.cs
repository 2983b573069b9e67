using System;
using System.Data;
using System.Collections.Generic;
using Selnovia.Model;
using Selnovia.Model.common;

namespace Selnovia.BLL
{
	/// <summary>
	/// Business wrapper over the label detail data class: every call goes straight to ObjDal, any
	/// failure message is written to the error log and the same exception is rethrown to the
	/// caller.
	/// </summary>
	public class bll_genrate_lable_detail
	{
		#region attribute

		/// <summary>
		/// Set once in a constructor and never replaced, so all calls on one instance share the
		/// same data object and connection choice.
		/// </summary>
		private readonly Selnovia.DAL.dal_genrate_lable_detail ObjDal;
		#endregion

		#region init with default parameter
		public bll_genrate_lable_detail()
		{
			ObjDal = new Selnovia.DAL.dal_genrate_lable_detail();
		}
		#endregion
		#region init with special parameter
		/// <summary>
		/// Passes the given connection string to the data object instead of the default one used by
		/// the parameterless constructor.
		/// </summary>
		public bll_genrate_lable_detail(string conn)
		{
			ObjDal = new Selnovia.DAL.dal_genrate_lable_detail(conn);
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
				// The id is handed through unchanged so the data layer can compare it against the
				// matching record.
				return this.ObjDal.Exists(str_fieldName, obj_value, int_id);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				// A bare throw keeps the original stack trace; logging first means the error log
				// gets an entry even if the caller swallows the exception.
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
		public m_genrate_lable_detail GetModel(int int_id)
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
		public IList<m_genrate_lable_detail> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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

		public int Add(m_genrate_lable_detail obj_model)
		{
			try
			{
				// Add and Update here write no operation log entry; only failures reach the error
				// log.
				return this.ObjDal.Add(obj_model);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
			}
		}
		#endregion
		#region update

		public void Update(m_genrate_lable_detail obj_model)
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
			}
		}
		#endregion
		#region update check

		public void UpdateCheck(m_genrate_lable_detail obj_model)
		{
			try
			{
				this.ObjDal.UpdateCheck(obj_model);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
			}
		}
		#endregion


		#region update print count

		/// <summary>
		/// The joined id string is passed through without parsing, so its format is whatever the
		/// data layer expects.
		/// </summary>
		public void UpdatePrintCount(string str_JoinId)
		{
			try
			{
				this.ObjDal.UpdatePrintCount(str_JoinId);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				// Runs in finally, so the operation log gets the id string whether the update
				// succeeded or threw; a log entry does not prove the change was made.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(str_JoinId);
			}
		}
		#endregion


		#region update error count

		public void UpdateErrorCount(string str_JoinId)
		{
			try
			{
				this.ObjDal.UpdateErrorCount(str_JoinId);
			}
			catch (System.Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
				// As with the print count, this is logged on both success and failure.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(str_JoinId);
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
				// Logged in finally, so a failed delete is also recorded in the operation log.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(int_id);
			}
		}
		#endregion
	}

}
