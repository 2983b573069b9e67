namespace Selnovia.Forms.mg_basic
{
    partial class frmProductTD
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductTD));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tlsbtn_addnew = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_copyHead = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_save = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_delete = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_export = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsbtn_goTD = new System.Windows.Forms.ToolStripButton();
            this.tlsbtn_print = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsbtn_close = new System.Windows.Forms.ToolStripButton();
            this.panel_product = new System.Windows.Forms.Panel();
            this.label_today_Count = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txt_SN = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txt_productName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_ClearProduct = new System.Windows.Forms.Button();
            this.lab_product_msg = new System.Windows.Forms.Label();
            this.toolStrip.SuspendLayout();
            this.panel_product.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsbtn_addnew,
            this.tlsbtn_copyHead,
            this.tlsbtn_save,
            this.tlsbtn_delete,
            this.tlsbtn_export,
            this.toolStripSeparator1,
            this.tlsbtn_goTD,
            this.tlsbtn_print,
            this.toolStripSeparator2,
            this.tlsbtn_close});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(888, 37);
            this.toolStrip.TabIndex = 7;
            this.toolStrip.Text = "ToolStrip";
            // 
            // tlsbtn_addnew
            // 
            this.tlsbtn_addnew.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_addnew.Image")));
            this.tlsbtn_addnew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_addnew.ImageTransparentColor = System.Drawing.Color.Black;
            this.tlsbtn_addnew.Name = "tlsbtn_addnew";
            this.tlsbtn_addnew.Size = new System.Drawing.Size(52, 34);
            this.tlsbtn_addnew.Text = "新建";
            this.tlsbtn_addnew.Visible = false;
            // 
            // tlsbtn_copyHead
            // 
            this.tlsbtn_copyHead.Image = global::Selnovia.Forms.Properties.Resources.edit_02;
            this.tlsbtn_copyHead.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_copyHead.ImageTransparentColor = System.Drawing.Color.Black;
            this.tlsbtn_copyHead.Name = "tlsbtn_copyHead";
            this.tlsbtn_copyHead.Size = new System.Drawing.Size(50, 34);
            this.tlsbtn_copyHead.Text = "复制";
            this.tlsbtn_copyHead.Visible = false;
            // 
            // tlsbtn_save
            // 
            this.tlsbtn_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tlsbtn_save.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_save.Image")));
            this.tlsbtn_save.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_save.ImageTransparentColor = System.Drawing.Color.Black;
            this.tlsbtn_save.Name = "tlsbtn_save";
            this.tlsbtn_save.Size = new System.Drawing.Size(76, 34);
            this.tlsbtn_save.Text = "生成保存";
            this.tlsbtn_save.Visible = false;
            // 
            // tlsbtn_delete
            // 
            this.tlsbtn_delete.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_delete.Image")));
            this.tlsbtn_delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbtn_delete.Name = "tlsbtn_delete";
            this.tlsbtn_delete.Size = new System.Drawing.Size(52, 34);
            this.tlsbtn_delete.Text = "删除";
            this.tlsbtn_delete.Visible = false;
            // 
            // tlsbtn_export
            // 
            this.tlsbtn_export.Image = global::Selnovia.Forms.Properties.Resources.Excel;
            this.tlsbtn_export.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_export.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbtn_export.Name = "tlsbtn_export";
            this.tlsbtn_export.Size = new System.Drawing.Size(52, 34);
            this.tlsbtn_export.Text = "导出";
            this.tlsbtn_export.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 37);
            this.toolStripSeparator1.Visible = false;
            // 
            // tlsbtn_goTD
            // 
            this.tlsbtn_goTD.AutoSize = false;
            this.tlsbtn_goTD.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tlsbtn_goTD.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_goTD.Image")));
            this.tlsbtn_goTD.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_goTD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbtn_goTD.Name = "tlsbtn_goTD";
            this.tlsbtn_goTD.Size = new System.Drawing.Size(110, 42);
            this.tlsbtn_goTD.Text = "投单明细";
            this.tlsbtn_goTD.Click += new System.EventHandler(this.tlsbtn_goTD_Click);
            // 
            // tlsbtn_print
            // 
            this.tlsbtn_print.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_print.Image")));
            this.tlsbtn_print.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_print.ImageTransparentColor = System.Drawing.Color.Black;
            this.tlsbtn_print.Name = "tlsbtn_print";
            this.tlsbtn_print.Size = new System.Drawing.Size(100, 34);
            this.tlsbtn_print.Text = "打印产品标签";
            this.tlsbtn_print.ToolTipText = "打印产品标签";
            this.tlsbtn_print.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 37);
            // 
            // tlsbtn_close
            // 
            this.tlsbtn_close.AutoSize = false;
            this.tlsbtn_close.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tlsbtn_close.Image = ((System.Drawing.Image)(resources.GetObject("tlsbtn_close.Image")));
            this.tlsbtn_close.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsbtn_close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbtn_close.Name = "tlsbtn_close";
            this.tlsbtn_close.Size = new System.Drawing.Size(80, 42);
            this.tlsbtn_close.Text = "关闭";
            this.tlsbtn_close.Click += new System.EventHandler(this.tlsbtn_close_Click);
            // 
            // panel_product
            // 
            this.panel_product.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel_product.Controls.Add(this.label_today_Count);
            this.panel_product.Controls.Add(this.label4);
            this.panel_product.Controls.Add(this.panel2);
            this.panel_product.Controls.Add(this.panel3);
            this.panel_product.Controls.Add(this.btn_ClearProduct);
            this.panel_product.Controls.Add(this.lab_product_msg);
            this.panel_product.Location = new System.Drawing.Point(158, 101);
            this.panel_product.Name = "panel_product";
            this.panel_product.Size = new System.Drawing.Size(591, 287);
            this.panel_product.TabIndex = 0;
            // 
            // label_today_Count
            // 
            this.label_today_Count.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_today_Count.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label_today_Count.Location = new System.Drawing.Point(352, 32);
            this.label_today_Count.Name = "label_today_Count";
            this.label_today_Count.Size = new System.Drawing.Size(219, 38);
            this.label_today_Count.TabIndex = 23;
            this.label_today_Count.Text = "今天投单总数 [ 0 ]";
            this.label_today_Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(25, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 53);
            this.label4.TabIndex = 22;
            this.label4.Text = "产品投单";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txt_SN);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(30, 73);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(2);
            this.panel2.Size = new System.Drawing.Size(533, 49);
            this.panel2.TabIndex = 21;
            // 
            // txt_SN
            // 
            this.txt_SN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_SN.Font = new System.Drawing.Font("微软雅黑", 19F);
            this.txt_SN.Location = new System.Drawing.Point(147, 7);
            this.txt_SN.MaxLength = 30;
            this.txt_SN.Name = "txt_SN";
            this.txt_SN.Size = new System.Drawing.Size(379, 34);
            this.txt_SN.TabIndex = 1;
            this.txt_SN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_SN_KeyDown);
            this.txt_SN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_SN_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 21.75F);
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Location = new System.Drawing.Point(6, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 38);
            this.label5.TabIndex = 13;
            this.label5.Text = "产品条码:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.txt_productName);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Location = new System.Drawing.Point(30, 130);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(2);
            this.panel3.Size = new System.Drawing.Size(533, 80);
            this.panel3.TabIndex = 20;
            // 
            // txt_productName
            // 
            this.txt_productName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_productName.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.txt_productName.Location = new System.Drawing.Point(147, 7);
            this.txt_productName.MaxLength = 100;
            this.txt_productName.Multiline = true;
            this.txt_productName.Name = "txt_productName";
            this.txt_productName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_productName.Size = new System.Drawing.Size(379, 66);
            this.txt_productName.TabIndex = 0;
            this.txt_productName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_productName_KeyDown);
            this.txt_productName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_productName_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 21.75F);
            this.label6.ForeColor = System.Drawing.Color.DimGray;
            this.label6.Location = new System.Drawing.Point(6, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 38);
            this.label6.TabIndex = 15;
            this.label6.Text = "产品名称:";
            // 
            // btn_ClearProduct
            // 
            this.btn_ClearProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(121)))), ((int)(((byte)(66)))));
            this.btn_ClearProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ClearProduct.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ClearProduct.ForeColor = System.Drawing.Color.White;
            this.btn_ClearProduct.Location = new System.Drawing.Point(30, 216);
            this.btn_ClearProduct.Name = "btn_ClearProduct";
            this.btn_ClearProduct.Size = new System.Drawing.Size(533, 49);
            this.btn_ClearProduct.TabIndex = 5;
            this.btn_ClearProduct.Text = "取消";
            this.btn_ClearProduct.UseVisualStyleBackColor = false;
            this.btn_ClearProduct.Click += new System.EventHandler(this.btn_ClearProduct_Click);
            // 
            // lab_product_msg
            // 
            this.lab_product_msg.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_product_msg.ForeColor = System.Drawing.Color.Green;
            this.lab_product_msg.Location = new System.Drawing.Point(28, 248);
            this.lab_product_msg.Name = "lab_product_msg";
            this.lab_product_msg.Size = new System.Drawing.Size(143, 38);
            this.lab_product_msg.TabIndex = 18;
            this.lab_product_msg.Text = "就绪";
            this.lab_product_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_product_msg.Visible = false;
            // 
            // frmProductTD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 574);
            this.Controls.Add(this.panel_product);
            this.Controls.Add(this.toolStrip);
            this.MinimumSize = new System.Drawing.Size(904, 612);
            this.Name = "frmProductTD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "产品投单";
            this.Load += new System.EventHandler(this.frmProductTD_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel_product.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tlsbtn_addnew;
        private System.Windows.Forms.ToolStripButton tlsbtn_copyHead;
        private System.Windows.Forms.ToolStripButton tlsbtn_save;
        private System.Windows.Forms.ToolStripButton tlsbtn_delete;
        private System.Windows.Forms.ToolStripButton tlsbtn_export;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tlsbtn_goTD;
        private System.Windows.Forms.ToolStripButton tlsbtn_print;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tlsbtn_close;
        private System.Windows.Forms.Panel panel_product;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txt_SN;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txt_productName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_ClearProduct;
        private System.Windows.Forms.Label lab_product_msg;
        private System.Windows.Forms.Label label_today_Count;
    }
}
