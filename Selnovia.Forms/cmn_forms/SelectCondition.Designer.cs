namespace Selnovia.Forms.cmn_forms
{
    partial class SelectCondition
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源,为 true;否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectCondition));
            this.pnl_result = new System.Windows.Forms.Panel();
            this.btn_up = new System.Windows.Forms.Button();
            this.btn_down = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv_condition = new System.Windows.Forms.DataGridView();
            this.btn_Search = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_reset = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_delete = new System.Windows.Forms.Button();
            this.btn_searchAll = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_condition)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_result
            // 
            this.pnl_result.AutoScroll = true;
            this.pnl_result.BackColor = System.Drawing.Color.White;
            this.pnl_result.Location = new System.Drawing.Point(6, 20);
            this.pnl_result.Name = "pnl_result";
            this.pnl_result.Size = new System.Drawing.Size(527, 59);
            this.pnl_result.TabIndex = 0;
            // 
            // btn_up
            // 
            this.btn_up.Location = new System.Drawing.Point(451, 44);
            this.btn_up.Name = "btn_up";
            this.btn_up.Size = new System.Drawing.Size(20, 23);
            this.btn_up.TabIndex = 1;
            this.btn_up.Text = "↑";
            this.btn_up.UseVisualStyleBackColor = true;
            this.btn_up.Click += new System.EventHandler(this.btn_up_Click);
            // 
            // btn_down
            // 
            this.btn_down.Location = new System.Drawing.Point(451, 101);
            this.btn_down.Name = "btn_down";
            this.btn_down.Size = new System.Drawing.Size(20, 23);
            this.btn_down.TabIndex = 1;
            this.btn_down.Text = "↓";
            this.btn_down.UseVisualStyleBackColor = true;
            this.btn_down.Click += new System.EventHandler(this.btn_down_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgv_condition);
            this.groupBox1.Controls.Add(this.btn_up);
            this.groupBox1.Controls.Add(this.btn_down);
            this.groupBox1.Location = new System.Drawing.Point(12, 102);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(474, 160);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件编辑";
            // 
            // dgv_condition
            // 
            this.dgv_condition.AllowDrop = true;
            this.dgv_condition.AllowUserToAddRows = false;
            this.dgv_condition.AllowUserToDeleteRows = false;
            this.dgv_condition.BackgroundColor = System.Drawing.Color.White;
            this.dgv_condition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv_condition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_condition.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv_condition.Location = new System.Drawing.Point(6, 20);
            this.dgv_condition.Name = "dgv_condition";
            this.dgv_condition.RowTemplate.Height = 23;
            this.dgv_condition.Size = new System.Drawing.Size(441, 134);
            this.dgv_condition.TabIndex = 0;
            this.dgv_condition.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_condition_CellValueChanged);
            this.dgv_condition.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_condition_RowPostPaint);
            this.dgv_condition.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgv_condition_RowsAdded);
            this.dgv_condition.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_condition_DataError);
            this.dgv_condition.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_condition_CellEnter);
            // 
            // btn_Search
            // 
            this.btn_Search.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_Search.Location = new System.Drawing.Point(491, 115);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(68, 23);
            this.btn_Search.TabIndex = 5;
            this.btn_Search.Text = "查询";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(491, 174);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(68, 23);
            this.btn_add.TabIndex = 6;
            this.btn_add.Text = "新增";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_reset
            // 
            this.btn_reset.Location = new System.Drawing.Point(491, 232);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(68, 23);
            this.btn_reset.TabIndex = 7;
            this.btn_reset.Text = "重置";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.pnl_result);
            this.groupBox2.Location = new System.Drawing.Point(12, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(539, 90);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询条件预览";
            // 
            // btn_delete
            // 
            this.btn_delete.Location = new System.Drawing.Point(491, 203);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(68, 23);
            this.btn_delete.TabIndex = 6;
            this.btn_delete.Text = "删除";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // btn_searchAll
            // 
            this.btn_searchAll.Location = new System.Drawing.Point(491, 144);
            this.btn_searchAll.Name = "btn_searchAll";
            this.btn_searchAll.Size = new System.Drawing.Size(68, 23);
            this.btn_searchAll.TabIndex = 5;
            this.btn_searchAll.Text = "查询全部";
            this.btn_searchAll.UseVisualStyleBackColor = true;
            this.btn_searchAll.Click += new System.EventHandler(this.btn_searchAll_Click);
            // 
            // SelectCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(563, 271);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_reset);
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.btn_searchAll);
            this.Controls.Add(this.btn_Search);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectCondition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通用查询";
            this.Load += new System.EventHandler(this.SelectCondition_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_condition)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_result;
        private System.Windows.Forms.Button btn_up;
        private System.Windows.Forms.Button btn_down;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgv_condition;
        private System.Windows.Forms.Button btn_Search;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btn_reset;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.Button btn_searchAll;
    }
}
