/*
 * Holds one customer record as a mutable object in which every private field is exposed through a
 * public property that stores and returns the value unchanged, with no validation, so callers may
 * fill and read it in any order.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_customer:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_customer
	{
		/// <summary>
		/// Leaves every field at its default: int fields are 0, string fields are null and both
		/// DateTime fields are DateTime.MinValue, so a new object cannot be told apart from one
		/// whose values were explicitly set to those defaults.
		/// </summary>
		public m_customer()
		{}
		#region Model
		private int _id;
		private int _state;
		private string _utype;
		private int _customertypeid;
		private string _ucode;
		private string _uname;
		private string _pinyin;
		private int _customerareaid;
		private string _contact;
		private string _tel;
		private string _fax;
		private string _address;
		private string _email;
		private int _userid;
		private string _remark;
		private string _stocklist;
		/// <summary>
		/// Kept as an int rather than a bool, so the setter accepts any integer, not only 0 and 1.
		/// </summary>
		private int _issystemset;
		private string _creator;
		/// <summary>
		/// Both date fields are non-nullable, so a date that was never assigned reads back as
		/// DateTime.MinValue rather than null.
		/// </summary>
		private DateTime _createdate;
		private string _updatelastuser;
		private DateTime _updatelastdate;
		private int _ordernumber;
        /// <summary>
        /// Nothing in this class ties these name fields to state, customerTypeId, customerAreaId or
        /// userId: setting one never updates another, so keeping any pairing consistent is up to
        /// the caller.
        /// </summary>
        private string _statename;
        private string _customertypename;
        private string _customerareaname;
        private string _username;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int state
		{
			set{ _state=value;}
			get{return _state;}
		}
		public string utype
		{
			set{ _utype=value;}
			get{return _utype;}
		}
		public int customerTypeId
		{
			set{ _customertypeid=value;}
			get{return _customertypeid;}
		}
		public string ucode
		{
			set{ _ucode=value;}
			get{return _ucode;}
		}
		public string uname
		{
			set{ _uname=value;}
			get{return _uname;}
		}
		public string pinyin
		{
			set{ _pinyin=value;}
			get{return _pinyin;}
		}
		public int customerAreaId
		{
			set{ _customerareaid=value;}
			get{return _customerareaid;}
		}
		public string contact
		{
			set{ _contact=value;}
			get{return _contact;}
		}
		public string tel
		{
			set{ _tel=value;}
			get{return _tel;}
		}
		public string fax
		{
			set{ _fax=value;}
			get{return _fax;}
		}
		public string address
		{
			set{ _address=value;}
			get{return _address;}
		}
		public string email
		{
			set{ _email=value;}
			get{return _email;}
		}
		public int userId
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public string stockList
		{
			set{ _stocklist=value;}
			get{return _stocklist;}
		}
		public int isSystemSet
		{
			set{ _issystemset=value;}
			get{return _issystemset;}
		}
		public string creator
		{
			set{ _creator=value;}
			get{return _creator;}
		}
		public DateTime createDate
		{
			set{ _createdate=value;}
			get{return _createdate;}
		}
		public string updateLastUser
		{
			set{ _updatelastuser=value;}
			get{return _updatelastuser;}
		}
		public DateTime updateLastDate
		{
			set{ _updatelastdate=value;}
			get{return _updatelastdate;}
		}
		/// <summary>
		/// Stored as given like the other int properties, so zero and negative values are accepted.
		/// </summary>
		public int orderNumber
		{
			set{ _ordernumber=value;}
			get{return _ordernumber;}
		}


        public string stateName
        {
            set { _statename = value; }
            get { return _statename; }
        }

        public string customerTypeName
        {
            set { _customertypename = value; }
            get { return _customertypename; }
        }


        public string customerAreaName
        {
            set { _customerareaname = value; }
            get { return _customerareaname; }
        }

        public string userName
        {
            set { _username = value; }
            get { return _username; }
        }

		#endregion Model

	}
}
