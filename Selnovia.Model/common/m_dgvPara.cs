/*
 * Three grid display switches, all false after construction because the constructor sets none of
 * them.
 */
using System;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 表格显示参数
    /// </summary>
    public class m_dgvPara
    {
        public m_dgvPara()
        { }
        public bool displayRowNo { get; set; }
        public bool AlternatingRowsColor { get; set; }
        public bool dgvColumnSort { get; set; }
    }
}
