/*
 * Loads the first worksheet of a spreadsheet, or a comma or tab separated text file, into a
 * DataTable. Both paths pass each raw row as an object array to AddRow. AddRow carries a header
 * flag across calls: the first non-blank row only names columns and later rows become data. Text
 * files are parsed by CsvFileReader after its shared separator has been swapped for the call.
 */
using System;
using System.Data;
using System.IO;
using ExcelDataReader;
using ReadWriteCsv;

namespace Selnovia.Forms.cmn_fun
{
    /// <summary>
    /// 读取Excel(.xls/.xlsx,第一个工作表)或文本(.csv 逗号分隔, .txt 制表符分隔)文件。
    /// 第一行为标题行,不返回;返回的数据行按列序号(dr[0]...)取值,全空的行略过。
    /// .xls 的代码页由运行时提供(Mono 的 I18N 程序集)。
    /// </summary>
    public class ExcelReader
    {
        public DataTable ReadFile(string str_filePath)
        {
            if (str_filePath == null || str_filePath.Trim() == "")
            {
                throw new Exception("请选择Excel数据源!");
            }
            if (!File.Exists(str_filePath))
            {
                throw new Exception("文件不存在: " + str_filePath);
            }
            string str_ext = Path.GetExtension(str_filePath).ToLower();
            // The extension test is case-insensitive; any other extension is handed to
            // ExcelReaderFactory to detect the workbook format.
            if (str_ext == ".csv" || str_ext == ".txt")
            {
                return ReadText(str_filePath, str_ext == ".csv" ? ',' : '\t');
            }
            // FileShare.ReadWrite lets the file be read while another program holds it open for
            // writing.
            using (FileStream fs = File.Open(str_filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(fs))
            {
                DataTable dt = new DataTable(reader.Name);
                bool isHead = true;
                // Only the first sheet is read, since the loop never advances to the next result
                // set.
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        values[i] = reader.GetValue(i);
                    }
                    AddRow(dt, values, ref isHead);
                }
                return dt;
            }
        }

        private DataTable ReadText(string str_filePath, char c_separator)
        {
            DataTable dt = new DataTable(Path.GetFileNameWithoutExtension(str_filePath));
            // The separator is a static field shared by every CsvFileReader, so the old value is
            // restored in finally even when reading throws.
            char c_old = CsvFileReader.fgfh;
            CsvFileReader.fgfh = c_separator;
            try
            {
                using (CsvFileReader reader = new CsvFileReader(str_filePath))
                {
                    CsvRow row = new CsvRow();
                    bool isHead = true;
                    while (reader.ReadRow(row))
                    {
                        AddRow(dt, row.ToArray(), ref isHead);
                    }
                }
            }
            finally
            {
                CsvFileReader.fgfh = c_old;
            }
            return dt;
        }

        /// <summary>
        /// 标题行只用来建列;数据行比列多时补列
        /// </summary>
        private static void AddRow(DataTable dt, object[] values, ref bool isHead)
        {
            bool isEmpty = true;
            foreach (object v in values)
            {
                if (v != null && v != DBNull.Value && v.ToString().Trim() != "") isEmpty = false;
            }
            if (isEmpty) return;
            // Blank rows are dropped before this, so leading blank lines never become the header.
            // Blank or repeated header names become Column plus the 1-based position: header Code,
            // empty, Code gives Code, Column2, Column3. A data row wider than the header adds
            // columns named the same way.
            while (dt.Columns.Count < values.Length)
            {
                string str_name = isHead ? Convert.ToString(values[dt.Columns.Count]).Trim() : "";
                if (str_name == "" || dt.Columns.Contains(str_name)) str_name = "Column" + (dt.Columns.Count + 1);
                dt.Columns.Add(str_name, typeof(object));
            }
            if (isHead)
            {
                isHead = false;
                return;
            }
            DataRow dr = dt.NewRow();
            for (int i = 0; i < values.Length; i++)
            {
                // Cells past the end of a short row stay DBNull; columns are typed object so each
                // value keeps the type the reader returned.
                dr[i] = values[i] ?? DBNull.Value;
            }
            dt.Rows.Add(dr);
        }
    }
}
