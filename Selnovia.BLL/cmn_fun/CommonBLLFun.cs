using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Data;
using System.Diagnostics;

using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.Common;
using Selnovia.DAL;
using Selnovia.DAL.cmn_fun;


namespace Selnovia.BLL.cmn_fun
{
    /// <summary>
    /// BLL的公共函数类
    /// </summary>
    public class CommonBLLFun
    {
        private static readonly object s_logLock = new object();

        /// <summary>
        /// 记录错误操作日志(写到xml文件中，根据时间分日志)
        /// </summary>
        /// <param name="str_desc">错误描述</param>
        public static void AddOperationErrLog(string str_desc)
        {
            //取当前的方法名称
            string str_curClass = "UnKnow";
            try {
                // GetFrame(1) is the direct caller, so every call to this overload must come
                // straight from the method that should be named in the log.
                StackTrace st = new StackTrace(true);
                MethodBase curMethod = st.GetFrame(1).GetMethod();
                // Any failure while resolving the caller is swallowed, and the label stays
                // "UnKnow", so error logging itself never throws at this point.
                if( curMethod != null )
                    str_curClass = curMethod.DeclaringType.Name + ":" + curMethod.Name;
            } catch( Exception ) {
            }
            //记录日志
            AddOperationErrLog(str_curClass, str_desc);
        }

        /// <summary>
        /// 记录错误操作日志(写到xml文件中，根据时间分日志)
        /// </summary>
        /// <param name="str_model">影响的表名</param>
        /// <param name="str_desc">操作的简要内容</param>
        public static void AddOperationErrLog(string str_model, string str_desc)
        {
            // A new DAL object is created on every call. The error log's storage is up to
            // dal_operationErrLog.
            dal_operationErrLog objDal = new dal_operationErrLog();
            objDal.Add(str_model, str_desc);
      }

	/// <summary>
	/// 记录操作日志(写到XML文件中，根据时间分日志)
	/// </summary>
	/// <param name="obj_operaMsg">操作对象</param>
	public static void AddOperationLog(object obj_operaMsg)
	{
	    //取当前的方法名称
		string str_curClass = "UnKnow";
		try{
		    System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
		    // Frame 1 is the BLL method whose finally block made the call, for example
		    // "bll_userGroup:Add".
		    MethodBase curMethod = st.GetFrame(1).GetMethod();
		    if(curMethod!=null)
		        str_curClass=curMethod.DeclaringType.Name + ":" + curMethod.Name;
		} catch(Exception ){
		}
		//记录日志
		try{
		    // Serialization and file errors are first logged as errors, then rethrown. Because
		    // callers invoke this from finally, such an error can replace the caller's own
		    // exception.
		    AddOperationLog(str_curClass, JSONSerializer.ToJSON(obj_operaMsg), CommonValue.Global.OperaUser);
		} catch(Exception ){
			AddOperationErrLog(str_curClass, "解析操作日志出错");
			throw;
		}
	}


		/// <summary>
		/// 记录操作日志(写到XML文件中，根据时间分日志)
		/// </summary>
		/// <param name="ilst_operaMsg">操作对象列表</param>
		public static void AddOperationLog(IList<object> ilst_operaMsg)
		{
		        //取当前的方法名称
		string str_curClass = "UnKnow";
		try{
			    // Frame lookup is the same as in the single-object overload, so callers must call
			    // this directly for the label to be right.
			    System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
			    MethodBase curMethod = st.GetFrame(1).GetMethod();
			    if(curMethod!=null)
				str_curClass=curMethod.DeclaringType.Name + ":" + curMethod.Name;
	            } catch(Exception ){
	            }
	            //记录日志
	            try{
			    //将传入的数组内容序列化为JSON字符串
	                StringBuilder strMessage = new StringBuilder();
	                // Each item gets a "||" prefix, so two items give "||{a}||{b}". A null or empty
	                // list gives an empty message, but a line is still written.
	                foreach (object obj_data in ilst_operaMsg ?? new List<object>())
	                {
	                    strMessage.Append("||" + JSONSerializer.ToJSON(obj_data));
             }
		    AddOperationLog(str_curClass, strMessage.ToString(), CommonValue.Global.OperaUser);
            } catch(Exception )
            {
                AddOperationErrLog(str_curClass, "解析操作日志出错");
		    throw;
	    }
	}

