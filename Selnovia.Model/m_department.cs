/*
 * Plain data holder with four pass-through properties. The constructor sets nothing, so id and
 * orderNumber start at 0 and uname and uremark at null.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_department:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_department
	{
		public m_department()
		{}
		#region Model
		private int _id;
		private int _ordernumber;
		private string _uname;
		private string _uremark;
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
		public string uname
		{
			set{ _uname=value;}
			get{return _uname;}
		}
		public string uremark
		{
			set{ _uremark=value;}
			get{return _uremark;}
		}
		#endregion Model

	}
}
