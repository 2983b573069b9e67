/*
 * Checks the typed user name and password against the user list, then fills the shared Global
 * state with the user, the database connection and the user's function codes, and tells the owning
 * frmMain that login succeeded. A blank name, an unknown name or wrong password, or a disabled
 * user each stop with a warning before Global is touched. Cancel ends the whole process at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Selnovia.BLL;
using Selnovia.Common;
using Selnovia.Model;
using Selnovia.Model.common;
using static Selnovia.Common.CommonValue;

namespace Selnovia.Forms
{
    /// <summary>
    /// 用户登录:frmMain 在 Load 时以 Owner = frmMain 打开。
    /// 登录成功设置 Global 的用户、连接和权限,并置 frmMain.IsLogin;取消则退出程序。
    /// </summary>
    public partial class frmlogin : Form
    {
        public frmlogin()
        {
            InitializeComponent();
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the name is trimmed; the password is compared exactly as typed, so leading
                // or trailing spaces count.
                string str_uname = txt_userName.Text.Trim();
                if (str_uname == "")
                {
                    MessageBox.Show("请输入用户名!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txt_userName.Focus();
                    return;
                }
                IList<m_condition> ilst_condition = new List<m_condition>();
                ilst_condition.Add(new m_condition("uname", str_uname));
                // If several users share the name, only the first one returned is checked.
                IList<m_user> ilst_user = new bll_user().GetList(ilst_condition, "");
                // The password is compared as stored.
                if (ilst_user.Count == 0 || ilst_user[0].pw != txt_pw.Text)
                {
                    MessageBox.Show("用户名或密码错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txt_pw.Focus();
                    txt_pw.SelectAll();
                    return;
                }
                m_user obj_user = ilst_user[0];
                if (!obj_user.isStart)
                {
                    MessageBox.Show("该用户已停用,不能登录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // These assignments run only after all three checks have passed.
                Global.userName = obj_user.uname;
                Global.OperaUser = obj_user.uname;
                Global.userId = obj_user.id;
                Global.objModelUser = obj_user;
                Common_Fun.setGlobalSqlConnect();

                // The rights of the user's group (dictionaryId): the functions with ucheck = 1.
                IList<m_condition> ilst_funCondition = new List<m_condition>();
                ilst_funCondition.Add(new m_condition("ucheck", "1"));
                DataTable dt_fun = new bll_sysfun().GetUserGroupFunTable(ilst_funCondition, "", obj_user.dictionaryId);
                IList<string> ilst_funCode = new List<string>();
                // A null table leaves the user with an empty function list instead of failing the
                // login.
                if (dt_fun != null)
                {
                    foreach (DataRow dr in dt_fun.Rows)
                    {
                        ilst_funCode.Add(DBConvert.ToString(dr["funCode"]));
                    }
                }
                // For example, rows with funCode "A" and "B" give ilstFunCode {"A", "B"}.
                Global.ilstFunCode = ilst_funCode;

                ((frmMain)Owner).IsLogin = true;
                // Setting OK before Close makes ShowDialog return OK to the caller.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Errors from the lookup, the connection setup or the rights load all land here,
                // and the dialog stays open for another try.
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // frmMain would ask "确定退出系统?" on Application.Exit; cancelling the login ends at once.
            Environment.Exit(0);
        }
    }
}
