using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selnovia.BLL;
using Selnovia.Common;
using Selnovia.Forms;
using Selnovia.Forms.mg_packing;
using Selnovia.Model;
using Selnovia.Model.common;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Selnovia.Tests
{
    /// <summary>
    /// 装箱与出货: 扫描装箱(订单)、装箱明细/产品装箱、装箱汇总、装大箱/出库
    /// </summary>
    public class PackingFormsTests
    {
        /// <summary>
        /// 一个商品, 一张订购2件的订单, 产品条码 #0001、#0002 已投单已检验, #0003 已投单未检验
        /// </summary>
        private class PackingData : IDisposable
        {
            public readonly string str_tag = "PK" + Guid.NewGuid().ToString("N").Substring(0, 8);
            public readonly int int_goodsId, int_orderId;
            private readonly List<int> ilst_lableId = new List<int>();

            public PackingData()
            {
                m_goods obj_goods = new m_goods();
                obj_goods.goodsCode = str_tag;
                obj_goods.goodsName = "测试商品" + str_tag;
                obj_goods.barCode = "";
                int_goodsId = new bll_goods().Add(obj_goods);

                m_purchase_order_head obj_order = new m_purchase_order_head();
                obj_order.orderNo = "O" + str_tag;
                obj_order.sysOrderNo = "O" + str_tag;
                obj_order.customerName = "测试客户";
                obj_order.receiver = "收货人";
                obj_order.createDate = DateTime.Now;
                obj_order.updateLastDate = DateTime.Now;
                int_orderId = new bll_purchase_order_head().Add(obj_order);

                m_purchase_order_detail obj_detail = new m_purchase_order_detail();
                obj_detail.headId = int_orderId;
                obj_detail.goodsId = int_goodsId;
                obj_detail.goodsCode = str_tag;
                obj_detail.goodsName = obj_goods.goodsName;
                obj_detail.purchaseQty = 2;
                obj_detail.createDate = DateTime.Now;
                obj_detail.updateLastDate = DateTime.Now;
                new bll_purchase_order_detail().Add(obj_detail);

                for (int i = 1; i <= 3; i++)
                {
                    m_genrate_lable_detail obj_lable = new m_genrate_lable_detail();
                    obj_lable.SN = SN(i);
                    obj_lable.item = obj_goods.goodsName;
                    obj_lable.createDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    obj_lable.SNText = i < 3 ? "A" : "";
                    obj_lable.creatorCheck = i < 3 ? "admin" : "";
                    obj_lable.createDateCheck = i < 3 ? obj_lable.createDate : "";
                    ilst_lableId.Add(new bll_genrate_lable_detail().Add(obj_lable));
                }
            }

            public string OrderNo { get { return "O" + str_tag; } }
            public string SN(int i) { return str_tag + "#000" + i; }

            public IList<m_order_packing_list> Packed()
            {
                return new bll_order_packing_list().GetList(Cond("orderNo", OrderNo), " order by id");
            }

            public void Dispose()
            {
                bll_container obj_container = new bll_container();
                foreach (m_container obj_box in obj_container.GetList(Cond("lotNo", OrderNo), ""))
                    obj_container.DeleteContainerAndProduct(obj_box.id);
                bll_packing_list obj_pk = new bll_packing_list();
                foreach (m_packing_list obj_row in obj_pk.GetList(Cond("SN", SN(1)), ""))
                    obj_pk.Delete(obj_row.id);
                foreach (m_container obj_box in obj_container.GetList(Cond("boxNoCustom", "B" + str_tag), ""))
                    obj_container.Delete(obj_box.id);
                new bll_purchase_order_head().Delete(int_orderId);
                new bll_goods().Delete(int_goodsId);
                foreach (int int_id in ilst_lableId)
                    new bll_genrate_lable_detail().Delete(int_id);
            }
        }

        private static IList<m_condition> Cond(string str_key, object obj_value)
        {
            return new List<m_condition> { new m_condition(str_key, obj_value, "=") };
        }

        /// <summary>左侧菜单点击节点(frmMain.tv_leftMenu_NodeMouseClick), 返回打开的子窗体</summary>
        private static T OpenFromMenu<T>(frmMain main, string str_funCode) where T : Form
        {
            MethodInfo mi = typeof(frmMain).GetMethod("tv_leftMenu_NodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
            return FormsTestHelper.Run(() =>
            {
                mi.Invoke(main, new object[] { null, new TreeNodeMouseClickEventArgs(new TreeNode { Name = str_funCode }, MouseButtons.Left, 1, 0, 0) });
                return Child<T>(main);
            });
        }

        private static T Child<T>(frmMain main) where T : Form
        {
            return FormsTestHelper.Run(() => main.MdiChildren.OfType<T>().Single());
        }

        private static void Close(params Form[] forms)
        {
            FormsTestHelper.Run(() => { foreach (Form f in forms) f.Close(); });
        }

        /// <summary>文本框输入后回车(其KeyPress处理)</summary>
        private static void Scan(Form form, string str_textBox, string str_text, string str_handler = null)
        {
            TextBox txt = FormsTestHelper.Get<TextBox>(form, str_textBox);
            MethodInfo mi = form.GetType().GetMethod(str_handler ?? str_textBox + "_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            FormsTestHelper.Run(() =>
            {
                txt.Text = str_text;
                ((ContainerControl)form).ActiveControl = txt;
                try { mi.Invoke(form, new object[] { txt, new KeyPressEventArgs((char)13) }); }
                catch (TargetInvocationException ex) { throw ex.InnerException; }
            });
        }

        private static void SelectTab(Form form, string str_tab)
        {
            TabControl tab = FormsTestHelper.Get<TabControl>(form, "tabCtl_menu");
            FormsTestHelper.Run(() => tab.SelectedTab = FormsTestHelper.Get<TabPage>(form, str_tab));
        }

        /// <summary>
        /// 运行一个打开frmPrintBoxLable的处理: 在对话框中选打印机和箱标模板, 按打印(确认"是否打印标签?"),
        /// 返回BarTender替身记下的这次作业
        /// </summary>
        private static string PrintThroughBoxLable(Form form, string str_handler, string str_expect)
        {
            string str_lab = Path.Combine(Application.StartupPath, "lab", "boxLab", "test_" + Guid.NewGuid().ToString("N") + ".btw");
            string str_jobs = Path.Combine(Application.StartupPath, "btPrint", "bartender_jobs.txt");
            int int_jobsLength = File.Exists(str_jobs) ? File.ReadAllText(str_jobs).Length : 0;
            File.Copy(Path.Combine(Application.StartupPath, "btPrint", "CnNew.dll"), str_lab);
            Timer obj_timer = null;
            try
            {
                FormsTestHelper.Answer(DialogResult.Yes);
                bool bln_pressed = false;
                FormsTestHelper.Run(() =>
                {
                    obj_timer = new Timer { Interval = 100 };
                    obj_timer.Tick += (sender, e) =>
                    {
                        frmPrintBoxLable frm = Application.OpenForms.OfType<frmPrintBoxLable>().FirstOrDefault(f => f.Visible);
                        if (frm == null || bln_pressed)
                            return;
                        bln_pressed = true;
                        ComboBox combo = FormsTestHelper.Get<ComboBox>(frm, "combo_printer");
                        if (combo.SelectedIndex < 0)
                            combo.SelectedIndex = 0;
                        ListBox lst = FormsTestHelper.Get<ListBox>(frm, "lstTemplate");
                        lst.SelectedItem = Path.GetFileName(str_lab);
                        FormsTestHelper.Invoke(frm, "btn_cmdPrint_Click");
                    };
                    obj_timer.Start();
                });
                FormsTestHelper.Invoke(form, str_handler);
                Assert.True(bln_pressed);
                Assert.Contains("是否打印标签?", FormsTestHelper.Messages);
                // 替身程序不等待, 读它写下的作业
                for (int i = 0; i < 100; i++)
                {
                    string str_job = File.Exists(str_jobs) ? File.ReadAllText(str_jobs).Substring(int_jobsLength) : "";
                    if (str_job.Contains(str_expect))
                        return str_job;
                    Thread.Sleep(100);
                }
                throw new Exception("BarTender job not recorded: " + str_expect);
            }
            finally
            {
                FormsTestHelper.Run(() => obj_timer?.Dispose());
                File.Delete(str_lab);
            }
        }

        [Fact]
        public void The_toolbar_route_to_packing_is_locked_by_the_licence_check_the_menu_route_is_not()
        {
            frmMain main = FormsTestHelper.Login();
            FormsTestHelper.Invoke(main, "ts_productPacking_Click");
            frmOrderBox_list frm = Child<frmOrderBox_list>(main);
            Assert.False(FormsTestHelper.Get<Panel>(frm, "panel_right").Enabled);
            Assert.False(FormsTestHelper.Get<ToolStrip>(frm, "toolStrip").Enabled);
            Close(frm);

            frm = OpenFromMenu<frmOrderBox_list>(main, "ContainerOther_list");
            Assert.True(FormsTestHelper.Get<Panel>(frm, "panel_right").Enabled);
            Assert.True(FormsTestHelper.Get<ToolStrip>(frm, "toolStrip").Enabled);
            Close(frm);
        }

        [Fact]
        public void Goods_of_an_order_are_scanned_into_a_new_box_and_its_label_is_printed()
        {
            frmMain main = FormsTestHelper.Login();
            using (PackingData data = new PackingData())
            {
                frmOrderBox_list frm = OpenFromMenu<frmOrderBox_list>(main, "ContainerOther_list");
                try
                {
                    Scan(frm, "txt_orderNo", data.OrderNo);
                    Scan(frm, "txt_SN", data.SN(1));
                    Scan(frm, "txt_SN", data.str_tag);

                    IList<m_order_packing_list> ilst_packed = data.Packed();
                    Assert.Equal(new[] { data.SN(1), data.str_tag }, ilst_packed.Select(p => p.SN));
                    Assert.Equal(ilst_packed[0].containerId, ilst_packed[1].containerId);
                    m_container obj_box = new bll_container().GetModel(ilst_packed[0].containerId);
                    Assert.StartsWith("YY9XG" + DateTime.Now.ToString("yyMM"), obj_box.boxNo);
                    Assert.Equal(obj_box.boxNo, obj_box.boxNoCustom);
                    Assert.Equal(data.OrderNo, obj_box.lotNo);
                    Assert.Equal(2, new bll_purchase_order_head().GetModel(data.int_orderId).packStateType);

                    string str_job = PrintThroughBoxLable(frm, "tlsbtn_closeBox_Click", obj_box.boxNo);
                    Assert.Contains("/C=1", str_job);
                    Assert.Contains("row " + obj_box.boxNo + "\t" + data.OrderNo + "\t测试客户", str_job);
                    obj_box = new bll_container().GetModel(obj_box.id);
                    Assert.Equal(1, obj_box.isPrint);
                    Assert.Equal(2, obj_box.qty);
                    Assert.Equal("", FormsTestHelper.Get<Label>(frm, "lab_boxNo").Text);
                }
                finally
                {
                    Close(frm);
                }
            }
        }

        [Fact]
        public void A_serial_not_checked_not_registered_already_packed_or_over_the_order_quantity_is_refused()
        {
            frmMain main = FormsTestHelper.Login();
            using (PackingData data = new PackingData())
            {
                frmOrderBox_list frm = OpenFromMenu<frmOrderBox_list>(main, "ContainerOther_list");
                Label lab_msg = FormsTestHelper.Get<Label>(frm, "lab_msg");
                try
                {
                    Scan(frm, "txt_orderNo", data.OrderNo);
                    Scan(frm, "txt_SN", data.SN(1));
                    string str_boxNo = FormsTestHelper.Get<Label>(frm, "lab_boxNo").Text;

                    Scan(frm, "txt_SN", data.SN(1));
                    Assert.Equal("装箱失败: 产品条码[ " + data.SN(1) + " ]已经在[" + str_boxNo + "]包装箱内。", lab_msg.Text);
                    Scan(frm, "txt_SN", data.SN(3));
                    Assert.Equal("装箱失败: 产品条码[ " + data.SN(3) + " ]未扫描检验。", lab_msg.Text);
                    Scan(frm, "txt_SN", data.SN(9));
                    Assert.Equal("装箱失败: 产品条码[ " + data.SN(9) + " ]未投单。", lab_msg.Text);
                    FormsTestHelper.Get<TextBox>(frm, "txt_qty").Text = "2";
                    Scan(frm, "txt_SN", data.str_tag);
                    Assert.Equal("装箱失败: 商品[ " + data.str_tag + " ]装箱数量[ 3 ]超出订单数量[ 2 ]。", lab_msg.Text);

                    Assert.Single(data.Packed());
                }
                finally
                {
                    Close(frm);
                }
            }
        }

        [Fact]
        public void A_product_is_scanned_into_a_box_and_out_of_it_again()
        {
            frmMain main = FormsTestHelper.Login();
            using (PackingData data = new PackingData())
            {
                // 装箱明细受注册检查锁定(工具栏不可用), 其处理仍按原样打开扫描窗体
                frmScanBoxOrderPacking_list frm_list = OpenFromMenu<frmScanBoxOrderPacking_list>(main, "ProductPacking");
                Assert.False(FormsTestHelper.Get<ToolStrip>(frm_list, "toolStrip").Enabled);
                FormsTestHelper.Invoke(frm_list, "tlsbtn_scan_Click");
                frmScanBoxPacking frm = Child<frmScanBoxPacking>(main);
                frmScanBoxPacking_list frm_boxes = null;
                try
                {
                    Scan(frm, "txt_boxNo", "B" + data.str_tag);
                    Scan(frm, "txt_SN", data.SN(1));
                    IList<m_packing_list> ilst_packed = new bll_packing_list().GetList(Cond("SN", data.SN(1)), "");
                    Assert.Equal("B" + data.str_tag, ilst_packed.Single().boxNoCustom);
                    Assert.Equal(DateTime.Today, new bll_container().GetList(Cond("boxNoCustom", "B" + data.str_tag), "").Single().createDate.Date);

                    FormsTestHelper.Invoke(frm, "tlsbtn_goTD_Click");
                    frm_boxes = Child<frmScanBoxPacking_list>(main);
                    FormsTestHelper.Get<TextBox>(frm_boxes, "txts_boxNo").Text = "B" + data.str_tag;
                    FormsTestHelper.Invoke(frm_boxes, "btn_search_Click");
                    DataGridView dg_product = FormsTestHelper.Get<DataGridView>(frm_boxes, "dg_product");
                    Assert.Equal(data.SN(1), FormsTestHelper.Run(() => dg_product.Rows[0].Cells["SN"].Value));

                    SelectTab(frm, "tabPage_out");
                    // 从别的箱出箱: 指出该箱中没有此条码, 不出箱
                    Scan(frm, "txt_boxNo", "X" + data.str_tag);
                    Scan(frm, "txt_SN", data.SN(1));
                    Assert.Contains("在包装箱[X" + data.str_tag + "]中", FormsTestHelper.Run(() => FormsTestHelper.Get<ToolStripStatusLabel>(main, "toolStrip_contact").Text));
                    Assert.Single(new bll_packing_list().GetList(Cond("SN", data.SN(1)), ""));
                    Scan(frm, "txt_boxNo", "B" + data.str_tag);
                    Scan(frm, "txt_SN", data.SN(1));
                    Assert.Empty(new bll_packing_list().GetList(Cond("SN", data.SN(1)), ""));
                }
                finally
                {
                    Close(frm, frm_list);
                    if (frm_boxes != null)
                        Close(frm_boxes);
                }
            }
        }

        [Fact]
        public void The_summary_shows_the_packed_quantity()
        {
            frmMain main = FormsTestHelper.Login();
            using (PackingData data = new PackingData())
            {
                int int_boxId = new bll_container().Add(new m_container { boxNo = "B" + data.str_tag, boxNoCustom = "B" + data.str_tag, lotNo = data.OrderNo, createDate = DateTime.Now });
                foreach (int i in new[] { 1, 2 })
                    new bll_order_packing_list().Add(new m_order_packing_list { containerId = int_boxId, orderNo = data.OrderNo, goodsId = data.int_goodsId, goodsCode = data.str_tag, SN = data.SN(i), itemName = "测试商品", qty = 1 });

                frmScanBoxOrderPacking_listPrint frm = OpenFromMenu<frmScanBoxOrderPacking_listPrint>(main, "ProductLable");
                try
                {
                    FormsTestHelper.Get<TextBox>(frm, "txts_orderNo").Text = data.OrderNo;
                    FormsTestHelper.Invoke(frm, "btn_search_Click");
                    DataGridView dg_list = FormsTestHelper.Get<DataGridView>(frm, "dg_list");
                    DataRow dr = FormsTestHelper.Run(() => ((DataTable)dg_list.DataSource).Rows.Cast<DataRow>().Single());
                    Assert.Equal(data.str_tag, dr["goodsCode"]);
                    Assert.Equal(2, Convert.ToInt32(dr["qty"]));
                    Assert.Equal(1, Convert.ToInt32(dr["boxQty"]));
                }
                finally
                {
                    Close(frm);
                }
            }
        }

        [Fact]
        public void A_box_is_shipped_and_the_shipment_is_cancelled()
        {
            frmMain main = FormsTestHelper.Login();
            using (PackingData data = new PackingData())
            {
                int int_boxId = new bll_container().Add(new m_container { boxNo = "B" + data.str_tag, boxNoCustom = "B" + data.str_tag, lotNo = data.OrderNo, createDate = DateTime.Now, creatorCK = "", createDateCK = "" });
                FormsTestHelper.Invoke(main, "ts_exportDetail_Click");
                frmContainerPacking_list frm_list = Child<frmContainerPacking_list>(main);
                FormsTestHelper.Invoke(frm_list, "tlsbtn_scanCK_Click");
                frmScanBoxCK frm = Child<frmScanBoxCK>(main);
                frmScanBoxCK_list frm_shipped = null;
                try
                {
                    FormsTestHelper.Get<TextBox>(frm, "txt_boxNo").Text = "B" + data.str_tag;
                    FormsTestHelper.Invoke(frm, "btn_OK_Click");
                    Assert.Equal("admin", new bll_container().GetModel(int_boxId).creatorCK);

                    FormsTestHelper.Invoke(frm, "tlsbtn_goTD_Click");
                    frm_shipped = Child<frmScanBoxCK_list>(main);
                    FormsTestHelper.Get<TextBox>(frm_shipped, "txts_boxNo").Text = "B" + data.str_tag;
                    FormsTestHelper.Invoke(frm_shipped, "btn_search_Click");
                    Assert.Equal(1, FormsTestHelper.Run(() => FormsTestHelper.Get<DataGridView>(frm_shipped, "dg_list").Rows.Count));

                    SelectTab(frm, "tabPage_out");
                    FormsTestHelper.Get<TextBox>(frm, "txt_boxNo").Text = "B" + data.str_tag;
                    FormsTestHelper.Invoke(frm, "btn_OK_Click");
                    Assert.Equal("", new bll_container().GetModel(int_boxId).creatorCK);
                }
                finally
                {
                    Close(frm, frm_list);
                    if (frm_shipped != null)
                        Close(frm_shipped);
                }
            }
        }
    }
}
