/*
 * A barcode-scanning screen that puts product barcodes into a packing box or takes them back out.
 * The operator first enters a box number, whose Enter handler looks up the container and shows its
 * quantity, then scans a product barcode whose Enter handler validates it and either adds or
 * deletes a packing-list row, depending on the tab selected. Fields shared between handlers carry
 * the current container id, the last box packed successfully and the goods codes already in that
 * box. A box number must be entered before a product scan is accepted, and a container row is only
 * created by the first successful pack-in scan for a new box number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Selnovia.BLL;
using Selnovia.Model;
using Selnovia.Forms;
using Selnovia.Model.common;
using Selnovia.Common;
using System.Linq;


namespace Selnovia.Forms.mg_packing
{
    public partial class frmScanBoxPacking : Form
    {
        /// <summary>
        /// Stays null in this class, so the designer's Dispose only disposes the base form.
        /// </summary>
        private IContainer components = null;
        #region 成员变量
        //工单明细信息
        bll_genrate_lable_detail objBLL_Detail = new bll_genrate_lable_detail();
        /// <summary>
        /// Business-layer objects for containers, packing-list rows and goods; every lookup and
        /// write in this form goes through them or through objBLL_Detail.
        /// </summary>
        bll_container objBll_container = new bll_container();
        bll_packing_list objBLL_pk = new bll_packing_list();
        bll_goods objBll_goods = new bll_goods();
        //所有相关记录
        string str_remerberBoxNo = "";                  //记住箱号
        /// <summary>
        /// Goods codes (the SN text before the first '#') of every item in box str_remerberBoxNo,
        /// in id order; rebuilt from the database whenever the scanned box differs from that
        /// remembered box, and used for the mixed-packing prompt.
        /// </summary>
        IList<string> ilstSN = new List<string>();
        //类型 1: 装箱 0: 出箱
        private int int_packType = 1;
        /// <summary>
        /// Container id for the box number being worked on; 0 means no container row exists yet. It
        /// is set on box-number Enter and on every product scan, and reset by the change-box
        /// button.
        /// </summary>
        private int int_InnerBoxId = 0;
        #endregion

        #region 窗体框架及其关闭事件
        public frmScanBoxPacking()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// 初始化窗体
        /// </summary>
        /// <param name="int_Id">id确定那种类型的视图显示要求</param>
        public void init(int int_Id)
        {
            // The int_Id argument is not read; init only puts the cursor in the box field and
            // resets the quantity label to zero.
            txt_boxNo.Focus();
            txt_boxNo.SelectAll();
            //
            setSumInfo("");

        }
        /// <summary>
        /// 设置当前包装箱统计信息
        /// </summary>
        /// <param name="str_boxNo"></param>
        public void setSumInfo(string str_boxNo)
        {
            // A blank or whitespace-only box number shows zero without querying; otherwise the
            // label shows GetSumQty for packing rows whose boxNoCustom equals the trimmed number.
            // Callers pass txt_boxNo.Text or "".
            if (str_boxNo.Trim() == "") //如果设置的箱号为空，算作没有箱号
            {
                label_box_innerQty.Text = "箱内: 数量[ 0 ]";
            }
            else
            {
                IList<m_condition> ilstCon = new List<m_condition>();
                ilstCon.Add(new m_condition("boxNoCustom", str_boxNo.Trim(), "="));
                label_box_innerQty.Text = "箱内: 数量[ " + objBLL_pk.GetSumQty(ilstCon) + " ]";
            }
        }
        /// <summary>
        /// Closes only this form.
        /// </summary>
        private void tlsbtn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tlsbtn_goTD_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the packing list form through the shared helper, parented to the main
                // form; any exception becomes an error-level (type 2) message.
                Selnovia.Forms.mg_packing.frmScanBoxPacking_list frm = new Selnovia.Forms.mg_packing.frmScanBoxPacking_list();
                Selnovia.Forms.Common_Fun.OpenFormNone(frm, "产品装箱", Selnovia.Common.CommonValue.Global.frmMain);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }



        /// <summary>
        ///  清除产品条码
        /// </summary>
        private void btn_ClearProduct_Click(object sender, EventArgs e)
        {
            // Resets only the product entry; the box number and int_InnerBoxId are kept, so the
            // next scan still goes into the same box.
            txt_SN.Text = "";
            label_productItem.Text = "";
            txt_SN.Text = "";
            txt_SN.Focus(); txt_SN.SelectAll();
        }
        /// <summary>
        /// 获取包装箱实体
        /// </summary>
        /// <returns></returns>
        private m_container GetInnerBox()
        {
            // Returns a placeholder with id 0 when the box field is blank or no container has that
            // boxNoCustom, otherwise the first match; callers read id 0 as "box not created yet".
            m_container mModel = new m_container();
            mModel.id = 0;
            mModel.boxNoCustom = "";
            if (txt_boxNo.Text.Trim() == "") 
            {
                return mModel;
            }
            //----
            IList<m_condition> ilstcd = new List<m_condition>();
            ilstcd.Add(new m_condition("boxNoCustom", txt_boxNo.Text.Trim(), "="));
            IList<m_container> ilstInnerBox = objBll_container.GetList(ilstcd, "");
            if (ilstInnerBox.Count > 0)
            {
                return ilstInnerBox[0];
            }
            return mModel;
        }


        #region 包装箱号事件
        private void txt_boxNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only Enter (character 13, which scanners usually send after a code) triggers the
                // lookup; other keys are typed normally.
                if (e.KeyChar == 13)
                {
                    if (txt_boxNo.Text.Trim() == "")
                    {
                        Common_Fun.addMsg("包装箱号不能为空.", 1);
                        txt_boxNo.Focus(); txt_boxNo.SelectAll();
                        return;
                    }
                    //查询包装箱实体
                    int_InnerBoxId = GetInnerBox().id;
                    // An unknown box number is not created here; it just shows zero until the
                    // first successful pack-in scan creates the container.
                    if (int_InnerBoxId>0)
                    {
                        setSumInfo(txt_boxNo.Text);
                    }
                    else
                    {
                        setSumInfo("");
                    }
                    //
                    txt_SN.Focus(); txt_SN.SelectAll();
                    // Marks Enter as handled so the TextBox does no default processing of it.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown as an error and the cursor returns to the box field for a
                // rescan.
                Common_Fun.addMsg(ex.Message.ToString(), 2);
                txt_boxNo.Focus(); txt_boxNo.SelectAll();
                e.Handled = true;
                return;
            }
        }
        #endregion

        /// <summary>
        /// 找下一个可用的文本框控件
        /// </summary>
        /// <param name="ctl_current"></param>
        private TextBox lastCtl(Control ctl_current)
        {
            // Walks the fixed order box number, barcode, quantity, skipping disabled boxes, and
            // returns the first enabled box after the current one, or null when there is none.
            // Example: txt_qty disabled and current txt_SN gives null, so the scan is committed;
            // with txt_qty enabled, Enter in txt_SN moves to txt_qty and Enter there commits.
            IList<TextBox> ilstTxtbox = new List<TextBox>();
            bool blnFindCtl = false;
            //
            ilstTxtbox.Add(txt_boxNo); ilstTxtbox.Add(txt_SN); ilstTxtbox.Add(txt_qty);
            foreach (TextBox txt in ilstTxtbox)
            {
                if (txt.Enabled)
                {
                    if (blnFindCtl == true)
                        return txt;
                    if (ctl_current == txt)
                    {
                        blnFindCtl = true;
                    }
                }
            }
            return null;
        }

        #region 产品条码事件
        /// <summary>
        /// The designer wires this handler to both txt_SN and txt_qty, so Enter in either field
        /// runs the same validation and commit.
        /// </summary>
        private void txt_SN_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    IList<m_condition> ilstCon = new List<m_condition>();
                    IList<m_packing_list> ilstpacking = new List<m_packing_list>();
                    // The checks before the mode split run for both pack-in and pack-out, in this
                    // order: box number present, box not shipped out, barcode present, barcode
                    // contains '#', quantity above zero.
                    if (txt_boxNo.Text.Trim() == "")
                    {
                        Common_Fun.addMsg("包装箱号不能为空.", 1);
                        txt_boxNo.Focus(); txt_boxNo.SelectAll();
                        return;
                    }
                    //查询包装箱实体
                    int_InnerBoxId = GetInnerBox().id;
                    ilstCon = new List<m_condition>();
                    ilstCon.Add(new m_condition("boxNoCustom", txt_boxNo.Text.Trim(), "="));
                    // A container whose creatorCK is non-blank is treated as already shipped out
                    // (已经出库) and blocks both packing and unpacking.
                    IList<m_container> ilsmd =objBll_container.GetList(ilstCon, "");
                    if (ilsmd.Count > 0)
                    {
                        if (ilsmd[0].creatorCK.Trim() != "")
                        {
                            Common_Fun.addMsg("箱号:" + txt_boxNo.Text.Trim() + "已经出库。", 1);
                            return;
                        }
                    }
                    //得到料号 ，1、有此条码2、扫描检验过
                    if (txt_SN.Text.Trim() == "")
                    {
                        Common_Fun.addMsg("产品条码不能为空.", 1);
                        txt_SN.Focus(); txt_SN.SelectAll();
                        return;
                    }
                    // The text before the first '#' is used as the goods code, e.g. "A100#0005"
                    // gives "A100".
                    if (txt_SN.Text.Trim().IndexOf("#") < 0)
                    {
                        Common_Fun.addMsg("产品条码格式错误.", 1);
                        txt_SN.Focus(); txt_SN.SelectAll();
                        return;
                    }
                    // Rejects a blank quantity or one that DBConvert.ToInt32 turns into zero or
                    // less; focus only moves to the quantity box when that box is enabled.
                    if (txt_qty.Text.Trim() == "" || DBConvert.ToInt32(txt_qty.Text.Trim()) <= 0)
                    {
                        Common_Fun.addMsg("非法数量: 不能小于等于0", 1);
                        if (txt_qty.Enabled==true)
                        {
                            txt_qty.Focus(); txt_qty.SelectAll();
                        }
                        return;
                    }
                    //存在下个可用控件时,转到下个控件
                    TextBox txtTemp = null;
                    // ActiveControl is the field where Enter was pressed; a non-null result means
                    // another enabled field still has to be filled before committing.
                    txtTemp =lastCtl(this.ActiveControl);
                    if (txtTemp==null)
                    {    
                        if (int_packType == 1)
                        {
                            // Pack-in path: after the ScanIn right check, the goods code,
                            // work-order detail, inspection and existing packing are checked
                            // before anything is written.
                            CommonFun.HasFunRight("ProductPacking_ScanIn");
                            string str_goodsCode = txt_SN.Text.Trim().Split('#')[0];
                            ilstCon = new List<m_condition>(); ilstCon.Add(new m_condition("goodsCode", str_goodsCode));
                            IList<m_goods> ilstGoods = objBll_goods.GetList(ilstCon, "");
                            if (ilstGoods.Count <= 0)
                            {
                                Common_Fun.addMsg("装箱失败: 产品条码[ " + str_goodsCode + " ]不存在。", 1);
                                txt_SN.Focus(); txt_SN.SelectAll();
                                return;
                            }
                            // A goods record in state 1 blocks packing, and its stateName is shown
                            // as the reason.
                            if (ilstGoods[0].state == 1)//已经出库
                            {
                                Common_Fun.addMsg("装箱失败: 产品条码[ " + str_goodsCode + " ]" + ilstGoods[0].stateName + "。", 1);
                                return;
                            }
                            ilstCon = new List<m_condition>(); ilstCon.Add(new m_condition("SN", txt_SN.Text.Trim(), "="));
                            //判断此条码是否在工单明细中
                            IList<m_genrate_lable_detail> ilstSerNo = objBLL_Detail.GetList(ilstCon, "");
                            // The full SN must exist in the label-detail table; blank SNText or
                            // creatorCheck on the first match means it has not been scan-inspected
                            // yet.
                            if (ilstSerNo.Count == 0)
                            {
                                Common_Fun.addMsg("装箱失败: 产品条码[ " + txt_SN.Text.Trim() + " ]未投单。", 1);
                                txt_SN.Focus(); txt_SN.SelectAll();
                                return;
                            }
                            if (ilstSerNo[0].SNText.Trim() == "" || ilstSerNo[0].creatorCheck.Trim() == "")
                            {
                                Common_Fun.addMsg("装箱失败: 产品条码[ " + txt_SN.Text.Trim() + " ]未扫描检验。", 1);
                                txt_SN.Focus(); txt_SN.SelectAll();
                                return;
                            }
                            //判断此条码是否已经装箱
                            ilstCon = new List<m_condition>(); ilstCon.Add(new m_condition("SN", txt_SN.Text.Trim(), "="));
                            ilstpacking = objBLL_pk.GetList(ilstCon, "");
                            // An SN can sit in only one box: any existing packing row blocks it,
                            // whichever box it is in.
                            if (ilstpacking.Count > 0)
                            {
                                Common_Fun.addMsg("装箱失败: 产品条码[ " + txt_SN.Text.Trim() + " ]已经在[" + ilstpacking[0].boxNoCustom + "]包装箱内。", 1);
                                txt_SN.Focus(); txt_SN.SelectAll();
                                return;
                            }
                            //获取工单记录产品信息
                            label_productItem.Text = ilstSerNo[0].item;
                            //得到包装箱实体,不存在则创建一个新的
                            if (int_InnerBoxId == 0)
                            {
                                // Creates the container lazily on the first pack-in into a new box
                                // number. boxNo keeps the raw text while boxNoCustom is trimmed,
                                // and all lookups use boxNoCustom. Add's return value becomes the
                                // container id, and anything below 1 aborts.
                                m_container mBox = new m_container();
                                mBox.id = int_InnerBoxId;
                                mBox.uflg = 0;
                                mBox.secCodeIsModel = "";
                                mBox.boxNo = txt_boxNo.Text;
                                mBox.boxNoCustom = txt_boxNo.Text.Trim();
                                mBox.parentId = 0;
                                mBox.item = "";
                                mBox.secCode = "";
                                mBox.lotNo = "";
                                mBox.model = "";
                                mBox.packQty = 0;
                                mBox.unit = "件";
                                mBox.vendorCode = "";
                                mBox.special = "";
                                mBox.isPrint = 0;
                                mBox.againPrint = 0;
                                mBox.qty = 0;
                                mBox.barCode1 = "";
                                mBox.barCode2 = "";
                                mBox.barCode3 = "";
                                mBox.createDateCK = "";
                                mBox.creatorCK = "";
                                mBox.createDate = DBConvert.ToDateTimeByFormat(DateTime.Now);
                                int_InnerBoxId = objBll_container.Add(mBox);
                                if (int_InnerBoxId < 1)
                                {
                                    Common_Fun.addMsg("包装箱号[ " + mBox.boxNoCustom + " ] 信息有误!", 2);
                                    return;
                                }
                            }
                            //
                            //当记录不与上次包装箱相同时要重新得到记录新箱子内的序号
                            //
                            if (str_remerberBoxNo.Trim() != txt_boxNo.Text.Trim())
                            {
                                // Runs when the box differs from the last box packed successfully,
                                // including the first scan, so the cache reflects what is already
                                // stored in this box.
                                ilstSN.Clear();
                                ilstCon = new List<m_condition>();
                                ilstCon.Add(new m_condition("boxNoCustom", txt_boxNo.Text.Trim(), "="));
                                IList<m_packing_list> ilstpk =objBLL_pk.GetList(ilstCon," order by id asc");
                                if (ilstpk.Count > 0)
                                {
                                    foreach (m_packing_list item in ilstpk)
                                        ilstSN.Add(item.SN.Split('#')[0]);
                                }
                            }
                            if (ilstSN.Count > 0)
                            {
                                // Compares the new goods code only with the most recently packed
                                // one, using a substring test. Example: last "A100", new "A10"
                                // gives no prompt; new "B200" asks whether mixing is allowed, and
                                // No aborts without writing anything.
                                string str_lastSerNo = ilstSN[ilstSN.Count - 1];
                                if (str_lastSerNo.Contains(txt_SN.Text.Trim().Split('#')[0]) == false)
                                {
                                    DialogResult dr = MessageBox.Show("请确认当前箱号是否允许混装?",
                                        "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                    if (dr == DialogResult.No)
                                    {
                                        return;
                                    }
                                }
                            }
                            //
                            //处理当次要装箱记录
                            ilstSN.Add(txt_SN.Text.Trim().Split('#')[0]);
                            // The packing row links the container id, the full SN, the item name
                            // taken from the work-order detail, and the entered quantity.
                            m_packing_list mpac = new m_packing_list();
                            mpac.containerId = int_InnerBoxId;
                            mpac.SN = txt_SN.Text.Trim();
                            mpac.itemName = label_productItem.Text;
                            mpac.qty =DBConvert.ToInt32(txt_qty.Text);
                            int int_exeRst = objBLL_pk.Add(mpac);
                            // A result of 0 is treated as failure; no message is added here, and
                            // the operator is returned to the barcode field.
                            if (int_exeRst == 0)
                            {
                                txt_SN.Focus(); txt_SN.SelectAll();
                                return;
                            }
                            else
                            {
                                // Remembering the box lets the next scan in the same box reuse
                                // ilstSN instead of re-querying it.
                                str_remerberBoxNo = txt_boxNo.Text.Trim();
                                Common_Fun.addMsg("产品条码[ " + mpac.SN + " ] 装箱成功!", 0);
                                opInfo("产品条码[ " + mpac.SN + " ] 装箱成功!", 0);
                                setSumInfo(txt_boxNo.Text);
                                label_productItem.Text = "";
                                txt_SN.Text = "";
                                txt_SN.Focus();
                            }

                        }
                        else
                        {
                            // Pack-out path: the SN's packing row must exist and belong to the box
                            // currently entered. Then that row is deleted by id; the container row
                            // itself is not touched.
                            CommonFun.HasFunRight("ProductPacking_ScanOut");
                            //判断是否在原来的包装箱中出箱操作
                            ilstCon = new List<m_condition>();
                            ilstCon.Add(new m_condition("SN", txt_SN.Text.Trim(), "="));
                            ilstpacking = objBLL_pk.GetList(ilstCon, "");
                            //
                            if (ilstpacking.Count > 0)
                            {
                                // Box numbers are compared trimmed, so surrounding spaces in the
                                // field do not cause a mismatch.
                                if (txt_boxNo.Text.Trim() != ilstpacking[0].boxNoCustom.Trim())
                                {
                                    opInfo(txt_SN.Text.Trim() + " 出箱失败!",2);
                                    Common_Fun.addMsg("出箱失败: 在包装箱[" + txt_boxNo.Text.Trim() + "]中,不存在产品条码[ " + txt_SN.Text.Trim() + " ]。", 2);
                                    return;
                                }
                            
                                objBLL_pk.Delete(ilstpacking[0].id);
                                opInfo(txt_SN.Text.Trim() + " 出箱成功!", 1);
                                Common_Fun.addMsg("产品条码[ " + txt_SN.Text.Trim() + " ] 出箱成功。", 0);
                                txt_SN.Text = "";
                                label_productItem.Text = "";
                                txt_SN.Focus();
                                setSumInfo(txt_boxNo.Text);
                            }
                            else
                            {
                                // Unknown SNs report failure in red but leave the barcode text in
                                // place.
                                opInfo(txt_SN.Text.Trim() + " 出箱失败!", 2);
                                Common_Fun.addMsg("出箱失败: 产品条码[ " + txt_SN.Text.Trim() + " ] 未装箱。", 2);
                            }
                        }
                    }
                    else
                    {
                        txtTemp.Focus();
                        txtTemp.SelectAll();
                    }
                    // Only paths that reach the end mark Enter handled; the early returns above
                    // leave it unmarked.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception from lookups or writes is shown as an error and focus returns to
                // the barcode field.
                Common_Fun.addMsg(ex.Message.ToString(), 2);
                txt_SN.Focus(); txt_SN.SelectAll();
                e.Handled = true;
                return;
            }
        }
        #endregion

        #region 提示信息操作
        /// <summary>
        /// 信息操作
        /// </summary>
        /// <param name="str_msg"></param>
        /// <param name="utype"></param>
        public void opInfo(string str_msg, int utype)
        {
            // The status label gets the text every time, while its colour changes only for utype 0
            // (green), 1 (navy) or 2 (red); any other value keeps the previous colour.
            lab_product_msg.Text = str_msg;
            switch (utype)
            {
                case 0:
                    lab_product_msg.ForeColor = System.Drawing.ColorTranslator.FromHtml("#008B45");
                    break;
                case 1:
                    lab_product_msg.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000080");
                    break;
                case 2:
                    lab_product_msg.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FF0000");
                    break;
                default:
                    break;
            }
        }
        #endregion

        private void txt_SN_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txt_boxNo_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void frmScanBoxPacking_Load(object sender, EventArgs e)
        {
            
        }
        private void tabCtl_menu_Selected(object sender, TabControlEventArgs e)
        {
        }

        private void btn_clearBoxNo_Click(object sender, EventArgs e)
        {
            // Changing the box clears the product entry, puts the quantity back to 1 and forgets
            // the container id. str_remerberBoxNo and ilstSN are kept and are rebuilt on the next
            // successful-path scan if the new box number differs.
            txt_SN.Text = "";
            label_productItem.Text = "";
            txt_qty.Text = "1";

            int_InnerBoxId = 0;
            txt_boxNo.Text = "";
            txt_boxNo.Focus();
            txt_boxNo.SelectAll();
            setSumInfo("");
        }

        private void chkQty_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling txt_qty also makes lastCtl stop at it, so Enter in the barcode field moves
            // there instead of committing.
            txt_qty.Enabled = chkQty.Checked;
        }

        private void tabCtl_menu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedTab can be null when no tab is selected, so nothing changes in that case.
            if (tabCtl_menu.SelectedTab == null) { return; }
            string str_moduleName;
            str_moduleName = tabCtl_menu.SelectedTab.Name;
            // The tab's name selects the mode: tabpage_in sets int_packType 1 (pack in),
            // tabpage_out sets 0 (pack out). Both clear the product entry but keep the box number
            // and container id.
            switch (str_moduleName.ToLower().Trim())
            {
                case "tabpage_in":
                    int_packType = 1;
                    label_title.Text = "产品装箱中";
                    label_title.ForeColor = Color.Blue;
                    txt_SN.Text = "";
                    label_productItem.Text = "";
                    txt_SN.Focus();
                    break;
                case "tabpage_out":
                    int_packType = 0;
                    label_title.Text = "产品出箱中";
                    label_title.ForeColor = Color.Red;
                    txt_SN.Text = "";
                    label_productItem.Text = "";
                    txt_SN.Focus();
                    break;
                default:
                    break;
            }
        }
    }

}
