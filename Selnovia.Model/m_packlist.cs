/*
 * Holds one row that carries paired import and export fields for a goods entry: head id, number,
 * remark, scanner and create date for each side. Every property reads and writes its own private
 * field directly, with no validation and nothing computed. The amount and profit fields are stored
 * values, so the class never checks them against qty, inPrice or salePrice.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_packlist:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_packlist
	{
		/// <summary>
		/// All int and decimal fields start at zero, strings start at null and both DateTime fields
		/// start at DateTime.MinValue.
		/// </summary>
		public m_packlist()
		{}
		#region Model
		private int _customerid;
		/// <summary>
		/// exportHeadId and importHeadId are plain ints. Because the type is not nullable, zero
		/// cannot be told apart from an unset value.
		/// </summary>
		private int _exportheadid;
		private int _id;
		private int _importheadid;
		private int _ordernumber;
		private int _salesid;
		private int _supplierid;
		private string _customername;
		private string _descriptioncn;
		private string _exportno;
		private string _exportremark;
		private string _goodscode;
		private string _goodsname;
		private string _importno;
		private string _importremark;
		private string _innercode;
		private string _inscanner;
		private string _outercode;
		private string _outscanner;
		private string _pinyin;
		private string _salesname;
		/// <summary>
		/// state is a string here, unlike the int state in m_goods, so comparisons on it are text
		/// comparisons.
		/// </summary>
		private string _state;
		private string _suppliername;
		private string _unit;
		private decimal _inprice;
		private decimal _minweight;
		/// <summary>
		/// qty is a decimal, so fractional quantities are stored without rounding.
		/// </summary>
		private decimal _qty;
		private decimal _saleprice;
		/// <summary>
		/// totalProfit is not derived from totalOutAmount and totalInAmount. With totalInAmount 100
		/// and totalOutAmount 130, it still reads 0 until a caller sets it to 30.
		/// </summary>
		private decimal _totalinamount;
		private decimal _totaloutamount;
		private decimal _totalprofit;
		/// <summary>
		/// increateDate and outcreateDate are independent. An entry set on only one side leaves the
		/// other at DateTime.MinValue.
		/// </summary>
		private DateTime _increatedate;
		private DateTime _outcreatedate;
		public int customerId
		{
			set{ _customerid=value;}
			get{return _customerid;}
		}
		public int exportHeadId
		{
			set{ _exportheadid=value;}
			get{return _exportheadid;}
		}
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int importHeadId
		{
			set{ _importheadid=value;}
			get{return _importheadid;}
		}
		public int orderNumber
		{
			set{ _ordernumber=value;}
			get{return _ordernumber;}
		}
		public int salesId
		{
			set{ _salesid=value;}
			get{return _salesid;}
		}
		public int supplierId
		{
			set{ _supplierid=value;}
			get{return _supplierid;}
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
		public string exportNo
		{
			set{ _exportno=value;}
			get{return _exportno;}
		}
		public string exportRemark
		{
			set{ _exportremark=value;}
			get{return _exportremark;}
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
		public string importNo
		{
			set{ _importno=value;}
			get{return _importno;}
		}
		public string importRemark
		{
			set{ _importremark=value;}
			get{return _importremark;}
		}
		public string innerCode
		{
			set{ _innercode=value;}
			get{return _innercode;}
		}
		public string inScanner
		{
			set{ _inscanner=value;}
			get{return _inscanner;}
		}
		public string outerCode
		{
			set{ _outercode=value;}
			get{return _outercode;}
		}
		public string outScanner
		{
			set{ _outscanner=value;}
			get{return _outscanner;}
		}
		public string pinyin
		{
			set{ _pinyin=value;}
			get{return _pinyin;}
		}
		public string salesName
		{
			set{ _salesname=value;}
			get{return _salesname;}
		}
		public string state
		{
			set{ _state=value;}
			get{return _state;}
		}
		public string supplierName
		{
			set{ _suppliername=value;}
			get{return _suppliername;}
		}
		public string unit
		{
			set{ _unit=value;}
			get{return _unit;}
		}
		public decimal inPrice
		{
			set{ _inprice=value;}
			get{return _inprice;}
		}
		public decimal minWeight
		{
			set{ _minweight=value;}
			get{return _minweight;}
		}
		public decimal qty
		{
			set{ _qty=value;}
			get{return _qty;}
		}
		public decimal salePrice
		{
			set{ _saleprice=value;}
			get{return _saleprice;}
		}
		public decimal totalInAmount
		{
			set{ _totalinamount=value;}
			get{return _totalinamount;}
		}
		public decimal totalOutAmount
		{
			set{ _totaloutamount=value;}
			get{return _totaloutamount;}
		}
		public decimal totalProfit
		{
			set{ _totalprofit=value;}
			get{return _totalprofit;}
		}
		public DateTime increateDate
		{
			set{ _increatedate=value;}
			get{return _increatedate;}
		}
		public DateTime outcreateDate
		{
			set{ _outcreatedate=value;}
			get{return _outcreatedate;}
		}
		#endregion Model

	}
}
