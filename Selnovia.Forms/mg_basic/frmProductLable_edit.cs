/*
 * The form creates and shows one header record for product label generation, together with its
 * generated detail rows (SN numbers). It pages through those rows, exports them to Excel and
 * prints the checked ones. init and init_CopyHead fill the header panel through GetFromValue and
 * rebuild the grid columns through dg_init. btn_search_Click then turns the current header id and
 * the search options into a condition list, and SearchData fetches one page of rows. Two pieces of
 * state are shared by every handler: int_Id, where 0 means an unsaved header, and dg, which holds
 * the paging and condition state. Saving only adds new headers and then reloads everything through
 * the same path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Selnovia.Model;
using Selnovia.BLL;
using Selnovia.Common;

using Selnovia.Model.common;
using Selnovia.Forms.cmn_fun;
using Selnovia.Forms.cmn_controls;
using System.Text;
using System.IO;
namespace Selnovia.Forms.mg_basic
{
    public partial class frmProductLable_edit : Selnovia.Forms.cmn_forms.BaseForm
    {
        /// <summary>
        /// Grid state shared by every handler here: the column definitions, the condition list from
        /// the last search, page index, size and count, record count and sort column. SearchData
        /// and the pager buttons read and write it.
        /// </summary>
        public m_dataList dg = new m_dataList();
        /// <summary>
        /// objBllHead reads and writes header records; ObjBLL below serves the detail rows used for
        /// paging, export, printing and print counts.
        /// </summary>
        bll_genrate_lable_head objBllHead = new bll_genrate_lable_head();
        bll_genrate_lable_detail ObjBLL = new bll_genrate_lable_detail();
        /// <summary>
        /// Id of the header on screen. btn_search_Click uses it as the headId filter, and
        /// tlsbtn_save_Click only lets Add run while it is 0.
        /// </summary>
        public int int_Id = 0;
       
        public frmProductLable_edit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Opens the form on header id, or on a blank new header when id is 0, and shows its detail
        /// rows.
        /// </summary>
        public void init(int id) 
        { 
            int_Id = id;
            try
            {
                GetFromValue();
                dg_init();
                // These two assignments run after GetFromValue, so they replace whatever the
                // loaded header had put in these boxes.
                txt_productCode.Text = "0229";
                txt_supplierCode.Text="LC";
                // The handler ignores its sender and event arguments, so passing null is fine
                // here.
                btn_search_Click(null, null);
              
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        /// <summary>
        /// Uses header id only as a template. The loaded fields are kept, but the document number
        /// is blanked, the header is marked as being created, Save is enabled and the manufacture
        /// date is set to tomorrow.
        /// </summary>
        public void init_CopyHead(int id)
        {
            int_Id = id;
            try
            {
                GetFromValue();
                txt_docNo.Text = "";
                lab_createInfor.Text = "正在创建...";
                lab_createInfor.ForeColor = Color.Red;
                tlsbtn_save.Enabled = true;
                tlsbtn_copyHead.Enabled = false;
                // Changing the date fires dtp_manufactureDate_ValueChanged, which recomputes the
                // year and month codes and the running total.
                dtp_manufactureDate.Text = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                dg_init();
                // txt_docNo was cleared above, so the search adds the id = -1 condition and the
                // grid comes back empty.
                btn_search_Click(null, null);
                // Reset only after the search has run; from here on, a save takes the Add path and
                // creates a new header.
                int_Id = 0;
  
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
       
        /// <summary>
        /// Blanks only the TextBox controls of panel_head, then restores the defaults. Setting the
        /// date to tomorrow fires ValueChanged, which refills the year and month codes.
        /// </summary>
        private void ClearFrom()
        {
            List<string> ContorlType = new List<string>();
            ContorlType.Add("System.Windows.Forms.TextBox");//文本
            CommonFormsFun.ClearForm(panel_head, ContorlType);
            dtp_manufactureDate.Text = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
            txt_supplierCode.Text = "LC";
            lab_createInfor.Text = "正在创建...";
            lab_createInfor.ForeColor = Color.Red;
        }
        /// <summary>
        /// Rebuilds the grid columns on every call. The checkbox column must stay first, because
        /// check_all_CheckedChanged and tlsbtn_print_Click cast Cells[0] to
        /// DataGridViewCheckBoxCell. The hidden id column is what printing reads the row ids from.
        /// </summary>
        private void dg_init()
        {
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg.AddCheckBoxColumn("选择", "check", 50, true, true, false, DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("物料编码", "productCode", 100, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
     
            dg.AddLabelColumn("生产日期", "manufactureDate", 80, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("SN号", "SN", 160, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
           
            dg.AddLabelColumn("打印次数", "isPrint", 80, true, true, true, "", DataGridViewContentAlignment.MiddleRight);


            dg.AddLabelColumn("id", "id", 300, false, false);
            // SearchData is handed to dg as its reload callback.
            dg.ObjDelegate = new Selnovia.Common.SelnoviaDelegate.InvokeMethod(SearchData);
            dg.orderColumn = "id";
            dg.isDesc = false;
            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            // Selecting index 0 fires combo_pageSize_SelectedIndexChanged, which calls SearchData.
            // SearchData returns at once while dg has no conditions yet.
            combo_pageSize.SelectedIndex = 0;
            combo_pageSize.Text = "500";
            dg.pageSize = Selnovia.Common.DBConvert.ToInt32(combo_pageSize.Text);
            Selnovia.Model.common.m_dgvPara dgvPara = new m_dgvPara();
            dgvPara.displayRowNo = true;

            // Applies dg's columns to dg_list through the base form, with row numbers shown.
            InitDataGridView(dg_list, dg, dgvPara);
        }
      
        /// <summary>
        /// First clamps the page index against a page count computed from the previous record
        /// count, then fetches that page, stores the new record count, binds the rows and refreshes
        /// the pager. Example: with no records the page count is 0, so the first clamp sets the
        /// index to 0 and the second raises it to 1.
        /// </summary>
        public void SearchData()
        {
            try
            {
              // Conditions are only set by btn_search_Click, so nothing is fetched before the
              // first search.
              if (dg.ilstMoreConditon == null)
              {
                  return;
              }
              dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
              if (dg.pageIndex > dg.pageCount)
                  dg.pageIndex = dg.pageCount;
              if (dg.pageIndex < 1)
                  dg.pageIndex = 1;
              //获取数据
                m_pageInfo pageInfo = ObjBLL.GetListForPage(dg.ilstMoreConditon,
                     dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
                // Stored after the fetch, so the next clamp and UpdatePagerInfor use the count for
                // the current conditions.
                dg.recordCount = pageInfo.recordCount;
                dg_list.DataSource = pageInfo.recordList;
                UpdatePagerInfor();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        /// <summary>
        /// Also wired to tool_pager.KeyPress. Every key is swallowed first; only digits (codes 48
        /// to 57) and backspace (8) are let through. Enter jumps to the typed page, clamped to
        /// 1..pageCount. Example: typing 9 when there are 3 pages jumps to page 3.
        /// </summary>
        private void tstxt_page_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (e.KeyChar == '\r')//回车键
            {
                dg.pageIndex = DBConvert.ToInt32(tstxt_page.Text);
                if (dg.pageIndex <= 0)
                    dg.pageIndex = 1;
                if (dg.pageIndex > dg.pageCount)
                    dg.pageIndex = dg.pageCount;
                // Writes the clamped value back, so the box shows the page actually loaded.
                tstxt_page.Text = dg.pageIndex.ToString();
                SearchData();
            }
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8)//如果输入的是数字或删除键
            {
                e.Handled = false;
            }
        }

        private void tsbtn_first_Click(object sender, EventArgs e)
        {
            dg.pageIndex = 1;
            tstxt_page.Text = dg.pageIndex.ToString();
            SearchData();
        }

        private void tsbtn_pre_Click(object sender, EventArgs e)
        {
            // On the first page the index stays at 1, and the page is simply reloaded.
            if (dg.pageIndex != 1)
                dg.pageIndex--;
            tstxt_page.Text = dg.pageIndex.ToString();
            SearchData();
        }

        private void tsbtn_next_Click(object sender, EventArgs e)
        {
            // Stops at the last page instead of going past pageCount.
            if (dg.pageIndex != dg.pageCount)
                dg.pageIndex++;
            tstxt_page.Text = dg.pageIndex.ToString();
            SearchData();
        }

        private void tsbtn_last_Click(object sender, EventArgs e)
        {
            dg.pageIndex = dg.pageCount;
            tstxt_page.Text = dg.pageIndex.ToString();
            SearchData();
        }
        /// <summary>
        /// Enables all four navigation buttons, then disables first/previous on page 1 and
        /// next/last on or past the last page. With one page, all four end up disabled. With zero
        /// records the page box shows 0.
        /// </summary>
        private void UpdatePagerInfor()
        {
            tsbtn_next.Enabled = true;
            tsbtn_last.Enabled = true;
            tsbtn_first.Enabled = true;
            tsbtn_pre.Enabled = true;
            if (dg.pageIndex <= 1)
            {
                tsbtn_first.Enabled = false;
                tsbtn_pre.Enabled = false;
            }
            // Recomputed from the record count that SearchData just stored.
            dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
            if (dg.pageIndex >= dg.pageCount)
            {
                tsbtn_next.Enabled = false;
                tsbtn_last.Enabled = false;
            }
            //当前页等于0
            tstxt_page.Text = dg.recordCount == 0 ? "0" : dg.pageIndex.ToString();
            tslab_page.Text = dg.GetPageCountText(dg.recordCount);
            tslab_recordCount.Text = dg.GetRecordCountText(dg.recordCount);
        }
        private void combo_pageSize_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Falls back to the first size in the list when the text does not give a positive
            // number. The page returns to 1 because the old index may be past the new page count.
            dg.pageSize = DBConvert.ToInt32(combo_pageSize.Text);
            if (dg.pageSize < 1)
                dg.pageSize = DBConvert.ToInt32(combo_pageSize.Items[0]);
            dg.pageIndex = 1;
            SearchData();

        }

       
        /// <summary>
        /// With int_Id 0 the header fields are cleared. Otherwise the stored header is copied into
        /// the fields, Save is disabled and Copy enabled, and the running total is refreshed. If
        /// GetModel returns null, the fields are left as they were.
        /// </summary>
        private void GetFromValue()
        {
            try
            {
                if (int_Id == 0)
                {
                    ClearFrom();
                    return;
                }
                m_genrate_lable_head Model = new m_genrate_lable_head();
                Model = objBllHead.GetModel(int_Id);
                if (Model != null)
                {
                    txt_docNo.Text = DBConvert.ToString(Model.docNo);

                    txt_productCode.Text = DBConvert.ToString(Model.productCode);
                    txt_item.Text = DBConvert.ToString(Model.item);
                    txt_model.Text = DBConvert.ToString(Model.model);
                    txt_manufacturer.Text = DBConvert.ToString(Model.manufacturer);
                    // Fires dtp_manufactureDate_ValueChanged, which looks the codes up again. The
                    // stored year and month codes assigned further down overwrite that result.
                    dtp_manufactureDate.Text = Model.manufactureDate;
                    txt_origin.Text = Model.origin;

                    txt_productTypeCode.Text = Model.productTypeCode;
                    // Selecting the matching line fires comb_lineName_SelectedIndexChanged, which
                    // writes the line code back into txt_productTypeCode.
                    setCombValue(comb_lineName, "lineCode", Model.productTypeCode);
                    txt_supplierCode.Text = Model.supplierCode;

                    txt_yearCode.Text = Model.yearCode;
                    txt_monthCode.Text = Model.monthCode;
                    txt_SNQty.Text = DBConvert.ToString(Model.snQty);

                    // The label turns black for a stored header; ClearFrom shows it in red as
                    // "being created".
                    lab_createInfor.Text = Common_Fun.GetcreateInfor(Model.creator, Model.createDate);

                    lab_createInfor.ForeColor = Color.Black;
                    tlsbtn_save.Enabled = false;
                    tlsbtn_copyHead.Enabled = true;

                    UpdateGenCount();
                }
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message.ToString(), 2);
            }
        }
        /// <summary>
        /// 设置comb 值
        /// </summary>
        /// <param name="comb"></param>
        /// <param name="str_Val"></param>
        private void setCombValue(ComboBox comb, string colName, string str_Val)
        {
            // The items must be DataRowView rows containing colName, which holds once the Load
            // handler binds comb_lineName to its DataTable. If nothing matches, the selection
            // stays unchanged.
            if (comb.Items.Count > 0)
            {
                foreach (DataRowView drv in comb.Items)
                {
                    if (drv[colName].ToString() == str_Val)
                    {
                        comb.SelectedValue = str_Val;
                    }
                }
            }
        }

   
        private void tlsbtn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
 
        /// <summary>
        /// The header id condition is always added. The SN condition is taken from the search box
        /// through GetConditionByForm. The printed option adds isPrint &gt; 0 and the unprinted
        /// option adds isPrint = 0; the "all" option adds no print filter.
        /// </summary>
        private void btn_search_Click(object sender, EventArgs e)
        {
            //查询产品标签明细
            IList<m_conditionByForm> ilstCon = new List<m_conditionByForm>();
            ilstCon.Add(new m_conditionByForm("headId", int_Id, null, "="));
            ilstCon.Add(new m_conditionByForm("SN", txts_SN.Text, txts_SN));
            if (rad_btn_IsPrint.Checked)      //已打
            {
                ilstCon.Add(new m_conditionByForm("isPrint", "0", null, ">"));
            }
            if (rad_btn_NoPrint.Checked)     //未打
            {
                ilstCon.Add(new m_conditionByForm("isPrint", "0", null, "="));
            }

            // A header without a document number has no stored rows, so the impossible id -1 makes
            // the result empty.
            if (txt_docNo.Text.Trim() == "")
            {
                ilstCon.Add(new m_conditionByForm("id", -1, null, "="));
            }
          
            dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(ilstCon);
            // A new condition set always starts on page 1.
            dg.pageIndex = 1;
            SearchData();
            Common_Fun.addMsg("查询到: " + dg.recordCount.ToString() + " 条记录.", 0);
        }
        /// <summary>
        /// productCode.ini supplies one product code per line. lineName.ini supplies a line name
        /// and its code separated by a tab; both are loaded from the doc folder under the startup
        /// path.
        /// </summary>
        private void frmProductLable_edit_Load(object sender, EventArgs e)
        {
            try
            {
                //读取产品编码 
                string str_fileName = Application.StartupPath + "\\doc\\" + "productCode.ini";
                if (File.Exists(str_fileName))
                {
                    comb_productCode.Items.Clear();
                    StreamReader sr = new StreamReader(str_fileName);
                    while (sr.Peek() > -1)
                    {
                        comb_productCode.Items.Add(sr.ReadLine());
                    }
                    sr.Close();
                }
                //读取线名称
                string str_fileName2 = Application.StartupPath + "\\doc\\" + "lineName.ini";
                if (File.Exists(str_fileName2))
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("lineName");
                    dt.Columns.Add("lineCode");
                    comb_lineName.Items.Clear();
                    StreamReader sr = new StreamReader(str_fileName2);
                    while (sr.Peek() > -1)
                    {
                        DataRow dr = dt.NewRow();
                        // Each line needs at least two non-empty tab-separated fields. With fewer,
                        // sArray[1] throws, the catch below reports the error and the rest of Load
                        // is skipped.
                        string[] sArray = sr.ReadLine().Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        dr["lineName"] = sArray[0];
                        dr["lineCode"] = sArray[1];
                        dt.Rows.Add(dr);
                    }
                    // Bound to a DataTable so that the combo shows lineName while SelectedValue
                    // yields lineCode.
                    comb_lineName.DataSource = dt;
                    comb_lineName.DisplayMember = "lineName";
                    comb_lineName.ValueMember = "lineCode";

                    sr.Close();
                }
                // Hidden, so the search panel cannot be toggled from the toolbar while this line
                // stays.
                tlsbtn_DetailSearch.Visible = false;
                //查询条件面板
                ControlMoveResize controlMoveResize = new ControlMoveResize(groupPanel_search, this);
                controlMoveResize = null;
                CommonFormsFun.setLocation(groupPanel_search, dg_list, false);
                CommonFormsFun.SetTextBoxFocusFunction(panel_head.Controls);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        /// <summary>
        /// Exports every row matching the last search, not just the current page, in dg's sort
        /// order. Example: sorting on id ascending gives "order by id asc". Only visible grid
        /// columns are exported, under their header text.
        /// </summary>
        private void tlsbtn_export_Click(object sender, EventArgs e)
        {
            try
            {
                CommonFun.HasFunRight("ProductLable_ExportDetail");
                // Without a prior search there are no conditions, so the user is told there are no
                // records.
                if (dg.ilstMoreConditon == null)
                { Common_Fun.addMsg("无记录!", 1); return; }

                string str_sqlBorder = "order by " + dg.orderColumn +
                    " " + (dg.isDesc == true ? "desc" : "asc");
                DataTable dtSource = ObjBLL.GetDataTable(dg.ilstMoreConditon, str_sqlBorder);
                IList<m_keyValue> ilstKeyValue = new List<m_keyValue>();
                foreach (DataGridViewColumn col in dg.ilstColumns)
                {
                    if (!col.Visible)
                        continue;
                    ilstKeyValue.Add(new m_keyValue(col.HeaderText, col.DataPropertyName));

                }
                //临时增加一个DataGridView
                DataGridView dgvTemp = new DataGridView();
                // The hidden grid is added to the form's controls and only serves as the source
                // that ExportExcel reads.
                this.Controls.Add(dgvTemp);
                dgvTemp.Visible = false;
                Common_Fun.setDataGridView(ilstKeyValue, dtSource, dgvTemp);

                Common_Fun.ExportExcel(new m_exportExcel() { fileName = "产品标签信息", dgv = dgvTemp, sender = sender });
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }

        }

        private void tlsbtn_copyHead_Click(object sender, EventArgs e)
        {
            this.init_CopyHead(int_Id);
        }

        /// <summary>
        /// Clears the form, sets int_Id to 0 and searches, which gives an empty grid because the
        /// document number is blank. It then restores the defaults and enables Save. The date ends
        /// up as tomorrow.
        /// </summary>
        private void tlsbtn_addnew_Click(object sender, EventArgs e)
        {
            try
            {
                ClearFrom();
                int_Id = 0;
                btn_search_Click(sender, e);
                txt_productCode.Text = "0229";
                txt_supplierCode.Text="LC";
                dtp_manufactureDate.Text = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
                dtp_manufactureDate.Text = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                tlsbtn_save.Enabled = true;
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void tlsbtn_DetailSearch_Click(object sender, EventArgs e)
        {
            groupPanel_search.Visible = !groupPanel_search.Visible;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            groupPanel_search.Visible = false;
        }

        /// <summary>
        /// Validates the header fields, asks for confirmation and only adds a header while int_Id
        /// is 0; a stored header cannot be changed. After a successful Add, the form reloads from
        /// the new id and searches again.
        /// </summary>
        private void tlsbtn_save_Click(object sender, EventArgs e)
        {
            try
            {
                if (txt_productCode.Text.Trim() == "")
                {
                    Common_Fun.addMsg("物料编码不能为空!", 1);
                    txt_productCode.Focus();
                    return;
                }

                // These fields have no visible input, so fixed values are written into them before
                // saving.
                txt_item.Text = "item";
                txt_model.Text = "model";
                txt_manufacturer.Text = "LC";
                if (txt_productTypeCode.Text.Trim() == "")
                {
                    Common_Fun.addMsg("线别代码不能为空!", 1);
                    txt_productTypeCode.Focus();
                    return;
                }
                // After trimming, the line code must be exactly two characters.
                if (txt_productTypeCode.Text.Trim().Length != 2)
                {
                    Common_Fun.addMsg("线别代码错误：应该为两位数!", 1);
                    txt_productTypeCode.Focus();
                    return;
                }
                if (txt_supplierCode.Text.Trim() == "")
                {
                    Common_Fun.addMsg("生产商代码不能为空!", 1);
                    txt_supplierCode.Focus();
                    return;
                }
                txt_origin.Text = "origin";
                if (txt_yearCode.Text.Trim() == "")
                {
                    Common_Fun.addMsg("年份代码不能为空!", 1);
                    txt_yearCode.Focus();
                    return;
                }
                if (txt_monthCode.Text.Trim() == "")
                {
                    Common_Fun.addMsg("月份代码不能为空!", 1);
                    txt_monthCode.Focus();
                    return;
                }
                if (txt_SNQty.Text.Trim() == "")
                {
                    Common_Fun.addMsg("标签份数不能为空!", 1);
                    txt_SNQty.Focus();
                    return;
                }
                // The quantity must lie between 1 and 9999. Example: entering 12000 resets the box
                // to 9999 and returns without saving.
                if (DBConvert.ToInt32(txt_SNQty.Text) <= 0)
                {
                    Common_Fun.addMsg("标签份数不能小于等于0!", 1);
                    txt_SNQty.Text = "0";
                    return;
                }
                if (DBConvert.ToInt32(txt_SNQty.Text) > 9999)
                {
                    Common_Fun.addMsg("标签份数不能大于9999!", 1);
                    txt_SNQty.Text = "9999";
                    return;
                }
                if (MessageBox.Show("确认要保存并生成产品标签信息吗？", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                m_genrate_lable_head Model = new m_genrate_lable_head();
                Model.docNo = txt_docNo.Text;
                Model.productCode = txt_productCode.Text;
                Model.item = txt_item.Text;
                Model.model = txt_model.Text;
                Model.manufacturer = txt_manufacturer.Text;
                Model.manufactureDate = dtp_manufactureDate.Text;
                Model.origin = txt_origin.Text;
                Model.productTypeCode = txt_productTypeCode.Text;

                Model.supplierCode = txt_supplierCode.Text;

                Model.yearCode = txt_yearCode.Text;
                Model.monthCode = txt_monthCode.Text;
                Model.snFrom = 0;
                Model.snTo = 0;
                Model.snQty = DBConvert.ToInt32(txt_SNQty.Text);
                Model.id = DBConvert.ToInt32(int_Id);
                // The check excludes the record's own id.
                if (objBllHead.Exists("docNo", Model.docNo, Model.id))
                {
                    Common_Fun.addMsg("保存失败: 生成单号[ " + Model.docNo.Trim() + " ] 已经存在,请重新输入!", 1);
                    return;
                }
                if (Model.id == 0)
                {
                    CommonFun.HasFunRight("ProductLable_Save");
                    // Any typed document number is replaced by a bill number generated for the
                    // current time.
                    Model.docNo = new bll_setting().GetBillNo(m_billNoInfo.BillOfGenProductDocNo, DateTime.Now);
                    //保存
                    Common_Fun.addMsg("标签信息生成中,请稍后...", 1);
                    // Lets the message paint before Add runs, because the UI thread is blocked
                    // until Add returns.
                    System.Windows.Forms.Application.DoEvents();
                    // Add returns the new header id, which GetFromValue and the search below then
                    // use.
                    int_Id = objBllHead.Add(Model);
                    Common_Fun.updateMsg("标签信息已生成并保存成功!");
                }
                else
                {
                    Common_Fun.addMsg("标签信息生成后,不允许修改!", 1);
                    return;
                }
                GetFromValue();
                this.txts_SN.Text = "";
                btn_search_Click(null, null);
                // Setting the box to true while it is already true does not raise CheckedChanged.
                // Toggling it off and on raises the event, so the freshly bound rows get checked.
                if (check_all.Checked) { check_all.Checked = false; check_all.Checked = true; }
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        /// <summary>
        /// 生产日期选择变化
        /// </summary>
        private void dtp_manufactureDate_ValueChanged(object sender, EventArgs e)
        {
            // Relies on the picker's custom yyyy-MM-dd format: Substring(0, 4) is the four-digit
            // year and Substring(5, 2) the two-digit month with a leading zero.
            string sYear = dtp_manufactureDate.Text.Substring(0, 4);
            string sMonth = dtp_manufactureDate.Text.Substring(5, 2);
            string strYearCode = "";
            string strMonthCode = "";
            bll_para upara = new bll_para();
            IList<m_condition> ilstPara = new List<m_condition>();
            ilstPara.Add(new m_condition("utype", "yearCode"));
            ilstPara.Add(new m_condition("utitle", sYear));
            IList<m_para> ilstys = upara.GetList(ilstPara, "");
            // The code is only taken when exactly one parameter row matches. With zero or several
            // matches it stays empty, so UpdateGenCount returns early and Save refuses to go on.
            if (ilstys.Count == 1)
                strYearCode = ilstys[0].uvalue;
            ilstPara.Clear();
            ilstPara = new List<m_condition>();
            ilstPara.Add(new m_condition("utype", "monthCode"));
            ilstPara.Add(new m_condition("utitle", sMonth));
            ilstys = upara.GetList(ilstPara, "");
            if (ilstys.Count == 1)
                strMonthCode = ilstys[0].uvalue;
            txt_yearCode.Text = strYearCode;
            txt_monthCode.Text = strMonthCode;
            UpdateGenCount();
        }

        /// <summary>
        /// 更新生成次数累计
        /// </summary>
        private void UpdateGenCount()
        {
            // All four codes are needed before the running total can be asked for.
            if (txt_productTypeCode.Text.Trim() == "")
            { return; }
            if (txt_supplierCode.Text.Trim() == "")
            { return; }
            if (txt_yearCode.Text.Trim() == "")
            { return; }
            if (txt_monthCode.Text.Trim() == "")
            { return; }

            m_genrate_lable_head Model = new m_genrate_lable_head();
            Model.productTypeCode = txt_productTypeCode.Text;

            Model.supplierCode = txt_supplierCode.Text;

            Model.yearCode = txt_yearCode.Text;
            Model.monthCode = txt_monthCode.Text;

            Model.manufactureDate = dtp_manufactureDate.Text;
            Model.productTypeCode = txt_productTypeCode.Text;
            // GetGenCount receives the line, supplier, year and month codes plus the manufacture
            // date, and its result is shown as the running total.
            lab_totalQty.Text = "累计:" + objBllHead.GetGenCount(Model);
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void check_all_CheckedChanged(object sender, EventArgs e)
        {
            // Only the rows of the current page are bound to dg_list, so only those rows get
            // checked or unchecked.
            foreach (DataGridViewRow dr in dg_list.Rows)
            {
                DataGridViewCheckBoxCell cc = ((DataGridViewCheckBoxCell)dr.Cells[0]);
                cc.Value = check_all.Checked;
            }
        }
        /// <summary>
        /// 打印产品标签
        /// </summary>
        private void tlsbtn_print_Click(object sender, EventArgs e)
        {
            try
            {
                CommonFun.HasFunRight("ProductLable_Print");
                if (MessageBox.Show("确认要打印产品标签吗？", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                // Collects the ids of the checked rows, prints them with the configured label
                // engine, and on success raises their print count and searches again.
                IList<m_condition> ilstCon = new List<m_condition>();
                //获取要打印的id 
               
                StringBuilder id = new StringBuilder();
                // The leading 0 keeps the in-list from ever being empty. Example: with rows 12 and
                // 15 checked the list is "0,12,15".
                id.Append("0");
                foreach (DataGridViewRow dr in dg_list.Rows)
                {
                    DataGridViewCheckBoxCell cc = ((DataGridViewCheckBoxCell)dr.Cells[0]);

                    // EditedFormattedValue also counts a checkbox that is still being edited and
                    // not yet committed.
                    if (DBConvert.ToBoolen(cc.EditedFormattedValue))
                    {
                        id.Append("," + DBConvert.ToString(dr.Cells["id"].Value));
                    }
                }
                ilstCon.Add(new m_condition("id", id.ToString(), "in"));
                DataTable dt = ObjBLL.GetDataTable(ilstCon, " order by id asc");
                // With nothing checked, only id 0 is in the list; that id matches no row here, so
                // the method stops with this message.
                if (dt.Rows.Count < 1)
                {
                    Common_Fun.addMsg("没有查询到需要打印的记录!", 2);
                    return;
                }
                m_para ipara = null;
                if (ipara == null)
                {
                    ipara = Common_Fun.GetSelectLab("product_lable");
                }
                if (ipara == null || ipara.uvalue.Trim() == "")
                {
                    Common_Fun.addMsg("当前产品标签模板未找到!", 2);
                    return;
                }
                //设置需要动态变量的列的表格中的列和标签中的变量的对应关系
                IList<m_keyValue> ilkey = new List<m_keyValue>();
                ilkey.Add(new m_keyValue("productcode", "productCode"));
                ilkey.Add(new m_keyValue("SN", "SN"));
                ilkey.Add(new m_keyValue("SNText", "SNText"));

                IList<m_printPara> ilPrintPara = new List<m_printPara>();
                ilPrintPara.Add(new m_printPara(ipara.uvalue, ipara.custom1, dt, ilkey, 1, 1, 0));
                m_dbresult mResult = new m_dbresult();
                string expPrinter = DBConvert.ToString(XMLFun.GetXmlValue("PrintProductLable","value"));
                // The printer setting is compared lower-cased and trimmed. "cs7.0" and "bt7.75"
                // dispatch to a print engine; any other value leaves mResult as a fresh
                // m_dbresult.
                switch (expPrinter.ToLower().Trim())
                {
                    case "cs6.0":
                        break;
                    case "cs7.0":
                        Selnovia.Forms.cmn_fun.CommonCodeSoftPrint csPrint = new Selnovia.Forms.cmn_fun.CommonCodeSoftPrint();
                        mResult = csPrint.PrintLable(ilPrintPara);
                        break;
                    case "bt7.75":
                        Selnovia.Forms.cmn_fun.CommonBartendPrint btPrint = new Selnovia.Forms.cmn_fun.CommonBartendPrint();
                        mResult = btPrint.PrintLable(ilPrintPara);
                        break;
                    default:
                        break;
                }

                if (!mResult.IsSuccess)
                {
                    Common_Fun.addMsg(DBConvert.ToString(mResult.ResultValue), 2);
                    return;
                }

                // The same id string, including the leading 0, selects the rows whose print count
                // is raised.
                ObjBLL.UpdatePrintCount(id.ToString());
                Common_Fun.addMsg(DBConvert.ToString(mResult.ResultValue), 0);

                btn_search_Click(null, null);
                // Toggled off and on for the same reason as after saving: the rebound rows are
                // checked again.
                if (check_all.Checked) 
                {
                    check_all.Checked =false; 
                    check_all.Checked = true;   
                }
               
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void tlsbtn_delete_Click(object sender, EventArgs e)
        {
        }

        private void comb_lineName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the selected line code, not the shown name, into the read-only box that save
            // and UpdateGenCount read.
            txt_productTypeCode.Text = comb_lineName.SelectedValue.ToString();
        }

        private void comb_productCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen product code into the read-only box, which the save check and the
            // header model read.
            txt_productCode.Text = comb_productCode.Text;
        }

    }
}
