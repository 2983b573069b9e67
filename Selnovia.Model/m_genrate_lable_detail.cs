/*
 * Plain data holder with one private field behind each property and no checks. The constructor
 * sets nothing, so ints start at 0 and strings at null. Every date here, createDate included, is
 * kept as a string, so parsing and formatting belong to callers.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_genrate_lable_detail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_genrate_lable_detail
	{
		public m_genrate_lable_detail()
		{}
		#region Model
		/// <summary>
		/// againPrint and isPrint are ints rather than bools, so any integer value is kept as
		/// given.
		/// </summary>
		private int _againprint;
		/// <summary>
		/// errCount is a plain int, and nothing here stops it from going negative.
		/// </summary>
		private int _errcount;
		/// <summary>
		/// headId is a plain int, and nothing here validates its value.
		/// </summary>
		private int _headid;
		private int _id;
		private int _isprint;
		private int _ordernumber;
		private string _createdate;
		private string _createdatecheck;
		private string _creator;
		/// <summary>
		/// creator and creatorCheck, like createDate and createDateCheck, are independent pairs
		/// with no rule linking them.
		/// </summary>
		private string _creatorcheck;
		private string _docno;
		private string _item;
		private string _manufacturedate;
		private string _manufacturer;
		private string _model;
		private string _origin;
		private string _productcode;
		/// <summary>
		/// SN and SNText are separate strings, and changing one does not update the other.
		/// </summary>
		private string _sn;
		private string _sntext;
		public int againPrint
		{
			set{ _againprint=value;}
			get{return _againprint;}
		}
		public int errCount
		{
			set{ _errcount=value;}
			get{return _errcount;}
		}
		public int headId
		{
			set{ _headid=value;}
			get{return _headid;}
		}
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int isPrint
		{
			set{ _isprint=value;}
			get{return _isprint;}
		}
		public int orderNumber
		{
			set{ _ordernumber=value;}
			get{return _ordernumber;}
		}
		public string createDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		public string createDateCheck
		{
			set{ _createdatecheck=value;}
			get{return _createdatecheck;}
		}
		public string creator
		{
			set{ _creator=value;}
			get{return _creator;}
		}
		public string creatorCheck
		{
			set{ _creatorcheck=value;}
			get{return _creatorcheck;}
		}
		public string docNo
		{
			set{ _docno=value;}
			get{return _docno;}
		}
		public string item
		{
			set{ _item=value;}
			get{return _item;}
		}
		public string manufactureDate
		{
			set{ _manufacturedate=value;}
			get{return _manufacturedate;}
		}
		public string manufacturer
		{
			set{ _manufacturer=value;}
			get{return _manufacturer;}
		}
		public string model
		{
			set{ _model=value;}
			get{return _model;}
		}
		public string origin
		{
			set{ _origin=value;}
			get{return _origin;}
		}
		public string productCode
		{
			set{ _productcode=value;}
			get{return _productcode;}
		}
		public string SN
		{
			set{ _sn=value;}
			get{return _sn;}
		}
		public string SNText
		{
			set{ _sntext=value;}
			get{return _sntext;}
		}
		#endregion Model

	}
}
