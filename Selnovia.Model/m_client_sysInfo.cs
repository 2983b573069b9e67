/*
 * Plain data holder whose properties each pass straight through to a private field. The
 * constructor sets nothing, so ints start at 0 and strings at null.
 */
using System;

namespace Selnovia.Model
{
	/// <summary>
	/// m_client_sysInfo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class m_client_sysInfo
	{
		public m_client_sysInfo()
		{}
		#region Model
		private int _id;
		/// <summary>
		/// isShow and isStop are ints, not bools, so any integer is accepted and callers must agree
		/// on which values count as on.
		/// </summary>
		private int _isshow;
		private int _isstop;
		private string _clientregno;
		private string _clientsn;
		private string _oper;
		/// <summary>
		/// optime is kept as text, not DateTime, so its format is whatever the writer supplied.
		/// </summary>
		private string _optime;
		private string _showmsg;
		private string _showmsgcontent;
		private string _username;
		private string _usertel;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int isShow
		{
			set{ _isshow=value;}
			get{return _isshow;}
		}
		public int isStop
		{
			set{ _isstop=value;}
			get{return _isstop;}
		}
		public string clientRegNo
		{
			set{ _clientregno=value;}
			get{return _clientregno;}
		}
		public string clientSN
		{
			set{ _clientsn=value;}
			get{return _clientsn;}
		}
		public string oper
		{
			set{ _oper=value;}
			get{return _oper;}
		}
		public string optime
		{
			set{ _optime=value;}
			get{return _optime;}
		}
		public string showMsg
		{
			set{ _showmsg=value;}
			get{return _showmsg;}
		}
		public string showMsgContent
		{
			set{ _showmsgcontent=value;}
			get{return _showmsgcontent;}
		}
		public string userName
		{
			set{ _username=value;}
			get{return _username;}
		}
		public string userTel
		{
			set{ _usertel=value;}
			get{return _usertel;}
		}
		#endregion Model

	}
}
