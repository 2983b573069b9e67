/*
 * Lists purchase orders a page at a time, with a keyword filter and a pack-state filter, and shows
 * the lines of the order in the current row in a second grid. init fills the pack-state choices,
 * builds both grids through dg_init and runs a first search. btn_search_Click turns the filter
 * controls into dg.ilstMoreConditon and returns to page one. SearchData, which the pager also
 * calls through dg.ObjDelegate, reads one page through objBllHead and then reloads the detail
 * grid. The toolbar actions open the import and pack-state dialogs, write the checked detail lines
 * to a data file for label printing, or delete the current order, and each one refreshes the grids
 * afterwards.
 */
using System;
using System.Collections.Generic;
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

namespace Selnovia.Forms.mg_order
{
    /// <summary>
    /// 订单信息:订单列表及明细
    /// </summary>
    public partial class frmPurchaseOrder_list : BaseListForm
    {
        /// <summary>
        /// dg holds the head grid's columns, filter conditions, paging and sort settings, and
        /// SearchData and the pager share them; dg_d only describes the detail grid's columns.
        /// </summary>
        public m_dataList dg = new m_dataList();
        m_dataList dg_d = new m_dataList();
        bll_purchase_order_head objBllHead = new bll_purchase_order_head();
        bll_purchase_order_detail objBllDetail = new bll_purchase_order_detail();

