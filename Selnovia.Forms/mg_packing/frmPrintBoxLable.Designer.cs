namespace Selnovia.Forms.mg_packing
{
    partial class frmPrintBoxLable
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.btn_del_template = new System.Windows.Forms.Button();
            this.btn_add_template = new System.Windows.Forms.Button();
            this.btn_edit_template = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_copy = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lstTemplate = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.combo_printer = new System.Windows.Forms.ComboBox();
            this.btn_cmdPrint = new System.Windows.Forms.Button();
            this.btn_saveAs_template = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_del_template
            // 
            this.btn_del_template.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_del_template.ForeColor = System.Drawing.Color.Red;
            this.btn_del_template.Location = new System.Drawing.Point(168, 169);
            this.btn_del_template.Name = "btn_del_template";
            this.btn_del_template.Size = new System.Drawing.Size(75, 30);
            this.btn_del_template.TabIndex = 38;
            this.btn_del_template.Text = "删除模板";
            this.btn_del_template.UseVisualStyleBackColor = true;
            this.btn_del_template.Visible = false;
            this.btn_del_template.Click += new System.EventHandler(this.btn_del_template_Click);
            // 
            // btn_add_template
            // 
            this.btn_add_template.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_add_template.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_add_template.Location = new System.Drawing.Point(248, 169);
            this.btn_add_template.Name = "btn_add_template";
            this.btn_add_template.Size = new System.Drawing.Size(75, 30);
            this.btn_add_template.TabIndex = 37;
            this.btn_add_template.Text = "新建模板";
            this.btn_add_template.UseVisualStyleBackColor = true;
            this.btn_add_template.Visible = false;
            this.btn_add_template.Click += new System.EventHandler(this.btn_add_template_Click);
            // 
            // btn_edit_template
            // 
            this.btn_edit_template.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_edit_template.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_edit_template.Location = new System.Drawing.Point(8, 169);
            this.btn_edit_template.Name = "btn_edit_template";
            this.btn_edit_template.Size = new System.Drawing.Size(75, 30);
            this.btn_edit_template.TabIndex = 36;
            this.btn_edit_template.Text = "编辑模板";
            this.btn_edit_template.UseVisualStyleBackColor = true;
            this.btn_edit_template.Visible = false;
            this.btn_edit_template.Click += new System.EventHandler(this.btn_edit_template_Click);
            // 
            // btn_close
            // 
            this.btn_close.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_close.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btn_close.Location = new System.Drawing.Point(337, 160);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(257, 39);
            this.btn_close.TabIndex = 35;
            this.btn_close.Text = "取消";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(337, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 34;
            this.label6.Text = "打印份数";
            // 
            // txt_copy
            // 
            this.txt_copy.Location = new System.Drawing.Point(337, 82);
            this.txt_copy.Name = "txt_copy";
            this.txt_copy.Size = new System.Drawing.Size(257, 21);
            this.txt_copy.TabIndex = 33;
            this.txt_copy.Text = "1";
            this.txt_copy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(8, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 32;
            this.label5.Text = "模板列表";
            // 
            // lstTemplate
            // 
            this.lstTemplate.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstTemplate.FormattingEnabled = true;
            this.lstTemplate.ItemHeight = 25;
            this.lstTemplate.Location = new System.Drawing.Point(8, 40);
            this.lstTemplate.Name = "lstTemplate";
            this.lstTemplate.Size = new System.Drawing.Size(319, 154);
            this.lstTemplate.TabIndex = 31;
            this.lstTemplate.DoubleClick += new System.EventHandler(this.lstTemplate_DoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(337, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 30;
            this.label4.Text = "选择打印机";
            // 
            // combo_printer
            // 
            this.combo_printer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_printer.FormattingEnabled = true;
            this.combo_printer.Location = new System.Drawing.Point(337, 39);
            this.combo_printer.Name = "combo_printer";
            this.combo_printer.Size = new System.Drawing.Size(257, 20);
            this.combo_printer.TabIndex = 29;
            // 
            // btn_cmdPrint
            // 
            this.btn_cmdPrint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_cmdPrint.Location = new System.Drawing.Point(337, 114);
            this.btn_cmdPrint.Name = "btn_cmdPrint";
            this.btn_cmdPrint.Size = new System.Drawing.Size(257, 39);
            this.btn_cmdPrint.TabIndex = 28;
            this.btn_cmdPrint.Text = "打印";
            this.btn_cmdPrint.UseVisualStyleBackColor = true;
            this.btn_cmdPrint.Click += new System.EventHandler(this.btn_cmdPrint_Click);
            // 
            // btn_saveAs_template
            // 
            this.btn_saveAs_template.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_saveAs_template.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_saveAs_template.Location = new System.Drawing.Point(88, 169);
            this.btn_saveAs_template.Name = "btn_saveAs_template";
            this.btn_saveAs_template.Size = new System.Drawing.Size(75, 30);
            this.btn_saveAs_template.TabIndex = 39;
            this.btn_saveAs_template.Text = "另存模板";
            this.btn_saveAs_template.UseVisualStyleBackColor = true;
            this.btn_saveAs_template.Visible = false;
            this.btn_saveAs_template.Click += new System.EventHandler(this.btn_saveAs_template_Click);
            // 
            // frmPrintBoxLable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 220);
            this.Controls.Add(this.btn_saveAs_template);
            this.Controls.Add(this.btn_del_template);
            this.Controls.Add(this.btn_add_template);
            this.Controls.Add(this.btn_edit_template);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_copy);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lstTemplate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.combo_printer);
            this.Controls.Add(this.btn_cmdPrint);
            this.MaximumSize = new System.Drawing.Size(620, 258);
            this.MinimumSize = new System.Drawing.Size(620, 258);
            this.Name = "frmPrintBoxLable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印箱标";
            this.Load += new System.EventHandler(this.frmPrintBoxLable_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_del_template;
        private System.Windows.Forms.Button btn_add_template;
        private System.Windows.Forms.Button btn_edit_template;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_copy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox lstTemplate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox combo_printer;
        private System.Windows.Forms.Button btn_cmdPrint;
        private System.Windows.Forms.Button btn_saveAs_template;
    }
}
