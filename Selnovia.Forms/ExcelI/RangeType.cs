/*
 * Declares the RangeType enumeration in the ExcelI namespace, with two members: Range and Rows.
 */
using System;
using System.Data;
using System.Windows.Forms;


using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using Excel = Microsoft.Office.Interop.Excel;

using System.Data.OleDb;
using System.Data.SqlClient;

namespace ExcelI
{
    public enum RangeType
    {
        Range,
        Rows 
    }
}
