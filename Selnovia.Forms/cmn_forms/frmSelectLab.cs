/*
 * Lists the parameter rows whose utype equals the type given to the constructor, ordered by id, in
 * a read-only grid of title, template and printer. OK or a double-click hands back the selected
 * m_para in objm_selectLab; Cancel closes without setting it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selnovia.BLL;
using Selnovia.Model;
using Selnovia.Model.common;

namespace Selnovia.Forms.cmn_forms
{
    /// <summary>
    /// 选择标签模板:列出 tb_para 中 utype 为指定类型的行(uvalue 模板名, custom1 打印机),
    /// 确定后 objm_selectLab 为所选行。
    /// </summary>
    public partial class frmSelectLab : Form
    {
        /// <summary>
        /// Stays null unless OK is pressed with a row selected.
        /// </summary>
        public m_para objm_selectLab = null;

        /// <summary>
        /// The type filter is fixed at construction and read in Load.
        /// </summary>
        private string str_paraType;
        private IList<m_para> ilst_para;

        public frmSelectLab(string str_paraType)
        {
            InitializeComponent();
            this.str_paraType = str_paraType;
        }

        private void frmSelectLab_Load(object sender, EventArgs e)
        {
            try
            {
                IList<m_condition> ilst_condition = new List<m_condition>();
                ilst_condition.Add(new m_condition("utype", str_paraType));
                // If the query fails, the message goes to addMsg and the grid is left without
                // rows.
                ilst_para = new bll_para().GetList(ilst_condition, " order by id");
                dg_list.AutoGenerateColumns = false;
                dg_list.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "标签名称", DataPropertyName = "utitle", Width = 150 });
                dg_list.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "模板", DataPropertyName = "uvalue", Width = 120 });
                dg_list.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "打印机", DataPropertyName = "custom1", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
                // The grid binds straight to the list, so its columns read the utitle, uvalue and
                // custom1 properties of each m_para.
                dg_list.DataSource = ilst_para;
            }
            catch (Exception ex)
            {
                Common_Fun.addMsg(ex.Message, 2);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (dg_list.CurrentRow == null)
            {
                MessageBox.Show("请选择标签!", "提示");
                return;
            }
            // Because the grid is bound to the list, the row's bound item is the m_para element
            // itself.
            objm_selectLab = (m_para)dg_list.CurrentRow.DataBoundItem;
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
