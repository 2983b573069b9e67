/*
 * Holds one goods record as a plain mutable data object. Every property reads and writes its own
 * private field directly, with no validation, conversion or change notification. Callers fill the
 * object field by field and read it back the same way. The object carries no state beyond these
 * fields and needs no call order. Nothing here keeps codes, names, prices or quantities in step
 * with each other.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_goods:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_goods
	{
		/// <summary>
		/// The constructor sets nothing. A new instance has every int and decimal at zero, every
		/// string null and both DateTime fields at DateTime.MinValue until a caller assigns them.
		/// </summary>
		public m_goods()
		{}
		#region Model
		/// <summary>
		/// Backing fields are grouped by type rather than by meaning, and each one is touched only
		/// by the one property of the same name.
		/// </summary>
		private int _customerid;
		private int _goodstypeid;
		private int _id;
		private int _isprint;
		private int _ordernumber;
		private int _state;
		private string _barcode;
		private string _creator;
		private string _customercode;
		private string _customername;
		private string _descriptioncn;
		private string _goodscode;
		private string _goodsname;
		private string _goodstypename;
		private string _picname;
		private string _pinyin;
		private string _printstate;
		private string _remark;
		private string _statename;
		private string _supplierinfo;
		private string _ucolor;
		private string _unit;
		private string _updatelastuser;
		private string _url;
		private string _usize;
		private decimal _downqty;
		private decimal _inprice;
		private decimal _marketprice;
		private decimal _minweight;
		private decimal _packqty;
		private decimal _saleprice;
		private decimal _stockqty;
		private decimal _upqty;
		private DateTime _createdate;
		private DateTime _updatelastdate;
		public int customerId
		{
			set{ _customerid=value;}
			get{return _customerid;}
		}
		public int goodsTypeId
		{
			set{ _goodstypeid=value;}
			get{return _goodstypeid;}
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
		/// <summary>
		/// state is an int while stateName is a separate string. Setting one leaves the other
		/// unchanged, so a caller that changes state must also update stateName if both are shown.
		/// </summary>
		public int state
		{
			set{ _state=value;}
			get{return _state;}
		}
		public string barCode
		{
			set{ _barcode=value;}
			get{return _barcode;}
		}
		public string creator
		{
			set{ _creator=value;}
			get{return _creator;}
		}
		public string customerCode
		{
			set{ _customercode=value;}
			get{return _customercode;}
		}
		public string customerName
		{
			set{ _customername=value;}
			get{return _customername;}
		}
		public string descriptionCN
		{
			set{ _descriptioncn=value;}
			get{return _descriptioncn;}
		}
		public string goodsCode
		{
			set{ _goodscode=value;}
			get{return _goodscode;}
		}
		public string goodsName
		{
			set{ _goodsname=value;}
			get{return _goodsname;}
		}
		public string goodsTypeName
		{
			set{ _goodstypename=value;}
			get{return _goodstypename;}
		}
		public string picName
		{
			set{ _picname=value;}
			get{return _picname;}
		}
		public string pinyin
		{
			set{ _pinyin=value;}
			get{return _pinyin;}
		}
		/// <summary>
		/// printState is a string kept apart from the int isPrint; no code here derives one from
		/// the other.
		/// </summary>
		public string printState
		{
			set{ _printstate=value;}
			get{return _printstate;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public string stateName
		{
			set{ _statename=value;}
			get{return _statename;}
		}
		public string supplierInfo
		{
			set{ _supplierinfo=value;}
			get{return _supplierinfo;}
		}
		public string ucolor
		{
			set{ _ucolor=value;}
			get{return _ucolor;}
		}
		public string unit
		{
			set{ _unit=value;}
			get{return _unit;}
		}
		public string updatelastUser
		{
			set{ _updatelastuser=value;}
			get{return _updatelastuser;}
		}
		public string url
		{
			set{ _url=value;}
			get{return _url;}
		}
		public string usize
		{
			set{ _usize=value;}
			get{return _usize;}
		}
		public decimal downQty
		{
			set{ _downqty=value;}
			get{return _downqty;}
		}
		public decimal inPrice
		{
			set{ _inprice=value;}
			get{return _inprice;}
		}
		public decimal marketPrice
		{
			set{ _marketprice=value;}
			get{return _marketprice;}
		}
		public decimal minWeight
		{
			set{ _minweight=value;}
			get{return _minweight;}
		}
		public decimal packQty
		{
			set{ _packqty=value;}
			get{return _packqty;}
		}
		/// <summary>
		/// salePrice, inPrice and marketPrice are stored as given. The class computes no margin and
		/// does not check that any price is non-negative.
		/// </summary>
		public decimal salePrice
		{
			set{ _saleprice=value;}
			get{return _saleprice;}
		}
		public decimal stockQty
		{
			set{ _stockqty=value;}
			get{return _stockqty;}
		}
		public decimal upQty
		{
			set{ _upqty=value;}
			get{return _upqty;}
		}
		/// <summary>
		/// A record whose createDate was never set reads back as DateTime.MinValue rather than
		/// null, because DateTime is a value type.
		/// </summary>
		public DateTime createDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		public DateTime updateLastDate
		{
			set{ _updatelastdate=value;}
			get{return _updatelastdate;}
		}
		#endregion Model

	}
}
