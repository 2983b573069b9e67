/*
 * Holds one setting row with an id, sort number and four strings. Each property passes its value
 * straight to and from a private field.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_setting:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_setting
	{
		public m_setting()
		{}
		#region Model
		private int _id;
		private int _ordernumber;
		private string _description;
		/// <summary>
		/// ukey is not checked here for uniqueness or null, so two instances may hold the same key.
		/// </summary>
		private string _ukey;
		private string _uname;
		private string _uvalue;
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
		public string ukey
		{
			set{ _ukey=value;}
			get{return _ukey;}
		}
		public string uname
		{
			set{ _uname=value;}
			get{return _uname;}
		}
		public string uvalue
		{
			set{ _uvalue=value;}
			get{return _uvalue;}
		}
		#endregion Model

	}
}
