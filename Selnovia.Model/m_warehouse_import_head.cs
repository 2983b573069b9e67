/*
 * Holds one record's values as settable properties: each property only reads or writes its private
 * field, with no check, conversion or event. A new instance has 0 in each int, null in each string
 * and DateTime.MinValue in both dates. Its members are those of m_warehouse_export_head, with
 * importNo, importNoOriginal and poNo in place of exportNo, salesId, salesName and
 * customerOrderNo.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_warehouse_import_head:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_warehouse_import_head
	{
		/// <summary>
		/// Sets nothing; callers fill properties one at a time, and a partly filled instance is as
		/// acceptable to this class as a full one.
		/// </summary>
		public m_warehouse_import_head()
		{}
		#region Model
		/// <summary>
		/// No member checks that customerId agrees with customerCode, customerName or customerPY.
		/// </summary>
		private int _customerid;
		private int _id;
		private int _innercodeqty;
		/// <summary>
		/// An int rather than a bool, so any integer can be stored.
		/// </summary>
		private int _ispass;
		private int _ordernumber;
		private int _outercodeqty;
		/// <summary>
		/// Changes only when a caller sets printCount; nothing here counts anything.
		/// </summary>
		private int _printcount;
		private int _utype;
		private string _address;
		private string _creator;
		private string _customercode;
		private string _customercontact;
		private string _customername;
		private string _customerpy;
		/// <summary>
		/// importNo and importNoOriginal are separate fields; setting one leaves the other
		/// unchanged, so any link between them is up to the caller.
		/// </summary>
		private string _importno;
		private string _importnooriginal;
		private string _pono;
		private string _remark;
		private string _scanner;
		private string _updatelastuser;
		private string _utypename;
		/// <summary>
		/// Not nullable, so a date that was never set can't be told apart from one set to
		/// DateTime.MinValue.
		/// </summary>
		private DateTime _createdate;
		private DateTime _updatelastdate;
		public int customerId
		{
			set{ _customerid=value;}
			get{return _customerid;}
		}
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int innerCodeQty
		{
			set{ _innercodeqty=value;}
			get{return _innercodeqty;}
		}
		public int isPass
		{
			set{ _ispass=value;}
			get{return _ispass;}
		}
		public int orderNumber
		{
			set{ _ordernumber=value;}
			get{return _ordernumber;}
		}
		public int outerCodeQty
		{
			set{ _outercodeqty=value;}
			get{return _outercodeqty;}
		}
		public int printCount
		{
			set{ _printcount=value;}
			get{return _printcount;}
		}
		public int uType
		{
			set{ _utype=value;}
			get{return _utype;}
		}
		public string address
		{
			set{ _address=value;}
			get{return _address;}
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
		public string customerContact
		{
			set{ _customercontact=value;}
			get{return _customercontact;}
		}
		public string customerName
		{
			set{ _customername=value;}
			get{return _customername;}
		}
		public string customerPY
		{
			set{ _customerpy=value;}
			get{return _customerpy;}
		}
		public string importNo
		{
			set{ _importno=value;}
			get{return _importno;}
		}
		public string importNoOriginal
		{
			set{ _importnooriginal=value;}
			get{return _importnooriginal;}
		}
		public string poNo
		{
			set{ _pono=value;}
			get{return _pono;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public string scanner
		{
			set{ _scanner=value;}
			get{return _scanner;}
		}
		public string updateLastUser
		{
			set{ _updatelastuser=value;}
			get{return _updatelastuser;}
		}
		public string uTypeName
		{
			set{ _utypename=value;}
			get{return _utypename;}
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
