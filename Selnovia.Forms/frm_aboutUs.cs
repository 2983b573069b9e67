/*
 * Shows a fixed dialog of product name, version and contact labels set in the designer; its button
 * only closes it.
 */
using System;
using System.Windows.Forms;

namespace Selnovia.Forms
{
    /// <summary>
    /// 关于我们:产品名称、版本与联系方式(与frmMain状态栏所示一致)
    /// </summary>
    public partial class frm_aboutUs : Form
    {
        public frm_aboutUs()
        {
            InitializeComponent();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
