/*
 * The constructor sets selectType and starts ilstKeyValue as an empty list, so returned pairs can
 * be added without a null check.
 */
using System;
using System.Collections.Generic;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 单选窗口的参数:选择类型及返回的字段(key)和值(value)
    /// </summary>
    public class m_singleSelectPram
    {
        public m_singleSelectPram(string selectType)
        {
            this.selectType = selectType;
            ilstKeyValue = new List<m_keyValue>();
        }
        public string selectType { get; set; }
        public IList<m_keyValue> ilstKeyValue { get; set; }
    }
}
