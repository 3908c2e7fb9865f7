/*
 * Static helpers that give custom grids, panels and list boxes shared colors and scaled scroll
 * bars, and that build grid columns from INI-style text. GetDataGridViewColumnInfo parses
 * "width;format;sortID;dataType;displayType;align" strings into ColItemInfo entries.
 * InitDataGridViewColumn turns those entries into columns, using GetColumnFormat and GetColumnType
 * to pick the format string and value type. ShowDataGridViewItems toggles a column's visibility
 * from a menu item and mirrors it in DisplayType. SaveDataGridViewPlot writes the entries back in
 * display order in the same six-field format. SetDgvStyle reads header and row heights from
 * FormStyleConfig.controlStyleDic, so that dictionary must be filled before the grid is styled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using OwnDrawControl.Zenvovel.Control;
using SYSCommon.Library;
using UserInfoService;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using OwnDrawControl.Zenvovel.Control.MyListBox;
using UserInfoView.VO;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using OwnDrawControl.Zenvovel.Control.MyScrollH;
using UserInfoView.Library;
using UtilFile.INI;
using SaleService;

namespace UserInfoView.Handle
{
    public static class DataGridViewCommon
    {
        /// <summary>
        /// 设置MyDataGridView的样式
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetDgvStyle(MyDataGridView dgv)
        {
            // Header cells and data rows get separate style objects, so later changes to one do
            // not show up in the other.
            DataGridViewCellStyle columnHeadersDefaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsDefaultCellStyle = new DataGridViewCellStyle();

            dgv.BackgroundColor = SysColors.IssueDgvBackColor;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.BorderStyle = BorderStyle.None;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;

            columnHeadersDefaultCellStyle.BackColor = SysColors.IssueDgvTitleBackColor;
            columnHeadersDefaultCellStyle.ForeColor = SysColors.IssueDgvTitleForeColor;
            columnHeadersDefaultCellStyle.SelectionBackColor = SysColors.IssueDgvTitleBackColor;
            columnHeadersDefaultCellStyle.SelectionForeColor = SysColors.IssueDgvTitleForeColor;
            dgv.ColumnHeadersDefaultCellStyle = columnHeadersDefaultCellStyle;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Only the Height of the stored rectangle is used. The indexer throws
            // KeyNotFoundException if the "DataGridView" group or its "ColumnHeadersHeight" entry
            // has not been loaded.
            dgv.ColumnHeadersHeight =
                FormStyleConfig.controlStyleDic["DataGridView"]["ColumnHeadersHeight"].Height;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            rowsDefaultCellStyle.BackColor = SysColors.IssueDgvBackColor;
            rowsDefaultCellStyle.ForeColor = SysColors.ForeColor;
            rowsDefaultCellStyle.SelectionBackColor = SysColors.IssueDgvRowSelectBackColor;
            rowsDefaultCellStyle.SelectionForeColor = SysColors.ForeColor;
            dgv.RowsDefaultCellStyle = rowsDefaultCellStyle;
            // The row style object is also assigned to alternating rows, so every row has the same
            // background and there is no banding.
            dgv.AlternatingRowsDefaultCellStyle = rowsDefaultCellStyle;
            // With header visual styles turned off, WinForms paints headers from the cell style
            // above instead of the system theme; without this line the title colors would be
            // ignored.
            dgv.EnableHeadersVisualStyles = false;
            dgv.ReadOnly = false;
            dgv.RowHeadersVisible = false;
            dgv.RowTemplate.Height =
                FormStyleConfig.controlStyleDic["DataGridView"]["RowTemplate"].Height;
            dgv.RowTemplate.DividerHeight = 0;
            dgv.GridColor = SysColors.IssueDgvGridColor;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Both scroll-bar helpers copy dgv.BackgroundColor into the track color, so they must
            // run after the background is set at the top of this method.
            SetScrollHStyle(dgv);
            SetScrollVStyle(dgv);
        }

        /// <summary>
        /// 横向滚动条
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetScrollHStyle(MyDataGridView dgv)
        {
            MyScrollHStyle myScrollHStyle = new MyScrollHStyle();
            myScrollHStyle.IsLeftRightBtnShow = false;
            myScrollHStyle.ScrollBarBackImage = null;
            myScrollHStyle.ScrollBarBackImageOver = null;
            myScrollHStyle.ScrollBackImage = null;
            myScrollHStyle.ScrollBackColor = dgv.BackgroundColor;
            myScrollHStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            myScrollHStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            dgv.ScrollHStyle = myScrollHStyle;

            // The scroll bar thickness is a 12-pixel base passed through ControlLayout.ResizeX, so
            // it grows with the screen scale in the same way as the other scaled sizes.
            dgv.scrollH.ScrollShowHeight = ControlLayout.ResizeX(12);
        }

        /// <summary>
        /// 竖向滚动条
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetScrollVStyle(MyDataGridView dgv)
        {
            // This is the vertical version of the helper above. It also sets OtherColor to
            // transparent, and it scales the bar width rather than the height.
            MyScrollVStyle myScrollHStyle = new MyScrollVStyle();
            myScrollHStyle.IsLeftRightBtnShow = false;
            myScrollHStyle.ScrollBarBackImage = null;
            myScrollHStyle.ScrollBarBackImageOver = null;
            myScrollHStyle.ScrollBackImage = null;
            myScrollHStyle.ScrollBackColor = dgv.BackgroundColor;
            myScrollHStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            myScrollHStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            myScrollHStyle.OtherColor = Color.Transparent;
            dgv.ScrollVStyle = myScrollHStyle;

            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX(12);
        }

        /// <summary>
        /// Panel overload of the horizontal style. The track color comes from the panel's
        /// BackColor, so set the panel's color before calling this.
        /// </summary>
        public static void SetScrollHStyle(MyPanel dgv)
        {
            MyScrollHStyle myScrollHStyle = new MyScrollHStyle();
            myScrollHStyle.IsLeftRightBtnShow = false;
            myScrollHStyle.ScrollBarBackImage = null;
            myScrollHStyle.ScrollBarBackImageOver = null;
            myScrollHStyle.ScrollBackImage = null;
            myScrollHStyle.ScrollBackColor = dgv.BackColor;
            myScrollHStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            myScrollHStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            dgv.ScrollHStyle = myScrollHStyle;

            dgv.scrollH.ScrollShowHeight = ControlLayout.ResizeX(12);
        }
        /// <summary>
        /// Panel overload of the vertical style. Like the horizontal one, it takes its track color
        /// from the panel's current BackColor.
        /// </summary>
        public static void SetScrollVStyle(MyPanel dgv)
        {
            MyScrollVStyle myScrollHStyle = new MyScrollVStyle();
            myScrollHStyle.IsLeftRightBtnShow = false;
            myScrollHStyle.ScrollBarBackImage = null;
            myScrollHStyle.ScrollBarBackImageOver = null;
            myScrollHStyle.ScrollBackImage = null;
            myScrollHStyle.ScrollBackColor = dgv.BackColor;
            myScrollHStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            myScrollHStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            myScrollHStyle.OtherColor = Color.Transparent;
            dgv.ScrollVStyle = myScrollHStyle;

            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX(12);
        }

        /// <summary>
        /// List boxes only get a vertical scroll style. The track color follows the list box's
        /// BackColor at the time of the call.
        /// </summary>
        public static void SetScrollVStyle(MyListBox dgv)
        {
            MyScrollVStyle myScrollHStyle = new MyScrollVStyle();
            myScrollHStyle.IsLeftRightBtnShow = false;
            myScrollHStyle.ScrollBarBackImage = null;
            myScrollHStyle.ScrollBarBackImageOver = null;
            myScrollHStyle.ScrollBackImage = null;
            myScrollHStyle.ScrollBackColor = dgv.BackColor;
            myScrollHStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            myScrollHStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            myScrollHStyle.OtherColor = Color.Transparent;
            dgv.ScrollVStyle = myScrollHStyle;

            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX(12);
        }

        /// <summary>
        /// Parses each value by position. For example, "120;0;1;0;0;16" gives Width 120, Format
        /// "0", SortID 1, DataType 0, DisplayType 0 and Align 16. A value with fewer than six
        /// fields throws IndexOutOfRangeException. Keys are copied from the input dictionary, so
        /// Add never meets a duplicate.
        /// </summary>
        internal static Dictionary<string, ColItemInfo> GetDataGridViewColumnInfo(Dictionary<string, string> dictKeyValues)
        {
            try
            {
                Dictionary<string, ColItemInfo> dict = new Dictionary<string, ColItemInfo>();
                string strValue;
                string[] arrValue;
                ColItemInfo item;
                foreach (KeyValuePair<string, string> keyValue in dictKeyValues)
                {
                    strValue = keyValue.Value;
                    arrValue = strValue.Split(';');
                    item = new ColItemInfo();
                    item.Width = UtilCommon.ConvertType.StrToInt(arrValue[0]);
                    item.Format = arrValue[1];
                    item.SortID = UtilCommon.ConvertType.StrToShort(arrValue[2]);
                    item.DataType = UtilCommon.ConvertType.StrToShort(arrValue[3]);
                    item.DisplayType = UtilCommon.ConvertType.StrToShort(arrValue[4]);
                    item.Align = UtilCommon.ConvertType.StrToInt(arrValue[5]);
                    dict.Add(keyValue.Key, item);
                }
                return dict;
            }
            catch (Exception)
            {
                // Any failure throws away the entries parsed so far and returns null instead of a
                // partial result, so callers must check for null.
                return null;
            }
        }

        /// <summary>
        /// 初始化DataGridView明细,通过文本文件格式来生成DataGridView列,首先要保证数据和样式创建成功
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="dictCoItemInfo"></param>
        /// <returns></returns>
        internal static void InitDataGridViewColumn(DataGridView dgv, Dictionary<string, ColItemInfo> dictCoItemInfo)
        {
            // Turning off auto-generation means binding a data source shows only the columns
            // configured here. The bound table must contain columns whose names match the keys.
            dgv.AutoGenerateColumns = false;
            try
            {
                DataGridViewColumn cItem;
                ColItemInfo itemInfo;
                // Columns are added in the order in which the dictionary enumerates its entries.
                foreach (KeyValuePair<string, ColItemInfo> keyValue in dictCoItemInfo)
                {
                    itemInfo = keyValue.Value;

                    //添加数据
                    if (itemInfo.DataType == (short)EDataType.picture) //Image
                    {
                        cItem = new DataGridViewImageColumn();
                        cItem.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        cItem.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    else if (itemInfo.DataType == (short)EDataType.boolean) //bool
                    {
                        cItem = new DataGridViewCheckBoxColumn();
                        cItem.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        cItem.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    else //string、long、double、int
                    {
                        cItem = new DataGridViewTextBoxColumn();

                        //标题首先居中
                        cItem.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        //根据数据对齐方式对数据位置进行设置
                        switch (itemInfo.Align)
                        {
                            case 16:    //left: 16(0x10)
                                cItem.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                break;
                            case 32:    //center: 32(0x20)
                                cItem.DefaultCellStyle.Alignment =DataGridViewContentAlignment.MiddleCenter;
                                break;
                            case 64:    //right: 64(0x40)
                                cItem.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                break;
                            default:
                                cItem.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                break;
                        }
                        cItem.ReadOnly = true;
                    }

                    // The key has three roles: the column Name, the resource key for the header,
                    // and the DataPropertyName used for binding.
                    cItem.Name = keyValue.Key.ToString();
                    // Header text comes from the sale module's resource manager, not from the
                    // user-info one in ReaderResourceObject.
                    cItem.HeaderText = SaleMemoryData.GetInstance().SaleResourceManager.GetString(keyValue.Key);
                    // The configured width is scaled by the layout scale and the query-font scale,
                    // then truncated. For example, 100 × 1.25 × 1.2 gives 150. The same value is
                    // used for the minimum width, the fill weight (which matters because
                    // SetDgvStyle uses Fill sizing) and the starting width.
                    cItem.MinimumWidth = (int)(itemInfo.Width * ControlLayout.controlScaleX * FormStyleConfig.queryFontScaleX);
                    cItem.FillWeight = (int)(itemInfo.Width * ControlLayout.controlScaleX * FormStyleConfig.queryFontScaleX);
                    cItem.Width = (int)(itemInfo.Width * ControlLayout.controlScaleX * FormStyleConfig.queryFontScaleX);
                    // An unknown format code gives an empty string, which means the default
                    // formatting.
                    cItem.DefaultCellStyle.Format = GetColumnFormat(itemInfo.Format);
                    cItem.SortMode = DataGridViewColumnSortMode.NotSortable;
                    // An unknown DataType gives a null ValueType.
                    cItem.ValueType = GetColumnType(itemInfo.DataType);
                    // DisplayType 0 means visible. Any other value hides the column.
                    // ShowDataGridViewItems uses the same 0/1 convention.
                    if (itemInfo.DisplayType == 0)
                    {
                        cItem.Visible = true;
                    }
                    else
                    {
                        cItem.Visible = false;
                    }
                    cItem.DataPropertyName = keyValue.Key;
                    dgv.Columns.Add(cItem);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Builds a fixed four-column grid: two name/value pairs side by side. Headers come from
        /// ResourceFields.Project and ResourceFields.ProjectVal, which must be assigned before this
        /// call, or the headers will be null.
        /// </summary>
        internal static void InitColumnTitle(DataGridView dgv, int widthL, int widthR)
        {
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToOrderColumns = false;

            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("ProjectL", ResourceFields.Project);
            dict.Add("ProjectValL", ResourceFields.ProjectVal);
            dict.Add("ProjectR", ResourceFields.Project);
            dict.Add("ProjectValR", ResourceFields.ProjectVal);

            DataGridViewTextBoxColumn cItem;
            foreach (KeyValuePair<string, string> keyValue in dict)
            {
                cItem = new DataGridViewTextBoxColumn();
                // Both name columns share widthL and both value columns share widthR.
                if (keyValue.Key.ToString() == "ProjectL" || keyValue.Key.ToString() == "ProjectR")
                {
                    cItem.Width = widthL;
                }
                else if (keyValue.Key.ToString() == "ProjectValL" || keyValue.Key.ToString() == "ProjectValR")
                {
                    cItem.Width = widthR;
                }

                cItem.Name = keyValue.Key.ToString();
                cItem.HeaderText = keyValue.Value.ToString();
                cItem.ValueType = typeof(string);
                cItem.SortMode = DataGridViewColumnSortMode.NotSortable;
                cItem.DataPropertyName = keyValue.Key.ToString();
                cItem.ReadOnly = true;
                dgv.Columns.Add(cItem);
            }
        }

        /// <summary>
        /// Maps a one-character code to a .NET numeric format string. For example, "1" gives "C2"
        /// (currency with two decimals). Any other code returns an empty string.
        /// </summary>
        internal static string GetColumnFormat(string strFormat)
        {
            string format = string.Empty;

            switch (strFormat)
            {
                case "0":
                    ///价格固定小数点位数2位
                    format = "F2";
                    break;
                case "1":
                    ///价格，带货币符号，两位小数
                    format = "C2";
                    break;
                case "2":
                    ///全局设置值保留2位小数
                    format = "N2";
                    break;
                case "3":
                    ///科学计数法，小数点后保留6位有效数字
                    format = "E";
                    break;
                case "4":
                    ///数值数据:小数点后无数据
                    format = "D";
                    break;
                default:
                    break;
            }
            return format;
        }

        /// <summary>
        /// Maps the EDataType code stored in the configuration to the column's ValueType. Codes not
        /// listed give null.
        /// </summary>
        internal static Type GetColumnType(short strType)
        {
            Type type = null;
            switch (strType)
            {
                case (short)EDataType.str: ///字符串
                    type = typeof(string);
                    break;
                case (short)EDataType.lon: ///长整型
                    type = typeof(Int64);
                    break;
                case (short)EDataType.dou: ///浮点
                    type = typeof(double);
                    break;
                case (short)EDataType.num: ///整型
                    type = typeof(Int32);
                    break;
                case (short)EDataType.sho: ///整型
                    type = typeof(Int16);
                    break;
                case (short)EDataType.picture: ///图片
                    type = typeof(Image);
                    break;
                case (short)EDataType.boolean: ///bool
                    type = typeof(bool);
                    break;
                default:
                    break;
            }
            return type;
        }

        /// <summary>
        /// The sender must be a ToolStripMenuItem whose Name equals a column key, in both the
        /// dictionary and the grid. Each click flips the check mark, the column's visibility and
        /// DisplayType together. Any exception is swallowed, so a bad sender or key leaves the grid
        /// unchanged.
        /// </summary>
        internal static void ShowDataGridViewItems(object sender, Dictionary<string, ColItemInfo> dictColItemData, DataGridView dgv)
        {
            try
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                string strName = item.Name;
                ColItemInfo colItemInfo = dictColItemData[strName];
                if (item.Checked)
                {
                    item.Checked = false;
                    dgv.Columns[strName].Visible = false;
                    // DisplayType follows the same convention that InitDataGridViewColumn reads (1
                    // hidden, 0 shown), so a later save keeps the user's choice.
                    colItemInfo.DisplayType = 1;
                }
                else
                {
                    item.Checked = true;
                    dgv.Columns[strName].Visible = true;
                    colItemInfo.DisplayType = 0;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The array is sized from the dictionary and indexed by DisplayIndex. The grid must
        /// therefore hold exactly the configured columns; an extra column throws and the catch
        /// stops writing. For example, columns A (DisplayIndex 1) and B (DisplayIndex 0) give
        /// ["B","A"], so B is written first and reloads first.
        /// </summary>
        internal static void SaveDataGridViewPlot(IniFile iniFile, string strKey, Dictionary<string, ColItemInfo> dictColItemData, DataGridView dgv)
        {
            try
            {
                iniFile.IniDeleteValue(strKey, "");
                string[] strKeys = new string[dictColItemData.Count];
                foreach (DataGridViewColumn c in dgv.Columns)
                {
                    strKeys[c.DisplayIndex] = c.Name;
                }
                string tempName;
                ColItemInfo item;
                string keyValues;
                for (int i = 0; i < strKeys.Length; i++)
                {
                    tempName = strKeys[i];
                    item = dictColItemData[tempName];
                    // Writes the same six-field layout that GetDataGridViewColumnInfo parses.
                    // Width is the unscaled configured value, not the column's current on-screen
                    // width, so a user's resizing is not stored.
                    keyValues = string.Format("{0};{1};{2};{3};{4};{5}", item.Width.ToString(), item.Format, item.SortID.ToString(), item.DataType.ToString(), item.DisplayType.ToString(), item.Align.ToString());
                    iniFile.IniWriteValue(strKey, tempName, keyValues);
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 导出电子表格
        /// </summary>
        /// <param name="dgv">dataGridView控件</param>
        internal static void DataGridViewToExcel(DataGridView dgv)
        {
            ExcelExport.DataGridViewToExcel(dgv);
        }

        /// <summary>
        /// Returns a new table with the same schema that holds only the rows matching the filter,
        /// in sorted order. For example, columnName "Price" with sortFld "DESC" gives the sort
        /// string "Price DESC ". If the first Select throws, the same call is made again, and an
        /// exception from that second call reaches the caller.
        /// </summary>
        internal static DataTable DataTableSort(DataTable dtable, string sql, string columnName, string sortFld)
        {
            DataRow[] dr;
            try
            {
                dr = dtable.Select(sql, columnName + " " + sortFld + " ");
            }
            catch (Exception)
            {
                dr = dtable.Select(sql, columnName + " " + sortFld + " ");
            }
            // Clone copies the columns and constraints without the rows. ImportRow then adds
            // copies of the selected rows, so the source table is not changed.
            DataTable dtblSorted = dtable.Clone();
            dtblSorted.Clear();
            for (int i = 0; i < dr.Length; i++)
                dtblSorted.ImportRow(dr[i]);
            return dtblSorted;
        }

        /// <summary>
        /// Counts the digits after '.' in the float's default string form. For example, 3.25f gives
        /// "3.25" and returns 2, while 5f gives "5" and returns 0. Under a culture whose decimal
        /// separator is not '.', or in exponent form such as "1E-05", there is no '.', so the
        /// result is 0.
        /// </summary>
        internal static int GetPrecision(float value)
        {
            int precision = 0;
            try
            {
                float f = value;
                string[] ts = f.ToString().Split('.');
                if (ts == null || ts.Length == 1)
                {
                    precision = 0;
                }
                else
                {
                    precision = ts[1].Length;
                }
            }
            catch (Exception)
            {
                
            }
            return precision;
        }
    }
}
