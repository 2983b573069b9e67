using System.Data.OracleClient;
using Selnovia.Common;
using static Selnovia.Common.CommonValue;

namespace Selnovia.DBUtility
{
    /// <summary>
    /// 数据库连接字符串
    /// </summary>
    public class LinksHelper
    {

        public static string ConnectionString
        {
            get
            {
                // An empty DBLink means nothing is cached yet, and a different DBLinkName means the
                // cache holds another entry, so the default entry is read and decrypted again.
                if (Global.DBLink == "" || (Global.DBLinkName != "" && Global.DBLinkName != "ConnectionString"))
                {
                    Global.DBLinkName = "ConnectionString";
                    Global.DBLink = DESEncrypt.Decrypt(XMLFun.GetXmlValue("ConnectionString", "value"));
                }

                return Global.DBLink;
            }
        }




        /// <summary>
        /// 获取连接字符串
        /// </summary>
        /// <param name="str_configName">配置节名称</param>
        /// <returns>连接字符串</returns>
        public static string GetConnectionString(string str_configName)
        {
            if (Global.DBLinkName == "" || Global.DBLinkName != str_configName)
            {
                Global.DBLinkName = str_configName;
                // This overwrites the same DBLink that ConnectionString returns, so afterwards
                // that property sees a different DBLinkName and reloads the default entry.
                Global.DBLink = DESEncrypt.Decrypt(XMLFun.GetXmlValue(str_configName, "value"));
            }
            return Global.DBLink;
        }
    }
}
