/*
 * Runs a packing screen where the operator loads an order, scans goods into boxes tied to that
 * order, then closes each box and prints its label. Three fields carry the state between handlers:
 * str_orderNo and int_orderHeadId are set by loadOrder, and int_BoxId is set by setCurrentBox.
 * loadOrder always clears the current box, and scanGoods refuses to run until an order is loaded.
 * After every change the screen refreshes through setCurrentBox, loadOrderDetail and SearchData.
 * Closing a box raises its print count, writes a tab-separated Unicode data file and opens
 * frmPrintBoxLable on it; the box stays current unless that dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Selnovia.Common;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.BLL;
using Selnovia.Forms.cmn_forms;
using Selnovia.Forms.cmn_fun;

namespace Selnovia.Forms.mg_packing
{
    /// <summary>
    /// 扫描装箱: 按订单扫描商品装入新箱, 封箱并打印箱标
    /// </summary>
    public partial class frmOrderBox_list : BaseListForm
    {
        /// <summary>
        /// Holds the column list, the paging state and the query conditions for dg_list; SearchData
        /// reads all of these.
        /// </summary>
        public m_dataList dg = new m_dataList();
        /// <summary>
        /// The business objects are created once with the form and are shared by every handler
        /// below.
        /// </summary>
        bll_container objBll_container = new bll_container();
        bll_order_packing_list objBll_orderPacking = new bll_order_packing_list();
        bll_purchase_order_head objBll_orderHead = new bll_purchase_order_head();
        bll_purchase_order_detail objBll_orderDetail = new bll_purchase_order_detail();
        bll_goods objBll_goods = new bll_goods();
        bll_genrate_lable_detail objBll_lable = new bll_genrate_lable_detail();
        bll_setting objBll_setting = new bll_setting();

        //当前订单
        private string str_orderNo = "";
        /// <summary>
        /// Id of the loaded order head, passed to UpdatePackStateType after each scan; it is set
        /// together with str_orderNo, where an empty str_orderNo means no order is loaded.
        /// </summary>
        private int int_orderHeadId = 0;
        //当前包装箱
        private int int_BoxId = 0;

        public frmOrderBox_list()
        {
            InitializeComponent();
        }

        #region DataGrid初始化
        /// <summary>
        /// Rebuilds the box grid, sorts it by id descending so the newest boxes come first, and
        /// wires the pager controls to dg.
        /// </summary>
        private void dg_init()
        {
            dg_list.Columns.Clear();
            dg.ilstColumns.Clear();
            dg.AddLabelColumn("箱号", "boxNo", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("订单号", "lotNo", 120, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("客户", "customerName", 100, true, true, false, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("收货人", "receiver", 70, true, true, false, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("条码数", "SNCount", 60, true, true, false, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("商品数量", "BoxGoodsTotalQty", 70, true, true, false, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("打印次数", "isPrint", 60, true, true, true, "", DataGridViewContentAlignment.MiddleRight);
            dg.AddLabelColumn("装箱人", "creator", 70, true, true, true, "", DataGridViewContentAlignment.MiddleLeft);
            dg.AddLabelColumn("装箱时间", "createDate", 130, true, true, true, "yyyy-MM-dd HH:mm:ss", DataGridViewContentAlignment.MiddleCenter);
            dg.AddLabelColumn("出库时间", "createDateCK", 130, true, true, false, "", DataGridViewContentAlignment.MiddleCenter);
            // This id column is what dg_list_CellDoubleClick reads to fetch the box behind a row,
            // so it must keep the name "id".
            dg.AddLabelColumn("id", "id", 50, false, true);

            // Registers SearchData as the refresh method that dg calls.
            dg.ObjDelegate = new SelnoviaDelegate.InvokeMethod(SearchData);
            dg.orderColumn = "id";
            dg.isDesc = true;

            combo_pageSize.Items.Clear();
            combo_pageSize.Items.AddRange(dg.pageSizeItems);
            combo_pageSize.SelectedIndex = 0;
            // The page size is read from the combo text, so it must be set after SelectedIndex
            // picks the first item.
            dg.pageSize = DBConvert.ToInt32(combo_pageSize.Text);

            m_dgvPara myPara = new m_dgvPara();
            myPara.displayRowNo = true;
            myPara.dgvColumnSort = true;
            InitDataGridView(dg_list, dg, myPara);
            InitPager(dg, tsbtn_first, tsbtn_pre, tsbtn_next, tsbtn_last, tstxt_page, tslab_page, tslab_recordCount, combo_pageSize);
        }
        #endregion

        #region 查询数据
        /// <summary>
        /// Does nothing until btn_search_Click has filled ilstMoreConditon. It clamps pageIndex
        /// into range, queries one page, and stores the new total for the next call. Example: with
        /// pageCount 3, a pageIndex of 5 becomes 3. With pageCount 0 the index first drops to 0 and
        /// is then raised to 1.
        /// </summary>
        public void SearchData()
        {
            try
            {
                if (dg.ilstMoreConditon == null)
                {
                    return;
                }
                // The page count comes from the recordCount of the previous query, so the clamp
                // uses the last known total.
                dg.pageCount = dg.getPagesCount(dg.recordCount, dg.pageSize);
                if (dg.pageIndex > dg.pageCount)
                {
                    dg.pageIndex = dg.pageCount;
                }
                if (dg.pageIndex < 1)
                {
                    dg.pageIndex = 1;
                }

                m_pageInfo objPage = objBll_container.GetListForPage(dg.ilstMoreConditon, dg.pageIndex, dg.pageSize, dg.orderColumn, dg.isDesc);
                dg.recordCount = objPage.recordCount;
                dg_list.DataSource = objPage.recordList;

                UpdatePagerInfor();
            }
            catch (Exception ex)
            {
                // Errors are shown as a level 2 message and are not rethrown, so a failed query
                // leaves the grid as it was.
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        /// <summary>
        /// Builds filters from the two search boxes and always returns to page 1, since the earlier
        /// page may not exist under the new filter.
        /// </summary>
        private void btn_search_Click(object sender, EventArgs e)
        {
            try
            {
                IList<m_conditionByForm> ilstCon = new List<m_conditionByForm>();
                ilstCon.Add(new m_conditionByForm("lotNo", txts_orderNo.Text.Trim(), txts_orderNo));
                ilstCon.Add(new m_conditionByForm("boxNo", txts_boxNo.Text.Trim(), txts_boxNo));

                dg.ilstMoreConditon = CommonFormsFun.GetConditionByForm(ilstCon);
                //只列出订单装箱的箱子
                dg.ilstMoreConditon.Add(new m_condition("lotNo", "", m_condition.EnumType.NotEqu));
                dg.pageIndex = 1;
                SearchData();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        /// <summary>
        /// dg_init must run before the first search, because SearchData relies on the sort column
        /// and page size set there.
        /// </summary>
        private void frmOrderBox_list_Load(object sender, EventArgs e)
        {
            try
            {
                dg_init();
                btn_search_Click(sender, e);
                txt_orderNo.Focus();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        #region 订单号
        private void txt_orderNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only Enter (13) triggers a lookup; other keys go on to the text box as usual.
                if (e.KeyChar != 13)
                {
                    return;
                }
                // Marks Enter as handled so the text box does not process it further.
                e.Handled = true;
                if (txt_orderNo.Text.Trim() == "")
                {
                    Common_Fun.addMsg("订单号不能为空.", 1);
                    txt_orderNo.Focus();
                    return;
                }
                loadOrder(txt_orderNo.Text.Trim());
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
                txt_orderNo.Focus(); txt_orderNo.SelectAll();
            }
        }

        /// <summary>
        /// 载入订单(v_purchase_order_head),当前箱清空
        /// </summary>
        private void loadOrder(string str_no)
        {
            // Looks up the head by exact order number; if several rows match, the one with the
            // lowest id is used.
            IList<m_condition> ilstCon = new List<m_condition>();
            ilstCon.Add(new m_condition("orderNo", str_no, "="));
            IList<m_purchase_order_head> ilstHead = objBll_orderHead.GetList(ilstCon, " order by id asc");
            if (ilstHead.Count == 0)
            {
                Common_Fun.addMsg("订单号[ " + str_no + " ]不存在。", 1);
                opInfo("订单号[ " + str_no + " ]不存在。", 2);
                txt_orderNo.Focus(); txt_orderNo.SelectAll();
                return;
            }
            // The stored order number is taken from the database row, and the text box is
            // overwritten with it.
            str_orderNo = ilstHead[0].orderNo;
            int_orderHeadId = ilstHead[0].id;
            txt_orderNo.Text = str_orderNo;
            lab_orderInfo.Text = "客户: " + ilstHead[0].customerName + "  收货人: " + ilstHead[0].receiver + " " + ilstHead[0].receiverTel;
            // Loading an order drops any current box, so the next scan opens a new box unless the
            // user double-clicks an existing one.
            setCurrentBox(null);
            loadOrderDetail();

            // Narrows the box list to this order by putting the order number in the search box and
            // rerunning the search; the handler ignores its arguments, so passing nulls works.
            txts_orderNo.Text = str_orderNo;
            btn_search_Click(null, null);
            opInfo("订单[ " + str_orderNo + " ]已载入,请扫描商品。", 0);
            txt_SN.Focus();
        }

        /// <summary>
        /// 订单明细: 订购数量/已装数量/未装数量
        /// </summary>
        private void loadOrderDetail()
        {
            // Fills the detail grid with the ordered, packed and unpacked quantities for every
            // line of the loaded order.
            IList<m_condition> ilstCon = new List<m_condition>();
            ilstCon.Add(new m_condition("orderNo", str_orderNo, "="));
            DataTable dt = objBll_orderDetail.GetDataTable(ilstCon, " order by id asc");
            IList<m_keyValue> ilstCol = new List<m_keyValue>();
            ilstCol.Add(new m_keyValue("商品编码", "goodsCode"));
            ilstCol.Add(new m_keyValue("商品名称", "goodsName"));
            ilstCol.Add(new m_keyValue("订购数量", "purchaseQty"));
            ilstCol.Add(new m_keyValue("已装数量", "totalpackQty"));
            ilstCol.Add(new m_keyValue("未装数量", "totalNoPackQty"));
            Common_Fun.setDataGridView(ilstCol, dt, dg_detail);
            // Format "0" shows these two columns without decimals; the packed-quantity column
            // keeps its default format.
            dg_detail.Columns["purchaseQty"].DefaultCellStyle.Format = "0";
            dg_detail.Columns["totalNoPackQty"].DefaultCellStyle.Format = "0";
        }
        #endregion

        #region 包装箱
        /// <summary>
        /// 设置当前包装箱并显示箱内商品
        /// </summary>
        private void setCurrentBox(m_container mBox)
        {
            // A null box sets int_BoxId to 0 and clears the label, and the packing query then
            // filters on containerId 0.
            int_BoxId = mBox == null ? 0 : mBox.id;
            lab_boxNo.Text = mBox == null ? "" : mBox.boxNo;
            IList<m_condition> ilstCon = new List<m_condition>();
            ilstCon.Add(new m_condition("containerId", int_BoxId, "="));
            DataTable dt = objBll_orderPacking.GetDataTable(ilstCon, " order by id asc");
            IList<m_keyValue> ilstCol = new List<m_keyValue>();
            ilstCol.Add(new m_keyValue("产品条码", "SN"));
            ilstCol.Add(new m_keyValue("商品编码", "goodsCode"));
            ilstCol.Add(new m_keyValue("商品名称", "itemName"));
            ilstCol.Add(new m_keyValue("数量", "qty"));
            ilstCol.Add(new m_keyValue("装箱时间", "createDate"));
            Common_Fun.setDataGridView(ilstCol, dt, dg_box);
            // The quantity total uses the same containerId filter as the grid above.
            lab_boxQty.Text = "箱内: 数量[ " + objBll_orderPacking.GetSumQty(ilstCon) + " ]";
        }

        /// <summary>
        /// 新箱: 箱号取自单据编号设置(BillOfBoxNo), 订单号记入箱子的lotNo
        /// </summary>
        private m_container newBox()
        {
            // Callers check that an order is loaded first. The box number comes from the
            // BillOfBoxNo numbering setting for the current time, and lotNo ties the box to the
            // order for the list filter and for boxIndex in writeBoxDataFile.
            m_container mBox = new m_container();
            mBox.uflg = 0;
            mBox.secCodeIsModel = "";
            mBox.boxNo = objBll_setting.GetBillNo(m_billNoInfo.BillOfBoxNo, DateTime.Now);
            mBox.boxNoCustom = mBox.boxNo;
            mBox.parentId = 0;
            mBox.item = "";
            mBox.secCode = "";
            mBox.lotNo = str_orderNo;
            mBox.model = "";
            mBox.packQty = 0;
            mBox.unit = "箱";
            mBox.vendorCode = "";
            mBox.special = "";
            mBox.isPrint = 0;
            mBox.againPrint = 0;
            mBox.qty = 0;
            mBox.barCode1 = "";
            mBox.barCode2 = "";
            mBox.barCode3 = "";
            mBox.createDate = DBConvert.ToDateTimeByFormat(DateTime.Now);
            mBox.createDateCK = "";
            mBox.creatorCK = "";
            mBox.batchLotNo = "";
            // Add returns the new id. A value below 1 throws before the box becomes current, and
            // the caller's catch shows the message.
            mBox.id = objBll_container.Add(mBox);
            if (mBox.id < 1)
            {
                throw new Exception("包装箱号[ " + mBox.boxNo + " ] 信息有误!");
            }
            setCurrentBox(mBox);
            SearchData();
            Common_Fun.addMsg("新箱[ " + mBox.boxNo + " ]。", 0);
            return mBox;
        }

        /// <summary>
        /// Refuses to create a box until an order has been loaded.
        /// </summary>
        private void tlsbtn_newBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (str_orderNo == "")
                {
                    Common_Fun.addMsg("请先扫描订单号.", 1);
                    txt_orderNo.Focus();
                    return;
                }
                newBox();
                txt_SN.Focus();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        /// <summary>
        /// 双击箱子继续装这个箱子
        /// </summary>
        private void dg_list_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 when the header is double-clicked.
                if (e.RowIndex < 0)
                {
                    return;
                }
                m_container mBox = objBll_container.GetModel(DBConvert.ToInt32(dg_list.Rows[e.RowIndex].Cells["id"].Value));
                if (mBox == null)
                {
                    return;
                }
                // A box from another order switches the loaded order first; setCurrentBox must
                // come after it, because loadOrder clears the current box.
                if (mBox.lotNo != str_orderNo)
                {
                    loadOrder(mBox.lotNo);
                }
                setCurrentBox(mBox);
                txt_SN.Focus();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }
        #endregion

        #region 商品条码
        /// <summary>
        /// Enter runs the scan; on an exception the code is selected so the next scan replaces it.
        /// </summary>
        private void txt_SN_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar != 13)
                {
                    return;
                }
                e.Handled = true;
                scanGoods();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
                txt_SN.Focus(); txt_SN.SelectAll();
            }
        }

        /// <summary>
        /// 扫描商品: 商品编码、商品条码, 或以#前为商品编码的产品条码(须已投单、已检验、未装箱),
        /// 装箱数量不能超出订单数量
        /// </summary>
        private void scanGoods()
        {
            // Checks the inputs, resolves the goods, and checks the order line, serial number and
            // quantity limit. It then gets or creates the box, writes one packing row, updates the
            // order pack state and refreshes the screen. Each refusal returns before anything is
            // written.
            string str_code = txt_SN.Text.Trim();
            if (str_orderNo == "")
            {
                refuse("请先扫描订单号.");
                txt_orderNo.Focus();
                return;
            }
            if (str_code == "")
            {
                refuse("商品条码不能为空.");
                return;
            }
            // A quantity of 0 or less is refused.
            int int_qty = DBConvert.ToInt32(txt_qty.Text.Trim());
            if (int_qty <= 0)
            {
                refuse("非法数量: 不能小于等于0");
                return;
            }
            // A code containing '#' is a serial number whose goods code is the part before the
            // first '#'. Example: "A100#0007" looks up goods code "A100", while "A100" alone looks
            // up the code and then the barcode.
            bool bln_isSN = str_code.IndexOf("#") >= 0;
            string str_goodsCode = bln_isSN ? str_code.Split('#')[0] : str_code;

            IList<m_condition> ilstCon = new List<m_condition>();
            ilstCon.Add(new m_condition("goodsCode", str_goodsCode, "="));
            IList<m_goods> ilstGoods = objBll_goods.GetList(ilstCon, "");
            // The barcode fallback runs only for codes without '#'; a serial number must match a
            // goods code.
            if (ilstGoods.Count == 0 && !bln_isSN)
            {
                ilstCon = new List<m_condition>();
                ilstCon.Add(new m_condition("barCode", str_code, "="));
                ilstGoods = objBll_goods.GetList(ilstCon, "");
            }
            if (ilstGoods.Count == 0)
            {
                refuse("装箱失败: 产品条码[ " + str_goodsCode + " ]不存在。");
                return;
            }
            m_goods mGoods = ilstGoods[0];
            // Goods with state 1 are refused, and the message shows their stateName.
            if (mGoods.state == 1)
            {
                refuse("装箱失败: 产品条码[ " + str_goodsCode + " ]" + mGoods.stateName + "。");
                return;
            }

            //订单明细
            ilstCon = new List<m_condition>();
            ilstCon.Add(new m_condition("orderNo", str_orderNo, "="));
            ilstCon.Add(new m_condition("goodsId", mGoods.id, "="));
            // An order may hold several lines for the same goods; their ordered quantities are
            // added together further down.
            IList<m_purchase_order_detail> ilstDetail = objBll_orderDetail.GetList(ilstCon, " order by id asc");
            if (ilstDetail.Count == 0)
            {
                refuse("装箱失败: 商品[ " + mGoods.goodsCode + " ]不在订单[ " + str_orderNo + " ]中。");
                return;
            }

            // A serial number must exist in the label details, have both SNText and creatorCheck
            // filled, and appear in no packing row yet.
            if (bln_isSN)
            {
                ilstCon = new List<m_condition>();
                ilstCon.Add(new m_condition("SN", str_code, "="));
                IList<m_genrate_lable_detail> ilstSerNo = objBll_lable.GetList(ilstCon, "");
                if (ilstSerNo.Count == 0)
                {
                    refuse("装箱失败: 产品条码[ " + str_code + " ]未投单。");
                    return;
                }
                if (ilstSerNo[0].SNText.Trim() == "" || ilstSerNo[0].creatorCheck.Trim() == "")
                {
                    refuse("装箱失败: 产品条码[ " + str_code + " ]未扫描检验。");
                    return;
                }
                // Reuses the SN condition built above to look for an existing packing row.
                IList<m_order_packing_list> ilstPacked = objBll_orderPacking.GetList(ilstCon, "");
                if (ilstPacked.Count > 0)
                {
                    refuse("装箱失败: 产品条码[ " + str_code + " ]已经在[" + ilstPacked[0].boxNo + "]包装箱内。");
                    return;
                }
            }

            //已装数量 + 本次数量 不能超出订购数量
            decimal dec_purchaseQty = 0;
            // Example: two lines ordering 10 and 5 give 15. With 14 already packed, a quantity of
            // 2 makes 16 and is refused, while 1 makes 15 and is accepted.
            foreach (m_purchase_order_detail mDetail in ilstDetail)
            {
                dec_purchaseQty += mDetail.purchaseQty;
            }
            ilstCon = new List<m_condition>();
            ilstCon.Add(new m_condition("orderNo", str_orderNo, "="));
            ilstCon.Add(new m_condition("goodsId", mGoods.id, "="));
            // The packed total covers every box of this order for these goods, not only the
            // current box.
            int int_packedQty = objBll_orderPacking.GetSumQty(ilstCon);
            if (int_packedQty + int_qty > dec_purchaseQty)
            {
                refuse("装箱失败: 商品[ " + mGoods.goodsCode + " ]装箱数量[ " + (int_packedQty + int_qty) + " ]超出订单数量[ " + DBConvert.ToInt32(dec_purchaseQty) + " ]。");
                return;
            }

            //当前包装箱,没有则新建
            m_container mBox = int_BoxId > 0 ? objBll_container.GetModel(int_BoxId) : null;
            if (mBox != null && mBox.creatorCK.Trim() != "")
            {
                refuse("箱号:" + mBox.boxNo + "已经出库。");
                return;
            }
            if (mBox == null)
            {
                // A box is created here only after every check has passed, so a refused scan
                // leaves no new empty box.
                mBox = newBox();
            }

            m_order_packing_list mPack = new m_order_packing_list();
            mPack.containerId = mBox.id;
            mPack.orderNo = str_orderNo;
            mPack.goodsId = mGoods.id;
            mPack.goodsCode = mGoods.goodsCode;
            mPack.SN = str_code;
            mPack.itemName = mGoods.goodsName;
            mPack.qty = int_qty;
            // An Add result of 0 is treated as a failed insert.
            if (objBll_orderPacking.Add(mPack) == 0)
            {
                refuse("装箱失败: 产品条码[ " + str_code + " ]。");
                return;
            }

            //订单装箱状态: 1 装箱中, 2 装箱完成
            ilstCon = new List<m_condition>();
            ilstCon.Add(new m_condition("orderNo", str_orderNo, "="));
            ilstCon.Add(new m_condition("totalNoPackQty", 0, m_condition.EnumType.MoreThan));
            objBll_orderHead.UpdatePackStateType(int_orderHeadId.ToString(), objBll_orderDetail.GetCount(ilstCon) > 0 ? 1 : 2);

            Common_Fun.addMsg("产品条码[ " + str_code + " ] 装箱成功!", 0);
            opInfo("产品条码[ " + str_code + " ] 装箱成功!", 0);
            setCurrentBox(mBox);
            loadOrderDetail();
            SearchData();
            // Resets the quantity to 1 and clears the code for the next scan.
            txt_qty.Text = "1";
            txt_SN.Text = "";
            txt_SN.Focus();
        }

        /// <summary>
        /// Shows the refusal as a level 1 message and in red, then selects the code so the operator
        /// can rescan over it.
        /// </summary>
        private void refuse(string str_msg)
        {
            Common_Fun.addMsg(str_msg, 1);
            opInfo(str_msg, 2);
            txt_SN.Focus(); txt_SN.SelectAll();
        }

        /// <summary>
        /// Types 0, 1 and 2 show green, navy and red; any other type changes the text but keeps the
        /// previous colour.
        /// </summary>
        public void opInfo(string str_msg, int utype)
        {
            lab_msg.Text = str_msg;
            switch (utype)
            {
                case 0:
                    lab_msg.ForeColor = ColorTranslator.FromHtml("#008B45");
                    break;
                case 1:
                    lab_msg.ForeColor = ColorTranslator.FromHtml("#000080");
                    break;
                case 2:
                    lab_msg.ForeColor = ColorTranslator.FromHtml("#FF0000");
                    break;
            }
        }
        #endregion

        #region 封箱打印
        /// <summary>
        /// 封箱: 记下箱内数量和打印次数, 写箱标数据文件, 由frmPrintBoxLable打印
        /// </summary>
        private void tlsbtn_closeBox_Click(object sender, EventArgs e)
        {
            try
            {
                // A current box is needed, either a new box or one picked by double-click.
                if (int_BoxId == 0)
                {
                    Common_Fun.addMsg("请先选择包装箱(新箱或双击箱子).", 1);
                    return;
                }
                // The stored quantity and print count are saved before the dialog opens, so the
                // count rises even if printing is cancelled.
                m_container mBox = objBll_container.GetModel(int_BoxId);
                mBox.qty = mBox.BoxGoodsTotalQty;
                mBox.isPrint = mBox.isPrint + 1;
                objBll_container.Update(mBox);

                frmPrintBoxLable frm = new frmPrintBoxLable();
                frm.str_DataFile = writeBoxDataFile(mBox);
                frm.intPrintQty = 1;
                // Only OK clears the current box; otherwise it stays current for more scans or
                // another print.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Common_Fun.addMsg("箱号[ " + mBox.boxNo + " ] 封箱,箱标已打印。", 0);
                    opInfo("箱号[ " + mBox.boxNo + " ] 封箱,箱标已打印。", 0);
                    setCurrentBox(null);
                }
                // Refreshes the list so the new print count shows.
                SearchData();
                txt_SN.Focus();
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        /// <summary>
        /// 箱标数据(BarTender): Unicode、制表符分隔、首行为字段名
        /// </summary>
        private string writeBoxDataFile(m_container mBox)
        {
            // The box index is the number of boxes for the same order with an id up to this one,
            // which is its position in creation order. Example: for boxes with ids 7, 12 and 20,
            // box 12 gets index 2.
            IList<m_condition> ilstCon = new List<m_condition>();
            ilstCon.Add(new m_condition("lotNo", mBox.lotNo, "="));
            ilstCon.Add(new m_condition("id", mBox.id, m_condition.EnumType.LessThanAndEqu));
            int int_boxIndex = objBll_container.GetCount(ilstCon);

            ilstCon = new List<m_condition>();
            ilstCon.Add(new m_condition("containerId", mBox.id, "="));
            StringBuilder sb_goods = new StringBuilder();
            // Writes one entry per summed goods row, ordered by goods code, as "code name xqty; ".
            // The final Trim removes the trailing space.
            foreach (DataRow dr in objBll_orderPacking.GetDataTableOfSum(ilstCon, " order by goodsCode").Rows)
            {
                sb_goods.Append(DBConvert.ToString(dr["goodsCode"]) + " " + DBConvert.ToString(dr["itemName"]) + " x" + DBConvert.ToString(dr["qty"]) + "; ");
            }

            // Titles and values pair up by position, twelve each, and are written as a header line
            // and a single data line.
            string[] arr_title = { "boxNo", "orderNo", "customerName", "customerCity", "customerWarehouseName", "receiver", "receiverTel", "yyNo", "boxIndex", "boxCount", "qty", "goods" };
            string[] arr_value = { mBox.boxNo, mBox.lotNo, mBox.customerName, mBox.customerCity, mBox.customerWarehouseName, mBox.receiver, mBox.receiverTel, mBox.yyNo,
                                   int_boxIndex.ToString(), mBox.OrderBoxCount.ToString(), mBox.BoxGoodsTotalQty.ToString(), sb_goods.ToString().Trim() };

            // Files go to datPrint under the start-up folder, which CreateDirectory makes if it is
            // missing; the Guid gives each print its own file name.
            string str_path = Application.StartupPath + @"\datPrint\";
            Directory.CreateDirectory(str_path);
            string str_fileName = str_path + "box_" + mBox.boxNo + "_" + Guid.NewGuid().ToString() + ".dat";
            using (StreamWriter sw = new StreamWriter(str_fileName, false, Encoding.Unicode))
            {
                sw.WriteLine(string.Join("\t", arr_title));
                // Carriage returns and line feeds in the values become spaces so the record stays
                // on one line.
                sw.WriteLine(string.Join("\t", arr_value).Replace("\r", " ").Replace("\n", " "));
            }
            return str_fileName;
        }
        #endregion

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void tlsbtn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
