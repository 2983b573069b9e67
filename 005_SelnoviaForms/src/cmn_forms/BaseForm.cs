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
            // Errors from activation or memory flushing are logged, not rethrown, so the form
            // still opens and closes.
            try
            {
                base.OnActivated(e);
                Common_Fun.FlushMemory();
            }
            catch (Exception ex)
            {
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
            new SelectCondition
                                   {
                                       Opener = this,
                                       IlstColumnsName = ilst_Name,
                                       ObjDataList = obj_DataList
                                   }.ShowDialog();
        }

        protected virtual void InitDataGridView(DataGridView obj_DGV, m_dataList obj_dataList, m_dgvPara dgvP)
        {
            // Columns come from the data list and are added once per call, so a second call on the
            // same grid adds them again.
            foreach (DataGridViewColumn _col in obj_dataList.ilstColumns)
            {
                if (!dgvP.dgvColumnSort)
                    _col.SortMode = DataGridViewColumnSortMode.NotSortable;
                obj_DGV.Columns.Add(_col);
            }
            // Turning off auto-generation keeps data binding from adding columns beyond the
            // configured ones.
            obj_DGV.AutoGenerateColumns = false;

            if (dgvP.AlternatingRowsColor)
            {
                obj_DGV.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);
            }

            if (dgvP.displayRowNo)
            {
                // Handlers are attached on every call and never removed, so repeated
                // initialisation stacks them.
                obj_DGV.RowPostPaint += delegate(object theSender, DataGridViewRowPostPaintEventArgs theE)
                {
                    // The header text rectangle is 4 pixels narrower than the row header, so
                    // right-aligned numbers stay clear of its edge.
                    Rectangle _headerB = new Rectangle(theE.RowBounds.Location.X, theE.RowBounds.Location.Y, obj_DGV.RowHeadersWidth - 4, theE.RowBounds.Height);

                    // Row number continues across pages: with pageIndex 3 and pageSize 20, the
                    // first row shows 41. pageIndex is taken as 1-based.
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

                    if (_tmpColumn.SortMode == DataGridViewColumnSortMode.NotSortable)
                        return;

                    // Every header click flips the direction, even when a different column is
                    // clicked, so a new column may start descending.
                    obj_dataList.isDesc = !obj_dataList.isDesc;
                    obj_dataList.orderColumn = _tmpColumn.Name;
                    ((SelnoviaDelegate.InvokeMethod)obj_dataList.ObjDelegate)();
                    // The glyph is set after the reload so it matches the order just requested.
                    _tmpColumn.HeaderCell.SortGlyphDirection = obj_dataList.isDesc ? SortOrder.Descending : SortOrder.Ascending;
                }; //End ColumnHeaderMouseClick
            }

            obj_DGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            obj_DGV.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(224, 224, 224);
            obj_DGV.RowsDefaultCellStyle.SelectionForeColor = Color.FromArgb(192, 64, 0);
        }

        #region 分页
        private m_dataList obj_pagerList;
        private ToolStripButton tsbtn_pagerFirst, tsbtn_pagerPre, tsbtn_pagerNext, tsbtn_pagerLast;
        private ToolStripTextBox tstxt_pagerPage;
        private ToolStripLabel tslab_pagerPage, tslab_pagerRecordCount;
        private ToolStripComboBox combo_pagerPageSize;

        /// <summary>
        /// 分页栏:首页、上一页、下一页、末页、页码(回车跳转)、每页条数;翻页后调用 obj_dataList.ObjDelegate
        /// </summary>
        protected void InitPager(m_dataList obj_dataList, ToolStripButton first, ToolStripButton pre, ToolStripButton next, ToolStripButton last,
            ToolStripTextBox txtPage, ToolStripLabel labPage, ToolStripLabel labRecordCount, ToolStripComboBox comboPageSize)
        {
            obj_pagerList = obj_dataList;
            tsbtn_pagerFirst = first;
            tsbtn_pagerPre = pre;
            tsbtn_pagerNext = next;
            tsbtn_pagerLast = last;
            tstxt_pagerPage = txtPage;
            tslab_pagerPage = labPage;
            tslab_pagerRecordCount = labRecordCount;
            combo_pagerPageSize = comboPageSize;
            first.Click += delegate { GoToPage(1); };
            pre.Click += delegate { GoToPage(obj_pagerList.pageIndex != 1 ? obj_pagerList.pageIndex - 1 : obj_pagerList.pageIndex); };
            next.Click += delegate { GoToPage(obj_pagerList.pageIndex != obj_pagerList.pageCount ? obj_pagerList.pageIndex + 1 : obj_pagerList.pageIndex); };
            last.Click += delegate { GoToPage(obj_pagerList.pageCount); };
            txtPage.KeyPress += delegate(object theSender, KeyPressEventArgs theE)
            {
                theE.Handled = true;
                if (theE.KeyChar == (char)Keys.Enter)
                {
                    int int_page = DBConvert.ToInt32(tstxt_pagerPage.Text);
                    GoToPage(Math.Min(Math.Max(int_page, 1), obj_pagerList.pageCount));
                }
                if ((theE.KeyChar >= '0' && theE.KeyChar <= '9') || theE.KeyChar == 8)
                {
                    theE.Handled = false;
                }
            };
            comboPageSize.SelectedIndexChanged += delegate
            {
                obj_pagerList.pageSize = DBConvert.ToInt32(combo_pagerPageSize.Text);
                if (obj_pagerList.pageSize < 1)
                {
                    obj_pagerList.pageSize = DBConvert.ToInt32(combo_pagerPageSize.Items[0]);
                }
                GoToPage(1);
            };
        }

        private void GoToPage(int int_page)
        {
            obj_pagerList.pageIndex = int_page;
            tstxt_pagerPage.Text = obj_pagerList.pageIndex.ToString();
            ((SelnoviaDelegate.InvokeMethod)obj_pagerList.ObjDelegate)();
        }

        /// <summary>
        /// 查询后更新分页栏:按钮是否可用、页码、总页数、总记录数
        /// </summary>
        protected void UpdatePagerInfor()
        {
            tsbtn_pagerFirst.Enabled = obj_pagerList.pageIndex > 1;
            tsbtn_pagerPre.Enabled = obj_pagerList.pageIndex > 1;
            obj_pagerList.pageCount = obj_pagerList.getPagesCount(obj_pagerList.recordCount, obj_pagerList.pageSize);
            tsbtn_pagerNext.Enabled = obj_pagerList.pageIndex < obj_pagerList.pageCount;
            tsbtn_pagerLast.Enabled = obj_pagerList.pageIndex < obj_pagerList.pageCount;
            tstxt_pagerPage.Text = obj_pagerList.recordCount == 0 ? "0" : obj_pagerList.pageIndex.ToString();
            tslab_pagerPage.Text = obj_pagerList.GetPageCountText(obj_pagerList.recordCount);
            tslab_pagerRecordCount.Text = obj_pagerList.GetRecordCountText(obj_pagerList.recordCount);
        }
        #endregion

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
