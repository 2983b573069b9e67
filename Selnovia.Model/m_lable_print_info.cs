/*
 * Records one label print entry as a plain data object whose properties pass values straight to
 * and from private fields.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_lable_print_info:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_lable_print_info
	{
		/// <summary>
		/// With an empty constructor, printCount starts at zero and createTime at DateTime.MinValue
		/// until assigned.
		/// </summary>
		public m_lable_print_info()
		{}
		#region Model
		private int _id;
		private int _ordernumber;
		private int _printcount;
		private string _creater;
		private string _lablefilename;
		private string _lablename;
		private string _printinfo;
		private DateTime _createtime;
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
		/// <summary>
		/// printCount is a plain int that the class never increments, so any counting happens in
		/// the caller.
		/// </summary>
		public int printCount
		{
			set{ _printcount=value;}
			get{return _printcount;}
		}
		public string creater
		{
			set{ _creater=value;}
			get{return _creater;}
		}
		public string lableFileName
		{
			set{ _lablefilename=value;}
			get{return _lablefilename;}
		}
		public string lableName
		{
			set{ _lablename=value;}
			get{return _lablename;}
		}
		public string printInfo
		{
			set{ _printinfo=value;}
			get{return _printinfo;}
		}
		public DateTime createTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		#endregion Model

	}
}
