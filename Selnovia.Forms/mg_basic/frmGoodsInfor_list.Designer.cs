namespace Selnovia.Forms.mg_basic
{
    partial class frmGoodsInfor_list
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
            this.tls_addNew = new System.Windows.Forms.ToolStripButton();
            this.tls_edit = new System.Windows.Forms.ToolStripButton();
            this.tls_import = new System.Windows.Forms.ToolStripButton();
            this.panel_search = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_keyWord = new System.Windows.Forms.TextBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.dg_list = new System.Windows.Forms.DataGridView();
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
            this.toolStrip.SuspendLayout();
            this.panel_search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).BeginInit();
            this.tool_pager.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tls_addNew,
            this.tls_edit,
            this.tls_import});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(900, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // tls_addNew
            // 
            this.tls_addNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tls_addNew.Name = "tls_addNew";
            this.tls_addNew.Size = new System.Drawing.Size(36, 22);
            this.tls_addNew.Text = "新增";
            this.tls_addNew.Click += new System.EventHandler(this.tls_addNew_Click);
            // 
            // tls_edit
            // 
            this.tls_edit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tls_edit.Name = "tls_edit";
            this.tls_edit.Size = new System.Drawing.Size(60, 22);
            this.tls_edit.Text = "修改/删除";
            this.tls_edit.Click += new System.EventHandler(this.tls_edit_Click);
            // 
            // tls_import
            // 
            this.tls_import.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tls_import.Name = "tls_import";
            this.tls_import.Size = new System.Drawing.Size(60, 22);
            this.tls_import.Text = "Excel导入";
            this.tls_import.Click += new System.EventHandler(this.tls_import_Click);
            // 
            // panel_search
            // 
            this.panel_search.Controls.Add(this.label1);
            this.panel_search.Controls.Add(this.txt_keyWord);
            this.panel_search.Controls.Add(this.btn_search);
            this.panel_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_search.Location = new System.Drawing.Point(0, 25);
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new System.Drawing.Size(900, 36);
            this.panel_search.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.Text = "关键字:";
            // 
            // txt_keyWord
            // 
            this.txt_keyWord.Location = new System.Drawing.Point(66, 8);
            this.txt_keyWord.Name = "txt_keyWord";
            this.txt_keyWord.Size = new System.Drawing.Size(220, 21);
            this.txt_keyWord.TabIndex = 0;
            this.txt_keyWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_keyWord_KeyPress);
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(296, 6);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(75, 25);
            this.btn_search.TabIndex = 1;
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
            this.dg_list.Location = new System.Drawing.Point(0, 61);
            this.dg_list.MultiSelect = false;
            this.dg_list.Name = "dg_list";
            this.dg_list.ReadOnly = true;
            this.dg_list.RowTemplate.Height = 23;
            this.dg_list.Size = new System.Drawing.Size(900, 409);
            this.dg_list.TabIndex = 2;
            this.dg_list.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_list_CellDoubleClick);
            // 
            // tool_pager
            // 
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
            this.tool_pager.Location = new System.Drawing.Point(0, 470);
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
            // frmGoodsInfor_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dg_list);
            this.Controls.Add(this.tool_pager);
            this.Controls.Add(this.panel_search);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmGoodsInfor_list";
            this.Text = "商品信息";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel_search.ResumeLayout(false);
            this.panel_search.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).EndInit();
            this.tool_pager.ResumeLayout(false);
            this.tool_pager.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tls_addNew;
        private System.Windows.Forms.ToolStripButton tls_edit;
        private System.Windows.Forms.ToolStripButton tls_import;
        private System.Windows.Forms.Panel panel_search;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_keyWord;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.DataGridView dg_list;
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
    }
}
