/*
 * Holds one parameter entry with an id, display flag, sort number and four strings. Each property
 * is a direct pass-through to its field.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_para:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_para
	{
		public m_para()
		{}
		#region Model
		private int _id;
		/// <summary>
		/// isDisplay is an int rather than a bool, so any int value is accepted; the class does not
		/// limit it to zero or one.
		/// </summary>
		private int _isdisplay;
		private int _ordernumber;
		private string _custom1;
		private string _utitle;
		private string _utype;
		private string _uvalue;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int isDisplay
		{
			set{ _isdisplay=value;}
			get{return _isdisplay;}
		}
		public int orderNumber
		{
			set{ _ordernumber=value;}
			get{return _ordernumber;}
		}
		public string custom1
		{
			set{ _custom1=value;}
			get{return _custom1;}
		}
		public string utitle
		{
			set{ _utitle=value;}
			get{return _utitle;}
		}
		public string utype
		{
			set{ _utype=value;}
			get{return _utype;}
		}
		public string uvalue
		{
			set{ _uvalue=value;}
			get{return _uvalue;}
		}
		#endregion Model

	}
}
