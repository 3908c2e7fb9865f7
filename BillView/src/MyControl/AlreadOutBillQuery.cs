/*
 * Shows the current user's out bills for one delivery type as a paged grid, with a bill-number
 * filter and a column menu. The constructor wires the paging events.
 * InitAlreadOutBillQueryColumnInfo reads the column list from an INI file, and it must run before
 * InitAlreadOutBillContextMenuStrip and before any query, because both the menu and the result
 * table are built from that dictionary. QueryAlreadOutBill sends the page, sort and delivery type
 * to OutBillQueryService asynchronously. The result is handed to the UI thread through the form's
 * synchronization context, turned into a DataTable, filtered by bill number, sorted by handle time
 * and bound to the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillService;
using BillService.Service;
using BillService.VO;
using BillView.Library;
using BillView.VO;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using SYSCommon.Library;
using UtilCommon;
using UtilFile.INI;

namespace BillView.MyControl
{
    /// <summary>
    /// 自提已提货: the current user's self-pickup bills that are already out, one page at a time,
    /// through OutBillQueryService (AlreadOutDBillQuery shows the delivered ones). Built like
    /// OutBillQuery; InitAlreadOutBillQueryColumnInfo must run before the first query.
    /// </summary>
    public partial class AlreadOutBillQuery : UserControl
    {
        /// <summary>
        /// 出库方式：自提
        /// </summary>
        private const short SelfPickup = 1;

        /// <summary>
        /// Supplies the layout rectangles, the synchronization context used to get back to the UI
        /// thread, and the icon for the throttle message.
        /// </summary>
        private BillForm billForm;
        /// <summary>
        /// 列配置文件名、节名，出库方式
        /// </summary>
        private string iniFileName;
        /// <summary>
        /// iniKey is the section that columns are read from and saved to; deliveryType is sent with
        /// every query.
        /// </summary>
        private string iniKey;
        private short deliveryType;
        /// <summary>
        /// 显示的列信息
        /// </summary>
        private Dictionary<string, ColItemInfoVO> dictAlreadOutBillColumnInfo = new Dictionary<string, ColItemInfoVO>();
        /// <summary>
        /// Null until InitAlreadOutBillQueryColumnInfo runs; kept so that
        /// SaveAlreadOutBillPlot_Click writes back to the same file it was read from.
        /// </summary>
        private IniFile alreadOutBillIniFile;
        private OutBillQueryService outBillQueryService = new OutBillQueryService();
        /// <summary>
        /// Sort settings are sent with every query and never change here, so the server always
        /// orders by "BII", and "DESC" becomes IsAscDesc 1.
        /// </summary>
        private string sortDirectAlreadOutBill = "DESC";
        private string sortFieldAlreadOutBill = "BII";

        /// <summary>
        /// Fixes the self-pickup file, the section and delivery type 1; the protected constructor
        /// lets a subclass pass its own values.
        /// </summary>
        public AlreadOutBillQuery(BillForm billForm)
            : this(billForm, Constant.ALREADOUTBILLNAME, Constant.ALREADOUTBILLKEY, SelfPickup)
        {
        }

        /// <summary>
        /// 按列配置文件和出库方式建立查询页
        /// </summary>
        protected AlreadOutBillQuery(BillForm billForm, string iniFileName, string iniKey, short deliveryType)
        {
            // Must come first, since LoadAlreadOutBillDelegate subscribes to events of
            // dgvAlreadOutBill, which is created here.
            InitializeComponent();
            this.billForm = billForm;
            this.iniFileName = iniFileName;
            this.iniKey = iniKey;
            this.deliveryType = deliveryType;
            LoadAlreadOutBillDelegate();
        }

        private void AlreadOutBillQuery_Load(object sender, EventArgs e)
        {
            // Replaces the designer's page size of 10, and every later query reads NumPerPage.
            this.dgvAlreadOutBill.NumPerPage = Constant.PAGENUM;
            SetControlText();
            SetColor();
            SetFont();
            // Placement runs last so that the vertical centring in SetLocation reads the sizes
            // left by the font and rectangle steps.
            SetLocation();
            DataGridViewHandle.SetDgvStyle(dgvAlreadOutBill);
        }

        private void SetControl(Control control)
        {
            // The already-out pages share the out-bill page's layout entries.
            if (billForm.ControlsRectangle.ContainsKey("OutBillQuery") && billForm.ControlsRectangle["OutBillQuery"].ContainsKey(control.Name))
            {
                // Rectangles are applied unscaled, unlike
                // FormStyleConfig.SetControlLocationAndSize; a control with no entry under
                // "OutBillQuery" keeps its designer bounds.
                Rectangle rect = billForm.ControlsRectangle["OutBillQuery"][control.Name];
                control.Location = new Point(rect.X, rect.Y);
                control.Size = new Size(rect.Width, rect.Height);
            }
        }

        private void SetLocation()
        {
            SetControl(this.labBillID);
            SetControl(this.txtBillID);
            SetControl(this.btnQuery);
            SetControl(this.btnReset);
            SetControl(this.pnlFilter);
            // Centres the box and buttons vertically on the label using integer division. For
            // example, a label at Y 24 with height 12 and a box of height 21 gives 24 - (21 - 12)
            // / 2 = 20; a button of height 23 gives 24 - 5 = 19.
            this.txtBillID.Location = new Point(this.txtBillID.Location.X, FormStyleConfig.CalculateY(this.labBillID, this.txtBillID.Height));
            this.btnQuery.Location = new Point(this.btnQuery.Location.X, FormStyleConfig.CalculateY(this.labBillID, this.btnQuery.Height));
            this.btnReset.Location = new Point(this.btnReset.Location.X, FormStyleConfig.CalculateY(this.labBillID, this.btnReset.Height));
        }

        private void SetFont()
        {
            this.labBillID.Font = BillFont.SixTeenFont;
            this.txtBillID.Font = BillFont.SixTeenFont;
            this.btnQuery.Font = BillFont.FourTeenFont;
            this.btnReset.Font = BillFont.FourTeenFont;
        }

        #region 颜色设置
        private void SetColor()
        {
            this.txtBillID.BackColor = SysColors.TextBoxBackColor;
            this.txtBillID.ForeColor = SysColors.ForeColor;
            this.txtBillID.BorderColor = SysColors.TextBoxBorderColor;
            this.btnQuery.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            this.btnQuery.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
            this.btnQuery.BackColor = SysColors.SelectButtonBackColor;
            this.btnQuery.ForeColor = SysColors.ButtonForeColor;
            this.btnReset.ForeColor = SysColors.ButtonForeColor;
            this.btnReset.BackColor = SysColors.RefreshButtonBackColor;
            this.btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            this.btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
            this.BackColor = SysColors.BackColor;
            this.ForeColor = SysColors.ForeColor;
        }
        #endregion

        private void SetControlText()
        {
            // Only the label and the search button take resource text; the reset button keeps its
            // designer text. A key the resource manager lacks gives null text, and a failed lookup
            // gives an empty string.
            this.labBillID.Text = ReaderResourceObject.GetResourceString("BillID");
            this.btnQuery.Text = ReaderResourceObject.GetResourceString("SearchNow");
        }

        /// <summary>
        /// 加载翻页和表格事件委托
        /// </summary>
        private void LoadAlreadOutBillDelegate()
        {
            // The "LastPage" event steps back one page, while "EndPage" jumps to the final page,
            // as the handlers below show.
            this.dgvAlreadOutBill.FirstPage_Clicks += new MyDataGridViewPage.FirstPage_Click(AlreadOutBillFirstPageClick);
            this.dgvAlreadOutBill.LastPage_Clicks += new MyDataGridViewPage.LastPage_Click(AlreadOutBillLastPageClick);
            this.dgvAlreadOutBill.NextPage_Clicks += new MyDataGridViewPage.NextPage_Click(AlreadOutBillNextPageClick);
            this.dgvAlreadOutBill.EndPage_Clicks += new MyDataGridViewPage.EndPage_Click(AlreadOutBillEndPageClick);
            this.dgvAlreadOutBill.Go_Clicks += new MyDataGridViewPage.Go_Click(AlreadOutBillGoClick);
            // The menu is attached to the inner grid while still empty;
            // InitAlreadOutBillContextMenuStrip fills it later.
            this.dgvAlreadOutBill.dgvDefine.ContextMenuStrip = this.contextMenuStripAlreadOutBill;
        }

        #region 初始化已出库列表

        /// <summary>
        /// 读取列配置INI文件，初始化列信息和表格列
        /// </summary>
        internal void InitAlreadOutBillQueryColumnInfo()
        {
            // The three parts are joined with no separator added, so Constant.BillINIPATH must
            // carry any separators it needs.
            alreadOutBillIniFile = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, Constant.BillINIPATH, iniFileName));
            // Replaces the previous dictionary; its keys are the column names used for the table
            // columns, the menu item names and the resource lookups.
            dictAlreadOutBillColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(alreadOutBillIniFile.GetAllKeyValue(iniKey));
            DataGridViewHandle.InitDataGridViewColumn(this.dgvAlreadOutBill.dgvDefine, dictAlreadOutBillColumnInfo);
        }

        /// <summary>
        /// 创建列表快捷菜单：显示列、保存方案、导出
        /// </summary>
        internal void InitAlreadOutBillContextMenuStrip()
        {
            try
            {
                // Built from the current dictionary, and items are only ever added, so a second
                // call appends a second set of menu entries.
                ToolStripMenuItem moreMenuItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                this.contextMenuStripAlreadOutBill.Items.Add(moreMenuItem);
                foreach (KeyValuePair<string, ColItemInfoVO> keyValue in dictAlreadOutBillColumnInfo)
                {
                    // The RowID column cannot be toggled. Every other column gets an item named by
                    // its key, checked when its display type is Show.
                    if (keyValue.Value.DisplayType != (short)DataGridViewHandle.ColInfoDisplayType.RowID)
                    {
                        ToolStripMenuItem tempMenu = new ToolStripMenuItem(ReaderResourceObject.GetResourceString(keyValue.Key), null, null, keyValue.Key);
                        moreMenuItem.DropDownItems.Add(tempMenu);
                        tempMenu.Checked = keyValue.Value.DisplayType == (short)DataGridViewHandle.ColInfoDisplayType.Show;
                        tempMenu.Click += new EventHandler(AlreadOutBillStripMenuItems_Click);
                    }
                }
                // Saving writes the current visibility back to the same INI section through
                // SaveAlreadOutBillPlot_Click.
                ToolStripMenuItem saveMenuItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                this.contextMenuStripAlreadOutBill.Items.Add(saveMenuItem);
                saveMenuItem.Click += new EventHandler(SaveAlreadOutBillPlot_Click);
                ToolStripMenuItem exportMenuItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                this.contextMenuStripAlreadOutBill.Items.Add(exportMenuItem);
                // Named "XLS"; it is the only export format offered.
                ToolStripMenuItem exportToXLSMenuItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                exportMenuItem.DropDownItems.Add(exportToXLSMenuItem);
                exportToXLSMenuItem.Click += new EventHandler(AlreadOutBillExport_Click);
            }
            catch (Exception ex)
            {
                // An exception is logged and stops the build, so the menu may keep only the items
                // added before the failure.
                BillMemoryData.GetInstance().BillLogger.Error("初始化已出库仓单快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        private void AlreadOutBillStripMenuItems_Click(object sender, EventArgs e)
        {
            // The sender's item name is the column key, which ShowDataGridViewItems uses against
            // the dictionary and the grid.
            DataGridViewHandle.ShowDataGridViewItems(sender, dictAlreadOutBillColumnInfo, this.dgvAlreadOutBill.dgvDefine);
        }

        private void SaveAlreadOutBillPlot_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.SaveDataGridViewPlot(alreadOutBillIniFile, iniKey, dictAlreadOutBillColumnInfo, this.dgvAlreadOutBill.dgvDefine);
        }

        private void AlreadOutBillExport_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(this.dgvAlreadOutBill.dgvDefine);
        }
        #endregion

        #region 查询已出库仓单
        /// <summary>
        /// 查询当前用户已出库的仓单（当前页）
        /// </summary>
        internal void QueryAlreadOutBill()
        {
            // Paging buttons are re-enabled only in FillAlreadOutBill, once a non-null result
            // arrives.
            this.dgvAlreadOutBill.DisableBtn();
            OutBillQueryConditionVO outBillQueryConditionVO = new OutBillQueryConditionVO();
            outBillQueryConditionVO.CurrentPag = this.dgvAlreadOutBill.PageIndex;
            // Case-insensitive, so "DESC" or "desc" sends 1; anything else sends 0.
            outBillQueryConditionVO.IsAscDesc = (short)("desc".Equals(sortDirectAlreadOutBill.ToLowerInvariant()) ? 1 : 0);
            outBillQueryConditionVO.PagNum = this.dgvAlreadOutBill.NumPerPage;
            outBillQueryConditionVO.SortFiled = sortFieldAlreadOutBill;
            outBillQueryConditionVO.DeliveryType = deliveryType;
            try
            {
                // The result comes back through FillAlreadOutBillCallback; only an exception
                // raised while starting the call is caught here.
                outBillQueryService.QueryOutBillByAsync(outBillQueryConditionVO, new WaitCallback(FillAlreadOutBillCallback));
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询已出库仓单出错，错误原因为：" + ex.Message);
            }
        }

        private void FillAlreadOutBillCallback(object o)
        {
            // Send runs FillAlreadOutBill on the form's context and waits for it to finish, so the
            // grid is touched only from that context.
            billForm.synchronizationContest.Send(new SendOrPostCallback(FillAlreadOutBill), o);
        }

        private void FillAlreadOutBill(object o)
        {
            // A null result leaves the grid, its data and its disabled buttons as they were.
            if (o == null)
            {
                return;
            }
            try
            {
                // A result that is not a List of OutBillCollectionVO throws on the cast and is
                // logged, and the buttons stay disabled.
                DataTable alreadOutBillTable = GetAlreadOutBillTable((List<OutBillCollectionVO>)o);
                this.dgvAlreadOutBill.EnableBtn();
                // The bill number filter applies to the rows of the current page.
                DataTable orderDataTable = DataGridViewHandle.DataTableSort(alreadOutBillTable, GetAlreadOutBillSql(), "HandleTime", "Desc");
                // The total comes from BillMemoryData, not from the returned list, and the grid
                // uses it to work out the page count.
                this.dgvAlreadOutBill.TotalCount = BillMemoryData.GetInstance().OutBillTotalCount;
                this.dgvAlreadOutBill.DataSource = orderDataTable.DefaultView;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error("填充已出库仓单datagrideview出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 已出库仓单数据表，列按列配置
        /// </summary>
        private DataTable GetAlreadOutBillTable(List<OutBillCollectionVO> outBillInfoList)
        {
            // Columns follow dictionary order, and each column type comes from
            // DataGridViewHandle.GetColumnType for the configured data type.
            DataTable table = new DataTable("AlreadOutBillTable");
            foreach (KeyValuePair<string, ColItemInfoVO> keyValue in dictAlreadOutBillColumnInfo)
            {
                table.Columns.Add(new DataColumn(keyValue.Key, DataGridViewHandle.GetColumnType(keyValue.Value.DataType)));
            }
            foreach (OutBillCollectionVO outBillInfo in outBillInfoList)
            {
                DataRow dr = table.NewRow();
                // Fields whose column is not configured are skipped; a configured column with no
                // setter here stays DBNull.
                SetCell(dr, "OutBillID", outBillInfo.OutBillID);
                SetCell(dr, "BillID", outBillInfo.BillID);
                SetCell(dr, "BreedName", outBillInfo.BreedName);
                SetCell(dr, "WarehouseName", outBillInfo.WarehouseID);
                SetCell(dr, "CommodityQty", outBillInfo.CommodityQty);
                SetCell(dr, "Unit", outBillInfo.Unit);
                SetCell(dr, "OutBillKey", outBillInfo.OutBillKey);
                SetCell(dr, "TakeGoodsAddress", outBillInfo.TakeGoodsAddress);
                SetCell(dr, "UserName", outBillInfo.UserName);
                SetCell(dr, "TelPhone", outBillInfo.TelPhone);
                SetCell(dr, "HandleTime", outBillInfo.HandleTime);
                SetCell(dr, "Remarks", outBillInfo.Remarks);
                table.Rows.Add(dr);
            }
            return table;
        }

        /// <summary>
        /// Fills a cell only where the column file lists the column.
        /// </summary>
        private static void SetCell(DataRow dr, string column, object value)
        {
            // The check avoids the exception the DataRow indexer throws for an unknown column
            // name.
            if (dr.Table.Columns.Contains(column))
            {
                dr[column] = value;
            }
        }

        /// <summary>
        /// 获取过滤语句
        /// </summary>
        private string GetAlreadOutBillSql()
        {
            // The "1=1" base lets the bill clause be added with "and"; an empty box leaves the
            // filter matching every row.
            string commandText = " 1=1 ";
            // The clause is added only when the trimmed text parses as a number (StrToLong not
            // -1). For example, "123" gives " 1=1  and BillID ='123'".
            if (!string.IsNullOrEmpty(txtBillID.Text.Trim()) && ConvertType.StrToLong(txtBillID.Text.Trim()) != -1)
            {
                commandText = commandText + " and BillID ='" + txtBillID.Text.Trim() + "'";
            }
            return commandText;
        }
        #endregion

        #region 翻页
        private void AlreadOutBillFirstPageClick(object sender, EventArgs e)
        {
            this.dgvAlreadOutBill.PageIndex = 1;
            QueryAlreadOutBill();
        }

        private void AlreadOutBillLastPageClick(object sender, EventArgs e)
        {
            // Moves back one page and clamps at page 1, so a click on the first page simply
            // queries it again.
            this.dgvAlreadOutBill.PageIndex--;
            if (this.dgvAlreadOutBill.PageIndex <= 0)
            {
                this.dgvAlreadOutBill.PageIndex = 1;
            }
            QueryAlreadOutBill();
        }

        private void AlreadOutBillNextPageClick(object sender, EventArgs e)
        {
            // A step past PageCount is undone, a message is shown, and no query is sent.
            this.dgvAlreadOutBill.PageIndex++;
            if (this.dgvAlreadOutBill.PageIndex > this.dgvAlreadOutBill.PageCount)
            {
                this.dgvAlreadOutBill.PageIndex--;
                MyMessageBox.Show(ReaderResourceObject.GetResourceString("AlreadyMaxPage"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon);
                return;
            }
            QueryAlreadOutBill();
        }

        private void AlreadOutBillEndPageClick(object sender, EventArgs e)
        {
            this.dgvAlreadOutBill.PageIndex = this.dgvAlreadOutBill.PageCount;
            QueryAlreadOutBill();
        }

        private void AlreadOutBillGoClick(object sender, EventArgs e)
        {
            // StrToLong returning -1 is treated as non-numeric input, and the page index is left
            // unchanged.
            if (ConvertType.StrToLong(this.dgvAlreadOutBill.SearchPage) == -1)
            {
                MyMessageBox.Show("确保输入为数字", ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon);
                return;
            }
            // Saved so the page index can be restored when the requested page is beyond PageCount.
            long curPageIndex = this.dgvAlreadOutBill.PageIndex;
            this.dgvAlreadOutBill.PageIndex = ConvertType.StrToLong(this.dgvAlreadOutBill.SearchPage);
            if (this.dgvAlreadOutBill.PageIndex > this.dgvAlreadOutBill.PageCount)
            {
                this.dgvAlreadOutBill.PageIndex = curPageIndex;
                MyMessageBox.Show(ReaderResourceObject.GetResourceString("PleaseCurPageLessMaxPage"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon);
                return;
            }
            QueryAlreadOutBill();
        }
        #endregion

        #region 常用功能：搜索 、重置 、回车

        //刷新时间间隔 （按钮和回车按键按下）
        DateTime buttonAlreadOutBillLastTime = DateTime.MinValue;

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Clicks closer together than Config.ButtonRefreshTime milliseconds are refused. The
            // timestamp moves only on an accepted click, so refused clicks do not extend the wait.
            if ((DateTime.Now - buttonAlreadOutBillLastTime).TotalMilliseconds > Config.ButtonRefreshTime)
            {
                QueryAlreadOutBill();
                buttonAlreadOutBillLastTime = DateTime.Now;
            }
            else
            {
                MyMessageBox.Show("刷新过于频繁,请稍候重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, this.billForm.Icon);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Queries only when the box had text; reset is not throttled, and clicking it with an
            // empty box does nothing.
            if (!string.IsNullOrEmpty(txtBillID.Text))
            {
                txtBillID.Text = String.Empty;
                QueryAlreadOutBill();
            }
        }

        /// <summary>
        /// 只允许输入数字
        /// </summary>
        private void txtBillID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keeps only digits and backspace; any other typed character is marked handled and
            // dropped.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
        #endregion
    }
}
