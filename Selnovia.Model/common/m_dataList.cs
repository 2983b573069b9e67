/*
 * Gathers the grid columns and paging state for a list window. The Add methods build WinForms
 * columns through SetColumn and queue them in ilstColumns, and GetPageCountText derives pageCount
 * from a record count and pageSize. Paging starts at page 1 with 20 rows, and ilstMoreConditon
 * stays null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 列表窗口的表格列、分页及查询状态
    /// </summary>
    public class m_dataList
    {
        public m_dataList()
        {
            ilstColumns = new List<DataGridViewColumn>();
            pageIndex = 1;
            pageSize = 20;
            // The items are strings while pageSize is an int, so a chosen item must be parsed
            // before use.
            pageSizeItems = new object[] { "20", "50", "100", "200", "500" };
        }
        public object ObjDelegate { get; set; }
        public IList<DataGridViewColumn> ilstColumns { get; set; }
        public IList<m_condition> ilstMoreConditon { get; set; }
        public DataGridViewRowCollection dgvRowCollection { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
        public int pageCount { get; set; }
        public int recordCount { get; set; }
        public string orderColumn { get; set; }
        public bool isDesc { get; set; }
        public object[] pageSizeItems { get; set; }

        public void AddLabelColumn(string str_headerText, string str_name, int int_width, bool bool_visible, bool bool_readOnly)
        {
            AddLabelColumn(str_headerText, str_name, int_width, bool_visible, bool_readOnly, false, "", DataGridViewContentAlignment.MiddleLeft);
        }
        public void AddLabelColumn(string str_headerText, string str_name, int int_width, bool bool_visible, bool bool_readOnly, bool bool_sortable, string str_format, DataGridViewContentAlignment obj_align)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            SetColumn(col, str_headerText, str_name, int_width, bool_visible, bool_readOnly);
            // Programmatic mode keeps the grid from sorting on header clicks by itself, so sorting
            // must be done in code.
            col.SortMode = bool_sortable ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
            col.DefaultCellStyle.Format = str_format;
            col.DefaultCellStyle.Alignment = obj_align;
            ilstColumns.Add(col);
        }
        public void AddCheckBoxColumn(string str_headerText, string str_name, int int_width, bool bool_visible, bool bool_editable, bool bool_sortable, DataGridViewContentAlignment obj_align)
        {
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
            SetColumn(col, str_headerText, str_name, int_width, bool_visible, !bool_editable);
            // Undoes the binding SetColumn set from the name, leaving the check box column unbound
            // so its values come from code.
            col.DataPropertyName = "";
            col.SortMode = bool_sortable ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
            col.DefaultCellStyle.Alignment = obj_align;
            ilstColumns.Add(col);
        }
        public void AddButtonColumn(string str_headerText, bool bool_readOnly, string str_buttonText, int int_width, bool bool_visible, bool bool_useText)
        {
            DataGridViewButtonColumn col = new DataGridViewButtonColumn();
            // The name is "btn_" plus the button text, so two buttons with the same text share a
            // name.
            SetColumn(col, str_headerText, "btn_" + str_buttonText, int_width, bool_visible, bool_readOnly);
            col.DataPropertyName = "";
            col.Text = str_buttonText;
            col.UseColumnTextForButtonValue = bool_useText;
            // Insert at index 0 puts each button before every column added so far, so a later
            // button lands ahead of an earlier one.
            ilstColumns.Insert(0, col);
        }
        private static void SetColumn(DataGridViewColumn col, string str_headerText, string str_name, int int_width, bool bool_visible, bool bool_readOnly)
        {
            col.HeaderText = str_headerText;
            col.Name = str_name;
            col.DataPropertyName = str_name;
            col.Width = int_width;
            col.Visible = bool_visible;
            col.ReadOnly = bool_readOnly;
        }
        /// <summary>
        /// 总页数(向上取整)
        /// </summary>
        public int getPagesCount(int int_recordCount, int int_pageSize)
        {
            // Guards against division by zero: a page size of zero or less yields zero pages.
            if (int_pageSize <= 0)
            {
                return 0;
            }
            // Ceiling division: 45 records at 20 per page gives (45 + 19) / 20 = 3, 40 records
            // give 2, and 0 records give 0.
            return (int_recordCount + int_pageSize - 1) / int_pageSize;
        }
        public string GetPageCountText(int int_recordCount)
        {
            // Stores recordCount and pageCount as side effects before building the text.
            recordCount = int_recordCount;
            pageCount = getPagesCount(int_recordCount, pageSize);
            // Shows page 0 when there are no records, otherwise pageIndex as stored, with no check
            // against pageCount. 45 records at pageIndex 2 yield "第2页/共3页".
            return "第" + (int_recordCount == 0 ? 0 : pageIndex) + "页/共" + pageCount + "页";
        }
        public string GetRecordCountText(int int_recordCount)
        {
            // Only formats the count and does not update recordCount, so 45 yields "共45条".
            return "共" + int_recordCount + "条";
        }
    }
}
