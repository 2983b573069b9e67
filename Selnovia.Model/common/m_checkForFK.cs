/*
 * Carries one reference check used before a delete. The only constructor requires all three
 * strings and stores them unchanged, and every property stays settable afterwards.
 */
using System;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 删除前的引用检查:表说明,表名(或派生表),字段名
    /// </summary>
    public class m_checkForFK
    {
        public m_checkForFK(string tableCaption, string tableName, string fieldName)
        {
            this.tableCaption = tableCaption;
            this.tableName = tableName;
            this.fieldName = fieldName;
        }
        public string tableCaption { get; set; }
        public string tableName { get; set; }
        public string fieldName { get; set; }
    }
}
