/*
 * Wraps Excel COM objects that are held as plain object references, and reaches each member
 * through late-bound Type.InvokeMember calls. Worksheets indexes a sheet collection and wraps the
 * sheet it finds in a Worksheet. A Worksheet indexer returns a Range wrapper, looked up either by
 * address text or by row and column. Range reads and writes values, addresses and geometry, and
 * can set a property or call a method named by a dotted path. Each constructor only stores the
 * object it was given, and several getters turn a null COM result into an exception with a Chinese
 * message.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Reflection;

namespace ExcelI
{
    /// <summary>
    /// Holds the sheet collection object it is given. Nothing in this class releases that COM
    /// reference, so the caller keeps ownership of it.
    /// </summary>
    public class Worksheets
    {
        private object m_Worksheets;
        public Worksheets(object worksheets)
        {
            m_Worksheets = worksheets;
        }

        /// <summary>
        /// Reads the collection's Item property with the index as its single argument. Excel sheet
        /// collections count from 1, so index 1 is the first sheet. A null result raises an
        /// exception instead of returning an empty wrapper.
        /// </summary>
        public Worksheet this[int index]
        {
            get
            {
                object[] Parameters = new object[1];
                Parameters[0] = index;
                object o = m_Worksheets.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, m_Worksheets, Parameters);
                if (o == null)
                    throw new Exception("获取工作表时出现错误!");
                return new Worksheet(o);
            }
        }
    }

    public class Worksheet
    {
        private object m_Worksheet;

        public Worksheet(object worksheet)
        {
            m_Worksheet = worksheet;
        }

        //获取方式
        public Range this[string rng]
        {
            get
            {
                object[] Parameters = new object[1];
                Parameters[0] = rng;
                // The address text, such as "A1" or "A1:B3", is passed as the single argument of
                // the sheet's Range property, so any one-argument form that Excel accepts works
                // here.
                object o = m_Worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, m_Worksheet, Parameters);
                if (o == null)
                    throw new Exception("获取单元格失败!");
                return new Range(o);
            }
        }

        /// <summary>
        /// Reads the sheet's Cells property with row then column, both counted from 1 in Excel, so
        /// this[1, 1] is cell A1.
        /// </summary>
        public Range this[int row, int col]
        {
            get
            {
                object[] Parameters = new object[2];
                Parameters[0] = row;
                Parameters[1] = col;
                object o = m_Worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, m_Worksheet, Parameters);
                if (o == null)
                    throw new Exception("获取单元格失败!");
                return new Range(o);
            }
        }


        public void Activate()
        {
            try
            {
                // Calls Activate with no arguments. A COM failure comes out of InvokeMember as a
                // TargetInvocationException and is thrown on to the caller.
                m_Worksheet.GetType().InvokeMember("Activate", BindingFlags.InvokeMethod, null, m_Worksheet, null);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public void PrintOut(int int_Copyes)
        {
            try
            {
                // PrintOut takes eight optional positional arguments. Missing.Value leaves each
                // slot at Excel's default, and only the third slot, the number of copies, is
                // filled from int_Copyes.
                object[] Parameters = new object[8] { System.Reflection.Missing.Value, System.Reflection.Missing.Value, int_Copyes, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value };
                m_Worksheet.GetType().InvokeMember("PrintOut", BindingFlags.InvokeMethod, null, m_Worksheet, Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void AddPicture(string str_PicFileName, float int_left, float int_top, float int_width, float int_height)
        {
            object objShape;
            // Shapes is read first because AddPicture belongs to the sheet's shape collection, not
            // to the sheet itself.
            objShape = m_Worksheet.GetType().InvokeMember("Shapes", BindingFlags.GetProperty, null, m_Worksheet, null);
            // Arguments are positional: the file name, two fixed values in the next two slots,
            // then left, top, width and height in points as given.
            object[] Parameters = new object[7] { str_PicFileName, 0, -1, int_left, int_top, int_width, int_height };

            objShape.GetType().InvokeMember("AddPicture", System.Reflection.BindingFlags.InvokeMethod, null, objShape, Parameters);

        }

    }

    /// <summary>
    /// Wraps one Excel range object. Every member goes back to that object with a fresh late-bound
    /// call, so no value read here is cached.
    /// </summary>
    public class Range
    {
        private object m_Range;

        public Range(object Range)
        {
            m_Range = Range;
        }

        public object Value
        {
            get
            {
                // Excel returns a single value for one cell, a two-dimensional array for a block,
                // and null for an empty cell.
                object o = m_Range.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, m_Range, null);
                return o;
            }
            set
            {
                object[] Parameters = new Object[1];
                Parameters[0] = value;
                m_Range.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, m_Range, Parameters);
            }
        }
        public object GetAddress
        {
            get
            {
                // Excel reports the address in absolute form, so removing every '$' turns "$B$3"
                // into "B3" and "$A$1:$B$2" into "A1:B2". The result is always a string, though
                // the property is typed as object.
                object o = m_Range.GetType().InvokeMember("Address", BindingFlags.GetProperty, null, m_Range, null);
                if (o == null)
                    throw new Exception("获取Address失败!");
                else
                    return o.ToString().Replace("$", "");
            }
        }

        public object GetAddressRow
        {
            get
            {
                // Splitting "$B$3" on '$' gives "", "B" and "3", so element 2 is the row text "3".
                // These positions fit a single-cell address.
                object o = m_Range.GetType().InvokeMember("Address", BindingFlags.GetProperty, null, m_Range, null);
                if (o == null)
                    throw new Exception("获取AddressRow失败!");
                else
                    return o.ToString().Split('$')[2];
            }
        }
        public object GetAddressCol
        {
            get
            {
                // Element 1 of the same split is the column letters, "B" for "$B$3".
                object o = m_Range.GetType().InvokeMember("Address", BindingFlags.GetProperty, null, m_Range, null);
                if (o == null)
                    throw new Exception("获取GetAddressCol失败!");
                else
                    return o.ToString().Split('$')[1];
            }
        }
       



        public object Value2
        {
            get
            {
                // Value2 differs from Value in that Excel returns dates and currency as plain
                // numbers, so a date cell reads back as a double here.
                object o = m_Range.GetType().InvokeMember("Value2", BindingFlags.GetProperty, null, m_Range, null);
                return o;
            }
            set
            {
                object[] Parameters = new Object[1];
                Parameters[0] = value;
                m_Range.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, m_Range, Parameters);
            }
        }
        ///Copy
        public void Copy()
        {
            object[] Parameters = new object[1];
            // Copy's single Destination argument is left as Type.Missing, which makes Excel copy
            // the range to the clipboard.
            Parameters[0] = Type.Missing;
            m_Range.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, m_Range, Parameters);
        }

        //Insert
        public void InsertDown()
        {
            object[] Parameters = new object[2];
            // -4121 goes into Insert's first argument, the shift direction. The second argument is
            // left at its default.
            Parameters[0] = -4121;
            Parameters[1] = Type.Missing;
            m_Range.GetType().InvokeMember("Insert", BindingFlags.InvokeMethod, null, m_Range, Parameters);
        }
        //Select
        public void Select()
        {
            m_Range.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, m_Range, null);
        }

        /// <summary>
        /// Sets a property named by a dotted path. Each segment except the last is read from the
        /// range itself, and the object from the last such read receives the final set. With
        /// "Font.Bold" it reads Font from the range and sets Bold on that font. With a plain
        /// "ColumnWidth" the loop does not run, so the range itself is set. A null read stops with
        /// an exception.
        /// </summary>
        public void InvokeProperty(string strJoinInvokeName, object PrValue)
        {
            object ObjectInvoke = m_Range;
            string[] tabstrJoinInvokeName = strJoinInvokeName.Split('.');
            for (int i = 0; i < tabstrJoinInvokeName.Length - 1; i++)
            {
                ObjectInvoke = m_Range.GetType().InvokeMember(tabstrJoinInvokeName[i], BindingFlags.GetProperty, null, m_Range, null);
                if (ObjectInvoke == null)
                    throw new Exception("获取属性出现错误!");
            }
            object[] Parameters = new Object[1];
            Parameters[0] = PrValue;
            ObjectInvoke.GetType().InvokeMember(tabstrJoinInvokeName[tabstrJoinInvokeName.Length - 1], BindingFlags.SetProperty, null, ObjectInvoke, Parameters);

        }

        public float Left
        {
            get
            {
                object o = m_Range.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, m_Range, null);
                // The returned number is converted through its text form with float.Parse. Top,
                // Width and Height use the same pattern.
                return float.Parse(o.ToString());
            }
            set
            {
                m_Range.GetType().InvokeMember("Left", BindingFlags.SetProperty, null, m_Range, new object[] { value });
            }
        }

        public float Top
        {
            get
            {
                object o = m_Range.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, m_Range, null);
                return float.Parse(o.ToString());
            }
            set
            {
                m_Range.GetType().InvokeMember("Top", BindingFlags.SetProperty, null, m_Range, new object[] { value });
            }
        }

        public float Width
        {
            get
            {
                object o = m_Range.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, m_Range, null);
                return float.Parse(o.ToString());
            }
            set
            {
                m_Range.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, m_Range, new object[] { value });
            }
        }
        public float Height
        {
            get
            {
                object o = m_Range.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, m_Range, null);
                return float.Parse(o.ToString());
            }
            set
            {
                m_Range.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, m_Range, new object[] { value });
            }
        }

        /// <summary>
        /// Resolves a dotted path the same way as InvokeProperty, then calls the final segment as a
        /// method with no arguments. For example, "Columns.AutoFit" reads Columns from the range
        /// and calls AutoFit on it.
        /// </summary>
        public void InvokeMethod(string strJoinInvokeName)
        {
            object ObjectInvoke = m_Range;
            string[] tabstrJoinInvokeName = strJoinInvokeName.Split('.');
            for (int i = 0; i < tabstrJoinInvokeName.Length - 1; i++)
            {
                ObjectInvoke = m_Range.GetType().InvokeMember(tabstrJoinInvokeName[i], BindingFlags.GetProperty, null, m_Range, null);
                if (ObjectInvoke == null)
                    throw new Exception("获取属性出现错误!");
            }

            ObjectInvoke.GetType().InvokeMember(tabstrJoinInvokeName[tabstrJoinInvokeName.Length - 1], BindingFlags.InvokeMethod, null, ObjectInvoke, null);

        }

    }


}
