/*
 * Ties a query condition to the input control that supplies it. Unlike m_condition, the
 * three-argument constructor defaults type to Like rather than Equ, and the control reference is
 * stored as passed.
 */
using System;
using System.Windows.Forms;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 与窗口输入控件关联的查询条件
    /// </summary>
    public class m_conditionByForm
    {
        public m_conditionByForm(string key, object value, Control control)
            : this(key, value, control, m_condition.EnumType.Like)
        { }
        public m_conditionByForm(string key, object value, Control control, string type)
        {
            this.key = key;
            this.value = value;
            this.control = control;
            this.type = type;
        }
        public string key { get; set; }
        public object value { get; set; }
        public Control control { get; set; }
        public string type { get; set; }
    }
}
