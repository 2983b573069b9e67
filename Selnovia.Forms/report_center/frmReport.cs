/*
 * Shows one of three packing-list reports (import detail, export detail, stock) in a paged grid,
 * with a keyword and date-range filter and an Excel export. Str_ReportName must be set before
 * Load, because dg_init reads it to pick the columns and the date field. btn_search_Click then
 * builds SQL conditions from that date field and the report kind. The conditions are stored on dg,
 * and SearchData pages through them via objBll. The export reuses the same conditions and sort but
 * fetches every row. dg is the shared state: columns, paging position, record count, sort and the
 * last filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Selnovia.Common;
using Selnovia.Model.common;
using Selnovia.BLL;
using Selnovia.Forms.cmn_forms;
using Selnovia.Forms.cmn_fun;

namespace Selnovia.Forms.report_center
{
    /// <summary>
    /// 报表中心:入库明细(importDetail)、出库明细(exportDetail)、库存(stock),数据来自 v_packlist
    /// </summary>
    public partial class frmReport : BaseListForm
    {
        /// <summary>
        /// Holds the column definitions, paging position, record count, sort column and last
        /// filter; every method here reads or writes it.
        /// </summary>
        public m_dataList dg = new m_dataList();
        bll_packlist objBll = new bll_packlist();
        private string str_ReportName = "";
        /// <summary>
        /// 日期条件的字段(入库日期或出库日期)
        /// </summary>
        private string str_DateField = "increateDate";

        public frmReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 报表名称: importDetail / exportDetail / stock。frmMain 在构造之后设置,故在 Load 中读取。
        /// 每种报表的窗体名不同,OpenFormNone 按名称找已打开的窗体。
        /// </summary>
        public string Str_ReportName
        {
            get { return str_ReportName; }
            set
            {
                str_ReportName = value;
                // Each report kind gets its own form name; for example "stock" yields
                // "frmReport_stock".
                this.Name = "frmReport_" + value;
            }
        }

        #region DataGrid初始化
        private void dg_init()
        {
            // Both column lists are cleared first, so running the initialisation again does not
            // append a second set of columns.
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();

            if (str_ReportName == "exportDetail")
            {
                // The date filter built in btn_search_Click uses this field, so it must be set
                // here before any search runs; stock falls into the else branch and filters on the
                // import date.
                str_DateField = "outcreateDate";
                dg.AddLabelColumn("出库单号", "exportNo", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
                dg.AddLabelColumn("出库日期", "outcreateDate", 120, true, true, true, "yyyy-MM-dd HH:mm", DataGridViewContentAlignment.MiddleCenter);
                dg.AddLabelColumn("客户", "customerName", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
                dg.AddLabelColumn("业务员", "salesName", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
                dg.AddLabelColumn("扫描人", "outScanner", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            }
            else
            {
                str_DateField = "increateDate";
                dg.AddLabelColumn("入库单号", "importNo", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
                dg.AddLabelColumn("入库日期", "increateDate", 120, true, true, true, "yyyy-MM-dd HH:mm", DataGridViewContentAlignment.MiddleCenter);
                dg.AddLabelColumn("供应商", "supplierName", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
                dg.AddLabelColumn("扫描人", "inScanner", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            }
            dg.AddLabelColumn("外箱码", "outerCode", 110, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("内码", "innerCode", 110, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("商品编码", "goodsCode", 100, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("商品名称", "goodsName", 150, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("单位", "unit", 50, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("数量", "qty", 70, true, true, true, "0.##", DataGridViewContentAlignment.MiddleRight);
            if (str_ReportName == "exportDetail")
            {
                dg.AddLabelColumn("售价", "salePrice", 70, true, true, true, "0.00", DataGridViewContentAlignment.MiddleRight);
                dg.AddLabelColumn("销售金额", "totalOutAmount", 80, true, true, true, "0.00", DataGridViewContentAlignment.MiddleRight);
                dg.AddLabelColumn("利润", "totalProfit", 80, true, true, true, "0.00", DataGridViewContentAlignment.MiddleRight);
                dg.AddLabelColumn("备注", "exportRemark", 150, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            }
            else
            {
                dg.AddLabelColumn("进价", "inPrice", 70, true, true, true, "0.00", DataGridViewContentAlignment.MiddleRight);
                dg.AddLabelColumn("进货金额", "totalInAmount", 80, true, true, true, "0.00", DataGridViewContentAlignment.MiddleRight);
                // Stock shares the import layout and only swaps the last column from the import
                // remark to the state field.
                dg.AddLabelColumn(str_ReportName == "stock" ? "状态" : "备注", str_ReportName == "stock" ? "state" : "importRemark", 150, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            }
            // The hidden id column is the default sort key below, and it is left out of exports
            // because btn_export_Click skips invisible columns.
            dg.AddLabelColumn("id", "id", 50, false, false);

            // Registers SearchData as dg's reload callback, so any invocation of dg.ObjDelegate
            // reloads using the current filter.
            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            dg.orderColumn = "id";
            dg.isDesc = true;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            combo_pageSize.SelectedIndex = 0;
            combo_pageSize.Text = "50";
            // The page size is parsed from the combo's text after the selection is set, so it
            // matches whatever item the combo ends up showing.
            dg.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            m_dgvPara myPara = new m_dgvPara();
            myPara.displayRowNo = true;
            InitDataGridView(dg_list, dg, myPara);
            InitPager(dg, tsbtn_first, tsbtn_pre, tsbtn_next, tsbtn_last, tstxt_page, tslab_page, tslab_recordCount, combo_pageSize);
        }
        #endregion

        #region Form Load
        private void frmReport_Load(object sender, EventArgs e)
        {
            try
            {
                dtp_begin.Value = Common_Fun.GetFirstDay();
                dtp_end.Value = Common_Fun.GetCurrentDate();
                // Columns and the date field are set up before the first search, because the
                // search reads str_DateField.
                dg_init();
                btn_search_Click(btn_search, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 查询数据
        /// <summary>
        /// 查询数据
        /// </summary>
        public void SearchData()
        {
            try
            {
                // No filter exists until btn_search_Click has run once, so a call before that does
                // nothing.
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }

                // 重新计算总页数
                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                // The page count comes from the record count of the previous fetch. The two clamps
                // run in this order so that an empty result still lands on page 1. With pageCount
                // 3 and pageIndex 5, the index becomes 3; with pageCount 0, it drops to 0 and is
                // then lifted to 1.
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }

                m_pageInfo objPage = objBll.GetTableForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
                // 装载数据
                dg.recordCount = objPage.recordCount;
                // recordCount is refreshed from this page's result, so the next call computes
                // pageCount from it; the grid binds only the current page's rows.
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
                IList<m_conditionByForm> ilstCon = new List<m_conditionByForm>();
                // SQL Server style 120 cut to 10 characters gives yyyy-mm-dd, the same shape as
                // the pickers' custom format. The text comparison is therefore by calendar day,
                // and the end date includes that whole day.
                ilstCon.Add(new m_conditionByForm("Convert(varchar(10)," + str_DateField + ",120)", dtp_begin.Text, dtp_begin, ">="));
                ilstCon.Add(new m_conditionByForm("Convert(varchar(10)," + str_DateField + ",120)", dtp_end.Text, dtp_end, "<="));
                // isnull wraps each column because in SQL Server a null operand would make the
                // whole concatenation null and hide the row from the keyword match. One text thus
                // searches bill numbers, codes, goods names and partner names at once.
                ilstCon.Add(new m_conditionByForm("isnull(importNo,'')+isnull(exportNo,'')+isnull(outerCode,'')+isnull(innerCode,'')+isnull(goodsCode,'')+isnull(goodsName,'')+isnull(supplierName,'')+isnull(customerName,'')", txt_keyWord.Text, txt_keyWord));

                // 报表范围: 入库明细有入库单号, 出库明细有出库单号, 库存为未出库(出库单号为空)
                IList<m_condition> ilstCondition = new List<m_condition>();
                // Any report name other than exportDetail or stock, including an empty one, is
                // treated as import detail.
                if (str_ReportName == "exportDetail")
                {
                    ilstCondition.Add(new m_condition("exportNo", "", m_condition.EnumType.NotEqu));
                }
                else if (str_ReportName == "stock")
                {
                    // Stock rows are those with no export number, whether it is null or empty,
                    // hence the isnull.
                    ilstCondition.Add(new m_condition("isnull(exportNo,'')", "", m_condition.EnumType.Equ));
                }
                else
                {
                    ilstCondition.Add(new m_condition("importNo", "", m_condition.EnumType.NotEqu));
                }
                foreach (m_condition objCon in CommonFormsFun.GetConditionByForm(ilstCon))
                {
                    ilstCondition.Add(objCon);
                }

                dg.ilstMoreConditon = ilstCondition;
                // A new filter always restarts at page 1.
                dg.pageIndex = 1;
                SearchData();

                // The count shown is the one SearchData just stored; if that query failed, the
                // previous count is shown.
                Common_Fun.addMsg("查询到: " + dg.recordCount.ToString() + " 条记录.", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 导出
        private void btn_export_Click(object sender, EventArgs e)
        {
            try
            {
                // Export relies on the filter from the last search; before any search there is
                // nothing to export.
                if (dg.ilstMoreConditon == null)
                { Common_Fun.addMsg("无记录!", 1); return; }

                // 导出全部符合条件的记录(不只是当前页),列与表格中可见的列相同
                string str_sqlBorder = "order by " + dg.orderColumn + " " + (dg.isDesc == true ? "desc" : "asc");
                // Rows come back in the grid's sort order; for example orderColumn id with isDesc
                // true gives "order by id desc".
                DataTable dtSource = objBll.GetDataTable(dg.ilstMoreConditon, str_sqlBorder);
                IList<m_keyValue> ilstKeyValue = new List<m_keyValue>();
                // Header and field pairs follow the order of dg.ilstColumns, and hidden columns
                // such as id are skipped.
                foreach (DataGridViewColumn col in dg.ilstColumns)
                {
                    if (!col.Visible)
                        continue;
                    ilstKeyValue.Add(new m_keyValue(col.HeaderText, col.DataPropertyName));
                }
                //临时增加一个DataGridView
                DataGridView dgvTemp = new DataGridView();
                // The temporary grid is added to the form, hidden, to hold the full result for
                // ExportExcel, and it is removed and disposed once the export returns.
                this.Controls.Add(dgvTemp);
                dgvTemp.Visible = false;
                // 不要新行占位,否则导出的表末尾多一空行
                dgvTemp.AllowUserToAddRows = false;
                Common_Fun.setDataGridView(ilstKeyValue, dtSource, dgvTemp);

                // The form caption becomes the export file name.
                Common_Fun.ExportExcel(new m_exportExcel() { fileName = this.Text, dgv = dgvTemp, sender = btn_export });
                this.Controls.Remove(dgvTemp);
                dgvTemp.Dispose();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

    }
}
