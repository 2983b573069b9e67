/*
 * MainList starts as an empty List<object>, so callers can append returned values right away.
 */
using System;
using System.Collections.Generic;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 事务执行结果:MainList为主语句返回的值(如新增的id)
    /// </summary>
    public class m_sqlTransReturn
    {
        public m_sqlTransReturn()
        {
            MainList = new List<object>();
        }
        public IList<object> MainList { get; set; }
    }
}
