namespace Selnovia.Forms
{
    partial class frm_ServerLink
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
            this.label1 = new System.Windows.Forms.Label();
            this.txt_server = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_uid = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_pw = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.combo_database = new System.Windows.Forms.ComboBox();
            this.btn_loadDB = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.Text = "服务器:";
            // 
            // txt_server
            // 
            this.txt_server.Location = new System.Drawing.Point(90, 28);
            this.txt_server.Name = "txt_server";
            this.txt_server.Size = new System.Drawing.Size(200, 21);
            this.txt_server.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.Text = "用户名:";
            // 
            // txt_uid
            // 
            this.txt_uid.Location = new System.Drawing.Point(90, 62);
            this.txt_uid.Name = "txt_uid";
            this.txt_uid.Size = new System.Drawing.Size(200, 21);
            this.txt_uid.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(42, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.Text = "密码:";
            // 
            // txt_pw
            // 
            this.txt_pw.Location = new System.Drawing.Point(90, 96);
            this.txt_pw.Name = "txt_pw";
            this.txt_pw.PasswordChar = '*';
            this.txt_pw.Size = new System.Drawing.Size(200, 21);
            this.txt_pw.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.Text = "数据库:";
            // 
            // combo_database
            // 
            this.combo_database.Location = new System.Drawing.Point(90, 130);
            this.combo_database.Name = "combo_database";
            this.combo_database.Size = new System.Drawing.Size(200, 20);
            this.combo_database.TabIndex = 3;
            // 
            // btn_loadDB
            // 
            this.btn_loadDB.Location = new System.Drawing.Point(300, 128);
            this.btn_loadDB.Name = "btn_loadDB";
            this.btn_loadDB.Size = new System.Drawing.Size(90, 24);
            this.btn_loadDB.TabIndex = 4;
            this.btn_loadDB.Text = "获取数据库";
            this.btn_loadDB.UseVisualStyleBackColor = true;
            this.btn_loadDB.Click += new System.EventHandler(this.btn_loadDB_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Save.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Save.ForeColor = System.Drawing.Color.White;
            this.btn_Save.Location = new System.Drawing.Point(90, 172);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(95, 34);
            this.btn_Save.TabIndex = 5;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.Location = new System.Drawing.Point(195, 172);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(95, 34);
            this.btn_Close.TabIndex = 6;
            this.btn_Close.Text = "关闭";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // frm_ServerLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_server);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_uid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_pw);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.combo_database);
            this.Controls.Add(this.btn_loadDB);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Close);
            this.Name = "frm_ServerLink";
            this.Text = "连接服务器";
            this.Load += new System.EventHandler(this.frm_ServerLink_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_server;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_uid;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_pw;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox combo_database;
        private System.Windows.Forms.Button btn_loadDB;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Close;
    }
}
