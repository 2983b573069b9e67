/*
 * Plain data holder with each property passing straight to a private field. Ints start at 0,
 * strings at null and createDate at DateTime.MinValue.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_data_transfer:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_data_transfer
	{
		public m_data_transfer()
		{}
		#region Model
		private int _id;
		private int _ordernumber;
		private string _creator;
		private string _utablename;
		/// <summary>
		/// utableName and utype are free strings, so any value, including null, is stored.
		/// </summary>
		private string _utype;
		private DateTime _createdate;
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
		public string creator
		{
			set{ _creator=value;}
			get{return _creator;}
		}
		public string utableName
		{
			set{ _utablename=value;}
			get{return _utablename;}
		}
		public string utype
		{
			set{ _utype=value;}
			get{return _utype;}
		}
		public DateTime createDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

	}
}
