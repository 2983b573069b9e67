namespace Selnovia.Forms.mg_packing
{
    partial class frmScanBoxPacking_list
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tlsbtn_close = new System.Windows.Forms.ToolStripButton();
            this.panel_search = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txts_boxNo = new System.Windows.Forms.TextBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.dg_list = new System.Windows.Forms.DataGridView();
            this.dg_product = new System.Windows.Forms.DataGridView();
            this.tool_pager = new System.Windows.Forms.ToolStrip();
            this.tsbtn_last = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_next = new System.Windows.Forms.ToolStripButton();
            this.tslab_page = new System.Windows.Forms.ToolStripLabel();
            this.tstxt_page = new System.Windows.Forms.ToolStripTextBox();
            this.tsbtn_pre = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_first = new System.Windows.Forms.ToolStripButton();
            this.combo_pageSize = new System.Windows.Forms.ToolStripComboBox();
            this.tslab_recordCount = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_product)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.panel_search.SuspendLayout();
            this.tool_pager.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsbtn_close});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(900, 30);
            this.toolStrip.TabIndex = 0;
            // 
            // tlsbtn_close
            // 
            this.tlsbtn_close.Name = "tlsbtn_close";
            this.tlsbtn_close.Text = "关闭";
            this.tlsbtn_close.Click += new System.EventHandler(this.tlsbtn_close_Click);
            // 
            // panel_search
            // 
            this.panel_search.Controls.Add(this.label1);
            this.panel_search.Controls.Add(this.txts_boxNo);
            this.panel_search.Controls.Add(this.btn_search);
            this.panel_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new System.Drawing.Size(900, 36);
            this.panel_search.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Text = "箱号:";
            // 
            // txts_boxNo
            // 
            this.txts_boxNo.Location = new System.Drawing.Point(70, 7);
            this.txts_boxNo.Name = "txts_boxNo";
            this.txts_boxNo.Size = new System.Drawing.Size(120, 21);
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(208, 5);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(70, 25);
            this.btn_search.Text = "查询";
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // dg_list
            // 
            this.dg_list.AllowUserToAddRows = false;
            this.dg_list.AllowUserToDeleteRows = false;
            this.dg_list.BackgroundColor = System.Drawing.Color.White;
            this.dg_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_list.Name = "dg_list";
            this.dg_list.ReadOnly = true;
            this.dg_list.SelectionChanged += new System.EventHandler(this.dg_list_SelectionChanged);
            // 
            // dg_product
            // 
            this.dg_product.AllowUserToAddRows = false;
            this.dg_product.AllowUserToDeleteRows = false;
            this.dg_product.BackgroundColor = System.Drawing.Color.White;
            this.dg_product.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dg_product.Name = "dg_product";
            this.dg_product.ReadOnly = true;
            this.dg_product.RowHeadersVisible = false;
            this.dg_product.Size = new System.Drawing.Size(680, 200);
            // 
            // tool_pager
            // 
            this.tool_pager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(238)))), ((int)(((byte)(224)))));
            this.tool_pager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tool_pager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_last,
            this.tsbtn_next,
            this.tslab_page,
            this.tstxt_page,
            this.tsbtn_pre,
            this.tsbtn_first,
            this.combo_pageSize,
            this.tslab_recordCount});
            this.tool_pager.Name = "tool_pager";
            this.tool_pager.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tool_pager.Size = new System.Drawing.Size(680, 30);
            // 
            // tsbtn_last
            // 
            this.tsbtn_last.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_last.Name = "tsbtn_last";
            this.tsbtn_last.Text = "最后一页";
            // 
            // tsbtn_next
            // 
            this.tsbtn_next.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_next.Name = "tsbtn_next";
            this.tsbtn_next.Text = "下一页";
            // 
            // tslab_page
            // 
            this.tslab_page.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslab_page.Name = "tslab_page";
            this.tslab_page.Text = "/1";
            // 
            // tstxt_page
            // 
            this.tstxt_page.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tstxt_page.Name = "tstxt_page";
            this.tstxt_page.Text = "1";
            this.tstxt_page.Size = new System.Drawing.Size(30, 30);
            // 
            // tsbtn_pre
            // 
            this.tsbtn_pre.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_pre.Name = "tsbtn_pre";
            this.tsbtn_pre.Text = "上一页";
            // 
            // tsbtn_first
            // 
            this.tsbtn_first.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_first.Name = "tsbtn_first";
            this.tsbtn_first.Text = "第一页";
            // 
            // combo_pageSize
            // 
            this.combo_pageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_pageSize.Size = new System.Drawing.Size(75, 30);
            this.combo_pageSize.Name = "combo_pageSize";
            // 
            // tslab_recordCount
            // 
            this.tslab_recordCount.Name = "tslab_recordCount";
            this.tslab_recordCount.Text = "共0条";
            // 
            // frmScanBoxPacking_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.dg_list);
            this.Controls.Add(this.tool_pager);
            this.Controls.Add(this.dg_product);
            this.Controls.Add(this.panel_search);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmScanBoxPacking_list";
            this.Text = "产品装箱";
            this.Load += new System.EventHandler(this.frmScanBoxPacking_list_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_product)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel_search.ResumeLayout(false);
            this.panel_search.PerformLayout();
            this.tool_pager.ResumeLayout(false);
            this.tool_pager.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tlsbtn_close;
        private System.Windows.Forms.Panel panel_search;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txts_boxNo;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.DataGridView dg_list;
        private System.Windows.Forms.DataGridView dg_product;
        private System.Windows.Forms.ToolStrip tool_pager;
        private System.Windows.Forms.ToolStripButton tsbtn_last;
        private System.Windows.Forms.ToolStripButton tsbtn_next;
        private System.Windows.Forms.ToolStripLabel tslab_page;
        private System.Windows.Forms.ToolStripTextBox tstxt_page;
        private System.Windows.Forms.ToolStripButton tsbtn_pre;
        private System.Windows.Forms.ToolStripButton tsbtn_first;
        private System.Windows.Forms.ToolStripComboBox combo_pageSize;
        private System.Windows.Forms.ToolStripLabel tslab_recordCount;
    }
}
