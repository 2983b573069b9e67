/*
 * Plain data holder whose properties each read and write one private field, with no checks or
 * conversions. Until set, the int and decimal properties are 0, the strings are null and
 * createTime is DateTime.MinValue, since the constructor assigns nothing.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_baobei:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_baobei
	{
		public m_baobei()
		{}
		#region Model
		private int _id;
		/// <summary>
		/// orderNumber, pageIndex and rowNo are independent ints, and nothing keeps them in any
		/// order or range.
		/// </summary>
		private int _ordernumber;
		private int _pageindex;
		private int _rowno;
		private int _salecount;
		/// <summary>
		/// baobeiHtml and the URL strings have no length or format limits here, so any string,
		/// including null, is accepted.
		/// </summary>
		private string _baobeihtml;
		private string _baobeiid;
		private string _baobeiurl;
		private string _flg;
		private string _loc;
		private string _pageurl;
		private string _searchno;
		private string _shopname;
		private string _uname;
		/// <summary>
		/// price and shipmentFee are decimal, so they keep exact base-10 digits with no binary
		/// rounding.
		/// </summary>
		private decimal _price;
		private decimal _shipmentfee;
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
		public int pageIndex
		{
			set{ _pageindex=value;}
			get{return _pageindex;}
		}
		public int rowNo
		{
			set{ _rowno=value;}
			get{return _rowno;}
		}
		public int saleCount
		{
			set{ _salecount=value;}
			get{return _salecount;}
		}
		public string baobeiHtml
		{
			set{ _baobeihtml=value;}
			get{return _baobeihtml;}
		}
		public string baobeiId
		{
			set{ _baobeiid=value;}
			get{return _baobeiid;}
		}
		public string baobeiUrl
		{
			set{ _baobeiurl=value;}
			get{return _baobeiurl;}
		}
		public string flg
		{
			set{ _flg=value;}
			get{return _flg;}
		}
		public string loc
		{
			set{ _loc=value;}
			get{return _loc;}
		}
		public string pageUrl
		{
			set{ _pageurl=value;}
			get{return _pageurl;}
		}
		public string searchNo
		{
			set{ _searchno=value;}
			get{return _searchno;}
		}
		public string shopName
		{
			set{ _shopname=value;}
			get{return _shopname;}
		}
		public string uname
		{
			set{ _uname=value;}
			get{return _uname;}
		}
		public decimal price
		{
			set{ _price=value;}
			get{return _price;}
		}
		public decimal shipmentFee
		{
			set{ _shipmentfee=value;}
			get{return _shipmentfee;}
		}
		public DateTime createTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		#endregion Model

	}
}
