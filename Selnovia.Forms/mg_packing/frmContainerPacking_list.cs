/*
 * Lists packing boxes with their outbound status in a paged grid, and opens the scan-outbound
 * form. On load, the state filter is reset, dg_init sets up the grid and pager, and a search runs.
 * btn_search_Click turns the box number, order number and state choice into dg.ilstMoreConditon
 * and goes back to page 1. SearchData then clamps the page index, fetches one page from
 * bll_container and rebinds the grid. The shared dg object keeps the filters, sort, page size,
 * page index and record count between these calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Selnovia.Common;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.BLL;
using Selnovia.Forms.cmn_forms;
using Selnovia.Forms.cmn_fun;

namespace Selnovia.Forms.mg_packing
{
    /// <summary>
    /// 装大箱: 箱子及其出库状态, 由此打开扫描出库/撤销出库
    /// </summary>
    public partial class frmContainerPacking_list : BaseListForm
    {
        /// <summary>
        /// Paging, sort and filter state shared by dg_init, btn_search_Click and SearchData.
        /// </summary>
        public m_dataList dg = new m_dataList();
        bll_container objBll_container = new bll_container();

        public frmContainerPacking_list()
        {
            InitializeComponent();
        }

        private void dg_init()
        {
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg.AddLabelColumn("箱号", "boxNoCustom", 130, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("订单号", "lotNo", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("客户", "customerName", 100, true, true, false, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("订单装箱数", "BoxGoodsTotalQty", 80, true, true, false, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("产品条码数", "SNCount2", 80, true, true, false, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("创建时间", "createDate", 130, true, true, true, "yyyy-MM-dd HH:mm:ss", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("出库人", "creatorCK", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("出库时间", "createDateCK", 130, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("id", "id", 50, false, true);
            // SearchData is handed to dg as its callback, so anything in the list machinery that
            // invokes it reloads with the current dg state.
            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            // Default order is descending by id.
            dg.orderColumn = "id";
            dg.isDesc = true;

            // The combo must be filled and given a selection before its Text is read as the page
            // size, which here is the first entry of pageSizeItems.
            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            combo_pageSize.SelectedIndex = 0;
            dg.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            m_dgvPara myPara = new m_dgvPara();
            myPara.displayRowNo = true;
            myPara.dgvColumnSort = true;
            InitDataGridView(dg_list, dg, myPara);
            InitPager(dg, tsbtn_first, tsbtn_pre, tsbtn_next, tsbtn_last, tstxt_page, tslab_page, tslab_recordCount, combo_pageSize);
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            try
            {
                IList<m_conditionByForm> ilstCon = new List<m_conditionByForm>();
                ilstCon.Add(new m_conditionByForm("boxNoCustom", txts_boxNo.Text.Trim(), txts_boxNo));
                ilstCon.Add(new m_conditionByForm("lotNo", txts_orderNo.Text.Trim(), txts_orderNo));
                // Builds the conditions from the two search text boxes; the state conditions below
                // are appended to this list.
                dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(ilstCon);
                //出库状态: creatorCK 非空为已出库
                if (combo_state.SelectedIndex == 1)
                {
                    // creatorCK equal to the empty string means not yet shipped out; index 0 adds
                    // no state condition, so all boxes match.
                    dg.ilstMoreConditon.Add(new m_condition("creatorCK", "", m_condition.EnumType.Equ));
                }
                if (combo_state.SelectedIndex == 2)
                {
                    // A non-empty creatorCK means the box has been shipped out.
                    dg.ilstMoreConditon.Add(new m_condition("creatorCK", "", m_condition.EnumType.NotEqu));
                }
                // A new filter always starts from its first page.
                dg.pageIndex = 1;
                SearchData();
                // recordCount is read after SearchData has stored the new total.
                Common_Fun.addMsg("查询到: " + dg.recordCount.ToString() + " 条记录.", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        #region 查询数据
        public void SearchData()
        {
            try
            {
                // Until a condition list has been set, nothing is queried.
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }
                // The clamp uses the total from the previous query. If pageIndex is 5 and
                // pageCount is 3, it becomes 3; if pageCount is 0, it becomes 0 and is then raised
                // to 1.
                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }

                m_pageInfo objPage = objBll_container.GetListForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
                // This total is what the next call's clamp and the pager work from.
                dg.recordCount = objPage.recordCount;
                dg_list.DataSource = objPage.recordList;

                UpdatePagerInfor();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        private void frmContainerPacking_list_Load(object sender, EventArgs e)
        {
            try
            {
                // State 0 is set before the first search, so that search adds no status filter.
                combo_state.SelectedIndex = 0;
                dg_init();
                // Runs a search at once so the list is filled when the form opens.
                btn_search_Click(sender, e);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        /// <summary>
        /// 扫描出库/撤销出库(权限ContainerPacking_Save/_Delete在frmScanBoxCK内检查)
        /// </summary>
        private void tlsbtn_scanCK_Click(object sender, EventArgs e)
        {
            try
            {
                frmScanBoxCK frm = (frmScanBoxCK)Common_Fun.OpenFormNone(new frmScanBoxCK(), "扫描出库", CommonValue.Global.frmMain);
                // init is called on the instance returned by OpenFormNone, after the form has been
                // opened.
                frm.init(0);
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
