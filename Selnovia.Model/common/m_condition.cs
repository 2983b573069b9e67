/*
 * Represents one piece of a query condition list: either a key and value compared by an operator,
 * or a bare connector or bracket. The operator text comes from EnumType.
 */
using System;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 查询条件:key为SQL表达式,value作为参数,type为运算符或连接符
    /// </summary>
    public class m_condition
    {
        /// <summary>
        /// 运算符及连接符
        /// </summary>
        public static class EnumType
        {
            /// <summary>
            /// EnumType is a static class of string constants, not an enum, so type accepts any
            /// string and these values are only the usual choices.
            /// </summary>
            public const string Equ = "=";
            public const string NotEqu = "<>";
            public const string MoreThan = ">";
            public const string MoreThanAndEqu = ">=";
            public const string LessThan = "<";
            public const string LessThanAndEqu = "<=";
            public const string Like = "like";
            public const string AND = "and";
            public const string OR = "or";
            public const string LeftBracket = "(";
            public const string RightBracket = ")";
        }
        /// <summary>
        /// 连接符或括号
        /// </summary>
        public m_condition(string type)
        {
            this.type = type;
        }
        /// <summary>
        /// The two-argument form defaults type to Equ, so new m_condition("a", 1) compares with
        /// "=". The single-argument form leaves key and value null.
        /// </summary>
        public m_condition(string key, object value)
            : this(key, value, EnumType.Equ)
        { }
        public m_condition(string key, object value, string type)
        {
            this.key = key;
            this.value = value;
            this.type = type;
        }
        public string key { get; set; }
        public object value { get; set; }
        public string type { get; set; }
    }
}
