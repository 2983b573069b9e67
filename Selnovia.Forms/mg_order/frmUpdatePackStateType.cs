/*
 * A fixed-size dialog that writes a packing state of 0, 1 or 2 for the order id string in
 * Str_JoinId. Each radio button stores its value in int_packStateType. The confirm button checks
 * both fields, calls bll_purchase_order_head.UpdatePackStateType and closes on success. The caller
 * must set Str_JoinId before the user confirms.
 */
using Selnovia.BLL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selnovia.Forms.mg_order
{
    public class frmUpdatePackStateType : Form
    {
        private IContainer components = null;

        private Button btn_Close;

        private Button btn_UpdateOk;

        private RadioButton rdo_0;

        private RadioButton rdo_1;

        private RadioButton rdo_2;
        /// <summary>
        /// A blank or whitespace-only value shows a message and leaves the dialog open.
        /// </summary>
        public string Str_JoinId = "";
        /// <summary>
        /// This starts at 0 because rdo_0 is checked in InitializeComponent before its
        /// CheckedChanged handler is attached, so the handler never sets this initial value.
        /// </summary>
        private int int_packStateType = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_Close = new Button();
            this.btn_UpdateOk = new Button();
            this.rdo_0 = new RadioButton();
            this.rdo_1 = new RadioButton();
            this.rdo_2 = new RadioButton();
            base.SuspendLayout();
            this.btn_Close.BackColor = Color.FromArgb(238, 121, 66);
            this.btn_Close.FlatStyle = FlatStyle.Flat;
            this.btn_Close.Font = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btn_Close.ForeColor = Color.White;
            this.btn_Close.Location = new Point(181, 111);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(151, 41);
            this.btn_Close.TabIndex = 65;
            this.btn_Close.TabStop = false;
            this.btn_Close.Text = "取消";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(btn_Close_Click);
            this.btn_UpdateOk.BackColor = Color.FromArgb(192, 64, 0);
            this.btn_UpdateOk.FlatStyle = FlatStyle.Flat;
            this.btn_UpdateOk.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btn_UpdateOk.ForeColor = Color.White;
            this.btn_UpdateOk.Location = new Point(18, 111);
            this.btn_UpdateOk.Name = "btn_UpdateOk";
            this.btn_UpdateOk.Size = new Size(151, 41);
            this.btn_UpdateOk.TabIndex = 64;
            this.btn_UpdateOk.TabStop = false;
            this.btn_UpdateOk.Text = "确认更新";
            this.btn_UpdateOk.UseVisualStyleBackColor = false;
            this.btn_UpdateOk.Click += new System.EventHandler(btn_UpdateOk_Click);
            this.rdo_0.AutoSize = true;
            this.rdo_0.Checked = true;
            this.rdo_0.Font = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rdo_0.ForeColor = Color.Red;
            this.rdo_0.Location = new Point(21, 43);
            this.rdo_0.Name = "rdo_0";
            this.rdo_0.Size = new Size(90, 31);
            this.rdo_0.TabIndex = 66;
            this.rdo_0.TabStop = true;
            this.rdo_0.Text = "待装箱";
            this.rdo_0.UseVisualStyleBackColor = true;
            this.rdo_0.CheckedChanged += new System.EventHandler(rdo_0_CheckedChanged);
            this.rdo_1.AutoSize = true;
            this.rdo_1.Font = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rdo_1.ForeColor = Color.FromArgb(255, 128, 0);
            this.rdo_1.Location = new Point(124, 43);
            this.rdo_1.Name = "rdo_1";
            this.rdo_1.Size = new Size(90, 31);
            this.rdo_1.TabIndex = 67;
            this.rdo_1.Text = "装箱中";
            this.rdo_1.UseVisualStyleBackColor = true;
            this.rdo_1.CheckedChanged += new System.EventHandler(rdo_1_CheckedChanged);
            this.rdo_2.AutoSize = true;
            this.rdo_2.Font = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rdo_2.ForeColor = Color.MediumSeaGreen;
            this.rdo_2.Location = new Point(221, 43);
            this.rdo_2.Name = "rdo_2";
            this.rdo_2.Size = new Size(110, 31);
            this.rdo_2.TabIndex = 68;
            this.rdo_2.Text = "装箱完成";
            this.rdo_2.UseVisualStyleBackColor = true;
            this.rdo_2.CheckedChanged += new System.EventHandler(rdo_2_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(344, 172);
            base.Controls.Add(this.rdo_2);
            base.Controls.Add(this.rdo_1);
            base.Controls.Add(this.rdo_0);
            base.Controls.Add(this.btn_Close);
            base.Controls.Add(this.btn_UpdateOk);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(360, 210);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(360, 210);
            base.Name = "frmUpdatePackStateType";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "确认更新打包状态？";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public frmUpdatePackStateType()
        {
            this.InitializeComponent();
        }

        private void btn_UpdateOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // If Str_JoinId is null, Trim throws, and the catch below shows that error.
                if (this.Str_JoinId.Trim() == "")
                {
                    Common_Fun.addMsg("未选中订单信息!", 0);
                }
                else if (new List<int>()
			    {
				    0,
				    1,
				    2
			    }.Contains(this.int_packStateType))
                {
                    bll_purchase_order_head bll_purchase_order_head = new bll_purchase_order_head();
                    bll_purchase_order_head.UpdatePackStateType(this.Str_JoinId, this.int_packStateType);
                    Common_Fun.addMsg("打包状态已更新!", 0);
                    // The dialog closes only after the update call returns without throwing.
                    base.Close();
                }
                else
                {
                    Common_Fun.addMsg("打包状态参数有误!", 0);
                }
            }
            catch (System.Exception e2)
            {
                // Errors use message level 2 instead of 0, and the dialog stays open so the user
                // can retry.
                Common_Fun.addMsg(e2.Message, 2); 
            }
        }

        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            base.Close();
        }

        private void rdo_0_CheckedChanged(object sender, System.EventArgs e)
        {
            this.int_packStateType = 0;
        }

        private void rdo_1_CheckedChanged(object sender, System.EventArgs e)
        {
            this.int_packStateType = 1;
        }

        private void rdo_2_CheckedChanged(object sender, System.EventArgs e)
        {
            this.int_packStateType = 2;
        }
    }
}
