/*
 * Plain data holder: each property reads and writes its own private field with no check, so a new
 * instance has 0 in each int and null in funCode.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_userGroupFun:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_userGroupFun
	{
		public m_userGroupFun()
		{}
		#region Model
		private int _dictionaryid;
		private int _id;
		private int _ordernumber;
		private string _funcode;
		public int dictionaryId
		{
			set{ _dictionaryid=value;}
			get{return _dictionaryid;}
		}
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
		public string funCode
		{
			set{ _funcode=value;}
			get{return _funcode;}
		}
		#endregion Model

	}
}
