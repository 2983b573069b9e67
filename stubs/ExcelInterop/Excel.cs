// Stand-in for Microsoft.Office.Interop.Excel (Excel automation) and Microsoft.Office.Core
// (office.dll): the interop assemblies are not served here and Excel cannot run. Only the
// members that Selnovia.Forms calls (Common_Fun, ExcelI, ExportExcel.Designer) exist. They read
// and write real workbooks through NPOI: .xls (HSSF) and .xlsx (XSSF); .csv/.txt are opened as
// delimited text and SaveAs with xlTextMSDOS writes tab-delimited text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0 }
}

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlFileFormat { xlWorkbookNormal = -4143, xlCurrentPlatformText = -4158, xlTextMSDOS = 21, xlOpenXMLWorkbook = 51 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }
    public enum XlInsertShiftDirection { xlShiftDown = -4121 }

    /// <summary>Holds Application.Application (a member may not share its class's name).</summary>
    public abstract class _Application
    {
        public Application Application { get { return (Application)this; } }
    }

    public class Application : _Application
    {
        private readonly Workbooks m_Workbooks;

        public Application()
        {
            m_Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get { return m_Workbooks; } }
        /// <summary>
        /// Both are only stored: nothing shows a window or a prompt, so SaveAs overwrites and Close
        /// discards without asking, where Excel asks while alerts are on.
        /// </summary>
        public bool DisplayAlerts { get; set; } = true;
        public bool Visible { get; set; }

        /// <summary>Cells of the active sheet (the first sheet of the last workbook added or opened).</summary>
        public Range Cells
        {
            get
            {
                // Excel uses the active sheet; this stub ignores Activate and takes sheet 1 of the
                // workbook added or opened last.
                if (m_Workbooks.Count == 0) throw new InvalidOperationException("没有打开的工作簿");
                return ((Worksheet)m_Workbooks[m_Workbooks.Count].Sheets[1]).Cells;
            }
        }

        public void Quit()
        {
            m_Workbooks.Clear();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly Application m_App;
        private readonly List<Workbook> m_List = new List<Workbook>();

        internal Workbooks(Application app)
        {
            m_App = app;
        }

        public int Count { get { return m_List.Count; } }

        public Workbook this[object index]
        {
            get { return m_List[Convert.ToInt32(index) - 1]; }
        }

        /// <summary>
        /// Template is ignored: the result is always an unnamed in-memory .xls workbook with one
        /// sheet, Sheet1.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            IWorkbook wb = new HSSFWorkbook();
            wb.CreateSheet("Sheet1");
            return Keep(new Workbook(m_App, wb, null));
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null,
            object Delimiter = null, object Editable = null, object Notify = null, object Converter = null,
            object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            string str_ext = Path.GetExtension(Filename).ToLowerInvariant();
            IWorkbook wb;
            // Unlike Excel, every separator splits, so a quoted field holding a comma becomes two
            // cells, and all cells stay text with no number or date conversion; the optional
            // arguments are ignored.
            if (str_ext == ".csv" || str_ext == ".txt")
            {
                wb = new HSSFWorkbook();
                ISheet sheet = wb.CreateSheet(Path.GetFileNameWithoutExtension(Filename));
                char c_sep = str_ext == ".csv" ? ',' : '\t';
                string[] lines = File.ReadAllLines(Filename, Encoding.Default);
                for (int r = 0; r < lines.Length; r++)
                {
                    string[] cols = lines[r].Split(c_sep);
                    IRow row = sheet.CreateRow(r);
                    for (int c = 0; c < cols.Length; c++)
                        row.CreateCell(c).SetCellValue(cols[c].Trim('"'));
                }
            }
            else
            {
                using (FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read))
                    wb = WorkbookFactory.Create(fs);
            }
            return Keep(new Workbook(m_App, wb, Path.GetFullPath(Filename)));
        }

        internal void Clear()
        {
            m_List.Clear();
        }

        internal void Remove(Workbook wb)
        {
            m_List.Remove(wb);
        }

        private Workbook Keep(Workbook wb)
        {
            m_List.Add(wb);
            return wb;
        }
    }

    public class Sheets
    {
        private readonly Workbook m_Book;

        internal Sheets(Workbook book)
        {
            m_Book = book;
        }

        /// <summary>1-based position or sheet name; returns a Worksheet.</summary>
        public object this[object index]
        {
            get
            {
                ISheet sheet = index is string ? m_Book.Book.GetSheet((string)index) : m_Book.Book.GetSheetAt(Convert.ToInt32(index) - 1);
                if (sheet == null) throw new ArgumentException("工作表不存在: " + index);
                return new Worksheet(m_Book, sheet);
            }
        }
    }

    public class Workbook
    {
        private readonly Application m_App;
        internal IWorkbook Book;

        internal Workbook(Application app, IWorkbook book, string fullName)
        {
            m_App = app;
            Book = book;
            FullName = fullName;
            Saved = fullName != null;
        }

        public string FullName { get; private set; }
        public bool Saved { get; set; }
        public Sheets Worksheets { get { return new Sheets(this); } }
        public Sheets Sheets { get { return new Sheets(this); } }

        public void Save()
        {
            if (FullName == null) throw new InvalidOperationException("工作簿没有文件名");
            Write(FullName, FullName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? 51 : 56);
        }

        public void SaveCopyAs(object Filename)
        {
            string str_file = Convert.ToString(Filename);
            Write(str_file, str_file.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? 51 : 56);
        }

        /// <summary>
        /// Only Filename and FileFormat are used; a text format writes the first sheet, where Excel
        /// writes the active one.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, object AccessMode = null, object ConflictResolution = null,
            object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            string str_file = Path.GetFullPath(Convert.ToString(Filename));
            int int_format = FileFormat == null || FileFormat is Missing ? 56 : Convert.ToInt32(FileFormat);
            Write(str_file, int_format);
            FullName = str_file;
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // Edits never clear Saved, so an opened file stays Saved and Close(true) writes
            // nothing unless the caller reset Saved; Excel marks a workbook unsaved on any change.
            // Filename is ignored.
            if (SaveChanges is bool && (bool)SaveChanges && !Saved && FullName != null) Save();
            m_App.Workbooks.Remove(this);
        }

        private void Write(string str_file, int int_format)
        {
            if (int_format == (int)XlFileFormat.xlTextMSDOS || int_format == (int)XlFileFormat.xlCurrentPlatformText)
            {
                DataFormatter fmt = new DataFormatter();
                ISheet sheet = Book.GetSheetAt(0);
                StringBuilder sb = new StringBuilder();
                for (int r = 0; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    int int_last = row == null ? 0 : row.LastCellNum;
                    for (int c = 0; c < int_last; c++)
                    {
                        if (c > 0) sb.Append('\t');
                        ICell cell = row.GetCell(c);
                        if (cell != null) sb.Append(fmt.FormatCellValue(cell));
                    }
                    sb.Append("\r\n");
                }
                File.WriteAllText(str_file, sb.ToString(), Encoding.Default);
            }
            else
            {
                IWorkbook wb = Book;
                // Switching between .xls and .xlsx goes through CopyValues, which drops styles,
                // formulas, merges and pictures and turns dates into text, where Excel keeps them.
                if (int_format != (int)XlFileFormat.xlOpenXMLWorkbook && !(wb is HSSFWorkbook))
                    wb = CopyValues(wb, new HSSFWorkbook());
                else if (int_format == (int)XlFileFormat.xlOpenXMLWorkbook && !(wb is XSSFWorkbook))
                    wb = CopyValues(wb, new XSSFWorkbook());
                using (FileStream fs = new FileStream(str_file, FileMode.Create, FileAccess.Write))
                    wb.Write(fs);
            }
            Saved = true;
        }

        private static IWorkbook CopyValues(IWorkbook from, IWorkbook to)
        {
            DataFormatter fmt = new DataFormatter();
            for (int s = 0; s < from.NumberOfSheets; s++)
            {
                ISheet src = from.GetSheetAt(s);
                ISheet dst = to.CreateSheet(src.SheetName);
                for (int r = 0; r <= src.LastRowNum; r++)
                {
                    IRow row = src.GetRow(r);
                    if (row == null) continue;
                    IRow nrow = dst.CreateRow(r);
                    foreach (ICell cell in row)
                    {
                        ICell ncell = nrow.CreateCell(cell.ColumnIndex);
                        if (cell.CellType == CellType.Numeric && !DateUtil.IsCellDateFormatted(cell)) ncell.SetCellValue(cell.NumericCellValue);
                        else if (cell.CellType == CellType.Boolean) ncell.SetCellValue(cell.BooleanCellValue);
                        else ncell.SetCellValue(fmt.FormatCellValue(cell));
                    }
                }
            }
            return to;
        }
    }

    public class Worksheet
    {
        internal readonly Workbook Book;
        internal readonly ISheet Sheet;

        internal Worksheet(Workbook book, ISheet sheet)
        {
            Book = book;
            Sheet = sheet;
        }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { Book.Book.SetSheetName(Book.Book.GetSheetIndex(Sheet), value); }
        }

        public Range Cells { get { return new Range(this, 1, 1, 65536, 256); } }
        public Range Columns { get { return Cells.Columns; } }

        public Range UsedRange
        {
            get
            {
                int int_lastCol = 1;
                for (int r = Sheet.FirstRowNum; r <= Sheet.LastRowNum; r++)
                {
                    IRow row = Sheet.GetRow(r);
                    if (row != null && row.LastCellNum > int_lastCol) int_lastCol = row.LastCellNum;
                }
                return new Range(this, Sheet.FirstRowNum + 1, 1, Sheet.LastRowNum + 1, int_lastCol);
            }
        }

        public Shapes Shapes { get { return new Shapes(this); } }

        public void Activate()
        {
            Book.Book.SetActiveSheet(Book.Book.GetSheetIndex(Sheet));
        }

        /// <summary>Cell1/Cell2 are Ranges (e.g. Cells[r, c]) or A1 addresses such as "C5" or "A2:D10".</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range r1 = ToRange(Cell1);
            if (Cell2 == null || Cell2 is Missing) return r1;
            Range r2 = ToRange(Cell2);
            return new Range(this, Math.Min(r1.Row, r2.Row), Math.Min(r1.Column, r2.Column), Math.Max(r1.LastRow, r2.LastRow), Math.Max(r1.LastColumn, r2.LastColumn));
        }

        private Range ToRange(object cell)
        {
            if (cell is Range) return (Range)cell;
            string[] parts = Convert.ToString(cell).Replace("$", "").Split(':');
            CellReference a = new CellReference(parts[0]);
            CellReference b = new CellReference(parts[parts.Length - 1]);
            return new Range(this, a.Row + 1, a.Col + 1, b.Row + 1, b.Col + 1);
        }

        internal ICell GetCell(int row, int col)
        {
            IRow r = Sheet.GetRow(row - 1) ?? Sheet.CreateRow(row - 1);
            return r.GetCell(col - 1) ?? r.CreateCell(col - 1);
        }

        internal float ColumnLeft(int col)
        {
            float f = 0;
            for (int c = 0; c < col - 1; c++) f += ColumnWidth(c + 1);
            return f;
        }

        internal float ColumnWidth(int col)
        {
            return Sheet.GetColumnWidth(col - 1) / 256f * 7f * 0.75f;
        }

        internal float RowTop(int row)
        {
            float f = 0;
            for (int r = 0; r < row - 1; r++) f += RowHeight(r + 1);
            return f;
        }

        internal float RowHeight(int row)
        {
            IRow r = Sheet.GetRow(row - 1);
            return r == null ? Sheet.DefaultRowHeightInPoints : r.HeightInPoints;
        }
    }

    public class Range
    {
        private readonly Worksheet m_Sheet;
        public int Row { get; private set; }
        public int Column { get; private set; }
        internal int LastRow;
        internal int LastColumn;

        internal Range(Worksheet sheet, int row, int col, int lastRow, int lastCol)
        {
            m_Sheet = sheet;
            Row = row;
            Column = col;
            LastRow = lastRow;
            LastColumn = lastCol;
        }

        /// <summary>Cells relative to the range's top-left, 1-based; setting one writes its value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = Row + Convert.ToInt32(RowIndex) - 1, c = Column + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(m_Sheet, r, c, r, c);
            }
            set { ((Range)this[RowIndex, ColumnIndex]).Value2 = value is Range ? ((Range)value).Value2 : value; }
        }

        // Count of a Rows/Columns range counts rows/columns, as in Excel.
        private int m_CountBy;
        public int Count { get { return m_CountBy == 1 ? LastRow - Row + 1 : m_CountBy == 2 ? LastColumn - Column + 1 : (LastRow - Row + 1) * (LastColumn - Column + 1); } }
        public Range Rows { get { return new Range(m_Sheet, Row, Column, LastRow, LastColumn) { m_CountBy = 1 }; } }
        public Range Columns { get { return new Range(m_Sheet, Row, Column, LastRow, LastColumn) { m_CountBy = 2 }; } }
        public Range EntireRow { get { return new Range(m_Sheet, Row, 1, LastRow, 256); } }
        public Range EntireColumn { get { return new Range(m_Sheet, 1, Column, 65536, LastColumn); } }

        public object Value2
        {
            get
            {
                // Reading goes through GetCell, which creates missing rows and cells, so a read
                // adds blank cells; formula cells give DataFormatter text, not the computed value
                // Excel gives.
                if (Row == LastRow && Column == LastColumn) return CellValue(m_Sheet.GetCell(Row, Column));
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new[] { LastRow - Row + 1, LastColumn - Column + 1 }, new[] { 1, 1 });
                for (int r = Row; r <= LastRow; r++)
                    for (int c = Column; c <= LastColumn; c++)
                        values[r - Row + 1, c - Column + 1] = CellValue(m_Sheet.GetCell(r, c));
                return values;
            }
            set
            {
                object[,] values = value as object[,];
                if (values == null)
                {
                    for (int r = Row; r <= LastRow; r++)
                        for (int c = Column; c <= LastColumn; c++)
                            SetCell(m_Sheet.GetCell(r, c), value);
                    return;
                }
                int int_r0 = values.GetLowerBound(0), int_c0 = values.GetLowerBound(1);
                for (int r = 0; r < values.GetLength(0) && Row + r <= LastRow; r++)
                    for (int c = 0; c < values.GetLength(1) && Column + c <= LastColumn; c++)
                        SetCell(m_Sheet.GetCell(Row + r, Column + c), values[int_r0 + r, int_c0 + c]);
            }
        }

        /// <summary>
        /// Only an alias of Value2, so a formula string is stored as text, where Excel parses it.
        /// </summary>
        public object FormulaR1C1 { get { return Value2; } set { Value2 = value; } }

        public object Text
        {
            get { return new DataFormatter().FormatCellValue(m_Sheet.GetCell(Row, Column)); }
        }

        /// <summary>"@" makes the cells text.</summary>
        public object NumberFormatLocal
        {
            get { return m_Sheet.GetCell(Row, Column).CellStyle.GetDataFormatString(); }
            // Every cell gets one new style holding only this format, resetting font, borders and
            // alignment, where Excel changes just the number format.
            set
            {
                IWorkbook wb = m_Sheet.Book.Book;
                ICellStyle style = wb.CreateCellStyle();
                style.DataFormat = wb.CreateDataFormat().GetFormat(Convert.ToString(value));
                for (int r = Row; r <= LastRow; r++)
                    for (int c = Column; c <= LastColumn; c++)
                        m_Sheet.GetCell(r, c).CellStyle = style;
            }
        }

        public object Left { get { return (double)m_Sheet.ColumnLeft(Column); } }
        public object Top { get { return (double)m_Sheet.RowTop(Row); } }
        public object Width
        {
            get
            {
                float f = 0;
                for (int c = Column; c <= LastColumn; c++) f += m_Sheet.ColumnWidth(c);
                return (double)f;
            }
        }
        public object Height
        {
            get
            {
                float f = 0;
                for (int r = Row; r <= LastRow; r++) f += m_Sheet.RowHeight(r);
                return (double)f;
            }
        }

        public object Select()
        {
            m_Sheet.Sheet.SetActiveCell(Row - 1, Column - 1);
            return true;
        }

        /// <summary>xlShiftDown on whole rows: the rows from Row on move down by the range's height.</summary>
        public object Insert(object Shift = null, object CopyOrigin = null)
        {
            // Shift and CopyOrigin are ignored and whole rows move even when the range covers only
            // some columns, where Excel shifts just those columns; Row 3 to LastRow 4 moves rows 3
            // onward down 2.
            ISheet sheet = m_Sheet.Sheet;
            int int_count = LastRow - Row + 1;
            if (sheet.LastRowNum >= Row - 1 && sheet.PhysicalNumberOfRows > 0)
                sheet.ShiftRows(Row - 1, sheet.LastRowNum, int_count);
            return true;
        }

        /// <summary>Fits the used columns of the range to their content.</summary>
        public object AutoFit()
        {
            ISheet sheet = m_Sheet.Sheet;
            int int_lastUsed = 0;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row != null && row.LastCellNum > int_lastUsed) int_lastUsed = row.LastCellNum;
            }
            for (int c = Column; c <= Math.Min(LastColumn, int_lastUsed); c++)
                sheet.AutoSizeColumn(c - 1);
            return true;
        }

        private static object CellValue(ICell cell)
        {
            switch (cell.CellType)
            {
                case CellType.Numeric: return cell.NumericCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.String: return cell.StringCellValue;
                case CellType.Formula: return new DataFormatter().FormatCellValue(cell);
                default: return null;
            }
        }

        /// <summary>A leading apostrophe keeps the rest as text, as when typed into Excel.</summary>
        private static void SetCell(ICell cell, object value)
        {
            // Strings stay text apart from a dropped leading apostrophe, so "123" or "=A1" becomes
            // neither a number nor a formula as it would in Excel.
            if (value == null || value is DBNull) cell.SetCellType(CellType.Blank);
            else if (value is bool) cell.SetCellValue((bool)value);
            else if (value is DateTime) cell.SetCellValue((DateTime)value);
            else if (value is string)
            {
                string s = (string)value;
                cell.SetCellValue(s.StartsWith("'") ? s.Substring(1) : s);
            }
            else if (value is IConvertible && !(value is char)) cell.SetCellValue(Convert.ToDouble(value));
            else cell.SetCellValue(value.ToString());
        }
    }

    public class Shapes
    {
        private readonly Worksheet m_Sheet;

        internal Shapes(Worksheet sheet)
        {
            m_Sheet = sheet;
        }

        /// <summary>Embeds the picture (png/jpeg) at the cell found under Left/Top, sized Width x Height points.</summary>
        public object AddPicture(string Filename, Core.MsoTriState LinkToFile, Core.MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            // LinkToFile and SaveWithDocument are ignored, any non-.png file is embedded as JPEG,
            // and the anchor snaps to whole cells, where Excel places the picture at the exact
            // points.
            IWorkbook wb = m_Sheet.Book.Book;
            string str_ext = Path.GetExtension(Filename).ToLowerInvariant();
            PictureType type = str_ext == ".png" ? PictureType.PNG : PictureType.JPEG;
            int int_pic = wb.AddPicture(File.ReadAllBytes(Filename), type);
            int c1 = CellAt(Left, true), r1 = CellAt(Top, false);
            int c2 = Math.Max(c1 + 1, CellAt(Left + Width, true)), r2 = Math.Max(r1 + 1, CellAt(Top + Height, false));
            IDrawing drawing = m_Sheet.Sheet.DrawingPatriarch ?? m_Sheet.Sheet.CreateDrawingPatriarch();
            IClientAnchor anchor = wb.GetCreationHelper().CreateClientAnchor();
            anchor.Col1 = c1 - 1; anchor.Row1 = r1 - 1; anchor.Col2 = c2 - 1; anchor.Row2 = r2 - 1;
            return drawing.CreatePicture(anchor, int_pic);
        }

        private int CellAt(float points, bool isColumn)
        {
            int i = 1;
            float f = 0;
            while (i < 65536)
            {
                float size = isColumn ? m_Sheet.ColumnWidth(i) : m_Sheet.RowHeight(i);
                if (f + size > points) break;
                f += size;
                i++;
            }
            return i;
        }
    }
}
