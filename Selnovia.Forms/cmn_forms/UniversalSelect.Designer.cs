using System;
using System.Windows.Forms;

namespace Selnovia.Forms.cmn_forms
{
    partial class UniversalSelect : BaseForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txt_keyword = new System.Windows.Forms.ToolStripTextBox();
            this.lb_count = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.lab_page = new System.Windows.Forms.ToolStripLabel();
            this.txt_page = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.search_list = new System.Windows.Forms.DataGridView();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.search_list)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.txt_keyword,
            this.toolStripButton6,
            this.lb_count,
            this.toolStripSeparator1,
            this.toolStripButton2,
            this.toolStripButton1,
            this.toolStripSeparator3,
            this.lab_page,
            this.txt_page,
            this.toolStripSeparator2,
            this.toolStripButton4,
            this.toolStripButton3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(648, 28);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(65, 25);
            this.toolStripLabel1.Text = "关键内容：";
            // 
            // txt_keyword
            // 
            this.txt_keyword.Name = "txt_keyword";
            this.txt_keyword.Size = new System.Drawing.Size(100, 28);
            // 
            // lb_count
            // 
            this.lb_count.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lb_count.Name = "lb_count";
            this.lb_count.Size = new System.Drawing.Size(35, 25);
            this.lb_count.Text = "共0条";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            // 
            // lab_page
            // 
            this.lab_page.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lab_page.Name = "lab_page";
            this.lab_page.Size = new System.Drawing.Size(17, 25);
            this.lab_page.Text = "/1";
            // 
            // txt_page
            // 
            this.txt_page.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.txt_page.Name = "txt_page";
            this.txt_page.Size = new System.Drawing.Size(30, 28);
            this.txt_page.Text = "1";
            this.txt_page.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_page_KeyPress);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            // 
            // search_list
            // 
            this.search_list.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.search_list.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.search_list.Location = new System.Drawing.Point(12, 45);
            this.search_list.Name = "search_list";
            this.search_list.RowTemplate.Height = 23;
            this.search_list.Size = new System.Drawing.Size(624, 370);
            this.search_list.TabIndex = 0;
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = global::Selnovia.Forms.Properties.Resources.select;
            this.toolStripButton6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(49, 25);
            this.toolStripButton6.Text = "查询";
            this.toolStripButton6.Click += new System.EventHandler(this.btn_select_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::Selnovia.Forms.Properties.Resources.最后一页;
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(27, 25);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.btn_last_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::Selnovia.Forms.Properties.Resources.下一页;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(27, 25);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::Selnovia.Forms.Properties.Resources.上一页;
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(27, 25);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.Click += new System.EventHandler(this.btn_pre_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::Selnovia.Forms.Properties.Resources.首页;
            this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(27, 25);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.btn_first_Click);
            // 
            // UniversalSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(648, 427);
            this.Controls.Add(this.search_list);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UniversalSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查询";
            this.Load += new System.EventHandler(this.UniversalSelect_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.search_list)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public string Parm = "";
        public Selnovia.Model.common.m_keyValue ReturnValue = new Selnovia.Model.common.m_keyValue();
        public Selnovia.Model.common.m_dataList ObjDataList = new Selnovia.Model.common.m_dataList();

        /// <summary>
        /// 查询窗体，用于选择用户或操作日志记录
        /// </summary>
        public UniversalSelect()
        {
            InitializeComponent();
        }

        private void UniversalSelect_Load(object sender, EventArgs e)
        {
            InitListView();
            SearchData();
        }

        private void InitSelectCondition()
        {
            try
            {
                System.Collections.Generic.IList<Model.common.m_keyValue> ilst_keyValue = new System.Collections.Generic.List<Model.common.m_keyValue>();

                switch (Parm)
                {
                    case "User":
                        ilst_keyValue.Add(new Model.common.m_keyValue("keyword", "isnull(uname,'')+isnull(nickName,'')"));
                        break;
                    case "errlog":
                        ilst_keyValue.Add(new Model.common.m_keyValue("keyword", "isnull(operators,'')"));
                        break;
                }

                if (txt_keyword.Text.Trim() != null && txt_keyword.Text.Trim() != "")
                {
                    ObjDataList.ilstMoreConditon = GetCondition("keyword::like::" + txt_keyword.Text.Trim(), ilst_keyValue);
                    ObjDataList.ilstMoreConditon = new System.Collections.Generic.List<Model.common.m_condition> { 
                    new  Model.common.m_condition (GetValueWithKeyList("keyword", ilst_keyValue),txt_keyword.Text.Trim(),Model.common.m_condition.EnumType.Like)};
                }
            }
            catch (Exception exp)
            { throw exp; }
        }
        /// <summary>
        /// 获取查询时的条件
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IList<Selnovia.Model.common.m_condition> GetCondition(string str_search, System.Collections.Generic.IList<Model.common.m_keyValue> ilst_keyValue)
        {
            System.Collections.Generic.IList<Model.common.m_condition> ilst_condition = new System.Collections.Generic.List<Model.common.m_condition>();
            if (str_search.Trim() == string.Empty)
                return ilst_condition;
            try
            {
                string[] strs_str_otherCondition = System.Text.RegularExpressions.Regex.Split(str_search, "%%", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                string[] strs_str;
                foreach (string str_condition in strs_str_otherCondition)
                {
                    if (str_condition.Trim() == string.Empty)
                        continue;
                    strs_str = System.Text.RegularExpressions.Regex.Split(str_condition, "::", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    ilst_condition.Add(new Model.common.m_condition(GetValueWithKeyList(strs_str[0].Trim(), ilst_keyValue),
                      strs_str[2].Trim(),
                      strs_str[1].Trim()));
                }
                return ilst_condition;
            }
            catch (Exception exp)
            { throw new ApplicationException("生成查询条件出错,描述:" + exp.Message); }
        }
        private string GetValueWithKeyList(string str_key, System.Collections.Generic.IList<Model.common.m_keyValue> ilst_keyValue)
        {
            foreach (Model.common.m_keyValue m_keyValue in ilst_keyValue)
            {
                if (m_keyValue.key.Equals(str_key))
                    return m_keyValue.value.ToString();
            }
            throw new ApplicationException("找不到控件名:" + str_key + " 对应的键值");
        }

        /// <summary>
        /// 初始化所有的listView
        /// </summary>
        private void InitListView()
        {
            try
            {
                InitSelectCondition();
                switch (Parm)
                {
                    case "User":
                        ObjDataList.AddButtonColumn("操作", false, "选择", 100, true, true);
                        ObjDataList.AddLabelColumn("用户名", "uname", 150, true, true);
                        ObjDataList.AddLabelColumn("用户昵称", "nickName", 150, true, true);
                        ObjDataList.AddLabelColumn("id", "id", 300, false, false);
                        break;
                    case "errlog":
                        ObjDataList.AddButtonColumn("操作", false, "选择", 100, true, true);
                        ObjDataList.AddLabelColumn("操作时间", "operationDate", 150, true, true);
                        ObjDataList.AddLabelColumn("操作人", "operators", 150, true, true);
                        ObjDataList.AddLabelColumn("id", "id", 300, false, false);
                        break;
                }
                ObjDataList.ObjDelegate = new Common.SelnoviaDelegate.InvokeMethod(SearchData);
                search_list.CellContentClick += new DataGridViewCellEventHandler(CellContent_Click);

                Model.common.m_dgvPara m_DgvPara = new Selnovia.Model.common.m_dgvPara();
                m_DgvPara.displayRowNo = true;
                InitDataGridView(this.search_list, ObjDataList, m_DgvPara);
            }
            catch (Exception exp)
            { throw exp; }
        }
        /// <summary>
        /// 选择后的操作
        /// </summary>
        private void CellContent_Click(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            { return; }
            if (e.ColumnIndex == 0)
            {
                switch (Parm)
                {
                    case "User":
                        ReturnValue.key = search_list.Rows[e.RowIndex].Cells["uname"].Value.ToString();
                        ReturnValue.value = search_list.Rows[e.RowIndex].Cells["id"].Value.ToString();
                        break;
                    case "errlog":
                        ReturnValue.key = search_list.Rows[e.RowIndex].Cells["operators"].Value.ToString();
                        ReturnValue.value = search_list.Rows[e.RowIndex].Cells["id"].Value.ToString();
                        break;
                }
                this.Close();
            }

        }

        /// <summary>
        /// 查询数据
        /// </summary>
        private void SearchData()
        {
            try
            {
                ObjDataList.pageSize = 15;
                Model.common.m_pageInfo ObjPageInfo = new Model.common.m_pageInfo();
                switch (Parm)
                {
                    case "User":
                        Selnovia.BLL.bll_user Objbll_user = new Selnovia.BLL.bll_user();
                        ObjPageInfo = Objbll_user.GetListForPage(ObjDataList.ilstMoreConditon, ObjDataList.pageIndex, ObjDataList.pageSize, ObjDataList.orderColumn, ObjDataList.isDesc);
                        break;
                    case "errlog":
                        Selnovia.BLL.bll_operationErrLog ObjErrLog = new BLL.bll_operationErrLog();
                        ObjPageInfo = ObjErrLog.GetListForPage(ObjDataList.ilstMoreConditon, ObjDataList.pageIndex, ObjDataList.pageSize, ObjDataList.orderColumn, ObjDataList.isDesc);
                        break;
                }

                lab_page.Text = ObjDataList.GetPageCountText(ObjPageInfo.recordCount);
                lb_count.Text = ObjDataList.GetRecordCountText(ObjPageInfo.recordCount);
                search_list.DataSource = ObjPageInfo.recordList;
            }
            catch (Exception exp)
            {
                Forms.cmn_fun.CommonFormsFun.AddMessage(exp.Message);
            }
        }

        private void btn_select_Click(object sender, EventArgs e)
        {//查询
            ObjDataList.ilstMoreConditon = null;
            InitSelectCondition();
            ObjDataList.pageIndex = 1;
            this.txt_page.Text = "1";
            SearchData();
        }

        #region 翻页处理

        private void txt_page_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            //输入值为回车时，自动跳转到相应页面
            if (e.KeyChar == 13)
            {
                ObjDataList.pageIndex = Selnovia.Common.DBConvert.ToInt32(txt_page.Text);
                if (!(ObjDataList.pageIndex > 0))
                    ObjDataList.pageIndex = 1;
                if (ObjDataList.pageIndex > ObjDataList.pageCount)
                    ObjDataList.pageIndex = ObjDataList.pageCount;
                txt_page.Text = ObjDataList.pageIndex.ToString();
                SearchData();
            }
            //判断输入的是否为数字
            if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) || (e.KeyChar == 8))
                e.Handled = false;
        }

        private void btn_first_Click(object sender, EventArgs e)
        {
            ObjDataList.pageIndex = 1;
            txt_page.Text = ObjDataList.pageIndex.ToString();
            SearchData();
        }

        private void btn_pre_Click(object sender, EventArgs e)
        {
            if (ObjDataList.pageIndex != 1)
                ObjDataList.pageIndex--;
            txt_page.Text = ObjDataList.pageIndex.ToString();
            SearchData();
        }

        private void btn_next_Click(object sender, EventArgs e)
        {
            if (ObjDataList.pageIndex != ObjDataList.pageCount)
                ObjDataList.pageIndex++;
            txt_page.Text = ObjDataList.pageIndex.ToString();
            SearchData();

        }

        private void btn_last_Click(object sender, EventArgs e)
        {
            ObjDataList.pageIndex = ObjDataList.pageCount;
            txt_page.Text = ObjDataList.pageIndex.ToString();
            SearchData();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.DataGridView search_list;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox txt_keyword;
        private System.Windows.Forms.ToolStripLabel lb_count;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel lab_page;
        private System.Windows.Forms.ToolStripTextBox txt_page;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
