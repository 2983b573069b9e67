namespace Selnovia.Forms.mg_basic
{
    partial class frmProductLable_edit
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductLable_edit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tlsbtn_addnew = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_copyHead = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_save = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_delete = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_export = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsbtn_DetailSearch = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_print = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsbtn_close = new System.Windows.Forms.ToolStripButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel_right = new System.Windows.Forms.Panel();
            this.groupPanel_search = new wms.cmn_controls.GroupPanel();
            this.txts_SN = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btn_close = new System.Windows.Forms.Button();
            this.btn_search = new System.Windows.Forms.Button();
            this.rad_btn_IsPrint = new System.Windows.Forms.RadioButton();
            this.rad_btn_NoPrint = new System.Windows.Forms.RadioButton();
            this.rad_btn_IsAll = new System.Windows.Forms.RadioButton();
            this.panel_head = new System.Windows.Forms.Panel();
            this.comb_lineName = new System.Windows.Forms.ComboBox();
            this.check_all = new System.Windows.Forms.CheckBox();
            this.dtp_manufactureDate = new System.Windows.Forms.DateTimePicker();
            this.lab_createInfor = new System.Windows.Forms.Label();
            this.txt_productCode = new System.Windows.Forms.TextBox();
            this.txt_model = new System.Windows.Forms.TextBox();
            this.txt_item = new System.Windows.Forms.TextBox();
            this.txt_supplierCode = new System.Windows.Forms.TextBox();
            this.txt_monthCode = new System.Windows.Forms.TextBox();
            this.txt_yearCode = new System.Windows.Forms.TextBox();
            this.txt_productTypeCode = new System.Windows.Forms.TextBox();
            this.txt_origin = new System.Windows.Forms.TextBox();
            this.txt_docNo = new System.Windows.Forms.TextBox();
            this.txt_SNQty = new System.Windows.Forms.TextBox();
            this.txt_manufacturer = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lab_totalQty = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_edit_detail = new System.Windows.Forms.Panel();
            this.tool_pager = new System.Windows.Forms.ToolStrip();
            this.tsbtn_last = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_next = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tslab_page = new System.Windows.Forms.ToolStripLabel();
            this.tstxt_page = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_pre = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_first = new System.Windows.Forms.ToolStripButton();
            this.combo_pageSize = new System.Windows.Forms.ToolStripComboBox();
            this.tslab_recordCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_addRow = new System.Windows.Forms.ToolStripButton();
            this.dg_list = new global::Selnovia.Forms.cmn_controls.mygridview_input();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.contextmenustrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolmenu_addNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolmenu_deleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolmenu_saveRow = new System.Windows.Forms.ToolStripMenuItem();
            this.comb_productCode = new System.Windows.Forms.ComboBox();
            this.toolStrip.SuspendLayout();
            this.panel_right.SuspendLayout();
            this.groupPanel_search.SuspendLayout();
            this.panel_head.SuspendLayout();
            this.panel_edit_detail.SuspendLayout();
            this.tool_pager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).BeginInit();
            this.contextmenustrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsbtn_addnew,
            this.tlsbtn_copyHead,
            this.tlsbtn_save,
            this.tlsbtn_delete,
            this.tlsbtn_export,
            this.toolStripSeparator1,
            this.tlsbtn_DetailSearch,
            this.tlsbtn_print,
            this.toolStripSeparator2,
            this.tlsbtn_close});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(792, 30);
            this.toolStrip.TabIndex = 6;
            this.toolStrip.Text = "ToolStrip";
            // 
            // tlsbtn_addnew
            // 
            this.tlsbtn_addnew.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_addnew.Image")));
            this.tlsbtn_addnew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_addnew.ImageTransparentColor = System.Drawing.Color.Black;
            this.tlsbtn_addnew.Name = "tlsbtn_addnew";
            this.tlsbtn_addnew.Size = new System.Drawing.Size(52, 27);
            this.tlsbtn_addnew.Text = "新建";
            this.tlsbtn_addnew.Click += new System.EventHandler(this.tlsbtn_addnew_Click);
            // 
            // tlsbtn_copyHead
            // 
            this.tlsbtn_copyHead.Image = global::Selnovia.Forms.Properties.Resources.edit_02;
            this.tlsbtn_copyHead.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_copyHead.ImageTransparentColor = System.Drawing.Color.Black;
            this.tlsbtn_copyHead.Name = "tlsbtn_copyHead";
            this.tlsbtn_copyHead.Size = new System.Drawing.Size(50, 27);
            this.tlsbtn_copyHead.Text = "复制";
            this.tlsbtn_copyHead.Click += new System.EventHandler(this.tlsbtn_copyHead_Click);
            // 
            // tlsbtn_save
            // 
            this.tlsbtn_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tlsbtn_save.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_save.Image")));
            this.tlsbtn_save.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_save.ImageTransparentColor = System.Drawing.Color.Black;
            this.tlsbtn_save.Name = "tlsbtn_save";
            this.tlsbtn_save.Size = new System.Drawing.Size(76, 27);
            this.tlsbtn_save.Text = "生成保存";
            this.tlsbtn_save.Click += new System.EventHandler(this.tlsbtn_save_Click);
            // 
            // tlsbtn_delete
            // 
            this.tlsbtn_delete.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_delete.Image")));
            this.tlsbtn_delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbtn_delete.Name = "tlsbtn_delete";
            this.tlsbtn_delete.Size = new System.Drawing.Size(52, 27);
            this.tlsbtn_delete.Text = "删除";
            this.tlsbtn_delete.Visible = false;
            this.tlsbtn_delete.Click += new System.EventHandler(this.tlsbtn_delete_Click);
            // 
            // tlsbtn_export
            // 
            this.tlsbtn_export.Image = global::Selnovia.Forms.Properties.Resources.Excel;
            this.tlsbtn_export.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_export.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbtn_export.Name = "tlsbtn_export";
            this.tlsbtn_export.Size = new System.Drawing.Size(52, 27);
            this.tlsbtn_export.Text = "导出";
            this.tlsbtn_export.Click += new System.EventHandler(this.tlsbtn_export_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // tlsbtn_DetailSearch
            // 
            this.tlsbtn_DetailSearch.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_DetailSearch.Image")));
            this.tlsbtn_DetailSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_DetailSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbtn_DetailSearch.Name = "tlsbtn_DetailSearch";
            this.tlsbtn_DetailSearch.Size = new System.Drawing.Size(76, 27);
            this.tlsbtn_DetailSearch.Text = "查询明细";
            this.tlsbtn_DetailSearch.Click += new System.EventHandler(this.tlsbtn_DetailSearch_Click);
            // 
            // tlsbtn_print
            // 
            this.tlsbtn_print.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_print.Image")));
            this.tlsbtn_print.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_print.ImageTransparentColor = System.Drawing.Color.Black;
            this.tlsbtn_print.Name = "tlsbtn_print";
            this.tlsbtn_print.Size = new System.Drawing.Size(100, 27);
            this.tlsbtn_print.Text = "打印产品标签";
            this.tlsbtn_print.ToolTipText = "打印产品标签";
            this.tlsbtn_print.Click += new System.EventHandler(this.tlsbtn_print_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            this.toolStripSeparator2.Visible = false;
            // 
            // tlsbtn_close
            // 
            this.tlsbtn_close.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_close.Image")));
            this.tlsbtn_close.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbtn_close.Name = "tlsbtn_close";
            this.tlsbtn_close.Size = new System.Drawing.Size(52, 27);
            this.tlsbtn_close.Text = "关闭";
            this.tlsbtn_close.Click += new System.EventHandler(this.tlsbtn_close_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "cust.png");
            this.imageList1.Images.SetKeyName(1, "menu2");
            this.imageList1.Images.SetKeyName(2, "menu");
            this.imageList1.Images.SetKeyName(3, "system");
            this.imageList1.Images.SetKeyName(4, "folder_add");
            this.imageList1.Images.SetKeyName(5, "folder_edit");
            this.imageList1.Images.SetKeyName(6, "Report");
            this.imageList1.Images.SetKeyName(7, "bill");
            this.imageList1.Images.SetKeyName(8, "basic");
            this.imageList1.Images.SetKeyName(9, "computer");
            this.imageList1.Images.SetKeyName(10, "menu1");
            this.imageList1.Images.SetKeyName(11, "help");
            this.imageList1.Images.SetKeyName(12, "stock");
            this.imageList1.Images.SetKeyName(13, "open1");
            this.imageList1.Images.SetKeyName(14, "goto");
            this.imageList1.Images.SetKeyName(15, "user_edit");
            this.imageList1.Images.SetKeyName(16, "users");
            this.imageList1.Images.SetKeyName(17, "open");
            this.imageList1.Images.SetKeyName(18, "menu5");
            this.imageList1.Images.SetKeyName(19, "menu_open");
            this.imageList1.Images.SetKeyName(20, "menu3");
            this.imageList1.Images.SetKeyName(21, "menu_open1");
            // 
            // panel_right
            // 
            this.panel_right.BackColor = System.Drawing.SystemColors.Control;
            this.panel_right.Controls.Add(this.groupPanel_search);
            this.panel_right.Controls.Add(this.panel_head);
            this.panel_right.Controls.Add(this.panel_edit_detail);
            this.panel_right.Controls.Add(this.dg_list);
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_right.Location = new System.Drawing.Point(0, 30);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(792, 395);
            this.panel_right.TabIndex = 22;
            // 
            // groupPanel_search
            // 
            this.groupPanel_search.AutoSize = true;
            this.groupPanel_search.BackColor = System.Drawing.SystemColors.Window;
            this.groupPanel_search.Caption = "查询产品标签";
            this.groupPanel_search.CaptionForeColor = System.Drawing.Color.Gray;
            this.groupPanel_search.CloseBox = false;
            this.groupPanel_search.Controls.Add(this.txts_SN);
            this.groupPanel_search.Controls.Add(this.label14);
            this.groupPanel_search.Controls.Add(this.btn_close);
            this.groupPanel_search.Controls.Add(this.btn_search);
            this.groupPanel_search.Controls.Add(this.rad_btn_IsPrint);
            this.groupPanel_search.Controls.Add(this.rad_btn_NoPrint);
            this.groupPanel_search.Controls.Add(this.rad_btn_IsAll);
            this.groupPanel_search.IsMinimize = true;
            this.groupPanel_search.Location = new System.Drawing.Point(286, 155);
            this.groupPanel_search.MinimizeBox = false;
            this.groupPanel_search.Name = "groupPanel_search";
            this.groupPanel_search.Size = new System.Drawing.Size(266, 164);
            this.groupPanel_search.TabIndex = 42;
            this.groupPanel_search.Visible = false;
            // 
            // txts_SN
            // 
            this.txts_SN.Location = new System.Drawing.Point(56, 48);
            this.txts_SN.MaxLength = 20;
            this.txts_SN.Name = "txts_SN";
            this.txts_SN.Size = new System.Drawing.Size(185, 21);
            this.txts_SN.TabIndex = 2;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 52);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 12);
            this.label14.TabIndex = 1;
            this.label14.Text = "SN号:";
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(161, 121);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(77, 26);
            this.btn_close.TabIndex = 5;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(56, 121);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(77, 26);
            this.btn_search.TabIndex = 4;
            this.btn_search.Text = "查询";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // rad_btn_IsPrint
            // 
            this.rad_btn_IsPrint.AutoSize = true;
            this.rad_btn_IsPrint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rad_btn_IsPrint.ForeColor = System.Drawing.Color.LimeGreen;
            this.rad_btn_IsPrint.Location = new System.Drawing.Point(122, 88);
            this.rad_btn_IsPrint.Name = "rad_btn_IsPrint";
            this.rad_btn_IsPrint.Size = new System.Drawing.Size(62, 16);
            this.rad_btn_IsPrint.TabIndex = 20;
            this.rad_btn_IsPrint.Text = "已打印";
            this.rad_btn_IsPrint.UseVisualStyleBackColor = true;
            // 
            // rad_btn_NoPrint
            // 
            this.rad_btn_NoPrint.AutoSize = true;
            this.rad_btn_NoPrint.Checked = true;
            this.rad_btn_NoPrint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rad_btn_NoPrint.ForeColor = System.Drawing.Color.Red;
            this.rad_btn_NoPrint.Location = new System.Drawing.Point(56, 88);
            this.rad_btn_NoPrint.Name = "rad_btn_NoPrint";
            this.rad_btn_NoPrint.Size = new System.Drawing.Size(62, 16);
            this.rad_btn_NoPrint.TabIndex = 21;
            this.rad_btn_NoPrint.TabStop = true;
            this.rad_btn_NoPrint.Text = "未打印";
            this.rad_btn_NoPrint.UseVisualStyleBackColor = true;
            // 
            // rad_btn_IsAll
            // 
            this.rad_btn_IsAll.AutoSize = true;
            this.rad_btn_IsAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rad_btn_IsAll.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rad_btn_IsAll.Location = new System.Drawing.Point(188, 88);
            this.rad_btn_IsAll.Name = "rad_btn_IsAll";
            this.rad_btn_IsAll.Size = new System.Drawing.Size(49, 16);
            this.rad_btn_IsAll.TabIndex = 22;
            this.rad_btn_IsAll.Text = "全部";
            this.rad_btn_IsAll.UseVisualStyleBackColor = true;
            // 
            // panel_head
            // 
            this.panel_head.AutoScroll = true;
            this.panel_head.Controls.Add(this.comb_productCode);
            this.panel_head.Controls.Add(this.comb_lineName);
            this.panel_head.Controls.Add(this.check_all);
            this.panel_head.Controls.Add(this.dtp_manufactureDate);
            this.panel_head.Controls.Add(this.lab_createInfor);
            this.panel_head.Controls.Add(this.txt_productCode);
            this.panel_head.Controls.Add(this.txt_model);
            this.panel_head.Controls.Add(this.txt_item);
            this.panel_head.Controls.Add(this.txt_supplierCode);
            this.panel_head.Controls.Add(this.txt_monthCode);
            this.panel_head.Controls.Add(this.txt_yearCode);
            this.panel_head.Controls.Add(this.txt_productTypeCode);
            this.panel_head.Controls.Add(this.txt_origin);
            this.panel_head.Controls.Add(this.txt_docNo);
            this.panel_head.Controls.Add(this.txt_SNQty);
            this.panel_head.Controls.Add(this.txt_manufacturer);
            this.panel_head.Controls.Add(this.label2);
            this.panel_head.Controls.Add(this.label5);
            this.panel_head.Controls.Add(this.label10);
            this.panel_head.Controls.Add(this.label8);
            this.panel_head.Controls.Add(this.label9);
            this.panel_head.Controls.Add(this.label7);
            this.panel_head.Controls.Add(this.label12);
            this.panel_head.Controls.Add(this.label6);
            this.panel_head.Controls.Add(this.lab_totalQty);
            this.panel_head.Controls.Add(this.label11);
            this.panel_head.Controls.Add(this.label3);
            this.panel_head.Controls.Add(this.label1);
            this.panel_head.Controls.Add(this.label4);
            this.panel_head.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_head.Location = new System.Drawing.Point(0, 0);
            this.panel_head.Name = "panel_head";
            this.panel_head.Size = new System.Drawing.Size(792, 105);
            this.panel_head.TabIndex = 41;
            // 
            // comb_lineName
            // 
            this.comb_lineName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_lineName.FormattingEnabled = true;
            this.comb_lineName.Items.AddRange(new object[] {
            "B",
            "G",
            "L"});
            this.comb_lineName.Location = new System.Drawing.Point(188, 54);
            this.comb_lineName.Name = "comb_lineName";
            this.comb_lineName.Size = new System.Drawing.Size(83, 20);
            this.comb_lineName.TabIndex = 12;
            this.comb_lineName.SelectedIndexChanged += new System.EventHandler(this.comb_lineName_SelectedIndexChanged);
            // 
            // check_all
            // 
            this.check_all.AutoSize = true;
            this.check_all.Location = new System.Drawing.Point(74, 83);
            this.check_all.Name = "check_all";
            this.check_all.Size = new System.Drawing.Size(48, 16);
            this.check_all.TabIndex = 11;
            this.check_all.Text = "全选";
            this.check_all.UseVisualStyleBackColor = true;
            this.check_all.CheckedChanged += new System.EventHandler(this.check_all_CheckedChanged);
            // 
            // dtp_manufactureDate
            // 
            this.dtp_manufactureDate.CustomFormat = "yyyy-MM-dd";
            this.dtp_manufactureDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtp_manufactureDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_manufactureDate.Location = new System.Drawing.Point(340, 8);
            this.dtp_manufactureDate.MaxDate = new System.DateTime(2035, 12, 31, 0, 0, 0, 0);
            this.dtp_manufactureDate.MinDate = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            this.dtp_manufactureDate.Name = "dtp_manufactureDate";
            this.dtp_manufactureDate.Size = new System.Drawing.Size(120, 21);
            this.dtp_manufactureDate.TabIndex = 3;
            this.dtp_manufactureDate.ValueChanged += new System.EventHandler(this.dtp_manufactureDate_ValueChanged);
            // 
            // lab_createInfor
            // 
            this.lab_createInfor.AutoSize = true;
            this.lab_createInfor.Location = new System.Drawing.Point(464, 85);
            this.lab_createInfor.Name = "lab_createInfor";
            this.lab_createInfor.Size = new System.Drawing.Size(239, 12);
            this.lab_createInfor.TabIndex = 9;
            this.lab_createInfor.Text = "操作人 admin 创建于 1993-01-01 01:01:01";
            // 
            // txt_productCode
            // 
            this.txt_productCode.Enabled = false;
            this.txt_productCode.Location = new System.Drawing.Point(75, 8);
            this.txt_productCode.MaxLength = 12;
            this.txt_productCode.Name = "txt_productCode";
            this.txt_productCode.ReadOnly = true;
            this.txt_productCode.Size = new System.Drawing.Size(109, 21);
            this.txt_productCode.TabIndex = 0;
            // 
            // txt_model
            // 
            this.txt_model.Location = new System.Drawing.Point(616, 60);
            this.txt_model.MaxLength = 14;
            this.txt_model.Name = "txt_model";
            this.txt_model.Size = new System.Drawing.Size(65, 21);
            this.txt_model.TabIndex = 2;
            this.txt_model.Visible = false;
            // 
            // txt_item
            // 
            this.txt_item.Location = new System.Drawing.Point(616, 36);
            this.txt_item.MaxLength = 50;
            this.txt_item.Name = "txt_item";
            this.txt_item.Size = new System.Drawing.Size(65, 21);
            this.txt_item.TabIndex = 1;
            this.txt_item.Visible = false;
            // 
            // txt_supplierCode
            // 
            this.txt_supplierCode.Location = new System.Drawing.Point(75, 31);
            this.txt_supplierCode.MaxLength = 2;
            this.txt_supplierCode.Name = "txt_supplierCode";
            this.txt_supplierCode.Size = new System.Drawing.Size(196, 21);
            this.txt_supplierCode.TabIndex = 1;
            this.txt_supplierCode.Text = "LC";
            // 
            // txt_monthCode
            // 
            this.txt_monthCode.Enabled = false;
            this.txt_monthCode.Location = new System.Drawing.Point(415, 32);
            this.txt_monthCode.MaxLength = 1;
            this.txt_monthCode.Name = "txt_monthCode";
            this.txt_monthCode.Size = new System.Drawing.Size(45, 21);
            this.txt_monthCode.TabIndex = 9;
            // 
            // txt_yearCode
            // 
            this.txt_yearCode.Enabled = false;
            this.txt_yearCode.Location = new System.Drawing.Point(340, 32);
            this.txt_yearCode.MaxLength = 1;
            this.txt_yearCode.Name = "txt_yearCode";
            this.txt_yearCode.Size = new System.Drawing.Size(45, 21);
            this.txt_yearCode.TabIndex = 8;
            // 
            // txt_productTypeCode
            // 
            this.txt_productTypeCode.Enabled = false;
            this.txt_productTypeCode.Location = new System.Drawing.Point(75, 54);
            this.txt_productTypeCode.MaxLength = 1;
            this.txt_productTypeCode.Name = "txt_productTypeCode";
            this.txt_productTypeCode.ReadOnly = true;
            this.txt_productTypeCode.Size = new System.Drawing.Size(109, 21);
            this.txt_productTypeCode.TabIndex = 2;
            // 
            // txt_origin
            // 
            this.txt_origin.Location = new System.Drawing.Point(719, 8);
            this.txt_origin.MaxLength = 50;
            this.txt_origin.Name = "txt_origin";
            this.txt_origin.Size = new System.Drawing.Size(47, 21);
            this.txt_origin.TabIndex = 6;
            this.txt_origin.Visible = false;
            // 
            // txt_docNo
            // 
            this.txt_docNo.BackColor = System.Drawing.SystemColors.Control;
            this.txt_docNo.Enabled = false;
            this.txt_docNo.Location = new System.Drawing.Point(339, 81);
            this.txt_docNo.MaxLength = 50;
            this.txt_docNo.Name = "txt_docNo";
            this.txt_docNo.ReadOnly = true;
            this.txt_docNo.Size = new System.Drawing.Size(120, 21);
            this.txt_docNo.TabIndex = 10;
            this.txt_docNo.TabStop = false;
            // 
            // txt_SNQty
            // 
            this.txt_SNQty.Location = new System.Drawing.Point(340, 56);
            this.txt_SNQty.MaxLength = 4;
            this.txt_SNQty.Name = "txt_SNQty";
            this.txt_SNQty.Size = new System.Drawing.Size(45, 21);
            this.txt_SNQty.TabIndex = 4;
            // 
            // txt_manufacturer
            // 
            this.txt_manufacturer.Location = new System.Drawing.Point(616, 8);
            this.txt_manufacturer.MaxLength = 50;
            this.txt_manufacturer.Name = "txt_manufacturer";
            this.txt_manufacturer.Size = new System.Drawing.Size(65, 21);
            this.txt_manufacturer.TabIndex = 3;
            this.txt_manufacturer.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(579, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "型号:";
            this.label2.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "物料编码:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(390, 36);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "月:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "生产商代码:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(321, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "年:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(555, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "产品名称:";
            this.label7.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(281, 85);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "生成单号:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "线别代码:";
            // 
            // lab_totalQty
            // 
            this.lab_totalQty.AutoSize = true;
            this.lab_totalQty.ForeColor = System.Drawing.Color.Blue;
            this.lab_totalQty.Location = new System.Drawing.Point(386, 60);
            this.lab_totalQty.Name = "lab_totalQty";
            this.lab_totalQty.Size = new System.Drawing.Size(41, 12);
            this.lab_totalQty.TabIndex = 1;
            this.lab_totalQty.Text = "累计:0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(285, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 1;
            this.label11.Text = "标签份数:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(285, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "生产日期:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(685, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "产地:";
            this.label1.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(567, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "生产商:";
            this.label4.Visible = false;
            // 
            // panel_edit_detail
            // 
            this.panel_edit_detail.Controls.Add(this.tool_pager);
            this.panel_edit_detail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_edit_detail.Location = new System.Drawing.Point(0, 367);
            this.panel_edit_detail.Name = "panel_edit_detail";
            this.panel_edit_detail.Size = new System.Drawing.Size(792, 28);
            this.panel_edit_detail.TabIndex = 35;
            // 
            // tool_pager
            // 
            this.tool_pager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(238)))), ((int)(((byte)(224)))));
            this.tool_pager.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tool_pager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tool_pager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_last,
            this.tsbtn_next,
            this.toolStripSeparator4,
            this.tslab_page,
            this.tstxt_page,
            this.toolStripSeparator3,
            this.tsbtn_pre,
            this.tsbtn_first,
            this.combo_pageSize,
            this.tslab_recordCount,
            this.toolStripSeparator5,
            this.tsbtn_addRow});
            this.tool_pager.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tool_pager.Location = new System.Drawing.Point(0, -2);
            this.tool_pager.Name = "tool_pager";
            this.tool_pager.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tool_pager.Size = new System.Drawing.Size(792, 30);
            this.tool_pager.TabIndex = 39;
            this.tool_pager.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tstxt_page_KeyPress);
            // 
            // tsbtn_last
            // 
            this.tsbtn_last.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_last.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_last.Image = global::Selnovia.Forms.Properties.Resources.最后一页;
            this.tsbtn_last.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtn_last.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_last.Name = "tsbtn_last";
            this.tsbtn_last.Size = new System.Drawing.Size(27, 27);
            this.tsbtn_last.Text = "最后一页";
            this.tsbtn_last.Click += new System.EventHandler(this.tsbtn_last_Click);
            // 
            // tsbtn_next
            // 
            this.tsbtn_next.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_next.Image = global::Selnovia.Forms.Properties.Resources.下一页;
            this.tsbtn_next.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtn_next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_next.Name = "tsbtn_next";
            this.tsbtn_next.Size = new System.Drawing.Size(27, 27);
            this.tsbtn_next.Text = "下一页";
            this.tsbtn_next.Click += new System.EventHandler(this.tsbtn_next_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 30);
            // 
            // tslab_page
            // 
            this.tslab_page.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslab_page.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tslab_page.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tslab_page.Name = "tslab_page";
            this.tslab_page.Size = new System.Drawing.Size(20, 27);
            this.tslab_page.Text = "/1";
            // 
            // tstxt_page
            // 
            this.tstxt_page.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tstxt_page.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tstxt_page.Name = "tstxt_page";
            this.tstxt_page.Size = new System.Drawing.Size(25, 30);
            this.tstxt_page.Text = "1";
            this.tstxt_page.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tstxt_page_KeyPress);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            // 
            // tsbtn_pre
            // 
            this.tsbtn_pre.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_pre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_pre.Image = global::Selnovia.Forms.Properties.Resources.上一页;
            this.tsbtn_pre.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtn_pre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_pre.Name = "tsbtn_pre";
            this.tsbtn_pre.Size = new System.Drawing.Size(27, 27);
            this.tsbtn_pre.Text = "上一页";
            this.tsbtn_pre.Click += new System.EventHandler(this.tsbtn_pre_Click);
            // 
            // tsbtn_first
            // 
            this.tsbtn_first.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_first.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_first.Image = global::Selnovia.Forms.Properties.Resources.首页;
            this.tsbtn_first.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtn_first.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_first.Name = "tsbtn_first";
            this.tsbtn_first.Size = new System.Drawing.Size(27, 27);
            this.tsbtn_first.Text = "第一页";
            this.tsbtn_first.Click += new System.EventHandler(this.tsbtn_first_Click);
            // 
            // combo_pageSize
            // 
            this.combo_pageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_pageSize.DropDownWidth = 75;
            this.combo_pageSize.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.combo_pageSize.Name = "combo_pageSize";
            this.combo_pageSize.Size = new System.Drawing.Size(75, 30);
            this.combo_pageSize.SelectedIndexChanged += new System.EventHandler(this.combo_pageSize_SelectedIndexChanged);
            // 
            // tslab_recordCount
            // 
            this.tslab_recordCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tslab_recordCount.Name = "tslab_recordCount";
            this.tslab_recordCount.Size = new System.Drawing.Size(54, 27);
            this.tslab_recordCount.Text = "记录数:0";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 30);
            this.toolStripSeparator5.Visible = false;
            // 
            // tsbtn_addRow
            // 
            this.tsbtn_addRow.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn_addRow.Image")));
            this.tsbtn_addRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_addRow.Name = "tsbtn_addRow";
            this.tsbtn_addRow.Size = new System.Drawing.Size(52, 27);
            this.tsbtn_addRow.Text = "加行";
            this.tsbtn_addRow.Visible = false;
            // 
            // dg_list
            // 
            this.dg_list.AllowUserToAddRows = false;
            this.dg_list.AllowUserToDeleteRows = false;
            this.dg_list.AllowUserToOrderColumns = true;
            this.dg_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_list.BackgroundColor = System.Drawing.Color.White;
            this.dg_list.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg_list.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg_list.ColumnHeadersHeight = 25;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg_list.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg_list.Location = new System.Drawing.Point(3, 110);
            this.dg_list.Name = "dg_list";
            this.dg_list.NewLineColName = "";
            this.dg_list.RowTemplate.Height = 23;
            this.dg_list.Size = new System.Drawing.Size(786, 257);
            this.dg_list.TabIndex = 40;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Location = new System.Drawing.Point(0, 30);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 395);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            this.splitter1.Visible = false;
            // 
            // contextmenustrip
            // 
            this.contextmenustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolmenu_addNew,
            this.toolmenu_deleteRow,
            this.toolmenu_saveRow});
            this.contextmenustrip.Name = "contextmenu";
            this.contextmenustrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextmenustrip.Size = new System.Drawing.Size(101, 70);
            this.contextmenustrip.Text = "contextmenu";
            // 
            // toolmenu_addNew
            // 
            this.toolmenu_addNew.Name = "toolmenu_addNew";
            this.toolmenu_addNew.Size = new System.Drawing.Size(100, 22);
            // 
            // toolmenu_deleteRow
            // 
            this.toolmenu_deleteRow.Image = global::Selnovia.Forms.Properties.Resources.Delete;
            this.toolmenu_deleteRow.Name = "toolmenu_deleteRow";
            this.toolmenu_deleteRow.Size = new System.Drawing.Size(100, 22);
            this.toolmenu_deleteRow.Text = "删除";
            // 
            // toolmenu_saveRow
            // 
            this.toolmenu_saveRow.Image = global::Selnovia.Forms.Properties.Resources._03791;
            this.toolmenu_saveRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolmenu_saveRow.Name = "toolmenu_saveRow";
            this.toolmenu_saveRow.Size = new System.Drawing.Size(100, 22);
            this.toolmenu_saveRow.Text = "保存";
            // 
            // comb_productCode
            // 
            this.comb_productCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_productCode.FormattingEnabled = true;
            this.comb_productCode.Items.AddRange(new object[] {
            "B",
            "G",
            "L"});
            this.comb_productCode.Location = new System.Drawing.Point(188, 8);
            this.comb_productCode.Name = "comb_productCode";
            this.comb_productCode.Size = new System.Drawing.Size(83, 20);
            this.comb_productCode.TabIndex = 13;
            this.comb_productCode.SelectedIndexChanged += new System.EventHandler(this.comb_productCode_SelectedIndexChanged);
            // 
            // frmProductLable_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 425);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel_right);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmProductLable_edit";
            this.Text = "产品标签";
            this.Load += new System.EventHandler(this.frmProductLable_edit_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel_right.ResumeLayout(false);
            this.panel_right.PerformLayout();
            this.groupPanel_search.ResumeLayout(false);
            this.groupPanel_search.PerformLayout();
            this.panel_head.ResumeLayout(false);
            this.panel_head.PerformLayout();
            this.panel_edit_detail.ResumeLayout(false);
            this.panel_edit_detail.PerformLayout();
            this.tool_pager.ResumeLayout(false);
            this.tool_pager.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).EndInit();
            this.contextmenustrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tlsbtn_addnew;
        private System.Windows.Forms.ToolStripButton tlsbtn_save;
        private System.Windows.Forms.ToolStripButton tlsbtn_delete;
        private System.Windows.Forms.ToolStripButton tlsbtn_DetailSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tlsbtn_print;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tlsbtn_close;
        private System.Windows.Forms.ToolStripButton tlsbtn_export;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ContextMenuStrip contextmenustrip;
        private System.Windows.Forms.ToolStripMenuItem toolmenu_deleteRow;
        private System.Windows.Forms.ToolStripMenuItem toolmenu_addNew;
        private System.Windows.Forms.ToolStripMenuItem toolmenu_saveRow;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel_edit_detail;
        private System.Windows.Forms.Panel panel_head;
        private System.Windows.Forms.DateTimePicker dtp_manufactureDate;
        private System.Windows.Forms.Label lab_createInfor;
        private System.Windows.Forms.TextBox txt_productCode;
        private System.Windows.Forms.TextBox txt_model;
        private System.Windows.Forms.TextBox txt_item;
        private System.Windows.Forms.TextBox txt_supplierCode;
        private System.Windows.Forms.TextBox txt_monthCode;
        private System.Windows.Forms.TextBox txt_yearCode;
        private System.Windows.Forms.TextBox txt_productTypeCode;
        private System.Windows.Forms.TextBox txt_origin;
        private System.Windows.Forms.TextBox txt_docNo;
        private System.Windows.Forms.TextBox txt_SNQty;
        private System.Windows.Forms.TextBox txt_manufacturer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private global::Selnovia.Forms.cmn_controls.mygridview_input dg_list;
        private System.Windows.Forms.ToolStrip tool_pager;
        private System.Windows.Forms.ToolStripButton tsbtn_last;
        private System.Windows.Forms.ToolStripButton tsbtn_next;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel tslab_page;
        private System.Windows.Forms.ToolStripTextBox tstxt_page;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtn_pre;
        private System.Windows.Forms.ToolStripButton tsbtn_first;
        private System.Windows.Forms.ToolStripComboBox combo_pageSize;
        private System.Windows.Forms.ToolStripLabel tslab_recordCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbtn_addRow;
        private wms.cmn_controls.GroupPanel groupPanel_search;
        private System.Windows.Forms.RadioButton rad_btn_NoPrint;
        private System.Windows.Forms.TextBox txts_SN;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.RadioButton rad_btn_IsPrint;
        private System.Windows.Forms.ToolStripButton tlsbtn_copyHead;
        private System.Windows.Forms.CheckBox check_all;
        private System.Windows.Forms.Label lab_totalQty;
        private System.Windows.Forms.RadioButton rad_btn_IsAll;
        private System.Windows.Forms.ComboBox comb_lineName;
        private System.Windows.Forms.ComboBox comb_productCode;
    }
}
