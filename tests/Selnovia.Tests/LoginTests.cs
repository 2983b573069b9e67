/*
 * Drives the login path through the real forms and checks the process-wide Global state it leaves
 * behind. The first test logs in as admin through FormsTestHelper.Login and checks the user, the
 * server, the function rights, the left menu and the status bar. The second saves the logged-in
 * Global values and blanks them. It then opens a fresh frmMain with an owned frmlogin and feeds it
 * a wrong password and then a blank name. Its finally block puts the saved values back so later
 * tests still see a logged-in session.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selnovia.Common;
using Selnovia.Forms;
using Selnovia.Model;
using Selnovia.Model.common;
using Xunit;
using static Selnovia.Common.CommonValue;

namespace Selnovia.Tests
{
    /// <summary>
    /// 登录:frmMain 打开 frmlogin,用户、连接和权限由登录设置
    /// </summary>
    public class LoginTests
    {
        [Fact]
        public void Login_as_admin_sets_the_user_the_server_and_the_rights_and_builds_the_menu()
        {
            frmMain main = FormsTestHelper.Login();

            Assert.True(main.IsLogin);
            Assert.Same(main, Global.frmMain);
            Assert.Equal("admin", Global.userName);
            Assert.Equal("admin", Global.OperaUser);
            Assert.Equal(Global.objModelUser.id, Global.userId);
            Assert.Equal("127.0.0.1", Global.SqlConnect.serverName);
            // HasFunRight throws ApplicationException for a missing right, so these bare calls
            // pass only if admin holds both rights.
            CommonFun.HasFunRight("GoodsInfor");
            CommonFun.HasFunRight("ProductPacking_ScanIn");
            Assert.Throws<ApplicationException>(() => CommonFun.HasFunRight("NoSuchRight"));

            TreeView tv_leftMenu = FormsTestHelper.Get<TreeView>(main, "tv_leftMenu");
            Assert.Contains("基础数据", FormsTestHelper.Run(() => tv_leftMenu.Nodes[0].Text));
            Assert.Contains("当前用户: admin", FormsTestHelper.Get<ToolStripStatusLabel>(main, "toolStrip_currentuser").Text);
        }

        [Fact]
        public void A_wrong_password_or_an_empty_name_is_refused_and_the_dialog_stays()
        {
            // Logging in first makes the values saved below a logged-in state, which the finally
            // block restores.
            FormsTestHelper.Login();
            string str_userName = Global.userName;
            m_user obj_user = Global.objModelUser;
            IList<string> ilst_funCode = Global.ilstFunCode;
            frmMain main = null;
            frmlogin login = null;
            try
            {
                Global.userName = null;
                Global.objModelUser = null;
                // An empty right list lets the closing CheckFunRight assertion show that neither
                // failed attempt granted any right.
                Global.ilstFunCode = new List<string>();
                FormsTestHelper.Run(() =>
                {
                    main = new frmMain();
                    login = new frmlogin { Owner = main };
                    login.Show();
                });
                // An OK answer is queued before each click for the message box it raises; Messages
                // then holds exactly the one text shown.
                FormsTestHelper.Answer(DialogResult.OK);
                FormsTestHelper.Get<TextBox>(login, "txt_userName").Text = "admin";
                FormsTestHelper.Get<TextBox>(login, "txt_pw").Text = "wrong";
                FormsTestHelper.Invoke(login, "btn_login_Click");
                Assert.Equal(new[] { "用户名或密码错误!" }, FormsTestHelper.Messages);

                FormsTestHelper.Answer(DialogResult.OK);
                // A name of one space gets the missing-name message rather than the wrong-password
                // one, even though txt_pw still holds a password.
                FormsTestHelper.Get<TextBox>(login, "txt_userName").Text = " ";
                FormsTestHelper.Invoke(login, "btn_login_Click");
                Assert.Equal(new[] { "请输入用户名!" }, FormsTestHelper.Messages);

                // After both refusals the dialog is still shown and no user, model or right has
                // been set.
                Assert.True(login.Visible);
                Assert.False(main.IsLogin);
                Assert.Null(Global.userName);
                Assert.Null(Global.objModelUser);
                Assert.False(CommonFun.CheckFunRight("GoodsInfor"));
            }
            finally
            {
                FormsTestHelper.Answer(DialogResult.OK);
                FormsTestHelper.Run(() =>
                {
                    login?.Dispose();
                    main?.Dispose();
                });
                // Putting the saved Globals back keeps the shared login usable for the tests that
                // run afterwards.
                Global.userName = str_userName;
                Global.objModelUser = obj_user;
                Global.ilstFunCode = ilst_funCode;
            }
        }
    }
}
