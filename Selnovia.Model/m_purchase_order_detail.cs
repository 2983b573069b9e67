/*
 * Holds one detail line of a purchase order as plain get/set properties over private fields.
 * headId, goodsId and groupHead are plain ints stored without any lookup. Quantities, prices,
 * weights and amounts are decimals stored exactly as given, and none is computed from the others.
 * Totals and balances must therefore be worked out by the caller before they are assigned.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_purchase_order_detail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_purchase_order_detail
	{
		/// <summary>
		/// The empty constructor leaves every numeric field at zero, every string null and both
		/// dates at DateTime.MinValue.
		/// </summary>
		public m_purchase_order_detail()
		{}
		#region Model
		private int _goodsid;
		private int _grouphead;
		private int _headid;
		private int _id;
		private int _isprint;
		private int _ordernumber;
		/// <summary>
		/// packStateType and state are ints, while stateName and printState are separate strings.
		/// Changing an int does not change any string field.
		/// </summary>
		private int _packstatetype;
		private int _state;
		private string _barcode;
		private string _creator;
		private string _descriptioncn;
		private string _goodscode;
		private string _goodsname;
		private string _orderno;
		private string _picname;
		private string _printstate;
		private string _remark;
		private string _statename;
		private string _supplierinfo;
		private string _sysorderno;
		private string _unit;
		private string _updatelastuser;
		private string _url;
		/// <summary>
		/// grossWeight and netWeight are independent decimals; the class does not require netWeight
		/// to be no greater than grossWeight.
		/// </summary>
		private decimal _grossweight;
		private decimal _inwarehouseqty;
		private decimal _netweight;
		private decimal _packqty;
		/// <summary>
		/// purchaseAmount is not derived. With purchasePrice 2.5 and purchaseQty 40 it stays 0
		/// until set, and a value of 100 is not checked against those two.
		/// </summary>
		private decimal _purchaseamount;
		private decimal _purchaseprice;
		private decimal _purchaseqty;
		/// <summary>
		/// quejianQty and returnWarehouseQty are stored on their own; the class does not subtract
		/// them from purchaseQty or inWarehouseQty.
		/// </summary>
		private decimal _quejianqty;
		private decimal _returnwarehouseqty;
		/// <summary>
		/// supplyRate is a plain decimal with no range check, so whatever scale the caller uses is
		/// kept.
		/// </summary>
		private decimal _supplyrate;
		/// <summary>
		/// totalNoPackQty and totalPackQty need not add up to purchaseQty, and nothing here checks
		/// their sum.
		/// </summary>
		private decimal _totalnopackqty;
		private decimal _totalpackqty;
		private DateTime _createdate;
		private DateTime _updatelastdate;
		public int goodsId
		{
			set{ _goodsid=value;}
			get{return _goodsid;}
		}
		public int groupHead
		{
			set{ _grouphead=value;}
			get{return _grouphead;}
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
		public int packStateType
		{
			set{ _packstatetype=value;}
			get{return _packstatetype;}
		}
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
		public string orderNo
		{
			set{ _orderno=value;}
			get{return _orderno;}
		}
		public string picName
		{
			set{ _picname=value;}
			get{return _picname;}
		}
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
		public string sysOrderNo
		{
			set{ _sysorderno=value;}
			get{return _sysorderno;}
		}
		public string unit
		{
			set{ _unit=value;}
			get{return _unit;}
		}
		public string updateLastUser
		{
			set{ _updatelastuser=value;}
			get{return _updatelastuser;}
		}
		public string url
		{
			set{ _url=value;}
			get{return _url;}
		}
		public decimal grossWeight
		{
			set{ _grossweight=value;}
			get{return _grossweight;}
		}
		public decimal inWarehouseQty
		{
			set{ _inwarehouseqty=value;}
			get{return _inwarehouseqty;}
		}
		public decimal netWeight
		{
			set{ _netweight=value;}
			get{return _netweight;}
		}
		public decimal packQty
		{
			set{ _packqty=value;}
			get{return _packqty;}
		}
		public decimal purchaseAmount
		{
			set{ _purchaseamount=value;}
			get{return _purchaseamount;}
		}
		public decimal purchasePrice
		{
			set{ _purchaseprice=value;}
			get{return _purchaseprice;}
		}
		public decimal purchaseQty
		{
			set{ _purchaseqty=value;}
			get{return _purchaseqty;}
		}
		public decimal quejianQty
		{
			set{ _quejianqty=value;}
			get{return _quejianqty;}
		}
		public decimal returnWarehouseQty
		{
			set{ _returnwarehouseqty=value;}
			get{return _returnwarehouseqty;}
		}
		public decimal supplyRate
		{
			set{ _supplyrate=value;}
			get{return _supplyrate;}
		}
		public decimal totalNoPackQty
		{
			set{ _totalnopackqty=value;}
			get{return _totalnopackqty;}
		}
		public decimal totalPackQty
		{
			set{ _totalpackqty=value;}
			get{return _totalpackqty;}
		}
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
