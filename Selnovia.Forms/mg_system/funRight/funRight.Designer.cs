namespace Selnovia.Forms.mg_system.funRight
{
    partial class funRight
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
            this.tv_fun = new System.Windows.Forms.TreeView();
            this.panel_search = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.combo_userGroup = new System.Windows.Forms.ComboBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.panel_search.SuspendLayout();
            this.SuspendLayout();
            // 
            // tv_fun
            // 
            this.tv_fun.CheckBoxes = true;
            this.tv_fun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_fun.Location = new System.Drawing.Point(0, 40);
            this.tv_fun.Name = "tv_fun";
            this.tv_fun.Size = new System.Drawing.Size(784, 492);
            this.tv_fun.TabIndex = 1;
            this.tv_fun.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tv_fun_AfterCheck);
            // 
            // panel_search
            // 
            this.panel_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_search.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_search.Location = new System.Drawing.Point(0, 0);
            this.panel_search.Controls.Add(this.label1);
            this.panel_search.Controls.Add(this.combo_userGroup);
            this.panel_search.Controls.Add(this.btn_Save);
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new System.Drawing.Size(784, 40);
            this.panel_search.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.Text = "用户组:";
            // 
            // combo_userGroup
            // 
            this.combo_userGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_userGroup.FormattingEnabled = true;
            this.combo_userGroup.Location = new System.Drawing.Point(60, 10);
            this.combo_userGroup.Name = "combo_userGroup";
            this.combo_userGroup.Size = new System.Drawing.Size(160, 20);
            this.combo_userGroup.TabIndex = 1;
            this.combo_userGroup.SelectedIndexChanged += new System.EventHandler(this.combo_userGroup_SelectedIndexChanged);
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Save.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Save.ForeColor = System.Drawing.Color.White;
            this.btn_Save.Location = new System.Drawing.Point(232, 6);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 28);
            this.btn_Save.TabIndex = 2;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // funRight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 532);
            this.Controls.Add(this.tv_fun);
            this.Controls.Add(this.panel_search);
            this.Name = "funRight";
            this.Text = "权限设置";
            this.Load += new System.EventHandler(this.funRight_Load);
            this.panel_search.ResumeLayout(false);
            this.panel_search.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView tv_fun;
        private System.Windows.Forms.Panel panel_search;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox combo_userGroup;
        private System.Windows.Forms.Button btn_Save;
    }
}
