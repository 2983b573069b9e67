// Stand-in for the Jet OLE DB provider ("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=<file>;
// Extended Properties=Excel 8.0") that Common_Fun reads Excel sheets through: Jet is a Windows
// provider and Mono's System.Data.OleDb only throws. Compiled as source into Selnovia.Forms, these
// System.Data.OleDb types take the place of System.Data's. Only the members Common_Fun calls.
// Open reads the workbook named by Data Source with ExcelDataReader into an in-memory SQLite
// database (Microsoft.Data.Sqlite): each sheet a table "<sheet>$", its first row the column names,
// a column numeric when all its values are numbers. A command's SQL runs there as written.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using ExcelDataReader;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection : IDisposable
    {
        private readonly string str_connectionString;
        private readonly List<string> ilst_tables = new List<string>();
        internal SqliteConnection Db;

        public OleDbConnection(string connectionString)
        {
            str_connectionString = connectionString;
        }

        public ConnectionState State { get { return Db == null ? ConnectionState.Closed : ConnectionState.Open; } }

        /// <summary>
        /// Only Data Source is read; HDR, IMEX and other Extended Properties are ignored, so the
        /// first row always gives the column names.
        /// </summary>
        public void Open()
        {
            DbConnectionStringBuilder csb = new DbConnectionStringBuilder { ConnectionString = str_connectionString };
            SqliteConnection db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            try
            {
                using (FileStream fs = File.Open(Convert.ToString(csb["Data Source"]), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(fs))
                {
                    do
                    {
                        LoadSheet(db, reader);
                    } while (reader.NextResult());
                }
            }
            catch
            {
                db.Dispose();
                ilst_tables.Clear();
                throw;
            }
            Db = db;
        }

        /// <summary>One row per sheet: TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE, kept where each non-null restriction equals its column.</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // The schema Guid is ignored and only these four columns exist, where Jet's table
            // rowset also has columns such as TABLE_GUID and DATE_CREATED.
            DataTable dt = new DataTable("Tables");
            foreach (string str_col in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" })
            {
                dt.Columns.Add(str_col, typeof(string));
            }
            foreach (string str_table in ilst_tables)
            {
                object[] values = { null, null, str_table, "TABLE" };
                bool isKept = true;
                for (int i = 0; restrictions != null && i < restrictions.Length && i < values.Length; i++)
                {
                    if (restrictions[i] != null && !Equals(Convert.ToString(restrictions[i]), values[i])) isKept = false;
                }
                if (isKept) dt.Rows.Add(values);
            }
            return dt;
        }

        public void Close()
        {
            if (Db != null) Db.Dispose();
            Db = null;
            ilst_tables.Clear();
        }

        public void Dispose()
        {
            Close();
        }

        private void LoadSheet(SqliteConnection db, IExcelDataReader reader)
        {
            List<object[]> ilst_rows = new List<object[]>();
            while (reader.Read())
            {
                object[] values = new object[reader.FieldCount];
                bool isEmpty = true;
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = reader.GetValue(i);
                    if (values[i] is string && ((string)values[i]).Trim() == "") values[i] = null;
                    if (values[i] != null) isEmpty = false;
                }
                if (!isEmpty) ilst_rows.Add(values);
            }
            string str_table = reader.Name + "$";
            int int_cols = ilst_rows.Count == 0 ? 0 : ilst_rows[0].Length;
            string[] str_defs = new string[Math.Max(int_cols, 1)];
            str_defs[0] = Quote("F1") + " TEXT"; // a sheet with no rows still gets a table
            bool[] isNumbers = new bool[int_cols];
            for (int c = 0; c < int_cols; c++)
            {
                string str_name = Convert.ToString(ilst_rows[0][c]).Trim();
                int int_numbers = 0, int_values = 0;
                for (int r = 1; r < ilst_rows.Count; r++)
                {
                    if (ilst_rows[r][c] != null) int_values++;
                    if (ilst_rows[r][c] is double) int_numbers++;
                }
                // Jet guesses a column's type from its first rows and gives values of another type
                // as null; here a column is REAL only when every value is a number, and a mixed
                // column keeps all its values as text.
                isNumbers[c] = int_values > 0 && int_numbers == int_values;
                str_defs[c] = Quote(str_name == "" ? "F" + (c + 1) : str_name) + (isNumbers[c] ? " REAL" : " TEXT");
            }
            using (SqliteTransaction tran = db.BeginTransaction())
            using (SqliteCommand cmd = db.CreateCommand())
            {
                cmd.Transaction = tran;
                cmd.CommandText = "create table " + Quote(str_table) + " (" + string.Join(",", str_defs) + ")";
                cmd.ExecuteNonQuery();
                string[] str_parms = new string[int_cols];
                for (int c = 0; c < int_cols; c++) str_parms[c] = "@p" + c;
                cmd.CommandText = "insert into " + Quote(str_table) + " values (" + string.Join(",", str_parms) + ")";
                for (int r = 1; r < ilst_rows.Count; r++)
                {
                    cmd.Parameters.Clear();
                    for (int c = 0; c < int_cols; c++)
                    {
                        object v = ilst_rows[r][c];
                        // Dates are stored as text, so Fill returns strings where Jet returns
                        // DateTime values.
                        if (v is DateTime) v = ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss");
                        else if (v != null && !isNumbers[c]) v = Convert.ToString(v, Globalization.CultureInfo.InvariantCulture);
                        cmd.Parameters.AddWithValue(str_parms[c], v ?? DBNull.Value);
                    }
                    cmd.ExecuteNonQuery();
                }
                tran.Commit();
            }
            ilst_tables.Add(str_table);
        }

        private static string Quote(string str_name)
        {
            return "\"" + str_name.Replace("\"", "\"\"") + "\"";
        }
    }

    public class OleDbCommand
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand obj_command;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            obj_command = selectCommand;
        }

        /// <summary>Runs the command's SQL; each new column takes the type of its first non-null value (string when all are null).</summary>
        public int Fill(DataTable dataTable)
        {
            if (obj_command.Connection.Db == null) throw new InvalidOperationException("连接未打开");
            using (SqliteCommand cmd = obj_command.Connection.Db.CreateCommand())
            {
                // The SQL runs in SQLite, not Jet: bracketed names such as [Sheet1$] work,
                // Jet-only functions do not.
                cmd.CommandText = obj_command.CommandText;
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    List<object[]> ilst_rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        ilst_rows.Add(values);
                    }
                    for (int c = 0; c < reader.FieldCount; c++)
                    {
                        if (dataTable.Columns.Contains(reader.GetName(c))) continue;
                        Type type = typeof(string);
                        foreach (object[] values in ilst_rows)
                        {
                            if (values[c] != DBNull.Value)
                            {
                                type = values[c].GetType();
                                break;
                            }
                        }
                        dataTable.Columns.Add(reader.GetName(c), type);
                    }
                    foreach (object[] values in ilst_rows)
                    {
                        DataRow dr = dataTable.NewRow();
                        for (int c = 0; c < values.Length; c++) dr[reader.GetName(c)] = values[c];
                        dataTable.Rows.Add(dr);
                    }
                    return ilst_rows.Count;
                }
            }
        }
    }
}
