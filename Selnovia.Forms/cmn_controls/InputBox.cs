/*
 * Modal dialog that asks for text, optionally masked or multi-line, prefilled with a default
 * value. It returns the trimmed text in str_Data with DialogResult.OK, or an empty string with
 * Cancel.
 */
using System;
using System.Windows.Forms;

namespace Selnovia.Forms.cmn_controls
{
    /// <summary>
    /// 输入框:确定后 str_Data 为输入的内容,取消时为空字符串
    /// </summary>
    public partial class InputBox : Form
    {
        public string str_Data = "";

        /// <summary>
        /// </summary>
        /// <param name="str_prompt">提示</param>
        /// <param name="str_title">标题</param>
        /// <param name="str_default">默认值</param>
        /// <param name="isPassword">密码输入</param>
        /// <param name="isMultiline">多行输入</param>
        /// <param name="isTopMost">置顶</param>
        public InputBox(string str_prompt, string str_title, string str_default, bool isPassword, bool isMultiline, bool isTopMost)
        {
            InitializeComponent();
            lab_prompt.Text = str_prompt;
            Text = str_title;
            txt_input.Text = str_default;
            txt_input.UseSystemPasswordChar = isPassword;
            if (isMultiline)
            {
                txt_input.Multiline = true;
                txt_input.Height = 60;
                // The box grows from 21 to 60 pixels high and the form by 40, so the
                // bottom-anchored buttons move down below it.
                Height += 40;
            }
            TopMost = isTopMost;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Trimming turns an all-blank entry into "", the same value Cancel gives, so only
            // DialogResult tells the two apart.
            str_Data = txt_input.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            str_Data = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
