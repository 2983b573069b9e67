/*
 * Lists label generation batches one page at a time through bll_genrate_lable_head, filtered by
 * document number and product code and sorted by id, highest first. On load dg_init builds the
 * columns and page size, then the search handler sets the conditions, resets to page 1 and calls
 * SearchData. The toolbar and double-click read the selected row's id through GetCurrentId and
 * open frmProductLable_edit through OpenEdit. Id 0 means a new batch; otherwise the batch is
 * viewed or, with init_CopyHead, copied. A separate button opens frmProductTD.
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
    /// 产品投单:产品标签生成批次列表
    /// </summary>
    public partial class frmProductLable_list : BaseListForm
    {
        public m_dataList dg = new m_dataList();
        /// <summary>
        /// Data source for the batch head rows.
        /// </summary>
        bll_genrate_lable_head objBllHead = new bll_genrate_lable_head();

        public frmProductLable_list()
        {
            InitializeComponent();
        }

        #region DataGrid初始化
        /// <summary>
        /// Both column lists are cleared first, so repeated calls rebuild the grid rather than
        /// adding to it.
        /// </summary>
        private void dg_init()
        {
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg.AddLabelColumn("生成单号", "docNo", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("物料编码", "productCode", 90, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("生产日期", "manufactureDate", 80, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("线别代码", "productTypeCode", 70, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("生产商代码", "supplierCode", 80, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("年份代码", "yearCode", 70, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("月份代码", "monthCode", 70, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("起始序号", "snFrom", 70, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("结束序号", "snTo", 70, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("标签份数", "snQty", 70, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("创建人", "creator", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("创建时间", "createDate", 130, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            // The id column is the one GetCurrentId reads to identify the selected batch.
            dg.AddLabelColumn("id", "id", 50, false, false);

            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            // Sorting by id descending puts the highest id first.
            dg.orderColumn = "id";
            dg.isDesc = true;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            combo_pageSize.SelectedIndex = 0;
            combo_pageSize.Text = "50";
            // The page size is parsed from the combo text, so "50" gives 50 rows per page.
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
                // Before the first search has set conditions, nothing is queried.
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }
                // The clamp uses the previous query's record count. With a count of 0, pageIndex
                // falls to 0 and the next check puts it back to 1.
                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }
                m_pageInfo objPage = objBllHead.GetListForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
                // Saved after the fetch, so the next clamp and the search message use it.
                dg.recordCount = objPage.recordCount;
                dg_list.DataSource = objPage.recordList;
                UpdatePagerInfor();
            }
            catch (Exception ex)
            {
                // On failure the grid keeps its previous DataSource and the error is only shown.
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            IList<m_conditionByForm> ilstCon = new List<m_conditionByForm>();
            ilstCon.Add(new m_conditionByForm("docNo", txt_docNo_search.Text, txt_docNo_search));
            ilstCon.Add(new m_conditionByForm("productCode", txt_productCode_search.Text, txt_productCode_search));

            // Only the document number and product code fields feed the conditions; there is no
            // date or fixed filter here.
            dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(ilstCon);
            // Changed conditions restart paging at page 1.
            dg.pageIndex = 1;
            SearchData();
            Common_Fun.addMsg("查询到: " + dg.recordCount.ToString() + " 条记录.", 0);
        }
        #endregion

        #region Form Load
        private void frmProductLable_list_Load(object sender, EventArgs e)
        {
            try
            {
                // The columns and page size must exist before the first search runs.
                dg_init();
                btn_search_Click(sender, e);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        /// <summary>
        /// 当前选中批次的id,未选中为0
        /// </summary>
        private int GetCurrentId()
        {
            // With no current row the result is 0, which the view and copy handlers treat as
            // "nothing selected".
            if (dg_list.CurrentRow == null)
            {
                return 0;
            }
            // The hidden id cell is converted with DBConvert.ToInt32.
            return DBConvert.ToInt32(dg_list.CurrentRow.Cells["id"].Value);
        }

        /// <summary>
        /// 打开产品标签窗体: init(id)查看/导出/打印, init_CopyHead(id)复制, id为0时新建
        /// </summary>
        private frmProductLable_edit OpenEdit(int int_Id, bool isCopy)
        {
            Form form = Common_Fun.OpenFormNone(new frmProductLable_edit(), "产品标签", Global.frmMain, false);
            frmProductLable_edit frm = (frmProductLable_edit)form;
            // The copy path calls init_CopyHead with the selected id; every other path calls init,
            // where 0 means a new batch.
            if (isCopy)
            {
                frm.init_CopyHead(int_Id);
            }
            else
            {
                frm.init(int_Id);
            }
            return frm;
        }

        private void tlsbtn_addnew_Click(object sender, EventArgs e)
        {
            try
            {
                // Id 0 opens the edit form for a new batch.
                OpenEdit(0, false);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void tlsbtn_view_Click(object sender, EventArgs e)
        {
            try
            {
                int int_Id = GetCurrentId();
                // Stops here without opening the form when no row is selected.
                if (int_Id == 0)
                {
                    Common_Fun.addMsg("请选择标签批次!", 1);
                    return;
                }
                OpenEdit(int_Id, false);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void tlsbtn_copyHead_Click(object sender, EventArgs e)
        {
            try
            {
                int int_Id = GetCurrentId();
                // Copying needs a selected batch to copy from.
                if (int_Id == 0)
                {
                    Common_Fun.addMsg("请选择标签批次!", 1);
                    return;
                }
                OpenEdit(int_Id, true);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void dg_list_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is negative for a header double-click, which must not open a batch.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Reuses the view handler, so double-click follows the same selection check and error
            // handling.
            tlsbtn_view_Click(sender, e);
        }

        private void tlsbtn_goTD_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the product order form as a separate window owned by Global.frmMain.
                Form form = Common_Fun.OpenFormNone(new frmProductTD(), "产品投单", Global.frmMain, false);
                ((frmProductTD)form).init(0);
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
