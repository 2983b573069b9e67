/*
 * Shows a filtered, paged grid of log records. On Load it fills the date pickers, builds the grid
 * and pager through dg_init, then runs a first search. A search builds conditions from the date
 * pickers and keyword with GetConditions, stores them on dg, resets to page 1 and calls
 * SearchData. SearchData clamps the page index and loads one page through the virtual
 * GetListForPage. A subclass can override those two methods and set the header and order-column
 * fields in its constructor, since both are read only when dg_init runs at Load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Selnovia.Common;
using Selnovia.Model.common;
using Selnovia.BLL;
using Selnovia.Forms.cmn_forms;
using Selnovia.Forms.cmn_fun;

namespace Selnovia.Forms.mg_log
{
    /// <summary>
    /// 错误日志:tb_operation_errLog的分页列表(操作日志list_operationLog沿用此窗体)
    /// </summary>
    public partial class list_errorLog : BaseListForm
    {
        /// <summary>
        /// Shared by dg_init, SearchData and the pager, it holds the columns, conditions, page
        /// index, page size, record count and sort settings.
        /// </summary>
        public m_dataList dg = new m_dataList();
        bll_operationErrLog objBll = new bll_operationErrLog();
        protected string str_descriptionHeader = "错误信息";
        // Newest entries first.
        protected string str_orderColumn = "id";

        public list_errorLog()
        {
            InitializeComponent();
        }

        #region DataGrid初始化
        private void dg_init()
        {
            // Both the grid columns and dg's column list are cleared, so running dg_init again
            // rebuilds the columns instead of adding duplicates.
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg_list.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9F);
            dg_list.DefaultCellStyle.Font = new Font("宋体", 9F);

            dg_list.ReadOnly = true;
            dg.AddLabelColumn("操作时间", "operationDate", 130, true, true, true, "yyyy-MM-dd HH:mm:ss", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("操作人", "operators", 80, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("模块", "model", 160, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn(str_descriptionHeader, "description", 420, true, true, false, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("id", "id", 50, false, true);

            // SearchData is registered as dg's callback, so code holding dg can rerun the query
            // after changing the page or sort.
            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            dg.orderColumn = str_orderColumn;
            dg.isDesc = true;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            // Index 0 makes the first entry of pageSizeItems the default, and the page size is
            // read back from the combo text.
            combo_pageSize.SelectedIndex = 0;
            dg.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            m_dgvPara myPara = new m_dgvPara();
            myPara.displayRowNo = true;
            myPara.dgvColumnSort = true;
            InitDataGridView(dg_list, dg, myPara);
            InitPager(dg, tsbtn_first, tsbtn_pre, tsbtn_next, tsbtn_last, tstxt_page, tslab_page, tslab_recordCount, combo_pageSize);
        }
        #endregion

        #region 查询数据 AND 加载分页和批量数据
        /// <summary>
        /// 查询数据
        /// </summary>
        public void SearchData()
        {
            try
            {
                // The conditions stay null until btn_search_Click sets them, so a call made before
                // the first search does nothing.
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }

                // The page count uses the record count from the previous query; the new total is
                // stored after the fetch. With pageIndex 5 and 3 pages, pageIndex becomes 3. With
                // 0 pages, it first becomes 0 and then 1.
                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }

                m_pageInfo objPage = GetListForPage();
                dg.recordCount = objPage.recordCount;
                dg_list.DataSource = objPage.recordList;

                UpdatePagerInfor();
            }
            catch (Exception ex)
            {
                // Errors are reported through addMsg and not rethrown, so the grid keeps its last
                // contents.
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region Form Load
        private void list_errorLog_Load(object sender, EventArgs e)
        {
            try
            {
                dtp_begin.Value = Common_Fun.GetFirstDay();
                dtp_end.Value = Common_Fun.GetCurrentDate();
                dg_init();
                // Null arguments are passed because the handler does not read them.
                btn_search_Click(null, null);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 查询
        protected virtual m_pageInfo GetListForPage()
        {
            return objBll.GetListForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
        }

        protected virtual IList<m_conditionByForm> GetConditions()
        {
            IList<m_conditionByForm> ilstCon = new List<m_conditionByForm>();
            // Style 120 gives yyyy-mm-dd hh:mi:ss, and varchar(10) keeps only the date part. That
            // matches the pickers' yyyy-MM-dd text, so the comparison includes both end days.
            ilstCon.Add(new m_conditionByForm("Convert(varchar(10),operationDate,120)", dtp_begin.Text, dtp_begin, ">="));
            ilstCon.Add(new m_conditionByForm("Convert(varchar(10),operationDate,120)", dtp_end.Text, dtp_end, "<="));
            // isnull keeps a null column from making the whole concatenation null, which would
            // hide the row from the keyword match.
            ilstCon.Add(new m_conditionByForm("isnull(operators,'')+isnull(model,'')+isnull(description,'')", txt_keyWord.Text, txt_keyWord, m_condition.EnumType.Like));
            return ilstCon;
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(GetConditions());
            // A new filter always starts again from the first page.
            dg.pageIndex = 1;
            SearchData();
        }
        #endregion
    }
}
