/*
 * Prints labels by launching an external label program once for each request. For each
 * m_printPara, PrintLable checks that the template exists under the startup folder and that any
 * named printer is installed. GnerateToCSV then writes the rows to a tab-separated data file, and
 * PrintLable starts the program with the template, printer and data file on its command line.
 * Before writing, GnerateToCSV deletes data files from earlier days, using isDate to screen the
 * file-name prefixes. Items are handled in order, and the first failure returns at once, after the
 * processes for earlier items have already started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Diagnostics;


using Selnovia.Model.common;

using Selnovia.Common;

namespace Selnovia.Forms.cmn_fun
{
    public class CommonBartendPrint
    {

        public CommonBartendPrint()
        {
            
        }

        /// <summary>
        /// Success means every process was started. The method does not wait for the processes to
        /// finish, read their redirected output or check their exit codes.
        /// </summary>
        public m_dbresult PrintLable(IList<m_printPara> ilstPrintPara)
        {
            m_dbresult dbr = new m_dbresult();

            string filePath;
            string printName;
            bool IsPrintName=false;

            string system_arg;
            string arg_template, arg_printer, arg_dat, arg_action;

            m_dbresult mdb;
            
            foreach (m_printPara mStr in ilstPrintPara)
            {
                filePath = Application.StartupPath + @"\lab\" + mStr.labName + ".btw";
                if (!File.Exists(filePath))
                {
                    return new m_dbresult(false, (object)(mStr.labName + ": 标签模板未找到!"));
                }

                // A blank printer name skips the installed-printer check, and /PRN is then passed
                // with an empty name.
                if (mStr.selectPrintName.Trim()!="")
                {
                    //确定打印名是否存在
                    IsPrintName = false;
                    // The match is exact and case-sensitive; only the requested name is trimmed
                    // before it is compared with each installed printer name.
                    foreach (string s_2 in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                    {
                        if (mStr.selectPrintName.Trim() == s_2)
                        {
                            IsPrintName = true; break;
                        }
                    }
                    if (!IsPrintName)
                        return new m_dbresult(false, (object)("打印机名[ " + mStr.selectPrintName.Trim() + " ]未找到!"));
                }

                system_arg = Application.StartupPath + @"\btPrint\bartender.exe";

                arg_template = " /F=\"" + filePath + "\"";
                arg_printer = " /PRN=\"" + mStr.selectPrintName.Trim() + "\""; ;

                //写入文件
                mdb = GnerateToCSV(mStr.objDataTable, mStr.objList);

                if (!mdb.IsSuccess)
                {
                    return new m_dbresult(false, (object)"无打印数据!");
                }

                // ResultValue holds the data file path only when IsSuccess was true, which the
                // check above has already ensured.
                arg_dat = " /D=\"" + DBConvert.ToString(mdb.ResultValue) + "\"";

                arg_action = arg_template + arg_printer + arg_dat + " /P /X";

                Process btExe = new Process();
                btExe.StartInfo.UseShellExecute = false;    //是否使用操作系统shell启动
                btExe.StartInfo.RedirectStandardOutput = true; //接受来自调用程序的输出信息
                btExe.StartInfo.CreateNoWindow = false;     //显示程序窗口
                btExe.StartInfo.FileName = system_arg;   //令外部程序命名
                btExe.StartInfo.Arguments = arg_action;  //完整

                btExe.Start();
            }

            return new m_dbresult(true, (object)"标签打印完成!");
        }
        
        /// <summary>
        /// Accepts null, a list (turned into a table by CommonFun.ToDataTable) or a DataTable; null
        /// or zero rows set dataNull. It returns success with the file path only when there are
        /// rows. Otherwise a header-only file is still written, and failure is returned with an
        /// empty string.
        /// </summary>
        private m_dbresult GnerateToCSV(object obj_Data, IList<m_keyValue> export_col)
        {
            bool dataNull = false;
            DataTable m_dt=null;
            if (obj_Data == null)
            {
                dataNull = true;
            }
            else if (obj_Data is System.Collections.IList)
            {
                System.Collections.IList l = obj_Data as System.Collections.IList;
                if (l.Count < 1)
                    dataNull = true;
                else
                    m_dt = CommonFun.ToDataTable((System.Collections.IList)obj_Data);
            }
            else if (obj_Data is System.Data.DataTable)
            {
                if (((System.Data.DataTable)(obj_Data)).Rows.Count < 1)
                    dataNull = true;
                else
                    m_dt = (System.Data.DataTable)(obj_Data);
            }


            // The first ten characters of the "yyyy-MM-dd HH:mm:ss" text are the date part, and a
            // new GUID follows. Two calls on the same day therefore get different names, and the
            // cleanup below can read the date back from the name.
            string filenameDat = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Substring(0,10)+System.Guid.NewGuid().ToString() + ".dat";


            string svPath = System.Windows.Forms.Application.StartupPath + @"\datPrint\";
            //删除 昨日缓存 csv   
            string fileName = svPath + filenameDat;
            DirectoryInfo info = new DirectoryInfo(svPath);
            string tempStr = "";
            foreach (FileInfo file in info.GetFiles())
            {
                // A file is removed when its ten-character prefix parses as a date at or before
                // this moment one day ago. The prefix parses to midnight, so a file named for a
                // day is deleted from the next midnight on, and today's files stay.
                if (file.Extension.ToString() == ".dat" && file.Exists && file.Name.Length > 10)
                {
                    tempStr = file.Name.Substring(0, 10);
                    if(isDate(tempStr))
                    if (DBConvert.ToDateTime(tempStr) <= System.DateTime.Now.AddDays(-1))
                    {
                        file.Delete();
                    }
                }
            }

            // Written as UTF-16 through Encoding.Unicode. The header row holds each export
            // column's value, and each data row looks up every column by its key. Both are
            // tab-separated, with the final tab cut off.
            StreamWriter sw = new StreamWriter(fileName,false,System.Text.Encoding.Unicode);

            StringBuilder title = new StringBuilder();
            m_keyValue mKK;
            foreach (m_keyValue mk in export_col)
            {
                mKK = mk;
                title.Append(DBConvert.ToString(mKK.value) + "\t");
            }
            sw.WriteLine(title.ToString().Substring(0, title.ToString().Length - 1));

            if (!dataNull)
            {
                foreach (DataRow dr in m_dt.Rows)
                {
                    StringBuilder content = new StringBuilder();
                    foreach (m_keyValue mk in export_col)
                    {
                        mKK = mk;
                        content.Append(dr[mKK.key.ToString()].ToString() + "\t");
                    }
                    sw.WriteLine(content.ToString().Substring(0, content.ToString().Length - 1));
                }
                sw.Close();
                return new m_dbresult(true, (object)fileName);
            }
            else
            {
                sw.Close();
                return new m_dbresult(false, (object)"");
            }
        }

        /// <summary>
        /// Uses DateTime.Parse with the current culture, so which prefixes count as dates follows
        /// the machine's date settings. Any parse failure yields false.
        /// </summary>
        private bool isDate(string _date)
        { 
            try
            {
                System.DateTime t = System.DateTime.Parse(_date);
                return true;
            }
            catch
            { 
                return false; 
            }
        }
    }
}
