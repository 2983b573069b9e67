namespace Selnovia.Forms.mg_basic
{
    partial class frmClinetMg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClinetMg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_SN = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_ReNO = new System.Windows.Forms.TextBox();
            this.ChkStop = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_StopMsg = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btn_loadSN = new System.Windows.Forms.Button();
            this.btn_Reg = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_userName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_userTel = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_showMsgContent = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ChkShow = new System.Windows.Forms.CheckBox();
            this.tabCtl_menu = new System.Windows.Forms.TabControl();
            this.tabPage_sb = new System.Windows.Forms.TabPage();
            this.listViewSN = new System.Windows.Forms.ListView();
            this.tabPage_sb_Op = new System.Windows.Forms.TabPage();
            this.dg_list = new Selnovia.Forms.cmn_controls.mygridview();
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
            this.panel_search = new System.Windows.Forms.Panel();
            this.dtp_end = new System.Windows.Forms.DateTimePicker();
            this.dtp_begin = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btn_search = new System.Windows.Forms.Button();
            this.txt_SN_search = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_userName_search = new System.Windows.Forms.TextBox();
            this.txt_keyWord = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tabCtl_menu.SuspendLayout();
            this.tabPage_sb.SuspendLayout();
            this.tabPage_sb_Op.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).BeginInit();
            this.tool_pager.SuspendLayout();
            this.panel_search.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(56, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "设备号";
            // 
            // txt_SN
            // 
            this.txt_SN.BackColor = System.Drawing.SystemColors.Window;
            this.txt_SN.Location = new System.Drawing.Point(105, 63);
            this.txt_SN.MaxLength = 200;
            this.txt_SN.Name = "txt_SN";
            this.txt_SN.Size = new System.Drawing.Size(449, 21);
            this.txt_SN.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(56, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "注册码";
            // 
            // txt_ReNO
            // 
            this.txt_ReNO.BackColor = System.Drawing.SystemColors.Window;
            this.txt_ReNO.Location = new System.Drawing.Point(105, 89);
            this.txt_ReNO.MaxLength = 200;
            this.txt_ReNO.Name = "txt_ReNO";
            this.txt_ReNO.Size = new System.Drawing.Size(449, 21);
            this.txt_ReNO.TabIndex = 3;
            // 
            // ChkStop
            // 
            this.ChkStop.AutoSize = true;
            this.ChkStop.Location = new System.Drawing.Point(105, 118);
            this.ChkStop.Name = "ChkStop";
            this.ChkStop.Size = new System.Drawing.Size(15, 14);
            this.ChkStop.TabIndex = 13;
            this.ChkStop.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "设备禁用";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(226, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "禁用提示";
            // 
            // txt_StopMsg
            // 
            this.txt_StopMsg.BackColor = System.Drawing.SystemColors.Window;
            this.txt_StopMsg.Location = new System.Drawing.Point(284, 115);
            this.txt_StopMsg.MaxLength = 200;
            this.txt_StopMsg.Name = "txt_StopMsg";
            this.txt_StopMsg.Size = new System.Drawing.Size(270, 21);
            this.txt_StopMsg.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Location = new System.Drawing.Point(171, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 21);
            this.label5.TabIndex = 18;
            this.label5.Text = "设备列表";
            this.label5.Visible = false;
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Save.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Save.ForeColor = System.Drawing.Color.White;
            this.btn_Save.Location = new System.Drawing.Point(562, 10);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(90, 37);
            this.btn_Save.TabIndex = 19;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Delete.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Delete.ForeColor = System.Drawing.Color.White;
            this.btn_Delete.Location = new System.Drawing.Point(562, 47);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(90, 37);
            this.btn_Delete.TabIndex = 20;
            this.btn_Delete.Text = "删除";
            this.btn_Delete.UseVisualStyleBackColor = false;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "start");
            this.imageList1.Images.SetKeyName(1, "stop");
            // 
            // btn_loadSN
            // 
            this.btn_loadSN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_loadSN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_loadSN.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_loadSN.ForeColor = System.Drawing.Color.White;
            this.btn_loadSN.Location = new System.Drawing.Point(104, 135);
            this.btn_loadSN.Name = "btn_loadSN";
            this.btn_loadSN.Size = new System.Drawing.Size(61, 28);
            this.btn_loadSN.TabIndex = 21;
            this.btn_loadSN.Text = "刷新";
            this.btn_loadSN.UseVisualStyleBackColor = false;
            this.btn_loadSN.Visible = false;
            this.btn_loadSN.Click += new System.EventHandler(this.btn_loadSN_Click);
            // 
            // btn_Reg
            // 
            this.btn_Reg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btn_Reg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Reg.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Reg.ForeColor = System.Drawing.Color.White;
            this.btn_Reg.Location = new System.Drawing.Point(562, 84);
            this.btn_Reg.Name = "btn_Reg";
            this.btn_Reg.Size = new System.Drawing.Size(90, 37);
            this.btn_Reg.TabIndex = 22;
            this.btn_Reg.Text = "注册";
            this.btn_Reg.UseVisualStyleBackColor = false;
            this.btn_Reg.Visible = false;
            this.btn_Reg.Click += new System.EventHandler(this.btn_Reg_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(55, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 24;
            this.label6.Text = "用户名";
            // 
            // txt_userName
            // 
            this.txt_userName.BackColor = System.Drawing.SystemColors.Window;
            this.txt_userName.Location = new System.Drawing.Point(104, 11);
            this.txt_userName.MaxLength = 200;
            this.txt_userName.Name = "txt_userName";
            this.txt_userName.Size = new System.Drawing.Size(121, 21);
            this.txt_userName.TabIndex = 23;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(226, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 26;
            this.label7.Text = "用户电话";
            // 
            // txt_userTel
            // 
            this.txt_userTel.BackColor = System.Drawing.SystemColors.Window;
            this.txt_userTel.Location = new System.Drawing.Point(284, 11);
            this.txt_userTel.MaxLength = 200;
            this.txt_userTel.Name = "txt_userTel";
            this.txt_userTel.Size = new System.Drawing.Size(270, 21);
            this.txt_userTel.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(226, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 30;
            this.label8.Text = "提示内容";
            // 
            // txt_showMsgContent
            // 
            this.txt_showMsgContent.BackColor = System.Drawing.SystemColors.Window;
            this.txt_showMsgContent.Location = new System.Drawing.Point(284, 37);
            this.txt_showMsgContent.MaxLength = 200;
            this.txt_showMsgContent.Name = "txt_showMsgContent";
            this.txt_showMsgContent.Size = new System.Drawing.Size(270, 21);
            this.txt_showMsgContent.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(44, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 28;
            this.label9.Text = "是否提示";
            // 
            // ChkShow
            // 
            this.ChkShow.AutoSize = true;
            this.ChkShow.Location = new System.Drawing.Point(105, 40);
            this.ChkShow.Name = "ChkShow";
            this.ChkShow.Size = new System.Drawing.Size(15, 14);
            this.ChkShow.TabIndex = 27;
            this.ChkShow.UseVisualStyleBackColor = true;
            // 
            // tabCtl_menu
            // 
            this.tabCtl_menu.Controls.Add(this.tabPage_sb);
            this.tabCtl_menu.Controls.Add(this.tabPage_sb_Op);
            this.tabCtl_menu.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabCtl_menu.Location = new System.Drawing.Point(5, 146);
            this.tabCtl_menu.Name = "tabCtl_menu";
            this.tabCtl_menu.SelectedIndex = 0;
            this.tabCtl_menu.Size = new System.Drawing.Size(776, 384);
            this.tabCtl_menu.TabIndex = 31;
            this.tabCtl_menu.TabStop = false;
            // 
            // tabPage_sb
            // 
            this.tabPage_sb.Controls.Add(this.listViewSN);
            this.tabPage_sb.Location = new System.Drawing.Point(4, 30);
            this.tabPage_sb.Name = "tabPage_sb";
            this.tabPage_sb.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_sb.Size = new System.Drawing.Size(768, 350);
            this.tabPage_sb.TabIndex = 0;
            this.tabPage_sb.Text = "设备列表";
            this.tabPage_sb.UseVisualStyleBackColor = true;
            // 
            // listViewSN
            // 
            this.listViewSN.Font = new System.Drawing.Font("宋体", 9F);
            this.listViewSN.Location = new System.Drawing.Point(4, 4);
            this.listViewSN.Name = "listViewSN";
            this.listViewSN.Size = new System.Drawing.Size(761, 342);
            this.listViewSN.TabIndex = 18;
            this.listViewSN.UseCompatibleStateImageBehavior = false;
            this.listViewSN.SelectedIndexChanged += new System.EventHandler(this.listViewSN_SelectedIndexChanged);
            // 
            // tabPage_sb_Op
            // 
            this.tabPage_sb_Op.Controls.Add(this.dg_list);
            this.tabPage_sb_Op.Controls.Add(this.tool_pager);
            this.tabPage_sb_Op.Controls.Add(this.panel_search);
            this.tabPage_sb_Op.Location = new System.Drawing.Point(4, 30);
            this.tabPage_sb_Op.Name = "tabPage_sb_Op";
            this.tabPage_sb_Op.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_sb_Op.Size = new System.Drawing.Size(768, 350);
            this.tabPage_sb_Op.TabIndex = 1;
            this.tabPage_sb_Op.Text = "设备登陆记录";
            this.tabPage_sb_Op.UseVisualStyleBackColor = true;
            // 
            // dg_list
            // 
            this.dg_list.AllowUserToAddRows = false;
            this.dg_list.AllowUserToDeleteRows = false;
            this.dg_list.AllowUserToOrderColumns = true;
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
            this.dg_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_list.groupby_colarr = null;
            this.dg_list.IsSetZeroBackColor = false;
            this.dg_list.Location = new System.Drawing.Point(3, 73);
            this.dg_list.Name = "dg_list";
            this.dg_list.ReadOnly = true;
            this.dg_list.RepalceZeroStr = null;
            this.dg_list.RowTemplate.Height = 23;
            this.dg_list.Size = new System.Drawing.Size(762, 244);
            this.dg_list.TabIndex = 36;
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
            this.tslab_recordCount});
            this.tool_pager.Location = new System.Drawing.Point(3, 317);
            this.tool_pager.Name = "tool_pager";
            this.tool_pager.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tool_pager.Size = new System.Drawing.Size(762, 30);
            this.tool_pager.TabIndex = 34;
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
            // panel_search
            // 
            this.panel_search.AutoScroll = true;
            this.panel_search.Controls.Add(this.dtp_end);
            this.panel_search.Controls.Add(this.dtp_begin);
            this.panel_search.Controls.Add(this.label10);
            this.panel_search.Controls.Add(this.label11);
            this.panel_search.Controls.Add(this.btn_search);
            this.panel_search.Controls.Add(this.txt_SN_search);
            this.panel_search.Controls.Add(this.label12);
            this.panel_search.Controls.Add(this.txt_userName_search);
            this.panel_search.Controls.Add(this.txt_keyWord);
            this.panel_search.Controls.Add(this.label15);
            this.panel_search.Controls.Add(this.label19);
            this.panel_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_search.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_search.Location = new System.Drawing.Point(3, 3);
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new System.Drawing.Size(762, 70);
            this.panel_search.TabIndex = 35;
            // 
            // dtp_end
            // 
            this.dtp_end.CustomFormat = "yyyy-MM-dd";
            this.dtp_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_end.Location = new System.Drawing.Point(164, 31);
            this.dtp_end.Name = "dtp_end";
            this.dtp_end.Size = new System.Drawing.Size(88, 21);
            this.dtp_end.TabIndex = 37;
            // 
            // dtp_begin
            // 
            this.dtp_begin.CustomFormat = "yyyy-MM-dd";
            this.dtp_begin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_begin.Location = new System.Drawing.Point(53, 31);
            this.dtp_begin.Name = "dtp_begin";
            this.dtp_begin.Size = new System.Drawing.Size(88, 21);
            this.dtp_begin.TabIndex = 36;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(147, 35);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 38;
            this.label10.Text = "至";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 12);
            this.label11.TabIndex = 39;
            this.label11.Text = "日期从:";
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(449, 12);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(74, 42);
            this.btn_search.TabIndex = 4;
            this.btn_search.Text = "查询";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // txt_SN_search
            // 
            this.txt_SN_search.AcceptsTab = true;
            this.txt_SN_search.Location = new System.Drawing.Point(314, 35);
            this.txt_SN_search.Name = "txt_SN_search";
            this.txt_SN_search.Size = new System.Drawing.Size(128, 21);
            this.txt_SN_search.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(269, 39);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "设备号:";
            // 
            // txt_userName_search
            // 
            this.txt_userName_search.Location = new System.Drawing.Point(314, 7);
            this.txt_userName_search.Name = "txt_userName_search";
            this.txt_userName_search.Size = new System.Drawing.Size(128, 21);
            this.txt_userName_search.TabIndex = 1;
            // 
            // txt_keyWord
            // 
            this.txt_keyWord.Location = new System.Drawing.Point(53, 7);
            this.txt_keyWord.Name = "txt_keyWord";
            this.txt_keyWord.Size = new System.Drawing.Size(199, 21);
            this.txt_keyWord.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(257, 11);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 12);
            this.label15.TabIndex = 1;
            this.label15.Text = "用户名称:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 12);
            this.label19.TabIndex = 1;
            this.label19.Text = "关键字:";
            // 
            // frmClinetMg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 532);
            this.Controls.Add(this.tabCtl_menu);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_showMsgContent);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ChkShow);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_userTel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_userName);
            this.Controls.Add(this.btn_Reg);
            this.Controls.Add(this.btn_loadSN);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_StopMsg);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ChkStop);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_ReNO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_SN);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 570);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 570);
            this.Name = "frmClinetMg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设备管理";
            this.Load += new System.EventHandler(this.frmClinetMg_Load);
            this.tabCtl_menu.ResumeLayout(false);
            this.tabPage_sb.ResumeLayout(false);
            this.tabPage_sb_Op.ResumeLayout(false);
            this.tabPage_sb_Op.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).EndInit();
            this.tool_pager.ResumeLayout(false);
            this.tool_pager.PerformLayout();
            this.panel_search.ResumeLayout(false);
            this.panel_search.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_SN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_ReNO;
        private System.Windows.Forms.CheckBox ChkStop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_StopMsg;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btn_loadSN;
        private System.Windows.Forms.Button btn_Reg;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_userName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_userTel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_showMsgContent;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox ChkShow;
        private System.Windows.Forms.TabControl tabCtl_menu;
        private System.Windows.Forms.TabPage tabPage_sb;
        private System.Windows.Forms.TabPage tabPage_sb_Op;
        private System.Windows.Forms.ListView listViewSN;
        private Selnovia.Forms.cmn_controls.mygridview dg_list;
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
        private System.Windows.Forms.Panel panel_search;
        private System.Windows.Forms.DateTimePicker dtp_end;
        private System.Windows.Forms.DateTimePicker dtp_begin;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.TextBox txt_SN_search;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_userName_search;
        private System.Windows.Forms.TextBox txt_keyWord;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label19;
    }
}
