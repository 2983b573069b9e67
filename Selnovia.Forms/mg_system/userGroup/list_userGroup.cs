/*
 * Shows user groups in a read-only grid that is paged and filtered by one keyword, and opens
 * edit_userGroup as a modal dialog to add or change a group. On load, dg_init builds the grid and
 * pager, then the search stores the filter in dg and queries page one. SearchData reads the
 * filter, page index, page size and sort order from dg. It is also called by edit_userGroup after
 * a save and by the delete handler. The selected group is read from the grid's id column, with 0
 * meaning no row.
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

namespace Selnovia.Forms.mg_system.userGroup
{
    /// <summary>
    /// 用户组列表(tb_user_group):新增、修改、删除
    /// </summary>
    public partial class list_userGroup : BaseListForm
    {
        public m_dataList dg = new m_dataList();
        bll_userGroup objBll_userGroup = new bll_userGroup();

        public list_userGroup()
        {
            InitializeComponent();
        }

        #region DataGrid初始化
        private void dg_init()
        {
            // Both the grid columns and dg's column list are cleared, so running this again does
            // not duplicate columns.
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg_list.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9F);
            dg_list.DefaultCellStyle.Font = new Font("宋体", 9F);

            dg_list.ReadOnly = true;
            dg.AddLabelColumn("用户组", "uname", 150, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("备注", "uremark", 300, true, true, false, "", DataGridViewContentAlignment.MiddleLeft);
            // The id column must exist because GetSelectedId reads Cells["id"] from it.
            dg.AddLabelColumn("id", "id", 50, false, true);

            // SearchData is handed to dg so that code holding dg can run the query again.
            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            dg.orderColumn = "id";
            dg.isDesc = false;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            // The first entry of the page size list is selected, and its text becomes the starting
            // page size.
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
        /// 查询数据(edit_userGroup保存后经opener调用)
        /// </summary>
        public void SearchData()
        {
            try
            {
                // Until btn_search_Click has stored a filter there is nothing to query, so any
                // earlier call returns without touching the grid.
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }

                // The page count comes from the record count of the previous query, and the upper
                // clamp runs before the lower one. With pageIndex 5 and a count of 3 the index
                // becomes 3; with a count of 0 it becomes 0 and then 1.
                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }

                m_pageInfo objPage = objBll_userGroup.GetListForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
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

        #region Form Load
        private void list_userGroup_Load(object sender, EventArgs e)
        {
            try
            {
                dg_init();
                btn_search_Click(null, null);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 查询
        private void btn_search_Click(object sender, EventArgs e)
        {
            IList<m_conditionByForm> ilstCon = new List<m_conditionByForm>();
            // isnull turns a missing name or remark into an empty string, so the joined text is
            // never null and the keyword can match text in either column.
            ilstCon.Add(new m_conditionByForm("isnull(uname,'')+isnull(uremark,'')", txt_keyWord.Text, txt_keyWord, m_condition.EnumType.Like));

            dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(ilstCon);
            dg.pageIndex = 1;
            SearchData();
        }
        #endregion

        #region 新增 修改
        private void OpenEdit(int int_id, string str_title)
        {
            edit_userGroup frm = new edit_userGroup();
            frm.CurrentId = int_id;
            frm.Text = str_title;
            frm.opener = this;
            // ShowDialog blocks until the editor closes. The editor refreshes this list itself
            // through opener, so nothing is reloaded here.
            frm.ShowDialog();
        }

        private int GetSelectedId()
        {
            if (dg_list.CurrentRow == null)
            {
                return 0;
            }
            return DBConvert.ToInt32(dg_list.CurrentRow.Cells["id"].Value);
        }

        private void btn_AddNew_Click(object sender, EventArgs e)
        {
            try
            {
                OpenEdit(0, "新增用户组");
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void btn_Edit_Click(object sender, EventArgs e)
        {
            try
            {
                int int_id = GetSelectedId();
                if (int_id == 0)
                {
                    Common_Fun.addMsg("请先选择用户组!", 1, true);
                    return;
                }
                OpenEdit(int_id, "修改用户组");
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void dg_list_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, so double-clicking a header does not open the
            // editor.
            if (e.RowIndex >= 0)
            {
                btn_Edit_Click(sender, e);
            }
        }
        #endregion

        #region 删除
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // With no row selected, GetSelectedId gives 0. A null model for that id or any
                // other ends the handler with a prompt.
                m_userGroup objInfo = objBll_userGroup.GetModel(GetSelectedId());
                if (objInfo == null)
                {
                    Common_Fun.addMsg("请先选择用户组!", 1, true);
                    return;
                }
                if (MessageBox.Show("确认要删除用户组 " + objInfo.uname + " 吗?", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                objBll_userGroup.Delete(objInfo.id);
                Common_Fun.addMsg("用户组 " + objInfo.uname + " 已删除.", 0);
                // The refresh keeps the current page index, which SearchData clamps to the page
                // count.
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
