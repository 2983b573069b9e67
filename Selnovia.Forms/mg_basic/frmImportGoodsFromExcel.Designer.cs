namespace Selnovia.Forms.mg_basic
{
    partial class frmImportGoodsFromExcel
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

        private void InitializeComponent()
        {
            this.btn_Close = new System.Windows.Forms.Button();
            this.txt_OrderFile = new System.Windows.Forms.TextBox();
            this.btn_SelectFile = new System.Windows.Forms.Button();
            this.btn_ImportGoods = new System.Windows.Forms.Button();
            this.txt_customer = new System.Windows.Forms.TextBox();
            this.btn_selectCustomer = new System.Windows.Forms.Button();
            this.btn_selectGoodsType = new System.Windows.Forms.Button();
            this.txt_goodsType = new System.Windows.Forms.TextBox();
            this.combo_importType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(121)))), ((int)(((byte)(66)))));
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.Location = new System.Drawing.Point(234, 151);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(194, 41);
            this.btn_Close.TabIndex = 67;
            this.btn_Close.TabStop = false;
            this.btn_Close.Text = "取消";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // txt_OrderFile
            // 
            this.txt_OrderFile.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_OrderFile.Location = new System.Drawing.Point(20, 58);
            this.txt_OrderFile.Name = "txt_OrderFile";
            this.txt_OrderFile.ReadOnly = true;
            this.txt_OrderFile.Size = new System.Drawing.Size(407, 23);
            this.txt_OrderFile.TabIndex = 66;
            // 
            // btn_SelectFile
            // 
            this.btn_SelectFile.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_SelectFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SelectFile.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_SelectFile.ForeColor = System.Drawing.Color.White;
            this.btn_SelectFile.Location = new System.Drawing.Point(20, 23);
            this.btn_SelectFile.Name = "btn_SelectFile";
            this.btn_SelectFile.Size = new System.Drawing.Size(88, 30);
            this.btn_SelectFile.TabIndex = 65;
            this.btn_SelectFile.TabStop = false;
            this.btn_SelectFile.Text = "选择商品...";
            this.btn_SelectFile.UseVisualStyleBackColor = false;
            this.btn_SelectFile.Click += new System.EventHandler(this.btn_SelectFile_Click);
            // 
            // btn_ImportGoods
            // 
            this.btn_ImportGoods.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btn_ImportGoods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ImportGoods.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ImportGoods.ForeColor = System.Drawing.Color.White;
            this.btn_ImportGoods.Location = new System.Drawing.Point(20, 151);
            this.btn_ImportGoods.Name = "btn_ImportGoods";
            this.btn_ImportGoods.Size = new System.Drawing.Size(194, 41);
            this.btn_ImportGoods.TabIndex = 64;
            this.btn_ImportGoods.TabStop = false;
            this.btn_ImportGoods.Text = "导入商品";
            this.btn_ImportGoods.UseVisualStyleBackColor = false;
            this.btn_ImportGoods.Click += new System.EventHandler(this.btn_ImportGoods_Click);
            // 
            // txt_customer
            // 
            this.txt_customer.BackColor = System.Drawing.SystemColors.Window;
            this.txt_customer.Enabled = false;
            this.txt_customer.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_customer.Location = new System.Drawing.Point(20, 96);
            this.txt_customer.Name = "txt_customer";
            this.txt_customer.Size = new System.Drawing.Size(137, 29);
            this.txt_customer.TabIndex = 200;
            // 
            // btn_selectCustomer
            // 
            this.btn_selectCustomer.Location = new System.Drawing.Point(161, 96);
            this.btn_selectCustomer.Name = "btn_selectCustomer";
            this.btn_selectCustomer.Size = new System.Drawing.Size(61, 29);
            this.btn_selectCustomer.TabIndex = 199;
            this.btn_selectCustomer.TabStop = false;
            this.btn_selectCustomer.Text = "选择客户";
            this.btn_selectCustomer.UseVisualStyleBackColor = true;
            this.btn_selectCustomer.Click += new System.EventHandler(this.btn_selectCustomer_Click);
            // 
            // btn_selectGoodsType
            // 
            this.btn_selectGoodsType.Location = new System.Drawing.Point(367, 96);
            this.btn_selectGoodsType.Name = "btn_selectGoodsType";
            this.btn_selectGoodsType.Size = new System.Drawing.Size(61, 29);
            this.btn_selectGoodsType.TabIndex = 197;
            this.btn_selectGoodsType.TabStop = false;
            this.btn_selectGoodsType.Text = "商品类别";
            this.btn_selectGoodsType.UseVisualStyleBackColor = true;
            this.btn_selectGoodsType.Click += new System.EventHandler(this.btn_selectGoodsType_Click);
            // 
            // txt_goodsType
            // 
            this.txt_goodsType.BackColor = System.Drawing.SystemColors.Window;
            this.txt_goodsType.Enabled = false;
            this.txt_goodsType.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_goodsType.Location = new System.Drawing.Point(226, 96);
            this.txt_goodsType.Name = "txt_goodsType";
            this.txt_goodsType.Size = new System.Drawing.Size(137, 29);
            this.txt_goodsType.TabIndex = 198;
            // 
            // combo_importType
            // 
            this.combo_importType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_importType.FormattingEnabled = true;
            this.combo_importType.Location = new System.Drawing.Point(211, 24);
            this.combo_importType.Name = "combo_importType";
            this.combo_importType.Size = new System.Drawing.Size(215, 28);
            this.combo_importType.TabIndex = 201;
            this.combo_importType.Visible = false;
            // 
            // frmImportGoodsFromExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 212);
            this.Controls.Add(this.combo_importType);
            this.Controls.Add(this.txt_customer);
            this.Controls.Add(this.btn_selectCustomer);
            this.Controls.Add(this.btn_selectGoodsType);
            this.Controls.Add(this.txt_goodsType);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.txt_OrderFile);
            this.Controls.Add(this.btn_SelectFile);
            this.Controls.Add(this.btn_ImportGoods);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(466, 250);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(466, 250);
            this.Name = "frmImportGoodsFromExcel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入商品信息";
            this.Load += new System.EventHandler(this.frmImportGoodsFromExcel_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmImportGoodsFromExcel_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.TextBox txt_OrderFile;
        private System.Windows.Forms.Button btn_SelectFile;
        private System.Windows.Forms.Button btn_ImportGoods;
        private System.Windows.Forms.TextBox txt_customer;
        private System.Windows.Forms.Button btn_selectCustomer;
        private System.Windows.Forms.Button btn_selectGoodsType;
        private System.Windows.Forms.TextBox txt_goodsType;
        private System.Windows.Forms.ComboBox combo_importType;
    }
}
