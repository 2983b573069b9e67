namespace Selnovia.Forms.mg_basic
{
    partial class frmDictionary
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
            this.tls_refresh = new System.Windows.Forms.ToolStripButton();
            this.tv_dictionary = new System.Windows.Forms.TreeView();
            this.panel_edit = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_utypeName = new System.Windows.Forms.Label();
            this.lab_isSystemSet = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_uname = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_orderBy = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_remark = new System.Windows.Forms.TextBox();
            this.toolStrip.SuspendLayout();
            this.panel_edit.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tls_addNew,
            this.tls_save,
            this.tls_delete,
            this.tls_refresh});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(800, 25);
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
            // tls_refresh
            // 
            this.tls_refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tls_refresh.Name = "tls_refresh";
            this.tls_refresh.Size = new System.Drawing.Size(36, 22);
            this.tls_refresh.Text = "刷新";
            this.tls_refresh.Click += new System.EventHandler(this.tls_refresh_Click);
            // 
            // tv_dictionary
            // 
            this.tv_dictionary.Dock = System.Windows.Forms.DockStyle.Left;
            this.tv_dictionary.HideSelection = false;
            this.tv_dictionary.Location = new System.Drawing.Point(0, 25);
            this.tv_dictionary.Name = "tv_dictionary";
            this.tv_dictionary.Size = new System.Drawing.Size(260, 475);
            this.tv_dictionary.TabIndex = 1;
            this.tv_dictionary.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_dictionary_AfterSelect);
            // 
            // panel_edit
            // 
            this.panel_edit.Controls.Add(this.label1);
            this.panel_edit.Controls.Add(this.lab_utypeName);
            this.panel_edit.Controls.Add(this.lab_isSystemSet);
            this.panel_edit.Controls.Add(this.label2);
            this.panel_edit.Controls.Add(this.txt_uname);
            this.panel_edit.Controls.Add(this.label3);
            this.panel_edit.Controls.Add(this.txt_orderBy);
            this.panel_edit.Controls.Add(this.label4);
            this.panel_edit.Controls.Add(this.txt_remark);
            this.panel_edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_edit.Location = new System.Drawing.Point(260, 25);
            this.panel_edit.Name = "panel_edit";
            this.panel_edit.Size = new System.Drawing.Size(540, 475);
            this.panel_edit.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.Text = "类型:";
            // 
            // lab_utypeName
            // 
            this.lab_utypeName.AutoSize = true;
            this.lab_utypeName.ForeColor = System.Drawing.Color.Blue;
            this.lab_utypeName.Location = new System.Drawing.Point(82, 24);
            this.lab_utypeName.Name = "lab_utypeName";
            this.lab_utypeName.Size = new System.Drawing.Size(0, 12);
            // 
            // lab_isSystemSet
            // 
            this.lab_isSystemSet.AutoSize = true;
            this.lab_isSystemSet.ForeColor = System.Drawing.Color.Red;
            this.lab_isSystemSet.Location = new System.Drawing.Point(82, 144);
            this.lab_isSystemSet.Name = "lab_isSystemSet";
            this.lab_isSystemSet.Size = new System.Drawing.Size(0, 12);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.Text = "名称:";
            // 
            // txt_uname
            // 
            this.txt_uname.Location = new System.Drawing.Point(82, 50);
            this.txt_uname.Name = "txt_uname";
            this.txt_uname.Size = new System.Drawing.Size(220, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.Text = "排序:";
            // 
            // txt_orderBy
            // 
            this.txt_orderBy.Location = new System.Drawing.Point(82, 80);
            this.txt_orderBy.Name = "txt_orderBy";
            this.txt_orderBy.Size = new System.Drawing.Size(80, 21);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.Text = "备注:";
            // 
            // txt_remark
            // 
            this.txt_remark.Location = new System.Drawing.Point(82, 110);
            this.txt_remark.Name = "txt_remark";
            this.txt_remark.Size = new System.Drawing.Size(300, 21);
            // 
            // frmDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.panel_edit);
            this.Controls.Add(this.tv_dictionary);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmDictionary";
            this.Text = "数据字典";
            this.Load += new System.EventHandler(this.frmDictionary_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel_edit.ResumeLayout(false);
            this.panel_edit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tls_addNew;
        private System.Windows.Forms.ToolStripButton tls_save;
        private System.Windows.Forms.ToolStripButton tls_delete;
        private System.Windows.Forms.ToolStripButton tls_refresh;
        private System.Windows.Forms.TreeView tv_dictionary;
        private System.Windows.Forms.Panel panel_edit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lab_utypeName;
        private System.Windows.Forms.Label lab_isSystemSet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_uname;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_orderBy;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_remark;
    }
}
