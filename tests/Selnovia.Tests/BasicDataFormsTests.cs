using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Selnovia.BLL;
using Selnovia.BLL.cmn_fun;
using Selnovia.Forms;
using Selnovia.Forms.mg_basic;
using Selnovia.Model;
using Selnovia.Model.common;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Selnovia.Tests
{
    /// <summary>
    /// 基础数据:商品(列表、编辑、Excel导入)、客户、数据字典
    /// </summary>
    public class BasicDataFormsTests
    {
        /// <summary>
        /// Unique per run, e.g. "T143025" plus six hex digits, 13 characters in all. CleanUp
        /// deletes by this prefix, so every code a test creates must start with it.
        /// </summary>
        private readonly string str_key = "T" + DateTime.Now.ToString("HHmmss") + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>打开窗口, 如 frmMain 的菜单节点所做</summary>
        private static T Open<T>(string str_title) where T : Form, new()
        {
            frmMain main = FormsTestHelper.Login();
            return FormsTestHelper.Run(() => (T)Common_Fun.OpenFormNone(new T(), str_title, main, false));
        }

        /// <summary>
        /// 调用 opener 的处理函数, 它打开的模式窗口 T 一显示就交给 action, 之后关闭
        /// </summary>
        private static void OpenDialog<T>(object opener, string str_handler, Action<T> action) where T : Form
        {
            // A modal dialog keeps the handler from returning until the dialog is closed. So the
            // timer is started before the handler runs, and only its ticks, arriving through the
            // dialog's message loop, can reach the dialog.
            Exception obj_ex = null;
            bool isShown = false;
            Timer timer = FormsTestHelper.Run(() =>
            {
                Timer t = new Timer { Interval = 50 };
                t.Tick += (sender, e) =>
                {
                    // Hidden forms of type T are skipped, so a closed or not-yet-shown instance is
                    // never handed to the action.
                    T frm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (frm == null)
                        return;
                    // Stopped before the action runs, because the action may show message boxes
                    // whose message loop would tick again and run it a second time.
                    t.Stop();
                    isShown = true;
                    // Kept and rethrown after the handler returns, so a failed assertion fails the
                    // test rather than escaping from a timer tick.
                    try { action(frm); }
                    catch (Exception ex) { obj_ex = ex; }
                    // The action may already have closed the dialog, for example by deleting the
                    // record.
                    if (!frm.IsDisposed)
                        frm.Close();
                };
                t.Start();
                return t;
            });
            try
            {
                FormsTestHelper.Invoke(opener, str_handler);
            }
            finally
            {
                // Disposed even when the handler throws, so a leftover timer cannot grab a dialog
                // opened by a later test.
                FormsTestHelper.Run(() => timer.Dispose());
            }
            // Fails if the handler returned without ever showing the dialog.
            Assert.True(isShown, typeof(T).Name + " was not shown");
            if (obj_ex != null)
                throw obj_ex;
        }

        /// <summary>点击列表第一行, 载入编辑区</summary>
        private static void ClickFirstRow(frmCustomer_list list)
        {
            // Calls the private row-click handler with a null sender and row 0, column 0, as a
            // click on the first row would.
            FormsTestHelper.Run(() => typeof(frmCustomer_list).GetMethod("dg_list_CellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(list, new object[] { null, new DataGridViewCellEventArgs(0, 0) }));
        }

        private static m_customer AddCustomer(string str_code)
        {
            bll_customer bll = new bll_customer();
            // The customer test below expects the form to fill in these same type and area ids, 3
            // and 4.
            bll.Add(new m_customer { ucode = str_code, uname = "客户" + str_code, utype = "客户", customerTypeId = 3, customerAreaId = 4 });
            return bll.GetList(new List<m_condition> { new m_condition("ucode", str_code) }, "").Single();
        }

        private static void RunSql(string str_sql, int int_goodsId)
        {
            CommonBLLFun.ExecuteSqlTran(new List<m_keyValue> { new m_keyValue(str_sql, new List<m_keyValue> { new m_keyValue("@goodsId", int_goodsId) }) }, null);
        }

        /// <summary>删除本测试留下的商品和客户 (编码以 str_key 开头), 不经 BLL 的操作日志</summary>
        private void CleanUp()
        {
            // Deletes straight from the tables by prefix, so it also removes records a failing
            // test left half-made.
            CommonBLLFun.ExecuteSqlTran(new List<m_keyValue> {
                new m_keyValue("delete from tb_goods where goodsCode like @key", new List<m_keyValue> { new m_keyValue("@key", str_key + "%") }),
                new m_keyValue("delete from tb_customer where ucode like @key", new List<m_keyValue> { new m_keyValue("@key", str_key + "%") }) }, null);
        }

        [Fact]
        public void Goods_are_added_found_edited_and_deleted_through_the_list_and_the_edit_dialog_but_not_while_packed()
        {
            bll_goods bll = new bll_goods();
            m_customer obj_customer = AddCustomer(str_key);
            try
            {
                frmGoodsInfor_list list = Open<frmGoodsInfor_list>("商品信息");
                FormsTestHelper.Run(() => list.init());

                FormsTestHelper.Answer(DialogResult.Yes);
                OpenDialog<frmGoodsInfor_edit>(list, "tls_addNew_Click", edit =>
                {
                    FormsTestHelper.Get<TextBox>(edit, "txt_goodCode").Text = str_key;
                    FormsTestHelper.Get<TextBox>(edit, "txt_goodsName").Text = "测试商品";
                    FormsTestHelper.Get<TextBox>(edit, "txt_goodsType").Tag = "2";
                    FormsTestHelper.Get<TextBox>(edit, "txt_customer").Tag = obj_customer.id.ToString();
                    FormsTestHelper.Get<TextBox>(edit, "txt_packQty").Text = "2";
                    FormsTestHelper.Invoke(edit, "tls_save_Click");
                    // 新建后不选客户不能保存
                    FormsTestHelper.Invoke(edit, "tls_addNew_Click");
                    FormsTestHelper.Get<TextBox>(edit, "txt_goodCode").Text = str_key + "B";
                    FormsTestHelper.Get<TextBox>(edit, "txt_goodsName").Text = "测试商品";
                    FormsTestHelper.Get<TextBox>(edit, "txt_goodsType").Tag = "2";
                    FormsTestHelper.Get<TextBox>(edit, "txt_packQty").Text = "2";
                    FormsTestHelper.Invoke(edit, "tls_save_Click");
                });
                Assert.Null(bll.GetModel(str_key + "B"));
                m_goods obj_goods = bll.GetModel(str_key);
                Assert.Equal("测试商品", obj_goods.goodsName);
                Assert.Equal(obj_customer.id, obj_goods.customerId);

                DataGridView dg_list = FormsTestHelper.Get<DataGridView>(list, "dg_list");
                FormsTestHelper.Get<TextBox>(list, "txt_keyWord").Text = str_key;
                FormsTestHelper.Invoke(list, "btn_search_Click");
                Assert.Equal(1, dg_list.Rows.Count);
                Assert.Equal("测试商品", FormsTestHelper.Run(() => dg_list.Rows[0].Cells["goodsName"].Value));

                OpenDialog<frmGoodsInfor_edit>(list, "tls_edit_Click", edit =>
                {
                    Assert.Equal(str_key, FormsTestHelper.Get<TextBox>(edit, "txt_goodCode").Text);
                    FormsTestHelper.Get<TextBox>(edit, "txt_goodsName").Text = "改名商品";
                    FormsTestHelper.Invoke(edit, "tls_save_Click");
                });
                Assert.Equal("改名商品", bll.GetModel(str_key).goodsName);
                Assert.Equal("改名商品", FormsTestHelper.Run(() => dg_list.Rows[0].Cells["goodsName"].Value));

                // A packing-list row that uses the goods must block its deletion. It is removed in
                // finally so that the later delete and CleanUp are not blocked.
                RunSql("insert into tb_order_packing_list(goodsId, goodsCode, SN, qty) values (@goodsId, '" + str_key + "', '" + str_key + "', 1)", obj_goods.id);
                try
                {
                    OpenDialog<frmGoodsInfor_edit>(list, "tls_edit_Click", edit => FormsTestHelper.Invoke(edit, "tls_delete_Click"));
                    Assert.NotNull(bll.GetModel(obj_goods.id));
                }
                finally
                {
                    RunSql("delete from tb_order_packing_list where goodsId=@goodsId", obj_goods.id);
                }

                OpenDialog<frmGoodsInfor_edit>(list, "tls_edit_Click", edit => FormsTestHelper.Invoke(edit, "tls_delete_Click"));
                Assert.Null(bll.GetModel(obj_goods.id));
                // The list refreshes after the delete, so the searched key now finds no row.
                Assert.Equal(0, dg_list.Rows.Count);
            }
            finally
            {
                CleanUp();
            }
        }

        [Fact]
        public void Excel_import_adds_new_goods_and_updates_existing_ones_also_when_every_row_is_an_update()
        {
            bll_goods bll = new bll_goods();
            m_customer obj_customer = AddCustomer(str_key);
            string str_file = Path.Combine(Path.GetTempPath(), str_key + ".xls");
            string[] arr_code = { str_key + "A", str_key + "B" };
            try
            {
                bll.Add(new m_goods { goodsCode = arr_code[0], goodsName = "旧名", goodsTypeId = 2, customerId = obj_customer.id, packQty = 1, unit = "件" });
                frmGoodsInfor_list list = Open<frmGoodsInfor_list>("商品信息");
                FormsTestHelper.Run(() => list.init());

                // The first pass updates A and adds B. The second pass finds both rows already
                // present, so every row is an update.
                foreach (string str_name in new[] { "导入名", "再导入名" })
                {
                    HSSFWorkbook book = new HSSFWorkbook();
                    ISheet sheet = book.CreateSheet("goods");
                    // Row 0 is the header row. A has every column filled and B only code, name and
                    // unit, to check that empty cells are accepted.
                    string[][] rows = {
                        new[] { "商品编码", "商品名称", "描述", "颜色", "尺寸", "单位", "售价" },
                        new[] { arr_code[0], str_name, "描述", "红", "L", "件", "12.5" },
                        new[] { arr_code[1], str_name, "", "", "", "包", "3" } };
                    for (int r = 0; r < rows.Length; r++)
                    {
                        IRow row = sheet.CreateRow(r);
                        for (int c = 0; c < rows[r].Length; c++)
                            row.CreateCell(c).SetCellValue(rows[r][c]);
                    }
                    using (FileStream fs = File.Create(str_file))
                        book.Write(fs);

                    FormsTestHelper.Answer(DialogResult.Yes);
                    OpenDialog<frmImportGoodsFromExcel>(list, "tls_import_Click", imp =>
                    {
                        FormsTestHelper.Get<TextBox>(imp, "txt_OrderFile").Text = str_file;
                        FormsTestHelper.Get<TextBox>(imp, "txt_customer").Tag = obj_customer.id.ToString();
                        FormsTestHelper.Get<TextBox>(imp, "txt_goodsType").Tag = "2";
                        FormsTestHelper.Invoke(imp, "btn_ImportGoods_Click");
                    });
                    // Only the confirmation is expected, so neither pass may show any other
                    // message box.
                    Assert.Equal(new[] { "确认批量导入商品信息吗?" }, FormsTestHelper.Messages);
                    foreach (string str_code in arr_code)
                        Assert.Equal(str_name, bll.GetModel(str_code).goodsName);
                }
                m_goods obj_goods = bll.GetModel(arr_code[0]);
                // Read from the text cell "12.5".
                Assert.Equal(12.5m, obj_goods.salePrice);
                Assert.Equal("红", obj_goods.ucolor);
                // B was imported in both passes but must exist only once.
                Assert.Equal(1, bll.GetCount(new List<m_condition> { new m_condition("goodsCode", arr_code[1]) }));
            }
            finally
            {
                CleanUp();
                File.Delete(str_file);
            }
        }

        [Fact]
        public void A_customer_is_added_edited_and_deleted_and_a_duplicate_code_is_refused()
        {
            bll_customer bll = new bll_customer();
            IList<m_condition> ilst_byCode = new List<m_condition> { new m_condition("ucode", str_key) };
            try
            {
                frmCustomer_list list = Open<frmCustomer_list>("客户信息");
                FormsTestHelper.Invoke(list, "tls_addNew_Click");
                FormsTestHelper.Get<TextBox>(list, "txt_ucode").Text = str_key;
                FormsTestHelper.Get<TextBox>(list, "txt_uname").Text = "测试客户";
                FormsTestHelper.Get<TextBox>(list, "txt_tel").Text = "123";
                FormsTestHelper.Invoke(list, "tls_save_Click");
                // Single() also fails if the save created more than one record.
                m_customer obj_customer = bll.GetList(ilst_byCode, "").Single();
                Assert.Equal(3, obj_customer.customerTypeId);
                Assert.Equal(4, obj_customer.customerAreaId);

                DataGridView dg_list = FormsTestHelper.Get<DataGridView>(list, "dg_list");
                FormsTestHelper.Get<TextBox>(list, "txt_keyWord").Text = str_key;
                FormsTestHelper.Invoke(list, "btn_search_Click");
                Assert.Equal(1, dg_list.Rows.Count);
                ClickFirstRow(list);
                Assert.Equal("测试客户", FormsTestHelper.Get<TextBox>(list, "txt_uname").Text);
                FormsTestHelper.Get<TextBox>(list, "txt_uname").Text = "改名客户";
                FormsTestHelper.Invoke(list, "tls_save_Click");
                Assert.Equal("改名客户", bll.GetModel(obj_customer.id).uname);
                Assert.Equal("123", bll.GetModel(obj_customer.id).tel);

                // A second customer with the same code must be refused, so the count stays 1.
                FormsTestHelper.Invoke(list, "tls_addNew_Click");
                FormsTestHelper.Get<TextBox>(list, "txt_ucode").Text = str_key;
                FormsTestHelper.Get<TextBox>(list, "txt_uname").Text = "重复客户";
                FormsTestHelper.Invoke(list, "tls_save_Click");
                Assert.Equal(1, bll.GetCount(ilst_byCode));

                ClickFirstRow(list);
                FormsTestHelper.Answer(DialogResult.Yes);
                FormsTestHelper.Invoke(list, "tls_delete_Click");
                Assert.Equal(new[] { "确认要删除吗?" }, FormsTestHelper.Messages);
                Assert.Equal(0, bll.GetCount(ilst_byCode));
                Assert.Equal(0, dg_list.Rows.Count);
            }
            finally
            {
                CleanUp();
            }
        }

        [Fact]
        public void A_dictionary_entry_is_added_under_its_type_and_a_duplicate_name_in_that_type_is_refused()
        {
            bll_dictionary bll = new bll_dictionary();
            IList<m_condition> ilst_byName = new List<m_condition> { new m_condition("utype", "goodsType"), new m_condition("uname", str_key) };
            try
            {
                frmDictionary frm = Open<frmDictionary>("数据字典");
                TreeView tv = FormsTestHelper.Get<TreeView>(frm, "tv_dictionary");
                // The type node is selected first because a new entry is filed under the selected
                // type.
                FormsTestHelper.Run(() => tv.SelectedNode = tv.Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == "goodsType"));

                FormsTestHelper.Invoke(frm, "tls_addNew_Click");
                FormsTestHelper.Get<TextBox>(frm, "txt_uname").Text = str_key;
                FormsTestHelper.Invoke(frm, "tls_save_Click");
                Assert.Equal(1, bll.GetCount(ilst_byName));
                Assert.Equal(str_key, FormsTestHelper.Run(() => tv.SelectedNode.Text));
                Assert.Equal("goodsType", FormsTestHelper.Run(() => tv.SelectedNode.Parent.Tag));

                FormsTestHelper.Invoke(frm, "tls_addNew_Click");
                FormsTestHelper.Get<TextBox>(frm, "txt_uname").Text = str_key;
                FormsTestHelper.Invoke(frm, "tls_save_Click");
                Assert.Equal(1, bll.GetCount(ilst_byName));
            }
            finally
            {
                // CleanUp does not touch tb_dictionary, so the entry is removed here by its name.
                CommonBLLFun.ExecuteSqlTran(new List<m_keyValue> { new m_keyValue("delete from tb_dictionary where uname=@key",
                    new List<m_keyValue> { new m_keyValue("@key", str_key) }) }, null);
            }
        }
    }
}
