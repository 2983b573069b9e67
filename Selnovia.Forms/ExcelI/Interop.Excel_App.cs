/*
 * Drives Excel by late binding. Application creates the COM object from its ProgID, and each
 * wrapper holds a raw COM object and forwards property gets, sets and method calls through
 * Type.InvokeMember. Navigation runs from Application to Workbooks to Workbook to Worksheets. Each
 * getter wraps the returned COM object in the next class and throws when Excel returns null.
 * Callers end the Excel session through Quit.
 */
using System;
using System.Reflection;

namespace ExcelI
{
    /// <summary>
    /// Wraps Excel.Application through late binding (ProgID "Excel.Application"), like the
    /// Worksheets/Worksheet/Range wrappers; every call uses reflection on the COM object.
    /// </summary>
    public class Application
    {
        private object m_Application;

        public Application()
        {
            // GetTypeFromProgID returns null when the ProgID is not registered, and that case
            // becomes a readable exception.
            Type objExcelType = Type.GetTypeFromProgID("Excel.Application");
            if (objExcelType == null)
                throw new Exception("没有安装Microsoft Office Excel");
            m_Application = Activator.CreateInstance(objExcelType);
            if (m_Application == null)
                throw new Exception("没有安装Microsoft Office Excel");
        }

        public Workbooks Workbooks
        {
            get
            {
                // Each access asks Excel again and returns a new wrapper; nothing is cached.
                object o = m_Application.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, m_Application, null);
                if (o == null)
                    throw new Exception("获取工作簿时出现错误!");
                return new Workbooks(o);
            }
        }

        public bool DisplayAlerts
        {
            get
            {
                object o = m_Application.GetType().InvokeMember("DisplayAlerts", BindingFlags.GetProperty, null, m_Application, null);
                // Excel returns the flag as a boxed object, which is converted to bool.
                return Convert.ToBoolean(o);
            }
            set
            {
                // The value goes in a one-element argument array, as InvokeMember expects for a
                // property set.
                m_Application.GetType().InvokeMember("DisplayAlerts", BindingFlags.SetProperty, null, m_Application, new object[] { value });
            }
        }

        public void Quit()
        {
            m_Application.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, m_Application, null);
        }
    }

    public class Workbooks
    {
        private object m_Workbooks;

        public Workbooks(object workbooks)
        {
            m_Workbooks = workbooks;
        }

        public Workbook Add()
        {
            object o = m_Workbooks.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, m_Workbooks, null);
            if (o == null)
                throw new Exception("新建工作簿时出现错误!");
            return new Workbook(o);
        }

        /// <summary>
        /// Excel counts workbooks from 1.
        /// </summary>
        public Workbook this[int index]
        {
            get
            {
                // The index goes to Excel's Item unchanged, so the first workbook is 1, not 0.
                object o = m_Workbooks.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, m_Workbooks, new object[] { index });
                if (o == null)
                    throw new Exception("获取工作簿时出现错误!");
                return new Workbook(o);
            }
        }
    }

    public class Workbook
    {
        private object m_Workbook;

        public Workbook(object workbook)
        {
            m_Workbook = workbook;
        }

        public Worksheets Worksheets
        {
            get
            {
                object o = m_Workbook.GetType().InvokeMember("Worksheets", BindingFlags.GetProperty, null, m_Workbook, null);
                if (o == null)
                    throw new Exception("获取工作表时出现错误!");
                return new Worksheets(o);
            }
        }

        public void SaveAs(string str_fileName)
        {
            // Only the file name is passed, so Excel's defaults apply to the format and the other
            // SaveAs options.
            m_Workbook.GetType().InvokeMember("SaveAs", BindingFlags.InvokeMethod, null, m_Workbook, new object[] { str_fileName });
        }
    }
}
