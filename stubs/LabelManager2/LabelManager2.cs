// Stand-in for LabelManager2, the CodeSoft label-printing automation library. Nothing is
// printed: each PrintLabel call appends one job (template, printer, copies, variable values) to
// datPrint/codesoft_jobs.txt beside the program, so a run can be read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LabelManager2
{
    public class ApplicationClass
    {
        private readonly Documents m_Documents = new Documents();

        public Documents Documents { get { return m_Documents; } }

        /// <summary>
        /// Does nothing here, unlike CodeSoft's Quit, which closes the CodeSoft application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Documents
    {
        public Document Open(string strDocName, bool ReadOnly)
        {
            if (!File.Exists(strDocName)) throw new FileNotFoundException("标签模板未找到", strDocName);
            return new Document(strDocName);
        }
    }

    public class Document
    {
        private readonly string m_FileName;
        private readonly Variables m_Variables = new Variables();
        private readonly PrinterSystem m_Printer = new PrinterSystem();

        internal Document(string fileName)
        {
            m_FileName = fileName;
        }

        public Variables Variables { get { return m_Variables; } }
        public PrinterSystem Printer { get { return m_Printer; } }

        /// <summary>Records the job with the variables' current values.</summary>
        public int PrintLabel(int Quantity, int LabelSerial, int PageSerial, int LabelCopy, int PageCopy, string FileName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("\ttemplate=").Append(m_FileName);
            sb.Append("\tprinter=").Append(m_Printer.Name);
            sb.Append("\tcopies=").Append(Quantity);
            foreach (KeyValuePair<string, Variable> pair in m_Variables.All)
                sb.Append('\t').Append(pair.Key).Append('=').Append(pair.Value.Value);
            string str_dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datPrint");
            Directory.CreateDirectory(str_dir);
            File.AppendAllText(Path.Combine(str_dir, "codesoft_jobs.txt"), sb.ToString() + Environment.NewLine, Encoding.UTF8);
            return 0;
        }

        public void FormFeed()
        {
        }

        public void Close(bool Save)
        {
        }
    }

    public class Variables
    {
        internal readonly SortedDictionary<string, Variable> All = new SortedDictionary<string, Variable>();

        /// <summary>The template's variable of that name (made on first use).</summary>
        public Variable Item(string name)
        {
            Variable v;
            if (!All.TryGetValue(name, out v))
            {
                v = new Variable();
                All[name] = v;
            }
            return v;
        }
    }

    public class Variable
    {
        public string Value { get; set; }
    }

    public class PrinterSystem
    {
        public string Name { get; set; } = "";

        /// <summary>
        /// Only records the name and returns true for any printer, ignoring the port and the
        /// direct-access flag, whereas CodeSoft actually switches the document to that printer.
        /// </summary>
        public bool SwitchTo(string PrinterName, string PortName, bool DirectAccess)
        {
            Name = PrinterName;
            return true;
        }
    }
}
