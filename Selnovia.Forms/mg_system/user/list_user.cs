/*
 * Runs a WinForms screen that lists users in a paged grid and edits one user at a time in a side
 * panel. Loading the form builds the grid and pager, fills the user-group and sex combos, then
 * runs an empty keyword search. A search stores its conditions in dg and goes back to page one.
 * SearchData then reads those conditions, with dg's page index, page size and sort order, to fetch
 * one page through bll_user. Clicking a row sets int_Id and copies that user into the edit fields.
 * Save, Delete and the enable/disable toggle all act on int_Id, where 0 means a new user, and each
 * successful action ends by calling SearchData to refresh the grid.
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

namespace Selnovia.Forms.mg_system.user
{
    /// <summary>
    /// 用户信息:分页列表(v_user),新增、修改、删除、启用/停用
    /// </summary>
    public partial class list_user : BaseListForm
    {
        /// <summary>
        /// Holds the column list and the paging and sort state that dg_init, the pager and
        /// SearchData all share.
        /// </summary>
        public m_dataList dg = new m_dataList();
        /// <summary>
        /// Every read and write of user records in this form goes through this one business object.
        /// </summary>
        bll_user objBll_user = new bll_user();
        /// <summary>
        /// Id of the user picked in the grid; 0 means the edit fields hold a new user.
        /// </summary>
        private int int_Id = 0;

        public list_user()
        {
            InitializeComponent();
        }

        #region DataGrid初始化
        /// <summary>
        /// Clears both the grid's columns and dg's column list before adding, so running it again
        /// does not duplicate columns; CellClick later reads the row's id from the "id" column
        /// added here.
        /// </summary>
        private void dg_init()
        {
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg_list.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9F);
            dg_list.DefaultCellStyle.Font = new Font("宋体", 9F);

            dg_list.ReadOnly = true;
            dg.AddLabelColumn("用户名", "uname", 100, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("昵称", "nickName", 100, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("用户组", "departmentName", 100, true, true, false, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("性别", "sexName", 50, true, true, false, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("状态", "isStartName", 50, true, true, false, "", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("电话", "tel", 100, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("邮箱", "email", 140, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("备注", "remark", 150, true, true, false, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("创建人", "creator", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("创建时间", "createDate", 130, true, true, true, "yyyy-MM-dd HH:mm:ss", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("id", "id", 50, false, true);

            // dg gets SearchData as its callback, and the first fetch is sorted by id ascending.
            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            dg.orderColumn = "id";
            dg.isDesc = false;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            // The first entry of dg.pageSizeItems becomes the starting page size, which is read
            // back from the combo's text.
            combo_pageSize.SelectedIndex = 0;
            dg.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            m_dgvPara myPara = new m_dgvPara();
            myPara.displayRowNo = true;
            myPara.dgvColumnSort = true;
            // Both setup calls run only after dg has its columns, callback and page size.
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
            try
            {
                // Null conditions mean no search has been built yet, so the grid is left as it is.
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }

                // The page count comes from recordCount of the previous fetch, so the clamp uses
                // the last known total. The upper check runs first: with a page count of 0 and
                // page 1, the index drops to 0 and the second check lifts it back to 1.
                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }

                m_pageInfo objPage = objBll_user.GetListForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
                // recordCount is refreshed from this fetch, so the next call's clamp uses the new
                // total.
                dg.recordCount = objPage.recordCount;
                dg_list.DataSource = objPage.recordList;

                UpdatePagerInfor();
            }
            catch (Exception ex)
            {
                // Any failure is reported through addMsg with level 2 instead of propagating out
                // of the handler.
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region Form Load
        private void list_user_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid must be built before the first search fills it.
                dg_init();

                // The user groups are the dictionary rows of utype userGroup; a user's
                // dictionaryId is the group id that the rights are read by.
                IList<m_condition> ilstCon = new List<m_condition>();
                ilstCon.Add(new m_condition("utype", "userGroup"));
                combo_userGroup.DisplayMember = "uname";
                combo_userGroup.ValueMember = "id";
                combo_userGroup.DataSource = new bll_dictionary().GetList(ilstCon, " order by orderBy");

                combo_sex.SelectedIndex = 0;
                // Runs the first search with whatever keyword the box holds, which also sets the
                // conditions SearchData needs.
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
            // One Like condition covers four columns joined into one string. isnull turns each
            // null into an empty string, because in SQL Server a single null part would make the
            // whole joined string null and the row could never match. For example, a keyword found
            // only in tel still matches.
            ilstCon.Add(new m_conditionByForm("isnull(uname,'')+isnull(nickName,'')+isnull(tel,'')+isnull(remark,'')", txt_keyWord.Text, txt_keyWord, m_condition.EnumType.Like));

            dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(ilstCon);
            // A new filter always starts from the first page.
            dg.pageIndex = 1;
            SearchData();
        }
        #endregion

        #region 选择用户
        private void dg_list_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the header row give a row index of -1 and are ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }
                int_Id = DBConvert.ToInt32(dg_list.Rows[e.RowIndex].Cells["id"].Value);
                m_user objInfo = objBll_user.GetModel(int_Id);
                if (objInfo == null)
                {
                    Common_Fun.addMsg("当前用户信息不存在!", 1, true);
                    return;
                }
                txt_uname.Text = objInfo.uname;
                txt_nickName.Text = objInfo.nickName;
                // Works because the combo's ValueMember is the dictionary row id, which is what
                // dictionaryId holds.
                combo_userGroup.SelectedValue = objInfo.dictionaryId;
                // A stored sex of 1 selects index 1 and any other value selects 0. Save stores
                // SelectedIndex back as sex, so the values 0 and 1 round-trip.
                combo_sex.SelectedIndex = objInfo.sex == 1 ? 1 : 0;
                txt_tel.Text = objInfo.tel;
                txt_email.Text = objInfo.email;
                txt_remark.Text = objInfo.remark;
                chk_isStart.Checked = objInfo.isStart;
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 新增
        private void btn_AddNew_Click(object sender, EventArgs e)
        {
            int_Id = 0;
            // Only TextBox controls are named for clearing, so the sex combo and the status
            // checkbox are reset by hand below; the user-group combo keeps its selection.
            CommonFormsFun.ClearForm(panel_edit, new List<string>() { "System.Windows.Forms.TextBox" });
            combo_sex.SelectedIndex = 0;
            chk_isStart.Checked = true;
            txt_uname.Focus();
        }
        #endregion

        #region 保存
        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order: name present, group chosen, name not taken. The first one
                // that fails shows its message and stops the save.
                if (txt_uname.Text.Trim() == "")
                {
                    Common_Fun.addMsg("用户名不能为空!", 1, true);
                    return;
                }
                if (combo_userGroup.SelectedValue == null)
                {
                    Common_Fun.addMsg("请选择用户组!", 1, true);
                    return;
                }
                // The current id is left out of the check, so a user keeps its own name.
                if (objBll_user.Exists("uname", txt_uname.Text.Trim(), int_Id))
                {
                    Common_Fun.addMsg("用户名已存在!", 1, true);
                    return;
                }

                m_user objInfo = new m_user();
                if (int_Id != 0)
                {
                    // An edit reloads the stored record and overwrites only the fields on the
                    // form, so fields not on the form, such as pw, keep their stored values.
                    objInfo = objBll_user.GetModel(int_Id);
                    if (objInfo == null)
                    {
                        Common_Fun.addMsg("当前用户信息不存在!", 1, true);
                        return;
                    }
                }
                objInfo.uname = txt_uname.Text.Trim();
                objInfo.nickName = txt_nickName.Text.Trim();
                objInfo.dictionaryId = DBConvert.ToInt32(combo_userGroup.SelectedValue);
                objInfo.sex = combo_sex.SelectedIndex;
                objInfo.tel = txt_tel.Text.Trim();
                objInfo.email = txt_email.Text.Trim();
                objInfo.remark = txt_remark.Text.Trim();
                objInfo.isStart = chk_isStart.Checked;

                if (int_Id == 0)
                {
                    // A new user starts with the initial password set in the system options.
                    objInfo.pw = new bll_setting().GetSettingValue("txt_UserStartPw");
                    objBll_user.Add(objInfo);
                    Common_Fun.addMsg("用户 " + objInfo.uname + " 已新增,初始密码为系统设置的初始密码.", 0);
                    // Resets to the new-user state with int_Id 0, so a second Save adds another
                    // user instead of editing this one.
                    btn_AddNew_Click(null, null);
                }
                else
                {
                    // On an update the edit fields are left as they are and int_Id still points at
                    // the saved user.
                    objBll_user.Update(objInfo);
                    Common_Fun.addMsg("用户 " + objInfo.uname + " 已保存.", 0);
                }
                SearchData();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 删除
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                m_user objInfo = objBll_user.GetModel(int_Id);
                // A null result, such as after the form was reset to a new user, is treated as
                // nothing selected.
                if (objInfo == null)
                {
                    Common_Fun.addMsg("请先选择用户!", 1, true);
                    return;
                }
                // Answering No cancels the delete before anything is removed.
                if (MessageBox.Show("确认要删除用户 " + objInfo.uname + " 吗?", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                objBll_user.Delete(int_Id);
                Common_Fun.addMsg("用户 " + objInfo.uname + " 已删除.", 0);
                // Clears the fields and sets int_Id to 0, so later actions do not target the
                // deleted id.
                btn_AddNew_Click(null, null);
                SearchData();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 启用/停用
        private void btn_StartStop_Click(object sender, EventArgs e)
        {
            try
            {
                m_user objInfo = objBll_user.GetModel(int_Id);
                if (objInfo == null)
                {
                    Common_Fun.addMsg("请先选择用户!", 1, true);
                    return;
                }
                // Flips the stored state, not the checkbox, and saves only that change. Unsaved
                // edits in the panel are not written by this button.
                objInfo.isStart = !objInfo.isStart;
                objBll_user.Update(objInfo);
                // Brings the checkbox in line with the saved state so a later Save does not undo
                // the toggle.
                chk_isStart.Checked = objInfo.isStart;
                Common_Fun.addMsg("用户 " + objInfo.uname + (objInfo.isStart ? " 已启用." : " 已停用."), 0);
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
