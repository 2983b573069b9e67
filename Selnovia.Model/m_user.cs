/*
 * Holds one user record as plain get/set properties over private fields, with no validation or
 * transformation in any setter. Values go in and come out unchanged. Pairs such as sex with
 * sexName, or isStart with isStartName, are stored separately, and the class never keeps them in
 * step.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_user:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_user
	{
		/// <summary>
		/// After construction, isStart is false, sex and dictionaryId are zero, all strings are
		/// null and both dates are DateTime.MinValue.
		/// </summary>
		public m_user()
		{}
		#region Model
		private int _dictionaryid;
		private int _id;
		private int _ordernumber;
		private int _sex;
		private string _creator;
		private string _departmentname;
		private string _email;
		private string _isstartname;
		private string _nickname;
		/// <summary>
		/// pw is stored and returned exactly as assigned; the class applies no transformation to
		/// it.
		/// </summary>
		private string _pw;
		private string _remark;
		private string _sexname;
		private string _tel;
		private string _uname;
		private string _updatelastuser;
		private DateTime _createdate;
		private DateTime _updatelastdate;
		/// <summary>
		/// isStart is a bool while isStartName is a string. Setting isStart to true leaves
		/// isStartName at whatever it held, which is null on a new object.
		/// </summary>
		private bool _isstart;
		public int dictionaryId
		{
			set{ _dictionaryid=value;}
			get{return _dictionaryid;}
		}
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
		public int sex
		{
			set{ _sex=value;}
			get{return _sex;}
		}
		public string creator
		{
			set{ _creator=value;}
			get{return _creator;}
		}
		public string departmentName
		{
			set{ _departmentname=value;}
			get{return _departmentname;}
		}
		public string email
		{
			set{ _email=value;}
			get{return _email;}
		}
		public string isStartName
		{
			set{ _isstartname=value;}
			get{return _isstartname;}
		}
		public string nickName
		{
			set{ _nickname=value;}
			get{return _nickname;}
		}
		public string pw
		{
			set{ _pw=value;}
			get{return _pw;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public string sexName
		{
			set{ _sexname=value;}
			get{return _sexname;}
		}
		public string tel
		{
			set{ _tel=value;}
			get{return _tel;}
		}
		public string uname
		{
			set{ _uname=value;}
			get{return _uname;}
		}
		public string updateLastUser
		{
			set{ _updatelastuser=value;}
			get{return _updatelastuser;}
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
		public bool isStart
		{
			set{ _isstart=value;}
			get{return _isstart;}
		}
		#endregion Model

	}
}
