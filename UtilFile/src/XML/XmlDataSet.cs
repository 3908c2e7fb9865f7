/*
 * Treats a local XML file with an inline schema as a DataSet. The first table holds the data rows,
 * and the first cell of the second table's first row holds a counter. Each operation loads the
 * file fresh and, when it changes something, writes the whole DataSet back with its schema, so
 * nothing is cached between calls. The parameterless constructor leaves the path null, which only
 * WriteNewXml can work with.
 */
using System;
using System.Data;
using System.IO;

namespace UtilFile.XML
{
    /// <summary>
    /// 以 DataSet 方式读写本地 XML 文件（第一张表是数据，第二张表的第一行是计数器）
    /// </summary>
    public class XmlDataSet
    {
        private string xmlPath;

        public XmlDataSet()
        {
        }

        public XmlDataSet(string xmlPath)
        {
            this.xmlPath = xmlPath;
        }

        /// <summary>
        /// 读取整个文件
        /// </summary>
        public DataSet GetDataSetByXml()
        {
            DataSet dataSet = new DataSet();
            dataSet.ReadXml(xmlPath, XmlReadMode.ReadSchema);
            return dataSet;
        }

        /// <summary>
        /// 按条件和排序取得第一张表的视图
        /// </summary>
        public DataView GetDataViewByXml(string filter, string sort)
        {
            // Filter and sort use DataView expression syntax. The view is built on a fresh copy,
            // so edits made to it never reach the file.
            return new DataView(GetDataSetByXml().Tables[0], filter, sort, DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// 追加一行，成功时返回 "true"，否则返回错误信息
        /// </summary>
        public string WriteXmlByDataSet(string[] columns, string[] values)
        {
            try
            {
                DataSet dataSet = GetDataSetByXml();
                DataTable table = dataSet.Tables[0];
                DataRow row = table.NewRow();
                // Columns and values pair by position, and extra values are ignored. Any
                // exception, such as one from an unknown column, is returned as its message
                // instead of being thrown.
                for (int i = 0; i < columns.Length; i++)
                {
                    row[columns[i]] = values[i];
                }
                table.Rows.Add(row);
                Save(dataSet);
                return "true";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 修改键列等于键值的行
        /// </summary>
        public bool UpdateXmlRow(string[] columns, string[] values, string keyColumn, string keyValue)
        {
            try
            {
                DataSet dataSet = GetDataSetByXml();
                bool found = false;
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    // Keys compare as strings after ToString, and every matching row is changed,
                    // not just the first. The file is rewritten only when something matched.
                    if (row[keyColumn].ToString() == keyValue)
                    {
                        for (int i = 0; i < columns.Length; i++)
                        {
                            row[columns[i]] = values[i];
                        }
                        found = true;
                    }
                }
                if (found)
                {
                    Save(dataSet);
                }
                return found;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 删除第一张表的第 index 行
        /// </summary>
        public bool DeleteXmlRowByIndex(int index)
        {
            try
            {
                DataSet dataSet = GetDataSetByXml();
                // The index counts rows in file order. An out-of-range index throws, and the
                // method then returns false.
                dataSet.Tables[0].Rows.RemoveAt(index);
                Save(dataSet);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 修改第二张表的计数器
        /// </summary>
        public void UpDateXmlCounter(int counter)
        {
            // Unlike the other writers, this one lets exceptions through to the caller.
            DataSet dataSet = GetDataSetByXml();
            dataSet.Tables[1].Rows[0][0] = counter;
            Save(dataSet);
        }

        /// <summary>
        /// 目标文件不存在时，按模板生成
        /// </summary>
        public void WriteNewXml(string templatePath, string newPath)
        {
            if (!File.Exists(newPath))
            {
                File.Copy(templatePath, newPath);
            }
        }

        private void Save(DataSet dataSet)
        {
            dataSet.WriteXml(xmlPath, XmlWriteMode.WriteSchema);
        }
    }
}
