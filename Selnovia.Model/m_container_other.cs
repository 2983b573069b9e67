/*
 * Plain data holder with one private field per property and no logic. Until set, ints are 0,
 * strings are null and createDate is DateTime.MinValue. It repeats many property names of
 * m_container, such as boxNo, parentBoxNo and the barCode fields, but shares no base type with it,
 * so code handling both must treat each type on its own.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_container_other:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_container_other
	{
		public m_container_other()
		{}
		#region Model
		/// <summary>
		/// againPrint and isPrint are stored as ints, so any integer is accepted.
		/// </summary>
		private int _againprint;
		private int _id;
		private int _isprint;
		private int _ordernumber;
		private int _packqty;
		/// <summary>
		/// parentId and parentBoxNo are not kept in step; each changes only when it is set
		/// directly.
		/// </summary>
		private int _parentid;
		private int _qty;
		/// <summary>
		/// uflg is a plain int with no range enforced.
		/// </summary>
		private int _uflg;
		/// <summary>
		/// barCode1 to barCode3 are three unrelated strings, with no uniqueness or order enforced.
		/// </summary>
		private string _barcode1;
		private string _barcode2;
		private string _barcode3;
		private string _boxno;
		/// <summary>
		/// containerName and lineName are free text with no length or format check here.
		/// </summary>
		private string _containername;
		private string _creator;
		/// <summary>
		/// customerPN and manufacturePN are independent strings, and nothing here relates either
		/// one to model or item.
		/// </summary>
		private string _customerpn;
		/// <summary>
		/// dateCode and udate are strings, unlike createDate, so their text format is up to the
		/// caller.
		/// </summary>
		private string _datecode;
		private string _item;
		private string _linename;
		private string _lotno;
		private string _manufacture;
		private string _manufacturepn;
		private string _model;
		/// <summary>
		/// origin and originCity are separate strings with no check that they agree.
		/// </summary>
		private string _origin;
		private string _origincity;
		private string _parentboxno;
		private string _seccode;
		/// <summary>
		/// secCodeIsModel is text rather than a bool, so this class accepts any value for it.
		/// </summary>
		private string _seccodeismodel;
		private string _special;
		private string _udate;
		private string _unit;
		private string _vendorcode;
		private DateTime _createdate;
		public int againPrint
		{
			set{ _againprint=value;}
			get{return _againprint;}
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
		public string boxNo
		{
			set{ _boxno=value;}
			get{return _boxno;}
		}
		public string containerName
		{
			set{ _containername=value;}
			get{return _containername;}
		}
		public string creator
		{
			set{ _creator=value;}
			get{return _creator;}
		}
		public string customerPN
		{
			set{ _customerpn=value;}
			get{return _customerpn;}
		}
		public string dateCode
		{
			set{ _datecode=value;}
			get{return _datecode;}
		}
		public string item
		{
			set{ _item=value;}
			get{return _item;}
		}
		public string lineName
		{
			set{ _linename=value;}
			get{return _linename;}
		}
		public string lotNo
		{
			set{ _lotno=value;}
			get{return _lotno;}
		}
		public string manufacture
		{
			set{ _manufacture=value;}
			get{return _manufacture;}
		}
		public string manufacturePN
		{
			set{ _manufacturepn=value;}
			get{return _manufacturepn;}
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
		public string originCity
		{
			set{ _origincity=value;}
			get{return _origincity;}
		}
		public string parentBoxNo
		{
			set{ _parentboxno=value;}
			get{return _parentboxno;}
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
		public string udate
		{
			set{ _udate=value;}
			get{return _udate;}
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
		public DateTime createDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

	}
}
