/*
 * A mutable pair of a string key and an object value; the parameterless constructor leaves both
 * null.
 */
using System;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 键值对:SQL参数(参数名,值)、事务语句(SQL,参数列表)、下拉项(显示,值)
    /// </summary>
    public class m_keyValue
    {
        public m_keyValue()
        { }
        public m_keyValue(string key, object value)
        {
            this.key = key;
            this.value = value;
        }
        public string key { get; set; }
        public object value { get; set; }
    }
}
