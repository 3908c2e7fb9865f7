/*
 * Base user control for a grid query view: subclasses supply the virtual hooks (DataQuery,
 * MemoryDataQuery, FillData, AddTotalRows), while this class loads column settings from an INI
 * file, builds the grid context menu, binds, sorts and throttles refreshes. The members share
 * currentDgv, dicColumnInfo, dataTable and iniFile. A subclass must set currentDgv before calling
 * InitColumnInfo. InitContextMenuStrip and CreateDataTable read dicColumnInfo at call time, so
 * they only see columns loaded before they run. BindingData then shows dataTable through a sorted
 * DataView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using IssueTradeView.Handle;
using IssueService;
using UtilFile.INI;
using IssueTradeView.Library;
using IssueTradeView.VO;
using UtilCommon;

namespace IssueTradeView.IssueOperateControl
{
    public class IssueDataQueryAbstract : UserControl
    {
        #region 字段

        internal IssueTrade issueTrade;
        //客户端配置文件类
        protected IniFile iniFile;
        protected DataTable dataTable;
        /// <summary>
        /// MinValue makes the first RefreshData call always query, because the elapsed time is then
        /// far above any interval.
        /// </summary>
        internal DateTime LastFreshTime = DateTime.MinValue;
        internal DateTime LastButtonFreshTime = DateTime.MinValue;
        protected DataGridView currentDgv;
        protected string nodeName;
        private IContainer components;

        // 列信息
        protected Dictionary<string, ColItemInfo> dicColumnInfo = new Dictionary<string, ColItemInfo>();

        /// <summary>
        /// SortData compares with "Asc" case-sensitively, so this initial "ASC" takes its else
        /// branch and the first header sort is ascending.
        /// </summary>
        protected string defaultSort = "ASC";
        protected string sql = "1=1";

        #endregion 字段

        #region 构造函数

        /// <summary>
        /// Replaced in the constructor by the measured pixel height of sample text in the query
        /// font.
        /// </summary>
        protected int height = 12;
        public IssueDataQueryAbstract()
        {
            InitializeComponent();
            Font = FormStyleConfig.QueryFont;
            height = (int)CreateGraphics().MeasureString("商品代码", FormStyleConfig.QueryFont).Height;
        }

        #endregion 构造函数

        #region 虚函数

        protected virtual void SetColor() { }
        protected virtual void SetControlStyle() { }
        protected virtual void InitFilter() { }

        internal virtual void FillData(object o) { }
        internal virtual void FillData2(object o) { }
        protected virtual void AddTotalRows(DataView dataView, DataGridView dgv) { }
        internal virtual void DataQuery() { }
        internal virtual void MemoryDataQuery() { }

        #endregion 虚函数

        #region 过程

        /// <summary>
        /// Does nothing while dataTable is null; otherwise sorts and filters a copy using the sql
        /// filter and defaultSort.
        /// </summary>
        protected void BindingData(string sortField)
        {
            if (dataTable != null)
            {
                DataTable sortedDataTable = DataGridViewCommon.DataTableSort(dataTable,
                  sql, sortField, defaultSort);

                DataView dataView = new DataView(sortedDataTable);

                // Runs before the view is bound, so any total rows a subclass adds are present
                // when the grid first shows the data.
                AddTotalRows(dataView, currentDgv);

                currentDgv.DataSource = dataView;
            }
        }

        /// <summary>
        /// 初始化列信息
        /// </summary>
        /// <param name="iniName">配置文件名</param>
        /// <param name="iniKey">查询区域名</param>
        protected void InitColumnInfo(string iniName, string iniKey)
        {
            // The file path is the module's ISSUEItems config folder plus iniName; the same
            // IniFile is later written by SavePlot_Click.
            iniFile = new IniFile(string.Format("{0}{1}", EnvironmentUtil.GetFullPath("ISSUEModule/Config/ISSUEItems/"), iniName));
            Dictionary<string, string> allKeyValue = iniFile.GetAllKeyValue(iniKey);
            dicColumnInfo = DataGridViewCommon.GetDataGridViewColumnInfo(allKeyValue);
            // currentDgv must already be assigned here, or the column setup has no grid to apply
            // to.
            DataGridViewCommon.InitDataGridViewColumn(currentDgv, dicColumnInfo);
        }

        protected void InitContextMenuStrip(ContextMenuStrip cms)
        {
            ToolStripMenuItem itemItems = new ToolStripMenuItem(ResourceFields.ShowItems);
            cms.Items.Add(itemItems);

            foreach (KeyValuePair<string, ColItemInfo> kvp in dicColumnInfo)
            {
                ColItemInfo itemInfo = dicColumnInfo[kvp.Key];

                // Columns marked Default get no menu entry and cannot be toggled; the rest appear
                // checked only when Visiable.
                if (itemInfo.DisplayType != FieldDisplayType.Default)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(
                      IssueMemoryData.GetInstance().IssueResourceManager.GetString(kvp.Key),
                      null, null, kvp.Key);
                    itemItems.DropDownItems.Add(item);
                    if (itemInfo.DisplayType == FieldDisplayType.Visiable)
                    {
                        item.Checked = true;
                    }
                    else
                    {
                        item.Checked = false;
                    }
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

        internal void RefreshData(double interval)
        {
            // Example: with interval 3000 and the last query 2 seconds ago, 2000 is not above
            // 3000, so the call does nothing.
            if ((DateTime.Now - LastFreshTime).TotalMilliseconds > interval)
            {
                LastFreshTime = DateTime.Now;
                DataQuery();
            }
        }

        /// <summary>
        /// 按钮触发刷新数据
        /// </summary>
        /// <param name="interval"></param>
        internal void ButtonRefreshData(double interval)
        {
            // Unlike RefreshData, a click that comes too soon is not dropped; it falls back to
            // MemoryDataQuery.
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

        protected void SortData(int columnIndex)
        {
            // Returns early when the grid is not bound to a DataView, such as before BindingData
            // has run.
            DataView dataView = currentDgv.DataSource as DataView;

            if (dataView == null)
            {
                return;
            }

            string colName = currentDgv.Columns[columnIndex].Name;

            // Each call flips the direction. Example: after an ascending sort, defaultSort is
            // "Asc", so the next click sorts Desc.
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
            string colName;
            ColItemInfo itemInfo;

            // The parameter hides the dataTable field, so the caller chooses which table receives
            // the columns.
            if (dataTable == null)
            {
                return;
            }

            foreach (KeyValuePair<string, ColItemInfo> kvp in dicColumnInfo)
            {
                DataColumn dc = new DataColumn();

                colName = kvp.Key;
                itemInfo = dicColumnInfo[colName];
                dc.ColumnName = colName;
                dc.DataType = DataGridViewCommon.GetColumnType(itemInfo.DataType);

                // Adding a name the table already has throws DuplicateNameException, so each table
                // should get this call only once.
                dataTable.Columns.Add(dc);
            }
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
            // iniFile is null until InitColumnInfo has run, so the save depends on that call
            // having happened first.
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
            Name = "IssueDataQueryAbstract";
            Size = new Size(606, 300);
            ResumeLayout(false);
        }
    }
}
