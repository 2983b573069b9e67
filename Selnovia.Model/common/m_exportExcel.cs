/*
 * Holds export settings. Construction turns on isDisplayCompleteMsg and isOpen, while the names,
 * grid and sender stay null until the caller fills them in.
 */
using System;
using System.Windows.Forms;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 导出Excel的参数
    /// </summary>
    public class m_exportExcel
    {
        public m_exportExcel()
        {
            isDisplayCompleteMsg = true;
            isOpen = true;
        }
        public string fileName { get; set; }
        public string fileFullName { get; set; }
        public DataGridView dgv { get; set; }
        public object sender { get; set; }
        public bool isDisplayCompleteMsg { get; set; }
        public bool isOpen { get; set; }
    }
}
