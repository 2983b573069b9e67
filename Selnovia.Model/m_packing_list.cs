/*
 * Holds one packing list entry as plain get/set properties over private fields, with no validation
 * or derived values. m_order_packing_list derives from this class, so any member added or renamed
 * here also changes that subclass. parentId, parentBoxNo and parentLotNo are stored separately,
 * and nothing ties them to each other or to id.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_packing_list:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_packing_list
	{
		/// <summary>
		/// All ints, including qty, start at zero, every string starts null and createDate starts
		/// at DateTime.MinValue.
		/// </summary>
		public m_packing_list()
		{}
		#region Model
		private int _containerid;
		private int _id;
		private int _isprint;
		private int _ordernumber;
		/// <summary>
		/// parentId is a plain int, and nothing here checks it against id or any other record; zero
		/// is simply the default.
		/// </summary>
		private int _parentid;
		private int _qty;
		private string _boxno;
		private string _boxnocustom;
		/// <summary>
		/// createDateCK and creatorCK are strings stored alongside the DateTime createDate and the
		/// string creator. None of them is filled from another.
		/// </summary>
		private string _createdateck;
		private string _creator;
		private string _creatorck;
		private string _item;
		private string _itemname;
		private string _lotno;
		/// <summary>
		/// manufactureDate is text rather than a DateTime, so whatever format the caller supplies
		/// is kept as is.
		/// </summary>
		private string _manufacturedate;
		private string _manufacturer;
		private string _model;
		private string _origin;
		private string _parentboxno;
		private string _parentlotno;
		private string _productcode;
		private string _sn;
		private string _sntext;
		private DateTime _createdate;
		public int containerId
		{
			set{ _containerid=value;}
			get{return _containerid;}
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
		public string item
		{
			set{ _item=value;}
			get{return _item;}
		}
		public string itemName
		{
			set{ _itemname=value;}
			get{return _itemname;}
		}
		public string lotNo
		{
			set{ _lotno=value;}
			get{return _lotno;}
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
		public string parentBoxNo
		{
			set{ _parentboxno=value;}
			get{return _parentboxno;}
		}
		public string parentLotNo
		{
			set{ _parentlotno=value;}
			get{return _parentlotno;}
		}
		public string productCode
		{
			set{ _productcode=value;}
			get{return _productcode;}
		}
		/// <summary>
		/// SN and SNText are separate strings; setting one does not update the other.
		/// </summary>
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
		public DateTime createDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		#endregion Model

	}
}
