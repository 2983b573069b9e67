/*
 * Prints label templates through LabelManager2 automation, loading each one from the lab folder
 * under the application startup directory. The two public entry points wrap private workers in
 * try/catch, so an exception comes back as a failed m_dbresult carrying its message. The
 * variable-length path is for templates that hold several rows per page. It pads the table to
 * whole pages, writes each row's columns into variables whose names get the in-page row number
 * from GetFixLabItemName, and prints each time a page fills. The fixed path sets each variable
 * once from key/value pairs and prints the requested copies. Each call opens one application
 * instance and one document per print parameter, and stops at the first missing template or
 * printer.
 */
using System;
using System.Collections.Generic;
using Selnovia.Common;
using System.Data;
using Selnovia.Model.common;
using Selnovia.BLL.common;
using System.Drawing.Printing;
using LabelManager2;

namespace Selnovia.Forms.cmn_fun
{
    /// <summary>
    /// 打印通用函数
    /// </summary>
    public class CommonCodeSoftPrint
    {
        public CommonCodeSoftPrint()
        { 
        }

        /// <summary>
        /// 打印不定长标签
        /// </summary>
        /// <param name="ilstPrintPara"></param>
        /// <returns></returns>
        public m_dbresult PrintLable(IList<m_printPara> ilstPrintPara)
        {            
            try
            {
                // Missing templates and printers come back as failure results from the worker
                // itself, while exceptions thrown by the automation calls are turned into a failed
                // result here.
                return PrintLableCs7(ilstPrintPara);
            }
            catch (Exception e)
            {
                return new m_dbresult(false, e.Message);
            }
        }

        /// <summary>
        /// 打印定长的标签
        /// </summary>
        /// <param name="ilstPrintPara"></param>
        /// <returns></returns>
        public m_dbresult PrintFixedLable(IList<m_printPara> ilstPrintPara)
        {
            try
            {
                // Same wrapping as PrintLable: a thrown exception becomes a failed result holding
                // its message.
                return PrintFixedLableCs7(ilstPrintPara);
            }
            catch (Exception e)
            {
                return new m_dbresult(false, e.Message);
            }
        }

       /// <summary>
       /// 打印不定长标签
       /// </summary>
       /// <param name="ilstPrintPara"></param>
       /// <returns></returns>
        private m_dbresult PrintLableCs6(IList<m_printPara> ilstPrintPara)
        { 
         
            return null;
        }

