/*
 * Edits customer records in a panel above a paged grid. On load, the state combo is filled and the
 * type and area combos are bound to the dictionary. The form is then cleared, the grid is built
 * and a first search runs. A search stores a keyword condition in dg and resets to page 1, and
 * SearchData fetches that page through the BLL. dg.ObjDelegate points back at SearchData so dg can
 * rerun the query. Clicking a row puts its id in int_Id and reloads the panel from the database.
 * Save and delete act on int_Id, where 0 means a new record, and then refresh the grid.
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

namespace Selnovia.Forms.mg_basic
{
    /// <summary>
    /// 客户信息: 上方编辑, 下方分页列表
    /// </summary>
    public partial class frmCustomer_list : BaseListForm
    {
        /// <summary>
        /// Holds the grid's column list, its paging state (page index, size, count and record
        /// count), the sort column and the current search conditions. SearchData reads all of
        /// these.
        /// </summary>
        public m_dataList dg = new m_dataList();
        bll_customer ObjBLL = new bll_customer();
        bll_dictionary objBll_dictionary = new bll_dictionary();
        /// <summary>
        /// 当前编辑的客户id, 0 为新增
        /// </summary>
        private int int_Id = 0;

        public frmCustomer_list()
        {
            InitializeComponent();
        }

        private void frmCustomer_list_Load(object sender, EventArgs e)
        {
            try
            {
                // The state combo index is the stored state value: index 0 is 有效 and index 1 is
                // 禁用, the same mapping used in GetFromValue and tls_save_Click.
                comb_state.Items.Clear();
                comb_state.Items.Add("有效");
                comb_state.Items.Add("禁用");
                // The combos must be bound before ClearFrom runs, because ClearFrom only selects
                // index 0 when a combo has items.
                LoadDictionary(comb_customerType, "customerType");
                LoadDictionary(comb_customerArea, "customerArea");
                ClearFrom();
                dg_init();
                // Null sender and args are acceptable here because btn_search_Click does not read
                // them.
                btn_search_Click(null, null);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        /// <summary>
        /// 客户类型、区域取自数据字典
        /// </summary>
        private void LoadDictionary(ComboBox comb, string str_utype)
        {
            // Filters the dictionary by utype and sorts by orderBy, then id. The combo shows
            // uname, and its SelectedValue is the row id, which save writes into customerTypeId or
            // customerAreaId.
            IList<m_condition> ilstCon = new List<m_condition>();
            ilstCon.Add(new m_condition("utype", str_utype));
            comb.DisplayMember = "uname";
            comb.ValueMember = "id";
            comb.DataSource = objBll_dictionary.GetList(ilstCon, " order by orderBy,id");
        }

        private void ClearFrom()
        {
            // The shared helper is given only the TextBox type name, so the combos and the create
            // label are reset by hand below.
            List<string> lstCtrls = new List<string>();
            lstCtrls.Add("System.Windows.Forms.TextBox");
            CommonFormsFun.ClearForm(panel_edit, lstCtrls);
            // Setting int_Id back to 0 makes the next save add a record instead of updating one.
            int_Id = 0;
            comb_state.SelectedIndex = 0;
            if (comb_customerType.Items.Count > 0) comb_customerType.SelectedIndex = 0;
            if (comb_customerArea.Items.Count > 0) comb_customerArea.SelectedIndex = 0;
            lab_createInfor.Text = "正在创建...";
        }

        //填充表单
        private void GetFromValue()
        {
            // The record is read fresh from the database by int_Id rather than taken from the grid
            // row. If it no longer exists, the panel falls back to a blank new record.
            m_customer Obj = ObjBLL.GetModel(int_Id);
            if (Obj == null)
            {
                ClearFrom();
                return;
            }
            txt_ucode.Text = Obj.ucode;
            txt_uname.Text = Obj.uname;
            // Any state other than 1 shows as 有效; for example, state 1 gives index 1 and state 0
            // gives index 0.
            comb_state.SelectedIndex = Obj.state == 1 ? 1 : 0;
            // Setting SelectedValue picks the bound dictionary item whose id matches, which relies
            // on LoadDictionary having bound the combo.
            comb_customerType.SelectedValue = Obj.customerTypeId;
            comb_customerArea.SelectedValue = Obj.customerAreaId;
            txt_contact.Text = Obj.contact;
            txt_tel.Text = Obj.tel;
            txt_fax.Text = Obj.fax;
            txt_email.Text = Obj.email;
            txt_address.Text = Obj.address;
            txt_remark.Text = Obj.remark;
            lab_createInfor.Text = Common_Fun.GetcreateInfor(Obj.creator, Obj.createDate);
        }

        #region DataGrid初始化
        private void dg_init()
        {
            // Both the grid columns and dg's column list are cleared first, so calling dg_init
            // again does not duplicate columns.
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg.AddLabelColumn("客户编码", "ucode", 100, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("客户名称", "uname", 160, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("拼音", "pinyin", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("客户类型", "customerTypeName", 90, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("客户区域", "customerAreaName", 90, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("联系人", "contact", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("电话", "tel", 100, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("地址", "address", 180, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("状态", "stateName", 50, true, true, true, "", DataGridViewContentAlignment.MiddleCenter);
            // This hidden id column is the one dg_list_CellClick reads to find the record to edit.
            dg.AddLabelColumn("id", "id", 50, false, false);

            // Sorting by id descending lists the highest ids first by default.
            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            dg.orderColumn = "id";
            dg.isDesc = true;

            // The page size combo gets dg's options, then its text is forced to 50, and that text
            // becomes dg.pageSize.
            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            combo_pageSize.SelectedIndex = 0;
            combo_pageSize.Text = "50";
            dg.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            m_dgvPara myPara = new m_dgvPara();
            myPara.displayRowNo = true;
            myPara.dgvColumnSort = true;
            InitDataGridView(dg_list, dg, myPara);
            InitPager(dg, tsbtn_first, tsbtn_pre, tsbtn_next, tsbtn_last, tstxt_page, tslab_page, tslab_recordCount, combo_pageSize);
        }
        #endregion

        #region 查询数据
        public void SearchData()
        {
            try
            {
                // No query runs until btn_search_Click has built the conditions, so paging actions
                // before the first search do nothing.
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }

                // The page count comes from the record count of the previous query. If
                // getPagesCount gives 3 pages, for example, a pageIndex of 5 is pulled back to 3.
                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                // When the page count is 0 (no records), the first clamp sets pageIndex to 0, and
                // this check raises it back to 1.
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }

                m_pageInfo objPage = ObjBLL.GetListForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
                // The new record count is kept for the next clamp and for the message shown by
                // btn_search_Click.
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
                // One form condition joins code, name, pinyin, contact and phone, with nulls
                // turned into empty strings, so a single keyword can match any of them.
                IList<m_conditionByForm> ilstCon = new List<m_conditionByForm>();
                // 关键字匹配编码、名称、拼音、联系人和电话
                ilstCon.Add(new m_conditionByForm("isnull(ucode,'')+isnull(uname,'')+isnull(pinyin,'')+isnull(contact,'')+isnull(tel,'')", txt_keyWord.Text, txt_keyWord));

                // The form conditions become dg's condition list, which SearchData passes to the
                // BLL. A new query always starts at page 1.
                dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(ilstCon);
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
            // Marking Enter as handled keeps it from reaching the text box, and then the same
            // search as the button runs.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                btn_search_Click(sender, e);
            }
        }

        //选中一行编辑
        private void dg_list_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the column header row have index -1 and are ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }
                // The id comes from the hidden id column, and GetFromValue reloads the full record
                // from the database.
                int_Id = DBConvert.ToInt32(dg_list.Rows[e.RowIndex].Cells["id"].Value);
                GetFromValue();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 新增 / 保存 / 删除
        private void tls_addNew_Click(object sender, EventArgs e)
        {
            ClearFrom();
            txt_ucode.Focus();
        }

        private void tls_save_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the name is required; an empty code still goes through the duplicate check
                // below.
                if (txt_uname.Text.Trim() == "")
                {
                    Common_Fun.addMsg("客户名称不能为空!", 1);
                    txt_uname.Focus();
                    return;
                }

                // 排除自身id, 修改时编码不变不算重复
                if (ObjBLL.Exists("ucode", txt_ucode.Text.Trim(), int_Id))
                {
                    Common_Fun.addMsg("保存失败: 客户编码[ " + txt_ucode.Text.Trim() + " ] 已经存在,请重新输入!", 1);
                    txt_ucode.Focus();
                    return;
                }

                m_customer ObjModel = new m_customer();
                if (int_Id != 0)
                {
                    // 重新读取, 表单以外的字段保持原值
                    ObjModel = ObjBLL.GetModel(int_Id);
                    if (ObjModel == null)
                    {
                        Common_Fun.addMsg("当前客户信息不存在!", 1);
                        return;
                    }
                }
                else
                {
                    // New customers get utype 客户 and an empty stockList, because neither field
                    // appears on the form.
                    ObjModel.utype = "客户";
                    ObjModel.stockList = "";
                }
                ObjModel.ucode = txt_ucode.Text.Trim();
                ObjModel.uname = txt_uname.Text.Trim();
                // Pinyin is regenerated from the name on every save, and the keyword search
                // matches against it.
                ObjModel.pinyin = CommonFun.GetPY(ObjModel.uname);
                ObjModel.state = comb_state.SelectedIndex == 1 ? 1 : 0;
                // The SelectedValue of each combo is the dictionary id bound by LoadDictionary.
                ObjModel.customerTypeId = DBConvert.ToInt32(comb_customerType.SelectedValue);
                ObjModel.customerAreaId = DBConvert.ToInt32(comb_customerArea.SelectedValue);
                ObjModel.contact = txt_contact.Text.Trim();
                ObjModel.tel = txt_tel.Text.Trim();
                ObjModel.fax = txt_fax.Text.Trim();
                ObjModel.email = txt_email.Text.Trim();
                ObjModel.address = txt_address.Text.Trim();
                ObjModel.remark = txt_remark.Text.Trim();

                // After an add, the form is cleared for the next entry. After an update, the
                // record is reloaded so the panel shows what was stored.
                if (int_Id == 0)
                {
                    ObjBLL.Add(ObjModel);
                    ClearFrom();
                }
                else
                {
                    ObjBLL.Update(ObjModel);
                    GetFromValue();
                }
                // SearchData reuses the current conditions and page, so the grid refreshes in
                // place.
                SearchData();
                Common_Fun.addMsg("保存成功!", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void tls_delete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete needs a record chosen from the grid; a blank form has int_Id 0.
                if (int_Id == 0)
                {
                    Common_Fun.addMsg("请先选择一条客户记录!", 1);
                    return;
                }
                // Answering No leaves both the record and the form unchanged.
                if (MessageBox.Show("确认要删除吗?", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // 有商品或订单引用时 DAL 拒绝删除
                ObjBLL.Delete(int_Id);
                // Clearing resets int_Id to 0, so clicking delete again is refused until another
                // row is chosen.
                ClearFrom();
                SearchData();
                Common_Fun.addMsg("删除成功!", 0);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

    }
}
