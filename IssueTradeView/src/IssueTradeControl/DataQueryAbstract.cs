/*
 * Provides the base UserControl for trade query views. A subclass creates its grid, then calls
 * InitForm, InitColumnInfo and InitContextMenuStrip in that order, because each step relies on
 * state set by the one before. The ini column settings loaded into dicColumnInfo drive the grid
 * columns, the DataTable schema built by CreateDataTable, and the context menu. RefreshData and
 * ButtonRefreshData throttle refreshes by time and dispatch to the virtual DataQuery,
 * MemoryDataQuery and TryDataQuery, which the base leaves empty. Column sorting is done by
 * changing the Sort of the bound DataView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IssueService;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using IssueTradeView.VO;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using UtilCommon;
using UtilFile.INI;

namespace IssueTradeView.IssueTradeControl
{
    /// <summary>
    /// 交易查询界面的基类（与业务界面的 IssueDataQueryAbstract 同一做法）
    /// </summary>
    public class DataQueryAbstract : UserControl
    {
        #region 字段

        internal IssueTrade issueTrade;
        /// <summary>
        /// Starts at MinValue, so the elapsed time on the first RefreshData call is huge and the
        /// interval check always passes.
        /// </summary>
        internal DateTime LastFreshTime = DateTime.MinValue;
        /// <summary>
        /// This timestamp is separate from LastFreshTime, so button refreshes and timed refreshes
        /// throttle independently.
        /// </summary>
        private DateTime LastButtonFreshTime = DateTime.MinValue;
        /// <summary>
        /// 为 true 时下一次刷新走 TryDataQuery
        /// </summary>
        internal bool isTryDataQuery;
        /// <summary>
        /// 为 true 时下一次刷新用内存数据（MemoryDataQuery）
        /// </summary>
        internal bool isRefreshMemoryData;
        //客户端配置文件类
        protected IniFile iniFile;
        /// <summary>
        /// Filled by subclasses; OrderQuery stores its converted result set here.
        /// </summary>
        protected DataSet dataSet;
        /// <summary>
        /// Set only by InitForm. InitColumnInfo, SortData and the menu handlers all dereference it,
        /// so InitForm must run first.
        /// </summary>
        private MyDataGridView currentDgv;
        /// <summary>
        /// Names the ini section that SavePlot_Click writes the column layout back to.
        /// </summary>
        protected string nodeName;
        private IContainer components;

        // 列信息
        protected Dictionary<string, ColItemInfo> dicColumnInfo = new Dictionary<string, ColItemInfo>();

        /// <summary>
        /// SortData compares this against "Asc" with a case-sensitive check. "ASC" does not match,
        /// so the first header click takes the else branch and sorts ascending.
        /// </summary>
        protected string defaultSort = "ASC";

        #endregion 字段

        #region 构造函数

        public DataQueryAbstract()
        {
            InitializeComponent();
            // The font is set on the control itself so that child controls which do not set their
            // own font inherit it.
            Font = FormStyleConfig.QueryFont;
        }

        #endregion 构造函数

        #region 虚函数

        protected virtual void SetColor() { }
        protected virtual void SetControlStyle() { }
        public virtual void InitFilter() { }

        internal virtual void FillData(object o) { }
        protected virtual void AddTotalRows(DataView dataView) { }
        /// <summary>
        /// These are empty defaults. A subclass that overrides none of them gets no effect from
        /// RefreshData or ButtonRefreshData.
        /// </summary>
        internal virtual void DataQuery() { }
        internal virtual void MemoryDataQuery() { }
        internal virtual void TryDataQuery() { }

        #endregion 虚函数

        #region 过程

        /// <summary>
        /// 初始化表格样式和界面颜色、布局
        /// </summary>
        protected void InitForm(MyDataGridView dgv)
        {
            // The subclass must have created its controls before calling this, because the
            // overridden SetColor and SetControlStyle run here and touch them.
            currentDgv = dgv;
            DataGridViewCommon.SetDgvStyle(dgv);
            SetColor();
            SetControlStyle();
        }

        /// <summary>
        /// 初始化列信息
        /// </summary>
        /// <param name="iniName">配置文件名</param>
        /// <param name="iniKey">查询区域名</param>
        protected void InitColumnInfo(string iniName, string iniKey)
        {
            // The ini file name is appended directly to the resolved ISSUEItems folder path. The
            // IniFile is kept so that SavePlot_Click can write to the same file later.
            iniFile = new IniFile(string.Format("{0}{1}", EnvironmentUtil.GetFullPath("ISSUEModule/Config/ISSUEItems/"), iniName));
            Dictionary<string, string> allKeyValue = iniFile.GetAllKeyValue(iniKey);
            // This replaces dicColumnInfo as a whole, so columns from any earlier call are
            // discarded before the grid columns are built.
            dicColumnInfo = DataGridViewCommon.GetDataGridViewColumnInfo(allKeyValue);
            DataGridViewCommon.InitDataGridViewColumn(currentDgv, dicColumnInfo);
        }

        /// <summary>
        /// Call after InitColumnInfo, otherwise the column submenu is empty.
        /// </summary>
        protected void InitContextMenuStrip(ContextMenuStrip cms)
        {
            ToolStripMenuItem itemItems = new ToolStripMenuItem(ResourceFields.ShowItems);
            cms.Items.Add(itemItems);

            foreach (KeyValuePair<string, ColItemInfo> kvp in dicColumnInfo)
            {
                ColItemInfo itemInfo = dicColumnInfo[kvp.Key];

                // Columns whose display type is Default get no menu item, so the user cannot
                // toggle them. Other columns start checked only when their type is Visiable.
                if (itemInfo.DisplayType != FieldDisplayType.Default)
                {
                    // The item's Name is the column key. This lets StripMenuItems_Click find which
                    // column the clicked sender refers to.
                    ToolStripMenuItem item = new ToolStripMenuItem(
                      IssueMemoryData.GetInstance().IssueResourceManager.GetString(kvp.Key),
                      null, null, kvp.Key);
                    itemItems.DropDownItems.Add(item);
                    item.Checked = itemInfo.DisplayType == FieldDisplayType.Visiable;
                    item.Click += new EventHandler(StripMenuItems_Click);
                }
            }

            ToolStripMenuItem itemSavePlot = new ToolStripMenuItem(ResourceFields.SaveTablePlot);
            cms.Items.Add(itemSavePlot);
            itemSavePlot.Click += new EventHandler(SavePlot_Click);

            ToolStripMenuItem itemExport = new ToolStripMenuItem(ResourceFields.DataExport);
            cms.Items.Add(itemExport);
            ToolStripMenuItem itemXls = new ToolStripMenuItem(ResourceFields.ExportToXLS,
              null, null, "XLS");
            itemExport.DropDownItems.Add(itemXls);
            itemXls.Click += new EventHandler(Export_Click);
        }

        /// <summary>
        /// 刷新数据：有内存数据待显示时用内存数据；否则强制（b）或超过间隔时向服务器查询，
        /// isTryDataQuery 为 true 时走 TryDataQuery
        /// </summary>
        internal void RefreshData(double interval, bool b)
        {
            // A pending memory refresh takes priority over everything else and ignores the
            // interval. The flag is cleared first so it is handled once, and LastFreshTime is left
            // unchanged.
            if (isRefreshMemoryData)
            {
                isRefreshMemoryData = false;
                MemoryDataQuery();
            }
            else if (b || (DateTime.Now - LastFreshTime).TotalMilliseconds > interval)
            {
                // The timestamp is updated before the query runs, so the interval restarts even if
                // the query fails. isTryDataQuery is likewise consumed by a single refresh.
                LastFreshTime = DateTime.Now;
                if (isTryDataQuery)
                {
                    isTryDataQuery = false;
                    TryDataQuery();
                }
                else
                {
                    DataQuery();
                }
            }
        }

        /// <summary>
        /// 按钮触发刷新数据
        /// </summary>
        /// <param name="interval"></param>
        internal void ButtonRefreshData(double interval)
        {
            // Clicks closer together than the interval fall back to MemoryDataQuery rather than
            // doing nothing. With interval 1000, two clicks 400 ms apart give one DataQuery
            // followed by one MemoryDataQuery.
            if ((DateTime.Now - LastButtonFreshTime).TotalMilliseconds > interval)
            {
                LastButtonFreshTime = DateTime.Now;
                DataQuery();
            }
            else
            {
                MemoryDataQuery();
            }
        }

        /// <summary>
        /// The direction flips on every call and is shared by all columns.
        /// </summary>
        protected void SortData(int columnIndex)
        {
            // Sorting only works when the grid is bound to a DataView; any other data source is
            // left as it is.
            DataView dataView = currentDgv.DataSource as DataView;

            if (dataView == null)
            {
                return;
            }

            string colName = currentDgv.Columns[columnIndex].Name;

            // One direction flag is shared by every column. Clicking column A and then column B
            // sorts B in the opposite direction to A, not ascending.
            if (defaultSort == "Asc")
            {
                dataView.Sort = string.Format("{0} Desc", colName);
                defaultSort = "Desc";
            }
            else
            {
                dataView.Sort = string.Format("{0} Asc", colName);
                defaultSort = "Asc";
            }

            currentDgv.DataSource = dataView;
        }

        /// <summary>
        /// 创建内存表
        /// </summary>
        protected void CreateDataTable(DataTable dataTable)
        {
            if (dataTable == null)
            {
                return;
            }

            // Adds one column per dicColumnInfo entry, in enumeration order, with its type from
            // GetColumnType. With no column info loaded the table has no columns. Passing a table
            // that already has one of these names throws DuplicateNameException.
            foreach (KeyValuePair<string, ColItemInfo> kvp in dicColumnInfo)
            {
                DataColumn dc = new DataColumn();
                dc.ColumnName = kvp.Key;
                dc.DataType = DataGridViewCommon.GetColumnType(kvp.Value.DataType);
                dataTable.Columns.Add(dc);
            }
        }

        /// <summary>
        /// 输入控件（文本框、下拉框、数字框）是否有焦点，有则快捷键不处理
        /// </summary>
        protected bool IsTxtFocused()
        {
            Control control = this.ActiveControl;
            // Walks down nested container controls to the innermost active control. For example, a
            // text box inside a child user control is found. With no active control the result is
            // false.
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
            {
                control = ((ContainerControl)control).ActiveControl;
            }
            return control != null && control.Focused && (control is TextBoxBase || control is ComboBox || control is UpDownBase);
        }

        /// <summary>
        /// 显示列菜单
        /// </summary>
        protected void StripMenuItems_Click(object sender, EventArgs e)
        {
            DataGridViewCommon.ShowDataGridViewItems(sender, dicColumnInfo, currentDgv);
        }

        /// <summary>
        /// 保存列表方案
        /// </summary>
        protected void SavePlot_Click(object sender, EventArgs e)
        {
            // Uses the iniFile and nodeName set during initialisation, so saving needs
            // InitColumnInfo to have run.
            DataGridViewCommon.SaveDataGridViewPlot(iniFile, nodeName, dicColumnInfo, currentDgv);
        }

        /// <summary>
        /// 导出
        /// </summary>
        protected void Export_Click(object sender, EventArgs e)
        {
            DataGridViewCommon.DataGridViewToExcel(currentDgv);
        }

        #endregion 过程

        /// <summary>
        /// Disposes the designer container, if present, before the base UserControl cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 12F);
            Name = "DataQueryAbstract";
            Size = new Size(606, 300);
            ResumeLayout(false);
        }
    }
}
