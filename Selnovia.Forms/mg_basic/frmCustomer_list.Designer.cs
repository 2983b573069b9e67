namespace Selnovia.Forms.mg_basic
{
    partial class frmCustomer_list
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
            this.tls_save = new System.Windows.Forms.ToolStripButton();
            this.tls_delete = new System.Windows.Forms.ToolStripButton();
            this.panel_edit = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_ucode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_uname = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comb_state = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comb_customerType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comb_customerArea = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_contact = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_tel = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_fax = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_email = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_address = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_remark = new System.Windows.Forms.TextBox();
            this.lab_createInfor = new System.Windows.Forms.Label();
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
            this.panel_edit.SuspendLayout();
            this.panel_search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_list)).BeginInit();
            this.tool_pager.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tls_addNew,
            this.tls_save,
            this.tls_delete});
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
            // tls_save
            // 
            this.tls_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tls_save.Name = "tls_save";
            this.tls_save.Size = new System.Drawing.Size(36, 22);
            this.tls_save.Text = "保存";
            this.tls_save.Click += new System.EventHandler(this.tls_save_Click);
            // 
            // tls_delete
            // 
            this.tls_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tls_delete.Name = "tls_delete";
            this.tls_delete.Size = new System.Drawing.Size(36, 22);
            this.tls_delete.Text = "删除";
            this.tls_delete.Click += new System.EventHandler(this.tls_delete_Click);
            // 
            // panel_edit
            // 
            this.panel_edit.Controls.Add(this.label2);
            this.panel_edit.Controls.Add(this.txt_ucode);
            this.panel_edit.Controls.Add(this.label3);
            this.panel_edit.Controls.Add(this.txt_uname);
            this.panel_edit.Controls.Add(this.label4);
            this.panel_edit.Controls.Add(this.comb_state);
            this.panel_edit.Controls.Add(this.label5);
            this.panel_edit.Controls.Add(this.comb_customerType);
            this.panel_edit.Controls.Add(this.label6);
            this.panel_edit.Controls.Add(this.comb_customerArea);
            this.panel_edit.Controls.Add(this.label7);
            this.panel_edit.Controls.Add(this.txt_contact);
            this.panel_edit.Controls.Add(this.label8);
            this.panel_edit.Controls.Add(this.txt_tel);
            this.panel_edit.Controls.Add(this.label9);
            this.panel_edit.Controls.Add(this.txt_fax);
            this.panel_edit.Controls.Add(this.label10);
            this.panel_edit.Controls.Add(this.txt_email);
            this.panel_edit.Controls.Add(this.label11);
            this.panel_edit.Controls.Add(this.txt_address);
            this.panel_edit.Controls.Add(this.label12);
            this.panel_edit.Controls.Add(this.txt_remark);
            this.panel_edit.Controls.Add(this.lab_createInfor);
            this.panel_edit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_edit.Location = new System.Drawing.Point(0, 25);
            this.panel_edit.Name = "panel_edit";
            this.panel_edit.Size = new System.Drawing.Size(900, 118);
            this.panel_edit.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.Text = "客户编码:";
            // 
            // txt_ucode
            // 
            this.txt_ucode.Location = new System.Drawing.Point(72, 8);
            this.txt_ucode.Name = "txt_ucode";
            this.txt_ucode.Size = new System.Drawing.Size(150, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(240, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.Text = "客户名称:";
            // 
            // txt_uname
            // 
            this.txt_uname.Location = new System.Drawing.Point(302, 8);
            this.txt_uname.Name = "txt_uname";
            this.txt_uname.Size = new System.Drawing.Size(150, 21);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(470, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.Text = "状态:";
            // 
            // comb_state
            // 
            this.comb_state.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_state.Location = new System.Drawing.Point(532, 8);
            this.comb_state.Name = "comb_state";
            this.comb_state.Size = new System.Drawing.Size(150, 21);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.Text = "客户类型:";
            // 
            // comb_customerType
            // 
            this.comb_customerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_customerType.Location = new System.Drawing.Point(72, 35);
            this.comb_customerType.Name = "comb_customerType";
            this.comb_customerType.Size = new System.Drawing.Size(150, 21);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(240, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.Text = "客户区域:";
            // 
            // comb_customerArea
            // 
            this.comb_customerArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_customerArea.Location = new System.Drawing.Point(302, 35);
            this.comb_customerArea.Name = "comb_customerArea";
            this.comb_customerArea.Size = new System.Drawing.Size(150, 21);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(470, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.Text = "联系人:";
            // 
            // txt_contact
            // 
            this.txt_contact.Location = new System.Drawing.Point(532, 35);
            this.txt_contact.Name = "txt_contact";
            this.txt_contact.Size = new System.Drawing.Size(150, 21);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.Text = "电话:";
            // 
            // txt_tel
            // 
            this.txt_tel.Location = new System.Drawing.Point(72, 62);
            this.txt_tel.Name = "txt_tel";
            this.txt_tel.Size = new System.Drawing.Size(150, 21);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(240, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.Text = "传真:";
            // 
            // txt_fax
            // 
            this.txt_fax.Location = new System.Drawing.Point(302, 62);
            this.txt_fax.Name = "txt_fax";
            this.txt_fax.Size = new System.Drawing.Size(150, 21);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(470, 66);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.Text = "邮箱:";
            // 
            // txt_email
            // 
            this.txt_email.Location = new System.Drawing.Point(532, 62);
            this.txt_email.Name = "txt_email";
            this.txt_email.Size = new System.Drawing.Size(150, 21);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 93);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.Text = "地址:";
            // 
            // txt_address
            // 
            this.txt_address.Location = new System.Drawing.Point(72, 89);
            this.txt_address.Name = "txt_address";
            this.txt_address.Size = new System.Drawing.Size(380, 21);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(470, 93);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.Text = "备注:";
            // 
            // txt_remark
            // 
            this.txt_remark.Location = new System.Drawing.Point(532, 89);
            this.txt_remark.Name = "txt_remark";
            this.txt_remark.Size = new System.Drawing.Size(150, 21);
            // 
            // lab_createInfor
            // 
            this.lab_createInfor.AutoSize = true;
            this.lab_createInfor.ForeColor = System.Drawing.Color.Gray;
            this.lab_createInfor.Location = new System.Drawing.Point(700, 12);
            this.lab_createInfor.Name = "lab_createInfor";
            this.lab_createInfor.Size = new System.Drawing.Size(71, 12);
            this.lab_createInfor.Text = "正在创建...";
            // 
            // panel_search
            // 
            this.panel_search.Controls.Add(this.label1);
            this.panel_search.Controls.Add(this.txt_keyWord);
            this.panel_search.Controls.Add(this.btn_search);
            this.panel_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_search.Location = new System.Drawing.Point(0, 143);
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new System.Drawing.Size(900, 36);
            this.panel_search.TabIndex = 2;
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
            this.txt_keyWord.Location = new System.Drawing.Point(72, 8);
            this.txt_keyWord.Name = "txt_keyWord";
            this.txt_keyWord.Size = new System.Drawing.Size(220, 21);
            this.txt_keyWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_keyWord_KeyPress);
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(302, 6);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(75, 25);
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
            this.dg_list.Location = new System.Drawing.Point(0, 179);
            this.dg_list.MultiSelect = false;
            this.dg_list.Name = "dg_list";
            this.dg_list.ReadOnly = true;
            this.dg_list.RowTemplate.Height = 23;
            this.dg_list.Size = new System.Drawing.Size(900, 291);
            this.dg_list.TabIndex = 3;
            this.dg_list.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_list_CellClick);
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
            this.tool_pager.TabIndex = 4;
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
            // frmCustomer_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dg_list);
            this.Controls.Add(this.tool_pager);
            this.Controls.Add(this.panel_search);
            this.Controls.Add(this.panel_edit);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmCustomer_list";
            this.Text = "客户信息";
            this.Load += new System.EventHandler(this.frmCustomer_list_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel_edit.ResumeLayout(false);
            this.panel_edit.PerformLayout();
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
        private System.Windows.Forms.ToolStripButton tls_save;
        private System.Windows.Forms.ToolStripButton tls_delete;
        private System.Windows.Forms.Panel panel_edit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_ucode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_uname;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comb_state;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comb_customerType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comb_customerArea;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_contact;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_tel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_fax;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_email;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_address;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_remark;
        private System.Windows.Forms.Label lab_createInfor;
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
