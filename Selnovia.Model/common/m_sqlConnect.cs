/*
 * Four connection strings, all null after construction since the constructor sets nothing, and
 * nothing is validated here.
 */
using System;

namespace Selnovia.Model.common
{
    /// <summary>
    /// 数据库连接信息
    /// </summary>
    public class m_sqlConnect
    {
        public m_sqlConnect()
        { }
        public string serverName { get; set; }
        public string databaseName { get; set; }
        public string uid { get; set; }
        public string pw { get; set; }
    }
}
