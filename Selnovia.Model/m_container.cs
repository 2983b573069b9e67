/*
 * Plain data holder with one private field behind each property and no logic. The constructor
 * assigns nothing, so ints are 0, strings are null and createDate is DateTime.MinValue until set.
 * Nothing here checks that related values agree, so any consistency between counts, numbers and
 * dates rests with whoever fills the object.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_container:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_container
	{
		public m_container()
		{}
		#region Model
		/// <summary>
		/// againPrint and isPrint are ints rather than bools, so any integer value is stored
		/// unchanged.
		/// </summary>
		private int _againprint;
		/// <summary>
		/// BoxCount, BoxGoodsTotalQty and OrderBoxCount start with a capital while most other
		/// properties do not, so code that looks properties up by name must use that exact casing.
		/// </summary>
		private int _boxcount;
		private int _boxgoodstotalqty;
		private int _id;
		private int _isprint;
		private int _orderboxcount;
		private int _ordernumber;
		/// <summary>
		/// packQty and qty are independent, and no rule here ties one to the other or to the box
		/// counts.
		/// </summary>
		private int _packqty;
		/// <summary>
		/// parentId and parentBoxNo are separate fields that are not kept in step, so setting one
		/// leaves the other as it was.
		/// </summary>
		private int _parentid;
		private int _qty;
		/// <summary>
		/// SNCount and SNCount2 are two unrelated counters as far as this class goes.
		/// </summary>
		private int _sncount;
		private int _sncount2;
		private int _uflg;
		/// <summary>
		/// barCode1 to barCode3 are three independent strings with no ordering or uniqueness
		/// enforced.
		/// </summary>
		private string _barcode1;
		private string _barcode2;
		private string _barcode3;
		private string _batchlotno;
		private string _boxno;
		private string _boxnocustom;
		/// <summary>
		/// createDateCK and yyInWarehouseDate hold dates as text while createDate is a DateTime, so
		/// parsing and formatting are left to callers.
		/// </summary>
		private string _createdateck;
		private string _creator;
		private string _creatorck;
		private string _customercity;
		/// <summary>
		/// customerName, customerCity and customerWarehouseName are free text with no lengths
		/// enforced.
		/// </summary>
		private string _customername;
		private string _customerwarehousename;
		private string _item;
		private string _lotno;
		private string _model;
		private string _parentboxno;
		private string _receiver;
		private string _receivertel;
		private string _seccode;
		/// <summary>
		/// secCodeIsModel is a string, not a bool, so its values are whatever callers store.
		/// </summary>
		private string _seccodeismodel;
		private string _special;
		private string _unit;
		private string _vendorcode;
		private string _yyinwarehousedate;
		private string _yyno;
		private DateTime _createdate;
		public int againPrint
		{
			set{ _againprint=value;}
			get{return _againprint;}
		}
		public int BoxCount
		{
			set{ _boxcount=value;}
			get{return _boxcount;}
		}
		public int BoxGoodsTotalQty
		{
			set{ _boxgoodstotalqty=value;}
			get{return _boxgoodstotalqty;}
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
		public int OrderBoxCount
		{
			set{ _orderboxcount=value;}
			get{return _orderboxcount;}
		}
		public int orderNumber
		{
			set{ _ordernumber=value;}
			get{return _ordernumber;}
		}
		public int packQty
		{
			set{ _packqty=value;}
			get{return _packqty;}
		}
		public int parentId
		{
			set{ _parentid=value;}
			get{return _parentid;}
		}
		public int qty
		{
			set{ _qty=value;}
			get{return _qty;}
		}
		public int SNCount
		{
			set{ _sncount=value;}
			get{return _sncount;}
		}
		public int SNCount2
		{
			set{ _sncount2=value;}
			get{return _sncount2;}
		}
		public int uflg
		{
			set{ _uflg=value;}
			get{return _uflg;}
		}
		public string barCode1
		{
			set{ _barcode1=value;}
			get{return _barcode1;}
		}
		public string barCode2
		{
			set{ _barcode2=value;}
			get{return _barcode2;}
		}
		public string barCode3
		{
			set{ _barcode3=value;}
			get{return _barcode3;}
		}
		public string batchLotNo
		{
			set{ _batchlotno=value;}
			get{return _batchlotno;}
		}
		public string boxNo
		{
			set{ _boxno=value;}
			get{return _boxno;}
		}
		public string boxNoCustom
		{
			set{ _boxnocustom=value;}
			get{return _boxnocustom;}
		}
		public string createDateCK
		{
			set{ _createdateck=value;}
			get{return _createdateck;}
		}
		public string creator
		{
			set{ _creator=value;}
			get{return _creator;}
		}
		public string creatorCK
		{
			set{ _creatorck=value;}
			get{return _creatorck;}
		}
		public string customerCity
		{
			set{ _customercity=value;}
			get{return _customercity;}
		}
		public string customerName
		{
			set{ _customername=value;}
			get{return _customername;}
		}
		public string customerWarehouseName
		{
			set{ _customerwarehousename=value;}
			get{return _customerwarehousename;}
		}
		public string item
		{
			set{ _item=value;}
			get{return _item;}
		}
		public string lotNo
		{
			set{ _lotno=value;}
			get{return _lotno;}
		}
		public string model
		{
			set{ _model=value;}
			get{return _model;}
		}
		public string parentBoxNo
		{
			set{ _parentboxno=value;}
			get{return _parentboxno;}
		}
		public string receiver
		{
			set{ _receiver=value;}
			get{return _receiver;}
		}
		public string receiverTel
		{
			set{ _receivertel=value;}
			get{return _receivertel;}
		}
		public string secCode
		{
			set{ _seccode=value;}
			get{return _seccode;}
		}
		public string secCodeIsModel
		{
			set{ _seccodeismodel=value;}
			get{return _seccodeismodel;}
		}
		public string special
		{
			set{ _special=value;}
			get{return _special;}
		}
		public string unit
		{
			set{ _unit=value;}
			get{return _unit;}
		}
		public string vendorCode
		{
			set{ _vendorcode=value;}
			get{return _vendorcode;}
		}
		public string yyInWarehouseDate
		{
			set{ _yyinwarehousedate=value;}
			get{return _yyinwarehousedate;}
		}
		public string yyNo
		{
			set{ _yyno=value;}
			get{return _yyno;}
		}
		public DateTime createDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

	}
}
