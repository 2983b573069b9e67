/*
 * Holds one parameter entry tied to a label name, as plain get/set properties over private fields
 * with no checks.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_lable_para:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_lable_para
	{
		/// <summary>
		/// Nothing is initialised here, so id, isDisplay, orderBy and orderNumber start at zero and
		/// all five strings start null.
		/// </summary>
		public m_lable_para()
		{}
		#region Model
		private int _id;
		private int _isdisplay;
		private int _orderby;
		private int _ordernumber;
		private string _labname;
		private string _paracode;
		private string _paraname;
		private string _paravalue;
		private string _paravalueselect;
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
		public string labName
		{
			set{ _labname=value;}
			get{return _labname;}
		}
		public string paraCode
		{
			set{ _paracode=value;}
			get{return _paracode;}
		}
		public string paraName
		{
			set{ _paraname=value;}
			get{return _paraname;}
		}
		/// <summary>
		/// paraValue and paraValueSelect are separate strings, and the class does not relate one to
		/// the other in any way.
		/// </summary>
		public string paraValue
		{
			set{ _paravalue=value;}
			get{return _paravalue;}
		}
		public string paraValueSelect
		{
			set{ _paravalueselect=value;}
			get{return _paravalueselect;}
		}
		#endregion Model

	}
}
