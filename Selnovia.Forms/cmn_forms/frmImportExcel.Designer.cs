namespace Selnovia.Forms.cmn_forms
{
    partial class frmImportExcel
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

        private void InitializeComponent()
        {
            this.lab_title = new System.Windows.Forms.Label();
            this.panel_importType = new System.Windows.Forms.Panel();
            this.lab_importDetail = new System.Windows.Forms.Label();
            this.lab_goods = new System.Windows.Forms.Label();
            this.btn_ImportData = new System.Windows.Forms.Button();
            this.txt_LinkNo = new System.Windows.Forms.TextBox();
            this.lab_ImportLink = new System.Windows.Forms.Label();
            this.txt_ImportDataType = new System.Windows.Forms.TextBox();
            this.picBox_goods = new System.Windows.Forms.PictureBox();
            this.panel_link = new System.Windows.Forms.Panel();
            this.panel_importType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_goods)).BeginInit();
            this.panel_link.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_title.ForeColor = System.Drawing.Color.Maroon;
            this.lab_title.Location = new System.Drawing.Point(12, 12);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(74, 21);
            this.lab_title.TabIndex = 14;
            this.lab_title.Text = "数据导入";
            // 
            // panel_importType
            // 
            this.panel_importType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_importType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_importType.Controls.Add(this.lab_importDetail);
            this.panel_importType.Controls.Add(this.lab_goods);
            this.panel_importType.Location = new System.Drawing.Point(7, 46);
            this.panel_importType.Name = "panel_importType";
            this.panel_importType.Size = new System.Drawing.Size(195, 251);
            this.panel_importType.TabIndex = 15;
            // 
            // lab_importDetail
            // 
            this.lab_importDetail.BackColor = System.Drawing.Color.LightSeaGreen;
            this.lab_importDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_importDetail.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_importDetail.ForeColor = System.Drawing.Color.White;
            this.lab_importDetail.Image = global::Selnovia.Forms.Properties.Resources.pixelicious_033;
            this.lab_importDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lab_importDetail.Location = new System.Drawing.Point(2, 40);
            this.lab_importDetail.Name = "lab_importDetail";
            this.lab_importDetail.Size = new System.Drawing.Size(186, 33);
            this.lab_importDetail.TabIndex = 0;
            this.lab_importDetail.Text = "导入入库明细";
            this.lab_importDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_goods
            // 
            this.lab_goods.BackColor = System.Drawing.Color.LightSalmon;
            this.lab_goods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_goods.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_goods.ForeColor = System.Drawing.Color.White;
            this.lab_goods.Image = global::Selnovia.Forms.Properties.Resources.pixelicious_013;
            this.lab_goods.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lab_goods.Location = new System.Drawing.Point(2, 5);
            this.lab_goods.Name = "lab_goods";
            this.lab_goods.Size = new System.Drawing.Size(186, 33);
            this.lab_goods.TabIndex = 0;
            this.lab_goods.Text = "导入货品信息";
            this.lab_goods.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_ImportData
            // 
            this.btn_ImportData.Location = new System.Drawing.Point(218, 48);
            this.btn_ImportData.Name = "btn_ImportData";
            this.btn_ImportData.Size = new System.Drawing.Size(81, 26);
            this.btn_ImportData.TabIndex = 17;
            this.btn_ImportData.Text = "导入数据";
            this.btn_ImportData.UseVisualStyleBackColor = true;
            this.btn_ImportData.Click += new System.EventHandler(this.btn_ImportData_Click);
            // 
            // txt_LinkNo
            // 
            this.txt_LinkNo.Location = new System.Drawing.Point(120, 6);
            this.txt_LinkNo.Name = "txt_LinkNo";
            this.txt_LinkNo.Size = new System.Drawing.Size(190, 21);
            this.txt_LinkNo.TabIndex = 18;
            // 
            // lab_ImportLink
            // 
            this.lab_ImportLink.AutoSize = true;
            this.lab_ImportLink.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lab_ImportLink.Location = new System.Drawing.Point(5, 10);
            this.lab_ImportLink.Name = "lab_ImportLink";
            this.lab_ImportLink.Size = new System.Drawing.Size(107, 12);
            this.lab_ImportLink.TabIndex = 19;
            this.lab_ImportLink.Text = "导入关联入库单号:";
            // 
            // txt_ImportDataType
            // 
            this.txt_ImportDataType.Location = new System.Drawing.Point(209, 12);
            this.txt_ImportDataType.Name = "txt_ImportDataType";
            this.txt_ImportDataType.Size = new System.Drawing.Size(137, 21);
            this.txt_ImportDataType.TabIndex = 20;
            this.txt_ImportDataType.Text = "lab_goods";
            this.txt_ImportDataType.Visible = false;
            // 
            // picBox_goods
            // 
            this.picBox_goods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picBox_goods.ErrorImage = null;
            this.picBox_goods.InitialImage = null;
            this.picBox_goods.Location = new System.Drawing.Point(218, 78);
            this.picBox_goods.Name = "picBox_goods";
            this.picBox_goods.Size = new System.Drawing.Size(698, 268);
            this.picBox_goods.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBox_goods.TabIndex = 16;
            this.picBox_goods.TabStop = false;
            // 
            // panel_link
            // 
            this.panel_link.Controls.Add(this.txt_LinkNo);
            this.panel_link.Controls.Add(this.lab_ImportLink);
            this.panel_link.Location = new System.Drawing.Point(317, 47);
            this.panel_link.Name = "panel_link";
            this.panel_link.Size = new System.Drawing.Size(315, 28);
            this.panel_link.TabIndex = 21;
            this.panel_link.Visible = false;
            // 
            // frmImportExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(887, 419);
            this.Controls.Add(this.panel_link);
            this.Controls.Add(this.txt_ImportDataType);
            this.Controls.Add(this.btn_ImportData);
            this.Controls.Add(this.picBox_goods);
            this.Controls.Add(this.panel_importType);
            this.Controls.Add(this.lab_title);
            this.Name = "frmImportExcel";
            this.Text = "数据导入...";
            this.Load += new System.EventHandler(this.frmImportExcel_Load);
            this.panel_importType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBox_goods)).EndInit();
            this.panel_link.ResumeLayout(false);
            this.panel_link.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lab_title;
        private System.Windows.Forms.Panel panel_importType;
        private System.Windows.Forms.PictureBox picBox_goods;
        private System.Windows.Forms.Button btn_ImportData;
        private System.Windows.Forms.Label lab_goods;
        private System.Windows.Forms.Label lab_importDetail;
        private System.Windows.Forms.TextBox txt_LinkNo;
        private System.Windows.Forms.Label lab_ImportLink;
        private System.Windows.Forms.TextBox txt_ImportDataType;
        private System.Windows.Forms.Panel panel_link;
    }
}
