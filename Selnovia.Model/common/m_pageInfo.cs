/*
 * recordList is typed object, so readers must cast it to the concrete list or table.
 */
using System;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 分页结果:总记录数及当前页数据(IList或DataTable)
    /// </summary>
    public class m_pageInfo
    {
        public m_pageInfo()
        { }
        public int recordCount { get; set; }
        public object recordList { get; set; }
    }
}
