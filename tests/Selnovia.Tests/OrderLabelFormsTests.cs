/*
 * Runs end-to-end tests of orders, product labels and scan checks against the live database
 * through the real forms. Each test logs in and opens an MDI child through a main-menu handler. It
 * fills controls and calls private handlers by reflection, with answers queued in advance for the
 * message boxes and dialogs the handlers raise. It then checks the rows through the BLL classes
 * and the grid contents. Every code a test writes contains str_tag, so the finally blocks close
 * the forms and CleanUp removes the rows by that tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Selnovia.BLL;
using Selnovia.BLL.cmn_fun;
using Selnovia.Common;
using Selnovia.Forms;
using Selnovia.Forms.cmn_controls;
using Selnovia.Forms.cmn_forms;
using Selnovia.Forms.cmn_fun;
using Selnovia.Forms.mg_basic;
using Selnovia.Forms.mg_order;
using Selnovia.Model;
using Selnovia.Model.common;
using Xunit;

namespace Selnovia.Tests
{
    /// <summary>
    /// 订单与产品标签:订单列表(导入、打包状态、删除)、标签批次(生成、导出、打印)、投单、扫描检验
    /// </summary>
    public class OrderLabelFormsTests
    {
        /// <summary>
        /// Built once per class load, so all tests share it: ten digits of month, day and time plus
        /// three digits from 100 to 999. For example, 1 May at 14:30:15 with 472 gives
        /// "0501143015472".
        /// </summary>
        private static readonly string str_tag = DateTime.Now.ToString("MMddHHmmss") + new Random().Next(100, 999);

        /// <summary>
        /// Calls the menu handler on main and then takes its MDI child of type T; Single throws if
        /// the handler opened none or more than one.
        /// </summary>
        private static T OpenFromMain<T>(frmMain main, string str_handler) where T : Form
        {
            FormsTestHelper.Invoke(main, str_handler);
            return FormsTestHelper.Run(() => main.MdiChildren.OfType<T>().Single());
        }

        private static void Close(Form f)
        {
            FormsTestHelper.Run(() => f.Close());
        }

        /// <summary>
        /// Sets the text and then calls the private KeyPress handler with a carriage return, as
        /// pressing Enter in the box would. The sender is null, so the handler must not rely on it.
        /// </summary>
        private static void Enter(Form f, string str_textBox, string str_text, string str_handler)
        {
            FormsTestHelper.Run(() => FormsTestHelper.Get<TextBox>(f, str_textBox).Text = str_text);
            // Instance | NonPublic finds only private or protected instance methods; for a public
            // handler mi is null and Invoke throws.
            System.Reflection.MethodInfo mi = f.GetType().GetMethod(str_handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            FormsTestHelper.Run(() => mi.Invoke(f, new object[] { null, new KeyPressEventArgs('\r') }));
        }

        /// <summary>删除本类测试留下的行(编码含 str_tag 的订单、箱、标签、商品、客户;标签批次按 id), 不经 BLL 的操作日志</summary>
        private static void CleanUp(int int_lableHeadId = 0)
        {
            // Deletes order details before their heads because the subquery finds details through
            // head ids that still exist. Every statement gets both parameters, whether it uses
            // them or not. Label serial numbers do not contain str_tag, so a label batch is
            // removed only when its head id is passed.
            List<m_keyValue> ilst_sql = new List<m_keyValue>();
            foreach (string str_sql in new[] {
                "delete from tb_purchase_order_detail where headId in (select id from tb_purchase_order_head where orderNo like @key)",
                "delete from tb_purchase_order_head where orderNo like @key",
                "delete from tb_container where boxNo like @key",
                "delete from tb_genrate_lable_detail where SN like @key or headId = @headId",
                "delete from tb_genrate_lable_head where id = @headId",
                "delete from tb_goods where goodsCode like @key",
                "delete from tb_customer where uname like @key" })
                ilst_sql.Add(new m_keyValue(str_sql, new List<m_keyValue> { new m_keyValue("@key", "%" + str_tag + "%"), new m_keyValue("@headId", int_lableHeadId) }));
            // All seven statements go to a single ExecuteSqlTran call.
            CommonBLLFun.ExecuteSqlTran(ilst_sql, null);
        }

        private static IList<m_condition> Where(string str_key, object obj_value)
        {
            return new List<m_condition> { new m_condition(str_key, obj_value, "=") };
        }

        /// <summary>
        /// The code is used as both goodsCode and barCode. The id from Add is written back so tests
        /// can link the goods to other rows; packQty sets how many scans the check test needs.
        /// </summary>
        private static m_goods AddGoods(string str_code, decimal dec_packQty)
        {
            m_goods goods = new m_goods { goodsCode = str_code, barCode = str_code, goodsName = "测试商品" + str_code, unit = "件", packQty = dec_packQty, createDate = DateTime.Now, updateLastDate = DateTime.Now };
            goods.id = new bll_goods().Add(goods);
            return goods;
        }

        /// <summary>
        /// Returns the new head id. packStateType is left unset, and the pack-state test expects an
        /// order nobody touched to read 0.
        /// </summary>
        private static int AddOrder(string str_orderNo)
        {
            return new bll_purchase_order_head().Add(new m_purchase_order_head
            {
                orderNo = str_orderNo, sysOrderNo = str_orderNo, customerName = "客户" + str_tag, statusTypeName = "已审核", statusType = 1,
                importWarehouseDate = DateTime.Now, yyDate = DateTime.Now, yyInWarehouseDate = DateTime.Now, createDate = DateTime.Now, updateLastDate = DateTime.Now
            });
        }

        [Fact]
        public void Orders_are_imported_from_a_file_and_one_with_a_missing_quantity_is_refused()
        {
            frmMain main = FormsTestHelper.Login();
            frmPurchaseOrder_list list = OpenFromMain<frmPurchaseOrder_list>(main, "ts_orderList_Click");
            // Twelve columns: date, order number, customer, goods code, name, attribute, barcode,
            // city, warehouse, quantity, unit price and amount.
            string str_head = "日期,订单号,客户,商品编码,商品名称,属性,条形码,城市,仓库,数量,单价,金额";
            string str_bad = Path.Combine(Path.GetTempPath(), "order_bad_" + str_tag + ".csv");
            string str_good = Path.Combine(Path.GetTempPath(), "order_" + str_tag + ".csv");
            // The quantity field is empty (",,2,6"), so this file should be refused and order TQ
            // never saved.
            File.WriteAllLines(str_bad, new[] { str_head, "2024-05-01,TQ" + str_tag + ",客户" + str_tag + ",TG" + str_tag + ",商品,红,69" + str_tag + ",上海,一号仓,,2,6" });
            // 布局0(自营店铺订单): 两张订单,第一张两行同一商品(合并数量)
            File.WriteAllLines(str_good, new[] { str_head,
                "2024-05-01,TA" + str_tag + ",客户" + str_tag + ",TG" + str_tag + ",商品,红,69" + str_tag + ",上海,一号仓,3,2,6",
                "2024-05-01,TA" + str_tag + ",客户" + str_tag + ",TG" + str_tag + ",商品,红,69" + str_tag + ",上海,一号仓,1,2,2",
                "2024-05-02,TB" + str_tag + ",客户" + str_tag + ",TG" + str_tag + ",商品,红,69" + str_tag + ",上海,一号仓,2,2,4" });
            bll_purchase_order_head bll_head = new bll_purchase_order_head();
            try
            {
                // Each file goes through the same steps. Yes answers the batch confirm, and the
                // queued frmImportOrder handler fills the path and runs the import. It records
                // whether the window stayed open, and closes it when it did, so the list handler
                // can return.
                foreach (string str_file in new[] { str_bad, str_good })
                {
                    bool isStillOpen = false;
                    FormsTestHelper.Answer(DialogResult.Yes);
                    FormsTestHelper.Answer<frmImportOrder>(f =>
                    {
                        FormsTestHelper.Get<TextBox>(f, "txt_OrderFile").Text = str_file;
                        FormsTestHelper.Invoke(f, "btn_ImportOrderDetail_Click");
                        // 导入失败时窗口不关闭
                        isStillOpen = f.Visible;
                        if (isStillOpen) FormsTestHelper.Invoke(f, "btn_Close_Click");
                    });
                    FormsTestHelper.Invoke(list, "tlsbtn_import_Click");
                    Assert.Equal(new[] { "确认批量导入订单信息吗?" }, FormsTestHelper.Messages);
                    // The import window stays open only on failure, so this is true for the bad
                    // file alone.
                    Assert.Equal(str_file == str_bad, isStillOpen);
                }
                Assert.Empty(bll_head.GetList(Where("orderNo", "TQ" + str_tag), ""));

                // The two TA lines of the same goods merge into one head with quantity 3 + 1 = 4
                // and a single detail row.
                m_purchase_order_head head = bll_head.GetList(Where("orderNo", "TA" + str_tag), "").Single();
                Assert.Equal("客户" + str_tag, head.customerName);
                Assert.Equal("上海", head.customerCity);
                Assert.Equal(4m, head.purchaseTotalQty);
                IList<m_purchase_order_detail> details = new bll_purchase_order_detail().GetList(Where("headId", head.id), "");
                Assert.Equal("TG" + str_tag, details.Single().goodsCode);
                Assert.Equal(2m, bll_head.GetList(Where("orderNo", "TB" + str_tag), "").Single().purchaseTotalQty);

                // 列表按关键字查到两张订单
                FormsTestHelper.Run(() => FormsTestHelper.Get<TextBox>(list, "txt_keyWord").Text = str_tag);
                FormsTestHelper.Invoke(list, "btn_search_Click");
                // The key matches TA and TB only, because the refused TQ was never stored.
                Assert.Equal(2, FormsTestHelper.Run(() => FormsTestHelper.Get<DataGridView>(list, "dg_list").Rows.Count));
            }
            finally
            {
                Close(list);
                CleanUp();
                File.Delete(str_bad);
                File.Delete(str_good);
            }
        }

        [Fact]
        public void The_pack_state_of_two_checked_orders_is_changed()
        {
            frmMain main = FormsTestHelper.Login();
            // Three orders are made, and the third is left unticked to show that only ticked rows
            // change.
            int int_id1 = AddOrder("PA" + str_tag), int_id2 = AddOrder("PB" + str_tag), int_id3 = AddOrder("PC" + str_tag);
            frmPurchaseOrder_list list = OpenFromMain<frmPurchaseOrder_list>(main, "ts_orderList_Click");
            try
            {
                FormsTestHelper.Run(() => FormsTestHelper.Get<TextBox>(list, "txt_keyWord").Text = str_tag);
                FormsTestHelper.Invoke(list, "btn_search_Click");
                FormsTestHelper.Run(() =>
                {
                    // Column 0 is the tick box; every row except int_id3 is ticked.
                    foreach (DataGridViewRow dr in FormsTestHelper.Get<DataGridView>(list, "dg_list").Rows)
                        if ((int)dr.Cells["id"].Value != int_id3) dr.Cells[0].Value = true;
                });
                // OK is queued for the message box that follows the update, and the dialog handler
                // picks state 2 through rdo_2 and confirms.
                FormsTestHelper.Answer(DialogResult.OK);
                FormsTestHelper.Answer<frmUpdatePackStateType>(f =>
                {
                    FormsTestHelper.Get<RadioButton>(f, "rdo_2").Checked = true;
                    FormsTestHelper.Invoke(f, "btn_UpdateOk_Click");
                });
                FormsTestHelper.Invoke(list, "tlsbtn_packState_Click");

                bll_purchase_order_head bll_head = new bll_purchase_order_head();
                // Both ticked orders now have state 2, and the grid shows that state as 装箱完成.
                Assert.Equal(2, bll_head.GetModel(int_id1).packStateType);
                Assert.Equal(2, bll_head.GetModel(int_id2).packStateType);
                Assert.Equal(0, bll_head.GetModel(int_id3).packStateType);
                Assert.Equal("装箱完成", FormsTestHelper.Run(() => FormsTestHelper.Get<DataGridView>(list, "dg_list").Rows
                    .Cast<DataGridViewRow>().First(r => (int)r.Cells["id"].Value == int_id1).Cells["packStateTypeName"].Value));
            }
            finally
            {
                Close(list);
                CleanUp();
            }
        }

        [Fact]
        public void An_order_with_a_packed_box_is_not_deleted_and_one_without_is()
        {
            frmMain main = FormsTestHelper.Login();
            int int_packed = AddOrder("DA" + str_tag), int_free = AddOrder("DB" + str_tag);
            // A container whose lotNo equals order DA's number marks DA as packed. Its boxNo
            // contains str_tag, so CleanUp deletes it.
            CommonBLLFun.ExecuteSqlTran(new List<m_keyValue> { new m_keyValue("insert into tb_container(boxNo, lotNo) values (@boxNo, @lotNo)",
                new List<m_keyValue> { new m_keyValue("@boxNo", "DBOX" + str_tag), new m_keyValue("@lotNo", "DA" + str_tag) }) }, null);
            frmPurchaseOrder_list list = OpenFromMain<frmPurchaseOrder_list>(main, "ts_orderList_Click");
            bll_purchase_order_head bll_head = new bll_purchase_order_head();
            try
            {
                FormsTestHelper.Run(() => FormsTestHelper.Get<TextBox>(list, "txt_keyWord").Text = str_tag);
                FormsTestHelper.Invoke(list, "btn_search_Click");
                // Each order is made the current row, and Delete is confirmed with Yes; each
                // attempt shows exactly one message, whether it deletes or refuses.
                foreach (int int_id in new[] { int_packed, int_free })
                {
                    FormsTestHelper.Run(() =>
                    {
                        DataGridView dg_list = FormsTestHelper.Get<DataGridView>(list, "dg_list");
                        dg_list.CurrentCell = dg_list.Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells["id"].Value == int_id).Cells["orderNo"];
                    });
                    FormsTestHelper.Answer(DialogResult.Yes);
                    FormsTestHelper.Invoke(list, "tlsbtn_delete_Click");
                    Assert.Single(FormsTestHelper.Messages);
                }
                Assert.NotNull(bll_head.GetModel(int_packed));
                // The packed order survives and the free one is gone.
                Assert.Null(bll_head.GetModel(int_free));
            }
            finally
            {
                Close(list);
                CleanUp();
            }
        }

        [Fact]
        public void A_label_batch_is_generated_exported_and_printed()
        {
            frmMain main = FormsTestHelper.Login();
            frmProductLable_list list = OpenFromMain<frmProductLable_list>(main, "ts_productLable_Click");
            FormsTestHelper.Invoke(list, "tlsbtn_addnew_Click");
            frmProductLable_edit edit = FormsTestHelper.Run(() => main.MdiChildren.OfType<frmProductLable_edit>().Single());
            // The line code is two random upper-case letters, A to Z.
            string str_line = ((char)('A' + new Random().Next(26))).ToString() + ((char)('A' + new Random().Next(26))).ToString();
            string str_lab = Path.Combine(Application.StartupPath, "lab", "product.btw");
            string str_jobs = Path.Combine(Application.StartupPath, "btPrint", "bartender_jobs.txt");
            try
            {
                // 生成: 线别两位, 3 份
                FormsTestHelper.Run(() =>
                {
                    FormsTestHelper.Get<TextBox>(edit, "txt_productTypeCode").Text = str_line;
                    FormsTestHelper.Get<TextBox>(edit, "txt_SNQty").Text = "3";
                });
                // 状态栏依次显示的消息 (成功消息随后被查询结果的消息替换)
                List<string> ilst_status = new List<string>();
                ToolStripStatusLabel lab_status = FormsTestHelper.Get<ToolStripStatusLabel>(main, "toolStrip_contact");
                // The status label is watched through TextChanged because the success text is
                // replaced by a later message before the save handler returns.
                EventHandler onStatus = (o, e) => ilst_status.Add(lab_status.Text);
                FormsTestHelper.Run(() => lab_status.TextChanged += onStatus);
                FormsTestHelper.Answer(DialogResult.Yes);
                FormsTestHelper.Invoke(edit, "tlsbtn_save_Click");
                FormsTestHelper.Run(() => lab_status.TextChanged -= onStatus);
                Assert.Contains("标签信息已生成并保存成功!", ilst_status);
                // edit.int_Id holds the id of the head the save created.
                m_genrate_lable_head head = new bll_genrate_lable_head().GetModel(edit.int_Id);
                // The labels carry tomorrow's date: manufactureDate, the day digits in the SN, and
                // the year and month looked up for the codes.
                DateTime dt_date = DateTime.Now.AddDays(1);
                Assert.Equal(dt_date.ToString("yyyy-MM-dd"), head.manufactureDate);
                Assert.StartsWith("SC" + DateTime.Now.ToString("yyyyMMdd"), head.docNo);
                Assert.Equal(new bll_para().GetList(new List<m_condition> { new m_condition("utype", "yearCode"), new m_condition("utitle", dt_date.ToString("yyyy")) }, "").Single().uvalue, head.yearCode);
                Assert.Equal(new bll_para().GetList(new List<m_condition> { new m_condition("utype", "monthCode"), new m_condition("utitle", dt_date.ToString("MM")) }, "").Single().uvalue, head.monthCode);
                // The expected SNs are 0229LC + year code + month code + tomorrow's two-digit day
                // + line + a four-digit serial from snFrom. With snFrom 1 the serials end in 0001,
                // 0002 and 0003, in id order.
                string[] str_expected = Enumerable.Range(head.snFrom, 3)
                    .Select(i => "0229LC" + head.yearCode + head.monthCode + dt_date.ToString("dd") + str_line + i.ToString("0000")).ToArray();
                IList<m_genrate_lable_detail> details = new bll_genrate_lable_detail().GetList(Where("headId", head.id), " order by id");
                Assert.Equal(str_expected, details.Select(d => d.SN).ToArray());

                // 导出: datPrint 下的 .xls, 读回的 SN 列就是这三个
                string str_datPrint = Path.Combine(Application.StartupPath, "datPrint");
                // Old exports are removed first so that Single finds only the file this click
                // writes.
                foreach (string str_old in Directory.GetFiles(str_datPrint, "ExportBill_*.xls")) File.Delete(str_old);
                FormsTestHelper.Run(() => FormsTestHelper.Get<ToolStripButton>(edit, "tlsbtn_export").PerformClick());
                string str_export = Directory.GetFiles(str_datPrint, "ExportBill_*.xls").Single();
                DataTable dt = new ExcelReader().ReadFile(str_export);
                Assert.Equal(str_expected, dt.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["SN号"])).ToArray());

                // 打印: 选模板(frmSelectLab), config.xml 为 bt7.75, BarTender 替身记下打印任务
                Assert.Equal("bt7.75", XMLFun.GetXmlValue("PrintProductLable", "value"));
                // 模板随程序放在 lab\ 下; 测试运行时的程序目录是 runner 的目录
                Directory.CreateDirectory(Path.GetDirectoryName(str_lab));
                // The template is looked up under the program directory; an empty product.btw is
                // written when none exists so template selection has a file.
                if (!File.Exists(str_lab)) File.WriteAllText(str_lab, "");
                FormsTestHelper.Run(() => FormsTestHelper.Get<CheckBox>(edit, "check_all").Checked = true);
                FormsTestHelper.Answer(DialogResult.Yes);
                // Yes answers the print confirm, and frmSelectLab is accepted with its default
                // choice.
                FormsTestHelper.Answer<frmSelectLab>(f => FormsTestHelper.Invoke(f, "btn_ok_Click"));
                FormsTestHelper.Invoke(edit, "tlsbtn_print_Click");
                Assert.Equal(new[] { "确认要打印产品标签吗？" }, FormsTestHelper.Messages);
                // Printing sets isPrint to 1 on every detail of the batch.
                Assert.All(new bll_genrate_lable_detail().GetList(Where("headId", head.id), ""), d => Assert.Equal(1, d.isPrint));
                string str_job = "";
                // The job file is written asynchronously, so it is polled up to 100 times at 200
                // ms, 20 seconds in all, until the third SN appears.
                for (int i = 0; i < 100 && !str_job.Contains(str_expected[2]); i++)
                {
                    Thread.Sleep(200);
                    str_job = File.Exists(str_jobs) ? File.ReadAllText(str_jobs) : "";
                }
                Assert.Contains("product.btw", str_job);
                Assert.Contains("/PRN=PDF", str_job);
                // Each printed row is a tab-separated line: row 0229, then the SN twice.
                Assert.Contains("row 0229\t" + str_expected[0] + "\t" + str_expected[0], str_job);
            }
            finally
            {
                Close(edit);
                Close(list);
                // The SNs hold no str_tag, so the batch head id is passed to delete the head and
                // its details.
                CleanUp(edit.int_Id);
            }
        }

        [Fact]
        public void A_scanned_serial_is_registered_once_and_a_repeat_or_unknown_code_is_refused()
        {
            frmMain main = FormsTestHelper.Login();
            m_goods goods = AddGoods("TD" + str_tag, 1);
            frmProductLable_list list = OpenFromMain<frmProductLable_list>(main, "ts_productLable_Click");
            FormsTestHelper.Invoke(list, "tlsbtn_goTD_Click");
            frmProductTD td = FormsTestHelper.Run(() => main.MdiChildren.OfType<frmProductTD>().Single());
            // The serial is the goods code plus "#0001"; the goods has pack quantity 1.
            string str_SN = goods.goodsCode + "#0001";
            bll_genrate_lable_detail bll_detail = new bll_genrate_lable_detail();
            try
            {
                FormsTestHelper.Answer(DialogResult.OK);
                // OK answers the message raised by the first scan. A known serial creates a detail
                // named after the goods with the logged-in creator, and the box is cleared.
                Enter(td, "txt_SN", str_SN, "txt_SN_KeyPress");
                m_genrate_lable_detail detail = bll_detail.GetList(Where("SN", str_SN), "").Single();
                Assert.Equal(goods.goodsName, detail.item);
                Assert.Equal("admin", detail.creator);
                Assert.Equal("", FormsTestHelper.Run(() => FormsTestHelper.Get<TextBox>(td, "txt_SN").Text));

                // A repeat serial and an unknown code are both refused. Only the one row exists
                // afterwards, and the unknown text stays in the box.
                Enter(td, "txt_SN", str_SN, "txt_SN_KeyPress");
                Enter(td, "txt_SN", "NO" + str_tag + "#0001", "txt_SN_KeyPress");
                Assert.Single(bll_detail.GetList(Where("SN", str_SN), ""));
                Assert.Empty(bll_detail.GetList(Where("SN", "NO" + str_tag + "#0001"), ""));
                Assert.Equal("NO" + str_tag + "#0001", FormsTestHelper.Run(() => FormsTestHelper.Get<TextBox>(td, "txt_SN").Text));
            }
            finally
            {
                Close(td);
                Close(list);
                CleanUp();
            }
        }

        [Fact]
        public void A_product_is_scanned_its_pack_quantity_of_times_and_graded()
        {
            frmMain main = FormsTestHelper.Login();
            m_goods goods = AddGoods("CK" + str_tag, 2);
            string str_SN = goods.goodsCode + "#0001";
            bll_genrate_lable_detail bll_detail = new bll_genrate_lable_detail();
            // The label row is inserted directly with empty text fields, so creatorCheck starts as
            // "" and the check form finds the SN.
            int int_id = bll_detail.Add(new m_genrate_lable_detail { SN = str_SN, item = goods.goodsName, creator = "admin", createDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                productCode = "", model = "", manufacturer = "", manufactureDate = "", origin = "", SNText = "", creatorCheck = "", createDateCheck = "" });
            frmProductCheck_list list = OpenFromMain<frmProductCheck_list>(main, "ts_productCheck_Click");
            FormsTestHelper.Invoke(list, "tlsbtn_check_Click");
            frmProductCheck check = FormsTestHelper.Run(() => main.MdiChildren.OfType<frmProductCheck>().Single());
            try
            {
                FormsTestHelper.Answer(DialogResult.Yes);
                // Yes answers the grade confirm, and the InputBox handler enters grade B.
                FormsTestHelper.Answer<InputBox>(f =>
                {
                    FormsTestHelper.Get<TextBox>(f, "txt_input").Text = "B";
                    FormsTestHelper.Invoke(f, "btn_ok_Click");
                });
                // With pack quantity 2 the first scan records nothing on the row; the second scan
                // triggers the grade prompt and the check.
                Enter(check, "txt_SN", str_SN, "txt_SN_KeyPress");
                Assert.Equal("", bll_detail.GetModel(int_id).creatorCheck);
                Enter(check, "txt_SN", str_SN, "txt_SN_KeyPress");
                Assert.Equal(new[] { "请确认当前产品等级是否为：B" }, FormsTestHelper.Messages);

                m_genrate_lable_detail detail = bll_detail.GetModel(int_id);
                Assert.Equal("B", detail.model);
                // A finished check sets isPrint to 2, stores the grade in model and records the
                // checker and the check time.
                Assert.Equal(2, detail.isPrint);
                Assert.Equal("admin", detail.creatorCheck);
                Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), detail.createDateCheck);

                // 检验列表列出该标签
                FormsTestHelper.Run(() => FormsTestHelper.Get<TextBox>(list, "txt_SN_search").Text = str_SN);
                FormsTestHelper.Invoke(list, "btn_search_Click");
                Assert.Equal("B", FormsTestHelper.Run(() => FormsTestHelper.Get<DataGridView>(list, "dg_list").Rows.Cast<DataGridViewRow>().Single().Cells["model"].Value));
            }
            finally
            {
                Close(check);
                Close(list);
                CleanUp();
            }
        }

        [Fact]
        public void The_label_grid_keeps_letters_out_of_a_number_column_but_passes_tab_escape_delete_and_ctrl_keys()
        {
            FormsTestHelper.Run(() =>
            {
                using (Form f = new Form())
                {
                    mygridview_input dg = new mygridview_input { Dock = DockStyle.Fill };
                    dg.Columns.Add("qty", "数量");
                    // The N2 format marks the column as numeric, which is what makes the grid
                    // filter letter keys.
                    dg.Columns[0].DefaultCellStyle.Format = "N2";
                    f.Controls.Add(dg);
                    f.Show();
                    dg.Rows.Add(1m);
                    dg.CurrentCell = dg[0, 0];
                    System.Reflection.MethodInfo mi = typeof(mygridview_input).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    // ProcessCmdKey returns true when the grid handles the key itself, so true
                    // here means the key never reaches the cell.
                    Func<Keys, bool> swallowed = k => (bool)mi.Invoke(dg, new object[] { new Message(), k });
                    Assert.True(swallowed(Keys.A));
                    // A digit, Tab, Escape, Delete and Ctrl+V all return false and pass on to
                    // normal handling; the key name labels any failure.
                    foreach (Keys k in new[] { Keys.D5, Keys.Tab, Keys.Escape, Keys.Delete, Keys.Control | Keys.V })
                        Assert.False(swallowed(k), k.ToString());
                }
            });
        }
    }
}