	/// <summary>
	/// 记录操作日志(写到XML文件中，根据时间分日志)
	/// </summary>
	/// <param name="str_model">操作的实体名</param>
	/// <param name="str_operaMsg">操作行为</param>
	/// <param name="str_creator">操作者</param>
	public static void AddOperationLog(string str_model, string str_operaMsg, string str_creator)
	{
	    // The same timestamp is used for the entry and the file name. The first ten characters,
	    // "yyyy-MM-dd", choose one file per calendar day.
	    string str_dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
	    //初始化Xml文件
	    string str_logFile = CommonValue.Global.ApplicationPath + @"\" + dal_operationLog.GetOperationLogPath()
	    + "sys_opera_report-" + str_dateTime.Substring(0, 10) + ".xml";
	    // The file is created with an empty <operalog> root on the first write of the day. Later
	    // writes reload it and append to it.
	    lock (s_logLock)
	    {
	    FileInfo file = new FileInfo(str_logFile);
	    if (!file.Exists)
	    {
		XmlDocument xmlDoc = new XmlDocument();
		XmlElement root = xmlDoc.CreateElement("operalog");
		xmlDoc.AppendChild(root);
		xmlDoc.Save(str_logFile);
	    }
		//打开Xml文件，写入内容
	    XmlDocument xmlDoc1 = new XmlDocument();
	    // With no resolver, Load does not fetch external DTDs or entities referenced by the log
	    // file.
	    xmlDoc1.XmlResolver = null;
	    // The whole day's file is read and rewritten on each entry, so the cost grows with the
	    // number of entries that day. Writers in this process are serialized by s_logLock.
	    xmlDoc1.Load(str_logFile);
	    // This is the root created above. A file without an <operalog> root would make xmlNode
	    // null, and AppendChild would then throw.
	    XmlNode xmlNode = xmlDoc1.SelectSingleNode("operalog");
	    //创建递节点
	    XmlElement logLine = xmlDoc1.CreateElement("LogLine");
	    //时间
	    XmlElement dateTime = xmlDoc1.CreateElement("DateTime");
	    dateTime.InnerText = str_dateTime.ToString();
	    logLine.AppendChild(dateTime);
	    //操作人
	    XmlElement userName = xmlDoc1.CreateElement("UserName");
	    userName.InnerText = str_creator;
	    logLine.AppendChild(userName);
	    //操作表名
	    XmlElement operationModel = xmlDoc1.CreateElement("Model");
	    operationModel.InnerText = str_model;
	    logLine.AppendChild(operationModel);
	    //操作行为
	    XmlElement operationMessage = xmlDoc1.CreateElement("Msg");
	    // InnerText escapes the text, so JSON that contains "<" or "&" stays well-formed XML.
	    operationMessage.InnerText = str_operaMsg;
	    logLine.AppendChild(operationMessage);
	    xmlNode.AppendChild(logLine);
	    //保存
	    xmlDoc1.Save(str_logFile);
	    }
	}

	/// <summary>
	/// 通过执行SQL语句返回DataTable(支持各种形式的动态查询)
	/// (SQL文件里面可设置条件参数，类似这些条件：SQL类型模式，数字、浮点数、模糊匹配、起止日期)
	/// </summary>
	/// <param name="str_sql">执行的SQL语句</param>
	/// <param name="ilst_condition">查询条件</param>
	/// <param name="str_extraCondition">额外的SQL查询条件</param>
		/// <returns>返回一个DataTable</returns>
		public static DataTable ExecuteForDataTable(string str_sql, IList<m_condition> ilst_condition,
	        string str_extraCondition)
	{
	    try
	    {
		// The helpers below add no logging of their own. Their catch blocks rethrow with "throw
		// es", which resets the stack trace to this method.
		return CommonDALFun.ExecuteForDataTable(str_sql, ilst_condition, str_extraCondition);
	    }catch (Exception es)
	    {
		throw es;
	    }
	    
	}

