/*
 * Imports goods records from an Excel file for one chosen customer and goods category. The user
 * picks a file, a customer and a category; the customer and category ids are kept in the Tag of
 * the two disabled text boxes. The import button reads the sheet into a DataTable and stores it in
 * the static ObjImport. ImportMoreGoods then maps fixed column positions into a typed table,
 * validates required fields, splits rows into new and existing goods by code, and saves both lists
 * in one AddTran call. ObjImport is static, so every instance of the form shares it, and it is
 * reset whenever the form closes or an import succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Selnovia.Common;
using Selnovia.Model;
using Selnovia.BLL;
using Selnovia.Forms;
using Selnovia.Forms.cmn_fun;
using Selnovia.Forms.cmn_forms;
using Selnovia.Model.common;
using Selnovia.Forms.utils;
namespace Selnovia.Forms.mg_basic
{
    /// <summary>
    /// 导入商品信息
    /// </summary>
    public partial class frmImportGoodsFromExcel : Form
    {
        /// <summary>
        /// Static result holder whose ResultValue carries the sheet's DataTable from the import
        /// button to ImportMoreGoods. Because it is static it outlives a single form, so FormClosed
        /// and a successful import both replace it with a fresh empty result.
        /// </summary>
        public static m_dbresult ObjImport = new m_dbresult(false, "", "",false);
        public frmImportGoodsFromExcel()
        {
            InitializeComponent();
        }
        private void frmImportGoodsFromExcel_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 导入时选择文件
        /// </summary>
        private void btn_SelectFile_Click(object sender, EventArgs e)
        {
            try
            {
                string path = Common_Fun.GetOpenFilePath();
                // A blank path is turned into an exception so that the catch below shows it; the
                // text box keeps its previous path in that case.
                if (path.Trim() == "")
                {
                    throw new Exception("请选择Excel数据源!");
                }

                txt_OrderFile.Text = path;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmImportGoodsFromExcel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the shared import state so that a later opening of the form does not see the
            // previous sheet's table.
            ObjImport = new m_dbresult(false, "", "", false); 
        }

        private void btn_ImportGoods_Click(object sender, EventArgs e)
        {
            try
            {
                // If this check throws, the import stops before any validation and the catch below
                // reports the message.
                CommonFun.HasFunRight("GoodsInfor_Save");


                // The Tag holds the id chosen in the selection dialog, stored as a string; an id
                // that converts to 0 means no usable customer, so focus moves to the selection
                // button instead of importing.
                if (DBConvert.ToInt32(this.txt_customer.Tag)==0)
                {
                    MessageBox.Show("客户选择不正确!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.btn_selectCustomer.Focus();
                    return;
                }

                if (DBConvert.ToInt32(this.txt_goodsType.Tag)==0)
                {
                    MessageBox.Show("商品类别不正确!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.btn_selectGoodsType.Focus();
                    return;
                }

                ExcelReader excelReader = new ExcelReader();
                // The path is whatever the file button put in the read-only box; an empty or
                // rowless sheet stops here with a level-1 message.
                DataTable dtOrderInfo = excelReader.ReadFile(txt_OrderFile.Text.Trim());
                if (dtOrderInfo == null || dtOrderInfo.Rows.Count == 0)
                {
                    Common_Fun.addMsg("订单明细不能为空!", 1);
                    return;
                }

                ObjImport.ResultValue = dtOrderInfo;
                // ImportMoreGoods may throw on missing required fields; those exceptions are
                // caught below and reported with addMsg level 2.
                ImportMoreGoods(sender, e);
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }

        }

        /// <summary>
        /// 检查并导入商品表信息
        /// </summary>
        private void ImportMoreGoods(object sender, EventArgs e)
        {
            // Reads back the table stored by the import button, so this method must only run after
            // ObjImport.ResultValue has been set. Choosing No on the confirmation writes nothing.
            DataTable dt = (DataTable)ObjImport.ResultValue;
            if (MessageBox.Show("确认批量导入商品信息吗?", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; };

            bll_goods bll_goods = new bll_goods();
         
            // Maps each target column to a zero-based sheet column index, as name:index pairs
            // separated by '|'. An index of -1 means there is no source column, so barCode is
            // always empty; for example, salePrice is read from the seventh sheet column, index 6.
            string strColIndex = "goodsCode:0|barCode:-1|goodsName:1|goodsDesc:2|ucolor:3|usize:4|unit:5|salePrice:6";
            //组表
            DataTable dtb = new DataTable();
            dtb.Columns.Add("goodsCode", typeof(string));
            dtb.Columns.Add("barCode", typeof(string));
            dtb.Columns.Add("goodsName", typeof(string));
            dtb.Columns.Add("goodsDesc", typeof(string));
            dtb.Columns.Add("ucolor", typeof(string));
            dtb.Columns.Add("usize", typeof(string));
            dtb.Columns.Add("unit", typeof(string));
            dtb.Columns.Add("salePrice", typeof(decimal));


            // Each sheet row becomes one typed row, and cells are read as text through GetColVal.
            // A cell that cannot be read therefore becomes an empty string rather than an error.
            foreach (DataRow dr2 in dt.Rows)
            {
                DataRow dr = dtb.NewRow();
                dr["goodsCode"] = DBConvert.ToString(GetColVal(strColIndex, "goodsCode", dr2));
                dr["barCode"] = DBConvert.ToString(GetColVal(strColIndex, "barCode", dr2));
                dr["goodsName"] = DBConvert.ToString(GetColVal(strColIndex, "goodsName", dr2));
                dr["goodsDesc"] = DBConvert.ToString(GetColVal(strColIndex, "goodsDesc", dr2));
                dr["ucolor"] = DBConvert.ToString(GetColVal(strColIndex, "ucolor", dr2));
                dr["usize"] = DBConvert.ToString(GetColVal(strColIndex, "usize", dr2));
                dr["unit"] = DBConvert.ToString(GetColVal(strColIndex, "unit", dr2));
                // The price text is converted to decimal here; the check against negative prices
                // runs only after all rows are built.
                dr["salePrice"] = DBConvert.ToDecimal(string.Format("{0:N2}", GetColVal(strColIndex, "salePrice", dr2)));
              
                dtb.Rows.Add(dr);  //插入数据入表
            }
            //检查是否有数据
            if (dtb.Rows.Count < 1)
            {
                Common_Fun.addMsg("没有符合的导入商品信息!", 1);
                return;
            }

            //必填项 
            if ((dtb.Select("[goodsCode] is null")).Length > 0 || (dtb.Select("Convert([goodsCode],System.String)=''")).Length > 0)
            {
                throw new Exception("导入失败: [商品编码]为空!");
            }
            if ((dtb.Select("[goodsName] is null")).Length > 0 || (dtb.Select("Convert([goodsName],System.String)=''")).Length > 0)
            {
                throw new Exception("导入失败: [商品名称]为空!");
            }
            if ((dtb.Select("[salePrice] is null")).Length > 0 || (dtb.Select("Convert([salePrice],'System.Decimal')<0")).Length > 0)
            {
                throw new Exception("导入失败: [销售价格]为空或格式错误!");
            }

            //是否存在相同的商品编码
            IList<m_condition> ilstCdn = new List<m_condition>();
            // Loads existing goods whose state is not -1; this is the lookup that decides between
            // insert and update.
            ilstCdn.Add(new m_condition("state", -1, "<>"));
            IList<string> ilstCode = new List<string>();
            var dtbQuery = bll_goods.GetDataTable(ilstCdn, "");
            IList<m_goods> ilst_add = new List<m_goods>();
            IList<m_goods> ilst_upd = new List<m_goods>();

            foreach (DataRow dr in dtb.Rows)
            {
                // Only the first row for a goods code is imported, and later rows with the same
                // code are skipped. For codes A, B, A the third row is ignored.
                if (!ilstCode.Contains(DBConvert.ToString(dr["goodsCode"])))
                {
                    ilstCode.Add(DBConvert.ToString(dr["goodsCode"]));
                }
                else
                {
                    continue;  //相同的商品编码不在导入(重复了)
                }

                // The code is passed through DBConvert.ToSQM before being placed in the filter
                // string. A match among the loaded goods turns the row into an update carrying
                // that record's id; no match makes it a new record.
                DataRow[] dra = dtbQuery.Select("goodsCode='" + DBConvert.ToSQM(dr["goodsCode"]) + "'");
                if (dra == null || dra.Length == 0)  //添加
                {
                    m_goods goods = new m_goods();
                    goods.goodsCode = DBConvert.ToString(dr["goodsCode"]);
                    goods.barCode = DBConvert.ToString(dr["barCode"]);
                    goods.goodsName = DBConvert.ToString(dr["goodsName"]);
                    goods.pinyin = DBConvert.ToString(CommonFun.GetPY(goods.goodsName));
                    goods.salePrice =DBConvert.ToDecimal( dr["salePrice"]);
                    goods.marketPrice = DBConvert.ToDecimal(0);
                    goods.url = "";
                    goods.picName = "";
                    goods.supplierInfo = "";
                    goods.descriptionCN = DBConvert.ToString(dr["goodsDesc"]);
                    goods.ucolor = DBConvert.ToString(dr["ucolor"]);
                    goods.usize = DBConvert.ToString(dr["usize"]);
                    goods.state = 0;
                    goods.goodsTypeId = DBConvert.ToInt32(this.txt_goodsType.Tag);
                    goods.customerId = DBConvert.ToInt32(this.txt_customer.Tag);
                    goods.unit = DBConvert.ToString(dr["unit"]);
                    goods.packQty = DBConvert.ToDecimal(1);
                    goods.minWeight  =DBConvert.ToDecimal(0);
                    goods.inPrice  =DBConvert.ToDecimal(0);
                    goods.stockQty  =DBConvert.ToDecimal(0);
                    goods.upQty  =DBConvert.ToDecimal(0);
                    goods.downQty  =DBConvert.ToDecimal(0);
                   
                    ilst_add.Add(goods);
                }
                else   //修改
                {
                    // Built like a new record apart from the id. The update object carries the
                    // same defaults for state, market and in price, pack quantity and stock
                    // fields, not values read from the existing record.
                    m_goods goods = new m_goods();
                    goods.id = DBConvert.ToInt32(dra[0]["id"]);
                    goods.goodsCode = DBConvert.ToString(dr["goodsCode"]);
                    goods.barCode = DBConvert.ToString(dr["barCode"]);
                    goods.goodsName = DBConvert.ToString(dr["goodsName"]);
                    goods.pinyin = DBConvert.ToString(CommonFun.GetPY(goods.goodsName));
                    goods.salePrice =DBConvert.ToDecimal( dr["salePrice"]);
                    goods.marketPrice = DBConvert.ToDecimal(0);
                    goods.url = "";
                    goods.picName = "";
                    goods.supplierInfo = "";
                    goods.descriptionCN = DBConvert.ToString(dr["goodsDesc"]);
                    goods.ucolor = DBConvert.ToString(dr["ucolor"]);
                    goods.usize = DBConvert.ToString(dr["usize"]);
                    goods.state = 0;
                    goods.goodsTypeId = DBConvert.ToInt32(this.txt_goodsType.Tag);
                    goods.customerId = DBConvert.ToInt32(txt_customer.Tag);
                    goods.unit = DBConvert.ToString(dr["unit"]);
                    goods.packQty = DBConvert.ToDecimal(1);
                    goods.minWeight = DBConvert.ToDecimal(0);
                    goods.inPrice = DBConvert.ToDecimal(0);
                    goods.stockQty = DBConvert.ToDecimal(0);
                    goods.upQty = DBConvert.ToDecimal(0);
                    goods.downQty = DBConvert.ToDecimal(0);
                    ilst_upd.Add(goods);
                }
               

            }
            if (ilst_add.Count > 0 || ilst_upd.Count > 0)
            {
                // Both lists go to the business layer in a single AddTran call. The message counts
                // only added records; updated ones are not included in the number.
                bll_goods.AddTran(ilst_add,ilst_upd);
                Common_Fun.addMsg("导入成功,共导入: " + ilst_add.Count.ToString() + " 条记录.", 2);
                ObjImport = new m_dbresult(false, "", "", false); 
                // ObjImport is cleared before closing, and FormClosed clears it again.
                this.Close();
            }
            else
            {
                Common_Fun.addMsg("导入失败：没有符合的导入商品信息.", 1);
            }
        }
        /// <summary>
        /// Looks up str_ColName in the mapping case-insensitively and returns that cell of dr as
        /// text. For 'goodsName', the pair 'goodsName:1' gives dr[1]. A -1 index, a name absent
        /// from the mapping, or any exception, such as an index past the row's last column, all
        /// yield an empty string.
        /// </summary>
        private string GetColVal(string strColIndex, string str_ColName, DataRow dr)
        {
            try
            {
                string[] arrstr1 = strColIndex.Split('|');
                foreach (string str in arrstr1)
                {
                    string[] kk = str.Split(':');
                    if (kk[0].ToUpper() == str_ColName.ToUpper())
                    {
                        if (DBConvert.ToInt32(kk[1]) == -1)
                        {
                            return "";
                        }
                        else
                        {
                            return DBConvert.ToString(dr[DBConvert.ToInt32(kk[1])]);    //取EXCEL里对应的字段
                        }
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// 客户选择按钮
        /// </summary>
        private void btn_selectCustomer_Click(object sender, EventArgs e)
        {
            SingleSelect ss = new SingleSelect();
            // The dialog fills ilstKeyValue in place. The order of the added keys matters: after
            // OK, index 0 is read as the id and index 1 as the display name.
            ss.SelectParm = new m_singleSelectPram("customer");
            ss.SelectParm.ilstKeyValue.Add(new m_keyValue("id", ""));
            ss.SelectParm.ilstKeyValue.Add(new m_keyValue("uname", ""));
            ss.Owner = this;
            DialogResult dsl = ss.ShowDialog();
            if (dsl == DialogResult.OK)
            {
                this.txt_customer.Text = DBConvert.ToString(ss.SelectParm.ilstKeyValue[1].value);
                // The id is kept in Tag as a string and converted back with DBConvert.ToInt32
                // during import. Cancelling the dialog leaves the previous choice in place.
                this.txt_customer.Tag = DBConvert.ToString(ss.SelectParm.ilstKeyValue[0].value);
            }
        }

        /// <summary>
        /// 商品类别选择按钮
        /// </summary>
        private void btn_selectGoodsType_Click(object sender, EventArgs e)
        {
            SingleSelect ss = new SingleSelect();
            ss.SelectParm = new m_singleSelectPram("goodsType");
            ss.SelectParm.ilstKeyValue.Add(new m_keyValue("id", ""));
            ss.SelectParm.ilstKeyValue.Add(new m_keyValue("uname", ""));
            ss.Owner = this;
            DialogResult dsl = ss.ShowDialog();
            if (dsl == DialogResult.OK)
            {
                this.txt_goodsType.Text = DBConvert.ToString(ss.SelectParm.ilstKeyValue[1].value);
                // Same pattern as the customer picker: the name goes to Text and the id to Tag.
                // The import checks that this id is non-zero and copies it into each record's
                // goodsTypeId.
                this.txt_goodsType.Tag = DBConvert.ToString(ss.SelectParm.ilstKeyValue[0].value);
            }
        }

    }
}