        /// <summary>
        /// 打印不定长标签
        /// </summary>
        /// <param name="ilstPrintPara"></param>
        /// <returns></returns>
        private m_dbresult PrintLableCs7(IList<m_printPara> ilstPrintPara)
        {
            //固定急件变量
            IList<string> ilstExceptVarName = new List<string>();
            ilstExceptVarName.Add("productCode");
            ilstExceptVarName.Add("SN");
            ilstExceptVarName.Add("SN01");

            m_dbresult res = new m_dbresult();
            ApplicationClass cs;
            // One application instance serves every print parameter in the list and is quit only
            // after the loop finishes.
            cs = new ApplicationClass();
            // Counts printed pages, not copies: each PrintLabel call adds one whatever
            // int_printCount is.
            int int_PrintCount = 0;//实际打印标签数
            foreach (m_printPara printPara in ilstPrintPara)
            {
                //1 加载标签
                string str_LableFilePath = System.Windows.Forms.Application.StartupPath + "\\lab\\" + printPara.labName + ".lab";
                // The path is StartupPath\lab\<labName>.lab. Returning here leaves labels from
                // earlier parameters in the list already printed.
                if (!System.IO.File.Exists(str_LableFilePath))
                { return new m_dbresult(false, printPara.labName + ": 标签模板未找到!"); }
                Document doc;
                //2 打开文件
                doc = null;
                doc = cs.Documents.Open(str_LableFilePath, true);


                //3 调整打印标签数，满足int_PageSize位一张 '应当后面补空行
                int ledge = printPara.objDataTable.Rows.Count % printPara.int_PageSize;
                if (ledge != 0)
                {
                    int addrowCount =printPara.int_PageSize-ledge;
                   
                    for (int i = 1; i <= addrowCount; i++)
                    {
                        // Padding adds rows with no values set to the caller's own DataTable, so
                        // the caller sees the extra rows after the call.
                        printPara.objDataTable.Rows.Add();
                    }
             
                }

                //4 切换打印机
                if (printPara.selectPrintName.Trim() != "")
                {
                    bool isFindPrinter = false;
                    // The trimmed requested name must match an installed printer name exactly.
                    foreach (string sPrinter in PrinterSettings.InstalledPrinters)
                    {
                        if (printPara.selectPrintName.Trim() == sPrinter)
                        {
                            isFindPrinter = true;
                            break;
                        }
                    }
                    if (isFindPrinter)
                    {
                        // SwitchTo is given an empty port, and a false return is reported as a
                        // failure.
                        bool isSuccess = doc.Printer.SwitchTo(printPara.selectPrintName.Trim(), "", false);
                        if (!isSuccess)
                            return new m_dbresult(false, "打印机名[ " + printPara.selectPrintName.Trim() + " ]切换失败,可能打印名称不存在!");
                    }
                    else
                    {
                        return new m_dbresult(false, "打印机名[ " + printPara.selectPrintName.Trim() + " ]未找到!");
                    }
                }

                //5 姓名标签变量内容
                int _int_CurpageRowNo = 1;//每一页的当前行

                int int_RowNo = 1;
                Variables variables = doc.Variables;
                foreach (DataRow row in printPara.objDataTable.Rows)
                {

                    #region  标签内容

                    foreach (m_keyValue pair in printPara.objList)
                    {
                        // Example: key "Name%N2%" on page row 3 sets variable "Name03" from the
                        // column named by pair.value.
                        variables.Item(GetFixLabItemName(pair.key.ToString(), _int_CurpageRowNo)).Value = DBConvert.ToString(row[pair.value.ToString()]);
                    }

                    #endregion

                    #region   打印行

                    // With page size 3, rows 1 to 3 give counters 1, 2 and 3, so the page prints
                    // at 3. Because of the padding, the last-row test coincides with a full page,
                    // and an empty table prints nothing.
                    if (_int_CurpageRowNo % printPara.int_PageSize == 0 ||int_RowNo==printPara.objDataTable.Rows.Count)
                    {
                        // Prints int_printCount copies of the current page.
                        doc.PrintLabel(printPara.int_printCount, 0, 0, 0, 0, "");
                        _int_CurpageRowNo = 0;
                        int_PrintCount++;
                    }

                    int_RowNo++;
                    _int_CurpageRowNo++;

                    #endregion

                }
                doc.FormFeed();//换页
                // Closing with false drops the variable values that were set, so the template file
                // on disk keeps its original contents.
                doc.Close(false);
            }

            cs.Quit();
            cs = null;
            return new m_dbresult(true, "[" + int_PrintCount.ToString() + "]张标签打印完成!");
        }


        /// <summary>
        /// 打印定长标签
        /// </summary>
        /// <param name="ilstPrintPara"></param>
        /// <returns></returns>
        private m_dbresult PrintFixedLableCs6(IList<m_printPara> ilstPrintPara)
        {
            return null;
        }

