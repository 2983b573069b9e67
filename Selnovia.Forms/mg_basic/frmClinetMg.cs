/*
 * Manages stored client device records and shows a paged log of device operations. loadClinetSN
 * fills the list view from objBll_client, newest id first. Selecting a row stores its id in int_Id
 * and copies the full record into the editors; Save, Register and Delete all act on that id and
 * then reload the list. The log tab uses objBll_op, driven by the shared state in dg (conditions,
 * page index, page size, record and page counts). The pager handlers only change dg.pageIndex and
 * then call SearchData, which clamps the page, fetches it and refreshes the pager through
 * UpdatePagerInfor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using Selnovia.Common;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.BLL;
using Selnovia.Forms.cmn_forms;
using Selnovia.Forms.cmn_fun;
using Selnovia.Forms.cmn_controls;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace Selnovia.Forms.mg_basic
{
    public partial class frmClinetMg : BaseForm
    {
        /// <summary>
        /// Holds the grid's paging, sorting and condition state. The pager handlers, SearchData and
        /// UpdatePagerInfor all read and write it.
        /// </summary>
        public m_dataList dg = new m_dataList();
        bll_op_sysInfo objBll_op = new bll_op_sysInfo();
        bll_client_sysInfo objBll_client = new bll_client_sysInfo();
        /// <summary>
        /// Id of the record last picked in listViewSN. It stays 0 until a row is selected and is
        /// not reset after a delete or reload, so Save, Register and Delete act on whatever id was
        /// last stored.
        /// </summary>
        private int int_Id = 0;


        public frmClinetMg()
        {
            InitializeComponent();
        }

        #region DataGrid初始化
        /// <summary>
        /// Clears the columns in both the grid and dg.ilstColumns first, so calling this again does
        /// not duplicate them. The field names given to AddLabelColumn must match the columns in
        /// the record list that objBll_op returns.
        /// </summary>
        private void dg_init()
        {
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg_list.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9F);
            dg_list.DefaultCellStyle.Font = new Font("宋体", 9F);
            dg_list.RowHeadersDefaultCellStyle.Font = new Font("宋体", 9F);
            dg_list.RowsDefaultCellStyle.Font = new Font("宋体", 9F);

            dg_list.ReadOnly = false;
            dg.AddLabelColumn("操作时间", "optime", 120, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("用户名", "userName", 80, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("设备号", "clientSN", 150, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("操作人", "oper", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("模块", "model", 70, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("操作信息", "udesc", 200, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            // The id column is added with both flags false, but it is still needed because dg
            // sorts by it below.
            dg.AddLabelColumn("id", "id", 50, false, false);

            // Passes SearchData to dg, so code that holds dg can re-run the current query.
            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            dg.orderColumn = "id";
            dg.isDesc = true;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            // Setting SelectedIndex raises combo_pageSize_SelectedIndexChanged and so calls
            // SearchData. At load this returns at once, because no conditions have been built yet.
            combo_pageSize.SelectedIndex = 0;
            combo_pageSize.Text = "50";
            // pageSize is read back from the combo's displayed text, so it matches whatever item
            // the combo ends up showing.
            dg.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            m_dgvPara myPara = new m_dgvPara();
            myPara.displayRowNo = true;
            InitDataGridView(dg_list, dg, myPara);
        }
        #endregion

        #region 查询数据 AND 加载分页和批量数据
        /// <summary>
        /// 查询数据
        /// </summary>
        public void SearchData()
        {
            // Runs a query only after dg.ilstMoreConditon is set; in this file only
            // btn_search_Click sets it. The page is clamped against the previous record count,
            // then fetched, and the grid is rebound.
            try
            {
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }

                // 重新计算总页数
                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                // This check must come after the upper clamp. If pageCount is 0, the first clamp
                // sets pageIndex to 0 and this one lifts it to 1, so page 0 is never requested.
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }

                // recordCount is replaced only after this fetch, so the clamping above used the
                // old count. UpdatePagerInfor recomputes pageCount from the new count.
                m_pageInfo objPage = objBll_op.GetListForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
                // 装载数据
                dg.recordCount = objPage.recordCount;
                dg_list.DataSource = objPage.recordList;

                UpdatePagerInfor();

            }
            catch (Exception ex)
            {
                // Errors are reported at level 2 and not rethrown. A failed fetch leaves the grid
                // and dg.recordCount as they were.
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        #endregion

        // 「第1页」「1/2」「下一页」「到最后一页」[50▼] [确定] 显示 51-71 条  共71条

        #region 分页 ============================================

        #region 输入页码
        private void tstxt_page_KeyPress(object sender, KeyPressEventArgs e)
        {
            //	分为3种键值 e.KeyChar ：  < 8 是为退格键等, > 47 且 < 58 是数字的键值 , 13 为回车的值
            e.Handled = true;
            // e.Handled was set true above, so every key is blocked unless a later branch clears
            // it. Enter stays blocked and triggers the page jump.
            if (e.KeyChar == (char)Keys.Enter)  // 回车
            {
                // The typed page is clamped to 1..pageCount. For example, typing 9 with pageCount
                // 2 gives 2. If pageCount is 0, the result is 0 and SearchData then lifts it to 1.
                dg.pageIndex = DBConvert.ToInt32(tstxt_page.Text);
                if (dg.pageIndex <= 0)
                {
                    dg.pageIndex = 1;
                }
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                tstxt_page.Text = dg.pageIndex.ToString();
                
                // 执行搜索
                SearchData();
            }
            // Only digits and backspace (char 8) reach the text box.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
            {
                e.Handled = false;
            }

        }
        #endregion

        #region 页码按钮
        // 点击第一页
        private void tsbtn_first_Click(object sender, EventArgs e)
        {
            dg.pageIndex = 1;
            tstxt_page.Text = dg.pageIndex.ToString();

            // 执行搜索
            SearchData();
        }
        // 点击上一页
        private void tsbtn_pre_Click(object sender, EventArgs e)
        {
            // Does not go below 1. UpdatePagerInfor also disables this button on the first page.
            if (dg.pageIndex != 1)
            {
                dg.pageIndex = dg.pageIndex - 1;
            }
            tstxt_page.Text = dg.pageIndex.ToString();

            // 执行搜索
            SearchData();
        }
        // 点击下一页
        private void tsbtn_next_Click(object sender, EventArgs e)
        {
            // Compares against pageCount from the last UpdatePagerInfor, so it never moves past
            // the last page known at that time.
            if (dg.pageIndex != dg.pageCount)
            {
                dg.pageIndex = dg.pageIndex + 1;
            }
            tstxt_page.Text = dg.pageIndex.ToString();

            // 执行搜索
            SearchData();
        }
        // 点击最后一页
        private void tsbtn_last_Click(object sender, EventArgs e)
        {
            // With no records pageCount may be 0; SearchData then clamps the index back to 1.
            dg.pageIndex = dg.pageCount;
            tstxt_page.Text = dg.pageIndex.ToString();

            // 执行搜索
            SearchData();
        }

        // 自动调整分页条件和内容
        private void UpdatePagerInfor()
        {
            #region 分页内容和分页按钮设置
            // 设置按钮
            tsbtn_next.Enabled = true;
            // All buttons are enabled first and then selectively disabled. On a single page, both
            // the back pair and the forward pair end up disabled.
            tsbtn_last.Enabled = true;
            tsbtn_first.Enabled = true;
            tsbtn_pre.Enabled = true;

            if (dg.pageIndex <= 1)
            {
                tsbtn_first.Enabled = false;
                tsbtn_pre.Enabled = false;
            }
            // Recomputed here because SearchData has just replaced recordCount.
            dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
            if (dg.pageIndex >= dg.pageCount)
            {
                tsbtn_next.Enabled = false;
                tsbtn_last.Enabled = false;
            }

            // 当前页
            tstxt_page.Text = dg.recordCount == 0 ? "0" : dg.pageIndex.ToString();
            // 显示xx页共xx页
            tslab_page.Text = dg.GetPageCountText(dg.recordCount);
            // 共xx条记录
            tslab_recordCount.Text = dg.GetRecordCountText(dg.recordCount);
            #endregion
        }

        #region 设置每页记录条数
        /// <summary>
        /// Changing the page size always restarts at page 1, so the old index cannot point past the
        /// new last page.
        /// </summary>
        private void combo_pageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            dg.pageSize = DBConvert.ToInt32(combo_pageSize.Text);
            if (dg.pageSize < 1)
            {
                // Falls back to the first listed size when the text does not convert to a positive
                // number.
                dg.pageSize = DBConvert.ToInt32(combo_pageSize.Items[0]);
            }
            dg.pageIndex = 1;

            // 执行搜索
            SearchData();
        }
        #endregion

        #endregion
        #endregion

        #region 保存
        /// <summary>
        /// 保存
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Loads the stored record for int_Id and overwrites its editable fields. It stops with
            // a warning if the record is gone or if Exists reports the typed clientSN as taken;
            // the current id is passed along with that check.
            try
            {

                m_client_sysInfo objInfo = new m_client_sysInfo();
                objInfo = objBll_client.GetModel(this.int_Id);
                if (objInfo == null)
                {
                    Common_Fun.addMsg("当前设备信息不存在!", 1, true);
                    return;
                }
                if (objBll_client.Exists("clientSN", txt_SN.Text, this.int_Id))
                {
                    Common_Fun.addMsg("当前设备号已存在，不能修改为重复设备号!", 1, true);
                    return;
                }

                objInfo.clientSN = txt_SN.Text;
                objInfo.clientRegNo = txt_ReNO.Text;
                objInfo.isStop = ChkStop.Checked ? 1 : 0;
                objInfo.showMsg = txt_StopMsg.Text;
                // The time is stored as a formatted string, not a DateTime.
                objInfo.optime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                objInfo.oper = CommonValue.Global.userName;
                objInfo.userName = txt_userName.Text;
                objInfo.userTel = txt_userTel.Text;
                objInfo.showMsgContent = txt_showMsgContent.Text;
                objInfo.isShow = ChkShow.Checked ? 1 : 0;
                objBll_client.Update(objInfo);
                // The reload clears the list selection, but int_Id keeps the saved id, so a second
                // Save updates the same record.
                loadClinetSN();
                Common_Fun.addMsg("设备信息更新成功!", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2, true);
            }
        }
        #endregion

        #region 关闭
        private void btn_Close_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Form Load
        /// <summary>
        /// Sets the log date range from Common_Fun.GetFirstDay to the current date. dg_init runs
        /// before any data loads.
        /// </summary>
        private void frmClinetMg_Load(object sender, EventArgs e)
        {
            try
            {
                dtp_begin.Value = Common_Fun.GetFirstDay();
                dtp_end.Value = Common_Fun.GetCurrentDate();
                dg_init();

                // The Register button is shown only when CommonEnum.isCheckRegClient is true.
                btn_Reg.Visible = CommonEnum.isCheckRegClient;
                loadClinetSN();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2, true);
            }
        }

        #region loadClinetSN
        private void loadClinetSN()
        {
            listViewSN.Items.Clear();
            listViewSN.LargeImageList = imageList1;
            listViewSN.View = View.Details;

            // The only condition compares the expression 1 with 1, which holds for every row. Rows
            // come back ordered by id descending.
            IList<m_condition> ilstCon = new List<m_condition>();
            ilstCon.Add(new m_condition("1", 1, "="));
            System.Data.DataTable dt = objBll_client.GetDataTable(ilstCon," order by id desc");
            // An empty result returns before the columns are rebuilt, so headers from an earlier
            // load stay over an empty list.
            if (dt == null || dt.Rows.Count == 0) return;
            if (listViewSN.View == View.SmallIcon)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ListViewItem item = new ListViewItem();
                    // The image keys match the two names registered on imageList1 in the designer.
                    item.ImageKey = "start";
                    if (DBConvert.ToInt32(dr["isStop"]) == 1)
                    {
                        item.ImageKey = "stop";
                    }
                    item.Tag = DBConvert.ToString(dr["id"]);
                    item.Text = "[" + DBConvert.ToString(dr["optime"]) + "] " + DBConvert.ToString(dr["clientSN"]);
                    listViewSN.Items.Add(item);
                }
            }

            if (listViewSN.View == View.Details)
            {
                listViewSN.Columns.Clear();
                listViewSN.FullRowSelect = true;
                listViewSN.Columns.Add("时间", 130, HorizontalAlignment.Left);
                listViewSN.Columns.Add("设备号", 150, HorizontalAlignment.Left);
                listViewSN.Columns.Add("注册码", 150, HorizontalAlignment.Left);
                listViewSN.Columns.Add("用户名", 60, HorizontalAlignment.Left);
                listViewSN.Columns.Add("电话", 80, HorizontalAlignment.Left);
                listViewSN.Columns.Add("禁用", 55, HorizontalAlignment.Center);
                listViewSN.Columns.Add("禁用提示", 120, HorizontalAlignment.Left);

                foreach (DataRow dr in dt.Rows)
                {
                    ListViewItem item = new ListViewItem();
                    item.ImageKey = "start";
                    if (DBConvert.ToInt32(dr["isStop"]) == 1)
                    {
                        item.ImageKey = "stop";
                    }
                    // The record id is kept as a string in Tag; the selection handler converts it
                    // back to int.
                    item.Tag = DBConvert.ToString(dr["id"]);
                    item.Text = DBConvert.ToString(dr["optime"]);
                    // The subitems must be added in the same order as the columns defined above.
                    item.SubItems.Add(DBConvert.ToString(dr["clientSN"]));
                    item.SubItems.Add(DBConvert.ToString(dr["clientRegNo"]));
                    item.SubItems.Add(DBConvert.ToString(dr["userName"]));
                    item.SubItems.Add(DBConvert.ToString(dr["userTel"]));
                    item.SubItems.Add(DBConvert.ToString(dr["isStop"]));
                    item.SubItems.Add(DBConvert.ToString(dr["showMsg"]));
                    listViewSN.Items.Add(item);
                }
            }

        }
        #endregion

        #endregion

        #region list选择
        private void listViewSN_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndexChanged also fires when a row is deselected, leaving nothing
                // selected. That case is ignored, so int_Id keeps its last value.
                if (listViewSN.SelectedIndices == null || listViewSN.SelectedIndices.Count == 0)
                {
                    return;
                }
                ListView.SelectedIndexCollection indices = listViewSN.SelectedIndices;
                int_Id = DBConvert.ToInt32(listViewSN.Items[indices[0]].Tag);

                m_client_sysInfo objInfo = new m_client_sysInfo();
                // Reads the whole record again rather than using the list text. This fills fields
                // the list does not show, such as showMsgContent and isShow.
                objInfo = objBll_client.GetModel(int_Id);
                if (objInfo != null)
                {
                    txt_SN.Text = objInfo.clientSN;
                    txt_ReNO.Text = objInfo.clientRegNo;
                    // Any nonzero isStop value checks the box.
                    ChkStop.Checked = (objInfo.isStop == 0 ? false : true);
                    txt_StopMsg.Text = objInfo.showMsg;

                    txt_userName.Text = objInfo.userName;
                    txt_userTel.Text = objInfo.userTel;
                    txt_showMsgContent.Text = objInfo.showMsgContent;
                    ChkShow.Checked = (objInfo.isShow == 0 ? false : true);

                }

            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2, true);
            }
        }
        #endregion

        #region 删除
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing the dialog any way other than No continues. With YesNo buttons, the only
                // other result is Yes.
                if (MessageBox.Show("确认要删除吗?", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                m_client_sysInfo objInfo = new m_client_sysInfo();
                objInfo = objBll_client.GetModel(int_Id);
                if (objInfo == null)
                {
                    Common_Fun.addMsg("当前设备信息不存在!", 1, true);
                    return;
                }
                // int_Id is not cleared and the editors keep the deleted record's values. A
                // repeated Delete then finds no record and reports it.
                objBll_client.Delete(int_Id);
                loadClinetSN();
                Common_Fun.addMsg("设备信息删除成功!", 0);

            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        private void btn_loadSN_Click(object sender, EventArgs e)
        {
            //load
            try
            {
                // Rebuilds the list from the database; it does not change the editors or int_Id.
                loadClinetSN();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2, true);
            }

        }

        /// <summary>
        /// Works like Save, except the registration number is produced by SelnoviaKey.GetRegNo from
        /// the typed clientSN and txt_ReNO is ignored. userName, userTel, showMsgContent and isShow
        /// are not written, so edits to them are not stored here.
        /// </summary>
        private void btn_Reg_Click(object sender, EventArgs e)
        {
            try
            {
                m_client_sysInfo objInfo = new m_client_sysInfo();
                objInfo = objBll_client.GetModel(this.int_Id);
                if (objInfo == null)
                {
                    Common_Fun.addMsg("当前设备信息不存在!", 1, true);
                    return;
                }
                if (objBll_client.Exists("clientSN", txt_SN.Text, this.int_Id))
                {
                    Common_Fun.addMsg("当前设备号已存在，不能修改为重复设备号!", 1, true);
                    return;
                }

                objInfo.clientSN = txt_SN.Text;
                objInfo.clientRegNo = SelnoviaKey.SelnoviaKey.GetRegNo(txt_SN.Text);
                objInfo.isStop = ChkStop.Checked ? 1 : 0;
                objInfo.showMsg = txt_StopMsg.Text;
                objInfo.optime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                objInfo.oper = CommonValue.Global.userName;
                objBll_client.Update(objInfo);
                loadClinetSN();

                Common_Fun.addMsg("设备注册成功!", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2, true);
            }
        }

        private void listViewSN_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Toggles the sort direction. Any value other than Ascending, including None, becomes
            // Ascending.
            listViewSN.Sorting = listViewSN.Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            // 清空之前的条件
            IList<m_conditionByForm> ilstCon = new List<m_conditionByForm>();

            // SQL Server style 120 truncated to 10 characters gives yyyy-mm-dd. This matches the
            // pickers' custom format, so comparing the strings compares the dates.
            ilstCon.Add(new m_conditionByForm("Convert(varchar(10),optime,120)", dtp_begin.Text, dtp_begin, ">="));
            ilstCon.Add(new m_conditionByForm("Convert(varchar(10),optime,120)", dtp_end.Text, dtp_end, "<="));

            // Each column is wrapped in isnull, so a null field does not empty the whole text the
            // keyword is matched against.
            ilstCon.Add(new m_conditionByForm("isnull(userName,'')+isnull(clientSN,'')+isnull(oper,'')+isnull(model,'')+isnull(udesc,'')", txt_keyWord.Text, txt_keyWord));
            ilstCon.Add(new m_conditionByForm("userName", txt_userName_search.Text, txt_userName_search));
            ilstCon.Add(new m_conditionByForm("clientSN", txt_SN_search.Text, txt_SN_search));

            dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(ilstCon);
            // A new search always starts at page 1.
            dg.pageIndex = 1;
            SearchData();

            // Reports dg.recordCount after SearchData. If the fetch threw, this shows the previous
            // count.
            Common_Fun.addMsg("查询到: " + dg.recordCount.ToString() + " 条记录.", 0);
        }

    }
}
