/*
 * Reads and writes single attributes in config.xml next to the executable. Every call loads the
 * whole file, and every write saves it back, so there is no cached copy and each write shows at
 * once to later reads in this process.
 */
using System;
using System.IO;
using System.Xml;

namespace Selnovia.Common
{
    /// <summary>
    /// 本地配置文件(程序目录下的config.xml):&lt;config&gt;&lt;键 value="..."/&gt;&lt;/config&gt;
    /// </summary>
    public static class XMLFun
    {
        public static string ConfigFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml"); }
        }

        /// <summary>
        /// 读取节点属性值,节点或属性不存在时返回空字符串
        /// </summary>
        public static string GetXmlValue(string str_nodeName, string str_attributeName)
        {
            if (!File.Exists(ConfigFile))
            {
                return "";
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(ConfigFile);
            // The indexer returns only the first child element of the root with that name. A
            // missing attribute gives "" from GetAttribute, so callers can't tell a missing value
            // from an empty one.
            XmlElement node = doc.DocumentElement[str_nodeName];
            if (node == null)
            {
                return "";
            }
            return node.GetAttribute(str_attributeName);
        }

        /// <summary>
        /// 写入节点属性值,节点不存在时新建
        /// </summary>
        public static void SetXmlVaule(string str_nodeName, string str_attributeName, string str_value)
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(ConfigFile))
            {
                doc.Load(ConfigFile);
            }
            else
            {
                // A missing file starts as a bare root, so the first write creates config.xml
                // holding just this one node.
                doc.AppendChild(doc.CreateElement("config"));
            }
            XmlElement node = doc.DocumentElement[str_nodeName];
            if (node == null)
            {
                node = doc.CreateElement(str_nodeName);
                doc.DocumentElement.AppendChild(node);
            }
            node.SetAttribute(str_attributeName, str_value);
            // The whole document is rewritten each time. Existing nodes and attributes are kept
            // because they were loaded first.
            doc.Save(ConfigFile);
        }
    }
}
