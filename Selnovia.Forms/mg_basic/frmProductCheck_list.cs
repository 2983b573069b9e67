/*
 * Lists product labels that have passed scan inspection, one page at a time, using
 * bll_genrate_lable_detail. On load the form fills the grade list and the date range, builds the
 * grid columns through dg_init, and then runs the search handler, so the columns and page size
 * exist before the first query. btn_search_Click rebuilds dg.ilstMoreConditon and goes back to
 * page 1. SearchData clamps the page against the last known record count, fetches that page and
 * stores the new count. SearchData is also set as dg.ObjDelegate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Selnovia.Common;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.BLL;
using Selnovia.Forms.cmn_forms;
using Selnovia.Forms.cmn_fun;
using static Selnovia.Common.CommonValue;

namespace Selnovia.Forms.mg_basic
{
    /// <summary>
    /// 扫描检验:已检验的产品标签列表
    /// </summary>
    public partial class frmProductCheck_list : BaseListForm
    {
        public m_dataList dg = new m_dataList();
        /// <summary>
        /// Data source for the label detail rows shown in this list.
        /// </summary>
        bll_genrate_lable_detail objBLL_Detail = new bll_genrate_lable_detail();

        public frmProductCheck_list()
        {
            InitializeComponent();
        }

        #region DataGrid初始化
        /// <summary>
        /// Clears both the grid's columns and dg.ilstColumns before adding columns, so a repeated
        /// call does not add them twice.
        /// </summary>
        private void dg_init()
        {
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg.AddLabelColumn("SN号", "SN", 160, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("产品名称", "item", 150, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("等级", "model", 50, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("扫描次数", "isPrint", 70, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("检验人", "creatorCheck", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("检验时间", "createDateCheck", 130, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("投单人", "creator", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("投单时间", "createDate", 130, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("生成单号", "docNo", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("id", "id", 50, false, false);

            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            // Rows are sorted by inspection time, newest first.
            dg.orderColumn = "createDateCheck";
            dg.isDesc = true;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            combo_pageSize.SelectedIndex = 0;
            combo_pageSize.Text = "50";
            // The page size is parsed from the combo text, so with "50" dg.pageSize becomes 50.
            dg.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            m_dgvPara myPara = new m_dgvPara();
            myPara.displayRowNo = true;
            InitDataGridView(dg_list, dg, myPara);
            InitPager(dg, tsbtn_first, tsbtn_pre, tsbtn_next, tsbtn_last, tstxt_page, tslab_page, tslab_recordCount, combo_pageSize);
        }
        #endregion

        #region 查询数据
        public void SearchData()
        {
            try
            {
                // Until btn_search_Click has built the conditions, this returns without querying.
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }
                // The page count comes from the record count of the previous query. If the page
                // count is 0, pageIndex 1 is first lowered to 0 and then raised back to 1 by the
                // next check.
                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }
                m_pageInfo objPage = objBLL_Detail.GetListForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
                // The count is stored after the fetch, so the next clamp uses this result.
                dg.recordCount = objPage.recordCount;
                dg_list.DataSource = objPage.recordList;
                UpdatePagerInfor();
            }
            catch (Exception ex)
            {
                // Errors are reported instead of rethrown. DataSource is not reassigned, so the
                // grid keeps the previous page.
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            IList<m_conditionByForm> ilstCon = new List<m_conditionByForm>();
            // Style 120 truncated to varchar(10) keeps only the date part of createDateCheck, so
            // both bounds compare whole days and the end day is included.
            ilstCon.Add(new m_conditionByForm("CONVERT(varchar(10),createDateCheck,120)", dtp_begin.Text, dtp_begin, ">="));
            ilstCon.Add(new m_conditionByForm("CONVERT(varchar(10),createDateCheck,120)", dtp_end.Text, dtp_end, "<="));
            ilstCon.Add(new m_conditionByForm("SN", txt_SN_search.Text, txt_SN_search));
            // 只列出已检验的标签: 检验人不为空
            dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(ilstCon);
            // Added after GetConditionByForm, so this condition applies whatever the form fields
            // hold.
            dg.ilstMoreConditon.Add(new m_condition("creatorCheck", "", "<>"));
            // Index 0 is "全部", added in Load, so the grade filter applies only when A–D is chosen.
            if (comb_model.SelectedIndex > 0)
            {
                dg.ilstMoreConditon.Add(new m_condition("model", comb_model.Text, "="));
            }
            // New conditions mean a new result set, so paging restarts at the first page.
            dg.pageIndex = 1;
            SearchData();
            // Shows the count SearchData just stored, or the previous count if the query failed.
            Common_Fun.addMsg("查询到: " + dg.recordCount.ToString() + " 条记录.", 0);
        }
        #endregion

        #region Form Load
        private void frmProductCheck_list_Load(object sender, EventArgs e)
        {
            try
            {
                // The items must be added before SelectedIndex is set to 0.
                comb_model.Items.AddRange(new string[] { "全部", "A", "B", "C", "D" });
                comb_model.SelectedIndex = 0;
                dtp_begin.Value = Common_Fun.GetFirstDay();
                dtp_end.Value = Common_Fun.GetCurrentDate();
                dg_init();
                // Runs the first search with the default range, from the first day to the current
                // date, and with all grades.
                btn_search_Click(sender, e);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        /// <summary>
        /// 打开扫描检验: 扫描次数以商品的包装数量为准
        /// </summary>
        private void tlsbtn_check_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the inspection form as a separate window owned by Global.frmMain.
                Form form = Common_Fun.OpenFormNone(new frmProductCheck(), "扫描检验", Global.frmMain, false);
                ((frmProductCheck)form).init(0, 1);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void tlsbtn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
