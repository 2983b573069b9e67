/*
 * Describes one field for the advanced query. columnType is an int rather than EnumType, so
 * callers cast: for example, (int)m_search.EnumType.date gives 2.
 */
using System;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 高级查询的字段说明
    /// </summary>
    public class m_search
    {
        public enum EnumType
        {
            model = 0,
            dateTime = 1,
            date = 2,
            collection = 3,
            number = 4,
            combox = 5,
            onlyInput = 6
        }
        public m_search()
        { }
        public string displayName { get; set; }
        public string columnName { get; set; }
        public int columnType { get; set; }
        public object defaultValue { get; set; }
    }
}
