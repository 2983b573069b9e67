/*
 * Holds one operation error log entry as plain properties over private fields. m_operationLog in
 * this namespace derives from it and reuses every member.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_operationErrLog:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_operationErrLog
	{
		public m_operationErrLog()
		{}
		#region Model
		private int _id;
		private int _ordernumber;
		private string _description;
		private string _model;
		private string _operators;
		private DateTime _operationdate;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int orderNumber
		{
			set{ _ordernumber=value;}
			get{return _ordernumber;}
		}
		public string description
		{
			set{ _description=value;}
			get{return _description;}
		}
		public string model
		{
			set{ _model=value;}
			get{return _model;}
		}
		public string operators
		{
			set{ _operators=value;}
			get{return _operators;}
		}
		/// <summary>
		/// operationDate defaults to DateTime.MinValue and is never stamped automatically, so the
		/// caller must set it.
		/// </summary>
		public DateTime operationDate
		{
			set{ _operationdate=value;}
			get{return _operationdate;}
		}
		#endregion Model

	}
}