        public frmPurchaseOrder_list()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化列表并查询(frmMain在打开窗体后调用)
        /// </summary>
        public void init()
        {
            try
            {
                comb_packStateType.Items.Clear();
                // The item order matters because btn_search_Click uses SelectedIndex minus one as
                // the packStateType value, so "全部" at index 0 means no pack-state filter.
                comb_packStateType.Items.AddRange(new string[] { "全部", "待装箱", "装箱中", "装箱完成" });
                comb_packStateType.SelectedIndex = 0;
                // dg_init must run before the first search, because SearchData relies on the page
                // size, sort column and delegate that it sets on dg.
                dg_init();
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
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            // The check column must stay first, because GetCheckedIds casts Cells[0] to a checkbox
            // cell.
            dg.AddCheckBoxColumn("选择", "check", 40, true, true, false, DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("订单号", "orderNo", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("系统单号", "sysOrderNo", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("客户", "customerName", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("城市", "customerCity", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("仓库", "customerWarehouseName", 90, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("审核", "statusTypeName", 60, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("打包状态", "packStateTypeName", 70, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("品种数", "pzQty", 60, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("订单数量", "purchaseTotalQty", 70, true, true, true, "0.##", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("已装数量", "packTotalQty", 70, true, true, true, "0.##", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("箱数", "boxQty", 50, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("打印", "printState", 60, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("订单日期", "createDate", 130, true, true, true, "yyyy-MM-dd HH:mm", DataGridViewContentAlignment.MiddleCenter);
            // This hidden id column is read by name in LoadDetail, GetCheckedIds and the delete
            // handler.
            dg.AddLabelColumn("id", "id", 50, false, false);

            // The pager buttons reload through this delegate, and rows are sorted by id from
            // largest to smallest.
            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            dg.orderColumn = "id";
            dg.isDesc = true;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            combo_pageSize.SelectedIndex = 0;
            // Setting Text after SelectedIndex overrides the first page-size item, so pageSize
            // starts at 50.
            combo_pageSize.Text = "50";
            dg.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            m_dgvPara myPara = new m_dgvPara();
            myPara.displayRowNo = true;
            InitDataGridView(dg_list, dg, myPara);
            InitPager(dg, tsbtn_first, tsbtn_pre, tsbtn_next, tsbtn_last, tstxt_page, tslab_page, tslab_recordCount, combo_pageSize);

            //订单明细
            dg_detail.Columns.Clear();
            dg_d.ilstColumns.Clear();
            dg_d.AddCheckBoxColumn("选择", "check", 40, true, true, false, DataGridViewContentAlignment.MiddleCenter);
            dg_d.AddLabelColumn("商品编码", "goodsCode", 110, true, true, false, "", DataGridViewContentAlignment.MiddleLeft);
            dg_d.AddLabelColumn("条形码", "barCode", 120, true, true, false, "", DataGridViewContentAlignment.MiddleLeft);
            dg_d.AddLabelColumn("商品名称", "goodsName", 160, true, true, false, "", DataGridViewContentAlignment.MiddleLeft);
            dg_d.AddLabelColumn("单位", "unit", 50, true, true, false, "", DataGridViewContentAlignment.MiddleCenter);
            dg_d.AddLabelColumn("订单数量", "purchaseQty", 70, true, true, false, "0.##", DataGridViewContentAlignment.MiddleRight);
            dg_d.AddLabelColumn("已装数量", "totalPackQty", 70, true, true, false, "0.##", DataGridViewContentAlignment.MiddleRight);
            dg_d.AddLabelColumn("打印", "printState", 60, true, true, false, "", DataGridViewContentAlignment.MiddleCenter);
            dg_d.AddLabelColumn("id", "id", 50, false, false);
            // The detail grid gets no pager and is always loaded in full for a single head id.
            InitDataGridView(dg_detail, dg_d, new m_dgvPara());
        }
        #endregion

        #region 查询数据
        public void SearchData()
        {
            try
            {
                // ilstMoreConditon stays null until btn_search_Click first runs, so pager calls
                // made before then do nothing.
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }
                // recordCount still holds the count from the previous query, so this clamp uses
                // that count. For example, a page index of 5 with 3 pages becomes 3. A page count
                // of 0 sets the index to 0, and the next check then raises it to 1.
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
                // The total is stored here and is used both to clamp the next request and to show
                // the count in the pager labels.
                dg.recordCount = objPage.recordCount;
                dg_list.DataSource = objPage.recordList;
                UpdatePagerInfor();
                // Rebinding can move the current row, so the detail grid is reloaded to match it.
                LoadDetail();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            IList<m_conditionByForm> ilstCon = new List<m_conditionByForm>();
            // The three columns are joined with isnull so that a null column does not make the
            // whole joined value null and hide the row from the keyword match.
            ilstCon.Add(new m_conditionByForm("isnull(orderNo,'')+isnull(sysOrderNo,'')+isnull(customerName,'')", txt_keyWord.Text, txt_keyWord));
            dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(ilstCon);
            // 打包状态: 0待装箱 1装箱中 2装箱完成
            if (comb_packStateType.SelectedIndex > 0)
            {
                // For example, choosing "装箱中" at index 2 adds the condition packStateType = 1.
                dg.ilstMoreConditon.Add(new m_condition("packStateType", comb_packStateType.SelectedIndex - 1, "="));
            }
            // A new filter always starts from the first page.
            dg.pageIndex = 1;
            SearchData();
            Common_Fun.addMsg("查询到: " + dg.recordCount.ToString() + " 条记录.", 0);
        }

        private void txt_keyWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                btn_search_Click(sender, e);
            }
        }

        /// <summary>
        /// 加载当前订单的明细
        /// </summary>
        private void LoadDetail()
        {
            // When there is no current row, for example after an empty search, headId 0 is
            // queried.
            int int_headId = dg_list.CurrentRow == null ? 0 : DBConvert.ToInt32(dg_list.CurrentRow.Cells["id"].Value);
            IList<m_condition> ilstCon = new List<m_condition>();
            ilstCon.Add(new m_condition("headId", int_headId, "="));
            dg_detail.DataSource = objBllDetail.GetList(ilstCon, " order by id asc");
        }

        private void dg_list_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler runs again whenever rebinding or paging changes the selection, so
                // the detail grid follows the current order.
                LoadDetail();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        /// <summary>
        /// 勾选行的id,以逗号分隔
        /// </summary>
        private string GetCheckedIds(DataGridView dgv)
        {
            List<string> ilstId = new List<string>();
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                // EditedFormattedValue includes a checkbox edit that has not been committed yet,
                // so a box the user has just clicked is counted.
                if (DBConvert.ToBoolen(((DataGridViewCheckBoxCell)dr.Cells[0]).EditedFormattedValue))
                {
                    ilstId.Add(DBConvert.ToString(dr.Cells["id"].Value));
                }
            }
            // For example, checked rows with ids 7 and 9 give "7,9". When no row is checked the
            // result is an empty string.
            return string.Join(",", ilstId.ToArray());
        }
        #endregion

        #region 导入订单
        private void tlsbtn_import_Click(object sender, EventArgs e)
        {
            try
            {
                CommonFun.HasFunRight("OrderInfor_Import");
                using (frmImportOrder frm = new frmImportOrder { Owner = this })
                {
                    frm.ShowDialog();
                }
                // The list is searched again from page one whatever the dialog returns.
                btn_search_Click(sender, e);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 更新打包状态
        private void tlsbtn_packState_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmUpdatePackStateType frm = new frmUpdatePackStateType { Owner = this })
                {
                    // This can be an empty string when no order is checked; it is passed on
                    // unchanged.
                    frm.Str_JoinId = GetCheckedIds(dg_list);
                    frm.ShowDialog();
                }
                // Unlike a new search, SearchData keeps the current filter and page.
                SearchData();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 打印商品标签
        private void tlsbtn_printGoods_Click(object sender, EventArgs e)
        {
            try
            {
                // Ids are taken from the detail grid, so the labels are for order lines, not whole
                // orders.
                string str_JoinId = GetCheckedIds(dg_detail);
                if (str_JoinId == "")
                {
                    Common_Fun.addMsg("请勾选要打印标签的商品!", 1);
                    return;
                }
                IList<m_condition> ilstCon = new List<m_condition>();
                // The comma-joined ids are used with the "in" operator to fetch every checked line
                // in one query.
                ilstCon.Add(new m_condition("id", str_JoinId, "in"));
                System.Data.DataTable dt = objBllDetail.GetDataTable(ilstCon, " order by id asc");

                // 打印数据: 制表符分隔, Unicode, 首行为字段名
                string str_DataFile = Application.StartupPath + "\\datPrint\\" + DateTime.Now.ToString("yyyy-MM-dd") + Guid.NewGuid().ToString() + ".dat";
                StreamWriter sw = new StreamWriter(str_DataFile, false, Encoding.Unicode);
                // The header row names the fields. Quantities are formatted with "0.##", so 12.50
                // is written as "12.5" and 3.00 as "3".
                sw.WriteLine("orderNo\tgoodsCode\tbarCode\tgoodsName\tunit\tqty");
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    sw.WriteLine(DBConvert.ToString(dr["orderNo"]) + "\t" + DBConvert.ToString(dr["goodsCode"]) + "\t" + DBConvert.ToString(dr["barCode"]) + "\t"
                        + DBConvert.ToString(dr["goodsName"]) + "\t" + DBConvert.ToString(dr["unit"]) + "\t" + DBConvert.ToDecimal(dr["purchaseQty"]).ToString("0.##"));
                }
                // The writer is closed before the print dialog opens, so the file is complete when
                // the dialog reads it.
                sw.Close();

                using (frmPrintGoodsLable frm = new frmPrintGoodsLable())
                {
                    frm.str_DataFile = str_DataFile;
                    // Each checked line gets one label.
                    frm.intPrintQty = 1;
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // The print count is updated only when the dialog returns OK, and the
                        // detail grid is then reloaded so the print column shows the change.
                        objBllDetail.UpdatePrintCount(str_JoinId);
                        LoadDetail();
                    }
                }
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 删除订单
        private void tlsbtn_delete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete works on the focused row, not on the checked rows.
                if (dg_list.CurrentRow == null)
                {
                    Common_Fun.addMsg("请选择订单!", 1);
                    return;
                }
                // The id and order number are read before the confirmation so that the prompt and
                // the success message can name the order.
                int int_Id = DBConvert.ToInt32(dg_list.CurrentRow.Cells["id"].Value);
                string str_orderNo = DBConvert.ToString(dg_list.CurrentRow.Cells["orderNo"].Value);
                if (MessageBox.Show("确认要删除订单[ " + str_orderNo + " ]吗?", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // 已装箱的订单由外键检查拒绝删除
                objBllHead.Delete(int_Id);
                // If the deleted order was the only one on the last page, SearchData moves back to
                // the last page that still has rows.
                SearchData();
                Common_Fun.addMsg("订单[ " + str_orderNo + " ]删除成功!", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        private void tlsbtn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
