/*
 * Provides static helpers shared by the WinForms screens: opening MDI child forms and tracking
 * them by window-handle string, reporting messages through the main form held in
 * CommonValue.Global, date and paging arithmetic, barcode checks, pinyin initials, small ini files
 * under the startup folder, and Excel import and export. Most Excel work follows one pattern:
 * start Excel through interop or late binding, open or build a workbook, move data in bulk, save
 * under the datPrint folder or over or beside the source, then quit Excel and call GC.Collect.
 * Imports either read the first sheet back through the Jet OLE DB provider, after
 * GetExcelFirstName has renamed and resaved that sheet, or save the book as tab-separated text and
 * rebuild it row by row with CsvFileReader. Several methods read or write shared static state:
 * CommonValue.Global, the decimal fields and CsvFileReader.fgfh.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using Selnovia.Model.common;
using Selnovia.Forms.cmn_fun;
using Selnovia.BLL.common;
using Selnovia.Common;
using System.Diagnostics;
using Selnovia.Model.vo;
using Selnovia.Forms.cmn_forms;
using Selnovia.BLL.cmn;
using Selnovia.Model;
using System.Reflection;
using ReadWriteCsv;


namespace Selnovia.Forms
{
    /// <summary>
    ///通用方法.
    /// </summary>
    public class Common_Fun
    {
        /// <summary>
        /// 消息类型,与 addMsg 的 utype 一致
        /// </summary>
        public enum MsgType { Success = 0, Inform = 1, Fail = 2 }

        /// <summary>
        /// 价格小数位程序内部参数。
        /// </summary>
        public static int _PRICE_Decimals = 2;
        /// <summary>
        /// 数量小数位程序内部参数。
        /// </summary>
        public static int _QTY_Decimals = 2;
        /// <summary>
        /// 金额小数位程序内部参数。
        /// </summary>
        public static int _AMOUNT_Decimals = 2;

        /// <summary>
        /// 实现应用程序的最小化内存占用
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern bool SetProcessWorkingSetSize(IntPtr handle, int minimumWorkingSetSize, int maximumWorkingSetSize);
        /// <summary>
        /// 释放内存
        /// </summary>
        public static void FlushMemory()
        {
            // Forces a full collection and then waits for finalizers, so objects that are only
            // freed by their finalizers are gone before the working set is trimmed; without the
            // wait that memory would still be resident when the trim runs.
            GC.Collect();                   //垃圾回收，释放内存
            GC.WaitForPendingFinalizers();  //挂起线程，等待GC清理内存完成
            // SetProcessWorkingSetSize exists only on NT-based Windows; passing -1 for both sizes
            // asks Windows to page out as much of the process's working set as it can, which
            // lowers the reported memory use but not the memory the process has allocated.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)  //是Win32NT系统
            {   //实际工作
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        /// <summary>
        /// 获得小数格式
        /// </summary>
        /// <param name="_intDecimals"></param>
        /// <returns></returns>
        public static string GetDecimalFormat(int _intDecimals)
        {
            // Builds a .NET custom numeric format by padding "0." with zeros to a length of 2 plus
            // the places: 2 gives "0.00", 3 gives "0.000". 0 leaves "0." unchanged, -1 also
            // returns "0." because PadRight never shortens, and -3 asks for width -1, which makes
            // PadRight throw ArgumentOutOfRangeException.
            string strDeci = "0.";
            return strDeci.PadRight(_intDecimals + strDeci.Length, '0');
        }

        /// <summary>
        /// 以无边框方式在MDI父窗体中打开子窗体
        /// </summary>
        /// <param name="_objChildFrm">子窗体</param>
        /// <param name="_FormText">窗体标题</param>
        /// <param name="_objParentFrm">父窗体</param>
        /// <param name="_isOpenNew">是否打开新窗体</param>
        /// <returns>打开的窗体</returns>
        public static Form OpenFormNone(Form _objChildFrm, string _FormText, Form _objParentFrm, bool _isOpenNew)
        {
            // Looks for an open MDI child whose Name equals the requested form's Name; the first
            // match is reused unless _isOpenNew is true, in which case the passed instance is
            // shown as an additional child even when one with that name exists.
            bool isExist = false;
            Form existForm = null;
            foreach (Form frmChild in _objParentFrm.MdiChildren)
            {
                if (frmChild.Name == _objChildFrm.Name)
                {
                    isExist = true;
                    existForm = frmChild;
                    break;
                }
            }
            // The parent must contain a control named tabCtlToMDIChild somewhere in its control
            // tree; Find returns an empty array otherwise, and indexing [0] then throws
            // IndexOutOfRangeException.
            TabControl tabCtl = (TabControl)_objParentFrm.Controls.Find("tabCtlToMDIChild", true)[0];
            Form objFrm = null;
            if (_isOpenNew || !isExist)
            {
                // A newly shown child gets no border and no control box and is docked to fill the
                // MDI client area, so it occupies the whole area with no caption bar of its own;
                // the caption text still receives _FormText.
                objFrm = _objChildFrm;
                objFrm.MdiParent = _objParentFrm;
                objFrm.FormBorderStyle = FormBorderStyle.None;
                objFrm.ControlBox = false;
                objFrm.Text = _FormText;
                objFrm.Dock = DockStyle.Fill;
                objFrm.Show();
            }
            else
            {
                // An existing child is brought to the front instead of being recreated; the passed
                // _objChildFrm instance is then left unused and is not shown.
                objFrm = existForm;
                objFrm.BringToFront();
            }
            if (tabCtl != null)
            {
                // Tab pages are looked up by a key equal to the child's window handle as a string;
                // IndexOfKey returns -1 when no page has that key, and the same handle string is
                // what FindForm compares against.
                tabCtl.SelectedIndex = tabCtl.TabPages.IndexOfKey(objFrm.Handle.ToString());
            }
            // Stores the handle of the form just activated in the shared global, in the same
            // string form used for tab keys and by FindForm.
            CommonValue.Global.preFormHandle = objFrm.Handle.ToString();
            return objFrm;
        }

        /// <summary>
        /// 以无边框方式在MDI父窗体中打开子窗体
        /// </summary>
        /// <param name="_objChildFrm">子窗体</param>
        /// <param name="_FormText">窗体标题</param>
        /// <param name="_objParentFrm">父窗体</param>
        /// <returns>打开的窗体</returns>
        public static Form OpenFormNone(Form _objChildFrm, string _FormText, Form _objParentFrm)
        {
            // Delegates with _isOpenNew false, so an open child with the same Name is reused.
            return OpenFormNone(_objChildFrm, _FormText, _objParentFrm, false);
        }

        /// <summary>
        /// 在MDI父窗体中以最大化方式打开子窗体
        /// </summary>
        /// <param name="_objChildFrm">子窗体</param>
        /// <param name="_FormText">窗体标题</param>
        /// <param name="_objParentFrm">父窗体</param>
        /// <returns>打开的窗体</returns>
        public static Form OpenForm(Form _objChildFrm, string _FormText, Form _objParentFrm)
        {
            // Unlike OpenFormNone, the child keeps a sizable border, is maximized inside the MDI
            // parent, is not checked against existing children and does not touch the tab control
            // or preFormHandle.
            Form objFrm = _objChildFrm;
            objFrm.FormBorderStyle = FormBorderStyle.Sizable;
            objFrm.MdiParent = _objParentFrm;
            objFrm.WindowState = FormWindowState.Maximized;
            objFrm.Text = _FormText;
            objFrm.Show();
            return objFrm;
        }

        /// <summary>
        /// 根据句柄查找MDI子窗体
        /// </summary>
        /// <param name="_FormHandle">窗体句柄</param>
        /// <param name="_objParentFrm">父窗体</param>
        /// <returns>找到的窗体,找不到返回null</returns>
        public static Form FindForm(string _FormHandle, Form _objParentFrm)
        {
            // Linear search of the parent's MDI children comparing Handle.ToString() with the
            // given string; returns null when none matches. Reading Handle creates the window
            // handle of a child that has none yet.
            Form objFrm = null;
            foreach (Form frmChild in _objParentFrm.MdiChildren)
            {
                if (frmChild.Handle.ToString() == _FormHandle)
                {
                    objFrm = frmChild;
                    break;
                }
            }
            return objFrm;
        }

        /// <summary>
        /// 转换HTML特殊字符
        /// </summary>
        /// <param name="obj_content">内容</param>
        /// <returns>转换后的字符串</returns>
        public static string Html_Serializer(object obj_content)
        {
            // ToString is called without a null check, so a null argument throws
            // NullReferenceException. The replacements run in order for <, >, the double quote and
            // the single quote, so "a < b" becomes "a &lt; b".
            string str_content = obj_content.ToString();
            str_content = str_content.Replace("<", "&lt;");
            str_content = str_content.Replace(">", "&gt;");
            str_content = str_content.Replace("\"", "&quot;");
            str_content = str_content.Replace("'", "&#39;");
            return str_content;
        }

        /// <summary>
        /// 按指定格式转换为double,失败返回0
        /// </summary>
        /// <param name="str_value">值</param>
        /// <param name="str_format">格式</param>
        /// <returns>double</returns>
        public static double ToDouble(string str_value, string str_format)
        {
            // Rounds a numeric string by formatting it with the given .NET format and parsing the
            // result back: "3.14159" with "0.00" becomes "3.14" and then 3.14. Both parses use the
            // current culture. Any failure, including a null or non-numeric input or a format
            // whose output is not a number, returns 0 instead of throwing, so a real 0 cannot be
            // told apart from an invalid value.
            try
            {
                double dbl_value = double.Parse(str_value);
                return double.Parse(string.Format("{0:" + str_format + "}", dbl_value));
            }
            catch
            {
                return 0d;
            }
        }

        /// <summary>
        /// 获得ini文件的完整路径
        /// </summary>
        /// <param name="utype">0:搜索关键字;1:容器关键字;2:容器编号</param>
        /// <returns>完整路径</returns>
        public static string Getini_FullPath(int utype)
        {
            // The files live in a doc folder under the application's startup folder. utype 0, 1
            // and 2 select the three ini files; any other value returns an empty string, which
            // makes the readers and the writer below throw when they try to open it.
            string str_path = Application.StartupPath + @"\doc\";
            switch (utype)
            {
                case 0:
                    return str_path + "list_searchKeyWord.ini";
                case 1:
                    return str_path + "list_containerWord.ini";
                case 2:
                    return str_path + "list_containerId.ini";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 读取ini文件内容
        /// </summary>
        /// <param name="utype">文件类型</param>
        /// <returns>文件内容</returns>
        public static string GetINI_content(int utype)
        {
            // Reads with the GB2312 code page and appends CRLF after every line, so the result
            // ends with a line break whenever the file has at least one line, even if the file
            // itself did not; an empty file yields an empty string. Peek returning -1 marks the
            // end of the file.
            StreamReader sr = new StreamReader(Getini_FullPath(utype), Encoding.GetEncoding("gb2312"));
            StringBuilder sb = new StringBuilder();
            while (sr.Peek() > -1)
            {
                sb.Append(sr.ReadLine() + "\r\n");
            }
            sr.Close();
            return sb.ToString();
        }

        /// <summary>
        /// 按行读取ini文件内容
        /// </summary>
        /// <param name="utype">文件类型</param>
        /// <returns>行列表,无内容返回null</returns>
        public static ArrayList GetINI_IlistContent(int utype)
        {
            // Same reading loop as GetINI_content but keeps each line without its terminator in an
            // ArrayList; an empty file returns null rather than an empty list, so callers must
            // check for null.
            StreamReader sr = new StreamReader(Getini_FullPath(utype), Encoding.GetEncoding("gb2312"));
            ArrayList alst = new ArrayList();
            while (sr.Peek() > -1)
            {
                alst.Add(sr.ReadLine());
            }
            sr.Close();
            if (alst.Count > 0)
            {
                return alst;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 写入ini文件内容
        /// </summary>
        /// <param name="str_content">内容</param>
        /// <param name="utype">文件类型</param>
        public static void WriteINI_content(string str_content, int utype)
        {
            // Overwrites the whole file, since append is false, in GB2312; characters that code
            // page cannot represent are replaced by the encoder's fallback character.
            StreamWriter sw = new StreamWriter(Getini_FullPath(utype), false, Encoding.GetEncoding("gb2312"));
            sw.Write(str_content);
            sw.Close();
        }

        /// <summary>
        /// 根据页面类的名称查找并输出节点
        /// </summary>
        /// <param name="Elts">HTML Elements</param>
        /// <param name="ilstClassName">节点类的列表.</param>
        /// <returns>符合条件的节点</returns>
        public static IList<HtmlElement> GetHtmlEltsByClass(HtmlElementCollection Elts, IList<string> ilstClassName)
        {
            // Matches on the className attribute, the name the WebBrowser DOM uses for the HTML
            // class attribute, after trimming; an element with several classes matches only when
            // its whole class string is one of the listed names.
            IList<HtmlElement> ilstElt = new List<HtmlElement>();
            foreach (HtmlElement WebElt in Elts)
            {
                if (ilstClassName.Contains(WebElt.GetAttribute("className").Trim()))
                {
                    ilstElt.Add(WebElt);
                }
            }
            // Returns null rather than an empty list when nothing matches, so indexing the result
            // without a check throws.
            if (ilstElt.Count > 0)
            {
                return ilstElt;
            }
            else
            {
                return null;

            }

        }

        /// <summary>
        /// 根据页面类的名称查找并输出节点
        /// </summary>
        /// <param name="Elts">HTML Elements</param>
        /// <param name="str_className">节点类的名称.</param>
        /// <returns>符合条件的节点</returns>
        public static IList<HtmlElement> GetHtmlEltsByClass(HtmlElementCollection Elts, string str_className)
        {
            // Exact, case-sensitive comparison of the trimmed className with the single given
            // name.
            IList<HtmlElement> ilstElt = new List<HtmlElement>();
            StringBuilder sb = new StringBuilder();
            foreach (HtmlElement WebElt in Elts)
            {
                if (WebElt.GetAttribute("className").Trim() == str_className)
                {
                    ilstElt.Add(WebElt);
                }
            }
            // As in the list overload, no match gives null; GetPageUrl indexes this result
            // directly and relies on its catch block for that case.
            if (ilstElt.Count > 0)
            {
                return ilstElt;
            }
            else
            {
                return null;

            }
        }

        /// <summary>
        /// Jump page
        /// </summary>
        /// <param name="objWeb">webBrowser object.</param>
        /// <param name="str_searchUrl">the url.</param>
        /// <returns>url</returns>
        public static string GetPageUrl(WebBrowser objWeb, string str_searchUrl)
        {
            // Navigates and then pumps the message loop with Application.DoEvents until ReadyState
            // is Complete, because the control loads on the UI thread and would never finish while
            // that thread blocked. After 60 seconds it throws, and the catch below turns that into
            // an error box and an empty result.
            DateTime beginTime = DateTime.Now;
            TimeSpan ts;
            string str_skipUrl = "";
            try
            {
                objWeb.Navigate(str_searchUrl);
                while (objWeb.ReadyState != WebBrowserReadyState.Complete)
                {
                    ts = DateTime.Now - beginTime;
                    if (ts.TotalSeconds >= 60d)
                    {
                        //超时
                        throw new ApplicationException("GetPageUrl()超时!");
                    }
                    Application.DoEvents();
                }

                // Expects an element with id list-content that contains a div of class
                // page-bottom; if either is missing, a null is dereferenced or indexed and the
                // exception goes to the catch block.
                HtmlElement eltSearch = GetHtmlEltsByClass(objWeb.Document.GetElementById("list-content").GetElementsByTagName("div"), "page-bottom")[0];
                HtmlElementCollection eltCols = eltSearch.GetElementsByTagName("a");
                if (eltCols.Count > 0)
                {
                    HtmlElement objA = eltCols[0];

                    // Takes the href of the first link in that div and replaces every occurrence
                    // of s=40 with s={0}, giving a template that callers can fill with
                    // string.Format; a div with no links leaves the result empty.
                    str_skipUrl = objA.GetAttribute("href").ToString();
                    str_skipUrl = str_skipUrl.Replace("s=40", "s={0}");
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the timeout, is shown to the user through
                // CommonFormsFun.MsgBox and reported to the caller only as an empty string.
                CommonFormsFun.MsgBox(ex.Message, "Error", 3);
                str_skipUrl = "";
                return str_skipUrl;
            }
            return str_skipUrl;
        }

        /// <summary>
        /// 清空页面
        /// </summary>
        /// <param name="wb">webBrowser</param>
        public static void webBrowser_clear(WebBrowser wb)
        {
            // Navigating to the blank page replaces whatever document the control is showing.
            wb.Navigate("about:blank");
        }

        /// <summary>
        /// 获取产品型号
        /// </summary>
        /// <param name="objWeb">webBrowser</param>
        /// <returns>产品型号</returns>
        public static string GetProductModel(WebBrowser objWeb)
        {
            string str_Model = "";

            return str_Model;
        }

        /// <summary>
        /// 设置数据库连接。
        /// </summary>
        public static void setGlobalSqlConnect()
        {
            // The connection string is read from the XML setting ConnectionString, decrypted with
            // DESEncrypt.Decrypt and split on semicolons. Its parts are used by position only:
            // server, then database, then user id, then password; key names are ignored, so
            // reordering the parts fills the wrong fields.
            string connStr = DESEncrypt.Decrypt(XMLFun.GetXmlValue("ConnectionString", "value"));
            string[] connArr = connStr.Split(";".ToCharArray());
            // With fewer than four parts the global connection settings are left unchanged.
            // Split("=")[1] keeps only the text between the first and second equals sign, so a
            // value containing '=' is cut there, and a part with no '=' throws
            // IndexOutOfRangeException.
            if (connArr.Length > 3)
            {
                m_sqlConnect objCon = new m_sqlConnect();
                objCon.serverName = connArr[0].Split("=".ToCharArray())[1];
                objCon.databaseName = connArr[1].Split("=".ToCharArray())[1];
                objCon.uid = connArr[2].Split("=".ToCharArray())[1];
                objCon.pw = connArr[3].Split("=".ToCharArray())[1];
                CommonValue.Global.SqlConnect = objCon;
            }
        }

        /// <summary>
        /// 添加系统消息.
        /// </summary>
        /// <param name="str_message">message</param>
        /// <param name="utype">utype(0:ok;1:warning;2:error).</param>
        /// <param name="isShowBox">is show dlg.</param>
        public static void addMsg(string str_message, int utype, bool isShowBox)
        {
            // utype 0 to 3 pick the dialog: 0 shows an information box, 1 beeps and shows a
            // warning-titled box with the same icon, 2 and 3 show error boxes after the
            // exclamation sound and the error wave file respectively; other values show no box.
            // Whatever isShowBox and utype are, the message is then added to the main form's
            // message list, so CommonValue.Global.frmMain must already hold a frmMain or the cast
            // fails.
            if (isShowBox)
            {
                //0:ok
                if (utype == 0)
                {
                    MessageBox.Show(str_message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                //1:warning
                if (utype == 1)
                {
                    PlayVoice("beep");
                    MessageBox.Show(str_message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                //2:error
                if (utype == 2)
                {
                    PlayVoice("exclamation");
                    MessageBox.Show(str_message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                //3:error
                if (utype == 3)
                {
                    PlayVoice("error");
                    MessageBox.Show(str_message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            ((frmMain)CommonValue.Global.frmMain).message_addrow(str_message, utype);
        }

        /// <summary>
        /// 播放声音
        /// </summary>
        /// <param name="str_type">str_type</param>
        public static void PlayVoice(string str_type)
        {
            // Chooses the sound by comparing the lower-cased name with each known value, so
            // matching ignores case and an unknown name plays nothing. beep, exclamation and
            // asterisk use Windows system sounds, while the other names load wave files from the
            // sound folder under CommonValue.Global.ApplicationPath.
            try
            {
                string str_FileFullName = "";
                System.Media.SoundPlayer _SoundPlayer = new System.Media.SoundPlayer();
                if (str_type.ToLower() == "beep")
                {
                    System.Media.SystemSounds.Beep.Play();
                }
                if (str_type.ToLower() == "exclamation")
                {
                    System.Media.SystemSounds.Exclamation.Play();
                }
                if (str_type.ToLower() == "asterisk")
                {
                    System.Media.SystemSounds.Asterisk.Play();
                }
                if (str_type.ToLower() == "error")
                {
                    str_FileFullName = CommonValue.Global.ApplicationPath + @"\sound\error02.wav";
                    _SoundPlayer.SoundLocation = str_FileFullName;
                    // SoundPlayer.Play plays asynchronously and returns at once, so addMsg can
                    // show its message box while the sound is still playing.
                    _SoundPlayer.Play();
                }
                if (str_type.ToLower() == "error_ren")
                {
                    str_FileFullName = CommonValue.Global.ApplicationPath + @"\sound\error_ren.wav";
                    _SoundPlayer.SoundLocation = str_FileFullName;
                    _SoundPlayer.Play();
                }
                if (str_type.ToLower() == "finish")
                {
                    str_FileFullName = CommonValue.Global.ApplicationPath + @"\sound\finish.wav";
                    _SoundPlayer.SoundLocation = str_FileFullName;
                    _SoundPlayer.Play();
                }
                if (str_type.ToLower() == "ok")
                {
                    str_FileFullName = CommonValue.Global.ApplicationPath + @"\sound\ok.wav";
                    _SoundPlayer.SoundLocation = str_FileFullName;
                    _SoundPlayer.Play();
                }
                if (str_type.ToLower() == "ok_ren")
                {
                    str_FileFullName = CommonValue.Global.ApplicationPath + @"\sound\ok_ren.wav";
                    _SoundPlayer.SoundLocation = str_FileFullName;
                    _SoundPlayer.Play();
                }
            }
            catch (System.Exception ex)
            {
                // Any exception while choosing or starting a sound is shown in a message box after
                // a system beep instead of reaching the caller.
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(ex.Message.ToString(), "Error");
            }

        }


        /// <summary>
        /// 添加系统消息.
        /// </summary>
        /// <param name="str_message">message</param>
        /// <param name="utype">utype(0:ok;1:warning;2:error).</param>
        public static void addMsg(string str_message, int utype)
        {
            ((frmMain)CommonValue.Global.frmMain).message_addrow(str_message, utype);
        }

        /// <summary>
        /// update System message.
        /// </summary>
        /// <param name="str_message">message</param>
        public static void updateMsg(string str_message)
        {
            ((frmMain)CommonValue.Global.frmMain).message_updateRow(str_message);
        }

        /// <summary>
        /// 获得当前服务器日期.
        /// </summary>
        /// <returns>当前服务器日期.</returns>
        public static DateTime GetCurrentDate()
        {

            // Uses the local machine clock, not a server; the result is today at midnight with
            // Kind Unspecified.
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        }

        /// <summary>
        /// 获得几天前或者几天后的日期
        /// </summary>
        /// <param name="int_day"></param>
        /// <returns></returns>
        public static DateTime GetTheDate(double int_day)
        {
            // Truncates now to midnight before adding, so negative values give past dates and
            // fractions carry a time: -1 gives yesterday at midnight, 1.5 gives tomorrow at noon.
            DateTime datNew;
            DateTime datNow = DateTime.Now;
            datNow = datNow.Date;
            datNew = datNow.AddDays(int_day);
            return datNew;
        }

        /// <summary>
        /// 获得当前服务器日期.
        /// </summary>
        /// <returns>当前服务器日期.</returns>
        public static DateTime GetCurrentDateTime()
        {
            // Copies the current local time down to whole seconds, dropping milliseconds, so two
            // calls within the same second compare equal.
            DateTime curDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            return curDateTime;
        }

        /// <summary>
        /// 获得当前服务器日期(时分秒为最小值).
        /// </summary>
        /// <returns>当前服务器日期.</returns>
        public static DateTime GetCurrentDateMinTime()
        {
            // Same value as GetCurrentDate: today at midnight, local time.
            DateTime curDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month,
                                                DateTime.Now.Day, 0, 0, 0);
            return curDateTime;
        }

        /// <summary>
        /// 获得当前月份第一天的日期(时分秒为当前时间)。
        /// </summary>
        /// <returns><s/returns>
        public static DateTime GetFirstDayTime()
        {
            // Day 1 of the current month with the current hour, minute and second kept.
            DateTime curDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1,
                                                DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            return curDateTime;
        }

        /// <summary>
        /// 获得当前月份最后一天的日期(时分秒为当前时间)。
        /// </summary>
        /// <returns><s/returns>
        public static DateTime GetLastDayTime()
        {
            // Goes to day 1 of the current month, adds one month and steps back one day, which
            // lands on the last day whatever the month length: a 30-day month gives day 30 and
            // February gives 28 or 29. The current time of day is kept.
            DateTime curDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1,
                                                DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            curDateTime = curDateTime.AddMonths(1);
            return curDateTime.AddDays(-1);
        }
        /// <summary>
        /// 获得当前月份第一天的日期。
        /// </summary>
        /// <returns><s/returns>
        public static DateTime GetFirstDay()
        {
            // Midnight on day 1 of the current month.
            DateTime curDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            return curDateTime;
        }

        /// <summary>
        /// 获得当前月份最后一天的日期
        /// </summary>
        /// <returns><s/returns>
        public static DateTime GetLastDay()
        {
            // Same month arithmetic as GetLastDayTime, but the time part is midnight.
            DateTime curDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            curDateTime = curDateTime.AddMonths(1);
            return curDateTime.AddDays(-1);
        }

        /// <summary>
        /// check string is can transfer to numeric.
        /// </summary>
        /// <param name="s">string</param>
        /// <returns>bool</returns>
        public static bool IsNumeric(string s)
        {
            // double.Parse uses the current culture and its default styles, which accept
            // surrounding spaces, a sign, an exponent and group separators, so "1,000" and " 1e3 "
            // count as numeric where commas group digits. Null, empty and non-numeric strings
            // raise exceptions that are caught and turned into false.
            double result;

            bool isNumeric = true;

            try
            {
                result = double.Parse(s);
            }
            catch
            {
                result = 0;
                isNumeric = false;
            }

            return isNumeric;
        }

        /// <summary>
        /// 打开Excel文件
        /// </summary>
        public static string GetOpenFilePath()
        {
            // Shows a modal open dialog limited to spreadsheet and text extensions and returns the
            // chosen full path, or an empty string when the user cancels; callers test for the
            // empty string.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "xls";
            dlg.Title = "选择Excel文件...";
            dlg.Filter = "Excel文件(*.xls,*.txt,*.csv,*xlsx)|*.xls;*.txt;*.csv;*xlsx";
            dlg.FileName = "";
            if (dlg.ShowDialog() == DialogResult.Cancel) return ""; else return dlg.FileName;
        }

        /// <summary>
        /// 显示GIF并等待指定的秒数.
        /// </summary>
        /// <param name="objPicBox">PictureBox</param>
        /// <param name="int_Seconds">指定的时间</param>
        public static void playGif(PictureBox objPicBox, int int_Seconds)
        {
            // Loops int_Seconds times 50, each pass showing the picture box, pumping messages and
            // sleeping 5 ms; 2 gives 100 passes and 500 ms of sleep, plus whatever time DoEvents
            // spends. The picture box is left visible afterwards.
            int intI = 0;
            int intTotal;
            intTotal = int_Seconds * 50;
            while (intI < intTotal)
            {
                intI++;
                Application.DoEvents();
                objPicBox.Visible = true;
                Application.DoEvents();
                Thread.Sleep(5);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="objExport">导出Excel的对象</param>
        public static void ExportExcel_Old(m_exportExcel objExport)
        {
            string fileName = objExport.fileName;
            DataGridView dgv = objExport.dgv;
            object sender = objExport.sender;
            string fileFullName = objExport.fileFullName;
            bool isDisplayCompleteMsg = objExport.isDisplayCompleteMsg;
            bool isOpen = objExport.isOpen;

            //首先做一些基本的安全检查
            string fullname = "";

            // The COM objects are declared outside the try so the finally block can close the
            // workbook and quit Excel when any step fails.
            Excel.Application excelApp = null;
            Excel.Workbooks excelWorkbooks = null;
            Excel.Workbook excelWorkbook = null;
            Excel.Worksheet excelWorksheet = null;

            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // When the export starts from a toolbar button, the button is disabled for the
                // duration and enabled again in the finally block. The type is compared by its
                // full name, so subclasses of ToolStripButton do not match.
                if (sender.GetType().ToString() == "System.Windows.Forms.ToolStripButton") ((ToolStripButton)sender).Enabled = false;
                // An empty grid ends the export through the catch block with a logged error before
                // Excel is started.
                if (dgv.Rows.Count == 0)
                {
                    throw new System.Exception("没有数据可供导出!");
                }

                // Removes files in datPrint last written more than one day before today's midnight
                // before the new export is written.
                DelFile(Application.StartupPath + @"\datPrint", 1);//删除文件

                //用时间生成文件名称,创建数据目录
                fullname = Application.StartupPath + @"\datPrint\ExportBill_" + System.DateTime.Now.ToString("yyyyMMddmmHHss") + ".xls";
                // The name embeds the current time to the second; an existing file with that name,
                // such as one from an export in the same second, is deleted so SaveCopyAs can
                // write the new one.
                if (File.Exists(fullname))
                {
                    File.Delete(fullname);
                }

                //实例化一个Excel.Application对象
                excelApp = new Excel.ApplicationClass();
                if (excelApp == null)
                {
                    throw new System.Exception("无法创建Excel对象,可能您的机子未安装Excel!");
                }
                // Adding a workbook from the worksheet template gives a book with a single
                // worksheet, which receives headers in row 1 and data from row 2.
                excelWorkbooks = excelApp.Workbooks;
                excelWorkbook = excelWorkbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                excelWorksheet = (Excel.Worksheet)excelWorkbook.Worksheets[1];


                //用来保存excel列索引的变量
                int coli = 1;
                for (int i = 0; i < dgv.ColumnCount; i++)
                {
                    // Hidden and button columns are skipped here and in the data loop with the
                    // same test, which keeps each value under its header; changing one test
                    // without the other shifts data under the wrong headers.
                    if (!dgv.Columns[i].Visible || dgv.Columns[i].GetType().ToString() == "System.Windows.Forms.DataGridViewButtonColumn")
                        continue;
                    excelWorksheet.Cells[1, coli] = dgv.Columns[i].HeaderText;
                    coli++;
                }

                //做内容导出
                object[,] objdataArray = new object[dgv.Rows.Count, coli];

                // Values are gathered into a 2-D array so they reach Excel in one Value2
                // assignment instead of one COM call per cell.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    coli = 1;
                    for (int j = 0; j < dgv.ColumnCount; j++)
                    {
                        if (!dgv.Columns[j].Visible || dgv.Columns[j].GetType().ToString() == "System.Windows.Forms.DataGridViewButtonColumn")
                            continue;
                        string str_value = DBConvert.ToString(dgv.Rows[i].Cells[j].Value);
                        //--如果没有设定格式的列## Start ##
                        if ((dgv.Columns[j].DefaultCellStyle.Format == null || dgv.Columns[j].DefaultCellStyle.Format.Trim() == "") && str_value.Trim() != "")
                        {
                            if (DBConvert.ToString(str_value).Trim() != "")
                            {
                                // Only in columns without a display format, a numeric string that
                                // starts with 0 or is longer than 11 characters gets a leading
                                // apostrophe, so Excel stores it as text: "00123" keeps its zeros
                                // and an 18-digit code keeps all its digits instead of being cut
                                // to 15 significant ones. The earlier non-blank test guarantees
                                // Substring(0, 1) has a character to take.
                                if ((DBConvert.ToString(str_value).Substring(0, 1) == "0" || DBConvert.ToString(str_value).Length > 11) && IsNumeric(str_value))
                                {
                                    str_value = "'" + str_value;
                                }
                            }
                        }
                        //--如果没有设定格式的列## End ##
                        objdataArray[i, coli - 1] = str_value;
                        coli++;
                    }
                }

                //---写入Excel文件 Start---
                Excel.Range range = excelWorksheet.get_Range(excelWorksheet.Cells[2, 1], excelWorksheet.Cells[dgv.Rows.Count + 1, objdataArray.GetLength(1)]);
                // The range runs from A2 down to the row after the last grid row and across as
                // many columns as the array has, so its shape matches the array and Value2 copies
                // it cell for cell; AutoFit then sizes every column to its content.
                range.Value2 = objdataArray;
                excelWorksheet.Columns.EntireColumn.AutoFit();

                if (fullname != "")
                {
                    // Marking the workbook as saved keeps Excel from asking about unsaved changes
                    // on quit, and SaveCopyAs writes the file without renaming the open workbook.
                    excelWorkbook.Saved = true;
                    excelWorkbook.SaveCopyAs(fullname);
                }

                //---写入Excel文件 End---
                excelApp.Quit();
                // The references are cleared after quitting so that, on success, the finally block
                // does not close or quit a second time.
                excelApp = null;
                excelWorkbooks = null;
                excelWorkbook = null;
                excelWorksheet = null;

                if (isDisplayCompleteMsg)
                {
                    addMsg("导出成功!", 0);
                }

                // The saved file is opened with its associated program through the shell, and only
                // if the save actually produced it.
                if (isOpen)
                {
                    if (File.Exists(fullname))
                    {
                        System.Diagnostics.Process.Start(fullname);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, including the empty-grid case, is logged through addMsg as an error
                // without a dialog.
                addMsg("导出Excel出错:" + ex.Message.ToString(), 2);
            }
            finally
            {
                // On the failure path the workbook is closed and Excel quit here; GC.Collect lets
                // the runtime release the COM wrappers, and the cursor and button are restored
                // whether or not the export succeeded.
                if (excelWorkbook != null)
                {
                    excelWorkbook.Close(true, Type.Missing, Type.Missing);
                    excelWorkbook = null;
                }
                if (excelApp != null)
                {
                    excelApp.Quit();
                    excelApp = null;
                }
                GC.Collect();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                if (sender.GetType().ToString() == "System.Windows.Forms.ToolStripButton") ((ToolStripButton)sender).Enabled = true;
            }
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="objExport">导出Excel的对象</param>
        public static void ExportExcel(m_exportExcel objExport)
        {
            // When CommonValue.Global.ExcelOrEI is exactly "E", the export takes the Microsoft
            // interop path in ExportExcel_Old; any other value uses the ExcelI objects below.
            if (CommonValue.Global.ExcelOrEI == "E")
            {
                ExportExcel_Old(objExport);
                return;
            }
            string fileName = objExport.fileName;
            DataGridView dgv = objExport.dgv;
            object sender = objExport.sender;
            string fileFullName = objExport.fileFullName;
            bool isDisplayCompleteMsg = objExport.isDisplayCompleteMsg;
            bool isOpen = objExport.isOpen;

            //首先做一些基本的安全检查
            string fullname = "";

            // These objects are created before the try, so an exception while creating them
            // reaches the caller instead of being logged. The first workbook in the collection and
            // its first worksheet receive the output.
            ExcelI.Application ExcelApp = new ExcelI.Application();
            ExcelApp.Workbooks.Add();
            ExcelI.Workbook ExcelEx = ExcelApp.Workbooks[1];
            ExcelI.Worksheet ExcelSt = ExcelEx.Worksheets[1];

            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                if (sender.GetType().ToString() == "System.Windows.Forms.ToolStripButton") ((ToolStripButton)sender).Enabled = false;
                if (dgv.Rows.Count == 0)
                {
                    throw new System.Exception("没有数据可供导出!");
                }

                // Same cleanup and naming as ExportExcel_Old: old files in datPrint go first, and
                // a file from the same second is removed.
                DelFile(Application.StartupPath + @"\datPrint", 1);//删除文件

                //用时间生成文件名称,创建数据目录
                fullname = Application.StartupPath + @"\datPrint\ExportBill_" + System.DateTime.Now.ToString("yyyyMMddmmHHss") + ".xls";
                if (File.Exists(fullname))
                {
                    File.Delete(fullname);
                }


                //用来保存excel列索引的变量
                int coli = 1;
                for (int i = 0; i < dgv.ColumnCount; i++)
                {
                    // As in the other export, this skip test must stay identical to the one in the
                    // data loop below so headers and values stay in the same columns; headers are
                    // written one cell at a time through the row, column indexer.
                    if (!dgv.Columns[i].Visible || dgv.Columns[i].GetType().ToString() == "System.Windows.Forms.DataGridViewButtonColumn")
                        continue;
                    ExcelSt[1, coli].Value = dgv.Columns[i].HeaderText;
                    coli++;
                }

                //做内容导出
                object[,] objdataArray = new object[dgv.Rows.Count, coli];

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    coli = 1;
                    for (int j = 0; j < dgv.ColumnCount; j++)
                    {
                        if (!dgv.Columns[j].Visible || dgv.Columns[j].GetType().ToString() == "System.Windows.Forms.DataGridViewButtonColumn")
                            continue;
                        string str_value = DBConvert.ToString(dgv.Rows[i].Cells[j].Value);
                        //--如果没有设定格式的列## Start ##
                        if ((dgv.Columns[j].DefaultCellStyle.Format == null || dgv.Columns[j].DefaultCellStyle.Format.Trim() == "") && str_value.Trim() != "")
                        {
                            if (DBConvert.ToString(str_value).Trim() != "")
                            {
                                // Same text-forcing rule as ExportExcel_Old: numeric strings
                                // starting with 0 or longer than 11 characters get a leading
                                // apostrophe in columns with no format.
                                if ((DBConvert.ToString(str_value).Substring(0, 1) == "0" || DBConvert.ToString(str_value).Length > 11) && IsNumeric(str_value))
                                {
                                    str_value = "'" + str_value;
                                }
                            }
                        }
                        //--如果没有设定格式的列## End ##
                        objdataArray[i, coli - 1] = str_value;
                        coli++;
                    }
                }

                //---写入Excel文件 Start---
                ExcelI.Range rng2 = ExcelSt["A2:" + ExcelSt[dgv.Rows.Count + 1, objdataArray.GetLength(1)].GetAddress];
                rng2.Value2 = objdataArray;
                rng2.InvokeMethod("Columns.EntireColumn.AutoFit");

                // Alerts are turned off before SaveAs so it does not stop on a confirmation
                // prompt.
                ExcelApp.DisplayAlerts = false;
                if (fullname != "")
                {
                    ExcelEx.SaveAs(fullname);
                }

                //---写入Excel文件 End---
                ExcelSt = null; ExcelEx = null; ExcelApp.Quit(); ExcelApp = null;

                if (isDisplayCompleteMsg)
                {
                    addMsg("导出成功!", 0);
                }
                DialogResult dr;
                if (isOpen)
                {
                    // Unlike ExportExcel_Old, which opens the file directly, this path asks the
                    // user first and opens the file only on Yes and when it exists.
                    dr = MessageBox.Show("[" + fileName + "] 导出成功!\r\n\r\n 是否打开此文件?", "提示", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes && File.Exists(fullname))
                    {
                        System.Diagnostics.Process.Start(fullname);
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are logged as errors with no dialog; the finally block still quits the
                // ExcelI application if it is set and restores the cursor and the toolbar button.
                addMsg("导出Excel出错:" + ex.Message.ToString(), 2);
            }
            finally
            {
                if (ExcelSt != null) ExcelSt = null;
                if (ExcelEx != null) ExcelEx = null;
                if (ExcelApp != null) { ExcelApp.Quit(); ExcelApp = null; }
                GC.Collect();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                if (sender.GetType().ToString() == "System.Windows.Forms.ToolStripButton") ((ToolStripButton)sender).Enabled = true;
            }
        }
        /// <summary>
        /// 删除目录下指定天前的文件
        /// </summary>
        /// <param name="str_FolderPath">文件夹路径</param>
        /// <param name="int_day">多少天.</param>
        public static void DelFile(string str_FolderPath, int int_day)
        {
            //目录
            string str_str_folder = str_FolderPath + "\\";

            //如果目录不存在则返回
            if (!Directory.Exists(str_str_folder))
                return;

            // Only files directly in the folder are checked; subfolders are left alone, and a
            // missing folder returns silently.
            DirectoryInfo objDirInfo = new DirectoryInfo(str_str_folder);
            //清空文件
            foreach (FileInfo fileNamei in objDirInfo.GetFiles())
            {
                // Age is measured from today's midnight back to the last write time, so with
                // int_day 1 a file written yesterday at 10:00 is 0.58 days old and kept, while one
                // written two days ago at 10:00 is 1.58 days old and deleted. With 0 every file
                // written before today goes, and files written today have a negative age and stay.
                TimeSpan sp = (DateTime.Today.Subtract(fileNamei.LastWriteTime));
                if (sp.TotalDays > int_day)
                {
                    fileNamei.Delete();
                }
            }
        }

        /// <summary>
        /// 通过SQL获得Excel的数据.
        /// </summary>
        /// <param name="str_sql">select col1,col2 from [{0}]</param>
        /// <param name="FilePath">excel路径</param>
        /// <returns>datatable</returns>
        public static DataTable GetDataTableForExcel(string str_sql, string FilePath)
        {
            // str_sql's {0} placeholder receives the sheet name in square brackets with $
            // appended, such as [sSheet1$], the form the Jet provider uses for worksheets.
            if (!File.Exists(FilePath))
            {
                throw new System.Exception("Excel文件不存在!");
            }

            DataTable dt;
            DataSet ds = new DataSet();
            // GetExcelFirstName opens the file in Excel, prefixes the first sheet's name with "s"
            // and saves it, so each import rewrites the file on disk and the name grows by one "s"
            // per call: Sheet1 becomes sSheet1, then ssSheet1. If it fails and returns an empty
            // string, the first table in the provider's schema is used instead.
            string str_tableName = GetExcelFirstName(FilePath, "");
            // The Jet 4.0 provider with Excel 8.0 reads the .xls workbook format and is available
            // only to 32-bit processes.
            using (OleDbConnection Conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=Excel 8.0"))
            {
                Conn.Open();
                try
                {
                    // The fallback needs the open connection, which is why it runs here and not
                    // before the using block.
                    if (str_tableName.Trim() == "") str_tableName = GetExcelTables(Conn);
                    //提取数据
                    OleDbCommand Cmd = new OleDbCommand(string.Format(str_sql, "[" + str_tableName + "$]"), Conn);

                    OleDbDataAdapter Adapter = new OleDbDataAdapter(Cmd);
                    dt = new DataTable(str_tableName);
                    Adapter.Fill(dt);
                    ds.Tables.Add(dt);
                }
                catch (Exception ex)
                {
                    // Errors are rethrown as a plain Exception carrying a prefix and the original
                    // message; the inner exception and its stack are not passed on.
                    throw new System.Exception("查询获得Excel数据出错:" + ex.Message.ToString());
                }
                finally
                {
                    if (Conn.State == ConnectionState.Open) Conn.Close();
                }
            }
            // A successful fill leaves exactly one table in the DataSet; any failure has already
            // left the method through an exception.
            return ds.Tables[0];
        }

        /// <summary>
        /// 通过指定的数据源导入excel到一个数据集里面。
        /// </summary>
        /// <param name="ColumnsList">需要选择列的名称列表(用逗号分开)，为空则全部列都展示。</param>
        /// <param name="FilePath">excel路径</param>
        /// <param name="RepairColumnsList">需要选择为文本的列(用逗号分开)，为空则不转换。</param>
        /// <returns>DataSet</returns>
        private static DataSet FillDataSet(string ColumnsList, string FilePath, string RepairColumnsList)
        {
            // Same flow as GetDataTableForExcel, except the query is "select " followed by
            // ColumnsList, so that list must be valid column syntax such as * or [a],[b], and
            // RepairColumnsList reaches GetExcelFirstName so the named columns become text before
            // the provider reads them.
            if (!File.Exists(FilePath))
            {
                throw new System.Exception("Excel文件不存在!");
            }

            DataTable dt;
            DataSet ds = new DataSet();
            string str_tableName = GetExcelFirstName(FilePath, RepairColumnsList);
            using (OleDbConnection Conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=Excel 8.0"))
            {
                Conn.Open();
                try
                {
                    if (str_tableName.Trim() == "") str_tableName = GetExcelTables(Conn);
                    //提取数据
                    OleDbCommand Cmd = new OleDbCommand("select " + ColumnsList + " from [" + str_tableName + "$]", Conn);

                    OleDbDataAdapter Adapter = new OleDbDataAdapter(Cmd);
                    dt = new DataTable(str_tableName);
                    Adapter.Fill(dt);
                    // More than 5000 rows aborts the import; the exception is thrown inside the
                    // try, so it comes out with the catch block's prefix in front of its message.
                    if (dt.Rows.Count > 5000)
                    {
                        throw new System.Exception("导入失败,系统的单次导入量为5000条/次,请分批导入");
                    }
                    ds.Tables.Add(dt);
                }
                catch (Exception ex)
                {
                    throw new System.Exception("获得Excel数据出错:" + ex.Message.ToString());
                }
                finally
                {
                    if (Conn.State == ConnectionState.Open) Conn.Close();
                }
            }
            return ds;
        }

        /// <summary>
        /// 通过指定的数据源导入excel到一个数据集里面。
        /// </summary>
        /// <param name="ColumnsList">需要选择列的名称列表(用逗号分开)，为空则全部列都展示。</param>
        /// <param name="FilePath">excel路径</param>
        /// <param name="RepairColumnsList">需要选择为文本的列(用逗号分开)，为空则不转换。</param>
        /// <returns></returns>
        public static DataSet ImportFromExcel(string ColumnsList, string FilePath, string RepairColumnsList)
        {
            DataSet ds = FillDataSet(ColumnsList, FilePath, RepairColumnsList);
            if (ds == null)
            {
                throw new System.Exception("未成功加载excel,请检查权限!");
            }
            if (ds.Tables.Count == 0)
            {
                throw new System.Exception("未在Excel中找到数据,请检查权限!");
            }
            // A sheet with no data rows is rejected, so callers can rely on at least one row in
            // the first table.
            if (ds.Tables[0].Rows.Count == 0)
            {
                throw new System.Exception("未在Excel中找到任何数据,请检查权限!");
            }

            return ds;
        }

        /// <summary>
        /// excel内容
        /// </summary>
        /// <param name="FilePath">FilePath</param>
        /// <param name="RepairColumnsList">RepairColumnsList</param>
        /// <returns>excel内容</returns>
        private static string GetExcelFirstName(string FilePath, string RepairColumnsList)
        {
            // Returns the first worksheet's new name, or an empty string when opening, editing or
            // saving fails; the finally block closes the workbook and quits Excel in both cases.
            string FirstName = "";
            Excel.Workbook WorkBook = null;
            Excel.Application excelApp = null;
            excelApp = new Excel.ApplicationClass();
            try
            {

                WorkBook = excelApp.Workbooks.Open(FilePath
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value);
                //指定工作簿里的shee1
                Excel.Worksheet Sheet = (Excel.Worksheet)WorkBook.Sheets[1];
                // Renames the first sheet in place; after WorkBook.Save the file keeps the new
                // name, and the returned name is the one the OLE DB query must use.
                Sheet.Name = "s" + Sheet.Name;//转换成字符型
                // RepairColumnsList holds comma-separated column letters such as "A,C", not
                // trimmed, so a space after a comma makes get_Range fail and the method return an
                // empty string. For each row from 2 to the used range's row count, each listed
                // cell gets the text format "@" and is rewritten with its displayed text, trimmed,
                // so a cell showing 00123 becomes the text 00123. Row 1 is left as it is.
                if (RepairColumnsList.Trim() != "")
                {
                    string[] str_Cols = RepairColumnsList.Split(",".ToCharArray());
                    for (int i = 2; i <= Sheet.UsedRange.Rows.Count; i++)
                    {
                        foreach (string str_ColsDi in str_Cols)
                        {
                            Excel.Range range = Sheet.get_Range(str_ColsDi + i.ToString(), Missing.Value);
                            range.NumberFormatLocal = "@";
                            range.FormulaR1C1 = range.Text.ToString().Trim();
                        }
                    }
                }
                WorkBook.Save();//保存excel
                FirstName = Sheet.Name;
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                if (WorkBook != null)
                {
                    // Close with SaveChanges true also runs on the failure path, so a rename or
                    // conversion made before an error is still written to the file.
                    WorkBook.Close(true, Type.Missing, Type.Missing);
                    WorkBook = null;
                }
                if (excelApp != null)
                {
                    excelApp.Quit();
                    excelApp = null;
                }
                GC.Collect();
            }
            return FirstName;
        }

        /// <summary>
        /// 得到EXCEL里的Sheets
        /// </summary>
        /// <param name="conn">OleDbConnection</param>
        /// <returns>得到EXCEL里的Sheets</returns>
        private static string GetExcelTables(OleDbConnection conn)
        {
            DataTable dt = new DataTable();
            try
            {
                // The restriction asks only for objects of type TABLE; column 2 of each schema row
                // holds the table name, which for a worksheet ends in $.
                dt = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            }
            catch (Exception ex)
            {
                throw new System.Exception("获取Excel链接错误:" + ex.Message);
            }
            ArrayList tableNames = new ArrayList();
            int length = dt.Rows.Count;
            for (int i = 0; i < length; i++)
            {
                // The trailing $ is removed, duplicates are dropped and the first remaining name
                // is returned; a workbook with no tables makes tableNames[0] throw
                // ArgumentOutOfRangeException.
                string s = dt.Rows[i][2].ToString().Trim().TrimEnd('$');
                if (tableNames.IndexOf(s) < 0)
                {
                    tableNames.Add(s);
                }
            }
            return tableNames[0].ToString();
        }

        /// <summary>
        /// csv转excel
        /// </summary>
        /// <param name="FilePath">FilePath</param>
        /// <param name="ColumnsList">ColumnsList</param>
        /// <param name="RepairColumnsList">RepairColumnsList</param>
        /// <returns>excel文件名</returns>
        public static string csvToExcel(string FilePath, string ColumnsList, string RepairColumnsList)
        {
            // Opens the file in Excel, optionally inserts a header row and converts columns to
            // text, then saves it in .xls format beside the source and returns the new path; any
            // failure returns an empty string, and the finally block closes the workbook and quits
            // Excel.
            string FirstName = "";
            Excel.Workbook WorkBook = null;
            Excel.Application excelApp = null;
            excelApp = new Excel.ApplicationClass();
            string str_excelFileName = "";
            try
            {

                WorkBook = excelApp.Workbooks.Open(FilePath
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value);
                //指定工作簿里的shee1
                Excel.Worksheet Sheet = (Excel.Worksheet)WorkBook.Sheets[1];

                // ColumnsList is a comma-separated list of header names. A new row is inserted
                // above row 1, shifting existing rows down, and each trimmed name is written into
                // it as text, one per column starting at A.
                if (ColumnsList.Trim() != "")
                {
                    string[] str_Cols = ColumnsList.Split(",".ToCharArray());
                    Excel.Range range = Sheet.get_Range(excelApp.Cells[1, 1], excelApp.Cells[1, str_Cols.Length]);
                    range.EntireRow.Insert(Excel.XlInsertShiftDirection.xlShiftDown, Missing.Value);
                    int coli = 1;
                    foreach (string str_ColsDi in str_Cols)
                    {
                        Excel.Range range2 = Sheet.get_Range(excelApp.Cells[1, coli], excelApp.Cells[1, coli]);
                        range2.NumberFormatLocal = "@";
                        range2.FormulaR1C1 = str_ColsDi.ToString().Trim();
                        coli++;
                    }
                }
                // Same text conversion as GetExcelFirstName, starting at row 2 so an inserted
                // header row is skipped, but apostrophes are also removed from the displayed text.
                if (RepairColumnsList.Trim() != "")
                {
                    string[] str_Cols = RepairColumnsList.Split(",".ToCharArray());
                    for (int i = 2; i <= Sheet.UsedRange.Rows.Count; i++)
                    {
                        foreach (string str_ColsDi in str_Cols)
                        {
                            Excel.Range range = Sheet.get_Range(str_ColsDi + i.ToString(), Missing.Value);
                            range.NumberFormatLocal = "@";
                            range.FormulaR1C1 = range.Text.ToString().Trim().Replace("'", "");
                        }
                    }
                }

                //另存为excel格式
                System.IO.FileInfo objFile;
                objFile = new System.IO.FileInfo(FilePath);
                // The output path swaps the extension text for .xls, so orders.csv becomes
                // orders.xls in the same folder; an existing file there is deleted first so SaveAs
                // does not stop on an overwrite prompt.
                str_excelFileName = objFile.FullName.Replace(objFile.Extension, ".xls");
                objFile = new System.IO.FileInfo(str_excelFileName);
                if (objFile.Exists == true)
                {
                    objFile.Delete();
                }
                // xlWorkbookNormal selects the .xls workbook format, which the Jet Excel 8.0
                // connection used by the import methods can read.
                WorkBook.SaveAs(str_excelFileName, Excel.XlFileFormat.xlWorkbookNormal
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Excel.XlSaveAsAccessMode.xlNoChange
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value
                                              , Missing.Value);

                FirstName = Sheet.Name;
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                if (WorkBook != null)
                {
                    WorkBook.Close(true, Type.Missing, Type.Missing);
                    WorkBook = null;
                }
                if (excelApp != null)
                {
                    excelApp.Quit();
                    excelApp = null;
                }
                GC.Collect();
            }
            return str_excelFileName;
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="ilstCol">列表</param>
        /// <param name="obj_table">DataTable</param>
        /// <param name="obj_dgv">DataGridView</param>
        public static void setDataGridView(IList<m_keyValue> ilstCol, DataTable obj_table, DataGridView obj_dgv)
        {
            // Each m_keyValue pairs a header caption (key) with a table column name (value); pairs
            // whose column is missing from obj_table are skipped, and the grid shows the rest in
            // list order.
            DataGridView dgv = obj_dgv;
            dgv.Columns.Clear();
            // Existing columns are removed and automatic generation is turned off before binding,
            // so only the listed columns appear even when the DataTable has more.
            dgv.AutoGenerateColumns = false;
            DataGridViewTextBoxColumn dc;
            foreach (m_keyValue objKeyvalue in ilstCol)
            {
                if (!obj_table.Columns.Contains(objKeyvalue.value.ToString()))
                    continue;

                dc = new DataGridViewTextBoxColumn();
                dc.HeaderText = DBConvert.ToString(objKeyvalue.key);
                dc.DataPropertyName = DBConvert.ToString(objKeyvalue.value);
                dc.Name = DBConvert.ToString(objKeyvalue.value);
                dc.Visible = true;
                dgv.Columns.AddRange(new DataGridViewColumn[] { dc });
            }
            // The source is set after the columns exist, so each column binds through its
            // DataPropertyName.
            dgv.DataSource = obj_table;
        }

        /// <summary>
        /// 删除指定类型的文件
        /// </summary>
        /// <param name="DirPath">目录</param>
        /// <param name="ilstExtension">扩展名会扩展名列表</param>
        public static void DeleteFileForExtension(string DirPath, IList<string> ilstExtension)
        {
            // FileInfo.Extension includes the leading dot and keeps the file's case, and Contains
            // on a List<string> or array compares exactly, so the list needs entries such as
            // ".xls" in the same case as the files. Only the top folder is searched, and a missing
            // folder throws.
            DirectoryInfo directory = new DirectoryInfo(DirPath);
            if (!directory.Exists)
            {
                throw new Exception("指定目录不存在!");
            }
            FileInfo[] objFiles = directory.GetFiles();
            foreach (FileInfo objF in objFiles)
            {
                if (objF.Exists && ilstExtension.Contains(objF.Extension))
                {
                    File.Delete(objF.FullName);
                }
            }
        }

        /// <summary>
        /// 延时
        /// </summary>
        /// <param name="delayTime">秒</param>
        /// <returns>bool</returns>
        public static bool Delay(int delayTime)
        {
            // Spins until the whole seconds elapsed reach delayTime, pumping messages each pass so
            // the UI keeps repainting and handling input, which also lets other event handlers run
            // in the middle of the caller. The cast truncates, so 1 waits at least one full
            // second, while 0 or a negative value returns after one pass; the result is always
            // true.
            DateTime now = DateTime.Now;
            int s;
            do
            {
                TimeSpan spand = DateTime.Now - now;
                s = (int)spand.TotalSeconds;
                Application.DoEvents();
            }
            while (s < delayTime);
            return true;
        }

        ///   <summary>
        ///  获取拼音的首字母 
        ///   </summary>
        ///   <param name="chineseStr">中文</param>
        ///   <returns>拼音的首字母</returns>
        public static string GetPY(string chineseStr)
        {
            // Maps each character separately through GetGbkPYToLower and concatenates the results,
            // so the output has one character per input character.
            char[] cs = chineseStr.ToCharArray();
            string pyStr = "";
            foreach (char c in cs)
            {
                pyStr += GetGbkPYToLower(c.ToString());
            }
            return pyStr;
        }

        private static string GetGbkPYToLower(string str)
        {
            // Each test compares the character with a boundary character using string.Compare,
            // which follows the current culture's sort order, and returns the letter of the first
            // range whose boundary the character sorts below. The ranges give the right initial
            // only where that culture orders Chinese characters by pinyin, as the Chinese (PRC)
            // sort does. No range returns i, u or v, and anything sorting before the first
            // boundary or at or after the last comes back unchanged.
            if (string.Compare(str, "吖") < 0) return str;
            if (string.Compare(str, "八") < 0) return "a";
            if (string.Compare(str, "嚓") < 0) return "b";
            if (string.Compare(str, "咑") < 0) return "c";
            if (string.Compare(str, "妸") < 0) return "d";
            if (string.Compare(str, "发") < 0) return "e";
            if (string.Compare(str, "旮") < 0) return "f";
            if (string.Compare(str, "铪") < 0) return "g";
            if (string.Compare(str, "讥") < 0) return "h";
            if (string.Compare(str, "咔") < 0) return "j";
            if (string.Compare(str, "垃") < 0) return "k";
            if (string.Compare(str, "嘸") < 0) return "l";
            if (string.Compare(str, "拏") < 0) return "m";
            if (string.Compare(str, "噢") < 0) return "n";
            if (string.Compare(str, "妑") < 0) return "o";
            if (string.Compare(str, "七") < 0) return "p";
            if (string.Compare(str, "亽") < 0) return "q";
            if (string.Compare(str, "仨") < 0) return "r";
            if (string.Compare(str, "他") < 0) return "s";
            if (string.Compare(str, "哇") < 0) return "t";
            if (string.Compare(str, "夕") < 0) return "w";
            if (string.Compare(str, "丫") < 0) return "x";
            if (string.Compare(str, "帀") < 0) return "y";
            if (string.Compare(str, "咗") < 0) return "z";
            return str;
        }

        private static string GetGbkPYToUpper(string str)
        {
            // Same boundaries and culture dependence as GetGbkPYToLower, returning capital
            // letters.
            if (string.Compare(str, "吖") < 0) return str;
            if (string.Compare(str, "八") < 0) return "A";
            if (string.Compare(str, "嚓") < 0) return "B";
            if (string.Compare(str, "咑") < 0) return "C";
            if (string.Compare(str, "妸") < 0) return "D";
            if (string.Compare(str, "发") < 0) return "E";
            if (string.Compare(str, "旮") < 0) return "F";
            if (string.Compare(str, "铪") < 0) return "G";
            if (string.Compare(str, "讥") < 0) return "H";
            if (string.Compare(str, "咔") < 0) return "J";
            if (string.Compare(str, "垃") < 0) return "K";
            if (string.Compare(str, "嘸") < 0) return "L";
            if (string.Compare(str, "拏") < 0) return "M";
            if (string.Compare(str, "噢") < 0) return "N";
            if (string.Compare(str, "妑") < 0) return "O";
            if (string.Compare(str, "七") < 0) return "P";
            if (string.Compare(str, "亽") < 0) return "Q";
            if (string.Compare(str, "仨") < 0) return "R";
            if (string.Compare(str, "他") < 0) return "S";
            if (string.Compare(str, "哇") < 0) return "T";
            if (string.Compare(str, "夕") < 0) return "W";
            if (string.Compare(str, "丫") < 0) return "X";
            if (string.Compare(str, "帀") < 0) return "Y";
            if (string.Compare(str, "咗") < 0) return "Z";
            return str;
        }

        /// <summary>
        ///  设定创建的加载信息
        /// </summary>
        /// <param name="str_creator">创建人</param>
        /// <param name="createDate">创建日期</param>
        /// <returns>用于页面显示的信息</returns>
        public static string GetcreateInfor(string str_creator, DateTime createDate)
        {
            // The date uses DateTime.ToString with the current culture's general format, so the
            // text changes with the regional settings.
            return string.Format("操作人: {0} 于 {1} 创建.", str_creator, createDate.ToString());
        }

        /// <summary>
        /// 遍历树形结果.
        /// </summary>
        /// <param name="tn">tree node</param>
        /// <param name="nodeList">reference nodeList</param>
        public static void GetNodeList(TreeNode tn, ref IList<TreeNode> nodeList)
        {
            // Pre-order depth-first walk: each node is added before its children, so a root with
            // children A (which holds A1) and B yields root, A, A1, B. The list is appended to,
            // not cleared, and the recursion goes one call deeper per tree level.
            nodeList.Add(tn);
            foreach (TreeNode tni in tn.Nodes)
            {
                GetNodeList(tni, ref nodeList);
            }
        }

        /// <summary>
        /// 通过选中的节点名称得到节点的编码.
        /// </summary>
        /// <param name="nodeList">所有选中的节点.</param>
        /// <returns>节点的编码(逗号分开)</returns>
        public static string GetNodeId(IList<TreeNode> nodeList)
        {
            // Starts with "0" so the result is never empty; nodes named 12 and 15 give "0,12,15",
            // and an empty list gives "0". Names are appended as they are, in list order.
            StringBuilder sb = new StringBuilder();
            sb.Append("0");
            foreach (TreeNode tn in nodeList)
            {
                sb.Append("," + tn.Name);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 检验货品编码是否正确.
        /// </summary>
        /// <param name="txt_OuterCode">外箱条码</param>
        /// <param name="txt_innerCode">内箱条码</param>
        /// <returns>true，false</returns>
        public static bool CheckBarCode(TextBox txt_OuterCode, TextBox txt_innerCode)
        {
            // Both codes are trimmed. The outer code needs at least three characters with 0 as the
            // third, the inner code the same with 1 as the third, and both must share their first
            // two characters: "AB0123" with "AB1456" passes, while "AB0123" with "AC1456" fails.
            // The first failing box gets focus, and for a bad length or third character its text
            // is selected; a prefix mismatch returns false without moving focus.
            if (txt_OuterCode.Text.Trim() == "")
            {
                txt_OuterCode.Focus();
                return false;
            }
            if (txt_OuterCode.Text.Trim().Length < 3)
            {
                txt_OuterCode.Focus();
                txt_OuterCode.SelectAll();
                return false;
            }
            // The length check comes first so Substring(2, 1) always has a character to read.
            if (txt_OuterCode.Text.Trim().Substring(2, 1) != "0")
            {
                txt_OuterCode.Focus();
                txt_OuterCode.SelectAll();
                return false;
            }
            if (txt_innerCode.Text.Trim() == "")
            {
                txt_innerCode.Focus();
                return false;
            }
            if (txt_innerCode.Text.Trim().Length < 3)
            {
                txt_innerCode.Focus();
                txt_innerCode.SelectAll();
                return false;
            }
            if (txt_innerCode.Text.Trim().Substring(2, 1) != "1")
            {
                txt_innerCode.Focus();
                txt_innerCode.SelectAll();
                return false;
            }
            // The first two characters tie the inner code to the same goods as the outer one; both
            // codes are known to be at least three long here.
            if (txt_OuterCode.Text.Trim().Substring(0, 2) != txt_innerCode.Text.Trim().Substring(0, 2))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获得货品编码
        /// </summary>
        /// <param name="txt_OuterCode">外箱条码</param>
        /// <param name="txt_innerCode">内箱条码</param>
        /// <returns>货品编码</returns>
        public static string GetGoodsCode(TextBox txt_OuterCode, TextBox txt_innerCode)
        {
            // The goods code is the two-character prefix both codes share; an invalid pair gives
            // an empty string after CheckBarCode has moved focus to the offending box.
            if (CheckBarCode(txt_OuterCode, txt_innerCode))
            {
                return txt_OuterCode.Text.Trim().Substring(0, 2);
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 获得货品编码
        /// </summary>
        /// <param name="str_OuterCode">外箱条码</param>
        /// <param name="str_innerCode">内箱条码</param>
        /// <returns>货品编码</returns>
        public static string GetGoodsCode(string str_OuterCode, string str_innerCode)
        {
            // Wraps the strings in new, unparented TextBoxes only so CheckBarCode can be reused;
            // focus and selection calls on them have no visible effect.
            System.Windows.Forms.TextBox txt_OuterCode = new TextBox();
            System.Windows.Forms.TextBox txt_innerCode = new TextBox();
            txt_OuterCode.Text = str_OuterCode;
            txt_innerCode.Text = str_innerCode;
            if (CheckBarCode(txt_OuterCode, txt_innerCode))
            {
                return txt_OuterCode.Text.Trim().Substring(0, 2);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 得到两个日期的天数
        /// </summary>
        /// <param name="DateTime1">date 1</param>
        /// <param name="DateTime2">date 2</param>
        /// <returns></returns>
        private string DateDiff(DateTime DateTime1, DateTime DateTime2)
        {
            string dateDiff = null;
            // Ticks become TimeSpans, and Duration makes the difference non-negative, so argument
            // order does not matter.
            TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
            TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
            TimeSpan ts = ts1.Subtract(ts2).Duration();
            dateDiff = ts.Days.ToString() + "天"
            + ts.Hours.ToString() + "小时"
            + ts.Minutes.ToString() + "分钟"
            + ts.Seconds.ToString() + "秒";

            // The returned text is the whole-day difference divided by 365: 730 days gives "2" and
            // 200 days about "0.5479452".
            float ldchazhi = ts.Days / 365f;

            string do_str_content = ldchazhi.ToString();
            return do_str_content;
        }


        /// <summary>
        /// 得到货位参数
        /// </summary>
        /// <returns>货位参数(如果输入了该参数则取最后一级，否则弹出窗口选取，可能返回null)</returns>
        public static m_para GetSelectLab(string str_paraType)
        {
            // Shows the selection dialog modally for the given parameter type; any result other
            // than OK, including closing the window, returns null, so callers must check.
            cmn_forms.frmSelectLab f = new cmn_forms.frmSelectLab(str_paraType);
            if (f.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            return f.objm_selectLab;
        }
        /// <summary>
        /// 根据每页记录数和总记录数，计算总页数
        /// </summary>
        /// <param name="_RecordCount">总记录数</param>
        /// <param name="_pageSize">每页记录数</param>
        /// <returns>总页数</returns>
        public static int getPagesCount(int _RecordCount, int _pageSize)
        {
            // Integer division rounded up: 45 records at 10 per page give 4 with remainder 5,
            // hence 5 pages; 40 give exactly 4 and 0 records give 0. A page size of 0 throws
            // DivideByZeroException.
            int result = _RecordCount / _pageSize;
            int remain = _RecordCount % _pageSize;
            if (remain > 0)
            {
                result++;
            }
            return result;
        }

        /// <summary>
        /// 取出日期所在yy年的第几周
        /// </summary>
        /// <param name="TheDate">日期，格式如 2006-1-23</param>
        public static int GetWeekOfYear(DateTime TheDate)
        {
            DateTime dd = TheDate;
            // DayOfWeek counts Sunday as 0, and first becomes the day of the year of the first
            // Sunday: 1 when the year starts on a Sunday, otherwise 8 minus the weekday number, so
            // 7 when it starts on a Monday. The year's first day is built by parsing text, which
            // relies on the current culture accepting a year-month-day string.
            int weekDayOfFirst = Convert.ToInt32(DateTime.Parse(dd.Year + "-1-1").DayOfWeek);
            int first = weekDayOfFirst == 0 ? 1 : 7 - weekDayOfFirst + 1;
            int dayofyear = dd.DayOfYear;
            // Days up to and including the first Sunday are week 1, and each later Monday starts a
            // new week: when the year starts on a Monday, days 1 to 7 give week 1 because the
            // ceiling of a value between -6/7 and 0 is 0, and day 8 gives week 2. When the year
            // starts on a Sunday, that day alone is week 1.
            int weekOfYear = Convert.ToInt32(Math.Ceiling((double)(dayofyear - first) / 7)) + 1;
            return weekOfYear;
        }

        /// <summary>
        /// 获得Excel.all interface
        /// </summary>
        /// <returns>m_dbresult</returns>
        public static m_dbresult GetExcelContentOfInvokeMember()
        {
            object oApp = null;
            object oBooks = null;
            object oBook = null;
            object oSheets = null;
            object oSheet = null;
            string str_filePath = "";
            // Binds late through the registered Excel.Application ProgID, so no interop assembly
            // is needed; a missing registration gives a null type and the exception below.
            Type objExcelType = Type.GetTypeFromProgID("Excel.Application");
            if (objExcelType == null)
            {
                throw new Exception("没有安装Microsoft Office Excel");
            }
            oApp = Activator.CreateInstance(objExcelType);
            if (oApp == null)
            {
                throw new Exception("没有安装Microsoft Office Excel");
            }
            // The user picks the source file; cancelling throws before any workbook is opened.
            string str_FileName = GetOpenFilePath();

            if (str_FileName.Trim() == "")
            {
                throw new Exception("请选择Excel数据源!");
            }
            // The copy goes to the datPrint folder, which must exist, under a name built from the
            // current time to the second.
            str_filePath = Application.StartupPath + @"\datPrint\ImportOrder_" + System.DateTime.Now.ToString("yyyyMMddmmHHss") + ".txt";
            oBooks = oApp.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, oApp, null);
            // Each InvokeMember call reads a property or calls a method by name on the late-bound
            // object; Open receives only the file name, so its other parameters take Excel's
            // defaults.
            oBook = oBooks.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, oBooks, new object[] { str_FileName });
            oSheets = oBook.GetType().InvokeMember("Worksheets", BindingFlags.GetProperty, null, oBook, null);
            oSheet = oSheets.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, oSheets, new object[] { 1 });
            // Alerts are off before SaveAs so an existing target does not raise a prompt; the
            // format is passed as a numeric code, and the saved file is read back as tab-separated
            // rows below.
            oApp.GetType().InvokeMember("DisplayAlerts", BindingFlags.SetProperty, null, oApp, new object[] { false });
            oBook.GetType().InvokeMember("SaveAs", BindingFlags.InvokeMethod, null, oBook, new object[] { str_filePath, -4158, false });
            oApp.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, oApp, null);

            // Each COM reference is released explicitly after Quit, and GC.Collect then clears the
            // runtime wrappers.
            Marshal.ReleaseComObject(oApp);
            Marshal.ReleaseComObject(oBooks);
            Marshal.ReleaseComObject(oBook);
            Marshal.ReleaseComObject(oSheets);
            Marshal.ReleaseComObject(oSheet);
            oApp = null;
            oBooks = null;
            oBook = null;
            oSheets = null;
            oSheet = null;
            GC.Collect();
            StringBuilder sb = new StringBuilder();
            // CsvFileReader.fgfh is static, so setting it to tab here changes the separator for
            // every later CsvFileReader in the process, not only this one; it is set after the
            // reader is created and before the first ReadRow.
            using (CsvFileReader csvreader = new CsvFileReader(str_filePath))
            {
                CsvFileReader.fgfh = '\t';
                CsvRow row = new CsvRow();
                while (csvreader.ReadRow(row))
                {
                    // Tabs inside a field are removed, each field is followed by a tab and each
                    // row by CRLF, so a row with fields a and b becomes "a\tb\t\r\n" with a
                    // trailing tab.
                    foreach (string s in row)
                    {
                        sb.Append(s.Replace("\t", "") + "\t");
                    }
                    sb.Append("\r\n");
                }
            }
            // The result carries the rebuilt text and the path the user chose; the text copy stays
            // in datPrint.
            return new m_dbresult(true, sb.ToString(), str_FileName, false);
        }





        /// <summary>
        /// 获得Excel.
        /// </summary>
        /// <returns>m_dbresult</returns>
        public static m_dbresult GetExcelSaveAs(string str_FileName)
        {
            Excel.Application oApp = null;
            Excel.Worksheet oSheet;
            Excel.Workbook oBook = null;
            string str_filePath = "";
            string str_FileName1 = str_FileName;
            // A blank file name throws before Excel is started.
            if (str_FileName1.Trim() == "")
            {
                throw new Exception("请选择Excel数据源!");
            }
            // The copy goes to datPrint under a name from the current time to the second, saved
            // with the numeric format code passed to SaveAs; its path is returned and the source
            // file is not changed.
            str_filePath = Application.StartupPath + @"\datPrint\ImportOrder_" + System.DateTime.Now.ToString("yyyyMMddmmHHss") + ".xls";
            oApp = new Excel.ApplicationClass();
            oBook = oApp.Workbooks.Open(str_FileName1, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            oSheet = (Excel.Worksheet)oBook.Sheets[1];
            // With alerts off, Excel takes the default response to any prompt SaveAs raises
            // instead of waiting for the user.
            oApp.DisplayAlerts = false;
            oBook.SaveAs(str_filePath, 56, Missing.Value, Missing.Value, Missing.Value, Missing.Value, (Excel.XlSaveAsAccessMode)0, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            if (oBook != null)
            {
                // After SaveAs the workbook refers to the copy, so closing with save writes to the
                // copy, not to the source.
                oBook.Close(true, Type.Missing, Type.Missing);
                oBook = null;
            }
            if (oApp != null)
            {
                oApp.Quit();
                oApp = null;
            }
            GC.Collect();

            return new m_dbresult(true, (object)str_filePath);
        }

        /// <summary>
        /// 获得Excel.
        /// </summary>
        /// <returns>m_dbresult</returns>
        public static m_dbresult GetExcelContent()
        {
            Excel.Application oApp = null;
            Excel.Worksheet oSheet;
            Excel.Workbook oBook = null;
            string str_filePath = "";
            // Typed-interop counterpart of GetExcelContentOfInvokeMember: the user picks a
            // workbook, it is saved as text in datPrint and the text is rebuilt row by row with
            // tabs.
            string str_FileName = GetOpenFilePath();
            if (str_FileName.Trim() == "")
            {
                throw new Exception("请选择Excel数据源!");
            }
            str_filePath = Application.StartupPath + @"\datPrint\ImportOrder_" + System.DateTime.Now.ToString("yyyyMMddmmHHss") + ".txt";
            oApp = new Excel.ApplicationClass();
            oBook = oApp.Workbooks.Open(str_FileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            oSheet = (Excel.Worksheet)oBook.Sheets[1];
            oApp.DisplayAlerts = false;
            // xlTextMSDOS writes the active sheet as tab-separated text lines.
            oBook.SaveAs(str_filePath, Excel.XlFileFormat.xlTextMSDOS, Missing.Value, Missing.Value, Missing.Value, Missing.Value, (Excel.XlSaveAsAccessMode)0, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            if (oBook != null)
            {
                oBook.Close(true, Type.Missing, Type.Missing);
                oBook = null;
            }
            if (oApp != null)
            {
                oApp.Quit();
                oApp = null;
            }
            GC.Collect();

            //剔除txt中的回车符
            string str_txt = File.ReadAllText(str_filePath, Encoding.Default);
            // Every LF is removed, so CRLF row ends become a lone CR and line breaks typed inside
            // cells vanish from the text; the file is written back with the same default encoding
            // it was read with.
            str_txt = str_txt.Replace("\n", "");
            File.WriteAllText(str_filePath, str_txt, Encoding.Default);

            StringBuilder sb = new StringBuilder();
            using (CsvFileReader csvreader = new CsvFileReader(str_filePath))
            {
                // Same static tab separator and row rebuilding as in
                // GetExcelContentOfInvokeMember.
                CsvFileReader.fgfh = '\t';
                CsvRow row = new CsvRow();
                while (csvreader.ReadRow(row))
                {
                    foreach (string s in row)
                    {
                        sb.Append(s.Replace("\t", "") + "\t");
                    }
                    sb.Append("\r\n");
                }
            }

            return new m_dbresult(true, sb.ToString(), str_FileName, false);
        }

        /// <summary>
        /// 设置内部随行单ref=500
        /// </summary>
        /// <param name="dt">dt</param>
        /// <param name="str_PKColName">str_PKColName</param>
        public static void setRowsContentFlg(ref DataTable dt, string str_PKColName)
        {
            // Null or empty tables are left as they are. The table needs groupHead, importDate and
            // importGuid columns besides str_PKColName, or the assignments throw.
            if (dt == null || dt.Rows.Count < 1)
            {
                return;
            }
            IList<string> ilst = new List<string>();
            string importGuid = "";
            foreach (DataRow dr in dt.Rows)
            {
                // The first row with each key value gets groupHead 1 and a new GUID; later rows
                // with a key already seen get groupHead 0 and the most recently created GUID, so
                // rows need equal keys next to each other to share their group's GUID. Keys A, A,
                // B, A give GUIDs gA, gA, gB, gB.
                if (!(ilst.Contains(DBConvert.ToString(dr[str_PKColName]))))
                {

                    ilst.Add(DBConvert.ToString(dr[str_PKColName]));
                    dr["groupHead"] = 1;
                    // Head and follower rows alike get importDate from
                    // DBConvert.ToDateTimeByFormat applied to the current time with the yyyy-MM-dd
                    // format.
                    dr["importDate"] = DBConvert.ToDateTimeByFormat(System.DateTime.Now, "yyyy-MM-dd");
                    importGuid = System.Guid.NewGuid().ToString();
                    dr["importGuid"] = importGuid;
                }
                else
                {
                    dr["groupHead"] = 0;
                    dr["importDate"] = DBConvert.ToDateTimeByFormat(System.DateTime.Now, "yyyy-MM-dd");
                    dr["importGuid"] = importGuid;
                }
            }
        }

        /// <summary>
        /// 设置datatable的相同内容.
        /// </summary>
        /// <param name="dt">dt</param>
        /// <param name="str_PKColName">排序字段</param>
        /// <param name="str_FillCols">需要填充的列</param>
        public static void setRowsContent(ref DataTable dt, string str_PKColName, string str_FillCols)
        {
            if (dt == null || dt.Rows.Count < 1)
            {
                return;
            }
            // Here a row starts a group when its key is non-empty, and each following row with an
            // empty key copies the columns named in str_FillCols, separated by semicolons, from
            // that head row: keys P1, "", "", P2, "" give rows 2 and 3 the values of P1 and row 5
            // those of P2. Rows before the first non-empty key have no head and are left as they
            // are.
            DataRow dr_Pre = null;
            foreach (DataRow dr in dt.Rows)
            {
                if (DBConvert.ToString(dr[str_PKColName]) != "")
                {
                    dr["groupHead"] = 1;
                    dr["importDate"] = DBConvert.ToDateTimeByFormat(System.DateTime.Now, "yyyy-MM-dd");
                    dr["importGuid"] = System.Guid.NewGuid().ToString();
                    dr_Pre = dr;
                }
                // Head rows also pass through setRowContent, which copies nothing when the key is
                // filled.
                setRowContent(dr, str_PKColName, dr_Pre, str_FillCols);
            }
        }

        /// <summary>
        /// 设置datarow的相同内容
        /// </summary>
        /// <param name="dr">dr</param>
        /// <param name="str_PKColName">排序字段</param>
        /// <param name="dr_Pre">前一个dr</param>
        /// <param name="str_FillCols">需要填充的列</param>
        private static void setRowContent(DataRow dr, string str_PKColName, DataRow dr_Pre, string str_FillCols)
        {
            // Without a current row or a head row nothing is copied.
            if (dr == null || dr_Pre == null)
            {
                return;
            }
            // Values are copied by column name, so each name in str_FillCols must exist in the
            // table, and the copy overwrites whatever the row already held in those columns.
            string[] ss = str_FillCols.Split(";".ToCharArray());
            if (ss.Length > 0 && DBConvert.ToString(dr[str_PKColName]) == "")
            {
                foreach (string s in ss)
                {
                    dr[s] = dr_Pre[s];
                }
            }
        }

        /// <summary>
        /// 把一切数据可能更新绑定的参数，都更新。
        /// Excel使用的ADO.NET,使用 OleDb.
        /// </summary>
        /// <param name="ws">Excel.Worksheet</param>
        /// <param name="str_pageHeadBind">绑定的参数</param>
        /// <param name="int_row">启用的起始行</param>
        /// <param name="drh">head dr</param>
        public static void setPageHeadFooter(Excel.Worksheet ws, string str_pageHeadBind, int int_row, DataRow drh)
        {
            // str_pageHeadBind is a list of cell:value entries separated by |, where each cell is
            // a column letter, %, and a row offset, as in "B%2:orderNo|F%0:Total". With int_row
            // 10, B12 gets the orderNo field of drh and F10 gets the literal text Total when drh's
            // table has no column of that name. A blank binding does nothing.
            if (str_pageHeadBind.Trim() == "") return;
            string str_content = str_pageHeadBind;
            StringBuilder sb = new StringBuilder();
            StringBuilder sb_Col = new StringBuilder();
            // Keys and values are collected into two |-joined strings and split again, giving
            // parallel arrays in entry order. Split(':')[1] keeps only the text up to a second
            // colon, and an entry without a colon throws IndexOutOfRangeException.
            foreach (string s in str_content.Split('|'))
            {
                if (sb.ToString() != "") sb.Append("|");
                if (sb_Col.ToString() != "") sb_Col.Append("|");
                sb.Append(s.Split(':')[0]);
                sb_Col.Append(s.Split(':')[1]);
            }
            string[] str_key = sb.ToString().Split('|');
            string[] str_value = sb_Col.ToString().Split('|');
            string[] str_dsi;
            Excel.Range range;
            for (int i = 0; i < str_key.Length; i++)
            {
                str_dsi = str_key[i].Split('%');
                // The target row is int_row plus the offset after %, converted with
                // DBConvert.ToInt32 and added as a number before being joined to the column
                // letter.
                range = ws.get_Range(str_dsi[0] + (int_row + DBConvert.ToInt32(str_dsi[1])), Missing.Value);
                // A value that names a column of drh's table is looked up in drh; anything else is
                // written as literal text, so a literal that happens to match a column name is
                // replaced by that column's value.
                if (drh.Table.Columns.Contains(str_value[i]))
                {
                    range.Value2 = DBConvert.ToString(drh[str_value[i]]);
                }
                else //认为str_value是直接赋值
                {
                    range.Value2 = DBConvert.ToString(str_value[i]);
                }
            }
        }

        /// <summary>
        /// 把一切数据可能更新绑定的参数，都更新。
        /// Excel使用的EXCEL,使用Excel.Interop.
        /// </summary>
        /// <param name="ws">ExcelI.Worksheet</param>
        /// <param name="str_pageHeadBind">绑定的参数</param>
        /// <param name="int_row">启用的起始行</param>
        /// <param name="drh">DataRow</param>
        public static void setPageHeadFooter(ExcelI.Worksheet ws, string str_pageHeadBind, int int_row, DataRow drh)
        {
            // Same binding format and parsing as the overload for Microsoft interop worksheets;
            // only the cell lookup differs.
            if (str_pageHeadBind.Trim() == "") return;
            string str_content = str_pageHeadBind;
            StringBuilder sb = new StringBuilder();
            StringBuilder sb_Col = new StringBuilder();
            foreach (string s in str_content.Split('|'))
            {
                if (sb.ToString() != "") sb.Append("|");
                if (sb_Col.ToString() != "") sb_Col.Append("|");
                sb.Append(s.Split(':')[0]);
                sb_Col.Append(s.Split(':')[1]);
            }
            string[] str_key = sb.ToString().Split('|');
            string[] str_value = sb_Col.ToString().Split('|');
            string[] str_dsi;
            ExcelI.Range range;
            for (int i = 0; i < str_key.Length; i++)
            {
                str_dsi = str_key[i].Split('%');
                // The address string, such as B12, goes to the ExcelI worksheet indexer instead of
                // get_Range.
                range = ws[str_dsi[0] + (int_row + DBConvert.ToInt32(str_dsi[1]))];
                if (drh.Table.Columns.Contains(str_value[i]))
                {
                    range.Value2 = DBConvert.ToString(drh[str_value[i]]);
                }
                else //认为str_value是直接赋值
                {
                    range.Value2 = DBConvert.ToString(str_value[i]);
                }
            }
        }

        /// <summary>
        ///把一切数据可能更新绑定的参数，都更新。
        /// Excel使用的EXCEL,使用Excel.Interop.
        /// </summary>
        /// <param name="ws">Excel.WorkSheet</param>
        /// <param name="str_reportFooterBind">绑定的参数</param>
        /// <param name="int_row">启用的起始行</param>
        /// <param name="drh">DataRow</param>
        public static void setReportFooter(ExcelI.Worksheet ws, string str_reportFooterBind, int int_row, DataRow drh)
        {
            // Same cell:value binding rules as setPageHeadFooter, applied to the report footer
            // binding: "C%1:amount" with int_row 40 writes the amount field of drh into C41.
            if (str_reportFooterBind.Trim() == "") return;
            string str_content = str_reportFooterBind;
            StringBuilder sb = new StringBuilder();
            StringBuilder sb_Col = new StringBuilder();
            foreach (string s in str_content.Split('|'))
            {
                if (sb.ToString() != "") sb.Append("|");
                if (sb_Col.ToString() != "") sb_Col.Append("|");
                sb.Append(s.Split(':')[0]);
                sb_Col.Append(s.Split(':')[1]);
            }
            string[] str_key = sb.ToString().Split('|');
            string[] str_value = sb_Col.ToString().Split('|');
            string[] str_dsi;
            ExcelI.Range range;
            for (int i = 0; i < str_key.Length; i++)
            {
                str_dsi = str_key[i].Split('%');
                range = ws[str_dsi[0] + (int_row + DBConvert.ToInt32(str_dsi[1]))];
                if (drh.Table.Columns.Contains(str_value[i]))
                {
                    range.Value2 = DBConvert.ToString(drh[str_value[i]]);
                }
                else //认为str_value是直接赋值
                {
                    range.Value2 = DBConvert.ToString(str_value[i]);
                }
            }
        }

        /// <summary>
        /// 把一切数据可能更新绑定的参数，都更新。
        /// Excel使用的EXCEL,使用Excel.Interop.
        /// </summary>
        /// <param name="ws">Excel.WorkSheet</param>
        /// <param name="str_reportFooterBind">绑定的参数</param>
        /// <param name="int_row">启用的起始行</param>
        /// <param name="drh">DataRow</param>
        public static void setReportFooter(Excel.Worksheet ws, string str_reportFooterBind, int int_row, DataRow drh)
        {
            // Microsoft interop counterpart of the ExcelI overload above, resolving each address
            // with get_Range.
            if (str_reportFooterBind.Trim() == "") return;
            string str_content = str_reportFooterBind;
            StringBuilder sb = new StringBuilder();
            StringBuilder sb_Col = new StringBuilder();
            foreach (string s in str_content.Split('|'))
            {
                if (sb.ToString() != "") sb.Append("|");
                if (sb_Col.ToString() != "") sb_Col.Append("|");
                sb.Append(s.Split(':')[0]);
                sb_Col.Append(s.Split(':')[1]);
            }
            string[] str_key = sb.ToString().Split('|');
            string[] str_value = sb_Col.ToString().Split('|');
            string[] str_dsi;
            Excel.Range range;
            for (int i = 0; i < str_key.Length; i++)
            {
                str_dsi = str_key[i].Split('%');
                range = ws.get_Range(str_dsi[0] + (int_row + DBConvert.ToInt32(str_dsi[1])), Missing.Value);
                if (drh.Table.Columns.Contains(str_value[i]))
                {
                    range.Value2 = DBConvert.ToString(drh[str_value[i]]);
                }
                else //认为str_value是直接赋值
                {
                    range.Value2 = DBConvert.ToString(str_value[i]);
                }
            }
        }

        /// <summary>
        /// 使用 Excel.Interop. 方法插入图片
        /// Excel使用的EXCEL,使用Excel.Interop.
        /// </summary>
        /// <param name="rng">range:插入的地址</param>
        /// <param name="sheet">WorkSheet</param>
        /// <param name="PicturePath">绑定的参数</param>
        /// <param name="int_fixLeft">启用的起始行</param>
        /// <param name="int_fixTop">启用的起始行</param>
        /// <param name="int_width">启用的起始行</param>
        /// <param name="int_height">启用的起始行</param>
        public static void InsertPictureI(ExcelI.Range rng, ExcelI.Worksheet sheet, string PicturePath, int int_fixLeft, int int_fixTop, int int_width, int int_height)
        {
            // The sheet is activated and the range selected before the try, so failures there
            // reach the caller, while failures inside only show a message box.
            sheet.Activate();
            rng.Select();
            try
            {
                //使用余数据的大小生成图片
                float fLeft = System.Convert.ToSingle(rng.Left) + System.Convert.ToSingle(int_fixLeft);
                // The picture sits at the range's top-left corner in points plus the fixed
                // offsets: a range at Left 48 and Top 30 with offsets 5 and 5 puts it at 53, 35.
                // Width and height default to the range's own size and change only for positive
                // overrides, so 0 or a negative value keeps the range size.
                float fTop = System.Convert.ToSingle(rng.Top) + System.Convert.ToSingle(int_fixTop);
                float fWidth = System.Convert.ToSingle(rng.Width);
                float fHeight = System.Convert.ToSingle(rng.Height);
                if (int_width > 0)
                {
                    fWidth = System.Convert.ToSingle(int_width);
                }
                if (int_height > 0)
                {
                    fHeight = System.Convert.ToSingle(int_height);
                }
                sheet.AddPicture(PicturePath, fLeft, fTop, fWidth, fHeight);
            }
            catch (Exception e)
            {
                MessageBox.Show("错误：" + e.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// 使用 Excel.Interop. 方法插入图片
        /// Excel使用的EXCEL,使用Excel.Interop.
        /// </summary>
        /// <param name="rng">range:插入的地址</param>
        /// <param name="sheet">WorkSheet</param>
        /// <param name="PicturePath">绑定的参数</param>
        /// <param name="int_fixLeft">启用的起始行</param>
        /// <param name="int_fixTop">启用的起始行</param>
        /// <param name="int_width">启用的起始行</param>
        /// <param name="int_height">启用的起始行</param>
        public static void InsertPicture(Excel.Range rng, Excel.Worksheet sheet, string PicturePath, int int_fixLeft, int int_fixTop, int int_width, int int_height)
        {
            // Same placement rules as InsertPictureI, for a Microsoft interop worksheet.
            sheet.Activate();
            rng.Select();
            try
            {
                //使用余数据的大小生成图片
                float fLeft = System.Convert.ToSingle(rng.Left) + System.Convert.ToSingle(int_fixLeft);
                float fTop = System.Convert.ToSingle(rng.Top) + System.Convert.ToSingle(int_fixTop);
                float fWidth = System.Convert.ToSingle(rng.Width);
                float fHeight = System.Convert.ToSingle(rng.Height);
                if (int_width > 0)
                {
                    fWidth = System.Convert.ToSingle(int_width);
                }
                if (int_height > 0)
                {
                    fHeight = System.Convert.ToSingle(int_height);
                }
                // LinkToFile is false and SaveWithDocument true, so the workbook stores its own
                // copy of the image and does not need the file at PicturePath once saved.
                sheet.Shapes.AddPicture(PicturePath, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, fLeft, fTop, fWidth, fHeight);
            }
            catch (Exception e)
            {
                MessageBox.Show("错误：" + e.Message);
            }
            finally
            {
            }
        }
    }
}
