/*
 * Pairs SQL text with its parameter list; the constructor stores the list reference itself, not a
 * copy.
 */
using System;
using System.Collections.Generic;

namespace Selnovia.Model.common
{
    /// <summary>
    /// SQL语句及其参数
    /// </summary>
    public class m_sqlInfo
    {
        public m_sqlInfo(string sql, IList<m_keyValue> parm)
        {
            this.sql = sql;
            this.parm = parm;
        }
        public string sql { get; set; }
        public IList<m_keyValue> parm { get; set; }
    }
}
