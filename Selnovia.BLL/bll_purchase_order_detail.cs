/*
 * Wraps the purchase-order-detail data-access object so that callers go through one layer that
 * records failures. Each method except the constructors passes its arguments unchanged to the
 * single ObjDal instance and returns the result. If that call throws, the exception message goes
 * to CommonBLLFun.AddOperationErrLog and the same exception is rethrown. Only Delete also writes
 * an operation log, from its finally block. The class keeps no other state, so the constructor
 * used fixes the data-access instance, and any connection string given to it, for every later
 * call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Selnovia.Model;
using Selnovia.Model.common;

namespace Selnovia.BLL
{
	public class bll_purchase_order_detail
	{
		#region attribute

		/// <summary>
		/// Readonly, so it is set once in a constructor and never replaced; every method below
		/// reads it.
		/// </summary>
		private readonly Selnovia.DAL.dal_purchase_order_detail ObjDal;
		#endregion

		#region init with default parameter
		public bll_purchase_order_detail()
		{
			ObjDal = new Selnovia.DAL.dal_purchase_order_detail();
		}
		#endregion
		#region init with special parameter
		/// <summary>
		/// Passes conn to the data-access constructor; the parameterless form above passes nothing.
		/// </summary>
		public bll_purchase_order_detail(string conn)
		{
			ObjDal = new Selnovia.DAL.dal_purchase_order_detail(conn);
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
				// A bare throw rethrows the original exception with its stack trace intact after
				// the message is logged, so callers still see the failure.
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
		public m_purchase_order_detail GetModel(int int_id)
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
		public IList<m_purchase_order_detail> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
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

		public int Add(m_purchase_order_detail obj_model)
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
			}
		}
		#endregion

		#region 事务插入订单明细表

		/// <summary>
		/// Hands the whole list to the data layer in one call and returns its m_sqlTransReturn
		/// unchanged; this layer does not inspect the result.
		/// </summary>
		public m_sqlTransReturn AddTran(IList<m_purchase_order_detail> ilstDetail)
		{
			try
			{
				return this.ObjDal.AddTran(ilstDetail);
			}
			catch (Exception ex)
			{
				cmn_fun.CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Overload taking the rows as a DataTable; it returns the data layer's int instead of the
		/// m_sqlTransReturn that the list overload gives.
		/// </summary>
		public int AddTran(DataTable dt)
		{
			try
			{
				return ObjDal.AddTran(dt);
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

		public void Update(m_purchase_order_detail obj_model)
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

		#region UpdateOnlyOne

		public void UpdateOnlyOne(m_purchase_order_detail obj_model)
		{
			try
			{
				this.ObjDal.UpdateOnlyOne(obj_model);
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
		/// The string is passed through as given; this layer does not parse or check str_JoinId.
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
			}
		}
		#endregion

		#region UpdateTran
		public m_sqlTransReturn UpdateTran(IList<m_purchase_order_detail> ilstDetail)
		{
			try
			{
				return this.ObjDal.UpdateTran(ilstDetail);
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
				// Runs in finally, so the id is logged whether the delete succeeded or threw; on
				// failure the catch block's error log entry is written first, then this one.
				Selnovia.BLL.cmn_fun.CommonBLLFun.AddOperationLog(int_id);
			}
		}
		#endregion
	}

}
