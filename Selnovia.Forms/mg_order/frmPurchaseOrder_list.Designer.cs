namespace Selnovia.Forms.mg_order
{
    partial class frmPurchaseOrder_list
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
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tlsbtn_import = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_packState = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_printGoods = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsbtn_close = new System.Windows.Forms.ToolStripButton();
            this.panel_search = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_keyWord = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comb_packStateType = new System.Windows.Forms.ComboBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.dg_list = new Selnovia.Forms.cmn_controls.mygridview();
            this.tool_pager = new System.Windows.Forms.ToolStrip();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.dg_detail = new Selnovia.Forms.cmn_controls.mygridview();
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
            this.toolStrip.SuspendLayout();
            this.panel_search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_detail)).BeginInit();
            this.tool_pager.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsbtn_import,
            this.tlsbtn_packState,
            this.tlsbtn_printGoods,
            this.tlsbtn_delete,
            this.toolStripSeparator1,
            this.tlsbtn_close});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(900, 30);
            this.toolStrip.TabIndex = 0;
            // 
            // tlsbtn_import
            // 
            this.tlsbtn_import.Image = global::Selnovia.Forms.Properties.Resources.Excel;
            this.tlsbtn_import.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_import.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbtn_import.Name = "tlsbtn_import";
            this.tlsbtn_import.Size = new System.Drawing.Size(80, 27);
            this.tlsbtn_import.Text = "导入订单";
            this.tlsbtn_import.Click += new System.EventHandler(this.tlsbtn_import_Click);
            // 
            // tlsbtn_packState
            // 
            this.tlsbtn_packState.Image = global::Selnovia.Forms.Properties.Resources.edit_02;
            this.tlsbtn_packState.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_packState.ImageTransparentColor = System.Drawing.Color.Black;
            this.tlsbtn_packState.Name = "tlsbtn_packState";
            this.tlsbtn_packState.Size = new System.Drawing.Size(90, 27);
            this.tlsbtn_packState.Text = "更新打包状态";
            this.tlsbtn_packState.Click += new System.EventHandler(this.tlsbtn_packState_Click);
            // 
            // tlsbtn_printGoods
            // 
            this.tlsbtn_printGoods.Name = "tlsbtn_printGoods";
            this.tlsbtn_printGoods.Size = new System.Drawing.Size(90, 27);
            this.tlsbtn_printGoods.Text = "打印商品标签";
            this.tlsbtn_printGoods.Click += new System.EventHandler(this.tlsbtn_printGoods_Click);
            // 
            // tlsbtn_delete
            // 
            this.tlsbtn_delete.Name = "tlsbtn_delete";
            this.tlsbtn_delete.Size = new System.Drawing.Size(40, 27);
            this.tlsbtn_delete.Text = "删除";
            this.tlsbtn_delete.Click += new System.EventHandler(this.tlsbtn_delete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // tlsbtn_close
            // 
            this.tlsbtn_close.Name = "tlsbtn_close";
            this.tlsbtn_close.Size = new System.Drawing.Size(40, 27);
            this.tlsbtn_close.Text = "关闭";
            this.tlsbtn_close.Click += new System.EventHandler(this.tlsbtn_close_Click);
            // 
            // panel_search
            // 
            this.panel_search.Controls.Add(this.label1);
            this.panel_search.Controls.Add(this.txt_keyWord);
            this.panel_search.Controls.Add(this.label2);
            this.panel_search.Controls.Add(this.comb_packStateType);
            this.panel_search.Controls.Add(this.btn_search);
            this.panel_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_search.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_search.Location = new System.Drawing.Point(0, 30);
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new System.Drawing.Size(900, 40);
            this.panel_search.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.Text = "关键字:";
            // 
            // txt_keyWord
            // 
            this.txt_keyWord.Location = new System.Drawing.Point(68, 10);
            this.txt_keyWord.Name = "txt_keyWord";
            this.txt_keyWord.Size = new System.Drawing.Size(140, 21);
            this.txt_keyWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_keyWord_KeyPress);
            this.txt_keyWord.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(220, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.Text = "打包状态:";
            // 
            // comb_packStateType
            // 
            this.comb_packStateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_packStateType.Location = new System.Drawing.Point(281, 10);
            this.comb_packStateType.Name = "comb_packStateType";
            this.comb_packStateType.Size = new System.Drawing.Size(100, 20);
            this.comb_packStateType.TabIndex = 1;
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(415, 8);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(74, 25);
            this.btn_search.TabIndex = 2;
            this.btn_search.Text = "查询";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // dg_list
            // 
            this.dg_list.AllowUserToAddRows = false;
            this.dg_list.AllowUserToDeleteRows = false;
            this.dg_list.BackgroundColor = System.Drawing.Color.White;
            this.dg_list.ColumnHeadersHeight = 25;
            this.dg_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_list.groupby_colarr = null;
            this.dg_list.IsSetZeroBackColor = false;
            this.dg_list.Location = new System.Drawing.Point(0, 70);
            this.dg_list.Name = "dg_list";
            this.dg_list.ReadOnly = false;
            this.dg_list.RepalceZeroStr = null;
            this.dg_list.RowTemplate.Height = 23;
            this.dg_list.Size = new System.Drawing.Size(900, 300);
            this.dg_list.TabIndex = 2;
            this.dg_list.SelectionChanged += new System.EventHandler(this.dg_list_SelectionChanged);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 400);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(900, 3);
            // 
            // dg_detail
            // 
            this.dg_detail.AllowUserToAddRows = false;
            this.dg_detail.AllowUserToDeleteRows = false;
            this.dg_detail.BackgroundColor = System.Drawing.Color.White;
            this.dg_detail.ColumnHeadersHeight = 25;
            this.dg_detail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dg_detail.groupby_colarr = null;
            this.dg_detail.IsSetZeroBackColor = false;
            this.dg_detail.Location = new System.Drawing.Point(0, 403);
            this.dg_detail.Name = "dg_detail";
            this.dg_detail.ReadOnly = false;
            this.dg_detail.RepalceZeroStr = null;
            this.dg_detail.RowTemplate.Height = 23;
            this.dg_detail.Size = new System.Drawing.Size(900, 197);
            this.dg_detail.TabIndex = 4;
            // 
            // tool_pager
            // 
            this.tool_pager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(238)))), ((int)(((byte)(224)))));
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
            this.tool_pager.Location = new System.Drawing.Point(0, 370);
            this.tool_pager.Name = "tool_pager";
            this.tool_pager.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tool_pager.Size = new System.Drawing.Size(900, 30);
            this.tool_pager.TabIndex = 3;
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
            this.tslab_page.Name = "tslab_page";
            this.tslab_page.Size = new System.Drawing.Size(20, 27);
            this.tslab_page.Text = "/1";
            // 
            // tstxt_page
            // 
            this.tstxt_page.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tstxt_page.Name = "tstxt_page";
            this.tstxt_page.Size = new System.Drawing.Size(25, 30);
            this.tstxt_page.Text = "1";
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
            // 
            // combo_pageSize
            // 
            this.combo_pageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_pageSize.Name = "combo_pageSize";
            this.combo_pageSize.Size = new System.Drawing.Size(75, 30);
            // 
            // tslab_recordCount
            // 
            this.tslab_recordCount.Name = "tslab_recordCount";
            this.tslab_recordCount.Size = new System.Drawing.Size(54, 27);
            this.tslab_recordCount.Text = "记录数:0";
            // 
            // frmPurchaseOrder_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.dg_list);
            this.Controls.Add(this.tool_pager);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.dg_detail);
            this.Controls.Add(this.panel_search);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmPurchaseOrder_list";
            this.Text = "订单列表";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel_search.ResumeLayout(false);
            this.panel_search.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_detail)).EndInit();
            this.tool_pager.ResumeLayout(false);
            this.tool_pager.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tlsbtn_import;
        private System.Windows.Forms.ToolStripButton tlsbtn_packState;
        private System.Windows.Forms.ToolStripButton tlsbtn_printGoods;
        private System.Windows.Forms.ToolStripButton tlsbtn_delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tlsbtn_close;
        private System.Windows.Forms.Panel panel_search;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_keyWord;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comb_packStateType;
        private System.Windows.Forms.Button btn_search;
        private Selnovia.Forms.cmn_controls.mygridview dg_list;
        private System.Windows.Forms.ToolStrip tool_pager;
        private System.Windows.Forms.Splitter splitter1;
        private Selnovia.Forms.cmn_controls.mygridview dg_detail;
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
    }
}
