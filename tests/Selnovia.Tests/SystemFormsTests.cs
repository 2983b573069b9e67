/*
 * Exercises the system-management screens the way a user would: password change, registration,
 * server link, users, selection, function rights, user groups, the error log and data transfer.
 * Forms are opened from the menu, the toolbar or directly. Control text is set and event handlers
 * are run by name through reflection. The effects are then checked in the database, the config XML
 * and the `Global` session values. Each test logs in first and marks its data with `str_tag` so
 * that its `finally` block can find and remove it. Dialog answers are supplied with
 * `FormsTestHelper.Answer` before the handler that raises the dialog runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selnovia.BLL;
using Selnovia.BLL.cmn_fun;
using Selnovia.Common;
using Selnovia.DBUtility;
using Selnovia.Forms;
using Selnovia.Forms.cmn_fun;
using Selnovia.Forms.mg_log;
using Selnovia.Forms.mg_system.dataTransfer;
using Selnovia.Forms.mg_system.user;
using Selnovia.Forms.mg_system.userGroup;
using Selnovia.Model;
using Selnovia.Model.common;
using Xunit;
using static Selnovia.Common.CommonValue;

namespace Selnovia.Tests
{
    /// <summary>
    /// 系统界面:修改密码、注册、用户、权限、用户组、错误日志、数据结转
    /// </summary>
    public class SystemFormsTests
    {
        /// <summary>
        /// A per-instance marker made of "ST" followed by the first 10 hex digits of a new GUID.
        /// xUnit builds a new class instance for each test, so every test gets its own tag. User
        /// names, group names and log text made from it cannot collide with existing rows, and
        /// cleanup can delete exactly the rows a test created.
        /// </summary>
        private readonly string str_tag = "ST" + Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// Wraps one key/value pair as the single filter that the BLL `GetList` calls take, for
        /// example `Cond("uname", str_tag)` to find the test user.
        /// </summary>
        private static List<m_condition> Cond(string str_key, object obj_value)
        {
            return new List<m_condition> { new m_condition(str_key, obj_value) };
        }

        /// <summary>Calls a handler that takes its own event arguments.</summary>
        private static void Call(object form, string str_handler, EventArgs args)
        {
            // The lookup includes non-public instance methods because designer-generated handlers
            // are private. The handler gets a null sender and the given args, for handlers that
            // read their event arguments such as a cell or node click.
            MethodInfo mi = form.GetType().GetMethod(str_handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            FormsTestHelper.Run(() =>
            {
                // Reflection wraps anything the handler throws in `TargetInvocationException`.
                // Rethrowing the inner exception with its captured stack makes a failing test
                // report the handler's own error.
                try { mi.Invoke(form, new object[] { null, args }); }
                catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
            });
        }

        /// <summary>Clicks the left-menu node as a user does and returns the MDI child it opened.</summary>
        private static T OpenFromMenu<T>(frmMain main, string str_node) where T : Form
        {
            TreeView tv = FormsTestHelper.Get<TreeView>(main, "tv_leftMenu");
            // `Find` with `searchAllChildren` true matches the node's Name at any depth. `First`
            // throws if the menu has no such node.
            TreeNode node = FormsTestHelper.Run(() => tv.Nodes.Find(str_node, true).First());
            // A left click with a click count of 1 is sent through the menu's own handler, so the
            // form opens by the same path a user takes.
            Call(main, "tv_leftMenu_NodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            return FormsTestHelper.Run(() => main.MdiChildren.OfType<T>().First());
        }

        private static void Close(Form form)
        {
            FormsTestHelper.Run(() => form.Close());
        }

        private static void SetText(Form form, string str_field, string str_text)
        {
            FormsTestHelper.Run(() => FormsTestHelper.Get<Control>(form, str_field).Text = str_text);
        }

        /// <summary>Logs in on a new frmlogin owned by main; true when the dialog accepted.</summary>
        private static bool LogInAs(frmMain main, string str_name, string str_pw)
        {
            // Queued before the dialog opens, so a refused login's message box gets an OK and the
            // call does not block.
            FormsTestHelper.Answer(DialogResult.OK);
            return FormsTestHelper.Run(() =>
            {
                using (frmlogin login = new frmlogin { Owner = main })
                {
                    login.Show();
                    FormsTestHelper.Get<TextBox>(login, "txt_userName").Text = str_name;
                    FormsTestHelper.Get<TextBox>(login, "txt_pw").Text = str_pw;
                    FormsTestHelper.Invoke(login, "btn_login_Click");
                    // An accepted login hides the dialog, while a refusal leaves it visible.
                    // Disposing the dialog afterwards does not undo a session that was set.
                    return !login.Visible;
                }
            });
        }

        [Fact]
        public void ChangePW_saves_the_new_password_and_the_old_one_is_refused_at_the_next_login()
        {
            // Starts from a fresh login and keeps the main form, which owns the later login and
            // change-password dialogs.
            frmMain main = FormsTestHelper.Login();
            bll_user bll = new bll_user();
            // The new user gets the same group as the logged-in user and starts with the password
            // "old1".
            bll.Add(new m_user { uname = str_tag, nickName = "", pw = "old1", isStart = true, dictionaryId = Global.objModelUser.dictionaryId, tel = "", email = "", remark = "" });
            // Looks up the new id by the unique tag name, for the checks and for the delete in
            // `finally`.
            int int_id = bll.GetList(Cond("uname", str_tag), "")[0].id;
            try
            {
                // Logging in as the new user makes it the `Global.objModelUser`, so the password
                // form changes that user rather than admin.
                Assert.True(LogInAs(main, str_tag, "old1"));
                changePW f = FormsTestHelper.Run(() => { changePW frm = new changePW { Owner = main }; frm.Show(); return frm; });
                SetText(f, "txt_oldPw", "old1");
                SetText(f, "txt_newPw", "new2");
                SetText(f, "txt_newPw2", "new2");
                FormsTestHelper.Invoke(f, "btn_Save_Click");

                // Both the stored row and the in-session user copy must hold the new password.
                Assert.Equal("new2", bll.GetModel(int_id).pw);
                Assert.Equal("new2", Global.objModelUser.pw);
                // A successful save closes and disposes the form.
                Assert.True(f.IsDisposed);
                Assert.False(LogInAs(main, str_tag, "old1"));
                // The old password is refused with exactly one message, the wrong-credentials
                // text.
                Assert.Equal(new[] { "用户名或密码错误!" }, FormsTestHelper.Messages);
                Assert.True(LogInAs(main, str_tag, "new2"));
            }
            finally
            {
                bll.Delete(int_id);
                // Logs in again to restore the default session for the tests that follow.
                FormsTestHelper.Login();
            }
        }

        [Fact]
        public void ChangePW_refuses_a_wrong_old_password_and_two_different_new_ones()
        {
            frmMain main = FormsTestHelper.Login();
            changePW f = FormsTestHelper.Run(() => { changePW frm = new changePW { Owner = main }; frm.Show(); return frm; });
            try
            {
                // Were either refusal missed, admin's password would still be "admin".
                SetText(f, "txt_oldPw", "wrong");
                SetText(f, "txt_newPw", "admin");
                SetText(f, "txt_newPw2", "admin");
                // Each refusal raises one message box, so an answer is queued before each save.
                FormsTestHelper.Answer(DialogResult.OK);
                FormsTestHelper.Invoke(f, "btn_Save_Click");
                Assert.Equal(new[] { "原密码不正确!" }, FormsTestHelper.Messages);

                // The old password is now right and the new field still holds "admin", but the
                // confirm field differs, so only the mismatch check can refuse this save.
                SetText(f, "txt_oldPw", "admin");
                SetText(f, "txt_newPw2", "other");
                FormsTestHelper.Answer(DialogResult.OK);
                FormsTestHelper.Invoke(f, "btn_Save_Click");
                Assert.Equal(new[] { "两次输入的新密码不一致!" }, FormsTestHelper.Messages);

                // admin's stored password is unchanged after both saves.
                Assert.Equal("admin", new bll_user().GetModel(Global.objModelUser.id).pw);
                // A refused save leaves the form open.
                Assert.True(f.Visible);
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void Frm_reg_refuses_a_registration_code_and_stores_nothing()
        {
            frmMain main = FormsTestHelper.Login();
            // Keeps the stored SN so the test can show that a failed registration writes nothing.
            string str_sn = XMLFun.GetXmlValue("SN", "value");
            frm_reg f = FormsTestHelper.Run(() => { frm_reg frm = new frm_reg { Owner = main }; frm.Show(); return frm; });
            try
            {
                // The machine-information box is filled when the form is shown.
                Assert.NotEqual("", FormsTestHelper.Run(() => FormsTestHelper.Get<TextBox>(f, "txt_PCInfo").Text));
                // A made-up code carrying the tag, which the form is expected to reject.
                SetText(f, "txt_RegNo", "AAAA-BBBB-CCCC-" + str_tag);
                FormsTestHelper.Answer(DialogResult.OK);
                FormsTestHelper.Invoke(f, "btn_Reg_Click");

                Assert.Equal(new[] { "注册码不正确,注册失败!" }, FormsTestHelper.Messages);
                Assert.Equal(str_sn, XMLFun.GetXmlValue("SN", "value"));
                Assert.True(f.Visible);
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void Frm_ServerLink_shows_the_connection_lists_the_databases_and_saves_it_encrypted()
        {
            frmMain main = FormsTestHelper.Login();
            // Keeps the encrypted connection string so `finally` can write it back unchanged.
            string str_value = XMLFun.GetXmlValue("ConnectionString", "value");
            FormsTestHelper.Invoke(main, "ts_serverLink_Click");
            frm_ServerLink f = FormsTestHelper.Run(() => main.MdiChildren.OfType<frm_ServerLink>().First());
            try
            {
                // The form shows the server taken from the current connection.
                Assert.Equal("127.0.0.1", FormsTestHelper.Run(() => FormsTestHelper.Get<TextBox>(f, "txt_server").Text));
                // Fills the database combo from the server. The project's database must be among
                // the entries.
                Invoke(f, "btn_loadDB_Click");
                ComboBox combo_database = FormsTestHelper.Get<ComboBox>(f, "combo_database");
                Assert.Contains("selnovia", FormsTestHelper.Run(() => combo_database.Items.Cast<string>().ToList()));

                Invoke(f, "btn_Save_Click");
                // Compared after decryption, so the check is on the connection itself and not on
                // its encrypted text.
                Assert.Equal(DESEncrypt.Decrypt(str_value), DESEncrypt.Decrypt(XMLFun.GetXmlValue("ConnectionString", "value")));
                Assert.Equal("SqlServerStandIn", XMLFun.GetXmlValue("ConnectionString", "providerName"));
                // After saving, `DBLink` is empty and the connection globals point at the chosen
                // database.
                Assert.Equal("", Global.DBLink);
                Assert.Equal("selnovia", Global.SqlConnect.databaseName);
                // The app can still query through the saved connection and finds exactly one
                // admin.
                Assert.Single(new bll_user().GetList(Cond("uname", "admin"), ""));
            }
            finally
            {
                // Puts the original value back even when an assertion failed.
                XMLFun.SetXmlVaule("ConnectionString", "value", str_value);
                Close(f);
            }
        }

        [Fact]
        public void List_user_adds_edits_and_deletes_a_user()
        {
            frmMain main = FormsTestHelper.Login();
            bll_user bll = new bll_user();
            list_user f = OpenFromMenu<list_user>(main, "userinfor");
            try
            {
                // Puts the form into add mode before the new user's fields are filled.
                Invoke(f, "btn_AddNew_Click");
                SetText(f, "txt_uname", str_tag);
                SetText(f, "txt_nickName", "测试用户");
                // The group combo is bound by id, so it is set through `SelectedValue` and not
                // through its text.
                FormsTestHelper.Run(() => FormsTestHelper.Get<ComboBox>(f, "combo_userGroup").SelectedValue = Global.objModelUser.dictionaryId);
                Invoke(f, "btn_Save_Click");

                m_user obj_user = bll.GetList(Cond("uname", str_tag), "").Single();
                // The saved password comes from the `txt_UserStartPw` setting, not from any field
                // the test filled.
                Assert.Equal(new bll_setting().GetSettingValue("txt_UserStartPw"), obj_user.pw);
                Assert.Equal(Global.objModelUser.dictionaryId, obj_user.dictionaryId);
                Assert.True(obj_user.isStart);

                // Found by the search and picked in the grid, then edited and stopped.
                SetText(f, "txt_keyWord", str_tag);
                Invoke(f, "btn_search_Click");
                DataGridView dg_list = FormsTestHelper.Get<DataGridView>(f, "dg_list");
                Assert.Equal(1, FormsTestHelper.Run(() => dg_list.Rows.Count));
                // A click on row 0, column 0 loads that user into the edit fields, which the
                // nickname check confirms.
                Call(f, "dg_list_CellClick", new DataGridViewCellEventArgs(0, 0));
                Assert.Equal("测试用户", FormsTestHelper.Run(() => FormsTestHelper.Get<TextBox>(f, "txt_nickName").Text));
                SetText(f, "txt_nickName", "改名");
                Invoke(f, "btn_Save_Click");
                // The user started as active, so the start/stop handler makes it inactive.
                Invoke(f, "btn_StartStop_Click");
                obj_user = bll.GetModel(obj_user.id);
                Assert.Equal("改名", obj_user.nickName);
                Assert.False(obj_user.isStart);

                // Confirms the delete prompt with Yes.
                FormsTestHelper.Answer(DialogResult.Yes);
                Invoke(f, "btn_Delete_Click");
                Assert.Null(bll.GetModel(obj_user.id));
                // After deleting, the filtered grid is empty.
                Assert.Equal(0, FormsTestHelper.Run(() => dg_list.Rows.Count));
            }
            finally
            {
                // Deletes every row with the tag name, which covers a user left behind when an
                // assertion failed partway.
                foreach (m_user u in bll.GetList(Cond("uname", str_tag), ""))
                    bll.Delete(u.id);
                Close(f);
            }
        }

        [Fact]
        public void List_user_refuses_a_user_name_that_exists()
        {
            frmMain main = FormsTestHelper.Login();
            list_user f = OpenFromMenu<list_user>(main, "userinfor");
            try
            {
                Invoke(f, "btn_AddNew_Click");
                // "admin" already exists, so the save must be refused.
                SetText(f, "txt_uname", "admin");
                FormsTestHelper.Answer(DialogResult.OK);
                Invoke(f, "btn_Save_Click");

                Assert.Equal(new[] { "用户名已存在!" }, FormsTestHelper.Messages);
                // No duplicate admin was written.
                Assert.Single(new bll_user().GetList(Cond("uname", "admin"), ""));
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void UniversalSelect_picks_a_user_only_from_its_select_button_column()
        {
            // The form is built through reflection by its full type name.
            FormsTestHelper.Login();
            // The form is internal to Selnovia.Forms.
            Form f = FormsTestHelper.Run(() =>
            {
                Form u = (Form)Activator.CreateInstance(typeof(frmMain).Assembly.GetType("Selnovia.Forms.cmn_forms.UniversalSelect"));
                // The public `Parm` field selects what is listed. It is set to "User" before
                // `Show` loads the grid.
                u.GetType().GetField("Parm").SetValue(u, "User");
                u.Show();
                return u;
            });
            // The helper returns the form's `ReturnValue` object. The assertions below check the
            // values written into that object.
            m_keyValue obj_return = FormsTestHelper.Get<m_keyValue>(f, "ReturnValue");
            try
            {
                // Column 1 is not the select button. The form stays open and no key is set.
                Call(f, "CellContent_Click", new DataGridViewCellEventArgs(1, 0));
                Assert.True(FormsTestHelper.Run(() => f.Visible));
                Assert.Null(obj_return.key);

                // Column 0 is the select button. The form closes, the key is the user's name and
                // the value is that user's id.
                Call(f, "CellContent_Click", new DataGridViewCellEventArgs(0, 0));
                Assert.False(FormsTestHelper.Run(() => f.Visible));
                Assert.Equal(new bll_user().GetModel(int.Parse(obj_return.value.ToString())).uname, obj_return.key);
            }
            finally
            {
                Close(f);
            }
        }

        [Fact]
        public void FunRight_removes_a_right_from_a_group_and_its_menu_loses_it()
        {
            frmMain main = FormsTestHelper.Login();
            bll_dictionary bll_dic = new bll_dictionary();
            // `Add` returns the new group's id, which the form, `MenuCodes` and cleanup all use.
            int int_groupId = bll_dic.Add(new m_dictionary { utype = "userGroup", uname = str_tag, remark = "" });
            Selnovia.Forms.mg_system.funRight.funRight f = null;
            try
            {
                f = OpenFromMenu<Selnovia.Forms.mg_system.funRight.funRight>(main, "funright");
                TreeView tv_fun = FormsTestHelper.Get<TreeView>(f, "tv_fun");
                FormsTestHelper.Run(() =>
                {
                    // Choosing the new group loads its rights, and a new group has none checked.
                    // Every node is then checked so all rights are saved.
                    FormsTestHelper.Get<ComboBox>(f, "combo_userGroup").SelectedValue = int_groupId;
                    Assert.DoesNotContain(AllNodes(tv_fun.Nodes), n => n.Checked);
                    foreach (TreeNode node in AllNodes(tv_fun.Nodes))
                        node.Checked = true;
                });
                Invoke(f, "btn_Save_Click");
                // A saved right shows up in the group's menu, read the way the main form reads it.
                Assert.Contains("CustomerInfor", MenuCodes(int_groupId));

                // Unchecks only the single node named "CustomerInfor".
                FormsTestHelper.Run(() => tv_fun.Nodes.Find("CustomerInfor", true).Single().Checked = false);
                Invoke(f, "btn_Save_Click");
                IList<string> ilst_menu = MenuCodes(int_groupId);
                Assert.DoesNotContain("CustomerInfor", ilst_menu);
                // Only the unchecked right is gone and the others stay.
                Assert.Contains("GoodsInfor", ilst_menu);
            }
            finally
            {
                // An empty batch clears the group's rights before the group itself is deleted.
                new bll_userGroupFun().UpdateBatch(new List<m_userGroupFun>(), int_groupId);
                bll_dic.Delete(int_groupId);
                // `f` is still null if opening the form threw.
                if (f != null)
                    Close(f);
            }
        }

        /// <summary>
        /// Walks the tree depth first, adding each node before its children. A root A with child B
        /// and a second root C gives [A, B, C].
        /// </summary>
        private static List<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            List<TreeNode> ilst = new List<TreeNode>();
            foreach (TreeNode node in nodes)
            {
                ilst.Add(node);
                ilst.AddRange(AllNodes(node.Nodes));
            }
            return ilst;
        }

        /// <summary>The menu entries a user of the group gets, read as frmMain.load_LeftMenu reads them.</summary>
        private static IList<string> MenuCodes(int int_groupId)
        {
            IList<m_condition> ilst_con = new List<m_condition>();
            // The conditions are: type in 0 or 1, checked rights only, ordered by `orderby`.
            ilst_con.Add(new m_condition("type", "0,1", "in"));
            ilst_con.Add(new m_condition("ucheck", "1"));
            DataTable dt = new bll_sysfun().GetUserGroupFunTable(ilst_con, " order by orderby", int_groupId);
            // A null table is treated as an empty menu.
            return dt == null ? new List<string>() : dt.Rows.Cast<DataRow>().Select(dr => DBConvert.ToString(dr["funCode"])).ToList();
        }

        [Fact]
        public void Edit_userGroup_adds_a_group_and_the_list_shows_it()
        {
            FormsTestHelper.Login();
            bll_userGroup bll = new bll_userGroup();
            // The list form is opened through the app's common window helper.
            list_userGroup f_list = FormsTestHelper.Run(() => { list_userGroup frm = new list_userGroup(); CommonFormsFun.OpenWindows(frm); return frm; });
            try
            {
                // Filters the list by the tag first, so after the save it should hold only the new
                // group.
                SetText(f_list, "txt_keyWord", str_tag);
                Invoke(f_list, "btn_search_Click");
                edit_userGroup f_edit = FormsTestHelper.Run(() =>
                {
                    // An id of 0 makes the edit form add a group. Because `opener` is the list,
                    // the new row shows up there after the save.
                    edit_userGroup frm = new edit_userGroup { CurrentId = 0, opener = f_list, Text = "新增用户组" };
                    frm.Show();
                    return frm;
                });
                SetText(f_edit, "txt_uname", str_tag);
                SetText(f_edit, "txt_uremark", "测试组");
                Invoke(f_edit, "btn_Save_Click");

                Assert.Equal("测试组", bll.GetList(Cond("uname", str_tag), "").Single().uremark);
                // A successful save closes the edit form.
                Assert.True(f_edit.IsDisposed);
                DataGridView dg_list = FormsTestHelper.Get<DataGridView>(f_list, "dg_list");
                Assert.Equal(str_tag, FormsTestHelper.Run(() => dg_list.Rows.Cast<DataGridViewRow>().Single().Cells["uname"].Value));
            }
            finally
            {
                foreach (m_userGroup g in bll.GetList(Cond("uname", str_tag), ""))
                    bll.Delete(g.id);
                Close(f_list);
            }
        }

        [Fact]
        public void List_errorLog_lists_a_logged_error()
        {
            FormsTestHelper.Login();
            // Writes an error log row whose description carries the tag.
            CommonBLLFun.AddOperationErrLog("测试模块", "测试错误 " + str_tag);
            list_errorLog f = FormsTestHelper.Run(() => { list_errorLog frm = new list_errorLog(); CommonFormsFun.OpenWindows(frm); return frm; });
            try
            {
                SetText(f, "txt_keyWord", str_tag);
                Invoke(f, "btn_search_Click");

                DataGridView dg_list = FormsTestHelper.Get<DataGridView>(f, "dg_list");
                // `Single` checks that the keyword search finds exactly the row just logged.
                DataGridViewRow dr = FormsTestHelper.Run(() => dg_list.Rows.Cast<DataGridViewRow>().Single());
                Assert.Equal("测试错误 " + str_tag, dr.Cells["description"].Value);
                Assert.Equal("测试模块", dr.Cells["model"].Value);
                // The operator recorded is the logged-in user.
                Assert.Equal("admin", dr.Cells["operators"].Value);
            }
            finally
            {
                // The log row is removed with direct SQL, matched by its tagged description.
                SqlHelper.ExecuteSql("ConnectionString", "delete from tb_operation_errLog where description=@p0",
                    new List<m_keyValue> { new m_keyValue("@p0", "测试错误 " + str_tag) });
                Close(f);
            }
        }

        [Fact]
        public void DataTransfers_backs_the_database_up_to_a_file_and_records_it()
        {
            frmMain main = FormsTestHelper.Login();
            FormsTestHelper.Invoke(main, "ts_dataTrans_Click");
            DataTransfers f = FormsTestHelper.Run(() => main.MdiChildren.OfType<DataTransfers>().First());
            // A fresh temp folder named by the tag, so the backup must produce exactly one file
            // there.
            string str_dir = Path.Combine(Path.GetTempPath(), str_tag);
            string str_file = null;
            try
            {
                SetText(f, "txt_backupPath", str_dir);
                Invoke(f, "btn_backup_Click");

                str_file = Directory.GetFiles(str_dir).Single();
                // The backup file holds the `tb_user` table definition.
                Assert.Contains("CREATE TABLE `tb_user`", File.ReadAllText(str_file));
                // The backup is recorded under the file's name with type "备份" and the current user
                // as creator.
                m_data_transfer obj = new bll_data_transfer().GetList(Cond("utableName", Path.GetFileName(str_file)), "").Single();
                Assert.Equal("备份", obj.utype);
                Assert.Equal("admin", obj.creator);
                DataGridView dg_list = FormsTestHelper.Get<DataGridView>(f, "dg_list");
                // The grid's first row shows the new record.
                Assert.Equal(Path.GetFileName(str_file), FormsTestHelper.Run(() => dg_list.Rows[0].Cells["utableName"].Value));
            }
            finally
            {
                // `str_file` stays null if the backup produced no single file, so there is then no
                // record to delete.
                if (str_file != null)
                    SqlHelper.ExecuteSql("ConnectionString", "delete from tb_data_transfer where utableName=@p0",
                        new List<m_keyValue> { new m_keyValue("@p0", Path.GetFileName(str_file)) });
                if (Directory.Exists(str_dir))
                    Directory.Delete(str_dir, true);
                Close(f);
            }
        }

        [Fact]
        public void DataTransfers_clears_the_logs_older_than_three_months_and_reports_the_count()
        {
            frmMain main = FormsTestHelper.Login();
            // Inserts a log row dated four months back, older than the three-month limit this
            // handler clears.
            SqlHelper.ExecuteSql("ConnectionString", "insert into tb_operation_errLog(description, model, operators, operationDate) values (@p0, '测试模块', 'admin', @p1)",
                new List<m_keyValue> { new m_keyValue("@p0", "旧错误 " + str_tag), new m_keyValue("@p1", DateTime.Now.AddMonths(-4)) });
            FormsTestHelper.Invoke(main, "ts_dataTrans_Click");
            DataTransfers f = FormsTestHelper.Run(() => main.MdiChildren.OfType<DataTransfers>().First());
            try
            {
                // Confirms the clear prompt with Yes.
                FormsTestHelper.Answer(DialogResult.Yes);
                Invoke(f, "btn_deleteLog_Click");
                Assert.Empty(new bll_operationErrLog().GetList(Cond("description", "旧错误 " + str_tag), ""));
                // The clear reports its result in the main form's status label.
                Assert.StartsWith("已清除操作日志文件", FormsTestHelper.Run(() => FormsTestHelper.Get<ToolStripStatusLabel>(main, "toolStrip_contact").Text));
            }
            finally
            {
                Close(f);
            }
        }

        /// <summary>
        /// Runs a handler that needs no special event arguments. `Call` is used when the handler
        /// reads its args.
        /// </summary>
        private static void Invoke(Form form, string str_handler)
        {
            FormsTestHelper.Invoke(form, str_handler);
        }
    }
}
