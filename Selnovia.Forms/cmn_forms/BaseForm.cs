/*
 * Provides a Windows Forms base form whose subclasses release memory when activated or closed, can
 * open a modal search-condition dialog, and can set up a DataGridView from a column list and
 * display options. InitDataGridView adds row numbers that follow paging, and a header-click
 * handler that changes the sort on the shared list object and calls its stored delegate to reload
 * the data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selnovia.Common;
using Selnovia.Model.common;

namespace Selnovia.Forms.cmn_forms
{
    public class BaseForm : Form
    {
        public static bool IsForm = true;
        public object DockAreas;

        public BaseForm()
        {
        }

        protected override void OnActivated(EventArgs e)
        {
            try
            {
                base.OnActivated(e);
                Common_Fun.FlushMemory();
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown by an Activated handler run inside
                // base.OnActivated, is passed to addMsg with level 2 and is not rethrown.
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            try
            {
                base.OnClosed(e);
                Common_Fun.FlushMemory();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        protected virtual void OpenMoreSearch(IList<m_search> ilst_Name, m_dataList obj_DataList)
        {
            // ShowDialog blocks until the dialog closes, and the dialog gets this form as Opener
            // together with the list object it works on.
            new SelectCondition
                                   {
                                       Opener = this,
                                       IlstColumnsName = ilst_Name,
                                       ObjDataList = obj_DataList
                                   }.ShowDialog();
        }

        protected virtual void InitDataGridView(DataGridView obj_DGV, m_dataList obj_dataList, m_dgvPara dgvP)
        {
            // Columns are added in list order; when sorting is off, each is made NotSortable so
            // header clicks leave it unsorted.
            foreach (DataGridViewColumn _col in obj_dataList.ilstColumns)
            {
                if (!dgvP.dgvColumnSort)
                    _col.SortMode = DataGridViewColumnSortMode.NotSortable;
                obj_DGV.Columns.Add(_col);
            }
            // With this false, data binding shows only the columns added above.
            obj_DGV.AutoGenerateColumns = false;

            if (dgvP.AlternatingRowsColor)
            {
                obj_DGV.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);
            }

            if (dgvP.displayRowNo)
            {
                obj_DGV.RowPostPaint += delegate(object theSender, DataGridViewRowPostPaintEventArgs theE)
                {
                    // The row header width minus 4 pixels leaves a small right margin for the
                    // right-aligned number.
                    Rectangle _headerB = new Rectangle(theE.RowBounds.Location.X, theE.RowBounds.Location.Y, obj_DGV.RowHeadersWidth - 4, theE.RowBounds.Height);

                    // The number continues across pages: with pageIndex 3, pageSize 20 and
                    // RowIndex 0 it shows 41.
                    TextRenderer.DrawText(theE.Graphics, (((obj_dataList.pageIndex - 1) * obj_dataList.pageSize) + theE.RowIndex + 1).ToString(),
                        obj_DGV.RowHeadersDefaultCellStyle.Font, _headerB, obj_DGV.RowHeadersDefaultCellStyle.ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
                }; //End RowPostPaint
            }

            if (dgvP.dgvColumnSort)
            {
                obj_DGV.ColumnHeaderMouseClick += delegate(object theSender, DataGridViewCellMouseEventArgs theE)
                {
                    DataGridViewColumn _tmpColumn = obj_DGV.Columns[theE.ColumnIndex];

                    // Columns marked NotSortable ignore header clicks.
                    if (_tmpColumn.SortMode == DataGridViewColumnSortMode.NotSortable)
                        return;

                    // One isDesc flag is flipped on every click, whichever column was clicked, so
                    // a newly clicked column may start in descending order.
                    obj_dataList.isDesc = !obj_dataList.isDesc;
                    obj_dataList.orderColumn = _tmpColumn.Name;
                    ((SelnoviaDelegate.InvokeMethod)obj_dataList.ObjDelegate)();
                    // The sort arrow is updated only after the reload delegate returns.
                    _tmpColumn.HeaderCell.SortGlyphDirection = obj_dataList.isDesc ? SortOrder.Descending : SortOrder.Ascending;
                }; //End ColumnHeaderMouseClick
            }

            obj_DGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            obj_DGV.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(224, 224, 224);
            obj_DGV.RowsDefaultCellStyle.SelectionForeColor = Color.FromArgb(192, 64, 0);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new Size(292, 266);
            this.Name = "BaseForm";
            this.Load += new EventHandler(this.BaseForm_Load);
            this.ResumeLayout(false);
        }

        private void BaseForm_Load(object sender, EventArgs e)
        {
            // Nothing
        }
    }
}
