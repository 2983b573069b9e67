/*
 * Runs a scan-and-grade station: each Enter in txt_SN validates the scanned barcode against the
 * goods table and the label detail table, then collects it in ilstSN. Every further scan in the
 * same cycle must repeat a barcode already collected. Once the collected count reaches the pack
 * quantity of the goods, a grade A–D is prompted and confirmed, and the matched detail row is
 * marked as checked through UpdateCheck. clearSN ends a cycle, whether it succeeded or failed, and
 * setTodayCount refreshes the daily total after each success.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selnovia.BLL;
using Selnovia.Common;
using Selnovia.Forms.cmn_controls;
using Selnovia.Model;
using Selnovia.Model.common;

namespace Selnovia.Forms.mg_basic
{
    public partial class frmProductCheck : Form
    {
        /// <summary>
        /// Used for three things: the daily count, the lookup of a barcode's detail row, and
        /// writing the check result.
        /// </summary>
        bll_genrate_lable_detail objBLL_Detail = new bll_genrate_lable_detail();
        bll_goods objBll_goods = new bll_goods();

        /// <summary>
        /// 存入条码
        /// </summary>
        IList<string> ilstSN = new List<string>();

        /// <summary>
        /// Scans needed before grading. It is overwritten from the goods' packQty on the first scan
        /// of every cycle, so that value sets the threshold.
        /// </summary>
        public int int_ScanCount = 1;

        public frmProductCheck()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="int_Id"></param>
        public void init(int int_Id,int intScanCount)
        {
            // Puts the cursor in the barcode box so a scanner's input lands there, then refreshes
            // the daily total.
            this.txt_SN.Focus();
            this.txt_SN.SelectAll();
            setTodayCount();
            this.int_ScanCount = intScanCount;
        }
        //设置已经扫描的数量
        public void setTodayCount()
        {
            // Style 120 turns createDateCheck into text starting "yyyy-mm-dd", so taking 10
            // characters leaves only the date. That date is matched against today's date in the
            // same format, so only rows checked today are counted.
            IList<m_condition> ir_cond = new List<m_condition>();
            ir_cond.Add(new m_condition("CONVERT(varchar(10),createDateCheck,120)", DBConvert.ToDateTimeByFormat(System.DateTime.Now, "yyyy-MM-dd")));
            this.label_today_Count.Text = "今天扫描检验总数 [ " + objBLL_Detail.GetCount(ir_cond) + " ]";
        }



        /// <summary>
        /// 关闭当前窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlsbtn_close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 扫描检验明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlsbtn_goTD_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the checked-records list inside the main window; any failure goes to the
                // message log instead of escaping the handler.
                frmProductCheck_list frm = new frmProductCheck_list();
                Common_Fun.OpenFormNone(frm, "扫描检验", CommonValue.Global.frmMain);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }



        /// <summary>
        /// 清空检验条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ClearProduct_Click(object sender, EventArgs e)
        {
            // Only the text box is cleared; barcodes already collected in ilstSN stay, so the
            // current cycle continues.
            this.txt_SN.Text = "";
            this.txt_SN.Focus();
            this.txt_SN.SelectAll();
        }




        private void txt_productName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only Enter is acted on; other keys pass through unchanged.
                if (e.KeyChar == '\r')
                {
                    if (txt_productName.Text.Trim() == "")
                    {
                        Common_Fun.addMsg("产品名称不能为空.", 1);
                        this.txt_productName.Focus();
                        this.txt_productName.SelectAll();
                        return;
                    }


                    // A non-blank name just moves focus on to the barcode box; nothing is saved
                    // here.
                    this.txt_SN.Focus();
                    this.txt_SN.SelectAll();



                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message.ToString(), 2);
                this.txt_productName.Focus();
                this.txt_productName.SelectAll();
                e.Handled = true;
            }

        }

        private void txt_SN_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter ends a scan, and all checking happens here; other characters are typed
                // normally.
                if (e.KeyChar == '\r')
                {
                    if (txt_SN.Text.Trim() == "")
                    {
                        Common_Fun.addMsg("产品条码不能为空.", 1);
                        this.txt_SN.Focus();
                        this.txt_SN.SelectAll();
                        return;
                    }

                    // A barcode without '#' is rejected before any database lookup.
                    if (txt_SN.Text.Trim().IndexOf("#") < 0)
                    {
                        Common_Fun.addMsg("产品条码格式错误.", 1);
                        this.txt_SN.Focus();
                        this.txt_SN.SelectAll();
                        return;
                    }
                    // The goods code is the text before the first '#', e.g. "G100#0005" gives
                    // "G100".
                    string goodsCode = txt_SN.Text.Trim().Split('#')[0];

                    //产品编码判断
                     IList<m_condition> ir_cond = new List<m_condition>();
                     ir_cond.Add(new m_condition("goodsCode", goodsCode));
                     IList<m_goods> list_goods = objBll_goods.GetList(ir_cond,""); 
                     if (list_goods.Count <= 0) {

                         Common_Fun.addMsg("扫描检验失败: 产品条码[ "+ goodsCode + " ]不存在。", 1);
                         this.txt_SN.Focus();
                         this.txt_SN.SelectAll();
                         return;
                     }
                     // Goods whose state is 1 are refused, and the message shows their stateName.
                     // Unlike the other refusals, focus and selection are left as they are.
                     if (list_goods[0].state == 1)
                     {
                         Common_Fun.addMsg("扫描检验失败: 产品条码[ " + goodsCode + " ]"+list_goods[0].stateName+"。", 1);
                         return;
                     }

                    //产品条码判断
                    ir_cond = new List<m_condition>();
                    ir_cond.Add(new m_condition("SN", txt_SN.Text.Trim()));

                    // The whole trimmed barcode is looked up; only the first matching row is used
                    // below.
                    IList<m_genrate_lable_detail> list = objBLL_Detail.GetList(ir_cond, "");


                    if (list.Count == 0) {

                        Common_Fun.addMsg("扫描检验失败: 产品条码[ " + txt_SN.Text.Trim() + " ]未投单。", 1);
                        this.txt_SN.Focus();
                        this.txt_SN.SelectAll();
                        return;
                    }
                    
                    // A non-empty creatorCheck means this barcode was already checked; the message
                    // reports who checked it and when.
                    if (list[0].creatorCheck.Trim()!="")
                    {
                        Common_Fun.addMsg("扫描检验失败: 产品条码[ " + txt_SN.Text.Trim() +" ]已经被[ "+ list[0].creatorCheck.Trim() + " ]"+ list[0].createDateCheck.Trim()+ "扫描检验完成。", 1);
                        this.txt_SN.Focus();
                        this.txt_SN.SelectAll();
                        return;
                    }
                    //产品名称
                    txt_productName.Text = list[0].item;
                  


                    // Within a cycle every scan must match a barcode already collected. A
                    // different one discards the whole cycle via clearSN, so scanning starts over.
                    if (ilstSN.Count > 0)
                        {
                            if (!ilstSN.Contains(txt_SN.Text.Trim()))
                            {
                               clearSN("扫描产品条码不相符，请重新开始扫描检验",1);
                                this.txt_SN.Text = "";
                                this.txt_SN.Focus();
                                return;
                            }

                        }

                    if (ilstSN.Count == 0)
                        {
                            // Example: packQty 3 sets the title to "扫描检验 > 3". Scans 1 and 2
                            // return at the count test below, and scan 3 goes on to grading.
                            int_ScanCount = DBConvert.ToInt32(list_goods[0].packQty);
                            this.label_title.Text = "扫描检验 > "+ int_ScanCount.ToString();
                        }

                    ilstSN.Add(txt_SN.Text.Trim());
                    lab_product_msg.Text = "第[ " + ilstSN.Count + " ]次扫描 " + txt_SN.Text.Trim();
                    lab_product_msg.ForeColor = ColorTranslator.FromHtml("#008B45");


                    // If packQty converts to 0 or 1, the first scan already meets the threshold
                    // and goes straight to grading.
                    if (ilstSN.Count < int_ScanCount)
                    {
                        this.txt_SN.Text = "";
                        this.txt_SN.Focus();
                        return;
                    }
                    string temp;
                    // Loops until it gets a grade that is non-empty, is exactly one of A, B, C or
                    // D, and is confirmed with Yes. The membership test is case-sensitive and uses
                    // the untrimmed text, so "a" or " A" is reported as illegal.
                    while (true)
                    {
                        InputBox ib = new InputBox("请扫描产品等级条码:", "请扫描A,B,C,D产品等级条码", "", false, false, true);
                        ib.ShowDialog();
                        temp = DBConvert.ToString(ib.str_Data);
                        if (temp.Trim().Length<1) {
                            Common_Fun.addMsg("产品等级不能为空!", 2);
                            continue;
                        }
                        if (!(new List<string>() { "A", "B", "C", "D" }).Contains(temp))
                        {
                            Common_Fun.addMsg("非法校验等级!", 2);
                            continue;
                        }
                        //确认等级
                        DialogResult drConfirm = MessageBox.Show("请确认当前产品等级是否为：" + temp, "提示",MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (drConfirm == DialogResult.No)
                        {
                            continue;
                        }
                        break;
                    }

                    // The row is identified by the id of the matched detail. The grade goes in
                    // model, the required scan count in isPrint, and the current user and
                    // timestamp in the check fields; the other fields are set to empty or zero.
                    m_genrate_lable_detail md = new m_genrate_lable_detail();

                        md.headId = 0;
                        md.manufactureDate = "";
                        md.productCode = "";
                        md.model = temp;
                        md.item = "";
                        md.SN = "";
                        md.manufacturer = "";
                        md.origin = "";
                        md.SNText = txt_SN.Text.Trim();
                        md.creator = "";
                        md.createDate ="";
                        md.isPrint = this.int_ScanCount;

                        md.id = list[0].id;
                     
                        md.creatorCheck = CommonValue.Global.OperaUser;
                        md.createDateCheck =  DBConvert.ToDateTimeByFormat(System.DateTime.Now, "yyyy-MM-dd HH:mm:ss");
                        md.errCount = 0;
                        objBLL_Detail.UpdateCheck(md);

                    Common_Fun.addMsg("产品[ " + txt_productName.Text+ " : "+ txt_SN.Text + " ] 扫描检验成功!", 0);

                    // The collected list is reset before the fields are cleared and the daily
                    // total is re-queried, so the next scan starts a new cycle.
                    this.clearSN("扫描检验成功", 0);
                    this.txt_productName.Text = "";
                    this.txt_SN.Text = "";
                    this.txt_SN.Focus();
                    setTodayCount();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {

                // Any exception discards the current cycle, so the operator must rescan from the
                // first barcode.
                Common_Fun.addMsg(ex.Message.ToString(), 2);
                this.txt_SN.Focus();
                this.txt_SN.SelectAll();
                this.clearSN("扫描检验出错，请重新开始扫描检验", 2);
                e.Handled = true;
            }

        }

        /// <summary>
        /// Ends a scan cycle by emptying ilstSN and shows str_msg in a colour chosen by utype: 0
        /// green, 1 navy, 2 red. Any other utype leaves the colour as it was.
        /// </summary>
        public void clearSN(string str_msg,int utype) {

            ilstSN.Clear();
           
            lab_product_msg.Text = str_msg;
            switch (utype) {
                case 0:
                    lab_product_msg.ForeColor = ColorTranslator.FromHtml("#008B45");
                    break;
                case 1:
                    lab_product_msg.ForeColor = ColorTranslator.FromHtml("#000080");
                    break;
                case 2:
                    lab_product_msg.ForeColor = ColorTranslator.FromHtml("#FF0000");
                    break;


            }
        }



        /// <summary>
        /// Empty handler; the designer subscribes it to KeyDown, so removing it also means removing
        /// that subscription.
        /// </summary>
        private void txt_SN_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Empty handler subscribed to KeyDown by the designer; all key logic is in the KeyPress
        /// handler above.
        /// </summary>
        private void txt_productName_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Load does nothing; the form is set up through init, which the code that opens it calls.
        /// </summary>
        private void frmProductCheck_Load(object sender, System.EventArgs e)
        {

        }








    }



}
