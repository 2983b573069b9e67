/*
 * Shows packing records, one row per product barcode, in a paged, read-only grid with the highest
 * id first, and opens the scan-packing form. On load, dg_init fills the shared m_dataList dg with
 * columns, sort order and page size, and then btn_search_Click runs the first query. The search
 * turns the box-number and barcode text boxes into conditions on dg, resets to page 1 and calls
 * SearchData. SearchData clamps the page index, fetches one page from bll_packing_list and stores
 * the record count back into dg for the pager. SearchData is also registered as dg's delegate, so
 * anything holding dg can run it again.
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
    /// 装箱明细: 产品条码装箱记录(v_packing_list), 由此打开扫描装箱/出箱
    /// </summary>
    public partial class frmScanBoxOrderPacking_list : BaseListForm
    {
        /// <summary>
        /// Shared paging and filter state; dg_init, btn_search_Click and SearchData all read and
        /// write it.
        /// </summary>
        public m_dataList dg = new m_dataList();
        bll_packing_list objBll_pk = new bll_packing_list();

        public frmScanBoxOrderPacking_list()
        {
            InitializeComponent();
        }

        private void dg_init()
        {
            // Clearing both column collections lets dg_init run again without adding the columns
            // twice.
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg.AddLabelColumn("箱号", "boxNoCustom", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("产品条码", "SN", 150, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("产品名称", "itemName", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("数量", "qty", 50, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("检验", "SNText", 50, true, true, false, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("等级", "model", 50, true, true, false, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("装箱人", "creator", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            // The packing time column is the only one here with an explicit date format; the other
            // columns pass an empty format string.
            dg.AddLabelColumn("装箱时间", "createDate", 130, true, true, true, "yyyy-MM-dd HH:mm:ss", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("出库时间", "createDateCK", 130, true, true, false, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("id", "id", 50, false, true);
            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            // Sorting by id descending puts the highest ids at the top.
            dg.orderColumn = "id";
            dg.isDesc = true;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            // Selecting the first size and reading its text back keeps dg.pageSize the same as the
            // combo.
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
                // Each condition carries its own text box together with the trimmed text, and
                // CommonFormsFun.GetConditionByForm turns the pairs into dg's condition list.
                ilstCon.Add(new m_conditionByForm("SN", txts_SN.Text.Trim(), txts_SN));
                dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(ilstCon);
                // The search goes back to page 1, so an old page index is not applied to a new
                // filter.
                dg.pageIndex = 1;
                SearchData();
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
                // Conditions are null until the first search has run, so an early call does
                // nothing.
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }
                // The page count here uses the previous query's record count. For example, if the
                // page index is 5 and the page count is 3, the index is clamped to 3; if the page
                // count is 0, the index becomes 0 and the next check raises it to 1.
                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }

                m_pageInfo objPage = objBll_pk.GetListForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
                // The record count is stored before UpdatePagerInfor, so the pager reflects this
                // fetch.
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

        private void frmScanBoxOrderPacking_list_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid and page size are set up before the first search, because SearchData
                // depends on them.
                dg_init();
                btn_search_Click(sender, e);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        /// <summary>
        /// 扫描装箱/出箱(权限在frmScanBoxPacking内检查)
        /// </summary>
        private void tlsbtn_scan_Click(object sender, EventArgs e)
        {
            try
            {
                // The form opened by OpenFormNone is cast back to frmScanBoxPacking, and init(0)
                // is then called on it.
                frmScanBoxPacking frm = (frmScanBoxPacking)Common_Fun.OpenFormNone(new frmScanBoxPacking(), "产品装箱扫描", CommonValue.Global.frmMain);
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
