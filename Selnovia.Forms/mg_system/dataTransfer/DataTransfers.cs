/*
 * Backs up the connected database to a timestamped .bak file in a chosen folder, records each
 * backup through bll_data_transfer, and lists those records in a paged grid; it also clears old
 * operation and error logs after a confirmation. On load the default folder is set, the grid and
 * pager are built, and an empty condition list is assigned, since SearchData does nothing while
 * that list is null. SearchData is also handed to the grid as its delegate and is called again
 * after each backup so the new record shows. Every handler catches its own exceptions and reports
 * them through Common_Fun.addMsg at level 2.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Selnovia.Common;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.BLL;
using Selnovia.BLL.cmn_fun;
using Selnovia.Forms.cmn_forms;
using static Selnovia.Common.CommonValue;

namespace Selnovia.Forms.mg_system.dataTransfer
{
    /// <summary>
    /// 数据结转:备份数据库到文件并记录(tb_data_transfer),清除三个月前的日志
    /// </summary>
    public partial class DataTransfers : BaseListForm
    {
        public m_dataList dg = new m_dataList();
        bll_data_transfer objBll_transfer = new bll_data_transfer();

        public DataTransfers()
        {
            InitializeComponent();
        }

        #region DataGrid初始化
        private void dg_init()
        {
            // Both the grid's columns and dg.ilstColumns are cleared before the columns are added,
            // so a second call rebuilds the columns instead of appending duplicates.
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg_list.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9F);
            dg_list.DefaultCellStyle.Font = new Font("宋体", 9F);

            dg_list.ReadOnly = true;
            dg.AddLabelColumn("结转类型", "utype", 80, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("文件", "utableName", 300, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("操作人", "creator", 80, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("时间", "createDate", 130, true, true, true, "yyyy-MM-dd HH:mm:ss", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("id", "id", 50, false, true);

            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            dg.orderColumn = "id";
            dg.isDesc = true;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            // AddRange must come first, because setting SelectedIndex on an empty list throws; the
            // first entry of dg.pageSizeItems then sets the initial dg.pageSize through the
            // combo's text.
            combo_pageSize.SelectedIndex = 0;
            dg.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            m_dgvPara myPara = new m_dgvPara();
            myPara.displayRowNo = true;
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
            // Clamps dg.pageIndex into 1..pageCount, fetches that page sorted by dg.orderColumn
            // and dg.isDesc, stores the new record count and binds the rows. pageCount is computed
            // from the recordCount left by the previous call, because the new count arrives only
            // with the fetch. The lower bound is applied last: with no records and pageCount 0,
            // pageIndex first drops to 0 and is then raised to 1.
            try
            {
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }

                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }

                m_pageInfo objPage = objBll_transfer.GetListForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
                dg.recordCount = objPage.recordCount;
                dg_list.DataSource = objPage.recordList;

                // Runs after dg.recordCount and the data source are replaced, so it sees this
                // query's results.
                UpdatePagerInfor();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region Form Load
        private void DataTransfers_Load(object sender, EventArgs e)
        {
            try
            {
                // The user can edit this folder before backing up; the text is trimmed when it is
                // used.
                txt_backupPath.Text = Path.Combine(Application.StartupPath, "backup");
                dg_init();
                // Every past carry-over is listed.
                dg.ilstMoreConditon = new List<m_condition>();
                SearchData();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 备份数据库
        private void btn_backup_Click(object sender, EventArgs e)
        {
            try
            {
                string str_dbName = Global.SqlConnect.databaseName;
                string str_dir = txt_backupPath.Text.Trim();
                if (!Directory.Exists(str_dir))
                {
                    // CreateDirectory also creates any missing parent folders.
                    Directory.CreateDirectory(str_dir);
                }
                // The result is the database name, an underscore, 14 digits of local time down to
                // the second, then .bak. The name is unique only to the second.
                string str_fileName = str_dbName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
                CommonBLLFun.BackupDataBase(str_dbName, str_dir, str_fileName);

                // This record is written only after BackupDataBase returns; if the backup throws,
                // the catch below reports the error and nothing is recorded.
                m_data_transfer objInfo = new m_data_transfer();
                objInfo.utype = "备份";
                // Only the file name is stored, not the folder, so the list's file column shows
                // names without paths.
                objInfo.utableName = str_fileName;
                objBll_transfer.Add(objInfo);

                Common_Fun.addMsg("数据库已备份到: " + Path.Combine(str_dir, str_fileName), 0);
                SearchData();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 清除日志
        private void btn_deleteLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("确认要清除三个月前的操作日志和错误日志吗?", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // Neither delete call is given a cutoff, so the three-month window in the prompt
                // is decided inside those methods. The first count is reported as files and the
                // second as rows.
                int int_logFiles = new bll_operationLog().DeleteByData();
                int int_errRows = new bll_operationErrLog().DeleteByData();
                Common_Fun.addMsg("已清除操作日志文件 " + int_logFiles.ToString() + " 个,错误日志 " + int_errRows.ToString() + " 条.", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion
    }
}