	/// <summary>
	/// 通过message集合执行SQL群，修改数据库（事务返回）
	/// </summary>
	/// <param name="ilist_sqlAndParamsList">key:sql value:sqlparams</param>
	/// <param name="ilst_extendSqlList">外部扩展SQL(如果SQL语句执行过程中有返回值，那么将取出这个返回值附加到SQL中)</param>
	/// <returns>m_sqlTransReturn</returns>
	public static m_sqlTransReturn ExecuteSqlTran(IList<m_keyValue> ilist_sqlAndParamsList, IList<m_keyValue> ilst_extendSqlList)
	{
	    try
	    {
		// The transaction behaviour and the use of ilst_extendSqlList are set by CommonDALFun;
		// this layer only passes the lists through.
		return CommonDALFun.ExecuteSqlTran(ilist_sqlAndParamsList, ilst_extendSqlList);
	    }
	    catch (Exception es)
	    {
		throw es;
	    }
	}

		/// <summary>
		/// 执行一个数据库脚本
		/// </summary>
		/// <param name="str_sql">数据库脚本</param>
		/// <returns>0成功</returns>
		public static int DataBaseRunSql(string str_sql)
		{
		    try
		    {
			// The script text runs exactly as given. Per the doc comment, a return of 0 means
			// success.
			return CommonDALFun.DataBaseRunSql(str_sql);
		    }
		    catch (Exception es)
		    {
			throw es;
		    }
                }

		/// <summary>
		/// 附加一个数据库
		/// </summary>
		/// <param name="str_DataBaseName">数据库名称</param>
		/// <param name="str_DataBase_MDF">数据库MDF文件的绝对路径</param>
		/// <param name="str_DataBase_LDF">数据库LDF文件的绝对路径</param>
		/// <returns>0成功</returns>
		public static int AttachDataBase(string str_DataBaseName,string str_DataBase_MDF,string str_DataBase_LDF)
		{
		    try
		    {
			// The MDF and LDF paths are absolute paths; the doc comments above state this.
			return CommonDALFun.AttachDataBase(str_DataBaseName,str_DataBase_MDF,str_DataBase_LDF);
		    }
		    catch (Exception es)
		    {
			throw es;
		    }
		}
		
		/// <summary>
		/// 分离数据库
		/// </summary>
		/// <param name="str_DataBaseName">数据库名称</param>
		/// <returns>0成功</returns>
		public static int DetachDatabase(string str_DataBaseName)
		{
		    try
		    {
			return CommonDALFun.DetachDatabase(str_DataBaseName);
		    }
		    catch (Exception es)
		    {
			throw es;
		    }
		}
		
		/// <summary>
		/// 备份数据库
		/// </summary>
		/// <param name="str_DataBaseName">源数据库名称</param>
		/// <param name="str_DataBaseOfBackupPath">备份文件目录（文件夹的绝对路径）</param>
		/// <param name="str_DataBaseOfBackupName">备份文件名</param>
		/// <returns>0成功</returns>
		public static int BackupDataBase(string str_DataBaseName,string str_DataBaseOfBackupPath, string str_DataBaseOfBackupName)
		{
		    try
		    {
			return CommonDALFun.BackupDataBase(str_DataBaseName,str_DataBaseOfBackupPath,str_DataBaseOfBackupName);
		    }
		    catch (Exception es)
		    {
			throw es;
		    }
		}
		
		/// <summary>
		/// 应用数据库文件替换已存在数据库
		/// </summary>
		/// <param name="str_DataBaseName">源数据库名称</param>
		/// <param name="str_DataBaseOfBackupPath">数据库文件目录（文件夹的绝对路径）</param>
		/// <param name="str_DataBaseOfBackupName">数据库文件名</param>
		/// <returns>0成功</returns>
		public static int ReplaceDataBase(string str_DataBaseName,string str_DataBaseOfBackupPath, string str_DataBaseOfBackupName)
		{
		    try
		    {
			// The name, directory and file name are forwarded separately; building the full path
			// is left to the DAL.
			return CommonDALFun.ReplaceDataBase(str_DataBaseName,str_DataBaseOfBackupPath,str_DataBaseOfBackupName);
		    }
		    catch (Exception es)
		    {
			throw es;
		    }
		}
		
		/// <summary>
		/// 获取服务器中所有数据库的列表
		/// </summary>
		/// <param name="str_conn">数据库连接字符串</param>
		public static IList<string> GetDatabaseList(string str_conn)
		{
		    try
		    {
			// This takes its own connection string, separate from the one set in any BLL
			// constructor.
			return CommonDALFun.GetDatabaseList(str_conn);
		    }
		    catch (Exception es)
		    {
			throw es;
		    }
		}
		
    }
}