        /// <summary>
        /// 打印定长标签
        /// </summary>
        /// <param name="ilstPrintPara"></param>
        /// <returns></returns>
        private m_dbresult PrintFixedLableCs7(IList<m_printPara> ilstPrintPara)
        {
            //返回
            m_dbresult res = new m_dbresult();
            //应用程序
            ApplicationClass cs;
            // Same setup as the variable-length path: one application instance for the whole list.
            cs = new ApplicationClass();
            int int_PrintCount = 0;//实际打印标签数

            foreach (m_printPara printPara in ilstPrintPara)
            {
                //1 加载标签
                string str_LableFilePath = System.Windows.Forms.Application.StartupPath + "\\lab\\" + printPara.labName + ".lab";
                if (!System.IO.File.Exists(str_LableFilePath))
                { return new m_dbresult(false, printPara.labName + ": 标签模板未找到!"); }
                Document doc;
                //2 打开文件
                doc = null;
                //每次打印单独开文档设置变量保证每个文档的变量值是所赋的值
                doc = cs.Documents.Open(str_LableFilePath, false);
                //设置变量值
                Variables variables = doc.Variables;

                //赋变量值
                foreach (m_keyValue pair in printPara.objList)
                {
                    // The variable named by the key receives the literal value text, not a value
                    // looked up in objDataTable.
                    variables.Item(pair.key.ToString()).Value = DBConvert.ToString(pair.value.ToString());
                }

                #region 切换打印机
                //切换打印机
                if (printPara.selectPrintName.Trim() != "")
                {
                    bool isFindPrinter = false;
                    foreach (string sPrinter in PrinterSettings.InstalledPrinters)
                    {
                        if (printPara.selectPrintName.Trim() == sPrinter)
                        {
                            isFindPrinter = true;
                            break;
                        }
                    }
                    if (isFindPrinter)
                    {
                        // Unlike the variable-length path, this sets Printer.Name directly, and
                        // nothing checks whether the switch took effect.
                        doc.Printer.Name = printPara.selectPrintName.Trim();
                    }
                    else
                    {
                        return new m_dbresult(false, "打印机名[ " + printPara.selectPrintName.Trim() + " ]未找到!");
                    }
                }
                #endregion

                #region 打印
                doc.PrintLabel(printPara.int_printCount, 0, 0, 0, 0, "");
                // Here the count adds copies, not pages.
                int_PrintCount += printPara.int_printCount;
                #endregion

                doc.FormFeed();//换页
                doc.Close(false);
            }
            cs.Quit();
            return new m_dbresult(true, "[" + int_PrintCount.ToString()+ "]张标签打印完成!");
        }


        /// <summary>
        /// 将变量名中的行号占位符（%N2%、%N3%、%N4%）去掉，并在末尾补上按位数格式化的行号
        /// </summary>
        /// <param name="str_ItemName"></param>
        /// <param name="int_RowNo"></param>
        /// <returns></returns>
        private static string GetFixLabItemName(string str_ItemName, int int_RowNo)
        {
            //结果
            int _int_pos = -1;
            // 2 is the default digit count, but it is used only once a placeholder has been found.
            int _int_count = 2;
            string _str_formatstr = "";//2
            if (_int_pos == -1)
            {
                // The placeholders are tried in the order %N2%, %N3%, %N4%, and the first one
                // found wins. Only its first occurrence is removed.
                _int_pos = str_ItemName.IndexOf("%N2%");
                if (_int_pos != -1)
                {
                    _int_count = 2;
                }
            }
            if (_int_pos == -1)
            {
                _int_pos = str_ItemName.IndexOf("%N3%");
                if (_int_pos != -1)
                {
                    _int_count = 3;
                }
            }
            if (_int_pos == -1)
            {
                _int_pos = str_ItemName.IndexOf("%N4%");
                if (_int_pos != -1)
                {
                    _int_count = 4;
                }
            }
            if (_int_pos == -1)
            {
                // With no placeholder the name is returned unchanged, so every row on a page
                // writes the same variable.
                return str_ItemName;
            }
            // The row number is appended at the end, not where the placeholder was: "A%N2%B" with
            // row 5 becomes "AB05". The D format pads to at least the digit count but never
            // truncates, so 123 under D2 stays "123".
            return str_ItemName.Remove(_int_pos, 4) + string.Format("{0:D" + _int_count.ToString() + "}"
                 , int_RowNo);
        }

        /// <summary>
        /// 通用标签打印
        /// </summary>
        /// <param name="str_LableName">标签名称</param>
        /// <param name="dt">打印数据表</param>
        /// <param name="ilstVars">打印变量对应数据表中的列</param>
        /// <returns></returns>
        public m_dbresult PrintLable____________stop(string str_LableName, DataTable dt, IList<m_keyValue> ilstVars)
        {
            try
            {
                return null;
            }
            catch (Exception e)
            {
                return new m_dbresult(false,e.Message);
            }
        }


    }
}
