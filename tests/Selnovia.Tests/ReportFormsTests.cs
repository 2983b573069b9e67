/*
 * Drives the warehouse client's report, export, device-management and data-import screens end to
 * end against the database named by "ConnectionString". Each test seeds rows marked with the
 * per-instance prefix str_tag and logs in through FormsTestHelper to get a frmMain. It opens a
 * screen by calling the menu handler's name, sets control values inside FormsTestHelper.Run and
 * fires button handlers by name with FormsTestHelper.Invoke. It then checks grids, status text,
 * files or tables. Message-box and file-dialog answers are queued before the handler that shows
 * the dialog, and finally blocks close the form and delete rows carrying the tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Selnovia.BLL;
using Selnovia.Common;
using Selnovia.DBUtility;
using Selnovia.Forms;
using Selnovia.Forms.cmn_forms;
using Selnovia.Forms.mg_basic;
using Selnovia.Forms.report_center;
using Selnovia.Model;
using Selnovia.Model.common;
using Xunit;

namespace Selnovia.Tests
{
    /// <summary>
    /// 报表中心(入库明细/出库明细/库存)、导出Excel、设备管理
    /// </summary>
    public class ReportFormsTests
    {
        /// <summary>
        /// Ten hex characters of a fresh GUID after "RPT" give a 13-character prefix that differs
        /// per instance. xUnit creates a new class instance for each test, so each test seeds and
        /// deletes only its own rows, with suffixes such as "A", "X" or "1".
        /// </summary>
        private readonly string str_tag = "RPT" + Guid.NewGuid().ToString("N").Substring(0, 10);

        private static IList<m_keyValue> Parms(object[] values)
        {
            IList<m_keyValue> ilst_parm = new List<m_keyValue>();
            for (int i = 0; i < values.Length; i++)
            {
                ilst_parm.Add(new m_keyValue("@p" + i, values[i]));
            }
            return ilst_parm;
        }

        /// <summary>
        /// Runs a statement that returns nothing. It is used for setup the BLL calls here do not
        /// cover, such as backdating or direct inserts, and for tag-based cleanup.
        /// </summary>
        private static void RunSql(string str_sql, params object[] values)
        {
            SqlHelper.ExecuteSql("ConnectionString", str_sql, Parms(values));
        }

        /// <summary>
        /// Builds one packing-list line with fixed prices and names derived from the goods code. An
        /// empty exportNo leaves the line off any export, which the export test relies on.
        /// </summary>
        private static m_packlist NewLine(string str_importNo, string str_exportNo, string str_goodsCode, decimal qty)
        {
            return new m_packlist
            {
                importNo = str_importNo, exportNo = str_exportNo, goodsCode = str_goodsCode, goodsName = "报表商品" + str_goodsCode,
                outerCode = "W" + str_goodsCode, innerCode = "N" + str_goodsCode, unit = "个", qty = qty, inPrice = 2.5m, salePrice = 4m,
                pinyin = "", descriptionCN = "", importRemark = "", exportRemark = ""
            };
        }

        /// <summary>入库单(及明细)经BLL写入;int_daysAgo > 0 时把单据日期移到那天之前</summary>
        private void AddImport(string str_importNo, int int_daysAgo, params m_packlist[] lines)
        {
            // poNo carries the tag so that DeleteTestRows can find this head again.
            new bll_warehouse_import_head().Add(new m_warehouse_import_head { importNo = str_importNo, poNo = str_tag, scanner = "扫描员", remark = "" });
            foreach (m_packlist line in lines)
                new bll_packlist().Add(line);
            // The head is first added with its normal date and then moved back by a direct update.
            // 0 keeps it undated. 40 puts it 40 days back, which is outside a 5-day window but
            // inside the 60-to-30-day window.
            if (int_daysAgo > 0)
                RunSql("update tb_warehouse_import_head set createDate=@p0 where importNo=@p1", DateTime.Now.AddDays(-int_daysAgo), str_importNo);
        }

        /// <summary>
        /// Finds export heads by customerOrderNo and import heads by poNo, both equal to the tag,
        /// and deletes each through its BLL by id.
        /// </summary>
        private void DeleteTestRows()
        {
            bll_warehouse_export_head bll_export = new bll_warehouse_export_head();
            foreach (m_warehouse_export_head head in bll_export.GetList(new List<m_condition> { new m_condition("customerOrderNo", str_tag) }, ""))
                bll_export.Delete(head.id);
            bll_warehouse_import_head bll_import = new bll_warehouse_import_head();
            foreach (m_warehouse_import_head head in bll_import.GetList(new List<m_condition> { new m_condition("poNo", str_tag) }, ""))
                bll_import.Delete(head.id);
        }

        /// <summary>frmMain 的菜单处理打开报表,返回对应的MDI子窗体</summary>
        private static frmReport OpenReport(frmMain main, string str_handler, string str_reportName)
        {
            // Single fails if no report with that name, or more than one, is an MDI child. Each
            // test therefore closes its report in finally, so later tests do not see it.
            FormsTestHelper.Invoke(main, str_handler);
            return FormsTestHelper.Run(() => main.MdiChildren.OfType<frmReport>().Single(f => f.Str_ReportName == str_reportName));
        }

        private static List<string> GridColumn(DataGridView dgv, string str_column)
        {
            // Reads on the UI thread. Convert.ToString turns a null cell value into an empty
            // string, so empty cells compare as "".
            return FormsTestHelper.Run(() => dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[str_column].Value)).ToList());
        }

        [Fact]
        public void The_import_detail_report_filtered_by_date_shows_only_the_receipts_in_range()
        {
            frmMain main = FormsTestHelper.Login();
            frmReport report = null;
            try
            {
                // Receipt A is dated today and B 40 days back. A last-5-days window should return
                // only A, and a 60-to-30-days window only B.
                AddImport(str_tag + "A", 0, NewLine(str_tag + "A", "", str_tag + "1", 3));
                AddImport(str_tag + "B", 40, NewLine(str_tag + "B", "", str_tag + "2", 5));

                report = OpenReport(main, "ts_importDetail_Click", "importDetail");
                Assert.Equal("入库明细报表", report.Text);
                DataGridView dg_list = FormsTestHelper.Get<DataGridView>(report, "dg_list");
                FormsTestHelper.Run(() =>
                {
                    // The keyword keeps the grid to this test's rows, so other data in the
                    // database cannot change the expected lists.
                    FormsTestHelper.Get<TextBox>(report, "txt_keyWord").Text = str_tag;
                    FormsTestHelper.Get<DateTimePicker>(report, "dtp_begin").Value = DateTime.Today.AddDays(-5);
                    FormsTestHelper.Get<DateTimePicker>(report, "dtp_end").Value = DateTime.Today;
                });
                FormsTestHelper.Invoke(report, "btn_search_Click");
                Assert.Equal(new[] { str_tag + "A" }, GridColumn(dg_list, "importNo"));
                Assert.Equal(new[] { str_tag + "1" }, GridColumn(dg_list, "goodsCode"));

                FormsTestHelper.Run(() =>
                {
                    FormsTestHelper.Get<DateTimePicker>(report, "dtp_begin").Value = DateTime.Today.AddDays(-60);
                    FormsTestHelper.Get<DateTimePicker>(report, "dtp_end").Value = DateTime.Today.AddDays(-30);
                });
                FormsTestHelper.Invoke(report, "btn_search_Click");
                Assert.Equal(new[] { str_tag + "B" }, GridColumn(dg_list, "importNo"));
            }
            finally
            {
                FormsTestHelper.Run(() => report?.Close());
                DeleteTestRows();
            }
        }

        [Fact]
        public void The_export_detail_report_exports_its_rows_to_an_xls_that_reads_back()
        {
            frmMain main = FormsTestHelper.Login();
            frmReport report = null;
            try
            {
                // Three lines go on one receipt. Two are linked to export X and one has no export
                // number, so the export report is expected to show 2 rows.
                AddImport(str_tag + "A", 0,
                    NewLine(str_tag + "A", str_tag + "X", str_tag + "1", 3),
                    NewLine(str_tag + "A", str_tag + "X", str_tag + "2", 7),
                    NewLine(str_tag + "A", "", str_tag + "3", 1));
                // customerOrderNo carries the tag so cleanup removes this export head.
                new bll_warehouse_export_head().Add(new m_warehouse_export_head { exportNo = str_tag + "X", customerOrderNo = str_tag, scanner = "出库员", remark = "" });

                report = OpenReport(main, "ts_rpt_exportDetail_Click", "exportDetail");
                DataGridView dg_list = FormsTestHelper.Get<DataGridView>(report, "dg_list");
                FormsTestHelper.Run(() => FormsTestHelper.Get<TextBox>(report, "txt_keyWord").Text = str_tag);
                FormsTestHelper.Invoke(report, "btn_search_Click");
                Assert.Equal(2, FormsTestHelper.Run(() => dg_list.Rows.Count));

                // The export handler writes into datPrint under the application's startup folder.
                string str_dir = Path.Combine(Application.StartupPath, "datPrint");
                // export files are named by the second: an earlier one of the same second would be overwritten
                foreach (string str_old in Directory.GetFiles(str_dir, "ExportBill_*.xls")) File.Delete(str_old);
                FormsTestHelper.Invoke(report, "btn_export_Click");
                // Single also asserts that the export produced exactly one file.
                string str_file = Directory.GetFiles(str_dir, "ExportBill_*.xls").Single();

                ISheet sheet;
                using (FileStream fs = File.OpenRead(str_file))
                    sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                FormsTestHelper.Run(() =>
                {
                    // Only visible columns are compared, in grid order, against sheet columns
                    // 0..n-1. Row 0 holds the headers and grid row r sits at sheet row r+1.
                    List<DataGridViewColumn> cols = dg_list.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
                    Assert.Equal(cols.Select(c => c.HeaderText), cols.Select((c, i) => sheet.GetRow(0).GetCell(i).StringCellValue));
                    // Each grid value, converted with DBConvert.ToString, must match the cell text
                    // read back from the sheet.
                    for (int r = 0; r < dg_list.Rows.Count; r++)
                        Assert.Equal(cols.Select(c => DBConvert.ToString(dg_list.Rows[r].Cells[c.Index].Value)),
                            cols.Select((c, i) => Convert.ToString(sheet.GetRow(r + 1).GetCell(i))));
                    // No sheet row may follow the last data row, so the file holds the headers
                    // plus exactly the grid rows.
                    Assert.Null(sheet.GetRow(dg_list.Rows.Count + 1));
                });
                File.Delete(str_file);
            }
            finally
            {
                FormsTestHelper.Run(() => report?.Close());
                DeleteTestRows();
            }
        }

        [Fact]
        public void Device_management_lists_a_device_and_its_log_saves_its_stop_setting_and_deletes_it()
        {
            frmMain main = FormsTestHelper.Login();
            bll_client_sysInfo bll_client = new bll_client_sysInfo();
            bll_op_sysInfo bll_op = new bll_op_sysInfo();
            // optime is stored as a formatted string and not as a DateTime.
            bll_client.Add(new m_client_sysInfo { clientSN = str_tag, clientRegNo = "", optime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), oper = "admin", userName = "设备用户", userTel = "", showMsg = "", showMsgContent = "" });
            bll_op.Add(new m_op_sysInfo { clientSN = str_tag, userName = "设备用户", oper = "admin", model = "登录", udesc = "登录成功", optime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
            // The device list keys its items by this id in ListViewItem.Tag, which is how the test
            // picks the seeded device below.
            int int_id = bll_client.GetModel(str_tag).id;
            frmClinetMg form = null;
            try
            {
                // frmMain opens it modal (ShowDialog); shown here so that the test can drive it
                FormsTestHelper.Run(() => { form = new frmClinetMg { Owner = main }; form.Show(); });
                ListView listViewSN = FormsTestHelper.Get<ListView>(form, "listViewSN");
                // Selecting the item is expected to fill the detail text boxes checked next.
                FormsTestHelper.Run(() => listViewSN.Items.Cast<ListViewItem>().Single(i => Convert.ToString(i.Tag) == int_id.ToString()).Selected = true);
                Assert.Equal(str_tag, FormsTestHelper.Get<TextBox>(form, "txt_SN").Text);
                Assert.Equal("设备用户", FormsTestHelper.Get<TextBox>(form, "txt_userName").Text);

                // 设备登陆记录: 关键字与日期条件
                FormsTestHelper.Run(() => FormsTestHelper.Get<TextBox>(form, "txt_keyWord").Text = str_tag);
                FormsTestHelper.Invoke(form, "btn_search_Click");
                DataGridView dg_list = FormsTestHelper.Get<DataGridView>(form, "dg_list");
                // The log search should return just the one log entry seeded above for this
                // serial.
                Assert.Equal(new[] { "登录成功" }, GridColumn(dg_list, "udesc"));

                FormsTestHelper.Run(() =>
                {
                    FormsTestHelper.Get<CheckBox>(form, "ChkStop").Checked = true;
                    FormsTestHelper.Get<TextBox>(form, "txt_StopMsg").Text = "设备已停用";
                    FormsTestHelper.Get<CheckBox>(form, "ChkShow").Checked = true;
                    FormsTestHelper.Get<TextBox>(form, "txt_showMsgContent").Text = "请联系管理员";
                });
                // Checked boxes are expected to be stored as 1. The saved row is reloaded by id to
                // prove that the values reached the database.
                FormsTestHelper.Invoke(form, "btn_Save_Click");
                m_client_sysInfo obj_saved = bll_client.GetModel(int_id);
                Assert.Equal(1, obj_saved.isStop);
                Assert.Equal("设备已停用", obj_saved.showMsg);
                Assert.Equal(1, obj_saved.isShow);
                Assert.Equal("请联系管理员", obj_saved.showMsgContent);
                Assert.Equal("admin", obj_saved.oper);

                // Yes is queued first so that the delete confirmation proceeds. Messages then
                // holds exactly the confirmation prompt.
                FormsTestHelper.Answer(DialogResult.Yes);
                FormsTestHelper.Invoke(form, "btn_Delete_Click");
                Assert.Equal(new[] { "确认要删除吗?" }, FormsTestHelper.Messages);
                Assert.Null(bll_client.GetModel(int_id));
                // After the delete, the device's id must also be gone from the list view's Tags.
                Assert.DoesNotContain(int_id.ToString(), FormsTestHelper.Run(() => listViewSN.Items.Cast<ListViewItem>().Select(i => Convert.ToString(i.Tag)).ToList()));
            }
            finally
            {
                FormsTestHelper.Run(() => form?.Close());
                // Cleanup goes by serial, so the rows are removed even when an assertion stopped
                // the test before the delete.
                RunSql("delete from tb_client_sysInfo where clientSN=@p0", str_tag);
                RunSql("delete from tb_op_sysInfo where clientSN=@p0", str_tag);
            }
        }

        [Fact]
        public void Device_management_refuses_to_give_a_device_the_number_of_another()
        {
            frmMain main = FormsTestHelper.Login();
            bll_client_sysInfo bll_client = new bll_client_sysInfo();
            // Two devices, tag+"1" and tag+"2". The test edits the second to use the first's
            // serial and also ticks ChkStop.
            foreach (string str_sn in new[] { str_tag + "1", str_tag + "2" })
                bll_client.Add(new m_client_sysInfo { clientSN = str_sn, clientRegNo = "", optime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), oper = "admin", userName = "", userTel = "", showMsg = "", showMsgContent = "" });
            int int_id = bll_client.GetModel(str_tag + "2").id;
            frmClinetMg form = null;
            try
            {
                FormsTestHelper.Run(() =>
                {
                    form = new frmClinetMg { Owner = main };
                    form.Show();
                    FormsTestHelper.Get<ListView>(form, "listViewSN").Items.Cast<ListViewItem>().Single(i => Convert.ToString(i.Tag) == int_id.ToString()).Selected = true;
                    FormsTestHelper.Get<TextBox>(form, "txt_SN").Text = str_tag + "1";
                    FormsTestHelper.Get<CheckBox>(form, "ChkStop").Checked = true;
                });
                // OK is queued for the refusal message box that the save is expected to show.
                FormsTestHelper.Answer(DialogResult.OK);
                FormsTestHelper.Invoke(form, "btn_Save_Click");
                Assert.Equal(new[] { "当前设备号已存在，不能修改为重复设备号!" }, FormsTestHelper.Messages);
                m_client_sysInfo obj_kept = bll_client.GetModel(int_id);
                // The refused save must leave the row untouched: the serial stays tag+"2" and
                // isStop stays 0 although ChkStop was ticked.
                Assert.Equal(str_tag + "2", obj_kept.clientSN);
                Assert.Equal(0, obj_kept.isStop);
            }
            finally
            {
                FormsTestHelper.Run(() => form?.Close());
                // A like pattern on the prefix removes both seeded devices.
                RunSql("delete from tb_client_sysInfo where clientSN like @p0", str_tag + "%");
            }
        }

        [Fact]
        public void The_data_import_screen_opens_with_its_previews()
        {
            frmMain main = FormsTestHelper.Login();
            frmImportExcel f = OpenImportScreen(main);
            try
            {
                // A goods preview image is expected as soon as the screen opens. Choosing import
                // detail is expected to show panel_link, which holds the link number box.
                Assert.NotNull(FormsTestHelper.Get<PictureBox>(f, "picBox_goods").Image);
                ClickLabel(f, "lab_importDetail");
                Assert.True(FormsTestHelper.Run(() => FormsTestHelper.Get<Panel>(f, "panel_link").Visible));
            }
            finally
            {
                FormsTestHelper.Run(() => f.Close());
            }
        }

        /// <summary>Writes an .xls whose first sheet holds the rows (the first row is the header); a null cell stays empty.</summary>
        private static string WriteSheet(string str_name, params object[][] rows)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    if (rows[r][c] is string) row.CreateCell(c).SetCellValue((string)rows[r][c]);
                    else if (rows[r][c] != null) row.CreateCell(c).SetCellValue(Convert.ToDouble(rows[r][c]));
                }
            }
            // The file goes to the temp folder as name + ".xls". Writing the same name again
            // overwrites it, so the import tests reuse one file for both sheets.
            string str_file = Path.Combine(Path.GetTempPath(), str_name + ".xls");
            using (FileStream fs = File.Create(str_file))
                book.Write(fs);
            return str_file;
        }

        /// <summary>frmMain 的处理打开数据导入</summary>
        private static frmImportExcel OpenImportScreen(frmMain main)
        {
            FormsTestHelper.Invoke(main, "ts_importData_Click");
            // Single fails if the import screen did not open or was already open; the callers
            // close it in finally.
            return FormsTestHelper.Run(() => main.MdiChildren.OfType<frmImportExcel>().Single());
        }

        /// <summary>点选导入类型 (标签的 Click 事件)</summary>
        private static void ClickLabel(frmImportExcel f, string str_label)
        {
            Label lab = FormsTestHelper.Get<Label>(f, str_label);
            // Control.OnClick is protected, so it is found through reflection with NonPublic |
            // Instance and invoked. This raises the label's Click event as a user click would.
            FormsTestHelper.Run(() => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(lab, new object[] { EventArgs.Empty }));
        }

        /// <summary>数据导入: 点选导入类型, 填关联入库单号, 选择文件并导入; 返回状态栏的消息</summary>
        private static string ImportData(frmMain main, string str_label, string str_file, string str_linkNo)
        {
            frmImportExcel f = OpenImportScreen(main);
            try
            {
                ClickLabel(f, str_label);
                FormsTestHelper.Run(() => FormsTestHelper.Get<TextBox>(f, "txt_LinkNo").Text = str_linkNo);
                // OK answers the import's message box and AnswerFile answers its file dialog. Both
                // are queued before the handler runs.
                FormsTestHelper.Answer(DialogResult.OK);
                FormsTestHelper.AnswerFile(str_file);
                FormsTestHelper.Invoke(f, "btn_ImportData_Click");
                // The import reports its result in the main form's status label, so that text is
                // returned and not a dialog message.
                return FormsTestHelper.Run(() => FormsTestHelper.Get<ToolStripStatusLabel>(main, "toolStrip_contact").Text);
            }
            finally
            {
                FormsTestHelper.Run(() => f.Close());
            }
        }

        private static int ScalarInt(string str_sql, params object[] values)
        {
            return Convert.ToInt32(SqlHelper.ExecuteForScalar("ConnectionString", str_sql, Parms(values)));
        }

        [Fact]
        public void Data_import_adds_goods_and_their_new_category_and_refuses_a_sheet_with_an_empty_goods_code()
        {
            frmMain main = FormsTestHelper.Login();
            // Header row in the column order the goods import is expected to read.
            object[] head = { "序号", "货品类别", "货品代号", "货品名称", "货品描述", "单位", "内装数量", "进货价", "销售价", "库存上限", "库存下限" };
            string str_file = null;
            try
            {
                // An existing category named tag+"旧" is seeded, while the sheet names tag+"新",
                // which does not exist yet. The test expects that one to be created exactly once.
                RunSql("insert into tb_goods_type (uname,orderby,parentId,goodsCodeRule,description) values (@p0,0,0,'','')", str_tag + "旧");
                str_file = WriteSheet(str_tag,
                    head,
                    new object[] { 1, str_tag + "新", str_tag + "1", str_tag + "甲", "描述", "个", 6, 2.5, 4, 100, 10 },
                    new object[] { 2, str_tag + "新", null, str_tag + "乙", "", "箱", 12, 3, 5, 50, 5 });
                // Row 2 has no goods code cell, and the whole sheet is refused, so not even row 1
                // is added.
                Assert.Equal("货品信息导入失败:存在[货品代号]为空的记录,不能导入.", ImportData(main, "lab_goods", str_file, ""));
                Assert.Equal(0, ScalarInt("select count(*) from tb_goods where goodsName like @p0", str_tag + "%"));

                str_file = WriteSheet(str_tag,
                    head,
                    new object[] { 1, str_tag + "新", str_tag + "1", str_tag + "甲", "描述", "个", 6, 2.5, 4, 100, 10 },
                    new object[] { 2, str_tag + "新", str_tag + "2", str_tag + "乙", "", "箱", 12, 3, 5, 50, 5 });
                Assert.Equal("2 条货品信息导入成功!", ImportData(main, "lab_goods", str_file, ""));
                Assert.Equal(1, ScalarInt("select count(*) from tb_goods_type where uname=@p0", str_tag + "新"));
                Assert.Equal(2, ScalarInt("select count(*) from tb_goods g join tb_goods_type t on t.id=g.goodsTypeId where t.uname=@p0 and g.goodsCode like @p1", str_tag + "新", str_tag + "%"));
                // Row 2 maps 内装数量 12 to packQty, 单位 箱 to unit and 进货价 3 to inPrice.
                Assert.Equal(12, ScalarInt("select packQty from tb_goods where goodsCode=@p0 and goodsName=@p1 and unit='箱' and inPrice=3", str_tag + "2", str_tag + "乙"));
            }
            finally
            {
                RunSql("delete from tb_goods where goodsCode like @p0", str_tag + "%");
                RunSql("delete from tb_goods_type where uname like @p0", str_tag + "%");
                if (str_file != null) File.Delete(str_file);
            }
        }

        [Fact]
        public void Data_import_adds_receipt_lines_and_their_new_location_and_refuses_a_goods_code_at_two_prices()
        {
            frmMain main = FormsTestHelper.Login();
            object[] head = { "序号", "货品代号", "货品名称", "货品描述", "单位", "内装数量", "入库数量", "进货价", "存放库位编码" };
            string str_file = null;
            try
            {
                // The head's importNo equals the tag, which is passed as the link number, so
                // detail rows attach to its id.
                new bll_warehouse_import_head().Add(new m_warehouse_import_head { importNo = str_tag, poNo = str_tag, scanner = "扫描员", remark = "" });
                int int_headId = ScalarInt("select id from tb_warehouse_import_head where importNo=@p0", str_tag);
                // Location L1 exists beforehand and L2 does not. The second sheet uses L2, and the
                // import is expected to add that location.
                RunSql("insert into tb_location (locationCode,uname,capacity,parentId,orderby,isEnable,uremark) values (@p0,@p0,100,0,0,1,'')", str_tag + "L1");
                foreach (string str_code in new[] { str_tag + "1", str_tag + "2" })
                    RunSql("insert into tb_goods (goodsTypeId,goodsCode,goodsName,packQty) values (0,@p0,@p0,1)", str_code);
                // The same goods code appears at 2.5 and at 3, so the whole sheet is refused and
                // no detail rows are written.
                str_file = WriteSheet(str_tag,
                    head,
                    new object[] { 1, str_tag + "1", "甲", "", "个", 6, 10, 2.5, str_tag + "L1" },
                    new object[] { 2, str_tag + "1", "甲", "", "个", 6, 20, 3, str_tag + "L1" });
                Assert.Equal("以下货品在同一份单据存在两种或两种以上的价格: " + str_tag + "1,导入失败!", ImportData(main, "lab_importDetail", str_file, str_tag));
                Assert.Equal(0, ScalarInt("select count(*) from tb_warehouse_import_detail where headId=@p0", int_headId));

                str_file = WriteSheet(str_tag,
                    head,
                    new object[] { 1, str_tag + "1", "甲", "", "个", 6, 10, 2.5, str_tag + "L1" },
                    new object[] { 2, str_tag + "2", "乙", "", "箱", 12, 20, 3, str_tag + "L2" });
                Assert.Equal("2 条入库明细导入成功!", ImportData(main, "lab_importDetail", str_file, str_tag));
                // Row 2 is expected with qty 20 and inPrice 3, under the newly added location L2.
                Assert.Equal(20, ScalarInt("select qty from tb_warehouse_import_detail where headId=@p0 and goodsCode=@p1 and locationCode=@p2 and inPrice=3", int_headId, str_tag + "2", str_tag + "L2"));
                Assert.Equal(2, ScalarInt("select count(*) from tb_warehouse_import_detail where headId=@p0", int_headId));
                Assert.Equal(1, ScalarInt("select count(*) from tb_location where locationCode=@p0", str_tag + "L2"));
            }
            finally
            {
                // Detail rows are removed by goods code before the heads and goods they refer to
                // are deleted.
                RunSql("delete from tb_warehouse_import_detail where goodsCode like @p0", str_tag + "%");
                RunSql("delete from tb_location where locationCode like @p0", str_tag + "%");
                RunSql("delete from tb_goods where goodsCode like @p0", str_tag + "%");
                DeleteTestRows();
                if (str_file != null) File.Delete(str_file);
            }
        }
    }
}
