/*
 * Styles the custom grid and panel controls and builds and saves grid columns from a per-column
 * settings string of six semicolon-separated fields: width, format code, sort ID, data type code,
 * display flag and alignment code. GetDataGridViewColumnInfo parses those strings into
 * ColItemInfoVO objects, and InitDataGridViewColumn turns each object into a column.
 * ShowDataGridViewItems and SaveDataGridViewPlot then change that same dictionary and write it
 * back in the same string format. Callers must therefore pass the same dictionary instance through
 * all three steps. The file also has a fixed four-column layout, an Excel export pass-through and
 * a helper that filters and sorts a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyScrollH;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using QuoteService.Enum;
using QuoteTradeView.VO;
using SYSCommon;
using SYSCommon.Library;
using UtilCommon;
using UtilFile.INI;
using OwnDrawControl.Zenvovel.Control.MyPanel;

namespace QuoteTradeView.Library
{
    public static class DataGridViewHandle
    {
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
            // Only the grid whose Name is exactly "dgvHQ" gets the trade-control header colours;
            // every other grid uses the quote header colours.
            if (dgv.Name == "dgvHQ")
            {
                myDataGrid_ColTitleStyle.BackColor = SysColors.TradeControlTopColor;
                myDataGrid_ColTitleStyle.ForeColor = SysColors.FormTopForColor;
            }
            else
            {
                //背景颜色
                myDataGrid_ColTitleStyle.BackColor = SysColors.QuoteDgvTitleBackColor;
                //字体颜色
                myDataGrid_ColTitleStyle.ForeColor = SysColors.QuoteDgvTitleForeColor;
            }
            //选择的单元格背景颜色
            myDataGrid_ColTitleStyle.SelectionBackColor =
                SysColors.QuoteDgvRowSelectBackColor;
            //选中的前景颜色
            myDataGrid_ColTitleStyle.SelectionForeColor = SysColors.QuoteDgvTitleForeColor;
            //字体格式
            myDataGrid_ColTitleStyle.Font = QuoteFont.SixTeenFont;
            // The style object is assigned only after all its properties are set, so the grid
            // takes the finished header style in one step.
            dgv.ColumnHeadersDefaultCellStyle = myDataGrid_ColTitleStyle;
            //禁用列标题的高度手工调整
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            //设置DataGridView 列标题高度
            dgv.ColumnHeadersHeight = ControlLayout.ResizelHeight( 30 );
            //背景颜色
            myDataGridView_RowContent.BackColor = SysColors.BackColor;
            //前景颜色
            myDataGridView_RowContent.ForeColor = SysColors.ForeColor;
            //选择单元格的背景颜色
            myDataGridView_RowContent.SelectionBackColor =
                SysColors.QuoteDgvRowSelectBackColor;
            //选择单元格的前景颜色
            myDataGridView_RowContent.SelectionForeColor = SysColors.ForeColor;
            //字体格式
            myDataGridView_RowContent.Font = QuoteFont.SixTeenFont;
            // The same style object is used for normal and alternating rows, so rows are not
            // banded; a change to one affects both.
            dgv.RowsDefaultCellStyle = myDataGridView_RowContent;
            dgv.AlternatingRowsDefaultCellStyle = myDataGridView_RowContent;
            //确定列标题行是否使用操作系统的可视样式
            dgv.EnableHeadersVisualStyles = false;
            //单元格是否可编辑
            dgv.ReadOnly = false;
            //是否显示行标题
            dgv.RowHeadersVisible = false;
            //行高
            dgv.RowTemplate.Height = ControlLayout.ResizelHeight( 30 );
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

            // These calls read dgv.BackgroundColor for the scrollbar track, so they must come
            // after BackgroundColor is set at the start of this method.
            SetScrollHStyle(dgv);
            SetScrollVStyle(dgv);


        }

        /// <summary>
        /// 设置水平滚动条样式
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetScrollHStyle(MyPanel dgv)
        {
            // The MyPanel overload takes its track colour from BackColor, because a panel has no
            // BackgroundColor property.
            MyScrollHStyle myScrollHStyle = new  MyScrollHStyle();
            myScrollHStyle.IsLeftRightBtnShow = false;
            myScrollHStyle.ScrollBarBackImage = null;
            myScrollHStyle.ScrollBarBackImageOver = null;
            myScrollHStyle.ScrollBackImage = null;
            myScrollHStyle.ScrollBackColor = dgv.BackColor;
            myScrollHStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            myScrollHStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;

            dgv.ScrollHStyle = myScrollHStyle;

            // The bar thickness is scaled with the horizontal factor ResizeX, the same factor used
            // for the vertical bar's width.
            dgv.scrollH.ScrollShowHeight = ControlLayout.ResizeX( 12 );
        }

        /// <summary>
        /// 设置垂直滚动条样式
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetScrollVStyle(MyPanel dgv)
        {
            MyScrollVStyle myScrollVStyle = new MyScrollVStyle();
            myScrollVStyle.IsLeftRightBtnShow = false;
            myScrollVStyle.ScrollBarBackImage = null;
            myScrollVStyle.ScrollBarBackImageOver = null;
            myScrollVStyle.ScrollBackImage = null;
            myScrollVStyle.ScrollBackColor = dgv.BackColor;
            myScrollVStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            myScrollVStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            // On a panel, the vertical bar's extra colour matches the track. The grid overload
            // below uses the bar colour instead.
            myScrollVStyle.OtherColor = myScrollVStyle.ScrollBackColor;
            dgv.ScrollVStyle = myScrollVStyle;
            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX( 12 );
        }

        /// <summary>
        /// 设置水平滚动条样式
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetScrollHStyle(MyDataGridView dgv)
        {
            MyScrollHStyle myScrollHStyle = new  MyScrollHStyle();
            myScrollHStyle.IsLeftRightBtnShow = false;
            myScrollHStyle.ScrollBarBackImage = null;
            myScrollHStyle.ScrollBarBackImageOver = null;
            myScrollHStyle.ScrollBackImage = null;
            myScrollHStyle.ScrollBackColor = dgv.BackgroundColor;
            myScrollHStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            myScrollHStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;

            dgv.ScrollHStyle = myScrollHStyle;

            dgv.scrollH.ScrollShowHeight = ControlLayout.ResizeX( 12 );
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
            // Unlike the panel overload, OtherColor here uses the bar colour rather than the track
            // colour.
            myScrollVStyle.OtherColor = SysColors.ScrollBarColor;
            dgv.ScrollVStyle = myScrollVStyle;
            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX( 12 );
        }

        /// <summary>
        /// 获取表各列列属性信息
        /// </summary>
        /// <param name="dictKeyValues">从数据库获取的表显示</param>
        public static Dictionary<string, ColItemInfoVO> GetDataGridViewColumnInfo(Dictionary<string, string> dictKeyValues)
        {
            // Any exception, such as a value with fewer than six fields, discards the whole result
            // and returns null. Callers must handle null.
            try
            {
                Dictionary<string, ColItemInfoVO> dictDataGridColInfo = new Dictionary<string, ColItemInfoVO>();

                foreach (KeyValuePair<string, string> kvp in dictKeyValues)
                {
                    string str = kvp.Value;

                    // Example: "80;2;1;2;0;2" gives Width 80, Format "2" (N2), SortID 1, DataType
                    // 2 (double), DisplayType 0 (shown) and Alignment 2 (right). Only the first
                    // six fields are read; any extra fields are ignored.
                    string[] arrColInfo = str.Split(';');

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

                    dictDataGridColInfo.Add(kvp.Key, vo);
                }
                return dictDataGridColInfo;
            }
            catch (Exception ex)
            {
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
            try
            {
                // If reading the current user fails, the outer catch ends the method before any
                // column is added.
                EIdentity identity =
                    (EIdentity)
                    ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

                //列
                DataGridViewColumn dgvColumn;
                foreach (KeyValuePair<string, ColItemInfoVO> kvp in dictCoItemInfo)
                {
                    try
                    {
                    ColItemInfoVO info = kvp.Value;

                    //图片列
                    if (info.DataType == 5)
                    {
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
                    dgvColumn.DividerWidth = 0;
                    //列名
                    dgvColumn.Name = kvp.Key;
                    //列标题
                    dgvColumn.HeaderText = ReaderResourceObject.GetResourceString( kvp.Key);
                    //列显示的宽度
                    dgvColumn.FillWeight = info.Width;
                    //列最小宽度
                    dgvColumn.MinimumWidth = info.Width;
                    //列数据格式
                    dgvColumn.DefaultCellStyle.Format = GetColumnFormat(info.Format);
                    //列标题居中
                    dgvColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    //列不允许排序
                    dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    //该单元格的数据类型的System.Type对象
                    dgvColumn.ValueType = GetColumnType(info.DataType);
                    //是否显示该列
                    if (info.DisplayType == 0)
                        dgvColumn.Visible = true;
                    else
                        dgvColumn.Visible = false;
                    //对齐方式
                    if (info.Alignment == 0)
                        dgvColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    else if (info.Alignment == 1)
                        dgvColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    else if (info.Alignment == 2)
                        dgvColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // Binding works only if the bound DataTable has a column named exactly like
                    // the settings key.
                    dgvColumn.DataPropertyName = kvp.Key;
                        //与DataGridView 绑定的 DataTable 列的字段名               

                    dgv.Columns.Add(dgvColumn);
                    }
                    catch (Exception)
                    {
                        // A bad entry is skipped so the remaining columns are still added.
                    }
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 设置数据格式
        /// </summary>
        public static string GetColumnFormat(string strFormat)
        {
            string strValue = String.Empty;
            // Maps the stored codes 0–4 to .NET numeric format strings, e.g. "2" gives "N2", so
            // 1234.5 shows as 1,234.50.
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
            // Maps the stored data type codes 0–6 to the column value type. The image and check
            // box codes (5 and 6) match the column kinds chosen in InitDataGridViewColumn.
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
                // The menu item's Name must match both a dictionary key and a grid column name.
                // Otherwise the lookup throws, the catch swallows it, and nothing changes.
                ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
                string strItem = tsmi.Name;
                ColItemInfoVO vo = dictColItemData[strItem];

                //隐藏列
                if (tsmi.Checked)
                {
                    // Hiding is refused when only one column is currently displayed.
                    // DisplayedColumnCount(false) also counts partly visible columns. In that case
                    // control falls through, and the column is kept shown and checked.
                    if (dgv.DisplayedColumnCount(false) != 1)
                    {
                        tsmi.Checked = false;
                        dgv.Columns[strItem].Visible = false;
                        vo.DisplayType = 1;
                        return;
                    }
                }

                // Reached either when an unchecked item is clicked or when hiding was refused.
                tsmi.Checked = true;
                dgv.Columns[strItem].Visible = true;
                // Updating DisplayType keeps the dictionary in step with the grid, so
                // SaveDataGridViewPlot writes the current visibility.
                vo.DisplayType = 0;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 初始化列标题
        /// </summary>
        /// <param name="dgv"></param>
        public static void InitColumnTitle(DataGridView dgv)
        {
            //不自动生成列
            dgv.AutoGenerateColumns = false;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // Sets up a fixed two-pair layout of four columns. The column names double as resource
            // keys for the headers and as DataTable field names.
            Dictionary<string, string> dictTitles = new Dictionary<string, string>();
            dictTitles.Add("ProjectL", ReaderResourceObject.GetResourceString( "ProjectL" ));
            dictTitles.Add("ProjectValL", ReaderResourceObject.GetResourceString( "ProjectValL" ));
            dictTitles.Add("ProjectR", ReaderResourceObject.GetResourceString( "ProjectR" ));
            dictTitles.Add("ProjectValR", ReaderResourceObject.GetResourceString( "ProjectValR" ));
            DataGridViewTextBoxColumn dgvColumn;
            foreach (KeyValuePair<string, string> kvp in dictTitles)
            {
                dgvColumn = new DataGridViewTextBoxColumn();
                //列名
                dgvColumn.Name = kvp.Key.ToString();
                //列标题
                dgvColumn.HeaderText = kvp.Value.ToString();
                dgvColumn.DividerWidth = 0;
                dgvColumn.MinimumWidth = 100;
                //该单元格的数据类型的System.Type对象
                dgvColumn.ValueType = typeof(String);
                // Each column widens to fit all its cells but stays at least 100 pixels wide.
                dgvColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                //列不允许排序
                dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                //与DataGridView 绑定的 DataTable 列的字段名
                dgvColumn.DataPropertyName = kvp.Key.ToString();
                //列数据对齐方式
                dgvColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv.Columns.Add(dgvColumn);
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
                iniFile.IniDeleteValue(strKey,"");
                // The array is sized by the dictionary count and filled by DisplayIndex. If the
                // grid has more columns than dictionary entries, the index throws. If a column was
                // skipped at creation, a slot stays null and its lookup throws. Either way the
                // catch stops writing, and the remaining entries are lost.
                string[] arrColName = new string[dictColItemData.Count];
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    // Ordering by DisplayIndex makes the saved keys follow the order the user
                    // sees, including columns the user has moved.
                    arrColName[col.DisplayIndex] = col.Name;
                }
                for (int i = 0; i < arrColName.Length; i++)
                {
                    string strColName = arrColName[i];
                    ColItemInfoVO colVO = dictColItemData[strColName];
                    // Writes the same six-field layout that GetDataGridViewColumnInfo parses.
                    // Width 80, Format "2", SortID 1, DataType 2, DisplayType 0 and Alignment 2
                    // give "80;2;1;2;0;2".
                    string strColValue = string.Format("{0};{1};{2};{3};{4};{5}",
                        colVO.Width.ToString(),
                        colVO.Format,
                        colVO.SortID.ToString(),
                        colVO.DataType.ToString(),
                        colVO.DisplayType.ToString(),
                        colVO.Alignment.ToString());
                    iniFile.IniWriteValue(strKey, strColName, strColValue);

                }
            }
            catch (Exception ex)
            {
            }
        }

        #region 导出行情

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="dgv"></param>
        public static void DataGridViewToExcel(DataGridView dgv)
        {
            // Passes the grid straight to the shared Excel exporter.
            ExcelExport.DataGridViewToExcel(dgv);
        }

        #endregion

        #region 数据操作

        internal static DataTable DataTableSort(DataTable dtable, string sql, string columnName, string sortFld)
        {
            DataRow[] drs;
            try
            {
                // sql is the row filter, and the sort is built as column plus direction, e.g.
                // "Price" and "DESC" give "Price DESC". The catch retries the same call once; if
                // it fails again, the exception reaches the caller.
                drs = dtable.Select(sql, columnName + " " + sortFld);
            }
            catch (Exception e)
            {
                drs = dtable.Select(sql, columnName + " " + sortFld);
            }


            // Clone copies only the schema, so the result is a separate table and the source table
            // keeps its rows and order.
            DataTable newDataTable = dtable.Clone();
            newDataTable.Clear();
            for (int i = 0; i < drs.Length; i++)
            {
                // ImportRow copies each selected row in the sorted order into the new table.
                newDataTable.ImportRow(drs[i]);
            }
            return newDataTable;
        }

        #endregion

    }
}
