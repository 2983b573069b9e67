/*
 * Changes the logged-in user's password. The old password must equal Global.objModelUser.pw and
 * the two new entries must match; then UpdatePw writes the new value. The in-memory copy is
 * updated afterwards, so a second change in the same session compares against the new password.
 */
using System;
using System.Windows.Forms;

using Selnovia.Common;
using Selnovia.BLL;
using static Selnovia.Common.CommonValue;

namespace Selnovia.Forms.mg_system.user
{
    /// <summary>
    /// 修改当前登录用户的密码
    /// </summary>
    public partial class changePW : Form
    {
        bll_user objBll_user = new bll_user();

        public changePW()
        {
            InitializeComponent();
        }

        #region 保存
        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // The old password is checked against the copy loaded at login; passwords are
                // stored as plain text.
                if (txt_oldPw.Text != Global.objModelUser.pw)
                {
                    Common_Fun.addMsg("原密码不正确!", 1, true);
                    return;
                }
                // This is an exact string comparison, so case and spaces count, and two empty
                // boxes pass.
                if (txt_newPw.Text != txt_newPw2.Text)
                {
                    Common_Fun.addMsg("两次输入的新密码不一致!", 1, true);
                    return;
                }

                objBll_user.UpdatePw(Global.objModelUser.id, txt_newPw.Text);
                // Runs only after UpdatePw returns; if it throws, the cached password and the form
                // stay unchanged.
                Global.objModelUser.pw = txt_newPw.Text;
                Common_Fun.addMsg("密码修改成功!", 0);
                this.Close();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2, true);
            }
        }
        #endregion

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
