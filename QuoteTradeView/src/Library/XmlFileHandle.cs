/*
 * Reads and writes one local XML file through XmlDataSet. CreateFile must run first: it resolves
 * the path and, if the file is missing, copies it from a template. The other methods then open the
 * file again on each call. When a row is added without an id, the next id is taken from the file's
 * counter table.
 */
using System;
using System.Data;
using System.IO;
using UtilCommon;
using UtilFile.XML;

namespace QuoteTradeView.Library
{
    /// <summary>
    /// 本地XML文件（预警设置、预警信息）的读写，文件格式同 UtilFile.XML.XmlDataSet：
    /// 第一张表是数据，首列是编号；第二张表的第一行是编号计数器
    /// </summary>
    public class XmlFileHandle
    {
        /// <summary>
        /// 模板文件夹：文件不存在时，按文件名结尾相同的模板生成（如 1001alert.xml 用 alert.xml）
        /// </summary>
        private const string TEMPLATEPATH = "QuoteModule/Config/XmlTemplate/";

        /// <summary>
        /// Empty until CreateFile sets it. Every other method opens this path.
        /// </summary>
        private string filePath = string.Empty;

        /// <summary>
        /// 指定要读写的文件，不存在时按模板创建
        /// </summary>
        public void CreateFile(string path)
        {
            filePath = EnvironmentUtil.GetFullPath(path);
            if (File.Exists(filePath))
            {
                return;
            }
            string template = null;
            foreach (string file in Directory.GetFiles(EnvironmentUtil.GetFullPath(TEMPLATEPATH), "*.xml"))
            {
                // Among templates whose name ends the target's file name, the longest path wins.
                // All templates sit in one folder, so this picks the most specific name.
                if (Path.GetFileName(filePath).EndsWith(Path.GetFileName(file)) && (template == null || file.Length > template.Length))
                {
                    template = file;
                }
            }
            // If no template name matches, template stays null and is passed on as is.
            new XmlDataSet().WriteNewXml(template, filePath);
        }

        /// <summary>
        /// 按条件和排序取得数据表
        /// </summary>
        public DataTable GetDataByXml(string filter, string sort)
        {
            return new XmlDataSet(filePath).GetDataViewByXml(filter, sort).ToTable();
        }

        /// <summary>
        /// 追加一行，成功时返回 "true"；未给出编号列时取计数器加一作编号
        /// </summary>
        public string WriteXmlData(string[] columns, string[] values)
        {
            XmlDataSet xmlDataSet = new XmlDataSet(filePath);
            try
            {
                DataSet dataSet = xmlDataSet.GetDataSetByXml();
                string idColumn = dataSet.Tables[0].Columns[0].ColumnName;
                // An id is generated only when the caller left out the first-table key column and
                // a counter table exists.
                if (Array.IndexOf(columns, idColumn) < 0 && dataSet.Tables.Count > 1)
                {
                    // The counter is read, incremented and saved before the row is written. A
                    // stored "41" gives id 42, which is placed in front of the caller's columns.
                    int id = ConvertType.StrToInt(dataSet.Tables[1].Rows[0][0].ToString()) + 1;
                    xmlDataSet.UpDateXmlCounter(id);
                    string[] idColumns = new string[columns.Length + 1];
                    string[] idValues = new string[values.Length + 1];
                    idColumns[0] = idColumn;
                    idValues[0] = id.ToString();
                    columns.CopyTo(idColumns, 1);
                    values.CopyTo(idValues, 1);
                    columns = idColumns;
                    values = idValues;
                }
            }
            catch (Exception ex)
            {
                // A failure while reading returns the exception text in place of "true", and no
                // row is written.
                return ex.Message;
            }
            // The write runs outside the try block, so exceptions it throws reach the caller.
            return xmlDataSet.WriteXmlByDataSet(columns, values);
        }

        /// <summary>
        /// 修改键列等于键值的行
        /// </summary>
        public bool UpdateXmlData(string[] columns, string[] values, string keyColumn, string keyValue)
        {
            return new XmlDataSet(filePath).UpdateXmlRow(columns, values, keyColumn, keyValue);
        }
    }
}
