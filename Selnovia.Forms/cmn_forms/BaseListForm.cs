/*
 * Base for list forms, adding a paging toolbar driven by one m_dataList. A derived form calls
 * InitPager once with its toolbar items; it stores them and wires their events. Every paging
 * action goes through GoToPage, which sets pageIndex and runs the list's ObjDelegate to query
 * again. After each query the derived form calls UpdatePagerInfor to recompute the page count and
 * refresh the buttons and labels. InitPager must run before either of these, since both use the
 * stored fields.
 */
using System;
using System.Windows.Forms;
using Selnovia.Common;
using Selnovia.Model.common;

namespace Selnovia.Forms.cmn_forms
{
    /// <summary>
    /// 列表窗体:BaseForm 加上分页栏
    /// </summary>
    public class BaseListForm : BaseForm
    {
        /// <summary>
        /// The list state is shared with the derived form; pageIndex, pageSize, pageCount,
        /// recordCount and ObjDelegate are read and written through it.
        /// </summary>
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
            // Previous stays on page 1 when already there, and Next likewise stays on pageCount,
            // so neither goes out of range even if clicked.
            pre.Click += delegate { GoToPage(obj_pagerList.pageIndex != 1 ? obj_pagerList.pageIndex - 1 : obj_pagerList.pageIndex); };
            next.Click += delegate { GoToPage(obj_pagerList.pageIndex != obj_pagerList.pageCount ? obj_pagerList.pageIndex + 1 : obj_pagerList.pageIndex); };
            last.Click += delegate { GoToPage(obj_pagerList.pageCount); };
            txtPage.KeyPress += delegate(object theSender, KeyPressEventArgs theE)
            {
                // Every key is suppressed first; only digits and backspace (8) are let through.
                // Enter triggers a jump.
                theE.Handled = true;
                if (theE.KeyChar == (char)Keys.Enter)
                {
                    int int_page = DBConvert.ToInt32(tstxt_pagerPage.Text);
                    // The typed page is clamped to 1..pageCount: with 5 pages, 9 goes to 5 and 0
                    // goes to 1; with pageCount 0 the result is 0.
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
                // If the combo text converts to less than 1, the first item's size is used
                // instead.
                if (obj_pagerList.pageSize < 1)
                {
                    obj_pagerList.pageSize = DBConvert.ToInt32(combo_pagerPageSize.Items[0]);
                }
                // Changing the page size restarts at page 1, since the old index may exceed the
                // new page count.
                GoToPage(1);
            };
        }

        private void GoToPage(int int_page)
        {
            obj_pagerList.pageIndex = int_page;
            // The box shows the new page before the requery; the cast below requires ObjDelegate
            // to be a SelnoviaDelegate.InvokeMethod.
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
            // pageCount is recomputed only here, so the Next/Last buttons and the page box clamp
            // use the count from the last query.
            obj_pagerList.pageCount = obj_pagerList.getPagesCount(obj_pagerList.recordCount, obj_pagerList.pageSize);
            tsbtn_pagerNext.Enabled = obj_pagerList.pageIndex < obj_pagerList.pageCount;
            tsbtn_pagerLast.Enabled = obj_pagerList.pageIndex < obj_pagerList.pageCount;
            // With no records the box shows 0 rather than the page index.
            tstxt_pagerPage.Text = obj_pagerList.recordCount == 0 ? "0" : obj_pagerList.pageIndex.ToString();
            tslab_pagerPage.Text = obj_pagerList.GetPageCountText(obj_pagerList.recordCount);
            tslab_pagerRecordCount.Text = obj_pagerList.GetRecordCountText(obj_pagerList.recordCount);
        }
    }
}
