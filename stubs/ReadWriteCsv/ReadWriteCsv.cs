// Stand-in for ReadWriteCsv, a small CSV reader (CsvRow, CsvFileReader) with a static field
// separator fgfh. Fields may be quoted with '"'; "" inside quotes is a quote.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ReadWriteCsv
{
    /// <summary>One row: its fields, and the line it was read from.</summary>
    public class CsvRow : List<string>
    {
        public string LineText { get; set; }
    }

    public class CsvFileReader : StreamReader
    {
        /// <summary>Field separator (分隔符) used by every reader.</summary>
        public static char fgfh = ',';

        public CsvFileReader(string filename)
            : base(filename, Encoding.Default)
        {
        }

        /// <summary>Reads the next non-empty line into row; false at the end of the file.</summary>
        public bool ReadRow(CsvRow row)
        {
            row.LineText = ReadLine();
            while (row.LineText != null && row.LineText.Trim('\r') == "")
                row.LineText = ReadLine();
            if (row.LineText == null)
                return false;

            string line = row.LineText.TrimEnd('\r');
            row.Clear();
            int pos = 0;
            while (pos <= line.Length)
            {
                StringBuilder value = new StringBuilder();
                if (pos < line.Length && line[pos] == '"')
                {
                    pos++;
                    while (pos < line.Length)
                    {
                        if (line[pos] == '"')
                        {
                            if (pos + 1 < line.Length && line[pos + 1] == '"') { value.Append('"'); pos += 2; continue; }
                            pos++;
                            break;
                        }
                        value.Append(line[pos++]);
                    }
                    while (pos < line.Length && line[pos] != fgfh) value.Append(line[pos++]);
                }
                else
                {
                    while (pos < line.Length && line[pos] != fgfh) value.Append(line[pos++]);
                }
                row.Add(value.ToString());
                pos++;
            }
            return true;
        }
    }
}
