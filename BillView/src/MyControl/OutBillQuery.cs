/*
 * Lists the current user's outbound applications for warehouse bills in a paged grid and lets the
 * user revoke an application or confirm its dispatch fee from the grid's last column. The
 * constructor wires the pager and grid events, Load applies text, colors, fonts and layout, and
 * InitOutBillColumnInfo must run before the first query, because the INI-driven column dictionary
 * defines every DataTable column; a query before it builds rows with no columns. Every server call
 * is asynchronous: the service's callback is marshalled onto billForm's synchronization context,
 * where the result is turned into a DataTable, bound, and then re-queried after revoke or fee
 * actions. The bill-number box and outbound-mode combo are not sent to the server; they only build
 * a row expression applied to the page already returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using SYSCommon;
using SYSCommon.Library;
using BillProtocol.Zenvovel.VO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using BillView.Library;
using BillView.VO;
using BillService.Service;
using BillService.VO;
using BillService;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using UtilCommon;
using UtilFile.INI;
namespace BillView.MyControl
{
    public partial class OutBillQuery : UserControl
    {
        private int horizontalDistanse = 10;
        private bool outBillApplyRefresh = true;//是否刷新出库申请数据
        /// <summary>
        /// Shared by every revoke request; LogoutOutBill recreates it if it is ever null.
        /// </summary>
        private LogoutOutBillService logoutOutBillService = new LogoutOutBillService();//撤销出库申请
        /// <summary>
        /// Overwritten on each click in the operation column with that row's OutBillID, so it
        /// always refers to the last row clicked, not necessarily the request still in flight.
        /// </summary>
        private long curOutBillID=0;//当前操作的出库申请单
        /// <summary>
        /// Shared by every dispatch-fee confirmation; ConfirmDispatchFee recreates it if it is
        /// null.
        /// </summary>
        private ConfirmDispatchFeeService confirmDispatchFeeService = new ConfirmDispatchFeeService();//确认派送费用
        /// <summary>
        /// 显示的列信息
        /// </summary>
        private Dictionary<string, ColItemInfoVO> dictOutBillApplyColumnInfo = new Dictionary<string, ColItemInfoVO>();
        /// <summary>
        /// Kept after InitOutBillApplyQueryColumnInfo so the save-plot menu writes back to the same
        /// INI file the columns were read from.
        /// </summary>
        private IniFile outBillApplyQueryIniFile;
        /// <summary>
        /// Replaced by each filled result; it stays null until the first successful fill and is set
        /// to null when building the table fails.
        /// </summary>
        private System.Data.DataSet applyOutBillDataSet;
        private ApplyOutBillQueryService applyOutBillQueryService = new ApplyOutBillQueryService();
        /// <summary>
        /// Display texts for the outbound-mode combo, added after the leading "请选择" item, so their
        /// combo indexes start at 1.
        /// </summary>
        private List<string> OutBillModeIDs = new List<string>();
        /// <summary>
        /// Maps a combo index, as a string, to the mode text used in the row expression: "1" to 自提
        /// and "2" to 配送, matching the order items are added to the combo.
        /// </summary>
        private Dictionary<string, string> dicWhi = new Dictionary<string, string>();
        /// <summary>
        /// Current sort direction; starts as "DESC", and the first header click flips it to "asc".
        /// Only its lowercase form is compared, so case does not matter.
        /// </summary>
        private string sortDirectOutBillApply = "DESC";
        /// <summary>
        /// Sort field sent to the server until a column header is clicked; after that it holds that
        /// column's SortField from the INI dictionary.
        /// </summary>
        private string sortFieldOutBillApply = "BII";
        /// <summary>
        /// Index of the last clicked header column, passed to SortArrows; -1 until any header has
        /// been clicked.
        /// </summary>
        private int ColumnHeaderIndex = -1;
        /// <summary>
        /// Owning form; supplies the layout rectangles read in SetControl and SetLocation, the
        /// synchronization context used by every async callback, and the icon for the throttle
        /// message.
        /// </summary>
        private BillForm billForm;


        public OutBillQuery(BillForm billForm)
        {
            InitializeComponent();
            this.billForm = billForm;
            // Event wiring has to follow InitializeComponent, because dgvOutBillApply and the
            // context menu strip are created there and would still be null before it.
            LoadOutBillApplyDelegate();
        }

        private void OutBillQuery_Load(object sender, EventArgs e)
        {
            // Replaces the designer's 10 rows per page before any query, so PagNum sent to the
            // server uses Constant.PAGENUM.
            this.dgvOutBillApply.NumPerPage = Constant.PAGENUM;
            SetControlText();
            SetColor();
            SetFont();
            // Runs after SetFont so the control heights that CalculateY receives, including the
            // auto-sized label, already reflect the final fonts.
            SetLocation();
            SetDateGrideViewStyle();
        }

        /// <summary>
        /// Applies a rectangle from billForm.ControlsRectangle["OutBillQuery"] keyed by the
        /// control's Name; when the section or the name is missing, the control keeps its designer
        /// location and size.
        /// </summary>
        private void SetControl(Control control)
        {
            if (billForm.ControlsRectangle.ContainsKey("OutBillQuery") && billForm.ControlsRectangle["OutBillQuery"].ContainsKey(control.Name))
            {
                control.Location = new Point(billForm.ControlsRectangle["OutBillQuery"][control.Name].X, billForm.ControlsRectangle["OutBillQuery"][control.Name].Y);
                control.Size = new Size(billForm.ControlsRectangle["OutBillQuery"][control.Name].Width, billForm.ControlsRectangle["OutBillQuery"][control.Name].Height);
            }
        }
        /// <summary>
        /// First applies configured rectangles, then re-aligns each filter control's Y against
        /// labBillID via CalculateY, keeping each control's X; so the configured Y values of these
        /// controls are overridden.
        /// </summary>
        private void SetLocation()
        {
            SetControl(this.labBillID);
            SetControl(this.txtBillID);
            SetControl(this.labStyle);
            SetControl(this.btnQuery);
            SetControl(this.btnReset);
            SetControl(this.cbOutBillMode);
            SetControl(this.pnlFilter);

            //仓单号码
            this.txtBillID.Location = new Point(this.txtBillID.Location.X, FormStyleConfig.CalculateY(this.labBillID, this.txtBillID.Height));
            //出库方式
            this.labStyle.Location = new Point(this.labStyle.Location.X, FormStyleConfig.CalculateY(this.labBillID, this.labStyle.Height));
            //出库方式列表
            this.cbOutBillMode.Location = new Point(this.cbOutBillMode.Location.X, FormStyleConfig.CalculateY(this.labBillID, this.cbOutBillMode.Height));
            //立即搜索
            this.btnQuery.Location = new Point(this.btnQuery.Location.X, FormStyleConfig.CalculateY(this.labBillID, this.btnQuery.Height));
            //重置
            this.btnReset.Location = new Point(this.btnReset.Location.X, FormStyleConfig.CalculateY(this.labBillID, this.btnReset.Height));
            // Unlike SetControl, this reads the "dgvOutBillApply" entry under "OutBillQuery"
            // without checking it exists, so the layout configuration must contain it; only the X
            // and Y are used here.
            this.dgvOutBillApply.Location = new Point(billForm.ControlsRectangle["OutBillQuery"]["dgvOutBillApply"].X, billForm.ControlsRectangle["OutBillQuery"]["dgvOutBillApply"].Y);
        }

        private void SetFont()
        {
            this.labBillID.Font = BillFont.SixTeenFont;//字体大小
            this.labStyle.Font = BillFont.SixTeenFont;//字体大小
            this.txtBillID.Font = BillFont.SixTeenFont;//字体大小
            this.btnQuery.Font = BillFont.FourTeenFont;
            this.btnReset.Font = BillFont.FourTeenFont;
        }
        /// <summary>
        /// 加载出库申请列表事件委托
        /// </summary>
        private void LoadOutBillApplyDelegate()
        {
            // The pager's LastPage event is handled as "previous page" and EndPage as "last page",
            // as the handlers below show.
            this.dgvOutBillApply.FirstPage_Clicks += new MyDataGridViewPage.FirstPage_Click(OutBillApplyFirstPageClick);
            this.dgvOutBillApply.LastPage_Clicks += new MyDataGridViewPage.LastPage_Click(OutBillApplyLastPageClick);
            this.dgvOutBillApply.NextPage_Clicks += new MyDataGridViewPage.NextPage_Click(OutBillApplyNextPageClick);
            this.dgvOutBillApply.EndPage_Clicks += new MyDataGridViewPage.EndPage_Click(OutBillApplyEndPageClick);
            this.dgvOutBillApply.Go_Clicks += new MyDataGridViewPage.Go_Click(OutBillApplyGoClick);
            // Mouse leave, move and click on the inner grid all treat its last column as the
            // operation column; header clicks drive server-side sorting.
            this.dgvOutBillApply.dgvDefine.CellMouseLeave += new DataGridViewCellEventHandler(dgvOutBillApply_CellMouseLeave);
            this.dgvOutBillApply.dgvDefine.CellMouseMove += new DataGridViewCellMouseEventHandler(dgvOutBillApply_CellMouseMove);
            this.dgvOutBillApply.dgvDefine.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvOutBillApply_CellMouseClick);
            this.dgvOutBillApply.dgvDefine.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dgvOutBillApply_ColumnHeaderMouseClick);
            // The menu is attached to the inner grid, so right-clicking rows shows the
            // column-visibility, save-plot and export entries built later in
            // InitOutBillApplyContextMenuStrip.
            this.dgvOutBillApply.dgvDefine.ContextMenuStrip = this.contextMenuStripOutBillApply;
        }

        #region 颜色设置
        /// <summary>
        /// Pulls every color from SysColors, except the combo, whose colors are delegated to
        /// ControlColorSet.
        /// </summary>
        private void SetColor()
        {
            //出库方式列表
            ControlColorSet.SetColor(cbOutBillMode);
            //仓单号
            this.txtBillID.BackColor = SysColors.TextBoxBackColor;
            this.txtBillID.ForeColor = SysColors.ForeColor;
            this.txtBillID.BorderColor = SysColors.TextBoxBorderColor;
            //搜索按钮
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
        /// <summary>
        /// 控件显示字符
        /// </summary>
        private void SetControlText()
        {
            //仓单号码
            this.labBillID.Text = ReaderResourceObject.GetResourceString("BillID");
            //出库方式
            this.labStyle.Text = ReaderResourceObject.GetResourceString("OutBillMode");
            //立即搜索
            this.btnQuery.Text = ReaderResourceObject.GetResourceString("SearchNow");
        }
        /// <summary>
        /// 设置DataGirdView自定义样式信息
        /// </summary>
        private void SetDateGrideViewStyle()
        {
            DataGridViewHandle.SetDgvStyle(dgvOutBillApply);
        }
        /// <summary>
        /// Must run before the first query: the context menu is built from
        /// dictOutBillApplyColumnInfo, so the column dictionary has to be loaded first. Each call
        /// adds another set of items to the context menu strip.
        /// </summary>
        internal void InitOutBillColumnInfo()
        {
            InitOutBillApplyQueryColumnInfo();
            InitOutBillApplyContextMenuStrip();
        }
        #region 初始化出库申请相关

        /// <summary>
        /// 读取给出的INI文件中的数据初始化COLUMNINFO列对象，和相应的GRIDVIEW列属性
        /// </summary>
        private void InitOutBillApplyQueryColumnInfo()
        {
            // Path is the application base directory plus
            // "BillModule/Config/BillItems/OutBillApply.ini"; the file object is kept for saving
            // the column plot later.
            outBillApplyQueryIniFile = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "BillModule/Config/BillItems/", "OutBillApply.ini"));
            // All keys of the "OutBillApply" section become the column definitions; their order in
            // this dictionary is the order DataTable columns are created in
            // GetOutBillApplyDataSet.
            Dictionary<string, string> keyValues = outBillApplyQueryIniFile.GetAllKeyValue("OutBillApply");
            dictOutBillApplyColumnInfo=DataGridViewHandle.GetDataGridViewColumnInfo(keyValues);
            // Grid columns are created from the same dictionary that later defines the DataTable
            // columns, so column names in the grid and in the bound table match.
            DataGridViewHandle.InitDataGridViewColumn(this.dgvOutBillApply.dgvDefine, dictOutBillApplyColumnInfo);
        }
        /// <summary>
        /// 创建出库申请列内嵌快捷菜单
        /// </summary>
        private void InitOutBillApplyContextMenuStrip()
        {
            // Any failure while building the menu is only logged, which can leave a partially
            // built menu.
            try
            {
                ToolStripMenuItem MoreMenuItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                this.contextMenuStripOutBillApply.Items.Add(MoreMenuItem);
                foreach (KeyValuePair<string,ColItemInfoVO> keyValue in dictOutBillApplyColumnInfo)
                {
                    // Same object as keyValue.Value, looked up again by key.
                    ColItemInfoVO colItemInfo = dictOutBillApplyColumnInfo[keyValue.Key];
                    //ROWID、操作列不一定显示出来，所以其它地方显示需要禁用
                    if (colItemInfo.DisplayType != (short)DataGridViewHandle.ColInfoDisplayType.RowID)
                    {
                        // The column key also serves as the resource key for the menu text.
                        string displayName = ReaderResourceObject.GetResourceString(keyValue.Key);
                        // The item's Name is the column key, the same key used in
                        // dictOutBillApplyColumnInfo, and the sender is passed as is to
                        // ShowDataGridViewItems.
                        ToolStripMenuItem tempMenu = new ToolStripMenuItem(displayName, null, null, keyValue.Key);
                        MoreMenuItem.DropDownItems.Add(tempMenu);
                        // Checked state mirrors the INI setting: only DisplayType Show starts
                        // checked; every other non-RowID type starts unchecked.
                        if (colItemInfo.DisplayType == (short)DataGridViewHandle.ColInfoDisplayType.Show)
                        {
                            tempMenu.Checked = true;
                        }
                        else
                        {
                            tempMenu.Checked = false;
                        }
                        //添加事件
                        tempMenu.Click += new EventHandler(OutBillApplyStripMenuItems_Click);
                    }
                }
                // Save and export entries sit at the top level of the strip, after the "ShowItems"
                // submenu.
                ToolStripMenuItem saveMenuItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                this.contextMenuStripOutBillApply.Items.Add(saveMenuItem);
                saveMenuItem.Click += new EventHandler(SaveOutBillApplyPlot_Click);
                ToolStripMenuItem exportMenuItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                this.contextMenuStripOutBillApply.Items.Add(exportMenuItem);
                // Named "XLS"; it is the only export format offered, and its handler exports the
                // inner grid directly.
                ToolStripMenuItem exportToXLSMenuItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                exportMenuItem.DropDownItems.Add(exportToXLSMenuItem);
                exportToXLSMenuItem.Click += new EventHandler(OutBillApplyExport_Click);
            }
            catch (Exception ex)
            {
                // Logged with the exception message only; the error is not shown to the user.
                BillMemoryData.GetInstance().BillLogger.Error("初始化出库申请仓单快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 菜单项单击事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void OutBillApplyStripMenuItems_Click(object sender, EventArgs e)
        {
            // Passes the clicked menu item as sender together with the column dictionary and the
            // inner grid.
            DataGridViewHandle.ShowDataGridViewItems(sender, dictOutBillApplyColumnInfo, this.dgvOutBillApply.dgvDefine);
        }

        /// <summary>
        /// 保存方案菜单事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void SaveOutBillApplyPlot_Click(object sender, EventArgs e)
        {
            // Writes to the INI file and the "OutBillApply" section read at initialization.
            DataGridViewHandle.SaveDataGridViewPlot(outBillApplyQueryIniFile, "OutBillApply", dictOutBillApplyColumnInfo, this.dgvOutBillApply.dgvDefine);
        }

        /// <summary>
        /// 导出到Excel菜单事件
        /// ExportToExcel
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void OutBillApplyExport_Click(object sender, EventArgs e)
        {
            // Exports the inner grid, so the result depends on what the grid currently shows.
            DataGridViewHandle.DataGridViewToExcel(this.dgvOutBillApply.dgvDefine);
        }

        #endregion

        /// <summary>
        /// 查询当前用户下的出库申请仓单信息
        /// </summary>
        internal void QueryOutBillApply()
        {
            // Pager buttons stay disabled until FillOutBillApply builds a non-null dataset; a null
            // result, a failed build or an exception when starting the call leaves them disabled.
            this.dgvOutBillApply.DisableBtn();
            WaitCallback queryCallback = new WaitCallback(FillOutBillApplyCallback);
            // The condition carries only page, page size and sort; bill ID and outbound mode are
            // never sent, so those filters only act on rows already returned.
            ApplyOutBillCoditionVO applyOutBillCoditionVO = new ApplyOutBillCoditionVO();
            applyOutBillCoditionVO.CurrentPag = this.dgvOutBillApply.PageIndex;
            // Direction is encoded as a number: "DESC" or "desc" gives IsAscDesc 1, anything else,
            // such as "asc", gives 0.
            if ("desc".Equals(sortDirectOutBillApply.ToLowerInvariant()))
            {
                applyOutBillCoditionVO.IsAscDesc = 1;
            }
            else
            {
                applyOutBillCoditionVO.IsAscDesc = 0;
            }
            applyOutBillCoditionVO.PagNum = this.dgvOutBillApply.NumPerPage;
            applyOutBillCoditionVO.SortFiled = sortFieldOutBillApply;
            // Recreated if null so a query can always be started.
            if (applyOutBillQueryService == null)
            {
                applyOutBillQueryService = new ApplyOutBillQueryService();
            }
            try
            {
                // The callback runs FillOutBillApplyCallback when the service completes; only
                // exceptions thrown while starting the call are caught here.
                applyOutBillQueryService.QueryApplyOutBillByAsync(applyOutBillCoditionVO, queryCallback);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询出库申请仓单出错，错误原因为：" + ex.Message);
            }
        }

        /// <summary>
        /// Runs on whatever thread the service completes on, so it only forwards the result instead
        /// of touching controls itself.
        /// </summary>
        private void FillOutBillApplyCallback(object o)
        {
            SendOrPostCallback d = new SendOrPostCallback(FillOutBillApply);
            // Send blocks until FillOutBillApply has finished on the form's context, so the grid
            // is updated on the UI thread before this callback returns.
            billForm.synchronizationContest.Send(d, o);
        }

        private void FillOutBillApply(object o)
        {
            // A null result leaves the grid, total count and combo untouched, with pager buttons
            // still disabled.
            if (o == null)
            {
                return;
            }
            try
            {
                // The result must be a List<ApplyOutBillCollectionVO>; any other type throws, and
                // the exception is caught and logged below.
                List<ApplyOutBillCollectionVO> applyOutBillInfoList = (List<ApplyOutBillCollectionVO>)o;
                applyOutBillDataSet = GetOutBillApplyDataSet(applyOutBillInfoList, dictOutBillApplyColumnInfo);
                if (applyOutBillDataSet != null)
                {
                    this.dgvOutBillApply.EnableBtn();
                    // The bill-number and mode filters are read from the controls at fill time,
                    // not at query time.
                    string sortExpression = GetOutBillApplySql();
                    // The row expression from GetOutBillApplySql is passed together with
                    // CreateTime and Desc.
                    DataTable orderDataTable = DataGridViewHandle.DataTableSortByAscDesc(applyOutBillDataSet.Tables["ApplyOutBillTable"], sortExpression,"CreateTime","Desc");
                    // The total row count comes from the shared BillMemoryData instance, not from
                    // the result list, and drives PageCount for the pager handlers.
                    this.dgvOutBillApply.TotalCount = BillMemoryData.GetInstance().OutBillApplyTotalCount;
                    this.dgvOutBillApply.DataSource = orderDataTable.DefaultView;
                    // Draws the arrow on the column stored by the last header click; with -1 no
                    // header has been clicked yet.
                    DataGridViewHandle.SortArrows(this.dgvOutBillApply, ColumnHeaderIndex, sortDirectOutBillApply);
                }
                // The combo is filled once, after the first result arrives; until then it is empty
                // and dicWhi has no entries.
                if (this.cbOutBillMode.Items.Count == 0)
                {
                    UpdatecbOutBillMode();
                }
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error("填充出库申请仓单datagrideview出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 填充出库方式列表
        /// </summary>
        private void UpdatecbOutBillMode()
        {
            // Both lists are cleared before adding so refilling does not duplicate entries or
            // throw on a repeated dicWhi key.
            OutBillModeIDs.Clear();
            dicWhi.Clear();
            OutBillModeIDs.Add("自提");
            OutBillModeIDs.Add("配送");
            dicWhi.Add("1", "自提");
            dicWhi.Add("2", "配送");

            // Index 0 is the "请选择" placeholder, which GetOutBillApplySql treats as no mode filter.
            this.cbOutBillMode.Items.Clear();
            this.cbOutBillMode.Items.Add("请选择");
            this.cbOutBillMode.Items.AddRange(this.OutBillModeIDs.ToArray());//加载  
            // Selecting index 0 raises SelectedIndexChanged, whose handler has no effect on the
            // query.
            this.cbOutBillMode.SelectedIndex = 0;
        }

        /// <summary>
        /// 出库申请委托首页跳转
        /// </summary>
        /// <param name="sender">点击首页按钮</param>
        /// <param name="e">e</param>
        private void OutBillApplyFirstPageClick(object sender, EventArgs e)
        {
            // Jumps to page 1 and requeries.
            this.dgvOutBillApply.PageIndex = 1;
            QueryOutBillApply();
        }

        /// <summary>
        /// 出库申请委托上一页
        /// </summary>
        /// <param name="sender">点击上一页按钮前</param>
        /// <param name="e">e</param>
        private void OutBillApplyLastPageClick(object sender, EventArgs e)
        {
            // Previous page, clamped to 1: from page 1 the index drops to 0 and is set back to 1,
            // so page 1 is requeried.
            this.dgvOutBillApply.PageIndex--;
            if (this.dgvOutBillApply.PageIndex <= 0)
            {
                this.dgvOutBillApply.PageIndex = 1;
            }
            QueryOutBillApply();
        }

        /// <summary>
        /// 出库申请委托下一页
        /// </summary>
        /// <param name="sender">点击下一页按钮</param>
        /// <param name="e">e</param>
        private void OutBillApplyNextPageClick(object sender, EventArgs e)
        {
            this.dgvOutBillApply.PageIndex++;
            // Past the last page the increment is undone and no query runs; with PageCount 4 on
            // page 4, PageIndex becomes 5, returns to 4 and the reminder is shown.
            if (this.dgvOutBillApply.PageIndex > this.dgvOutBillApply.PageCount)
            {
                this.dgvOutBillApply.PageIndex--;
                MyMessageBox.Show(ReaderResourceObject.GetResourceString("AlreadyMaxPage"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon);
                return;
            }
            QueryOutBillApply();
        }

        /// <summary>
        /// 出库申请委托末页
        /// </summary>
        /// <param name="sender">点击末页按钮</param>
        /// <param name="e">e</param>
        private void OutBillApplyEndPageClick(object sender, EventArgs e)
        {
            // Jumps to PageCount, which comes from the total count set in FillOutBillApply.
            this.dgvOutBillApply.PageIndex = this.dgvOutBillApply.PageCount;
            QueryOutBillApply();
        }

        /// <summary>
        /// 出库申请委托跳转GO
        /// </summary>
        /// <param name="sender">点击GO按钮</param>
        /// <param name="e">e</param>
        private void OutBillApplyGoClick(object sender, EventArgs e)
        {
            //出错直接退出
            if (ConvertType.StrToLong(this.dgvOutBillApply.SearchPage) == -1)
            {
                MyMessageBox.Show("确保输入为数字", ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon);
                return;
            }
            // Kept so an out-of-range entry can be undone: with PageCount 5 and input "8",
            // PageIndex is set to 8, then restored and a reminder shown.
            long curPageIndex = this.dgvOutBillApply.PageIndex;
            this.dgvOutBillApply.PageIndex = ConvertType.StrToLong(this.dgvOutBillApply.SearchPage);
            //超出最大值则恢复原有页码
            if (this.dgvOutBillApply.PageIndex > this.dgvOutBillApply.PageCount)
            {
                this.dgvOutBillApply.PageIndex = curPageIndex;
                MyMessageBox.Show(ReaderResourceObject.GetResourceString("PleaseCurPageLessMaxPage"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon);
                return;
            }
            QueryOutBillApply();
        }

        #region 出库申请数据
        /// <summary>        
        /// 获取出库申请仓单提货数据集
        /// </summary>
        /// <param name="applyOutBillInfoList">出库申请仓单提货集合</param>
        /// <returns></returns>
        private DataSet GetOutBillApplyDataSet(List<ApplyOutBillCollectionVO> applyOutBillInfoList, Dictionary<string, ColItemInfoVO> dictOrderColumnInfo)
        {
            // The local dataset shadows the field of the same name; FillOutBillApply assigns the
            // returned value to the field.
            DataSet applyOutBillDataSet = new DataSet();
            DataTable applyOutBillDataTable = new DataTable("ApplyOutBillTable");
            try
            {
                // Column names and types come only from the INI dictionary, so each field below is
                // written only when the INI defines a column of that name.
                foreach (KeyValuePair<string, ColItemInfoVO> keyValue in dictOrderColumnInfo)
                {
                    Type columnType = DataGridViewHandle.GetColumnType(keyValue.Value.DataType);
                    DataColumn column = new DataColumn(keyValue.Key, columnType);
                    applyOutBillDataTable.Columns.Add(column);
                }
                applyOutBillDataSet.Tables.Add(applyOutBillDataTable);
                // An empty list gives a table with columns and no rows, which is still returned
                // and bound.
                for (int i = 0; i < applyOutBillInfoList.Count; i++)
                {
                    ApplyOutBillCollectionVO applyOutBillInfo = applyOutBillInfoList[i];
                    DataRow dr = applyOutBillDataTable.NewRow();
                    //出库申请单编号
                    if (applyOutBillDataTable.Columns.Contains("OutBillID"))
                    {
                        dr["OutBillID"] = applyOutBillInfo.OutBillID;
                    }
                    //仓单编号
                    if (applyOutBillDataTable.Columns.Contains("BillID"))
                    {
                        dr["BillID"] = applyOutBillInfo.BillID;
                    }
                    //品种
                    if (applyOutBillDataTable.Columns.Contains("BreedName"))
                    {
                        dr["BreedName"] = applyOutBillInfo.BreedName;
                    }
                    //提货单编号
                    if (applyOutBillDataTable.Columns.Contains("SupplyID"))
                    {
                        dr["SupplyID"] = applyOutBillInfo.SupplyID;
                    }
                    //仓库
                    if (applyOutBillDataTable.Columns.Contains("WarehouseName"))
                    {
                        // The WarehouseName column is filled with the WarehouseID value.
                        dr["WarehouseName"] = applyOutBillInfo.WarehouseID;
                    }
                    //提货数量
                    if (applyOutBillDataTable.Columns.Contains("CommodityQty"))
                    {
                        dr["CommodityQty"] = applyOutBillInfo.CommodityQty;
                    }
                    //交易单位
                    if (applyOutBillDataTable.Columns.Contains("Unit"))
                    {
                        dr["Unit"] = applyOutBillInfo.Unit;
                    }
                    //处理时间
                    if (applyOutBillDataTable.Columns.Contains("HandleTime"))
                    {
                        // Empty or null handle time is shown as "--"; the same rule applies to the
                        // dispatch fee below.
                        if (string.IsNullOrEmpty(applyOutBillInfo.HandleTime))
                        {
                            dr["HandleTime"] = "--";
                        }
                        else
                        {
                            dr["HandleTime"] = applyOutBillInfo.HandleTime;
                        }
                    }
                    //派送费用
                    if (applyOutBillDataTable.Columns.Contains("DispatchedFee"))
                    {
                        if (string.IsNullOrEmpty(applyOutBillInfo.DispatchedFee))
                        {
                            dr["DispatchedFee"] = "--";
                        }
                        else
                        {
                            dr["DispatchedFee"] = applyOutBillInfo.DispatchedFee;
                        }
                    }
                    //创建时间
                    if (applyOutBillDataTable.Columns.Contains("CreateTime"))
                    {
                        dr["CreateTime"] = applyOutBillInfo.CreateTime;
                    }
                    //联系电话
                    if (applyOutBillDataTable.Columns.Contains("TelPhone"))
                    {
                        dr["TelPhone"] = applyOutBillInfo.TelPhone;
                    }
                    //邮政编码
                    if (applyOutBillDataTable.Columns.Contains("PostCode"))
                    {
                        dr["PostCode"] = applyOutBillInfo.PostCode;
                    }
                    //提货地址
                    if (applyOutBillDataTable.Columns.Contains("TakeGoodsAddress"))
                    {
                        dr["TakeGoodsAddress"] = applyOutBillInfo.TakeGoodsAddress;
                    }
                    //身份证号
                    if (applyOutBillDataTable.Columns.Contains("UserIDNO"))
                    {
                        dr["UserIDNO"] = applyOutBillInfo.UserIDNO;
                    }
                    //联系人
                    if (applyOutBillDataTable.Columns.Contains("UserName"))
                    {
                        dr["UserName"] = applyOutBillInfo.UserName;
                    }

                    //出库凭证
                    if (applyOutBillDataTable.Columns.Contains("OutBillKey"))
                    {
                        // For OutBillMode "1" the outbound key is replaced by "--"; any other mode
                        // shows OutBillKey.
                        if (applyOutBillInfo.OutBillMode == "1")
                        {
                            dr["OutBillKey"] = "--";
                        }
                        else
                        {
                            dr["OutBillKey"] = applyOutBillInfo.OutBillKey;
                        }

                    }
                    //提货方式
                    if (applyOutBillDataTable.Columns.Contains("OutBillType"))
                    {
                        //仓单类型
                        dr["OutBillType"] = ReaderResourceObject.GetResourceString(string.Format("OutBillType{0}", applyOutBillInfo.BillType));
                    }
                    //提货方式实际数值
                    if (applyOutBillDataTable.Columns.Contains("OutBillTypeValue"))
                    {
                        //仓单类型
                        dr["OutBillTypeValue"] = applyOutBillInfo.BillType;
                    }
                    //出库方式
                    if (applyOutBillDataTable.Columns.Contains("OutBillMode"))
                    {
                        // The display column holds resource text for key "OutBillMode" plus the
                        // raw mode; the mode filter compares against this display text, and
                        // OutBillModeValue keeps the raw value.
                        dr["OutBillMode"] = ReaderResourceObject.GetResourceString(string.Format("OutBillMode{0}", applyOutBillInfo.OutBillMode));
                    }
                    //出库方式实际数值
                    if (applyOutBillDataTable.Columns.Contains("OutBillModeValue"))
                    {
                        dr["OutBillModeValue"] = applyOutBillInfo.OutBillMode;
                    }

                    //出库状态
                    if (applyOutBillDataTable.Columns.Contains("State"))
                    {
                        // For State 1 the resource key is "State1"; StateValue keeps the raw
                        // number, which the click handler reads back.
                        dr["State"] = ReaderResourceObject.GetResourceString(string.Format("State{0}", applyOutBillInfo.State));
                    }
                    //出库状态实际数值
                    if (applyOutBillDataTable.Columns.Contains("StateValue"))
                    {
                        dr["StateValue"] = applyOutBillInfo.State;
                    }
                    //操作
                    if (applyOutBillDataTable.Columns.Contains("Operation"))
                    {
                        // The operation icon depends on state: NotPassCheck uses Operation9,
                        // IsPassCheck uses Operation7, and any other state uses Operation10, each
                        // loaded from the skin folder and resized.
                        if (applyOutBillInfo.State == (Int16)EnumOutBillStatus.NotPassCheck)
                        {
                            dr["Operation"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Operation9.png"));
                        }else if(applyOutBillInfo.State == (Int16)EnumOutBillStatus.IsPassCheck)
                        {
                            dr["Operation"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Operation7.png"));
                        }
                        else
                        {
                            dr["Operation"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Operation10.png"));
                        }
                    }
                    //备注
                    if (applyOutBillDataTable.Columns.Contains("Remarks"))
                    {
                        dr["Remarks"] = applyOutBillInfo.Remarks;
                    }
                    // Any exception while building rows, such as a value that does not fit its
                    // column type or a missing image file, discards the whole table and returns
                    // null.
                    applyOutBillDataTable.Rows.Add(dr);
                }
                return applyOutBillDataSet;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error("获取出库申请dataset出错，错误原因：" + ex.Message);
                return null;
            }
        }
        #endregion
        #region 出库申请相关
        /// <summary>
        /// 出库申请委托页面查询按钮响应
        /// </summary>
        private void BtnQueryOutBillApply()
        {
            // Used by the search and reset buttons; it requeries the current page and does not
            // reset the page index.
            QueryOutBillApply();
        }
        /// <summary>
        /// 获取过滤语句
        /// </summary>
        /// <returns>过滤语句</returns>
        private string GetOutBillApplySql()
        {
            // Starts with an always-true clause so each filter can be appended with " and ".
            string commandText = " 1=1 ";
            // The bill ID is added only when the trimmed text is non-empty and StrToLong does not
            // return -1; input "123" gives " 1=1  and BillID ='123'".
            if (!string.IsNullOrEmpty(txtBillID.Text.Trim()) && ConvertType.StrToLong(txtBillID.Text.Trim())!=-1)
            {
                commandText = commandText + " and BillID ='" + txtBillID.Text.Trim() + "'";
            }
            // The dicWhi check matters before the combo is filled, when SelectedIndex is -1;
            // selecting 配送 (index 2) appends " and OutBillMode ='配送'".
            if(cbOutBillMode.SelectedIndex!=0 && dicWhi.Count > 0)
            {
                commandText = commandText + " and OutBillMode ='" + dicWhi[cbOutBillMode.SelectedIndex.ToString()] + "'";
            }

            return commandText;
        }
        #endregion
        //鼠标离开
        private void dgvOutBillApply_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Only data cells of the last column reset the cursor; RowIndex -1 is the header row.
            // The cursor is set on this user control, not on the grid.
            if (e.ColumnIndex == this.dgvOutBillApply.dgvDefine.Columns.Count-1 && e.RowIndex>=0)
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        //鼠标进入
        private void dgvOutBillApply_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Shows a hand over the operation cells of data rows so they read as buttons.
            if (e.ColumnIndex == this.dgvOutBillApply.dgvDefine.Columns.Count-1 && e.RowIndex>=0)
            {
                this.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Reacts only to data cells of the last column; the OutBillID, BillID and StateValue
        /// columns must exist in the grid, because the row values are read by those names.
        /// </summary>
        private void dgvOutBillApply_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //点击操作处理
            if (e.ColumnIndex == this.dgvOutBillApply.dgvDefine.Columns.Count-1 && e.RowIndex>=0)
            {
                //获取单元格的宽度
                int cellWidth=this.dgvOutBillApply.dgvDefine.Columns[this.dgvOutBillApply.dgvDefine.ColumnCount - 1].Width;
                curOutBillID =  ConvertType.StrToLong(this.dgvOutBillApply.dgvDefine.Rows[e.RowIndex].Cells["OutBillID"].Value.ToString());
                long btnOutBillID = ConvertType.StrToLong(this.dgvOutBillApply.dgvDefine.Rows[e.RowIndex].Cells["BillID"].Value.ToString());
                Int16 btnState = ConvertType.StrToShort(this.dgvOutBillApply.dgvDefine.Rows[e.RowIndex].Cells["StateValue"].Value.ToString());
                // For IsPassCheck the cell is split in half by the click X position: with a cell
                // width of 80, a click at X 30 offers revoke and a click at X 50 offers fee
                // confirmation.
                if (btnState == (Int16)EnumOutBillStatus.IsPassCheck)
                {
                    //撤销
                    if (e.X < cellWidth / 2)
                    {
                        if (MyMessageBox.Show("您确定要撤销" + btnOutBillID + "号仓单的出库申请吗？", ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon) == DialogResult.OK)
                        {
                            LogoutOutBill(curOutBillID);
                        }
                    }
                    else if (e.X >= cellWidth / 2)
                    {
                        // Fee confirmation additionally requires the raw state text to be "1";
                        // otherwise only a warning is shown and no request is sent.
                        if (this.dgvOutBillApply.dgvDefine.Rows[e.RowIndex].Cells["StateValue"].Value.ToString() == "1")
                        {
                            if (MyMessageBox.Show(ReaderResourceObject.GetResourceString("MakeSureConfirmDispatchFee"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon) == DialogResult.OK)
                            {
                                ConfirmDispatchFee(curOutBillID);
                            }
                        }
                        else
                        {
                            MyMessageBox.Show("只有当状态为已设置配送费用时才可以确定配送费", ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Hand, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon);
                        }
                    }
                }
                else if(btnState == (Int16)EnumOutBillStatus.NotPassCheck)
                {
                    // For NotPassCheck the whole cell offers revoke; any other state ignores the
                    // click.
                    if (MyMessageBox.Show("您确定要撤销" + btnOutBillID + "号仓单的出库申请吗？", ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon) == DialogResult.OK)
                    {
                        LogoutOutBill(curOutBillID);
                    }
                }
            }
        }

        //列头排序
        private void dgvOutBillApply_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Stored before the query so SortArrows in FillOutBillApply marks this column.
            this.ColumnHeaderIndex = e.ColumnIndex;
            // Direction flips on every header click regardless of which column is clicked, so
            // switching columns also reverses the direction; the page index is kept.
            sortFieldOutBillApply = GetSortColumnNameOutBillApply(this.dgvOutBillApply.dgvDefine.Columns[e.ColumnIndex].Name);//获取排序字段名
            //相反排序
            sortDirectOutBillApply = (sortDirectOutBillApply.ToLowerInvariant() == "asc" ? "desc" : "asc");//获取排序方向
            QueryOutBillApply();
        }
        /// <summary>
        /// 获取排序字段名
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <returns>返回对应的排序字段名</returns>
        protected string GetSortColumnNameOutBillApply(string columnName)
        {
            // A column name missing from the dictionary is caught, logged, and returns an empty
            // sort field, which is then sent to the server.
            try
            {
                return dictOutBillApplyColumnInfo[columnName].SortField;
            }
            catch (Exception)
            {
                BillMemoryData.GetInstance().BillLogger.Error("获取排序列出错：" + Name);
                return "";
            }
        }
        /// <summary>
        /// 撤销出库申请
        /// </summary>
        private void LogoutOutBill(long billID)
        {
            // Sends the OutBillID to the revoke service; the result arrives in
            // LogoutOutBillCallBack on a service thread.
            WaitCallback logoutOutBillCallback = new WaitCallback(LogoutOutBillCallBack);
            LogoutOutBillConditionVO logoutOutBillConditionVO = new LogoutOutBillConditionVO();
            logoutOutBillConditionVO.OutBillID = billID;
            if (logoutOutBillService == null)
            {
                logoutOutBillService = new LogoutOutBillService();
            }
            try
            {
                logoutOutBillService.LogoutOutBillByAsync(logoutOutBillConditionVO, logoutOutBillCallback);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error("撤销出库申请出错，错误原因为：" + ex.Message);
            }
        }
        /// <summary>
        /// 撤销出库申请回调
        /// </summary>
        /// <param name="o">o</param>
        private void LogoutOutBillCallBack(object o)
        {
            // Marshals the revoke result synchronously to the form's context before any message
            // box is shown.
            SendOrPostCallback d = new SendOrPostCallback(LogoutOutBillResult);
            billForm.synchronizationContest.Send(d, o);
        }
        /// <summary>
        /// 撤销出库申请结果
        /// <param name="o">o</param>
        /// </summary>
        private void LogoutOutBillResult(object o)
        {
            // The cast throws if the result is not a LogoutOutBillResponseVO; a null result falls
            // through to the failure message.
            LogoutOutBillResponseVO responseVO = (LogoutOutBillResponseVO)o;
            // The null check comes first in the && expression, so Result is never read on a null
            // response; any RetCode of 0 or more counts as success and triggers a requery.
            if (responseVO != null && responseVO.Result.RetCode >= 0) //正常返回
            {
                MyMessageBox.Show(ReaderResourceObject.GetResourceString("LogoutOutBillApplySucess"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Information, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon);
                QueryOutBillApply();
            }
            else
            {
                MyMessageBox.Show(ReaderResourceObject.GetResourceString("LogoutOutBillApplyFailure"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Hand, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon);
            }
        }
        /// <summary>
        /// 确认派送费用
        /// </summary>
        private void ConfirmDispatchFee(long outBillID)
        {
            // Same async pattern as LogoutOutBill, with ConfirmDispatchFeeCallBack receiving the
            // result.
            WaitCallback confirmDispatchFeeCallback = new WaitCallback(ConfirmDispatchFeeCallBack);
            ConfirmDispatchFeeConditionVO confirmDispatchFeeConditionVO = new ConfirmDispatchFeeConditionVO();
            confirmDispatchFeeConditionVO.OutBillID = outBillID;
            if (confirmDispatchFeeService == null)
            {
                confirmDispatchFeeService = new ConfirmDispatchFeeService();
            }
            try
            {
                confirmDispatchFeeService.ConfirmDispatchFeeByAsync(confirmDispatchFeeConditionVO, confirmDispatchFeeCallback);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error("确定配送费用出错，错误原因为：" + ex.Message);
            }
        }
        /// <summary>
        /// 确认派送费用回调
        /// </summary>
        /// <param name="o">o</param>
        private void ConfirmDispatchFeeCallBack(object o)
        {
            // Marshals the fee result synchronously onto the form's context.
            SendOrPostCallback d = new SendOrPostCallback(ConfirmDispatchFeeResult);
            billForm.synchronizationContest.Send(d, o);
        }
        /// <summary>
        /// 确认派送费用结果
        /// <param name="o">o</param>
        /// </summary>
        private void ConfirmDispatchFeeResult(object o)
        {
            // A null response shows a generic failure text; a response with a negative RetCode
            // shows the server's RetMessage instead.
            ConfirmDispatchFeeResponseVO responseVO = (ConfirmDispatchFeeResponseVO)o;
            if (responseVO != null)
            {
                // Success requeries the current page so the row's new state and icon are shown.
                if (responseVO.Result.RetCode >= 0) //正常返回
                {
                    MyMessageBox.Show(ReaderResourceObject.GetResourceString("ConfirmDispatchFeeSucess"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Information, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon);
                    QueryOutBillApply();
                }
                else
                {
                    MyMessageBox.Show(responseVO.Result.RetMessage, ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Information, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon);
                }
                
            }
            else
            {
                MyMessageBox.Show(ReaderResourceObject.GetResourceString("ConfirmDispatchFeeFailure"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Hand, BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon") as Icon);
            }
        }
        #region 常用功能：搜索 、重置 、回车

        //刷新时间间隔 （按钮和回车按键按下）
        DateTime buttonOutBillApplyLastTime = DateTime.MinValue;

        /// <summary>
        /// 立即搜索按钮响应
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Throttles searches to one per Config.ButtonRefreshTime milliseconds; with 3000,
            // clicks 1 second apart show the message. The time is updated only on an accepted
            // click, so rejected clicks do not extend the wait.
            if ((DateTime.Now - buttonOutBillApplyLastTime).TotalMilliseconds > Config.ButtonRefreshTime)
            {
                BtnQueryOutBillApply();
                buttonOutBillApplyLastTime = DateTime.Now;
            }
            else
            {
                MyMessageBox.Show("刷新过于频繁,请稍候重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information,this.billForm.Icon);
            }
        }

        /// <summary>
        /// 重置当前活动用户控件
        /// </summary>
        /// <param name="sender">重置控件响应</param>
        /// <param name="e">参数</param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Does nothing when both filters are already empty; otherwise it clears them and
            // requeries without the throttle used by the search button. The bill text is checked
            // untrimmed here.
            if (!string.IsNullOrEmpty(txtBillID.Text) || cbOutBillMode.SelectedIndex != 0)
            {
                txtBillID.Text = String.Empty;
                cbOutBillMode.SelectedIndex=0;
                BtnQueryOutBillApply();
            }
        }
        /// <summary>
        /// 判断文本框中输入的是否是数字，只允许输入数字
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void txtBillID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits and backspace through; any other typed character is marked handled
            // and dropped.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }
        #endregion
        /// <summary>
        /// 出库方式列表选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbOutBillMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the index without acting on it, so a new selection triggers no query; it only
            // takes effect when the next result is filled.
            int index = this.cbOutBillMode.SelectedIndex;
        }
    }
}
