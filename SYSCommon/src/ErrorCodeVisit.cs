/*
 * Loads an error-code XML file into a map from each Code element's Id attribute to its text.
 */
using System.Collections.Generic;
using System.Xml;

namespace SYSCommon
{
    /// <summary>
    /// 读取错误码文件：&lt;ErrorCodes&gt;&lt;Code Id="-1"&gt;说明&lt;/Code&gt;...&lt;/ErrorCodes&gt;
    /// </summary>
    public static class ErrorCodeVisit
    {
        /// <summary>
        /// 错误码到说明的表
        /// </summary>
        public static Dictionary<string, string> GetErrorCodeList(string path)
        {
            Dictionary<string, string> codes = new Dictionary<string, string>();
            XmlDocument document = new XmlDocument();
            document.Load(path);
            foreach (XmlElement code in document.DocumentElement.SelectNodes("Code"))
            {
                // Indexer assignment lets a later duplicate Id overwrite an earlier one, where Add
                // would throw.
                codes[code.GetAttribute("Id")] = code.InnerText;
            }
            return codes;
        }
    }
}
