namespace Selnovia.Forms
{
    partial class frm_aboutUs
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
            this.lab_name = new System.Windows.Forms.Label();
            this.lab_version = new System.Windows.Forms.Label();
            this.lab_contact = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_name
            // 
            this.lab_name.AutoSize = true;
            this.lab_name.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_name.ForeColor = System.Drawing.Color.Navy;
            this.lab_name.Location = new System.Drawing.Point(30, 24);
            this.lab_name.Name = "lab_name";
            this.lab_name.Size = new System.Drawing.Size(172, 27);
            this.lab_name.Text = "示例条码管理系统";
            // 
            // lab_version
            // 
            this.lab_version.AutoSize = true;
            this.lab_version.Location = new System.Drawing.Point(32, 68);
            this.lab_version.Name = "lab_version";
            this.lab_version.Size = new System.Drawing.Size(215, 12);
            this.lab_version.Text = "版本: Gen 3.0 (UpdateBy 20170722)";
            // 
            // lab_contact
            // 
            this.lab_contact.AutoSize = true;
            this.lab_contact.Location = new System.Drawing.Point(32, 92);
            this.lab_contact.Name = "lab_contact";
            this.lab_contact.Size = new System.Drawing.Size(191, 12);
            this.lab_contact.Text = "联系方式: QQ: 10000001, 10000002";
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.Location = new System.Drawing.Point(230, 124);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(100, 34);
            this.btn_Close.TabIndex = 0;
            this.btn_Close.Text = "确定";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // frm_aboutUs
            // 
            this.AcceptButton = this.btn_Close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 176);
            this.Controls.Add(this.lab_name);
            this.Controls.Add(this.lab_version);
            this.Controls.Add(this.lab_contact);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_aboutUs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于我们";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_name;
        private System.Windows.Forms.Label lab_version;
        private System.Windows.Forms.Label lab_contact;
        private System.Windows.Forms.Button btn_Close;
    }
}
