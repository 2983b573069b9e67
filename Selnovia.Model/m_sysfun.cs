/*
 * Holds one function entry whose parentId is stored next to its id, with orderBy, orderNumber,
 * type and three strings, all as plain pass-through properties.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_sysfun:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_sysfun
	{
		public m_sysfun()
		{}
		#region Model
		private int _id;
		private int _orderby;
		private int _ordernumber;
		/// <summary>
		/// parentId defaults to zero and is not checked against any id. The class can therefore
		/// hold an entry whose parent does not exist or is itself.
		/// </summary>
		private int _parentid;
		private int _type;
		private string _displaytext;
		private string _funcode;
		private string _icon;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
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
		public int type
		{
			set{ _type=value;}
			get{return _type;}
		}
		public string displayText
		{
			set{ _displaytext=value;}
			get{return _displaytext;}
		}
		public string funCode
		{
			set{ _funcode=value;}
			get{return _funcode;}
		}
		public string icon
		{
			set{ _icon=value;}
			get{return _icon;}
		}
		#endregion Model

	}
}
