/*
 * Imports purchase order detail rows from a spreadsheet through a small dialog. The user picks a
 * file, chooses one of three sheet layouts, and presses import. The click handler checks the
 * import right, reads the sheet into a DataTable, stores it in the static ObjImport, and calls
 * ImportMoreOrderDetailForExcel. That method maps each sheet row onto a fixed column set using a
 * "name:index" layout string that GetColVal resolves, validates required fields, can drop orders
 * already in the order head table, rejects orders with conflicting customers, merges repeated
 * goods per order, and writes everything in one AddTran call. ImportMoreOrderDetail does the same
 * from tab-separated text held in ObjImport.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using SelnoviaKey;
using Newtonsoft.Json.Linq;
using Selnovia.Common;
using Selnovia.BLL;
using Selnovia.Model;

namespace Selnovia.Forms.mg_order
{
    public partial class frmImportOrder : Form
    {
        private System.Windows.Forms.Button btn_PastOrderDetail;
        private System.Windows.Forms.Button btn_ImportOrderDetail;
        private System.Windows.Forms.TextBox txt_OrderFile;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.CheckBox check_order;
        private System.Windows.Forms.ComboBox combo_FormatXLS;
        /// <summary>
        /// Releases the designer component container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_PastOrderDetail = new System.Windows.Forms.Button();
            this.btn_ImportOrderDetail = new System.Windows.Forms.Button();
            this.txt_OrderFile = new System.Windows.Forms.TextBox();
            this.btn_Close = new System.Windows.Forms.Button();
            this.check_order = new System.Windows.Forms.CheckBox();
            this.combo_FormatXLS = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btn_PastOrderDetail
            // 
            this.btn_PastOrderDetail.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_PastOrderDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PastOrderDetail.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_PastOrderDetail.ForeColor = System.Drawing.Color.White;
            this.btn_PastOrderDetail.Location = new System.Drawing.Point(20, 23);
            this.btn_PastOrderDetail.Name = "btn_PastOrderDetail";
            this.btn_PastOrderDetail.Size = new System.Drawing.Size(88, 30);
            this.btn_PastOrderDetail.TabIndex = 61;
            this.btn_PastOrderDetail.TabStop = false;
            this.btn_PastOrderDetail.Text = "选择订单...";
            this.btn_PastOrderDetail.UseVisualStyleBackColor = false;
            this.btn_PastOrderDetail.Click += new System.EventHandler(this.btn_PastOrderDetail_Click);
            // 
            // btn_ImportOrderDetail
            // 
            this.btn_ImportOrderDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btn_ImportOrderDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ImportOrderDetail.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_ImportOrderDetail.ForeColor = System.Drawing.Color.White;
            this.btn_ImportOrderDetail.Location = new System.Drawing.Point(20, 109);
            this.btn_ImportOrderDetail.Name = "btn_ImportOrderDetail";
            this.btn_ImportOrderDetail.Size = new System.Drawing.Size(194, 41);
            this.btn_ImportOrderDetail.TabIndex = 59;
            this.btn_ImportOrderDetail.TabStop = false;
            this.btn_ImportOrderDetail.Text = "导入订单";
            this.btn_ImportOrderDetail.UseVisualStyleBackColor = false;
            this.btn_ImportOrderDetail.Click += new System.EventHandler(this.btn_ImportOrderDetail_Click);
            // 
            // txt_OrderFile
            // 
            this.txt_OrderFile.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_OrderFile.Location = new System.Drawing.Point(20, 58);
            this.txt_OrderFile.Name = "txt_OrderFile";
            this.txt_OrderFile.ReadOnly = true;
            this.txt_OrderFile.Size = new System.Drawing.Size(407, 23);
            this.txt_OrderFile.TabIndex = 62;
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(121)))), ((int)(((byte)(66)))));
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.Location = new System.Drawing.Point(234, 109);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(194, 41);
            this.btn_Close.TabIndex = 63;
            this.btn_Close.TabStop = false;
            this.btn_Close.Text = "取消";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // check_order
            // 
            this.check_order.AutoSize = true;
            this.check_order.Checked = true;
            this.check_order.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_order.Location = new System.Drawing.Point(321, 36);
            this.check_order.Name = "check_order";
            this.check_order.Size = new System.Drawing.Size(108, 16);
            this.check_order.TabIndex = 64;
            this.check_order.Text = "重复订单不导入";
            this.check_order.UseVisualStyleBackColor = true;
            // 
            // combo_FormatXLS
            // 
            this.combo_FormatXLS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_FormatXLS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_FormatXLS.FormattingEnabled = true;
            this.combo_FormatXLS.Location = new System.Drawing.Point(114, 24);
            this.combo_FormatXLS.Name = "combo_FormatXLS";
            this.combo_FormatXLS.Size = new System.Drawing.Size(175, 29);
            this.combo_FormatXLS.TabIndex = 65;
            // 
            // frmImportOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 171);
            this.Controls.Add(this.combo_FormatXLS);
            this.Controls.Add(this.check_order);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.txt_OrderFile);
            this.Controls.Add(this.btn_PastOrderDetail);
            this.Controls.Add(this.btn_ImportOrderDetail);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(466, 209);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(466, 209);
            this.Name = "frmImportOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入订单信息";
            this.Load += new System.EventHandler(this.frmImportOrder_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmImportOrder_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Static, so one instance is shared by every copy of this form. It carries the imported
        /// data from the click handler into the import methods: a DataTable on the spreadsheet
        /// path, text on the tab-separated path. It is replaced by an empty result after a
        /// completed import and in FormClosed, so a later dialog does not start with leftover rows.
        /// </summary>
        public static Selnovia.Model.common.m_dbresult ObjImport = new Selnovia.Model.common.m_dbresult(false, "", "", false);
        public frmImportOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets a path from Common_Fun.GetOpenFilePath. A blank answer becomes an exception, so the
        /// error box is shown and the read-only text box keeps whatever path it held before.
        /// </summary>
        private void btn_PastOrderDetail_Click(object sender, EventArgs e)
        {
            try
            {
                string strObjFile = Common_Fun.GetOpenFilePath();
                if (strObjFile.Trim() == "")
                {
                    throw new Exception("请选择Excel数据源!");
                }
                txt_OrderFile.Text = strObjFile;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the right check before any reading. Every exception raised here or inside
        /// ImportMoreOrderDetailForExcel, including its validation failures, lands in the catch
        /// below and is reported through addMsg with level 2.
        /// </summary>
        private void btn_ImportOrderDetail_Click(object sender, EventArgs e)
        {
            try
            {
                CommonFun.HasFunRight("OrderInfor_Import");
                //获得操作数据
                Selnovia.Forms.cmn_fun.ExcelReader oXLS = new Selnovia.Forms.cmn_fun.ExcelReader();
                // The path comes from the read-only text box, so a file must first be chosen with
                // the select button. A null or row-less table stops the import with a message
                // before the confirmation prompt.
                DataTable tOrderJson = oXLS.ReadFile(txt_OrderFile.Text.Trim());
                if (tOrderJson == null || tOrderJson.Rows.Count == 0)
                {
                    Common_Fun.addMsg("订单明细不能为空!", 1); return;
                }
                // ImportMoreOrderDetailForExcel takes its input from this static field rather than
                // from a parameter, so this assignment must come before the call.
                ObjImport.ResultValue = tOrderJson;
                ImportMoreOrderDetailForExcel(sender, e);
            }
            catch (Exception ex)
            {
                // Every validation throw in the import method happens before AddTran, so a failure
                // reported here means nothing was written.
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        /// <summary>
        /// Builds the detail table from the stored sheet rows, validates and normalises it, and
        /// saves it. The steps run in this order: map rows, check required fields, group by order,
        /// optionally drop known orders, check customer consistency, merge repeated goods, save. It
        /// then resets ObjImport and closes the form. If no rows are mapped at all, it only shows a
        /// message, and the form stays open with ObjImport unchanged.
        /// </summary>
        private void ImportMoreOrderDetailForExcel(object sender, EventArgs e)
        {
            // The cast relies on the click handler having stored a DataTable in ResultValue.
            DataTable oResultValue = (DataTable)ObjImport.ResultValue;
            //操作提示
            if (MessageBox.Show("确认批量导入订单信息吗?", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            { return; }
            //数据处理

            string strImportBatchNo = DBConvert.ToDateTimeByFormat(System.DateTime.Now, "yyyy-MM-dd HH:mm:ss") + "_" + System.Guid.NewGuid().ToString();
            // Each "name:index" pair maps a target column to a zero-based sheet column, and -1
            // leaves that target empty. Layout 0 uses this default, so customerCity:7 reads dr[7],
            // the eighth cell. groupHead and orderNo both read column 1, so a row becomes a group
            // head whenever its order number cell is non-blank.
            string strColIndex = "groupHead:1|udate:0|statusType:-1|orderNo:1|customerName:2|customerCity:7|customerWarehouseName:8|receiver:-1|receiverTel:-1|receiverAddress:-1|goodsCode:3|barCode:6|goodsName:4|goodsDesc:5|unit:-1|qty:9|price:10|amount:11";
            if (combo_FormatXLS.SelectedIndex == 1)
            {
                // Layout 1 has no price or amount columns, so those resolve to an empty string.
                // City, warehouse and goods fields sit in different cells, and unit comes from
                // column 10.
                strColIndex = "groupHead:1|udate:0|statusType:-1|orderNo:1|customerName:2|customerCity:3|customerWarehouseName:4|receiver:-1|receiverTel:-1|receiverAddress:-1|goodsCode:6|barCode:8|goodsName:5|goodsDesc:7|unit:10|qty:9|price:-1|amount:-1";
            }
            if (combo_FormatXLS.SelectedIndex == 2)
            {
                // Layout 2 has no city or warehouse columns, and quantity, price and amount sit
                // further right, at 12, 14 and 15.
                strColIndex = "groupHead:1|udate:0|statusType:-1|orderNo:1|customerName:2|customerCity:-1|customerWarehouseName:-1|receiver:-1|receiverTel:-1|receiverAddress:-1|goodsCode:3|barCode:5|goodsName:4|goodsDesc:7|unit:8|qty:12|price:14|amount:15";
            }
            // isSplitQty stays false in this method. As a result, the per-row order, customer and
            // date checks and the sorted grouping below are skipped, and setRowsContent is used
            // instead.
            bool isSplitQty = false;
            // The shape of this table is what AddTran receives. groupHead is an int flag, qty,
            // price and amount are decimals, and importDate and importGuid are filled with empty
            // strings.
            DataTable tImportOrderDetail = new DataTable();
            tImportOrderDetail.Columns.Add("importBatchNo", typeof(string));
            tImportOrderDetail.Columns.Add("importDate", typeof(string));
            tImportOrderDetail.Columns.Add("importGuid", typeof(string));
            tImportOrderDetail.Columns.Add("groupHead", typeof(int));
            tImportOrderDetail.Columns.Add("udate", typeof(string));
            tImportOrderDetail.Columns.Add("statusType", typeof(string));
            tImportOrderDetail.Columns.Add("orderNo", typeof(string));
            tImportOrderDetail.Columns.Add("customerName", typeof(string));
            tImportOrderDetail.Columns.Add("customerCity", typeof(string));
            tImportOrderDetail.Columns.Add("customerWarehouseName", typeof(string));
            tImportOrderDetail.Columns.Add("receiver", typeof(string));
            tImportOrderDetail.Columns.Add("receiverTel", typeof(string));
            tImportOrderDetail.Columns.Add("receiverAddress", typeof(string));
            tImportOrderDetail.Columns.Add("goodsCode", typeof(string));
            tImportOrderDetail.Columns.Add("barCode", typeof(string));
            tImportOrderDetail.Columns.Add("goodsName", typeof(string));
            tImportOrderDetail.Columns.Add("goodsDesc", typeof(string));
            tImportOrderDetail.Columns.Add("unit", typeof(string));
            tImportOrderDetail.Columns.Add("qty", typeof(decimal));
            tImportOrderDetail.Columns.Add("price", typeof(decimal));
            tImportOrderDetail.Columns.Add("amount", typeof(decimal));
            IList<string> lstGoodsCode = new List<string>();
            IList<string> lstCheckOrder = new List<string>();

            // A single head BLL instance serves every duplicate-order lookup below.
            bll_purchase_order_head oPastOrderHead = new bll_purchase_order_head();
            int rowIndex = 0;
            foreach (DataRow dr in oResultValue.Rows)
            {
                // Counts the sheet rows as they are read.
                rowIndex++;
                DataRow drNew = tImportOrderDetail.NewRow();
                drNew["importBatchNo"] = strImportBatchNo;
                drNew["importDate"] = "";
                drNew["importGuid"] = "";
                // Reads the same cell as orderNo in every layout here. A blank order number gives
                // 0, anything else gives 1.
                drNew["groupHead"] = DBConvert.ToString(GetColVal(strColIndex, "groupHead", dr)).Trim() != "" ? 1 : 0;
                drNew["udate"] = DBConvert.ToString(GetColVal(strColIndex, "udate", dr));
                // Only a literal "N" is kept. All three layouts map statusType to -1, so this
                // becomes "Y" on this path.
                drNew["statusType"] = DBConvert.ToString(GetColVal(strColIndex, "statusType", dr)).Trim() == "N" ? "N" : "Y";
                drNew["orderNo"] = DBConvert.ToString(GetColVal(strColIndex, "orderNo", dr));
                drNew["customerName"] = DBConvert.ToString(GetColVal(strColIndex, "customerName", dr));
                drNew["customerCity"] = DBConvert.ToString(GetColVal(strColIndex, "customerCity", dr));
                drNew["customerWarehouseName"] = DBConvert.ToString(GetColVal(strColIndex, "customerWarehouseName", dr));
                drNew["receiver"] = DBConvert.ToString(GetColVal(strColIndex, "receiver", dr));
                drNew["receiverTel"] = DBConvert.ToString(GetColVal(strColIndex, "receiverTel", dr));
                drNew["receiverAddress"] = DBConvert.ToString(GetColVal(strColIndex, "receiverAddress", dr));
                drNew["goodsCode"] = DBConvert.ToString(GetColVal(strColIndex, "goodsCode", dr));
                drNew["barCode"] = DBConvert.ToString(GetColVal(strColIndex, "barCode", dr));
                drNew["goodsName"] = DBConvert.ToString(GetColVal(strColIndex, "goodsName", dr));
                drNew["goodsDesc"] = DBConvert.ToString(GetColVal(strColIndex, "goodsDesc", dr));
                drNew["unit"] = DBConvert.ToString(GetColVal(strColIndex, "unit", dr));
                // Unmapped columns, such as price and amount in layout 1, reach
                // DBConvert.ToDecimal as an empty string.
                drNew["qty"] = DBConvert.ToDecimal(string.Format("{0:N2}", GetColVal(strColIndex, "qty", dr)));
                drNew["price"] = DBConvert.ToDecimal(string.Format("{0:N2}", GetColVal(strColIndex, "price", dr)));
                drNew["amount"] = DBConvert.ToDecimal(string.Format("{0:N2}", GetColVal(strColIndex, "amount", dr)));

                // Both splits drop empty pieces. For example, goodsCode "A/B" with goodsDesc
                // "red+blue" gives two codes paired by position with two descriptions.
                string[] aryGoodsCode = DBConvert.ToString(drNew["goodsCode"]).Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                string[] aryGoodsDesc = DBConvert.ToString(drNew["goodsDesc"]).Split(new string[] { "+" }, StringSplitOptions.RemoveEmptyEntries);
                //将同一订单里多条产品的订单拆开
                if (aryGoodsCode.Length > 99999)
                {
                    // Each code becomes its own row carrying the description at the same position.
                    // If the counts differ, for example "A/B" with "red" (2 against 1), the whole
                    // import aborts before anything is saved.
                    if (aryGoodsCode.Length == aryGoodsDesc.Length)
                    {
                        int iGoodsIndex = 0;
                        foreach (string sGoodsCode in aryGoodsCode)
                        {
                            DataRow drNew2 = tImportOrderDetail.NewRow();
                            drNew2.ItemArray = drNew.ItemArray;
                            // When isSplitQty is false, pieces after the first one copied from a
                            // group-head row lose groupHead and their order-level fields. Only the
                            // first piece keeps the header data.
                            if (!isSplitQty)
                            {
                                if (DBConvert.ToString(drNew2["groupHead"]) == "1" && iGoodsIndex > 0)
                                {
                                    drNew2["groupHead"] = "0";
                                    drNew2["udate"] = "";
                                    drNew2["orderNo"] = "";
                                    drNew2["statusType"] = "";
                                    drNew2["customerName"] = "";
                                }
                            }
                            drNew2["goodsCode"] = sGoodsCode;
                            drNew2["goodsDesc"] = aryGoodsDesc[iGoodsIndex];
                            tImportOrderDetail.Rows.Add(drNew2);
                            iGoodsIndex++;
                        }
                    }
                    else
                    {
                        throw new Exception("编码和属性不相符!");
                    }
                }
                else
                {
                    // The row is added as mapped, with goodsCode and goodsDesc unsplit.
                    tImportOrderDetail.Rows.Add(drNew);
                }
            }

            // Reached only when the sheet produced no rows. A message is shown, and the form stays
            // open.
            if (tImportOrderDetail.Rows.Count < 1)
            {
                Common_Fun.addMsg("没有符合的导入订单信息!", 1);
            }
            else
            {
                // Only the first row must carry an order number on this path. The per-row order
                // number check below runs only when isSplitQty is set.
                if (DBConvert.ToString(tImportOrderDetail.Rows[0]["orderNo"]) == "")
                {
                    throw new Exception("导入失败: 首行[订单号码]为空!"); ;
                }
                if (isSplitQty)
                {
                    if (tImportOrderDetail.Select("[orderNo] is null").Length > 0 || tImportOrderDetail.Select("Convert([orderNo],System.String)=''").Length > 0)
                    {
                        throw new Exception("导入失败: [订单号码]为空!"); ;
                    }
                    if (tImportOrderDetail.Select("[customerName] is null").Length > 0 || tImportOrderDetail.Select("Convert([customerName],System.String)=''").Length > 0)
                    {
                        throw new Exception("导入失败: [客户信息]为空!"); ;
                    }
                    if (tImportOrderDetail.Select("[udate] is null").Length > 0 || tImportOrderDetail.Select("Convert([udate],System.String)=''").Length > 0)
                    {
                        throw new Exception("导入失败: [订单时间]为空!"); ;
                    }

                }
                // These checks cover every row. Each one tests both null and empty string, because
                // mapped columns hold "" rather than null. A quantity of zero or less fails the
                // decimal conversion check.
                if (tImportOrderDetail.Select("[goodsCode] is null").Length > 0 || tImportOrderDetail.Select("Convert([goodsCode],System.String)=''").Length > 0)
                {
                    throw new Exception("导入失败: [商品编码]为空!"); ;
                }
                if (tImportOrderDetail.Select("[goodsName] is null").Length > 0 || tImportOrderDetail.Select("Convert([goodsName],System.String)=''").Length > 0)
                {
                    throw new Exception("导入失败: [商品名称]为空!"); ;
                }
                if (tImportOrderDetail.Select("[barCode] is null").Length > 0 || tImportOrderDetail.Select("Convert([barCode],System.String)=''").Length > 0)
                {
                    throw new Exception("导入失败: [条形码]为空!"); ;
                }
                if (tImportOrderDetail.Select("[qty] is null").Length > 0 || tImportOrderDetail.Select("Convert([qty],'System.Decimal')<=0").Length > 0)
                {
                    throw new Exception("导入失败: [数量]为空或格式错误!"); ;
                }

                //按orderNo排序
                if (isSplitQty)
                {
                    // Sorting the view does not reorder Rows, so the sorted view is copied back
                    // into a new table before grouping.
                    tImportOrderDetail.DefaultView.Sort = "orderNo asc";
                    tImportOrderDetail = tImportOrderDetail.DefaultView.ToTable();
                    Common_Fun.setRowsContentFlg(ref tImportOrderDetail, "orderNo");
                }
                else
                {
                    // Receives the order-level column names as a semicolon list. The table is
                    // passed by ref, so the reference may be replaced.
                    Common_Fun.setRowsContent(ref tImportOrderDetail, "orderNo", "importDate;importGuid;importBatchNo;udate;statusType;orderNo;customerName");
                }
                //检查是否已经导入过
                if (check_order.Checked)
                {
                    // Accepting first turns the added rows into unchanged rows. Delete inside the
                    // loop then only marks them, instead of removing them from the collection
                    // being enumerated.
                    tImportOrderDetail.AcceptChanges();
                    foreach (DataRow dr in tImportOrderDetail.Rows)
                    {
                        IList<Selnovia.Model.common.m_condition> lstWhere = new List<Selnovia.Model.common.m_condition>();
                        lstWhere.Add(new Selnovia.Model.common.m_condition("orderNo", DBConvert.ToString(dr["orderNo"]), "="));
                        // Each row issues its own query, so an order spread over several rows is
                        // looked up several times. Any hit in the head table marks the row for
                        // deletion.
                        DataTable tPastOrderOne = oPastOrderHead.GetDataTable(lstWhere, "");
                        if (tPastOrderOne.Rows.Count > 0)
                        {
                            dr.Delete();
                        }
                    }
                    // Commits the deletions so the marked rows leave Rows before the distinct
                    // queries below.
                    tImportOrderDetail.AcceptChanges();
                }

                // Takes distinct (orderNo, customerName) pairs. An order listed once with customer
                // X and once with customer Y yields two pairs, and the second pair trips the
                // duplicate check and aborts the import.
                DataTable tPastOrderInfor = tImportOrderDetail.DefaultView.ToTable(true, new string[] { "orderNo", "customerName" });
                IList<string> lstPastOrderInfor = new List<string>();
                foreach (DataRow dr in tPastOrderInfor.Rows)
                {
                    if (!lstPastOrderInfor.Contains(dr["orderNo"].ToString()))
                    {
                        lstPastOrderInfor.Add(dr["orderNo"].ToString());
                    }
                    else
                    {
                        throw new Exception("导入失败: 订单号[ " + dr["orderNo"].ToString() + " ] 存在多个客户信息不一致!");
                    }
                }

                //检查订单明细是否存在重复的产品代码
                DataTable tOrderDetailKeys = tImportOrderDetail.DefaultView.ToTable(true, new string[] { "orderNo", "goodsCode" });
                // Merges rows that share order number and goods code. For example, rows for order
                // A, goods G with quantities 2 and 3 give a sum of 5. The first selected row takes
                // 5 and the other row is removed.
                foreach (DataRow dr in tOrderDetailKeys.Rows)
                {
                    // Both values pass through DBConvert.ToSQM before being embedded in the filter
                    // string used by Compute and Select.
                    decimal decQty = DBConvert.ToDecimal(tImportOrderDetail.Compute("sum(qty)", "orderNo='" + DBConvert.ToSQM(dr["orderNo"]) + "' and goodsCode='" + DBConvert.ToSQM(dr["goodsCode"]) + "'"));
                    // Sorting by groupHead descending puts a group-head row first, so that is the
                    // row that keeps the summed quantity.
                    DataRow[] drSelect2 = tImportOrderDetail.Select("orderNo='" + DBConvert.ToSQM(dr["orderNo"]) + "' and goodsCode='" + DBConvert.ToSQM(dr["goodsCode"]) + "'", "groupHead desc");
                    // All rows selected for one key share the same goods code, so clearing the
                    // list per key means only the first row survives.
                    lstGoodsCode.Clear();
                    if (drSelect2 != null && drSelect2.Length > 0)
                    {
                        foreach (DataRow dr2 in drSelect2)
                        {
                            if (!lstGoodsCode.Contains(dr2["goodsCode"].ToString()))
                            {
                                lstGoodsCode.Add(dr2["goodsCode"].ToString());
                                dr2["qty"] = decQty;
                            }
                            else
                            {
                                // Removing is done on the table while iterating drSelect2, which
                                // is a separate array returned by Select.
                                tImportOrderDetail.Rows.Remove(dr2);
                            }
                        }
                    }
                }


                // The duplicate-order check can leave no rows, in which case nothing is saved and
                // only a message is shown.
                if (tImportOrderDetail.Rows.Count > 0)
                {
                    //执行导入
                    bll_purchase_order_detail oOrderDetail = new bll_purchase_order_detail();
                    // All remaining rows go to the store in one AddTran call. The success message
                    // counts the rows after merging.
                    oOrderDetail.AddTran(tImportOrderDetail);
                    Common_Fun.addMsg("导入成功,共导入: " + tImportOrderDetail.Rows.Count.ToString() + " 条记录.", 2);
                }
                else
                {
                    Common_Fun.addMsg("没有符合的导入订单信息!", 1);
                }
                // Clears the shared import data and closes the dialog. Closing also runs
                // FormClosed, which resets the field again.
                ObjImport = new Selnovia.Model.common.m_dbresult(false, "", "", false); Close();
            }
        }

        /// <summary>
        /// Same pipeline as the spreadsheet path, but the input is ObjImport.ResultValue read as
        /// text. Lines are split on CRLF and cells on tabs. Unlike the spreadsheet path, duplicate
        /// orders are skipped line by line before a row is built, and the table is always sorted
        /// and grouped with setRowsContentFlg.
        /// </summary>
        private void ImportMoreOrderDetail(object sender, EventArgs e)
        {
            // A blank text value stops the import before any splitting.
            if (((object)ObjImport.ResultValue).ToString().Trim() == "")
            {
                Common_Fun.addMsg("订单明细不能为空!", 1); return;
            }

            //初始化订单明细
            string[] str = ((object)ObjImport.ResultValue).ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // RemoveEmptyEntries already discards blank lines, so a zero count means the text held
            // only line breaks.
            if (str.Length == 0)
            {
                Common_Fun.addMsg("订单明细不能为空!", 1); return;
            }
            else if (str.Length == 1 && str[0] == "")
            {
                Common_Fun.addMsg("订单明细不能为空!", 1); return;
            }
            //操作提示
            if (MessageBox.Show("确认批量导入订单信息吗?", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            { return; }
            //数据处理

            string strImportBatchNo = DBConvert.ToDateTimeByFormat(System.DateTime.Now, "yyyy-MM-dd HH:mm:ss") + "_" + System.Guid.NewGuid().ToString();
            // The layout here has 17 pairs and omits customerCity, matching this table's columns.
            // groupHead and orderNo both read column 10, so a line with a non-blank order number
            // becomes a group head.
            string strColIndex = "groupHead:10|udate:32|statusType:-1|orderNo:10|customerName:22|customerWarehouseName:-1|receiver:26|receiverTel:30|receiverAddress:28|goodsCode:1|barCode:-1|goodsName:2|goodsDesc:4|unit:-1|qty:5|price:31|amount:-1";
            DataTable tImportOrderDetail = new DataTable();
            tImportOrderDetail.Columns.Add("importBatchNo", typeof(string));
            tImportOrderDetail.Columns.Add("importDate", typeof(string));
            tImportOrderDetail.Columns.Add("importGuid", typeof(string));
            tImportOrderDetail.Columns.Add("groupHead", typeof(int));
            tImportOrderDetail.Columns.Add("udate", typeof(string));
            tImportOrderDetail.Columns.Add("statusType", typeof(string));
            tImportOrderDetail.Columns.Add("orderNo", typeof(string));
            tImportOrderDetail.Columns.Add("customerName", typeof(string));
            tImportOrderDetail.Columns.Add("customerWarehouseName", typeof(string));
            tImportOrderDetail.Columns.Add("receiver", typeof(string));
            tImportOrderDetail.Columns.Add("receiverTel", typeof(string));
            tImportOrderDetail.Columns.Add("receiverAddress", typeof(string));
            tImportOrderDetail.Columns.Add("goodsCode", typeof(string));
            tImportOrderDetail.Columns.Add("barCode", typeof(string));
            tImportOrderDetail.Columns.Add("goodsName", typeof(string));
            tImportOrderDetail.Columns.Add("goodsDesc", typeof(string));
            tImportOrderDetail.Columns.Add("unit", typeof(string));
            tImportOrderDetail.Columns.Add("qty", typeof(decimal));
            tImportOrderDetail.Columns.Add("price", typeof(decimal));
            tImportOrderDetail.Columns.Add("amount", typeof(decimal));
            IList<string> lstGoodsCode = new List<string>();
            IList<string> lstCheckOrder = new List<string>();

            bll_purchase_order_head oPastOrderHead = new bll_purchase_order_head();
            // Each text line is handled on its own.
            foreach (string s in str)
            {
                string[] ary = s.Split(new string[] { "\t" }, StringSplitOptions.None);
                // Lines with fewer than 10 tab cells are skipped silently. A line whose first cell
                // is the order-number header label is also skipped as the heading row.
                if (ary.Length >= 10)
                {
                    if (DBConvert.ToString(ary[0]).Trim() == "订单编号") { continue; }
                    // The lookup uses the order number straight from the line, so known orders
                    // never enter the table and no AcceptChanges step is needed.
                    if (check_order.Checked)
                    {
                        IList<Selnovia.Model.common.m_condition> lstWhere = new List<Selnovia.Model.common.m_condition>();
                        lstWhere.Add(new Selnovia.Model.common.m_condition("orderNo", DBConvert.ToString(GetColVal(strColIndex, "orderNo", ary)), "="));
                        DataTable tPastOrderOne = oPastOrderHead.GetDataTable(lstWhere, "");
                        if (tPastOrderOne.Rows.Count > 0)
                        {
                            continue;
                        }
                    }
                    DataRow dr = tImportOrderDetail.NewRow();
                    dr["importBatchNo"] = strImportBatchNo;
                    dr["importDate"] = "";
                    dr["importGuid"] = "";
                    dr["groupHead"] = DBConvert.ToString(GetColVal(strColIndex, "groupHead", ary)).Trim() != "" ? 1 : 0;
                    dr["udate"] = DBConvert.ToString(GetColVal(strColIndex, "udate", ary));
                    dr["statusType"] = DBConvert.ToString(GetColVal(strColIndex, "statusType", ary)).Trim() == "N" ? "N" : "Y";
                    dr["orderNo"] = DBConvert.ToString(GetColVal(strColIndex, "orderNo", ary));
                    dr["customerName"] = DBConvert.ToString(GetColVal(strColIndex, "customerName", ary));
                    dr["customerWarehouseName"] = DBConvert.ToString(GetColVal(strColIndex, "customerWarehouseName", ary));
                    dr["receiver"] = DBConvert.ToString(GetColVal(strColIndex, "receiver", ary));
                    dr["receiverTel"] = DBConvert.ToString(GetColVal(strColIndex, "receiverTel", ary));
                    dr["receiverAddress"] = DBConvert.ToString(GetColVal(strColIndex, "receiverAddress", ary));
                    dr["goodsCode"] = DBConvert.ToString(GetColVal(strColIndex, "goodsCode", ary));
                    dr["barCode"] = DBConvert.ToString(GetColVal(strColIndex, "barCode", ary));
                    dr["goodsName"] = DBConvert.ToString(GetColVal(strColIndex, "goodsName", ary));
                    dr["goodsDesc"] = DBConvert.ToString(GetColVal(strColIndex, "goodsDesc", ary));
                    dr["unit"] = DBConvert.ToString(GetColVal(strColIndex, "unit", ary));
                    dr["qty"] = DBConvert.ToDecimal(string.Format("{0:N2}", GetColVal(strColIndex, "qty", ary)));
                    dr["price"] = DBConvert.ToDecimal(string.Format("{0:N2}", GetColVal(strColIndex, "price", ary)));
                    dr["amount"] = DBConvert.ToDecimal(string.Format("{0:N2}", GetColVal(strColIndex, "amount", ary)));

                    string[] aryGoodsCode = DBConvert.ToString(dr["goodsCode"]).Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                    string[] aryGoodsDesc = DBConvert.ToString(dr["goodsDesc"]).Split(new string[] { "+" }, StringSplitOptions.RemoveEmptyEntries);
                    //将同一订单里多条产品的订单拆开
                    if (aryGoodsCode.Length > 1)
                    {
                        if (aryGoodsCode.Length == aryGoodsDesc.Length)
                        {
                            int iGoodsIndex = 0;
                            foreach (string sGoodsCode in aryGoodsCode)
                            {
                                DataRow drNew = tImportOrderDetail.NewRow();
                                drNew.ItemArray = dr.ItemArray;
                                drNew["goodsCode"] = sGoodsCode;
                                drNew["goodsDesc"] = aryGoodsDesc[iGoodsIndex];
                                tImportOrderDetail.Rows.Add(drNew);
                                iGoodsIndex++;
                            }
                        }
                        else
                        {
                            // A mismatch between code and description counts aborts the whole
                            // import, as on the spreadsheet path.
                            throw new Exception("编码和属性不相符!");
                        }
                    }
                    else
                    {
                        tImportOrderDetail.Rows.Add(dr);
                    }
                }
            }

            // An empty result only reports a message and leaves the form open.
            if (tImportOrderDetail.Rows.Count < 1)
            {
                Common_Fun.addMsg("没有符合的导入订单明细!", 1);
            }
            else
            {
                // Only the first row is required to carry an order number. The later checks cover
                // goods code, barcode and a positive quantity on every row.
                if (DBConvert.ToString(tImportOrderDetail.Rows[0]["orderNo"]) == "")
                {
                    throw new Exception("导入失败: 首行[单据编号]为空!"); ;
                }
                if (tImportOrderDetail.Select("[goodsCode] is null").Length > 0 || tImportOrderDetail.Select("Convert([goodsCode],System.String)=''").Length > 0)
                {
                    throw new Exception("导入失败: [产品代码]为空!"); ;
                }
                if (tImportOrderDetail.Select("[barCode] is null").Length > 0 || tImportOrderDetail.Select("Convert([barCode],System.String)=''").Length > 0)
                {
                    throw new Exception("导入失败: [条形码]为空!"); ;
                }
                if (tImportOrderDetail.Select("[qty] is null").Length > 0 || tImportOrderDetail.Select("Convert([qty],'System.Decimal')<=0").Length > 0)
                {
                    throw new Exception("导入失败: [实发数量]为空或格式错误!"); ;
                }
                //按orderNo排序
                tImportOrderDetail.DefaultView.Sort = "orderNo asc";
                tImportOrderDetail = tImportOrderDetail.DefaultView.ToTable();
                Common_Fun.setRowsContentFlg(ref tImportOrderDetail, "orderNo");

                // Same customer consistency rule as the spreadsheet path: one customer per order
                // number.
                DataTable tPastOrderInfor = tImportOrderDetail.DefaultView.ToTable(true, new string[] { "orderNo", "customerName" });
                IList<string> lstPastOrderInfor = new List<string>();
                foreach (DataRow dr in tPastOrderInfor.Rows)
                {
                    if (!lstPastOrderInfor.Contains(dr["orderNo"].ToString()))
                    {
                        lstPastOrderInfor.Add(dr["orderNo"].ToString());
                    }
                    else
                    {
                        throw new Exception("导入失败: 订单号[ " + dr["orderNo"].ToString() + " ] 存在多个客户信息不一致!");
                    }
                }

                //检查订单明细是否存在重复的产品代码
                DataTable tOrderDetailKeys = tImportOrderDetail.DefaultView.ToTable(true, new string[] { "orderNo", "goodsCode" });
                // Same merge as the spreadsheet path. Quantities per order and goods code are
                // summed onto the group-head row first, and the remaining rows are removed.
                foreach (DataRow dr in tOrderDetailKeys.Rows)
                {
                    decimal decQty = DBConvert.ToDecimal(tImportOrderDetail.Compute("sum(qty)", "orderNo='" + DBConvert.ToSQM(dr["orderNo"]) + "' and goodsCode='" + DBConvert.ToSQM(dr["goodsCode"]) + "'"));
                    DataRow[] drSelect2 = tImportOrderDetail.Select("orderNo='" + DBConvert.ToSQM(dr["orderNo"]) + "' and goodsCode='" + DBConvert.ToSQM(dr["goodsCode"]) + "'", "groupHead desc");
                    lstGoodsCode.Clear();
                    if (drSelect2 != null && drSelect2.Length > 0)
                    {
                        foreach (DataRow dr2 in drSelect2)
                        {
                            if (!lstGoodsCode.Contains(dr2["goodsCode"].ToString()))
                            {
                                lstGoodsCode.Add(dr2["goodsCode"].ToString());
                                dr2["qty"] = decQty;
                            }
                            else
                            {
                                tImportOrderDetail.Rows.Remove(dr2);
                            }
                        }
                    }
                }


                //执行导入
                bll_purchase_order_detail oOrderDetail = new bll_purchase_order_detail();
                // Saves every remaining row in one call, then reports the row count.
                oOrderDetail.AddTran(tImportOrderDetail);
                Common_Fun.addMsg("导入成功,共导入: " + tImportOrderDetail.Rows.Count.ToString() + " 条记录.", 2);
                // Clears the shared data and closes the form, which raises FormClosed as well.
                ObjImport = new Selnovia.Model.common.m_dbresult(false, "", "", false); Close();
            }
        }

        /// <summary>
        /// Resolves a target column name against the layout string and returns the matching cell of
        /// a DataRow as text. Names are compared case-insensitively and the first matching pair
        /// wins. An index of -1, a name not in the layout, or any exception (such as an index
        /// beyond the row's columns or a malformed pair) all yield an empty string. For example,
        /// "qty:9" on a row with only 8 columns returns "".
        /// </summary>
        private string GetColVal(string strColIndex, string str_ColName, DataRow dr)
        {
            try
            {
                string[] aryColIndex = strColIndex.Split(new string[] { "|" }, StringSplitOptions.None);
                foreach (string s in aryColIndex)
                {
                    string[] colIndex = s.Split(new string[] { ":" }, StringSplitOptions.None);
                    if (colIndex[0].ToUpper() == str_ColName.ToUpper())
                    {
                        if (DBConvert.ToInt32(colIndex[1]) == -1)
                        {
                            return "";
                        }
                        return DBConvert.ToString(dr[DBConvert.ToInt32(colIndex[1])]);
                    }
                }
                return "";
            }
            catch { return ""; }
        }
        /// <summary>
        /// Same lookup for a line already split into cells. The cell text is returned as it stands,
        /// and an index past the end of the array is caught and gives "".
        /// </summary>
        private string GetColVal(string strColIndex, string str_ColName, string[] strRowValue)
        {
            try
            {
                string[] aryColIndex = strColIndex.Split(new string[] { "|" }, StringSplitOptions.None);
                foreach (string s in aryColIndex)
                {
                    string[] colIndex = s.Split(new string[] { ":" }, StringSplitOptions.None);
                    if (colIndex[0].ToUpper() == str_ColName.ToUpper())
                    {
                        if (DBConvert.ToInt32(colIndex[1]) == -1)
                        {
                            return "";
                        }
                        return strRowValue[DBConvert.ToInt32(colIndex[1])];
                    }
                }
                return "";
            }
            catch { return ""; }
        }

        /// <summary>
        /// Closing also triggers FormClosed, which resets the shared import field.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The item order must match the layout choice in ImportMoreOrderDetailForExcel, which
        /// tests SelectedIndex 1 and 2 and treats every other index as the default layout. Index 0
        /// is preselected, so a layout is always chosen.
        /// </summary>
        private void frmImportOrder_Load(object sender, EventArgs e)
        {
            combo_FormatXLS.Items.AddRange(new string[] { "自营店铺订单", "旗舰店铺订单", "分销商订单" });
            combo_FormatXLS.SelectedIndex = 0;
        }

        /// <summary>
        /// Resets the shared static field on every close path, so a later instance of the form does
        /// not see data from this one.
        /// </summary>
        private void frmImportOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObjImport = new Selnovia.Model.common.m_dbresult(false, "", "", false);
        }
    }
}
