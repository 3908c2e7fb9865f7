/*
 * Styles the module's owner-drawn grids, panels and list boxes, and builds grid columns from
 * per-table settings. Each setting maps a column key to
 * "width;format;sortID;dataType;displayType;align". GetDataGridViewColumnInfo parses these into
 * ColItemInfo objects, and InitDataGridViewColumn creates the columns through GetColumnFormat and
 * GetColumnType. ShowDataGridViewItems toggles a column's visibility from a menu item, and
 * SaveDataGridViewPlot writes the same format back to an INI file in display order. The remaining
 * helpers build a fixed key/value header grid, sort a DataTable, export a grid and count decimal
 * places.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using SYSCommon;
using SYSCommon.Library;
using OwnDrawControl.Zenvovel.Control.MyScrollH;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using StyleResource = IssueTradeView.Library.FormStyleConfig;
using ResourceField = IssueTradeView.Library.ResourceFields;
using OwnDrawControl.Zenvovel.Control.MyListBox;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using System.Windows.Forms;
using System.Data;
using IssueService;
namespace IssueTradeView.Handle
{
    /// <summary>
    /// 表格公共类
    /// </summary>
    public static class DataGridViewCommon
    {
        #region DataGridView

        /// <summary>
        /// 公共设置带标题设置DataGridView样式
        /// </summary>
        /// <param name="dgv">自定义DataGridView</param>
        public static void SetDgvStyle(MyDataGridView dgv)
        {
            // Header and row styles are built as fresh objects and assigned whole, so they replace
            // any styles the grid had before.
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();

            DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();

            //背景色
            dgv.BackgroundColor = SysColors.IssueDgvBackColor;
            //设置禁用DataGrdiView行删除
            dgv.AllowUserToDeleteRows = false;
            //设置禁止用户改变DataGridView的行大小
            dgv.AllowUserToResizeRows = false;

            //DataGridView的边框
            dgv.BorderStyle = BorderStyle.None;
            //设置Cell的边框样式
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;

            //设置标题头的背景色、前景色、选择背景色、选择前景色
            headerStyle.BackColor = SysColors.IssueDgvTitleBackColor;
            headerStyle.ForeColor = SysColors.IssueDgvTitleForeColor;
            // Selection colors equal the normal header colors, so a header cell does not change
            // color when its column's cells are selected.
            headerStyle.SelectionBackColor = SysColors.IssueDgvTitleBackColor;
            headerStyle.SelectionForeColor = SysColors.IssueDgvTitleForeColor;
            dgv.ColumnHeadersDefaultCellStyle = headerStyle;
            //设置禁止用户改变DataGridView的列标题高度
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            //设置DataGridView的列标题高度
            dgv.ColumnHeadersHeight = StyleResource.controlStyleDic["DataGridView"]["ColumnHeadersHeight"].Height;
            //设置列标题的边框样式
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            //设置DataGridView的Cell默认的样式 主要设置内容单元元素的 背景、前景、鼠标选择的背景等信息
            rowStyle.BackColor = SysColors.IssueDgvBackColor;
            rowStyle.ForeColor = SysColors.ForeColor;
            rowStyle.SelectionBackColor = SysColors.IssueDgvRowSelectBackColor;
            rowStyle.SelectionForeColor = SysColors.ForeColor;
            // One style object serves both normal and alternating rows, so rows are not striped,
            // and changing that object later changes both.
            dgv.RowsDefaultCellStyle = rowStyle;
            dgv.AlternatingRowsDefaultCellStyle = rowStyle;

            //禁用视觉样式
            dgv.EnableHeadersVisualStyles = false;
            //表格整体不设为只读
            dgv.ReadOnly = false;
            //去掉行标题不显示
            dgv.RowHeadersVisible = false;
            //设置默认行高
            dgv.RowTemplate.Height = StyleResource.controlStyleDic["DataGridView"]["RowTemplate"].Height;
            // With a zero divider, rows are separated only by the single cell borders drawn in
            // GridColor.
            dgv.RowTemplate.DividerHeight = 0;
            dgv.GridColor = SysColors.IssueDgvGridColor;

            //设置被选择时整行被选中，否则是单元格选中
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //设置铺满整个的区域
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
           
            // The scroll bar setters run last because they copy dgv.BackgroundColor into the
            // scroll track color, which must already hold the value assigned above.
            SetScrollHStyle(dgv);
            SetScrollVStyle(dgv);
        }
        
        /// <summary>
        /// 给DataGridView设置水平滚动条样式
        /// </summary>
        /// <param name="dgv">自定义DataGridView</param>
        public static void SetScrollHStyle(MyDataGridView dgv)
        {
            //设定自定义水平滚动条样式
            MyScrollHStyle myStyle = new MyScrollHStyle();
            //左右端点滚动箭头
            myStyle.IsLeftRightBtnShow = false;
            //水平滚动条滑块背景图片
            myStyle.ScrollBarBackImage = null;
            //水平滚动条滑块背景图片 MouseOver状态
            myStyle.ScrollBarBackImageOver = null;
            //水平滚动条滑块背景图片
            myStyle.ScrollBackImage = null;
            //水平滚动条滑块背景图片底色
            myStyle.ScrollBackColor = dgv.BackgroundColor;
            //滑块水平滚动条滑块颜色
            myStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            //滑块水平滚动条滑块颜色 MouseOver状态
            myStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;

            // Bar thickness comes next from ControlLayout.ResizeX(12), and the vertical setters
            // use the same call for their width, so both bars are scaled by the horizontal factor.
            dgv.ScrollHStyle = myStyle;

            //设置水平滚动条的高度
            dgv.scrollH.ScrollShowHeight = ControlLayout.ResizeX(12);
        }


        /// <summary>
        /// 给DataGridView设置垂直滚动条样式
        /// </summary>
        /// <param name="dgv">自定义DataGridView</param>
        public static void SetScrollVStyle(MyDataGridView dgv)
        {
            //设定自定义垂直滚动条样式
            MyScrollVStyle myStyle = new MyScrollVStyle();
            //上下端点滚动箭头
            myStyle.IsLeftRightBtnShow = false;
            //垂直滚动条滑块背景图片
            myStyle.ScrollBarBackImage = null;
            //垂直滚动条滑块背景图片 MouseOver状态
            myStyle.ScrollBarBackImageOver = null;
            //垂直滚动条滑块背景图片
            myStyle.ScrollBackImage = null;
            //垂直滚动条滑块背景图片底色
            myStyle.ScrollBackColor = dgv.BackgroundColor;
            //滑块垂直滚动条滑块颜色
            myStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            //滑块垂直滚动条滑块颜色 MouseOver状态
            myStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            //空白区域颜色
            myStyle.OtherColor = System.Drawing.Color.Transparent;

            dgv.ScrollVStyle = myStyle;

            //设置垂直滚动条的宽度
            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX(12);
        }

        #endregion

        #region MyPanel

        /// <summary>
        /// 给MyPanel设置水平滚动条样式
        /// </summary>
        /// <param name="dgv">自定义MyPanel</param>
        public static void SetScrollHStyle(MyPanel dgv)
        {
            //设定自定义水平滚动条样式
            MyScrollHStyle myStyle = new MyScrollHStyle();
            //左右端点滚动箭头
            myStyle.IsLeftRightBtnShow = false;
            //水平滚动条滑块背景图片
            myStyle.ScrollBarBackImage = null;
            //水平滚动条滑块背景图片 MouseOver状态
            myStyle.ScrollBarBackImageOver = null;
            //水平滚动条滑块背景图片
            myStyle.ScrollBackImage = null;
            //水平滚动条滑块背景图片底色
            myStyle.ScrollBackColor = dgv.BackColor;
            //滑块水平滚动条滑块颜色
            myStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            //滑块水平滚动条滑块颜色 MouseOver状态
            myStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;

            // The MyPanel overloads mirror the grid ones but read the track color from BackColor
            // rather than BackgroundColor.
            dgv.ScrollHStyle = myStyle;

            //设置水平滚动条的高度
            dgv.scrollH.ScrollShowHeight = ControlLayout.ResizeX(12);
        }

        /// <summary>
        /// 给MyPanel设置垂直滚动条样式
        /// </summary>
        /// <param name="dgv">自定义MyPanel</param>
        public static void SetScrollVStyle(MyPanel dgv)
        {
            //设定自定义垂直滚动条样式
            MyScrollVStyle myStyle = new MyScrollVStyle();
            //上下端点滚动箭头
            myStyle.IsLeftRightBtnShow = false;
            //垂直滚动条滑块背景图片
            myStyle.ScrollBarBackImage = null;
            //垂直滚动条滑块背景图片 MouseOver状态
            myStyle.ScrollBarBackImageOver = null;
            //垂直滚动条滑块背景图片
            myStyle.ScrollBackImage = null;
            //垂直滚动条滑块背景图片底色
            myStyle.ScrollBackColor = dgv.BackColor;
            //滑块垂直滚动条滑块颜色
            myStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            //滑块垂直滚动条滑块颜色 MouseOver状态
            myStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            //空白区域颜色
            myStyle.OtherColor = System.Drawing.Color.Transparent;

            dgv.ScrollVStyle = myStyle;

            //设置垂直滚动条的宽度
            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX(12);
        }

        #endregion

        #region MyListBox

        /// <summary>
        /// 给MyListBox设置垂直滚动条样式
        /// </summary>
        /// <param name="dgv">自定义MyListBox</param>
        public static void SetScrollVStyle(MyListBox dgv)
        {
            //设定自定义垂直滚动条样式
            MyScrollVStyle myStyle = new MyScrollVStyle();
            //上下端点滚动箭头
            myStyle.IsLeftRightBtnShow = false;
            //垂直滚动条滑块背景图片
            myStyle.ScrollBarBackImage = null;
            //垂直滚动条滑块背景图片 MouseOver状态
            myStyle.ScrollBarBackImageOver = null;
            //垂直滚动条滑块背景图片
            myStyle.ScrollBackImage = null;
            //垂直滚动条滑块背景图片底色
            myStyle.ScrollBackColor = dgv.BackColor;
            //滑块垂直滚动条滑块颜色
            myStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            //滑块垂直滚动条滑块颜色 MouseOver状态
            myStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            //空白区域颜色
            myStyle.OtherColor = System.Drawing.Color.Transparent;

            // MyListBox gets only a vertical bar style; no horizontal overload for it exists here.
            dgv.ScrollVStyle = myStyle;

            //设置垂直滚动条的宽度
            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX(12);
        }

        #endregion

        /// <summary>
        /// Parses each column entry into a ColItemInfo keyed by the same column key. Example:
        /// "80;2;0;2;0;64" gives Width 80, Format "2", SortID 0, DataType 2, DisplayType 0 and
        /// Align 64, which InitDataGridViewColumn turns into a visible, right-aligned double column
        /// formatted N2.
        /// </summary>
        internal static Dictionary<string, VO.ColItemInfo> GetDataGridViewColumnInfo(Dictionary<string, string> dictKeyValues)
        {
            try
            {
                Dictionary<string, VO.ColItemInfo> dictColItemInfo = new Dictionary<string, VO.ColItemInfo>();
                string strValues = string.Empty;
                string[] strArr;
                VO.ColItemInfo cii;
                foreach (KeyValuePair<string, string> item in dictKeyValues)
                {
                    strValues = item.Value;
                    // Values need at least six ';'-separated parts; any parts after the sixth are
                    // ignored.
                    strArr = strValues.Split(';');

                    cii = new VO.ColItemInfo();
                    cii.Width = UtilCommon.ConvertType.StrToInt(strArr[0]);
                    cii.Format = strArr[1];
                    cii.SortID = UtilCommon.ConvertType.StrToShort(strArr[2]);
                    cii.DataType = UtilCommon.ConvertType.StrToShort(strArr[3]);
                    cii.DisplayType = UtilCommon.ConvertType.StrToShort(strArr[4]);
                    cii.Align = UtilCommon.ConvertType.StrToInt(strArr[5]);

                    dictColItemInfo.Add(item.Key, cii);
                }

                return dictColItemInfo;

            }
            catch (Exception)
            {
                // One malformed entry, such as a value with fewer than six parts, throws inside
                // the loop and makes the whole result null rather than a partial dictionary, so
                // callers must handle null.
                return null;
            }
            
        }

        /// <summary>
        /// Adds one column per entry, in the dictionary's enumeration order, choosing the column
        /// class from DataType and deriving width, format, value type and visibility from the other
        /// fields.
        /// </summary>
        internal static void InitDataGridViewColumn(DataGridView dgv, Dictionary<string, VO.ColItemInfo> dictCoItemInfo)
        {
            // With AutoGenerateColumns off, binding a data source shows only the columns added
            // here, matched by DataPropertyName.
            dgv.AutoGenerateColumns = false;
          
            // Any exception ends the loop silently; columns added before it stay in the grid and
            // the rest are missing.
            try
            {
                DataGridViewColumn dgvCol;
                VO.ColItemInfo zenvovelItemInfo;
          
                foreach (KeyValuePair<string, VO.ColItemInfo> col in dictCoItemInfo)
                {
                    zenvovelItemInfo = col.Value;
                    //5代表图片
                    if (zenvovelItemInfo.DataType == 5)
                    {
                        // DataType 5 and 6 match GetColumnType's Image and bool, so image and
                        // check box columns get matching cell types; both are centred and, unlike
                        // text columns, are not made read-only.
                        dgvCol = new DataGridViewImageColumn();
                        dgvCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgvCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    }
                    else if (zenvovelItemInfo.DataType == 6)
                    {
                        dgvCol = new DataGridViewCheckBoxColumn();
                        dgvCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgvCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    else
                    {
                        dgvCol = new DataGridViewTextBoxColumn();
                        dgvCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        // Align codes 16, 32 and 64 are the numeric values of
                        // DataGridViewContentAlignment.MiddleLeft, MiddleCenter and MiddleRight;
                        // any other code falls back to left.
                        switch (zenvovelItemInfo.Align)
                        {
                            //左
                            case 16:
                                dgvCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                break;
                            //居中
                            case 32:
                                dgvCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                break;
                            //右
                            case 64:
                                dgvCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                break;
                            //默认左
                            default:
                                dgvCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                break;
                        }
                        dgvCol.ReadOnly = true;
                    }

                    dgvCol.Name = col.Key;
                    // Header text is looked up in IssueResourceManager by column key, so the
                    // settings key also serves as the resource name.
                    dgvCol.HeaderText = IssueMemoryData.GetInstance().IssueResourceManager.GetString(col.Key);
                    // Width is scaled by the layout and font factors, then truncated. Example:
                    // Width 80, controlScaleX 1.25 and queryFontScaleX 1.5 give 150, which is used
                    // alike as minimum width, fill weight and width.
                    dgvCol.MinimumWidth = (int)(zenvovelItemInfo.Width * ControlLayout.controlScaleX*StyleResource.queryFontScaleX);
                    // Because SetDgvStyle sets AutoSizeColumnsMode.Fill, FillWeight decides each
                    // column's share of spare width, and MinimumWidth stops the column shrinking
                    // below its scaled setting.
                    dgvCol.FillWeight = (int)(zenvovelItemInfo.Width * ControlLayout.controlScaleX * StyleResource.queryFontScaleX);
                    dgvCol.Width = (int)(zenvovelItemInfo.Width * ControlLayout.controlScaleX * StyleResource.queryFontScaleX);
                    dgvCol.DefaultCellStyle.Format = GetColumnFormat(zenvovelItemInfo.Format);
                    //设置列不允许排序
                    dgvCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                    // ValueType follows DataType; an unknown code gets null from GetColumnType.
                    dgvCol.ValueType = GetColumnType(zenvovelItemInfo.DataType);

                    // DisplayType 0 means shown and every other value means hidden;
                    // ShowDataGridViewItems writes 0 and 1.
                    if (zenvovelItemInfo.DisplayType == 0)
                    {
                        dgvCol.Visible = true;
                    }
                    else
                    {
                        dgvCol.Visible = false;
                    }
                    // The column binds to the data source field whose name equals its key.
                    dgvCol.DataPropertyName = col.Key;

                    dgv.Columns.Add(dgvCol);
                }
            }
            catch (Exception)
            {
            }
        }
        #region
        /// <summary>
        /// 行情头部表格初始化列
        /// </summary>
        /// <param name="dgv">表格</param>
        /// <param name="widthL">项目列宽度</param>
        /// <param name="widthR">项目值列宽度</param>
        internal static void InitColumnTitle(DataGridView dgv, int widthL, int widthR)
        {
            // Builds a fixed four-column key/value header grid: two project-name columns of width
            // widthL and two value columns of width widthR, named ProjectL, ProjectValL, ProjectR
            // and ProjectValR, which are also the field names a bound source must supply.
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToOrderColumns = false;
            Dictionary<string, string> dictCol = new Dictionary<string, string>();
            dictCol.Add("ProjectL", ResourceField.Project);
            dictCol.Add("ProjectValL", ResourceField.ProjectVal);
            dictCol.Add("ProjectR", ResourceField.Project);
            dictCol.Add("ProjectValR", ResourceField.ProjectVal);

            DataGridViewTextBoxColumn dgvcTBox;

            foreach (KeyValuePair<string, string> item in dictCol)
            {                    
                dgvcTBox = new DataGridViewTextBoxColumn();
                //头部项目宽度
                if (item.Key.ToString() == "ProjectL"
                    || item.Key.ToString() == "ProjectR")
                {
                    dgvcTBox.Width = widthL;
                }
                else if (item.Key.ToString() == "ProjectValL"
                    || item.Key.ToString() == "ProjectValR")
                {
                    dgvcTBox.Width = widthR;
                }
                dgvcTBox.Name = item.Key.ToString();
                dgvcTBox.HeaderText = item.Value.ToString();
                dgvcTBox.ValueType = typeof(string);
                dgvcTBox.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvcTBox.DataPropertyName = item.Key.ToString();
                dgvcTBox.ReadOnly = true;

                dgv.Columns.Add(dgvcTBox);
            }
        }
        #endregion

        /// <summary>
        /// Maps the stored format code to a .NET standard numeric format string. For 1234.5, "0"
        /// gives 1234.50 and "2" gives 1,234.50 under a culture that groups with commas; "4" (D) is
        /// defined only for integral values.
        /// </summary>
        internal static string GetColumnFormat(string strFormat)
        {
            string strColType = string.Empty;

            switch (strFormat)
            {
                case "0":
                    strColType = "F2";
                    break;
                case "1":
                    strColType = "C2";
                    break;
                case "2":
                    strColType = "N2";
                    break;
                case "3":
                    strColType = "E";   //科学计数法
                    break;
                case "4":
                    strColType = "D";
                    break;
                // Unknown codes return an empty string, which leaves cell values unformatted.
                default:
                    break;
            }

            return strColType;
        }

        /// <summary>
        /// Maps DataType codes 0 to 6 to string, long, double, int, Int16, Image and bool; the same
        /// codes 5 and 6 pick image and check box columns in InitDataGridViewColumn.
        /// </summary>
        internal static Type GetColumnType(short strType)
        {
            Type type = null;
            switch (strType)
            {
                case 0:
                    type = typeof(string);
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
                    type = typeof(System.Drawing.Image);
                    break;
                case 6:
                    type = typeof(bool);
                    break;
                // Any other code leaves the type null.
                default:
                    break;
            }

            return type;
        }

        /// <summary>
        /// Toggles one column between shown and hidden from a menu click. The menu item's Name must
        /// equal the column key used in both the dictionary and the grid, and its Checked state is
        /// flipped together with the column's Visible flag and DisplayType.
        /// </summary>
        internal static void ShowDataGridViewItems(object sender, Dictionary<string, VO.ColItemInfo> dictColItemData, DataGridView dgv)
        {
            try
            {
                // A sender that is not a ToolStripMenuItem, or a name missing from the dictionary,
                // throws before anything changes; the exception is swallowed, so the click does
                // nothing.
                ToolStripMenuItem tsmItem = sender as ToolStripMenuItem;

                string strItemName = tsmItem.Name;

                VO.ColItemInfo colInfo = dictColItemData[strItemName];
                if (tsmItem.Checked)
                {
                    tsmItem.Checked = false;

                    dgv.Columns[strItemName].Visible = false;

                    // 1 hides and 0 shows, the codes InitDataGridViewColumn reads and
                    // SaveDataGridViewPlot writes back.
                    colInfo.DisplayType = 1;
                }
                else
                {
                    tsmItem.Checked = true;

                    dgv.Columns[strItemName].Visible = true;

                    colInfo.DisplayType = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the column settings under strKey, writing one line per column, ordered by the
        /// grid's display index, in the six-field format that GetDataGridViewColumnInfo parses.
        /// </summary>
        internal static void SaveDataGridViewPlot(UtilFile.INI.IniFile iniFile, string strKey, Dictionary<string, VO.ColItemInfo> dictColItemData, DataGridView dgv)
        {
            try
            {
                //清空Key下的值
                iniFile.IniDeleteValue(strKey, "");

                // The slot array is sized from the dictionary, so every grid column needs an entry
                // there and display indexes must run from 0 to Count-1. Otherwise an exception
                // stops the write silently, after the existing values were already removed.
                string[] strSubItems = new string[dictColItemData.Count];

                foreach (DataGridViewColumn item in dgv.Columns)
                {
                    // Indexing by DisplayIndex stores the columns in on-screen order rather than
                    // in Columns order.
                    strSubItems[item.DisplayIndex] = item.Name;
                }

                string strName = string.Empty;
                VO.ColItemInfo colInfo;
                string strValue = string.Empty;
                for (int i = 0; i < strSubItems.Length; i++)
                {
                    strName = strSubItems[i];
                    colInfo = dictColItemData[strName];

                    // Format is written as its raw code, not the .NET format string, so the line
                    // parses back through GetDataGridViewColumnInfo. Example: Width 80, Format
                    // "2", SortID 0, DataType 2, DisplayType 1 and Align 64 give "80;2;0;2;1;64".
                    strValue = string.Format("{0};{1};{2};{3};{4};{5}",
                        colInfo.Width.ToString(),
                        colInfo.Format,
                        colInfo.SortID.ToString(),
                        colInfo.DataType.ToString(),
                        colInfo.DisplayType.ToString(),
                        colInfo.Align.ToString());

                    iniFile.IniWriteValue(strKey, strName, strValue);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 将表格中的数据导出到Excel
        /// </summary>
        /// <param name="dgv"></param>
        internal static void DataGridViewToExcel(DataGridView dgv)
        {
            SYSCommon.Library.ExcelExport.DataGridViewToExcel(dgv);
        }

        #region 对DataTable进行排序
        /// <summary>
        /// 对DataTable进行排序
        /// </summary>
        /// <param name="dtable">原始DataTable</param>
        /// <param name="sql">查询where条件</param>
        /// <param name="columnName">字段名</param>
        /// <param name="sortFld">升序/降序</param>
        /// <returns>查询后排序的结果</returns>
        internal static DataTable DataTableSort(DataTable dtable, string sql, string columnName, string sortFld)
        {
            // Filters and sorts with DataTable.Select. Example: sql "Price > 10", columnName
            // "Price" and sortFld "DESC" pass the sort string "Price DESC ".
            DataRow[] dr;

            try
            {
                dr = dtable.Select(sql, columnName + " " + sortFld + " ");
            }
            catch (Exception)
            {
                dr = dtable.Select(sql, columnName + " " + sortFld + " ");
            }
            // Clone copies only the schema, so the result is a new table holding copies of the
            // matching rows in sorted order, and the source table is left unchanged.
            DataTable dtableResult = dtable.Clone();
            dtableResult.Clear();

            for (int i = 0; i < dr.Length; i++)
            {
                dtableResult.ImportRow(dr[i]);
            }

            return dtableResult;
        }
        #endregion

        /// <summary>
        /// 获取小数位数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static int GetPrecision(float value)
        {
            int result = 0;
            try
            {
                // Counts the digits after the '.' in the float's default string form. Example:
                // 3.25f gives "3.25" and returns 2; 5f gives "5" and returns 0.
                string tempValue = value.ToString();

                string[] split = tempValue.Split('.');

                if (split == null || split.Length == 1)
                {
                    result = 0;
                }
                else
                {
                    result = split[1].Length;
                }
            }
            catch (Exception)
            { }
            return result;
        }


   
    }
}
