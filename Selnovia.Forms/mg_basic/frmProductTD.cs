/*
 * Records scanned product barcodes as entries through the detail BLL and keeps today's entry count
 * on screen. Pressing Enter in the barcode box looks up the text before the first '#' as a goods
 * code. If that goods exists, its state is not 1, and the full barcode has not been recorded, a
 * new detail record is added. After a successful add the box is cleared and the count refreshed.
 * Failures are reported through Common_Fun.addMsg, and most of them reselect the barcode text for
 * another scan.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using static Selnovia.Common.CommonValue;
using Selnovia.Model;
using Selnovia.Model.common;
using Selnovia.BLL;
using Selnovia.Common;
using out_excel = Microsoft.Office.Interop.Excel;

namespace Selnovia.Forms.mg_basic
{
    public partial class frmProductTD : Form
    {
        /// <summary>
        /// Shared by setTodayCount for counting and by txt_SN_KeyPress for the duplicate check and
        /// the insert.
        /// </summary>
        bll_genrate_lable_detail objBLL_Detail = new bll_genrate_lable_detail();
        bll_goods objBll_goods = new bll_goods();

        public frmProductTD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Readies the form for scanning by focusing and selecting the barcode box, then loads
        /// today's count.
        /// </summary>
        public void init(int int_Id)
        {
            txt_SN.Focus();
            txt_SN.SelectAll();
            setTodayCount();

        }

        public void setTodayCount() {
            IList<m_condition> p2 = new List<m_condition>();
            // Compares the first ten characters of createDate (SQL CONVERT style 120) with today
            // formatted as yyyy-MM-dd, so a row created at 09:15 today still matches because the
            // time part is cut off.
            p2.Add(new m_condition("CONVERT(varchar(10),createDate,120)", DBConvert.ToDateTimeByFormat( DateTime.Now,"yyyy-MM-dd")));
            label_today_Count.Text = "今天投单总数 [ " + objBLL_Detail.GetCount(p2) + " ]";

        }

        private void tlsbtn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tlsbtn_goTD_Click(object sender, EventArgs e)
        {
            try
            {
                frmProductLable_list frm = new frmProductLable_list();
                Common_Fun.OpenFormNone(frm, "产品投单", Global.frmMain);

            }
            catch (Exception Err)
            {
                Common_Fun.addMsg(Err.Message, 2);
            }
        }



        /// <summary>
        /// Empties both boxes and puts focus back on the barcode box for the next scan.
        /// </summary>
        private void btn_ClearProduct_Click(object sender, EventArgs e)
        {
            txt_productName.Text = "";
            txt_SN.Text = "";
            txt_SN.Focus();

        }

        private void txt_productName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txt_SN_KeyPress(object sender, KeyPressEventArgs e)
        {
            int int_val = 0;
            string str_productId = "";
            string str_productName = "";

            try
            {

                // Only Enter (carriage return) starts processing; other keys pass through to the
                // text box unchanged.
                if (e.KeyChar == '\r')
                {
                    if (txt_SN.Text.Trim() == "") 
                    {
                        Common_Fun.addMsg("产品条码不能为空.", 1);
                        txt_SN.Focus();
                        txt_SN.SelectAll();
                        return ;
                    }

                    if (txt_SN.Text.Trim().IndexOf("#") < 0)
                    {
                        Common_Fun.addMsg("产品条码格式错误.", 1);
                        txt_SN.Focus();
                        txt_SN.SelectAll();
                        return ;
                
                    }
                    // Takes the goods code from before the first '#': "A100#0007" gives goods code
                    // "A100", while the full "A100#0007" is what gets stored and checked as SN.
                    str_productId = txt_SN.Text.Trim().Split('#')[0];


                    //先看这个条码的产品是否存在.
                    IList<m_condition> p1 = new List<m_condition>();
                    p1.Add(new m_condition("goodsCode", str_productId));
                    IList<m_goods> list_m_goods = objBll_goods.GetList(p1,"");
                    if (list_m_goods.Count > 0)
                    {
                        // Goods in state 1 are refused, and the message shows that state's name;
                        // the barcode text is left in the box.
                        if (list_m_goods[0].state == 1) {
                            Common_Fun.addMsg("投单失败: 产品条码[ " + str_productId + " ]" + list_m_goods[0].stateName + "。", 1);
                            return;
                        }
                        
                        
                        
                        str_productName = list_m_goods[0].goodsName.Trim();
                        txt_productName.Text = str_productName;

                        IList<m_condition> p = new List<m_condition>();
                        // The duplicate check uses the full trimmed barcode, so the same goods
                        // code with a different suffix can still be entered.
                        p.Add(new m_condition("SN", txt_SN.Text.Trim()));
                        IList<m_genrate_lable_detail> list_Detail = objBLL_Detail.GetList(p, "");
                        if (list_Detail.Count > 0)
                        {
                            Common_Fun.addMsg("投单失败: 产品条码[ " + txt_SN.Text.Trim() + " ]已经投单,不能重复投单。", 1);
                            txt_SN.Focus();
                            txt_SN.SelectAll();
                            return;
                        }

                        // The record carries only the product name, barcode, creator and
                        // timestamp; headId is 0 and the other text fields are empty strings.
                        m_genrate_lable_detail m = new m_genrate_lable_detail();
                        m.headId = 0;
                        m.manufactureDate = "";
                        m.productCode = "";
                        m.model = "";
                        m.manufacturer = "";
                        m.origin = "";
                        m.SNText = "";
                        m.creator = Global.OperaUser;
                        m.createDate = DBConvert.ToDateTimeByFormat(DateTime.Now, "yyyy-MM-dd HH:mm:ss");
                        m.creatorCheck = "";
                        m.createDateCheck = "";
                        m.errCount = 0;
                        m.item = txt_productName.Text.Trim();
                        m.SN= txt_SN.Text.Trim();
                        int_val = objBLL_Detail.Add(m);
                        // Any result of Add above 0 counts as success; otherwise the barcode stays
                        // in the box so it can be retried.
                        if (int_val > 0)
                        {
                            Common_Fun.addMsg("产品[ " + m.item + " : " + m.SN + " ] 投单成功!", 0);

                            txt_SN.Text = "";
                            txt_SN.Focus();
                            setTodayCount();
                        }
                        else
                        {
                            Common_Fun.addMsg("产品[ " + m.item + " : " + m.SN + " ] 投单失败!", 2);
                        }

                    }
                    else {
                        Common_Fun.addMsg("投单失败: 产品条码[ " + str_productId + " ]不存在。", 1);
                        txt_SN.Focus();
                        txt_SN.SelectAll();
                        return;
                    }

                    // Reached only after an add attempt, so the Enter character is suppressed
                    // there; the early returns leave it unhandled.
                    e.Handled = true;
                }
            }
            catch (Exception Err)
            {
                // Exceptions from the lookups or the insert are reported at level 2, the same
                // level used for a failed add, and the barcode is reselected.
                Common_Fun.addMsg(Err.Message.ToString(), 2);
                txt_SN.Focus();
                txt_SN.SelectAll();
                e.Handled = true;
            }
        }

        private void txt_SN_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void txt_productName_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void frmProductTD_Load(object sender, EventArgs e)
        {
            
        }


    }
}
