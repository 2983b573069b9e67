/*
 * Passes user-record reads, counts, paging, insert, update, password change and delete to one DAL
 * object. Each method logs a failure's message through CommonBLLFun.AddOperationErrLog and
 * rethrows the exception unchanged. Add, Update, UpdatePw and Delete write an operation-log entry
 * from a finally block on both success and failure; the read methods log only errors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Selnovia.Common;
using Selnovia.DAL;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.BLL.cmn_fun;

namespace Selnovia.BLL{
    /// <summary>
    /// m_user
    /// </summary>
    public class bll_user{
    	    /// <summary>
    	    /// Assigned only in a constructor; every member of the class goes through this
    	    /// instance.
    	    /// </summary>
    	    private readonly dal_user ObjDal;

	    /// <summary>
	    /// 构造函数
	    /// </summary>
		public bll_user()
		{
			this.ObjDal=new dal_user();
		}
        
        /// <summary>
        /// 字符串表示的连接初始化
        /// </summary>
        public bll_user(string conn)
        {
            // conn is passed unchanged to the DAL constructor; the parameterless constructor uses
            // the DAL's parameterless form.
            ObjDal = new dal_user(conn);
        }

		#region  自动生成代码

		/// <summary>
		/// 判断指定值的记录是否存在,用于判断唯一性
		/// </summary>
		/// <param name="str_fieldName"></param>
		/// <param name="obj_value"></param>
		/// <param name="int_id"></param>
		/// <returns></returns>
		public  bool Exists(string str_fieldName,object obj_value,int int_id)
		{

            try
            {
                // Field name, value and id go to the DAL as given; the field name is not checked
                // at this layer.
                return ObjDal.Exists(str_fieldName, obj_value, int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
		}

		/// <summary>
		/// 得到记录集的个数
		/// </summary>
		/// <param name="ilst_condition"></param>
		/// <returns></returns>
		public int GetCount(IList<m_condition> ilst_condition)
		{
            try
            {
				// Returns the DAL's count unchanged; the condition list is not inspected here.
				return ObjDal.GetCount(ilst_condition);

            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }

		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public  m_user GetModel(int int_id)
		{
            try
            {
                // Lookup is by integer id only; this class has no serial-number overload.
                return ObjDal.GetModel(int_id);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
		}


		/// <summary>
		/// 得到符合条件的对象集
		/// </summary>
		public IList<m_user> GetList(IList<m_condition> ilst_condition, string str_extraCondition)
		{
            try
            {
                return ObjDal.GetList(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }

		}

		/// <summary>
		/// 获得数据表
		/// </summary>
		/// <param name="ilst_condition"></param>
		/// <param name="str_extraCondition"></param>
		/// <returns></returns>
		public DataTable GetDataTable(IList<m_condition> ilst_condition, string str_extraCondition)
		{
            try
            {
                return ObjDal.GetDataTable(ilst_condition, str_extraCondition);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
		}


		/// <summary>
		/// 分页
		/// </summary>
		/// <param name="ilst_condition"></param>
		/// <param name="int_pageIndex"></param>
		/// <param name="int_pageSize"></param>
		/// <param name="str_orderByField"></param>
		/// <param name="bool_IsDesc"></param>
		/// <returns></returns>
		public  m_pageInfo GetListForPage(IList<m_condition> ilst_condition,int int_pageIndex, int int_pageSize,string str_orderByField,bool bool_IsDesc)
		{
            try
            {
                // Paging arguments, including the order field name, pass through untouched.
                return ObjDal.GetListForPage(ilst_condition, int_pageIndex, int_pageSize, str_orderByField, bool_IsDesc);
            }
            catch (Exception ex)
            {

                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
		}
        
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns></returns>
        public int Add(m_user obj_model)
        {
		try
            {
                // The DAL's int result is returned after the finally block has logged obj_model.
                return ObjDal.Add(obj_model);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                CommonBLLFun.AddOperationLog(obj_model);

            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="obj_model"></param>
        public void Update(m_user obj_model)
        {
            try
            {
                ObjDal.Update(obj_model);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // The whole obj_model is passed to the log, both on success and after a failed
                // update.
                CommonBLLFun.AddOperationLog(obj_model);

            }
        }


        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="int_id"></param>
        /// <param name="str_pw"></param>
        public void UpdatePw(int int_id,string str_pw)
        {
            try
            {
                // str_pw is passed on as received; this layer neither checks nor transforms it.
                ObjDal.UpdatePw(int_id, str_pw);
            }
            catch (Exception ex)
            {
                CommonBLLFun.AddOperationErrLog(ex.Message);
                throw;
            }
            finally
            {
                // The list is built inside finally, so it exists on both paths; it carries only
                // the id, so str_pw is not among what the operation log receives.
                List<string> lstString = new List<string>();
                // For int_id 7 the list holds the single string "7".
                lstString.Add(int_id.ToString());
                // A List<string> is passed here rather than an int, so the AddOperationLog
                // overload that accepts a string list is the one called.
                CommonBLLFun.AddOperationLog(lstString);

            }
        }

				
		/// <summary>
        /// 删除一条数据
        /// </summary>
		public void Delete(int int_id)
		{
		
			try
			{
				ObjDal.Delete(int_id);
			}
			catch (Exception ex)
			{
				CommonBLLFun.AddOperationErrLog(ex.Message);
				throw;
			}
			finally
			{
                // Logs just the id, whether or not the delete succeeded.
                CommonBLLFun.AddOperationLog(int_id);

			}
		}
		#endregion

  }
}
