/*
 * Carries one operation record with an int id and six string fields. Each property reads and
 * writes its own field with no checks.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_op_sysInfo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_op_sysInfo
	{
		public m_op_sysInfo()
		{}
		#region Model
		private int _id;
		private string _clientsn;
		private string _model;
		private string _oper;
		private string _optime;
		private string _udesc;
		private string _username;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string clientSN
		{
			set{ _clientsn=value;}
			get{return _clientsn;}
		}
		public string model
		{
			set{ _model=value;}
			get{return _model;}
		}
		public string oper
		{
			set{ _oper=value;}
			get{return _oper;}
		}
		/// <summary>
		/// optime is held as a string, not a DateTime, so no parsing or format check happens when
		/// it is set.
		/// </summary>
		public string optime
		{
			set{ _optime=value;}
			get{return _optime;}
		}
		public string udesc
		{
			set{ _udesc=value;}
			get{return _udesc;}
		}
		public string userName
		{
			set{ _username=value;}
			get{return _username;}
		}
		#endregion Model

	}
}
