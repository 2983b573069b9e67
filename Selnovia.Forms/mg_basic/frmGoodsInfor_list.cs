/*
 * Lists goods records in a paged grid, where users can search them, open an edit dialog, or import
 * them from Excel. The shared `dg` object holds the grid's column definitions, search conditions,
 * sort order and paging state. `init` builds the columns once and then runs a search. Each search
 * stores its conditions in `dg`, resets to page 1 and calls `SearchData`. `SearchData` does
 * nothing until a search has stored conditions. It clamps the page index, fetches one page from
 * `bll_goods`, binds it to the grid and refreshes the pager. After the import dialog closes,
 * `SearchData` runs again with the current conditions.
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

namespace Selnovia.Forms.mg_basic
{
    /// <summary>
    /// 商品信息列表: 查询, 新增/修改/删除 (在 frmGoodsInfor_edit 中), Excel 导入
    /// </summary>
    public partial class frmGoodsInfor_list : BaseListForm
    {
        /// <summary>
        /// Paging and query state read by `SearchData` and handed to `InitDataGridView` and
        /// `InitPager`, so all of them see the same page index, page size and conditions.
        /// </summary>
        public m_dataList dg = new m_dataList();
        bll_goods ObjBLL = new bll_goods();

        public frmGoodsInfor_list()
        {
            InitializeComponent();
        }

        /// <summary>
        /// frmMain 打开窗口后调用; 窗口已打开时再次调用只重新查询
        /// </summary>
        public void init()
        {
            try
            {
                // Building the columns only when the grid has none lets `init` be called again on
                // an open window without duplicating columns.
                if (dg_list.Columns.Count == 0)
                {
                    dg_init();
                }
                // The handler never reads `sender` or `e`, so nulls are fine here; this call also
                // stores the first conditions, without which `SearchData` returns early.
                btn_search_Click(null, null);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        #region DataGrid初始化
        private void dg_init()
        {
            // Both the grid's columns and `dg`'s column list are cleared, so the two stay in step
            // if this runs again.
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg.AddLabelColumn("商品代码", "goodsCode", 110, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("商品条码", "barCode", 110, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("商品名称", "goodsName", 160, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("商品类别", "goodsTypeName", 80, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("客户", "customerName", 100, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("颜色", "ucolor", 60, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("尺寸", "usize", 60, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("单位", "unit", 40, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("内装数量", "packQty", 70, true, true, true, "0", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("售价", "salePrice", 70, true, true, true, "0.00", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("库存数", "stockQty", 70, true, true, true, "0", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("状态", "stateName", 50, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("创建人", "creator", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("创建时间", "createDate", 130, true, true, true, "yyyy-MM-dd HH:mm:ss", DataGridViewContentAlignment.MiddleCenter);
            // `tls_edit_Click` reads the current row's "id" cell to choose the record to edit, so
            // it relies on this column being present.
            dg.AddLabelColumn("id", "id", 50, false, false);

            // Routing `dg`'s delegate to `SearchData` means anything that invokes `dg.ObjDelegate`
            // reloads the grid through the same clamping and binding steps.
            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            dg.orderColumn = "id";
            dg.isDesc = true;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            combo_pageSize.SelectedIndex = 0;
            combo_pageSize.Text = "50";
            // The page size is read back from the combo's text after it is set, so the grid and
            // the pager start from the same value.
            dg.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            m_dgvPara myPara = new m_dgvPara();
            myPara.displayRowNo = true;
            myPara.dgvColumnSort = true;
            InitDataGridView(dg_list, dg, myPara);
            InitPager(dg, tsbtn_first, tsbtn_pre, tsbtn_next, tsbtn_last, tstxt_page, tslab_page, tslab_recordCount, combo_pageSize);
        }
        #endregion

        #region 查询数据
        /// <summary>
        /// 查询数据 (frmGoodsInfor_edit 保存、删除后也调用)
        /// </summary>
        public void SearchData()
        {
            try
            {
                // Conditions are null until `btn_search_Click` has run once, so no query is sent
                // before then.
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }

                // The count comes from the previous query's `recordCount`. If the page index is 5
                // and the count is 3, the index drops to 3.
                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                // When the page count is 0, the step above sets the index to 0, and this step
                // raises it back to 1.
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }

                m_pageInfo objPage = ObjBLL.GetListForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
                // Stored for the next clamp and for the "found" message in `btn_search_Click`.
                dg.recordCount = objPage.recordCount;
                dg_list.DataSource = objPage.recordList;

                UpdatePagerInfor();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            try
            {
                // `isnull` keeps one null column from making the whole concatenated match string
                // null in SQL.
                IList<m_conditionByForm> ilstCon = new List<m_conditionByForm>();
                // 关键字匹配代码、条码、名称和拼音
                ilstCon.Add(new m_conditionByForm("isnull(goodsCode,'')+isnull(barCode,'')+isnull(goodsName,'')+isnull(pinyin,'')", txt_keyWord.Text, txt_keyWord));

                dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(ilstCon);
                // A new filter always starts at page 1, whatever page was shown before.
                dg.pageIndex = 1;
                SearchData();

                Common_Fun.addMsg("查询到: " + dg.recordCount.ToString() + " 条记录.", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void txt_keyWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marking the key handled stops the TextBox from also processing the Enter key.
                e.Handled = true;
                btn_search_Click(sender, e);
            }
        }
        #endregion

        #region 新增 / 修改 / 导入
        /// <summary>
        /// 打开编辑窗口: id 为 0 时新增. 编辑窗口保存、删除后调用 Owner 的 SearchData
        /// </summary>
        private void OpenEdit(int int_id)
        {
            // The `using` block disposes the dialog once `ShowDialog` returns.
            using (frmGoodsInfor_edit frm = new frmGoodsInfor_edit())
            {
                frm.int_Id = int_id;
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tls_addNew_Click(object sender, EventArgs e)
        {
            try
            {
                OpenEdit(0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void tls_edit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg_list.CurrentRow == null)
                {
                    Common_Fun.addMsg("请先选择一条商品记录!", 1);
                    return;
                }
                // The id from the hidden "id" cell selects the record; 0 would open the dialog in
                // add mode.
                OpenEdit(DBConvert.ToInt32(dg_list.CurrentRow.Cells["id"].Value));
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void dg_list_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A `RowIndex` of -1 means the column header was double-clicked, which must not open
            // the editor.
            if (e.RowIndex < 0)
            {
                return;
            }
            tls_edit_Click(sender, e);
        }

        private void tls_import_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmImportGoodsFromExcel frm = new frmImportGoodsFromExcel())
                {
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                // The grid refreshes after the dialog closes, even if nothing was imported,
                // keeping the current conditions and page.
                SearchData();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

    }
}
