using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selnovia.Forms.mg_system.systemOption
{
    partial class systemOption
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
            this.label1 = new System.Windows.Forms.Label();
            this.rdbtnMessage = new System.Windows.Forms.RadioButton();
            this.rdbtnMessageHtml = new System.Windows.Forms.RadioButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtn_update = new System.Windows.Forms.ToolStripButton();
            this.label2 = new System.Windows.Forms.Label();
            this.grbSetting = new System.Windows.Forms.GroupBox();
            this.grbGlobal = new System.Windows.Forms.GroupBox();
            this.txt_UserStartPw = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.grbSetting.SuspendLayout();
            this.grbGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "消息框：";
            // 
            // rdbtnMessage
            // 
            this.rdbtnMessage.AutoSize = true;
            this.rdbtnMessage.Checked = true;
            this.rdbtnMessage.Location = new System.Drawing.Point(71, 31);
            this.rdbtnMessage.Name = "rdbtnMessage";
            this.rdbtnMessage.Size = new System.Drawing.Size(59, 16);
            this.rdbtnMessage.TabIndex = 5;
            this.rdbtnMessage.TabStop = true;
            this.rdbtnMessage.Text = "弹出框";
            this.rdbtnMessage.UseVisualStyleBackColor = true;
            // 
            // rdbtnMessageHtml
            // 
            this.rdbtnMessageHtml.AutoSize = true;
            this.rdbtnMessageHtml.Location = new System.Drawing.Point(138, 31);
            this.rdbtnMessageHtml.Name = "rdbtnMessageHtml";
            this.rdbtnMessageHtml.Size = new System.Drawing.Size(59, 16);
            this.rdbtnMessageHtml.TabIndex = 6;
            this.rdbtnMessageHtml.Text = "左下角";
            this.rdbtnMessageHtml.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_update});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(634, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtn_update
            // 
            this.tsbtn_update.Image = global::Selnovia.Forms.Properties.Resources.save_01;
            this.tsbtn_update.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_update.Name = "tsbtn_update";
            this.tsbtn_update.Size = new System.Drawing.Size(49, 22);
            this.tsbtn_update.Text = "保存";
            this.tsbtn_update.Click += new System.EventHandler(this.tsbtn_update_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "初始密码：";
            // 
            // grbSetting
            // 
            this.grbSetting.Controls.Add(this.label1);
            this.grbSetting.Controls.Add(this.rdbtnMessage);
            this.grbSetting.Controls.Add(this.rdbtnMessageHtml);
            this.grbSetting.Location = new System.Drawing.Point(25, 220);
            this.grbSetting.Name = "grbSetting";
            this.grbSetting.Size = new System.Drawing.Size(312, 166);
            this.grbSetting.TabIndex = 12;
            this.grbSetting.TabStop = false;
            this.grbSetting.Text = "本地设置";
            // 
            // grbGlobal
            // 
            this.grbGlobal.Controls.Add(this.txt_UserStartPw);
            this.grbGlobal.Controls.Add(this.label2);
            this.grbGlobal.Location = new System.Drawing.Point(25, 39);
            this.grbGlobal.Name = "grbGlobal";
            this.grbGlobal.Size = new System.Drawing.Size(312, 166);
            this.grbGlobal.TabIndex = 13;
            this.grbGlobal.TabStop = false;
            this.grbGlobal.Text = "全局设置";
            // 
            // txt_UserStartPw
            // 
            this.txt_UserStartPw.Location = new System.Drawing.Point(81, 21);
            this.txt_UserStartPw.Name = "txt_UserStartPw";
            this.txt_UserStartPw.Size = new System.Drawing.Size(100, 21);
            this.txt_UserStartPw.TabIndex = 10;
            // 
            // systemOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(634, 431);
            this.Controls.Add(this.grbGlobal);
            this.Controls.Add(this.grbSetting);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "systemOption";
            this.Text = "选项";
            this.Load += new System.EventHandler(this.systemOption_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.grbSetting.ResumeLayout(false);
            this.grbSetting.PerformLayout();
            this.grbGlobal.ResumeLayout(false);
            this.grbGlobal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label label1;
        private RadioButton rdbtnMessage;
        private RadioButton rdbtnMessageHtml;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtn_update;
        private Label label2;
        private GroupBox grbSetting;
        private GroupBox grbGlobal;
        private TextBox txt_UserStartPw;
    }
}
