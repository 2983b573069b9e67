/*
 * Holds the head of a purchase order: customer and warehouse links, sender and receiver details,
 * logistics and import fields, status codes with their text, and order-level totals. Every
 * property reads and writes its own private field directly, so the object does no lookup,
 * formatting or calculation. Counts and totals are stored values that the class never checks
 * against any detail lines. Each int code has a separate string that is not updated along with it.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_purchase_order_head:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_purchase_order_head
	{
		/// <summary>
		/// A new instance starts with all ints and decimals at zero, every string null and all five
		/// DateTime fields at DateTime.MinValue.
		/// </summary>
		public m_purchase_order_head()
		{}
		#region Model
		/// <summary>
		/// boxQty is an int, whereas packTotalQty and purchaseTotalQty are decimals, and the class
		/// does not relate them.
		/// </summary>
		private int _boxqty;
		private int _customerid;
		private int _customerwarehouseid;
		private int _id;
		private int _isprint;
		private int _ordernumber;
		/// <summary>
		/// packStateType and statusType are ints paired with packStateTypeName and statusTypeName.
		/// Setting an int leaves its name unchanged.
		/// </summary>
		private int _packstatetype;
		private int _statustype;
		private string _contact;
		private string _creator;
		private string _customercity;
		private string _customername;
		private string _customerwarehousename;
		private string _importbatchno;
		/// <summary>
		/// importDate is a string while importWarehouseDate is a DateTime; the two are never
		/// converted or compared.
		/// </summary>
		private string _importdate;
		private string _importguid;
		/// <summary>
		/// logisticsCompany and logisticsNo are free strings with no format check.
		/// </summary>
		private string _logisticscompany;
		private string _logisticsno;
		private string _orderno;
		/// <summary>
		/// orderNoBarCode is a separate string from orderNo and is not built from it when orderNo
		/// is set.
		/// </summary>
		private string _ordernobarcode;
		private string _packstatetypename;
		private string _printstate;
		private string _receiver;
		private string _receiveraddress;
		private string _receivertel;
		private string _remark;
		private string _sender;
		private string _senderaddress;
		private string _sendertel;
		private string _statustypename;
		private string _sysorderno;
		private string _updatelastuser;
		private string _yyno;
		/// <summary>
		/// orderAmount is stored as given and is not summed from any detail lines.
		/// </summary>
		private decimal _orderamount;
		private decimal _packtotalqty;
		/// <summary>
		/// purchaseBalanceQty is stored, not computed from purchaseTotalQty or packTotalQty. After
		/// those are set to 500 and 320, it still reads 0 until assigned.
		/// </summary>
		private decimal _purchasebalanceqty;
		private decimal _purchasetotalqty;
		private decimal _pzqty;
		private DateTime _createdate;
		private DateTime _importwarehousedate;
		private DateTime _updatelastdate;
		/// <summary>
		/// yyDate and yyInWarehouseDate are non-nullable, so an unset date reads as
		/// DateTime.MinValue rather than null. Callers that test for a missing date must compare
		/// against that value.
		/// </summary>
		private DateTime _yydate;
		private DateTime _yyinwarehousedate;
		public int boxQty
		{
			set{ _boxqty=value;}
			get{return _boxqty;}
		}
		public int customerId
		{
			set{ _customerid=value;}
			get{return _customerid;}
		}
		public int customerWarehouseId
		{
			set{ _customerwarehouseid=value;}
			get{return _customerwarehouseid;}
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
		public int statusType
		{
			set{ _statustype=value;}
			get{return _statustype;}
		}
		public string contact
		{
			set{ _contact=value;}
			get{return _contact;}
		}
		public string creator
		{
			set{ _creator=value;}
			get{return _creator;}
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
		public string importBatchNo
		{
			set{ _importbatchno=value;}
			get{return _importbatchno;}
		}
		public string importDate
		{
			set{ _importdate=value;}
			get{return _importdate;}
		}
		public string importGuid
		{
			set{ _importguid=value;}
			get{return _importguid;}
		}
		public string logisticsCompany
		{
			set{ _logisticscompany=value;}
			get{return _logisticscompany;}
		}
		public string logisticsNo
		{
			set{ _logisticsno=value;}
			get{return _logisticsno;}
		}
		public string orderNo
		{
			set{ _orderno=value;}
			get{return _orderno;}
		}
		public string orderNoBarCode
		{
			set{ _ordernobarcode=value;}
			get{return _ordernobarcode;}
		}
		public string packStateTypeName
		{
			set{ _packstatetypename=value;}
			get{return _packstatetypename;}
		}
		public string printState
		{
			set{ _printstate=value;}
			get{return _printstate;}
		}
		public string receiver
		{
			set{ _receiver=value;}
			get{return _receiver;}
		}
		public string receiverAddress
		{
			set{ _receiveraddress=value;}
			get{return _receiveraddress;}
		}
		public string receiverTel
		{
			set{ _receivertel=value;}
			get{return _receivertel;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public string sender
		{
			set{ _sender=value;}
			get{return _sender;}
		}
		public string senderAddress
		{
			set{ _senderaddress=value;}
			get{return _senderaddress;}
		}
		public string senderTel
		{
			set{ _sendertel=value;}
			get{return _sendertel;}
		}
		public string statusTypeName
		{
			set{ _statustypename=value;}
			get{return _statustypename;}
		}
		public string sysOrderNo
		{
			set{ _sysorderno=value;}
			get{return _sysorderno;}
		}
		public string updateLastUser
		{
			set{ _updatelastuser=value;}
			get{return _updatelastuser;}
		}
		public string yyNo
		{
			set{ _yyno=value;}
			get{return _yyno;}
		}
		public decimal orderAmount
		{
			set{ _orderamount=value;}
			get{return _orderamount;}
		}
		public decimal packTotalQty
		{
			set{ _packtotalqty=value;}
			get{return _packtotalqty;}
		}
		public decimal purchaseBalanceQty
		{
			set{ _purchasebalanceqty=value;}
			get{return _purchasebalanceqty;}
		}
		public decimal purchaseTotalQty
		{
			set{ _purchasetotalqty=value;}
			get{return _purchasetotalqty;}
		}
		public decimal pzQty
		{
			set{ _pzqty=value;}
			get{return _pzqty;}
		}
		public DateTime createDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		public DateTime importWarehouseDate
		{
			set{ _importwarehousedate=value;}
			get{return _importwarehousedate;}
		}
		public DateTime updateLastDate
		{
			set{ _updatelastdate=value;}
			get{return _updatelastdate;}
		}
		public DateTime yyDate
		{
			set{ _yydate=value;}
			get{return _yydate;}
		}
		public DateTime yyInWarehouseDate
		{
			set{ _yyinwarehousedate=value;}
			get{return _yyinwarehousedate;}
		}
		#endregion Model

	}
}
