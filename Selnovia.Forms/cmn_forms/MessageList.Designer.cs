namespace Selnovia.Forms.cmn_forms
{
    partial class MessageList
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageList));
            this.txt_content = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pb_close = new System.Windows.Forms.PictureBox();
            this.pb_next = new System.Windows.Forms.PictureBox();
            this.pb_pre = new System.Windows.Forms.PictureBox();
            this.pb_clear = new System.Windows.Forms.PictureBox();
            this.lab_page = new System.Windows.Forms.Label();
            this.pictbox = new System.Windows.Forms.PictureBox();
            this.btn_close = new System.Windows.Forms.Button();
            this.time_close = new System.Windows.Forms.Timer(this.components);
            this.tTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_pre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_clear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictbox)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_content
            // 
            this.txt_content.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txt_content.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_content.Location = new System.Drawing.Point(26, 39);
            this.txt_content.Multiline = true;
            this.txt_content.Name = "txt_content";
            this.txt_content.ReadOnly = true;
            this.txt_content.Size = new System.Drawing.Size(431, 65);
            this.txt_content.TabIndex = 3;
            this.txt_content.Click += new System.EventHandler(this.MessageList_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pb_close
            // 
            this.pb_close.BackColor = System.Drawing.Color.Transparent;
            this.pb_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_close.Image = global::Selnovia.Forms.Properties.Resources.Delete;
            this.pb_close.Location = new System.Drawing.Point(463, 30);
            this.pb_close.Name = "pb_close";
            this.pb_close.Size = new System.Drawing.Size(28, 23);
            this.pb_close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_close.TabIndex = 10;
            this.pb_close.TabStop = false;
            this.pb_close.Click += new System.EventHandler(this.pic_ok_Click);
            // 
            // pb_next
            // 
            this.pb_next.BackColor = System.Drawing.Color.Transparent;
            this.pb_next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_next.Image = global::Selnovia.Forms.Properties.Resources.right;
            this.pb_next.Location = new System.Drawing.Point(445, 110);
            this.pb_next.Name = "pb_next";
            this.pb_next.Size = new System.Drawing.Size(30, 23);
            this.pb_next.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_next.TabIndex = 14;
            this.pb_next.TabStop = false;
            this.pb_next.Click += new System.EventHandler(this.pic_next_Click);
            this.pb_next.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_next_MouseDown);
            this.pb_next.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_MouseUp);
            // 
            // pb_pre
            // 
            this.pb_pre.BackColor = System.Drawing.Color.Transparent;
            this.pb_pre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_pre.Image = global::Selnovia.Forms.Properties.Resources.left;
            this.pb_pre.Location = new System.Drawing.Point(366, 110);
            this.pb_pre.Name = "pb_pre";
            this.pb_pre.Size = new System.Drawing.Size(30, 23);
            this.pb_pre.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_pre.TabIndex = 15;
            this.pb_pre.TabStop = false;
            this.pb_pre.Click += new System.EventHandler(this.pic_pre_Click);
            this.pb_pre.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_pre_MouseDown);
            this.pb_pre.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pb_MouseUp);
            // 
            // pb_clear
            // 
            this.pb_clear.BackColor = System.Drawing.Color.Transparent;
            this.pb_clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_clear.Image = global::Selnovia.Forms.Properties.Resources.clear;
            this.pb_clear.Location = new System.Drawing.Point(24, 110);
            this.pb_clear.Name = "pb_clear";
            this.pb_clear.Size = new System.Drawing.Size(29, 23);
            this.pb_clear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_clear.TabIndex = 16;
            this.pb_clear.TabStop = false;
            this.pb_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // lab_page
            // 
            this.lab_page.AutoSize = true;
            this.lab_page.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_page.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.lab_page.Location = new System.Drawing.Point(406, 116);
            this.lab_page.Name = "lab_page";
            this.lab_page.Size = new System.Drawing.Size(40, 12);
            this.lab_page.TabIndex = 1;
            this.lab_page.Text = "[msg]";
            this.lab_page.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictbox
            // 
            this.pictbox.BackColor = System.Drawing.Color.Transparent;
            this.pictbox.Image = ((System.Drawing.Image)(resources.GetObject("pictbox.Image")));
            this.pictbox.Location = new System.Drawing.Point(2, -2);
            this.pictbox.Name = "pictbox";
            this.pictbox.Size = new System.Drawing.Size(513, 196);
            this.pictbox.TabIndex = 18;
            this.pictbox.TabStop = false;
            this.pictbox.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Location = new System.Drawing.Point(219, 154);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(0, 23);
            this.btn_close.TabIndex = 0;
            this.btn_close.Text = "button1";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.pic_ok_Click);
            // 
            // time_close
            // 
            this.time_close.Interval = 3000;
            this.time_close.Tick += new System.EventHandler(this.time_close_Tick);
            // 
            // MessageList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(516, 196);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.lab_page);
            this.Controls.Add(this.pb_clear);
            this.Controls.Add(this.pb_pre);
            this.Controls.Add(this.pb_next);
            this.Controls.Add(this.pb_close);
            this.Controls.Add(this.txt_content);
            this.Controls.Add(this.pictbox);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "消息框";
            this.Load += new System.EventHandler(this.MessageList_Load);
            this.Click += new System.EventHandler(this.MessageList_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_pre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_clear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictbox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txt_content;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pb_close;
        private System.Windows.Forms.PictureBox pb_next;
        private System.Windows.Forms.PictureBox pb_pre;
        private System.Windows.Forms.PictureBox pb_clear;
        private System.Windows.Forms.Label lab_page;
        private System.Windows.Forms.PictureBox pictbox;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Timer time_close;
        private System.Windows.Forms.ToolTip tTip;
    }
}
