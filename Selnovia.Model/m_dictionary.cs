/*
 * Plain data holder with each property reading and writing one private field. The constructor sets
 * nothing, so ints start at 0 and strings at null.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_dictionary:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_dictionary
	{
		public m_dictionary()
		{}
		#region Model
		private int _id;
		/// <summary>
		/// isSystemSet is an int, not a bool, so any integer is stored.
		/// </summary>
		private int _issystemset;
		private int _orderby;
		private int _ordernumber;
		/// <summary>
		/// parentId and parentName are separate fields, and setting one does not update the other.
		/// </summary>
		private int _parentid;
		private string _parentname;
		private string _remark;
		private string _uname;
		private string _utype;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int isSystemSet
		{
			set{ _issystemset=value;}
			get{return _issystemset;}
		}
		public int orderBy
		{
			set{ _orderby=value;}
			get{return _orderby;}
		}
		public int orderNumber
		{
			set{ _ordernumber=value;}
			get{return _ordernumber;}
		}
		public int parentId
		{
			set{ _parentid=value;}
			get{return _parentid;}
		}
		public string parentName
		{
			set{ _parentname=value;}
			get{return _parentname;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public string uname
		{
			set{ _uname=value;}
			get{return _uname;}
		}
		public string utype
		{
			set{ _utype=value;}
			get{return _utype;}
		}
		#endregion Model

	}
}
