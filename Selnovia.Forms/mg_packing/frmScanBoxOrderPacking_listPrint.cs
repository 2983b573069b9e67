/*
 * Sums packed quantity and box count by order and goods code, and shows them in a paged grid
 * sorted by order number ascending, with export and print. On load, dg_init fills the shared
 * m_dataList dg, and btn_search_Click then builds order-number and goods-code conditions and calls
 * SearchData, which fetches one page of sums. Export and print do not use the grid page. Both call
 * GetSumTable with dg's current conditions and sort, so each one covers every summary row that
 * matches the filter. Export rebuilds the rows in a hidden temporary grid that shows only the
 * visible columns. Print writes the rows to a tab-separated file and gives its path to
 * frmPrintBoxLable.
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
    /// 装箱汇总: 按订单、商品汇总的装箱数量和箱数, 导出Excel, 打印
    /// </summary>
    public partial class frmScanBoxOrderPacking_listPrint : BaseListForm
    {
        /// <summary>
        /// Holds the conditions, sort and paging that SearchData, GetSumTable, export and print all
        /// read.
        /// </summary>
        public m_dataList dg = new m_dataList();
        bll_order_packing_list objBll_orderPacking = new bll_order_packing_list();

        public frmScanBoxOrderPacking_listPrint()
        {
            InitializeComponent();
        }

        private void dg_init()
        {
            // Clearing both column collections stops a repeated dg_init from adding the columns
            // twice.
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg.AddLabelColumn("订单号", "orderNo", 130, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("商品编码", "goodsCode", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("商品名称", "itemName", 160, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("装箱数量", "qty", 70, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("箱数", "boxQty", 50, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("最后装箱时间", "createDate", 130, true, true, true, "yyyy-MM-dd HH:mm:ss", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("goodsId", "goodsId", 50, false, true);
            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            // Summary rows are listed in ascending order by order number.
            dg.orderColumn = "orderNo";
            dg.isDesc = false;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            // The first page-size item is selected and read back, so dg.pageSize matches the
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
                ilstCon.Add(new m_conditionByForm("orderNo", txts_orderNo.Text.Trim(), txts_orderNo));
                ilstCon.Add(new m_conditionByForm("goodsCode", txts_goodsCode.Text.Trim(), txts_goodsCode));
                dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(ilstCon);
                // The search starts at page 1, so a stale page index is not applied to new
                // conditions.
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
                // Conditions are null before the first search, and SearchData then returns without
                // querying.
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }
                // The clamp uses the record count from the previous query. For example, a page
                // count of 0 first sets the page index to 0, and the next check raises it to 1.
                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }

                // This fetches the summary version of the paged query, and the total it returns
                // becomes dg.recordCount for the pager.
                m_pageInfo objPage = objBll_orderPacking.GetListOfSumForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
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

        private void frmScanBoxOrderPacking_listPrint_Load(object sender, EventArgs e)
        {
            try
            {
                dg_init();
                btn_search_Click(sender, e);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        /// <summary>
        /// 当前查询条件下的全部汇总行
        /// </summary>
        private DataTable GetSumTable()
        {
            // The sort clause comes from the current dg state. For example, orderColumn "orderNo"
            // with isDesc false gives " order by orderNo asc", so the export and print rows follow
            // whatever sort dg holds at call time.
            return objBll_orderPacking.GetDataTableOfSum(dg.ilstMoreConditon, " order by " + dg.orderColumn + (dg.isDesc ? " desc" : " asc"));
        }

        private void tlsbtn_export_Click(object sender, EventArgs e)
        {
            try
            {
                // No search means no conditions, and GetSumTable has nothing to filter with.
                if (dg.ilstMoreConditon == null)
                { Common_Fun.addMsg("无记录!", 1); return; }

                IList<m_keyValue> ilstKeyValue = new List<m_keyValue>();
                // Only visible columns are exported, each under its grid header text and bound to
                // its DataPropertyName, so the file shows the same columns as the grid.
                foreach (DataGridViewColumn col in dg.ilstColumns)
                {
                    if (!col.Visible)
                        continue;
                    ilstKeyValue.Add(new m_keyValue(col.HeaderText, col.DataPropertyName));
                }
                //临时增加一个DataGridView
                DataGridView dgvTemp = new DataGridView();
                this.Controls.Add(dgvTemp);
                dgvTemp.Visible = false;
                // Turning off the new-row line keeps an empty trailing row out of the exported
                // sheet.
                dgvTemp.AllowUserToAddRows = false;
                // The temporary grid is filled from the full summary table, not from the page
                // shown in dg_list.
                Common_Fun.setDataGridView(ilstKeyValue, GetSumTable(), dgvTemp);

                Common_Fun.ExportExcel(new m_exportExcel() { fileName = "装箱汇总", dgv = dgvTemp, sender = sender, isDisplayCompleteMsg = true });
                this.Controls.Remove(dgvTemp);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        /// <summary>
        /// 打印: 汇总行写入标签数据文件(Unicode、制表符分隔、首行为字段名), 由frmPrintBoxLable打印
        /// </summary>
        private void tlsbtn_print_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike export, printing also stops when the last search found 0 records.
                if (dg.ilstMoreConditon == null || dg.recordCount == 0)
                { Common_Fun.addMsg("无记录!", 1); return; }

                DataTable dt = GetSumTable();
                // This fixed field list sets both the header line and the column order of the data
                // file, whatever columns the grid shows.
                string[] arr_col = { "orderNo", "goodsCode", "itemName", "qty", "boxQty" };
                string str_path = Application.StartupPath + @"\datPrint\";
                // CreateDirectory does nothing if the datPrint folder already exists.
                Directory.CreateDirectory(str_path);
                // A GUID in the file name gives each print a new file, so earlier data files are
                // not overwritten.
                string str_fileName = str_path + "sum_" + Guid.NewGuid().ToString() + ".dat";
                // Append is false and Encoding.Unicode writes UTF-16 with a byte-order mark.
                using (StreamWriter sw = new StreamWriter(str_fileName, false, Encoding.Unicode))
                {
                    sw.WriteLine(string.Join("\t", arr_col));
                    foreach (DataRow dr in dt.Rows)
                    {
                        IList<string> ilstValue = new List<string>();
                        foreach (string str_col in arr_col)
                        {
                            // Tabs inside a value are replaced with spaces so a value cannot split
                            // into extra fields. For example, an item name "A\tB" is written as "A
                            // B".
                            ilstValue.Add(DBConvert.ToString(dr[str_col]).Replace("\t", " "));
                        }
                        sw.WriteLine(string.Join("\t", ilstValue));
                    }
                }

                frmPrintBoxLable frm = new frmPrintBoxLable();
                frm.str_DataFile = str_fileName;
                frm.intPrintQty = 1;
                // The print form is modal, and the success message appears only when it returns
                // OK.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Common_Fun.addMsg("装箱汇总已打印。", 0);
                }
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
