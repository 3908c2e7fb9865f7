/*
 * Loads an XML file once, at construction, and returns the child elements of a named element under
 * the root as a name-to-text table. A missing file leaves the document empty, so every lookup then
 * returns null.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace UtilFile.XML
{
    /// <summary>
    /// 读取 XML 配置文件：根下的每个元素是一个节，节下的每个子元素是一个键值
    /// </summary>
    public class Configuration
    {
        private XmlDocument document = new XmlDocument();

        public Configuration(string xmlPath)
        {
            if (File.Exists(xmlPath))
            {
                document.Load(xmlPath);
            }
        }

        /// <summary>
        /// 取得一个节的键值，没有这个节时返回 null
        /// </summary>
        public Hashtable GetSection(string sectionName)
        {
            if (document.DocumentElement == null)
            {
                return null;
            }
            // The name is evaluated as an XPath expression relative to the root, and only the
            // first match is used.
            XmlNode section = document.DocumentElement.SelectSingleNode(sectionName);
            if (section == null)
            {
                return null;
            }
            Hashtable table = new Hashtable();
            foreach (XmlNode node in section.ChildNodes)
            {
                if (node is XmlElement)
                {
                    // When child names repeat, the last text wins; InnerText joins all nested
                    // text.
                    table[node.Name] = node.InnerText;
                }
            }
            return table;
        }
    }
}
