namespace Selnovia.Forms.mg_basic
{
    partial class frmGoodsInfor_edit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGoodsInfor_edit));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tls_addNew = new System.Windows.Forms.ToolStripButton();
            this.tls_save = new System.Windows.Forms.ToolStripButton();
            this.tls_delete = new System.Windows.Forms.ToolStripButton();
            this.tls_search = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tls_first = new System.Windows.Forms.ToolStripButton();
            this.tls_previous = new System.Windows.Forms.ToolStripButton();
            this.tls_next = new System.Windows.Forms.ToolStripButton();
            this.tls_last = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tls_print = new System.Windows.Forms.ToolStripButton();
            this.tls_printPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tls_help = new System.Windows.Forms.ToolStripButton();
            this.tls_close = new System.Windows.Forms.ToolStripButton();
            this.txt_goodCode = new System.Windows.Forms.TextBox();
            this.comb_state = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_goodsName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comb_unit = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_packQty = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_descriptionCN = new System.Windows.Forms.TextBox();
            this.txt_remark = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_minWeight = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_inPrice = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_salePrice = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_upQty = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_downQty = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lab_createInfor = new System.Windows.Forms.Label();
            this.txt_goodsType = new System.Windows.Forms.TextBox();
            this.btn_selectGoodsType = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pic_goodsImg = new System.Windows.Forms.PictureBox();
            this.btn_selectPic = new System.Windows.Forms.Button();
            this.btn_delPic = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_stockQty = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_marketPrice = new System.Windows.Forms.TextBox();
            this.txt_supplierInfo = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_picName = new System.Windows.Forms.TextBox();
            this.txt_FullPath = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_url = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btn_selectCustomer = new System.Windows.Forms.Button();
            this.txt_customer = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_barCode = new System.Windows.Forms.TextBox();
            this.txt_ucolor = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_usize = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.toolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_goodsImg)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tls_addNew,
            this.tls_save,
            this.tls_delete,
            this.tls_search,
            this.toolStripSeparator1,
            this.tls_first,
            this.tls_previous,
            this.tls_next,
            this.tls_last,
            this.toolStripSeparator3,
            this.tls_print,
            this.tls_printPreview,
            this.toolStripSeparator2,
            this.tls_help,
            this.tls_close});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(595, 30);
            this.toolStrip.TabIndex = 16;
            this.toolStrip.Text = "ToolStrip";
            // 
            // tls_addNew
            // 
            this.tls_addNew.Image = ((System.Drawing.Image)(resources.GetObject("tls_addNew.Image")));
            this.tls_addNew.ImageTransparentColor = System.Drawing.Color.Black;
            this.tls_addNew.Name = "tls_addNew";
            this.tls_addNew.Size = new System.Drawing.Size(52, 27);
            this.tls_addNew.Text = "新建";
            this.tls_addNew.Click += new System.EventHandler(this.tls_addNew_Click);
            // 
            // tls_save
            // 
            this.tls_save.Image = ((System.Drawing.Image)(resources.GetObject("tls_save.Image")));
            this.tls_save.ImageTransparentColor = System.Drawing.Color.Black;
            this.tls_save.Name = "tls_save";
            this.tls_save.Size = new System.Drawing.Size(52, 27);
            this.tls_save.Text = "保存";
            this.tls_save.Click += new System.EventHandler(this.tls_save_Click);
            // 
            // tls_delete
            // 
            this.tls_delete.Image = ((System.Drawing.Image)(resources.GetObject("tls_delete.Image")));
            this.tls_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tls_delete.Name = "tls_delete";
            this.tls_delete.Size = new System.Drawing.Size(52, 27);
            this.tls_delete.Text = "删除";
            this.tls_delete.Click += new System.EventHandler(this.tls_delete_Click);
            // 
            // tls_search
            // 
            this.tls_search.Image = ((System.Drawing.Image)(resources.GetObject("tls_search.Image")));
            this.tls_search.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tls_search.Name = "tls_search";
            this.tls_search.Size = new System.Drawing.Size(76, 27);
            this.tls_search.Text = "快速查询";
            this.tls_search.ToolTipText = "指定客户代码查询";
            this.tls_search.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            this.toolStripSeparator1.Visible = false;
            // 
            // tls_first
            // 
            this.tls_first.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tls_first.Image = ((System.Drawing.Image)(resources.GetObject("tls_first.Image")));
            this.tls_first.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tls_first.Name = "tls_first";
            this.tls_first.Size = new System.Drawing.Size(23, 27);
            this.tls_first.Text = "首条";
            this.tls_first.Visible = false;
            // 
            // tls_previous
            // 
            this.tls_previous.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tls_previous.Image = ((System.Drawing.Image)(resources.GetObject("tls_previous.Image")));
            this.tls_previous.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tls_previous.Name = "tls_previous";
            this.tls_previous.Size = new System.Drawing.Size(23, 27);
            this.tls_previous.Text = "上一条";
            this.tls_previous.Visible = false;
            // 
            // tls_next
            // 
            this.tls_next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tls_next.Image = ((System.Drawing.Image)(resources.GetObject("tls_next.Image")));
            this.tls_next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tls_next.Name = "tls_next";
            this.tls_next.Size = new System.Drawing.Size(23, 27);
            this.tls_next.Text = "下一条";
            this.tls_next.Visible = false;
            // 
            // tls_last
            // 
            this.tls_last.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tls_last.Image = ((System.Drawing.Image)(resources.GetObject("tls_last.Image")));
            this.tls_last.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tls_last.Name = "tls_last";
            this.tls_last.Size = new System.Drawing.Size(23, 27);
            this.tls_last.Text = "尾条";
            this.tls_last.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            // 
            // tls_print
            // 
            this.tls_print.Image = ((System.Drawing.Image)(resources.GetObject("tls_print.Image")));
            this.tls_print.ImageTransparentColor = System.Drawing.Color.Black;
            this.tls_print.Name = "tls_print";
            this.tls_print.Size = new System.Drawing.Size(52, 27);
            this.tls_print.Text = "打印";
            this.tls_print.Visible = false;
            // 
            // tls_printPreview
            // 
            this.tls_printPreview.Image = ((System.Drawing.Image)(resources.GetObject("tls_printPreview.Image")));
            this.tls_printPreview.ImageTransparentColor = System.Drawing.Color.Black;
            this.tls_printPreview.Name = "tls_printPreview";
            this.tls_printPreview.Size = new System.Drawing.Size(76, 27);
            this.tls_printPreview.Text = "打印预览";
            this.tls_printPreview.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            this.toolStripSeparator2.Visible = false;
            // 
            // tls_help
            // 
            this.tls_help.Image = ((System.Drawing.Image)(resources.GetObject("tls_help.Image")));
            this.tls_help.ImageTransparentColor = System.Drawing.Color.Black;
            this.tls_help.Name = "tls_help";
            this.tls_help.Size = new System.Drawing.Size(52, 27);
            this.tls_help.Text = "帮助";
            this.tls_help.Visible = false;
            // 
            // tls_close
            // 
            this.tls_close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tls_close.Name = "tls_close";
            this.tls_close.Size = new System.Drawing.Size(36, 27);
            this.tls_close.Text = "关闭";
            this.tls_close.Click += new System.EventHandler(this.tls_close_Click);
            // 
            // txt_goodCode
            // 
            this.txt_goodCode.BackColor = System.Drawing.SystemColors.Window;
            this.txt_goodCode.Location = new System.Drawing.Point(78, 53);
            this.txt_goodCode.MaxLength = 30;
            this.txt_goodCode.Name = "txt_goodCode";
            this.txt_goodCode.Size = new System.Drawing.Size(136, 21);
            this.txt_goodCode.TabIndex = 0;
            // 
            // comb_state
            // 
            this.comb_state.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_state.FormattingEnabled = true;
            this.comb_state.Location = new System.Drawing.Point(441, 53);
            this.comb_state.Name = "comb_state";
            this.comb_state.Size = new System.Drawing.Size(142, 20);
            this.comb_state.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(409, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "状态";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "商品编码";
            // 
            // txt_goodsName
            // 
            this.txt_goodsName.BackColor = System.Drawing.SystemColors.Window;
            this.txt_goodsName.Font = new System.Drawing.Font("宋体", 9F);
            this.txt_goodsName.Location = new System.Drawing.Point(78, 101);
            this.txt_goodsName.MaxLength = 200;
            this.txt_goodsName.Multiline = true;
            this.txt_goodsName.Name = "txt_goodsName";
            this.txt_goodsName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_goodsName.Size = new System.Drawing.Size(288, 39);
            this.txt_goodsName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "商品名称";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(409, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "单位";
            // 
            // comb_unit
            // 
            this.comb_unit.FormattingEnabled = true;
            this.comb_unit.Location = new System.Drawing.Point(441, 102);
            this.comb_unit.Name = "comb_unit";
            this.comb_unit.Size = new System.Drawing.Size(142, 20);
            this.comb_unit.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "规格描述";
            // 
            // txt_packQty
            // 
            this.txt_packQty.BackColor = System.Drawing.SystemColors.Window;
            this.txt_packQty.Location = new System.Drawing.Point(441, 126);
            this.txt_packQty.Name = "txt_packQty";
            this.txt_packQty.Size = new System.Drawing.Size(142, 21);
            this.txt_packQty.TabIndex = 12;
            this.txt_packQty.Text = "1";
            this.txt_packQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(385, 130);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "内装数量";
            // 
            // txt_descriptionCN
            // 
            this.txt_descriptionCN.BackColor = System.Drawing.SystemColors.Window;
            this.txt_descriptionCN.Font = new System.Drawing.Font("宋体", 9F);
            this.txt_descriptionCN.Location = new System.Drawing.Point(78, 166);
            this.txt_descriptionCN.MaxLength = 200;
            this.txt_descriptionCN.Multiline = true;
            this.txt_descriptionCN.Name = "txt_descriptionCN";
            this.txt_descriptionCN.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_descriptionCN.Size = new System.Drawing.Size(288, 26);
            this.txt_descriptionCN.TabIndex = 6;
            // 
            // txt_remark
            // 
            this.txt_remark.BackColor = System.Drawing.SystemColors.Window;
            this.txt_remark.Font = new System.Drawing.Font("宋体", 9F);
            this.txt_remark.Location = new System.Drawing.Point(78, 221);
            this.txt_remark.MaxLength = 200;
            this.txt_remark.Multiline = true;
            this.txt_remark.Name = "txt_remark";
            this.txt_remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_remark.Size = new System.Drawing.Size(288, 31);
            this.txt_remark.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(46, 225);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "备注";
            // 
            // txt_minWeight
            // 
            this.txt_minWeight.BackColor = System.Drawing.SystemColors.Window;
            this.txt_minWeight.Location = new System.Drawing.Point(441, 151);
            this.txt_minWeight.Name = "txt_minWeight";
            this.txt_minWeight.Size = new System.Drawing.Size(142, 21);
            this.txt_minWeight.TabIndex = 13;
            this.txt_minWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(397, 155);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "重量KG";
            // 
            // txt_inPrice
            // 
            this.txt_inPrice.BackColor = System.Drawing.SystemColors.Window;
            this.txt_inPrice.Location = new System.Drawing.Point(441, 176);
            this.txt_inPrice.Name = "txt_inPrice";
            this.txt_inPrice.Size = new System.Drawing.Size(142, 21);
            this.txt_inPrice.TabIndex = 14;
            this.txt_inPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(409, 180);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 8;
            this.label10.Text = "进价";
            // 
            // txt_salePrice
            // 
            this.txt_salePrice.BackColor = System.Drawing.SystemColors.Window;
            this.txt_salePrice.Location = new System.Drawing.Point(441, 201);
            this.txt_salePrice.Name = "txt_salePrice";
            this.txt_salePrice.Size = new System.Drawing.Size(142, 21);
            this.txt_salePrice.TabIndex = 15;
            this.txt_salePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(397, 205);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 8;
            this.label11.Text = "销售价";
            // 
            // txt_upQty
            // 
            this.txt_upQty.BackColor = System.Drawing.SystemColors.Window;
            this.txt_upQty.Location = new System.Drawing.Point(441, 251);
            this.txt_upQty.Name = "txt_upQty";
            this.txt_upQty.Size = new System.Drawing.Size(142, 21);
            this.txt_upQty.TabIndex = 17;
            this.txt_upQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(385, 255);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 8;
            this.label12.Text = "库存上限";
            // 
            // txt_downQty
            // 
            this.txt_downQty.BackColor = System.Drawing.SystemColors.Window;
            this.txt_downQty.Location = new System.Drawing.Point(441, 276);
            this.txt_downQty.Name = "txt_downQty";
            this.txt_downQty.Size = new System.Drawing.Size(142, 21);
            this.txt_downQty.TabIndex = 18;
            this.txt_downQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(385, 280);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 8;
            this.label13.Text = "库存下限";
            // 
            // lab_createInfor
            // 
            this.lab_createInfor.AutoSize = true;
            this.lab_createInfor.Location = new System.Drawing.Point(22, 35);
            this.lab_createInfor.Name = "lab_createInfor";
            this.lab_createInfor.Size = new System.Drawing.Size(239, 12);
            this.lab_createInfor.TabIndex = 8;
            this.lab_createInfor.Text = "操作人 admin 创建于 1993-01-01 01:01:01";
            this.lab_createInfor.Visible = false;
            // 
            // txt_goodsType
            // 
            this.txt_goodsType.BackColor = System.Drawing.SystemColors.Window;
            this.txt_goodsType.Enabled = false;
            this.txt_goodsType.Location = new System.Drawing.Point(441, 77);
            this.txt_goodsType.Name = "txt_goodsType";
            this.txt_goodsType.Size = new System.Drawing.Size(142, 21);
            this.txt_goodsType.TabIndex = 10;
            // 
            // btn_selectGoodsType
            // 
            this.btn_selectGoodsType.Location = new System.Drawing.Point(378, 77);
            this.btn_selectGoodsType.Name = "btn_selectGoodsType";
            this.btn_selectGoodsType.Size = new System.Drawing.Size(61, 21);
            this.btn_selectGoodsType.TabIndex = 8;
            this.btn_selectGoodsType.TabStop = false;
            this.btn_selectGoodsType.Text = "商品类别";
            this.btn_selectGoodsType.UseVisualStyleBackColor = true;
            this.btn_selectGoodsType.Click += new System.EventHandler(this.btn_selectGoodsType_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pic_goodsImg);
            this.panel1.Location = new System.Drawing.Point(78, 262);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(120, 120);
            this.panel1.TabIndex = 90;
            // 
            // pic_goodsImg
            // 
            this.pic_goodsImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_goodsImg.Location = new System.Drawing.Point(3, 3);
            this.pic_goodsImg.Name = "pic_goodsImg";
            this.pic_goodsImg.Size = new System.Drawing.Size(112, 112);
            this.pic_goodsImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_goodsImg.TabIndex = 88;
            this.pic_goodsImg.TabStop = false;
            // 
            // btn_selectPic
            // 
            this.btn_selectPic.Location = new System.Drawing.Point(205, 262);
            this.btn_selectPic.Name = "btn_selectPic";
            this.btn_selectPic.Size = new System.Drawing.Size(47, 21);
            this.btn_selectPic.TabIndex = 16;
            this.btn_selectPic.Text = "选择";
            this.btn_selectPic.UseVisualStyleBackColor = true;
            this.btn_selectPic.Click += new System.EventHandler(this.btn_selectPic_Click);
            // 
            // btn_delPic
            // 
            this.btn_delPic.Location = new System.Drawing.Point(205, 286);
            this.btn_delPic.Name = "btn_delPic";
            this.btn_delPic.Size = new System.Drawing.Size(47, 21);
            this.btn_delPic.TabIndex = 17;
            this.btn_delPic.Text = "删除";
            this.btn_delPic.UseVisualStyleBackColor = true;
            this.btn_delPic.Click += new System.EventHandler(this.btn_delPic_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(397, 305);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 94;
            this.label6.Text = "库存数";
            // 
            // txt_stockQty
            // 
            this.txt_stockQty.BackColor = System.Drawing.SystemColors.Window;
            this.txt_stockQty.Location = new System.Drawing.Point(441, 301);
            this.txt_stockQty.Name = "txt_stockQty";
            this.txt_stockQty.Size = new System.Drawing.Size(142, 21);
            this.txt_stockQty.TabIndex = 19;
            this.txt_stockQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(397, 230);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 96;
            this.label14.Text = "市场价";
            // 
            // txt_marketPrice
            // 
            this.txt_marketPrice.BackColor = System.Drawing.SystemColors.Window;
            this.txt_marketPrice.Location = new System.Drawing.Point(441, 226);
            this.txt_marketPrice.Name = "txt_marketPrice";
            this.txt_marketPrice.Size = new System.Drawing.Size(142, 21);
            this.txt_marketPrice.TabIndex = 16;
            this.txt_marketPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_supplierInfo
            // 
            this.txt_supplierInfo.BackColor = System.Drawing.SystemColors.Window;
            this.txt_supplierInfo.Font = new System.Drawing.Font("宋体", 9F);
            this.txt_supplierInfo.Location = new System.Drawing.Point(78, 195);
            this.txt_supplierInfo.MaxLength = 200;
            this.txt_supplierInfo.Multiline = true;
            this.txt_supplierInfo.Name = "txt_supplierInfo";
            this.txt_supplierInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_supplierInfo.Size = new System.Drawing.Size(288, 23);
            this.txt_supplierInfo.TabIndex = 7;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(31, 199);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 12);
            this.label16.TabIndex = 100;
            this.label16.Text = "供应商";
            // 
            // txt_picName
            // 
            this.txt_picName.BackColor = System.Drawing.SystemColors.Window;
            this.txt_picName.Enabled = false;
            this.txt_picName.Location = new System.Drawing.Point(207, 339);
            this.txt_picName.Name = "txt_picName";
            this.txt_picName.Size = new System.Drawing.Size(135, 21);
            this.txt_picName.TabIndex = 101;
            this.txt_picName.Visible = false;
            // 
            // txt_FullPath
            // 
            this.txt_FullPath.BackColor = System.Drawing.SystemColors.Window;
            this.txt_FullPath.Enabled = false;
            this.txt_FullPath.Location = new System.Drawing.Point(209, 315);
            this.txt_FullPath.Name = "txt_FullPath";
            this.txt_FullPath.Size = new System.Drawing.Size(157, 21);
            this.txt_FullPath.TabIndex = 102;
            this.txt_FullPath.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label15.Location = new System.Drawing.Point(208, 366);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(113, 12);
            this.label15.TabIndex = 103;
            this.label15.Text = "注：图片不能大于2M";
            // 
            // txt_url
            // 
            this.txt_url.BackColor = System.Drawing.SystemColors.Window;
            this.txt_url.Location = new System.Drawing.Point(441, 326);
            this.txt_url.Name = "txt_url";
            this.txt_url.Size = new System.Drawing.Size(142, 21);
            this.txt_url.TabIndex = 20;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(391, 330);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 12);
            this.label17.TabIndex = 105;
            this.label17.Text = "Url链接";
            // 
            // btn_selectCustomer
            // 
            this.btn_selectCustomer.Location = new System.Drawing.Point(329, 53);
            this.btn_selectCustomer.Name = "btn_selectCustomer";
            this.btn_selectCustomer.Size = new System.Drawing.Size(38, 21);
            this.btn_selectCustomer.TabIndex = 1;
            this.btn_selectCustomer.TabStop = false;
            this.btn_selectCustomer.Text = "客户";
            this.btn_selectCustomer.UseVisualStyleBackColor = true;
            this.btn_selectCustomer.Click += new System.EventHandler(this.btn_selectCustomer_Click);
            // 
            // txt_customer
            // 
            this.txt_customer.BackColor = System.Drawing.SystemColors.Window;
            this.txt_customer.Enabled = false;
            this.txt_customer.Location = new System.Drawing.Point(217, 53);
            this.txt_customer.Name = "txt_customer";
            this.txt_customer.Size = new System.Drawing.Size(111, 21);
            this.txt_customer.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(22, 81);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 108;
            this.label18.Text = "商品条码";
            // 
            // txt_barCode
            // 
            this.txt_barCode.BackColor = System.Drawing.SystemColors.Window;
            this.txt_barCode.Location = new System.Drawing.Point(78, 77);
            this.txt_barCode.MaxLength = 30;
            this.txt_barCode.Name = "txt_barCode";
            this.txt_barCode.Size = new System.Drawing.Size(289, 21);
            this.txt_barCode.TabIndex = 2;
            // 
            // txt_ucolor
            // 
            this.txt_ucolor.BackColor = System.Drawing.SystemColors.Window;
            this.txt_ucolor.Location = new System.Drawing.Point(78, 142);
            this.txt_ucolor.MaxLength = 30;
            this.txt_ucolor.Name = "txt_ucolor";
            this.txt_ucolor.Size = new System.Drawing.Size(116, 21);
            this.txt_ucolor.TabIndex = 4;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(45, 146);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 12);
            this.label19.TabIndex = 110;
            this.label19.Text = "颜色";
            // 
            // txt_usize
            // 
            this.txt_usize.BackColor = System.Drawing.SystemColors.Window;
            this.txt_usize.Location = new System.Drawing.Point(249, 142);
            this.txt_usize.MaxLength = 30;
            this.txt_usize.Name = "txt_usize";
            this.txt_usize.Size = new System.Drawing.Size(116, 21);
            this.txt_usize.TabIndex = 5;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(212, 146);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 112;
            this.label20.Text = "尺寸";
            // 
            // frmGoodsInfor_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 387);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txt_usize);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txt_ucolor);
            this.Controls.Add(this.txt_barCode);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txt_customer);
            this.Controls.Add(this.btn_selectCustomer);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txt_url);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txt_FullPath);
            this.Controls.Add(this.txt_picName);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txt_supplierInfo);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txt_marketPrice);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_stockQty);
            this.Controls.Add(this.btn_delPic);
            this.Controls.Add(this.btn_selectPic);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_selectGoodsType);
            this.Controls.Add(this.txt_goodsType);
            this.Controls.Add(this.comb_unit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lab_createInfor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comb_state);
            this.Controls.Add(this.txt_remark);
            this.Controls.Add(this.txt_descriptionCN);
            this.Controls.Add(this.txt_goodsName);
            this.Controls.Add(this.txt_downQty);
            this.Controls.Add(this.txt_upQty);
            this.Controls.Add(this.txt_salePrice);
            this.Controls.Add(this.txt_inPrice);
            this.Controls.Add(this.txt_minWeight);
            this.Controls.Add(this.txt_packQty);
            this.Controls.Add(this.txt_goodCode);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmGoodsInfor_edit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品信息-编辑";
            this.Load += new System.EventHandler(this.frmGoodsInfor_edit_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmGoodsInfor_edit_KeyPress);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_goodsImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tls_addNew;
        private System.Windows.Forms.ToolStripButton tls_save;
        private System.Windows.Forms.ToolStripButton tls_delete;
        private System.Windows.Forms.ToolStripButton tls_search;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tls_first;
        private System.Windows.Forms.ToolStripButton tls_previous;
        private System.Windows.Forms.ToolStripButton tls_next;
        private System.Windows.Forms.ToolStripButton tls_last;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tls_print;
        private System.Windows.Forms.ToolStripButton tls_printPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tls_help;
        private System.Windows.Forms.ToolStripButton tls_close;
        private System.Windows.Forms.TextBox txt_goodCode;
        private System.Windows.Forms.ComboBox comb_state;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_goodsName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comb_unit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_packQty;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_descriptionCN;
        private System.Windows.Forms.TextBox txt_remark;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_minWeight;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_inPrice;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_salePrice;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_upQty;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_downQty;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lab_createInfor;
        private System.Windows.Forms.TextBox txt_goodsType;
        private System.Windows.Forms.Button btn_selectGoodsType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pic_goodsImg;
        private System.Windows.Forms.Button btn_selectPic;
        private System.Windows.Forms.Button btn_delPic;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_stockQty;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_marketPrice;
        private System.Windows.Forms.TextBox txt_supplierInfo;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txt_picName;
        private System.Windows.Forms.TextBox txt_FullPath;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_url;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btn_selectCustomer;
        private System.Windows.Forms.TextBox txt_customer;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txt_barCode;
        private System.Windows.Forms.TextBox txt_ucolor;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txt_usize;
        private System.Windows.Forms.Label label20;
    }
}
