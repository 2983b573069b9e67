/*
 * Plain data holder with one private field per property and no logic. Until set, ints are 0,
 * strings are null and createDate is DateTime.MinValue.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_genrate_lable_head:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_genrate_lable_head
	{
		public m_genrate_lable_head()
		{}
		#region Model
		private int _id;
		/// <summary>
		/// orderNumber is a plain int with no range rule here.
		/// </summary>
		private int _ordernumber;
		/// <summary>
		/// snFrom, snQty and snTo are independent ints. The class enforces no relation among them,
		/// so keeping them consistent is up to the code that sets them.
		/// </summary>
		private int _snfrom;
		private int _snqty;
		private int _snto;
		private string _creator;
		private string _docno;
		private string _item;
		/// <summary>
		/// manufactureDate is text while createDate is a DateTime, so only createDate holds a typed
		/// value.
		/// </summary>
		private string _manufacturedate;
		private string _manufacturer;
		private string _model;
		/// <summary>
		/// yearCode and monthCode are strings with no length or range check here.
		/// </summary>
		private string _monthcode;
		private string _origin;
		private string _productcode;
		/// <summary>
		/// productCode, productTypeCode and supplierCode are separate strings, and none is derived
		/// from the others in this class.
		/// </summary>
		private string _producttypecode;
		private string _suppliercode;
		private string _yearcode;
		private DateTime _createdate;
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
		public int snFrom
		{
			set{ _snfrom=value;}
			get{return _snfrom;}
		}
		public int snQty
		{
			set{ _snqty=value;}
			get{return _snqty;}
		}
		public int snTo
		{
			set{ _snto=value;}
			get{return _snto;}
		}
		public string creator
		{
			set{ _creator=value;}
			get{return _creator;}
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
		public string monthCode
		{
			set{ _monthcode=value;}
			get{return _monthcode;}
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
		public string productTypeCode
		{
			set{ _producttypecode=value;}
			get{return _producttypecode;}
		}
		public string supplierCode
		{
			set{ _suppliercode=value;}
			get{return _suppliercode;}
		}
		public string yearCode
		{
			set{ _yearcode=value;}
			get{return _yearcode;}
		}
		public DateTime createDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

	}
}
