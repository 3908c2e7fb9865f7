/*
 * Styles the custom grid controls and manages their columns from a per-grid column configuration.
 * Each configuration entry maps a column name to a semicolon-separated string: width, format code,
 * sort ID, data-type code, display type, alignment and an optional sort field.
 * GetDataGridViewColumnInfo parses those entries into ColItemInfoVO objects, and
 * InitDataGridViewColumn builds the grid's columns from them. ShowDataGridViewItems changes a
 * column's visibility and its DisplayType in those same objects. SaveDataGridViewPlot writes the
 * objects back to the INI file in on-screen order. The DataTable helpers filter and sort rows into
 * a new table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyScrollH;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using BillView.VO;
using SYSCommon.Library;
using UtilCommon;
using UtilFile.INI;

namespace BillView.Library
{
    public static class DataGridViewHandle
    {
        /// <summary>
        /// 列显示类型 (ColItemInfoVO.DisplayType)
        /// </summary>
        public enum ColInfoDisplayType
        {
            /// <summary>显示</summary>
            Show = 0,
            /// <summary>隐藏</summary>
            Hide = 1,
            /// <summary>行号、操作等列：不出现在列选择菜单里</summary>
            RowID = 2
        }

        /// <summary>
        /// 设置带翻页栏表格的样式
        /// </summary>
        /// <param name="dgvPage">带翻页栏的表格</param>
        public static void SetDgvStyle(MyDataGridViewPage dgvPage)
        {
            // The paged control contributes only its inner grid, dgvDefine, and all styling is
            // applied to that grid.
            SetDgvStyle(dgvPage.dgvDefine);
        }

        /// <summary>
        /// 设置表行样式
        /// </summary>
        /// <param name="dgv">DataGridVeiw</param>
        public static void SetDgvStyle(MyDataGridView dgv)
        {
            //DataGridView标题
            DataGridViewCellStyle myDataGrid_ColTitleStyle = new DataGridViewCellStyle();
            //DataGridView内容
            DataGridViewCellStyle myDataGridView_RowContent = new DataGridViewCellStyle();

            //背景颜色
            dgv.BackgroundColor = SysColors.BackColor;
            //是否可以删除行
            dgv.AllowUserToDeleteRows = false;
            //可调整行大小
            dgv.AllowUserToResizeRows = false;
            //列标题单元格的文本对齐方式
            myDataGrid_ColTitleStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //背景颜色
            myDataGrid_ColTitleStyle.BackColor = SysColors.QuoteDgvTitleBackColor;
            //字体颜色
            myDataGrid_ColTitleStyle.ForeColor = SysColors.QuoteDgvTitleForeColor;
            //选择的单元格背景颜色
            myDataGrid_ColTitleStyle.SelectionBackColor = SysColors.QuoteDgvRowSelectBackColor;
            //选中的前景颜色
            myDataGrid_ColTitleStyle.SelectionForeColor = SysColors.QuoteDgvTitleForeColor;
            //字体格式
            myDataGrid_ColTitleStyle.Font = BillFont.SixTeenFont;
            // The header colours take effect only because EnableHeadersVisualStyles is turned off
            // below; with visual styles on, Windows draws its own header look.
            dgv.ColumnHeadersDefaultCellStyle = myDataGrid_ColTitleStyle;
            //禁用列标题的高度手工调整
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            //设置DataGridView 列标题高度
            dgv.ColumnHeadersHeight = ControlLayout.ResizelHeight(30);
            //背景颜色
            myDataGridView_RowContent.BackColor = SysColors.BackColor;
            //前景颜色
            myDataGridView_RowContent.ForeColor = SysColors.ForeColor;
            //选择单元格的背景颜色
            myDataGridView_RowContent.SelectionBackColor = SysColors.QuoteDgvRowSelectBackColor;
            //选择单元格的前景颜色
            myDataGridView_RowContent.SelectionForeColor = SysColors.ForeColor;
            //字体格式
            myDataGridView_RowContent.Font = BillFont.SixTeenFont;
            // Rows and alternating rows share one style object, so there is no striping, and a
            // later change to that object affects both.
            dgv.RowsDefaultCellStyle = myDataGridView_RowContent;
            dgv.AlternatingRowsDefaultCellStyle = myDataGridView_RowContent;
            //确定列标题行是否使用操作系统的可视样式
            dgv.EnableHeadersVisualStyles = false;
            //是否显示行标题
            dgv.RowHeadersVisible = false;
            //行高
            dgv.RowTemplate.Height = ControlLayout.ResizelHeight(30);
            //表格线高度
            dgv.RowTemplate.DividerHeight = 0;
            //单元格边框颜色
            dgv.GridColor = SysColors.QuoteDgvGridColor;
            //单元格被选中的方式，整行被选中
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //边框样式-无
            dgv.BorderStyle = BorderStyle.None;
            //单元格边框样式
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            //列标题单元格的边框样式
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            //列根据列内容的比例自动调整宽度
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Must run after BackgroundColor is set, because both scroll styles copy it.
            SetScrollHStyle(dgv);
            SetScrollVStyle(dgv);
        }

        /// <summary>
        /// 设置水平滚动条样式
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetScrollHStyle(MyDataGridView dgv)
        {
            MyScrollHStyle myScrollHStyle = new MyScrollHStyle();
            // Arrow buttons and all images are turned off, leaving a flat bar drawn only with
            // SysColors colours.
            myScrollHStyle.IsLeftRightBtnShow = false;
            myScrollHStyle.ScrollBarBackImage = null;
            myScrollHStyle.ScrollBarBackImageOver = null;
            myScrollHStyle.ScrollBackImage = null;
            myScrollHStyle.ScrollBackColor = dgv.BackgroundColor;
            myScrollHStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            myScrollHStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;

            dgv.ScrollHStyle = myScrollHStyle;

            dgv.scrollH.ScrollShowHeight = ControlLayout.ResizeX(12);
        }

        /// <summary>
        /// 设置垂直滚动条样式
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetScrollVStyle(MyDataGridView dgv)
        {
            MyScrollVStyle myScrollVStyle = new MyScrollVStyle();
            myScrollVStyle.IsLeftRightBtnShow = false;
            myScrollVStyle.ScrollBarBackImage = null;
            myScrollVStyle.ScrollBarBackImageOver = null;
            myScrollVStyle.ScrollBackImage = null;
            myScrollVStyle.ScrollBackColor = dgv.BackgroundColor;
            myScrollVStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            myScrollVStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            // Only the vertical style sets OtherColor, here to the bar colour.
            myScrollVStyle.OtherColor = SysColors.ScrollBarColor;
            dgv.ScrollVStyle = myScrollVStyle;
            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX(12);
        }

        /// <summary>
        /// 在排序列的标题上显示排序方向
        /// </summary>
        /// <param name="dgvPage">带翻页栏的表格</param>
        /// <param name="columnIndex">排序列，-1 表示未按列排序</param>
        /// <param name="sortDirect">asc 或 desc</param>
        public static void SortArrows(MyDataGridViewPage dgvPage, int columnIndex, string sortDirect)
        {
            DataGridView dgv = dgvPage.dgvDefine;
            // An out-of-range index, including -1, returns before the loop runs, so a glyph
            // already shown on another column stays in place.
            if (columnIndex < 0 || columnIndex >= dgv.Columns.Count)
            {
                return;
            }
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            // A glyph may only be shown on a column that is not NotSortable; the rows are sorted
            // by the server, so the column is marked programmatic.
            dgv.Columns[columnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
            // sortDirect must not be null; any value other than asc, in any letter case, shows a
            // descending arrow.
            dgv.Columns[columnIndex].HeaderCell.SortGlyphDirection =
                "asc".Equals(sortDirect.ToLowerInvariant()) ? SortOrder.Ascending : SortOrder.Descending;
        }

        /// <summary>
        /// 获取表各列列属性信息
        /// </summary>
        /// <param name="dictKeyValues">INI 文件中的列配置</param>
        public static Dictionary<string, ColItemInfoVO> GetDataGridViewColumnInfo(Dictionary<string, string> dictKeyValues)
        {
            try
            {
                Dictionary<string, ColItemInfoVO> dictDataGridColInfo = new Dictionary<string, ColItemInfoVO>();

                foreach (KeyValuePair<string, string> kvp in dictKeyValues)
                {
                    // Example: "80;2;1;2;0;2;PRICE" gives Width 80, Format "2", SortID 1, DataType
                    // 2, DisplayType 0, Alignment 2 and SortField PRICE; only the seventh part may
                    // be left out.
                    string[] arrColInfo = kvp.Value.Split(';');

                    ColItemInfoVO vo = new ColItemInfoVO();
                    //列宽
                    vo.Width = ConvertType.StrToInt(arrColInfo[0]);
                    //格式
                    vo.Format = arrColInfo[1];
                    //排序ID
                    vo.SortID = ConvertType.StrToShort(arrColInfo[2]);
                    //数据类型
                    vo.DataType = ConvertType.StrToShort(arrColInfo[3]);
                    //显示类型
                    vo.DisplayType = ConvertType.StrToShort(arrColInfo[4]);
                    //对齐
                    vo.Alignment = ConvertType.StrToShort(arrColInfo[5]);
                    //排序字段
                    vo.SortField = arrColInfo.Length > 6 ? arrColInfo[6] : string.Empty;

                    // The keys come from a dictionary, so Add never meets a duplicate here.
                    dictDataGridColInfo.Add(kvp.Key, vo);
                }
                return dictDataGridColInfo;
            }
            catch (Exception)
            {
                // An entry with fewer than six parts, or any other exception, discards everything
                // parsed so far and returns null, so callers get either a full dictionary or null.
                return null;
            }
        }

        /// <summary>
        /// 初始化列标题
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="dictCoItemInfo"></param>
        public static void InitDataGridViewColumn(MyDataGridView dgv, Dictionary<string, ColItemInfoVO> dictCoItemInfo)
        {
            //不自动生成列
            dgv.AutoGenerateColumns = false;
            // The catch is empty: if one entry throws, the columns added before it stay and the
            // remaining entries are skipped.
            try
            {
                //列
                DataGridViewColumn dgvColumn;
                foreach (KeyValuePair<string, ColItemInfoVO> kvp in dictCoItemInfo)
                {
                    ColItemInfoVO info = kvp.Value;

                    //图片列
                    if (info.DataType == 5)
                    {
                        // Data type 5 gives a read-only image column and 6 an editable check box;
                        // every other code gives a read-only text column.
                        dgvColumn = new DataGridViewImageColumn();
                        dgvColumn.ReadOnly = true;
                    }
                    //选择框
                    else if (info.DataType == 6)
                    {
                        dgvColumn = new DataGridViewCheckBoxColumn();
                        dgvColumn.ReadOnly = false;
                    }
                    //普通列
                    else
                    {
                        dgvColumn = new DataGridViewTextBoxColumn();
                        dgvColumn.ReadOnly = true;
                    }
                    // FillWeight takes the configured width because SetDgvStyle puts the grid in
                    // Fill mode, so widths act as proportions: weights 100 and 50 make the first
                    // column twice as wide. A width of zero or less makes FillWeight throw. RowID
                    // columns (2) are hidden just like Hide (1), and alignment codes outside 0 to
                    // 2 keep the default alignment.
                    dgvColumn.DividerWidth = 0;
                    //列名
                    dgvColumn.Name = kvp.Key;
                    //列标题
                    dgvColumn.HeaderText = ReaderResourceObject.GetResourceString(kvp.Key);
                    //列显示的宽度
                    dgvColumn.FillWeight = info.Width;
                    //列数据格式
                    dgvColumn.DefaultCellStyle.Format = GetColumnFormat(info.Format);
                    //列标题居中
                    dgvColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    //列不允许排序
                    dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    //该单元格的数据类型的System.Type对象
                    dgvColumn.ValueType = GetColumnType(info.DataType);
                    //是否显示该列
                    dgvColumn.Visible = info.DisplayType == (short)ColInfoDisplayType.Show;
                    //对齐方式
                    if (info.Alignment == 0)
                        dgvColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    else if (info.Alignment == 1)
                        dgvColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    else if (info.Alignment == 2)
                        dgvColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    //与DataGridView 绑定的 DataTable 列的字段名
                    dgvColumn.DataPropertyName = kvp.Key;

                    // Columns are appended to whatever the grid already holds, so running this
                    // twice on one grid yields a second set of columns.
                    dgv.Columns.Add(dgvColumn);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 设置数据格式
        /// </summary>
        public static string GetColumnFormat(string strFormat)
        {
            // Maps the configuration's format code to a .NET numeric format string, and unknown
            // codes give no format. For 1234.5, F2 shows 1234.50, and N2 adds group separators,
            // giving 1,234.50 in an English culture.
            string strValue = String.Empty;
            switch (strFormat)
            {
                case "0":
                    strValue = "F2";
                    break;
                case "1":
                    strValue = "C2";
                    break;
                case "2":
                    strValue = "N2";
                    break;
                case "3":
                    strValue = "E";
                    break;
                case "4":
                    // The D format applies only to integer values.
                    strValue = "D";
                    break;
            }
            return strValue;
        }

        /// <summary>
        /// 设置列数据类型
        /// </summary>
        /// <param name="strType"></param>
        public static Type GetColumnType(short strType)
        {
            // Returns null for codes outside 0 to 6, which leaves the column's ValueType unset.
            Type type = null;
            switch (strType)
            {
                case 0:
                    type = typeof(String);
                    break;
                case 1:
                    type = typeof(long);
                    break;
                case 2:
                    type = typeof(double);
                    break;
                case 3:
                    type = typeof(int);
                    break;
                case 4:
                    type = typeof(Int16);
                    break;
                case 5:
                    type = typeof(Image);
                    break;
                case 6:
                    type = typeof(bool);
                    break;
            }
            return type;
        }

        /// <summary>
        /// 显示、隐藏
        /// </summary>
        /// <param name="sender">菜单项</param>
        /// <param name="dictColItemData">列属性</param>
        /// <param name="dgv">表格控件</param>
        public static void ShowDataGridViewItems(object sender, Dictionary<string, ColItemInfoVO> dictColItemData, MyDataGridView dgv)
        {
            try
            {
                ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
                // The menu item's Name must match the column name, which serves as both the
                // dictionary key and the grid column name.
                string strItem = tsmi.Name;
                // Any exception, such as a sender that is not a menu item or a name missing from
                // the dictionary, is swallowed.
                ColItemInfoVO vo = dictColItemData[strItem];

                //隐藏列
                if (tsmi.Checked)
                {
                    // This keeps at least one column on screen.
                    if (dgv.DisplayedColumnCount(false) != 1)
                    {
                        tsmi.Checked = false;
                        dgv.Columns[strItem].Visible = false;
                        vo.DisplayType = (short)ColInfoDisplayType.Hide;
                        return;
                    }
                }

                // Reached both when an unchecked column is shown and when hiding is refused
                // because only one column is displayed; in the second case the item stays checked
                // and the column stays visible.
                tsmi.Checked = true;
                dgv.Columns[strItem].Visible = true;
                vo.DisplayType = (short)ColInfoDisplayType.Show;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 保存表格的布置信息
        /// </summary>
        /// <param name="iniFile">MyIni对象</param>
        /// <param name="strKey">MyIni对象的Key</param>
        /// <param name="dictColItemData">表格关键数据</param>
        /// <param name="dgv">表格控件</param>
        public static void SaveDataGridViewPlot(IniFile iniFile, string strKey, Dictionary<string, ColItemInfoVO> dictColItemData, DataGridView dgv)
        {
            try
            {
                iniFile.IniDeleteValue(strKey, "");
                // The array is sized by the dictionary and filled by DisplayIndex, so the grid and
                // the dictionary must hold the same columns. A DisplayIndex past the end throws,
                // and an unfilled slot leaves a null name that fails the lookup; either way the
                // empty catch ends the save.
                string[] arrColName = new string[dictColItemData.Count];
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    // Indexing by DisplayIndex writes the entries in on-screen order.
                    arrColName[col.DisplayIndex] = col.Name;
                }
                for (int i = 0; i < arrColName.Length; i++)
                {
                    string strColName = arrColName[i];
                    // Width is taken from the stored object, not from the grid, so a column
                    // resized on screen is saved with its configured width. Example: a visible
                    // price column is written as 80;2;1;2;0;2;PRICE, which reads back to the same
                    // values.
                    ColItemInfoVO colVO = dictColItemData[strColName];
                    // Writes the same layout that GetDataGridViewColumnInfo parses.
                    string strColValue = string.Format("{0};{1};{2};{3};{4};{5};{6}",
                        colVO.Width.ToString(),
                        colVO.Format,
                        colVO.SortID.ToString(),
                        colVO.DataType.ToString(),
                        colVO.DisplayType.ToString(),
                        colVO.Alignment.ToString(),
                        colVO.SortField);
                    iniFile.IniWriteValue(strKey, strColName, strColValue);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="dgv"></param>
        public static void DataGridViewToExcel(DataGridView dgv)
        {
            ExcelExport.DataGridViewToExcel(dgv);
        }

        #region 数据操作

        /// <summary>
        /// sql is a DataTable filter expression; the rows are ordered by columnName in the sortFld
        /// direction. Returns a new table with copies of the matching rows; dtable is unchanged.
        /// </summary>
        internal static DataTable DataTableSort(DataTable dtable, string sql, string columnName, string sortFld)
        {
            DataRow[] drs;
            try
            {
                // The sort text is columnName, a space, then sortFld, for example PRICE DESC. If
                // the filter itself is invalid, the fallback Select throws as well, and that
                // exception leaves this method.
                drs = dtable.Select(sql, columnName + " " + sortFld);
            }
            catch (Exception)
            {
                // A table without the sort column keeps its own order.
                drs = dtable.Select(sql);
            }

            // Clone gives the schema without rows; ImportRow then keeps each matching row's values
            // and RowState.
            DataTable newDataTable = dtable.Clone();
            newDataTable.Clear();
            for (int i = 0; i < drs.Length; i++)
            {
                newDataTable.ImportRow(drs[i]);
            }
            return newDataTable;
        }

        /// <summary>
        /// Filters with sql and orders by columnName, ascending or descending as ascDesc says.
        /// </summary>
        internal static DataTable DataTableSortByAscDesc(DataTable dtable, string sql, string columnName, string ascDesc)
        {
            // ascDesc is used directly as the direction text, so it must be ASC or DESC in any
            // letter case.
            return DataTableSort(dtable, sql, columnName, ascDesc);
        }

        #endregion
    }
}
