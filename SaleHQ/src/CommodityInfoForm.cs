/*
 * Shows the given records in a read-only grid whose columns come from an INI file. Each key in the
 * chosen section becomes a column bound to the property of that name, and its semicolon-separated
 * value sets width, format, visibility and alignment. The columns are built before the data source
 * is set.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CydeMex;
using UtilCommon;
using UtilFile.INI;

namespace SaleHQ
{
    /// <summary>
    /// 挂单面板卡片打开的商品信息窗体（商品详情、我要买）：表格的列按 SaleItems 下的 .ini 文件排，显示给它的记录。
    /// </summary>
    public partial class CommodityInfoForm : MyForm
    {
        /// <param name="title">窗体标题</param>
        /// <param name="iniName">列文件名（Constant 的 _INFO）</param>
        /// <param name="node">列文件的节名（Constant 的 _NODE）</param>
        /// <param name="dataSource">要显示的记录</param>
        public CommodityInfoForm(string title, string iniName, string node, object dataSource)
        {
            InitializeComponent();
            this.Text = title;
            // Without this, the grid would also add a column for every public property of the
            // records, besides the INI columns.
            this.dgvCommodityInfo.AutoGenerateColumns = false;
            IniFile iniFile = new IniFile(EnvironmentUtil.GetFullPath(Constant.INI_PATH + iniName));
            foreach (KeyValuePair<string, string> column in iniFile.GetAllKeyValue(node))
            {
                // 列：宽度;格式;排序;数据类型;显示(0显示 1隐藏);对齐(16左 32中 64右)
                string[] values = column.Value.Split(';');
                DataGridViewTextBoxColumn item = new DataGridViewTextBoxColumn();
                item.Name = column.Key;
                item.HeaderText = column.Key;
                item.DataPropertyName = column.Key;
                item.Width = ConvertType.StrToInt(values[0]);
                item.DefaultCellStyle.Format = values[1];
                item.Visible = values[4] == "0";
                // Only "64" and "32" are matched; any other code, including 16, aligns left.
                item.DefaultCellStyle.Alignment = values[5] == "64" ? DataGridViewContentAlignment.MiddleRight : values[5] == "32" ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
                this.dgvCommodityInfo.Columns.Add(item);
            }
            this.dgvCommodityInfo.DataSource = dataSource;
        }
    }
}
