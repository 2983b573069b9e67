/*
 * Modal picker that loads either goods-type dictionary rows or customers, chosen by
 * SelectParm.selectType, into a read-only grid. On confirm it copies the chosen row's column
 * values into SelectParm.ilstKeyValue. Load converts the business-layer list to a DataTable, so
 * the keyword box can filter its DefaultView with RowFilter as the user types. Double-clicking a
 * row acts like OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Selnovia.BLL;
using Selnovia.Common;
using Selnovia.Model.common;

namespace Selnovia.Forms.cmn_forms
{
    /// <summary>
    /// 单选窗口:SelectParm.selectType 为 "goodsType"(商品类别,数据字典)或 "customer"(客户)。
    /// 确定后 SelectParm.ilstKeyValue 中每项的 value 为所选行中 key 列的值。
    /// </summary>
    public partial class SingleSelect : Form
    {
        /// <summary>
        /// Must be set before the form loads: Load reads selectType and OK writes into
        /// ilstKeyValue.
        /// </summary>
        public m_singleSelectPram SelectParm { get; set; }

        /// <summary>
        /// Stays null until Load succeeds; the filter handler checks for that.
        /// </summary>
        private DataTable dt_data;

        public SingleSelect()
        {
            InitializeComponent();
        }

        private void SingleSelect_Load(object sender, EventArgs e)
        {
            try
            {
                IList<m_condition> ilst_condition = new List<m_condition>();
                IList ilst_data;
                switch (SelectParm.selectType)
                {
                    case "goodsType":
                        Text = "选择商品类别";
                        // Only goods types get a utype condition; customers are queried with an
                        // empty condition list.
                        ilst_condition.Add(new m_condition("utype", "goodsType"));
                        ilst_data = (IList)new bll_dictionary().GetList(ilst_condition, " order by orderBy");
                        break;
                    case "customer":
                        Text = "选择客户";
                        ilst_data = (IList)new bll_customer().GetList(ilst_condition, " order by ucode");
                        break;
                    default:
                        // An unknown type falls into the catch below: the message goes to addMsg,
                        // no columns are added and dt_data stays null.
                        throw new ApplicationException("未知的选择类型: " + SelectParm.selectType);
                }
                dt_data = CommonFun.ToDataTable(ilst_data);
                dg_list.AutoGenerateColumns = false;
                // Only id and uname are shown; with AutoGenerateColumns off, the other fields stay
                // hidden but remain in dt_data for OK to read.
                dg_list.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "编号", DataPropertyName = "id", Width = 60 });
                dg_list.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "名称", DataPropertyName = "uname", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
                dg_list.DataSource = dt_data;
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void txt_keyWord_TextChanged(object sender, EventArgs e)
        {
            if (dt_data == null) return;
            // An empty keyword clears the filter; otherwise "abc" becomes uname like '%abc%', with
            // the text passed through DBConvert.ToSQM first.
            dt_data.DefaultView.RowFilter = txt_keyWord.Text.Trim() == "" ? "" : "uname like '%" + DBConvert.ToSQM(txt_keyWord.Text.Trim()) + "%'";
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (dg_list.CurrentRow == null)
            {
                MessageBox.Show("请选择一行!", "提示");
                return;
            }
            // The bound item is a DataRowView because the grid's source is a DataTable.
            DataRowView drv = (DataRowView)dg_list.CurrentRow.DataBoundItem;
            foreach (m_keyValue kv in SelectParm.ilstKeyValue)
            {
                // A key with no matching column gets null instead of throwing; for example, key
                // "id" receives the row's id.
                kv.value = drv.Row.Table.Columns.Contains(kv.key) ? drv[kv.key] : null;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void dg_list_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row and is ignored.
            if (e.RowIndex >= 0) btn_ok_Click(sender, e);
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
