namespace Selnovia.Forms.mg_packing
{
    partial class frmOrderBox_list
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
            this.tlsbtn_newBox = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_closeBox = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsbtn_close = new System.Windows.Forms.ToolStripButton();
            this.panel_right = new System.Windows.Forms.Panel();
            this.dg_detail = new System.Windows.Forms.DataGridView();
            this.panel_scan = new System.Windows.Forms.Panel();
            this.lab_msg = new System.Windows.Forms.Label();
            this.lab_boxQty = new System.Windows.Forms.Label();
            this.txt_qty = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_SN = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lab_boxNo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_orderInfo = new System.Windows.Forms.Label();
            this.txt_orderNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_search = new System.Windows.Forms.Panel();
            this.btn_search = new System.Windows.Forms.Button();
            this.txts_boxNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txts_orderNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dg_list = new System.Windows.Forms.DataGridView();
            this.dg_box = new System.Windows.Forms.DataGridView();
            this.tool_pager = new System.Windows.Forms.ToolStrip();
            this.tsbtn_last = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_next = new System.Windows.Forms.ToolStripButton();
            this.tslab_page = new System.Windows.Forms.ToolStripLabel();
            this.tstxt_page = new System.Windows.Forms.ToolStripTextBox();
            this.tsbtn_pre = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_first = new System.Windows.Forms.ToolStripButton();
            this.combo_pageSize = new System.Windows.Forms.ToolStripComboBox();
            this.tslab_recordCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip.SuspendLayout();
            this.panel_right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_detail)).BeginInit();
            this.panel_scan.SuspendLayout();
            this.panel_search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_box)).BeginInit();
            this.tool_pager.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsbtn_newBox,
            this.tlsbtn_closeBox,
            this.toolStripSeparator1,
            this.tlsbtn_close});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1000, 30);
            this.toolStrip.TabIndex = 0;
            // 
            // tlsbtn_newBox
            // 
            this.tlsbtn_newBox.Name = "tlsbtn_newBox";
            this.tlsbtn_newBox.Size = new System.Drawing.Size(52, 27);
            this.tlsbtn_newBox.Text = "新箱";
            this.tlsbtn_newBox.Click += new System.EventHandler(this.tlsbtn_newBox_Click);
            // 
            // tlsbtn_closeBox
            // 
            this.tlsbtn_closeBox.Name = "tlsbtn_closeBox";
            this.tlsbtn_closeBox.Size = new System.Drawing.Size(76, 27);
            this.tlsbtn_closeBox.Text = "封箱打印";
            this.tlsbtn_closeBox.Click += new System.EventHandler(this.tlsbtn_closeBox_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // tlsbtn_close
            // 
            this.tlsbtn_close.Name = "tlsbtn_close";
            this.tlsbtn_close.Size = new System.Drawing.Size(52, 27);
            this.tlsbtn_close.Text = "关闭";
            this.tlsbtn_close.Click += new System.EventHandler(this.tlsbtn_close_Click);
            // 
            // panel_right
            // 
            this.panel_right.Controls.Add(this.dg_detail);
            this.panel_right.Controls.Add(this.panel_scan);
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_right.Location = new System.Drawing.Point(560, 30);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(400, 570);
            this.panel_right.TabIndex = 1;
            // 
            // dg_detail
            // 
            this.dg_detail.AllowUserToAddRows = false;
            this.dg_detail.AllowUserToDeleteRows = false;
            this.dg_detail.BackgroundColor = System.Drawing.Color.White;
            this.dg_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_detail.Name = "dg_detail";
            this.dg_detail.ReadOnly = true;
            this.dg_detail.RowHeadersVisible = false;
            this.dg_detail.TabIndex = 1;
            // 
            // panel_scan
            // 
            this.panel_scan.BackColor = System.Drawing.Color.White;
            this.panel_scan.Controls.Add(this.lab_msg);
            this.panel_scan.Controls.Add(this.lab_boxQty);
            this.panel_scan.Controls.Add(this.txt_qty);
            this.panel_scan.Controls.Add(this.label4);
            this.panel_scan.Controls.Add(this.txt_SN);
            this.panel_scan.Controls.Add(this.label3);
            this.panel_scan.Controls.Add(this.lab_boxNo);
            this.panel_scan.Controls.Add(this.label2);
            this.panel_scan.Controls.Add(this.lab_orderInfo);
            this.panel_scan.Controls.Add(this.txt_orderNo);
            this.panel_scan.Controls.Add(this.label1);
            this.panel_scan.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_scan.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.panel_scan.Name = "panel_scan";
            this.panel_scan.Size = new System.Drawing.Size(400, 260);
            this.panel_scan.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Text = "订单号:";
            // 
            // txt_orderNo
            // 
            this.txt_orderNo.Location = new System.Drawing.Point(100, 10);
            this.txt_orderNo.MaxLength = 50;
            this.txt_orderNo.Name = "txt_orderNo";
            this.txt_orderNo.Size = new System.Drawing.Size(290, 29);
            this.txt_orderNo.TabIndex = 0;
            this.txt_orderNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_orderNo_KeyPress);
            // 
            // lab_orderInfo
            // 
            this.lab_orderInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lab_orderInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lab_orderInfo.Location = new System.Drawing.Point(100, 44);
            this.lab_orderInfo.Name = "lab_orderInfo";
            this.lab_orderInfo.Size = new System.Drawing.Size(290, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 72);
            this.label2.Name = "label2";
            this.label2.Text = "当前箱号:";
            // 
            // lab_boxNo
            // 
            this.lab_boxNo.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.lab_boxNo.ForeColor = System.Drawing.Color.Blue;
            this.lab_boxNo.Location = new System.Drawing.Point(100, 66);
            this.lab_boxNo.Name = "lab_boxNo";
            this.lab_boxNo.Size = new System.Drawing.Size(160, 32);
            // 
            // lab_boxQty
            // 
            this.lab_boxQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lab_boxQty.Location = new System.Drawing.Point(260, 72);
            this.lab_boxQty.Name = "lab_boxQty";
            this.lab_boxQty.Size = new System.Drawing.Size(130, 24);
            this.lab_boxQty.Text = "箱内: 数量[ 0 ]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 112);
            this.label3.Name = "label3";
            this.label3.Text = "商品条码:";
            // 
            // txt_SN
            // 
            this.txt_SN.Location = new System.Drawing.Point(100, 108);
            this.txt_SN.MaxLength = 100;
            this.txt_SN.Name = "txt_SN";
            this.txt_SN.Size = new System.Drawing.Size(290, 29);
            this.txt_SN.TabIndex = 1;
            this.txt_SN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_SN_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 152);
            this.label4.Name = "label4";
            this.label4.Text = "数量:";
            // 
            // txt_qty
            // 
            this.txt_qty.Location = new System.Drawing.Point(100, 148);
            this.txt_qty.MaxLength = 6;
            this.txt_qty.Name = "txt_qty";
            this.txt_qty.Size = new System.Drawing.Size(80, 29);
            this.txt_qty.TabIndex = 2;
            this.txt_qty.Text = "1";
            // 
            // lab_msg
            // 
            this.lab_msg.ForeColor = System.Drawing.Color.Green;
            this.lab_msg.Location = new System.Drawing.Point(10, 190);
            this.lab_msg.Name = "lab_msg";
            this.lab_msg.Size = new System.Drawing.Size(380, 60);
            this.lab_msg.Text = "就绪";
            // 
            // panel_search
            // 
            this.panel_search.Controls.Add(this.btn_search);
            this.panel_search.Controls.Add(this.txts_boxNo);
            this.panel_search.Controls.Add(this.label6);
            this.panel_search.Controls.Add(this.txts_orderNo);
            this.panel_search.Controls.Add(this.label5);
            this.panel_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new System.Drawing.Size(560, 36);
            this.panel_search.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 11);
            this.label5.Name = "label5";
            this.label5.Text = "订单号:";
            // 
            // txts_orderNo
            // 
            this.txts_orderNo.Location = new System.Drawing.Point(60, 7);
            this.txts_orderNo.Name = "txts_orderNo";
            this.txts_orderNo.Size = new System.Drawing.Size(140, 21);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(210, 11);
            this.label6.Name = "label6";
            this.label6.Text = "箱号:";
            // 
            // txts_boxNo
            // 
            this.txts_boxNo.Location = new System.Drawing.Point(250, 7);
            this.txts_boxNo.Name = "txts_boxNo";
            this.txts_boxNo.Size = new System.Drawing.Size(140, 21);
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(400, 5);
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
            this.dg_list.TabIndex = 3;
            this.dg_list.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_list_CellDoubleClick);
            // 
            // dg_box
            // 
            this.dg_box.AllowUserToAddRows = false;
            this.dg_box.AllowUserToDeleteRows = false;
            this.dg_box.BackgroundColor = System.Drawing.Color.White;
            this.dg_box.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dg_box.Name = "dg_box";
            this.dg_box.ReadOnly = true;
            this.dg_box.RowHeadersVisible = false;
            this.dg_box.Size = new System.Drawing.Size(560, 180);
            this.dg_box.TabIndex = 5;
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
            this.tool_pager.Size = new System.Drawing.Size(560, 30);
            this.tool_pager.TabIndex = 4;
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
            this.tstxt_page.Size = new System.Drawing.Size(30, 30);
            this.tstxt_page.Text = "1";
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
            this.combo_pageSize.Name = "combo_pageSize";
            this.combo_pageSize.Size = new System.Drawing.Size(75, 30);
            // 
            // tslab_recordCount
            // 
            this.tslab_recordCount.Name = "tslab_recordCount";
            this.tslab_recordCount.Text = "共0条";
            // 
            // frmOrderBox_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.dg_list);
            this.Controls.Add(this.panel_search);
            this.Controls.Add(this.tool_pager);
            this.Controls.Add(this.dg_box);
            this.Controls.Add(this.panel_right);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmOrderBox_list";
            this.Text = "扫描装箱";
            this.Load += new System.EventHandler(this.frmOrderBox_list_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel_right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_detail)).EndInit();
            this.panel_scan.ResumeLayout(false);
            this.panel_scan.PerformLayout();
            this.panel_search.ResumeLayout(false);
            this.panel_search.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_box)).EndInit();
            this.tool_pager.ResumeLayout(false);
            this.tool_pager.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tlsbtn_newBox;
        private System.Windows.Forms.ToolStripButton tlsbtn_closeBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tlsbtn_close;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.DataGridView dg_detail;
        private System.Windows.Forms.Panel panel_scan;
        private System.Windows.Forms.Label lab_msg;
        private System.Windows.Forms.Label lab_boxQty;
        private System.Windows.Forms.TextBox txt_qty;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_SN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lab_boxNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_orderInfo;
        private System.Windows.Forms.TextBox txt_orderNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_search;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.TextBox txts_boxNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txts_orderNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dg_list;
        private System.Windows.Forms.DataGridView dg_box;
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
