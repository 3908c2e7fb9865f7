/*
 * Builds and maintains the F6 holdings summary grid dgvHold on MainForm, with its context menu,
 * and also builds a per-commodity customer order table. InitHoldColumnInfo reads the column layout
 * from the Hold section of QuoteHold.ini, and the resulting dictHoldColumnInfo drives both the
 * menu and the DataTable columns in GetHoldDataSet. QueryHold or QueryMuchHold starts an
 * asynchronous query whose callback is marshalled through synchronizationContest to FillHold.
 * FillHold binds the rows and then, outside two system states, runs UpdateHoldInfo to sum floating
 * profit and loss from the shared holding-detail table and fill reference close prices. A
 * double-click or the context menu opens a CloseOrder dialog for the chosen row and refreshes
 * funds and tabs after a confirmed close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using UtilFile.INI;
using UtilCommon;

using QuoteService;
using QuoteService.Enum;
using QuoteService.Handle;
using QuoteService.Service;

using QuoteTradeView;
using QuoteTradeView.VO;
using QuoteTradeView.Library;
using QuoteTradeView.DialogForm;

using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

using SYSCommon;
using SYSCommon.Enum;
using SYSCommon.Library;

using OwnDrawControl.Zenvovel.Control.MyDataGridView;



namespace QuoteTradeView
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns a DataSet with one table, CustomerOrderTable, whose columns follow
        /// dictCustomerOrderColumnInfoF2. Rows are driven by the commodity collection, not by
        /// customerOrderList. A commodity gets a row only if some order in the list carries its
        /// CommodityID, so orders for unknown commodities never appear and row order follows the
        /// commodity dictionary. Any exception is logged and yields null instead of a partial set.
        /// </summary>
        private DataSet GetCustomerOrderDataSet(List<CustomerOrderCollectionVO> customerOrderList)
        {
            DataSet resultSet = new DataSet();

            DataTable dtCustomerOrder = new DataTable("CustomerOrderTable");

            try
            {
                //列表模式
                //根据自定义模式更改列
                foreach (KeyValuePair<string, ColItemInfoVO> kvp in dictCustomerOrderColumnInfoF2)
                {
                    // Each configured entry becomes one column named by its key, and GetColumnType
                    // maps the configured DataType to the column's .NET type.
                    Type dataType = DataGridViewHandle.GetColumnType(kvp.Value.DataType);
                    DataColumn columnSrc = new DataColumn(kvp.Key, dataType);
                    dtCustomerOrder.Columns.Add(columnSrc);
                }

                resultSet.Tables.Add(dtCustomerOrder);


                //整理数据
                Dictionary<string, CommodityCollectionVO> curCommodityDic = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                // The table is already attached to resultSet, so with no commodity collection the
                // caller gets the column-only table with no rows, not null.
                if (curCommodityDic == null)
                {
                    return resultSet;
                }
                foreach (KeyValuePair<string, CommodityCollectionVO> kvp in curCommodityDic)
                {
                    DataRow dataRow = dtCustomerOrder.NewRow();
                    //品种代码
                    bool isExists = false;
                    CustomerOrderCollectionVO customerOrderVO = null;
                    if (dtCustomerOrder.Columns.Contains("CommodityID"))
                    {
                        // This is a linear search, so cost grows with commodities times orders.
                        // The first order with a matching CommodityID wins, and later duplicates
                        // for the same commodity are ignored.
                        for (int i = 0; i < customerOrderList.Count; i++)
                        {
                            if (kvp.Key == customerOrderList[i].CommodityID)
                            {
                                customerOrderVO = customerOrderList[i];
                                isExists = true;
                                break;
                            }
                        }

                        //品种维护页没有该品种
                        if (!isExists)
                        {
                            continue;
                        }

                        dataRow["CommodityID"] = customerOrderVO.CommodityID;
                    }

                    //品种名称
                    if (dtCustomerOrder.Columns.Contains("CommodityName"))
                    {
                        if (curCommodityDic != null && curCommodityDic.ContainsKey(customerOrderVO.CommodityID))
                        {
                            // The name comes from the commodity collection; an ID that is not a
                            // key there falls back to "--".
                            dataRow["CommodityName"] = curCommodityDic[customerOrderVO.CommodityID].CommodityName;
                        }
                        else
                        {
                            //发新虚拟持仓的时候这里会有问题
                            dataRow["CommodityName"] = "--";
                        }
                    }

                    //---------------买持仓,持货金额--持仓金额--货物价值
                    //持仓均价
                    if (dtCustomerOrder.Columns.Contains("BuyAvgPricepHoldPrice"))
                    {
                        // Each block from here on copies one VO field only when the configured
                        // layout has a column of that exact name. Layout columns without a
                        // matching block stay DBNull.
                        dataRow["BuyAvgPricepHoldPrice"] = customerOrderVO.BuyAvgPricepHoldPrice;
                    }

                    //持货金额
                    if (dtCustomerOrder.Columns.Contains("BuyHoldAmount"))
                    {
                        dataRow["BuyHoldAmount"] = customerOrderVO.BuyHoldAmount;
                    }

                    //可提数量--可卖数量
                    if (dtCustomerOrder.Columns.Contains("BuyQuantity"))
                    {
                        dataRow["BuyQuantity"] = customerOrderVO.BuyQuantity;
                    }

                    //买单浮动盈亏
                    if (dtCustomerOrder.Columns.Contains("BuyProfitLoss"))
                    {
                        dataRow["BuyProfitLoss"] = customerOrderVO.BuyProfitLoss;
                    }

                    //------------------卖持仓,持仓金额---持货金额--货物价值
                    //持仓均价
                    if (dtCustomerOrder.Columns.Contains("SellAverageHoldPrice"))
                    {
                        dataRow["SellAverageHoldPrice"] = customerOrderVO.SellAverageHoldPrice;
                    }

                    //持货市值
                    if (dtCustomerOrder.Columns.Contains("SellHolDAmount"))
                    {
                        dataRow["SellHolDAmount"] = customerOrderVO.SellHolDAmount;
                    }

                    //可购数量--可买数量
                    if (dtCustomerOrder.Columns.Contains("SellQuantity"))
                    {
                        dataRow["SellQuantity"] = customerOrderVO.SellQuantity;
                    }

                    //卖单浮动盈亏
                    if (dtCustomerOrder.Columns.Contains("SellProfitLoss"))
                    {
                        dataRow["SellProfitLoss"] = customerOrderVO.SellProfitLoss;
                    }

                    //竞投存
                    if (dtCustomerOrder.Columns.Contains("JingTouCun"))
                    {
                        dataRow["JingTouCun"] = customerOrderVO.JingTouCun;
                    }

                    //浮动盈亏汇总
                    if (dtCustomerOrder.Columns.Contains("ProfitLoss"))
                    {
                        dataRow["ProfitLoss"] = customerOrderVO.ProfitLoss;
                    }


                    dtCustomerOrder.Rows.Add(dataRow);
                }
               
                return resultSet;
            }
            catch (Exception ex)
            {

                QuoteMemoryData.GetInstance().QuoteLogger.Error("整理客户持仓数据的集合出错：" + ex.Message);
                return null;
            }

           
        }

        private void dgvCustomerHold_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
           
        }


        /// <summary>
        /// 初始果持仓汇总的列
        /// </summary>
        private void InitHoldColumnInfo()
        {
            // The path is the application base directory plus a fixed relative folder. holdIniFile
            // is kept because SaveHoldPlot_Click passes the same file back to the layout helper.
            holdIniFile = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, @"QuoteModule/Config/QuoteItems/", "QuoteHold.ini"));
            Dictionary<string, string> dictFields = holdIniFile.GetAllKeyValue("Hold");
            // InitHoldContextMenuStrip, GetHoldDataSet and the menu handlers iterate
            // dictHoldColumnInfo, so this has to run before them or their loops hit a null
            // dictionary.
            dictHoldColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(dictFields);
            DataGridViewHandle.InitDataGridViewColumn(dgvHold, dictHoldColumnInfo);
        }

        /// <summary>
        /// 初始化持仓汇总界面上的快捷菜单
        /// </summary>
        private void InitHoldContextMenuStrip()
        {
            try
            {
                // The menu has three parts: a show-items submenu, a save-layout item, and an
                // export submenu with an XLS entry. Items are appended to cmsHold rather than
                // replacing what is there.
                ToolStripMenuItem showTsmi = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                cmsHold.Items.Add(showTsmi);
                foreach (KeyValuePair<string, ColItemInfoVO> kvp in dictHoldColumnInfo)
                {
                    ColItemInfoVO itemInfo = dictHoldColumnInfo[kvp.Key];

                    // Columns marked NotDisplay get no toggle at all. Every other column gets a
                    // checkable item, which is checked only for DefaultDisplay.
                    if (itemInfo.DisplayType == (int)EColumnDisplayType.NotDisplay)
                    {
                        continue;
                    }

                    // The fourth argument sets the item's Name to the column key. The item that
                    // reaches HoldStripMenuItems_Click as sender therefore carries the column key
                    // in its Name.
                    ToolStripMenuItem itemTsmi = new ToolStripMenuItem(ReaderResourceObject.GetResourceString(kvp.Key), null, null, kvp.Key);
                    showTsmi.DropDownItems.Add(itemTsmi);

                    if (itemInfo.DisplayType == (int)EColumnDisplayType.DefaultDisplay)
                    {
                        itemTsmi.Checked = true;
                    }
                    else
                    {
                        itemTsmi.Checked = false;
                    }

                    itemTsmi.Click += new EventHandler(HoldStripMenuItems_Click);

                }

                ToolStripMenuItem savePlotTsmi = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                cmsHold.Items.Add(savePlotTsmi);
                savePlotTsmi.Click += new EventHandler(SaveHoldPlot_Click);

                ToolStripMenuItem exportTsmi = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                cmsHold.Items.Add(exportTsmi);
                // The entry is named "XLS", but the click handler ignores sender and always
                // exports dgvHold.
                ToolStripMenuItem exportToXlsTsmi = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                exportTsmi.DropDownItems.Add(exportToXlsTsmi);
                exportToXlsTsmi.Click += new EventHandler(HoldExport_Click);

            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("初始化F6持仓汇总快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// F6默认显示前端自定义列的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HoldStripMenuItems_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.ShowDataGridViewItems(sender, dictHoldColumnInfo, dgvHold);
        }

        /// <summary>
        /// F6保存显示插件事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveHoldPlot_Click(object sender, EventArgs e)
        {
            // Passes the same file and the same "Hold" section name that InitHoldColumnInfo read
            // the layout from.
            DataGridViewHandle.SaveDataGridViewPlot(holdIniFile, "Hold", dictHoldColumnInfo, this.dgvHold);
        }


        /// <summary>
        /// 导出成Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HoldExport_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(dgvHold);
        }


        /// <summary>
        /// 点击价格平仓的弹出下单窗体
        /// </summary>
        private void tsmCloseWarehouse_Click(object sender, EventArgs e)
        {
            if (dgvHold.Rows.Count == 0)
            {
                return;
            }
            // Both guards use holdRowIndex, which the double-click and right-click handlers set.
            // With more than one row the last row is refused, and dgvHold_CellMouseDown applies
            // the same test to disable the menu item; a lone row stays closable.
            if ((dgvHold.Rows.Count != 1) && ((holdRowIndex == dgvHold.Rows.Count - 1)))
            {
                return;
            }
            try
            {
                // Cells are read by column name, so BuySell, CurHoldQuantity and CommodityID must
                // exist in the grid. A missing column or a null cell value throws, and the catch
                // below logs it.
                DataGridViewRow dataRow = dgvHold.Rows[holdRowIndex];
                string buySell = dataRow.Cells["BuySell"].Value.ToString();
                int curHoldQuantity = ConvertType.StrToInt(dataRow.Cells["CurHoldQuantity"].Value.ToString());
                string commodityID = dataRow.Cells["CommodityID"].Value.ToString();

                // Configures the dialog to close the commodity's whole summary position:
                // IsCloseAppointHolding is false and IsCloseFromTotalHolding is true, with trade
                // type ETradeType.ShiJiaDan.
                CloseOrder closeOrderForm = new CloseOrder(this);
                //传值
                closeOrderForm.CloseTradeType = ETradeType.ShiJiaDan;
                closeOrderForm.CurrentCommodityID = commodityID;
                closeOrderForm.IsCloseAppointHolding = false;
                closeOrderForm.IsCloseFromTotalHolding = true;//从客户持仓汇总单页面发起平仓请求

                CloseCommodityInfoVO infoVO = new CloseCommodityInfoVO();
                infoVO.CommodityID = commodityID;
                // The close goes the opposite way to the holding. A buy holding of 5 sets
                // CloseMaxSellQty to 5 and CurrentBuySell to the Sell code, and a sell holding
                // sets CloseMaxBuyQty and the Buy code. A BuySell value matching neither leaves
                // both unset. ToString("d") on the int gives its plain decimal code, which matches
                // the text in the BuySell cell.
                if (buySell == ((int)EBuySell.Buy).ToString("d"))
                {
                    infoVO.CloseMaxSellQty = curHoldQuantity;
                    closeOrderForm.CurrentBuySell = ((int)EBuySell.Sell).ToString("d");
                }
                else if (buySell == ((int)EBuySell.Sell).ToString("d"))
                {
                    infoVO.CloseMaxBuyQty = curHoldQuantity;
                    closeOrderForm.CurrentBuySell = ((int)EBuySell.Buy).ToString("d");
                }

                infoVO.OriginBuySell = buySell;//持仓的买卖方向
                // ShowDialog below is modal, so the refresh steps after it run only once the
                // dialog has closed, and only when IsCloseButtonOKOrCancel is true.
                closeOrderForm.CloseCommodityInfoList.Add(infoVO.CommodityID, infoVO);

                //显示
                closeOrderForm.ShowDialog(); //显示界面

                //根据点击的确定还是取消按钮,再判断是否需要刷新客户端
                if (closeOrderForm.IsCloseButtonOKOrCancel)
                {
                    EIdentity identity = (EIdentity)UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                    // Only Member users re-query firm funds. Every user gets the info label, refresh
                    // flag and tab refresh.
                    if (identity == EIdentity.Member)
                    {
                        QueryFirmFunds();
                    }

                    QueryFirmInfoLable();
                    UpdateRefreshFlag();
                    TabSelectMuch(null);
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("F6持仓汇总弹出市价平仓单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 快捷菜单刷新按钮点击事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmRefresh_Click(object sender, EventArgs e)
        {
            this.TabSelect(Config.ButtonRefreshTime);
        }

        /// <summary>
        ///  双击平仓
        /// </summary>
        private void dgvHold_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reacts only to the left button on a data row, since the header row has RowIndex -1.
            // identitystatus() can veto the close before holdRowIndex changes.
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
            {
                if (!identitystatus())
                {
                    return;
                }
                // The index is stored before delegating because tsmCloseWarehouse_Click reads
                // holdRowIndex, not the event arguments, and its last-row guard still applies.
                this.holdRowIndex = e.RowIndex;
                //打开平仓页面

                tsmCloseWarehouse_Click(sender, e);
            }
        }

        private void dgvHold_MouseDown(object sender, MouseEventArgs e)
        {
            // Any press in the grid disables the close item; dgvHold_CellMouseDown sets its state
            // again for a right-click on a data row.
            tsmCloseWarehouse.Enabled = false;
        }

        private void dgvHold_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a data row selects only that row and records it in holdRowIndex, so
            // the menu's close action targets the row under the cursor.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                //设置earlyRowIndex行为选中状态  
                dgvHold.ClearSelection();
                // Cursor.Position used below is in screen coordinates. PointToClient turns it into
                // dgvHold coordinates, which is what cmsHold.Show(dgvHold, point) expects.
                dgvHold.Rows[e.RowIndex].Selected = true;
                holdRowIndex = e.RowIndex;
                // This is the same test as in tsmCloseWarehouse_Click. With several rows the last
                // one is not closable, so the item is disabled for it.
                if ((dgvHold.Rows.Count != 1) && ((holdRowIndex == dgvHold.Rows.Count - 1)))
                {
                    tsmCloseWarehouse.Enabled = false;
                }
                else
                {
                    tsmCloseWarehouse.Enabled = true;
                }
                //得到鼠标位置  
                Point ShowPoint = dgvHold.PointToClient(Cursor.Position);
                //在indicated位置显示此菜单  
                cmsHold.Show(dgvHold, ShowPoint);

            }
        }

        #region 主线程切换到非主线程的方法

        /// <summary>
        /// 到服务器查询汇总持仓单数据
        /// </summary>
        private void QueryMuchHold()
        {
            // Both query methods share one lazily created holdQueryService and the same
            // FillHoldCallback, so results from either land in FillHold. Only exceptions thrown
            // while starting the call are caught here.
            WaitCallback chs = new WaitCallback(FillHoldCallback);
            if (holdQueryService == null)
            {
                holdQueryService = new HoldQueryService();
            }
            try
            {
                holdQueryService.QueryMuchHoldByAsync(chs);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询持仓汇总出错，错误原因：" + ex.Message);
            }
        }

        private void QueryHold()
        {
            // Same flow as QueryMuchHold, but it starts QueryHoldByAsync instead.
            WaitCallback chs = new WaitCallback(FillHoldCallback);
            if (holdQueryService == null)
            {
                holdQueryService = new HoldQueryService();
            }
            try
            {
                holdQueryService.QueryHoldByAsync(chs);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询持仓汇总出错，错误原因：" + ex.Message);
            }
        }

        private void FillHoldCallback(object o)
        {
            // synchronizationContest.Send runs FillHold on the context's thread and blocks the
            // calling thread until FillHold returns, so grid access happens on that context's
            // thread.
            SendOrPostCallback update = new SendOrPostCallback(FillHold);
            this.synchronizationContest.Send(update, o);
        }

        #endregion

        /// <summary>
        /// 填充持仓汇总的DATAGRIDVIEW
        /// </summary>
        /// <param name="o"></param>
        public void FillHold(object o)
        {
            // Null data is ignored. An empty list skips the rebuild as well, so the grid stays
            // bound to its previous source.
            if (o == null) { return; }
            try
            {
                holdInfoVOList = o as List<HoldInfoCollectionVO>;
                if (holdInfoVOList.Count > 0)
                {
                    holdDataSet = GetHoldDataSet(holdInfoVOList);
                    if (holdDataSet != null)
                    {
                        // The grid is bound to a DataView over HoldTable, and DataViewAddHold is
                        // applied to that view before binding.
                        DataView dataView = new DataView(holdDataSet.Tables["HoldTable"]);
                        DataViewAddHold(dataView);
                        dgvHold.DataSource = dataView;
                        // Floating P/L and close prices are refreshed only outside the
                        // ACYNCINITFINISHED and SWITCHSESSIONSTART states. In those states the
                        // rows keep the zeros GetHoldDataSet wrote.
                        if (QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.ACYNCINITFINISHED && QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.SWITCHSESSIONSTART)
                        {
                            UpdateHoldInfoCallback(null);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("填充F6持仓汇总datagridview出错，错误原因：" + ex.Message);
            }

        }

        #region 更新F6持仓汇总信息的线程方法

        private void UpdateHoldInfoCallback(object o)
        {
            // Uses the same context as FillHoldCallback, so UpdateHoldInfo runs on that context's
            // thread.
            SendOrPostCallback update = new SendOrPostCallback(UpdateHoldInfo);
            this.synchronizationContest.Send(update, o);
        }

        #endregion

        /// <summary>
        /// 更新F6浮动盈亏
        /// </summary>
        /// <param name="o"></param>
        private void UpdateHoldInfo(object o)
        {
            // This is a re-entrancy guard. A second call while an update is running
            // returns at once. The finally block clears the flag on every exit after it is set,
            // including the early returns and exceptions.
            if (updateHoldF6Flag)
            {
                return;
            }
            try
            {
                {
                    updateHoldF6Flag = true;
                    DataTable tmpDataTable = null;
                    //复制新的持仓明细表用以计算浮动盈亏的表
                    if (holdDetailDataSetF2 == null)
                    {
                        return;
                    }
                    // Only the fetch of the table reference happens inside lockHoldDetailTable;
                    // the Select and Compute calls below read the table outside the lock.
                    lock(lockHoldDetailTable)
                    {
                        tmpDataTable = holdDetailDataSetF2.Tables["HoldDetailTable"];
                    }
                    // With no detail rows there is nothing to sum, and the grid values are left as
                    // they are.
                    if (tmpDataTable == null || tmpDataTable.Rows.Count == 0)
                    {
                        updateHoldF6Flag = false;
                        return;
                    }
                    // For each grid row, FloatingPL is the sum over detail rows with the same
                    // CommodityID and BuySell, and it stays 0 when none match.
                    for (int i = 0; i < dgvHold.RowCount; i++)
                    {
                        string commodityID = dgvHold.Rows[i].Cells["CommodityID"].Value.ToString();
                        string buySell = dgvHold.Rows[i].Cells["BuySell"].Value.ToString();
                        double floatingPL = 0;

                        // Single quotes are doubled to escape them inside the DataTable filter
                        // expression, so an ID of AB'C becomes 'AB''C'.
                        string sFilter = string.Format(" CommodityID='{0}' and BuySell='{1}' ", commodityID.Replace("'", "''"), buySell.Replace("'", "''"));
                        if (tmpDataTable.Select(sFilter).Length > 0)
                        {
                            // For example, two matching detail rows with FloatingPL 12.5 and -2.5
                            // give 10, shown in UpColor. If the Compute result fails to parse,
                            // TryParse leaves floatingPL at 0.
                            double.TryParse(tmpDataTable.Compute("Sum(FloatingPL)", sFilter).ToString(), out floatingPL);
                        }

                        //浮动盈亏在更新的时候实时更改颜色
                        DataGridViewCellStyle sty = new DataGridViewCellStyle();
                        // The sign picks the color: positive gives UpColor, zero gives EqualsColor
                        // and negative gives DownColor. SelectionForeColor is set to the same
                        // color so it holds while the row is selected.
                        if (floatingPL > 0)
                        {
                            sty.ForeColor = SysColors.UpColor;
                        }
                        else if (floatingPL == 0)
                        {
                            sty.ForeColor = SysColors.EqualsColor;
                        }
                        else
                        {
                            sty.ForeColor = SysColors.DownColor;
                        }
                        dgvHold.Rows[i].Cells["FloatingPL"].Style = sty;
                        dgvHold.Rows[i].Cells["FloatingPL"].Style.SelectionForeColor = sty.ForeColor;

                        // The total row is recognised by its localized TOTAL name. It takes its
                        // value from the detail table's last row, but only if that row is also
                        // named TOTAL. Otherwise the total row keeps its old value but gets the
                        // color of the sum computed above.
                        if (dgvHold.Rows[i].Cells["CommodityName"].Value.ToString() != ReaderResourceObject.GetResourceString("TOTAL"))
                        {
                            dgvHold.Rows[i].Cells["FloatingPL"].Value = floatingPL;
                        }
                        else
                        {
                            int rowCount = tmpDataTable.Rows.Count;
                            if (tmpDataTable.Rows[rowCount - 1]["CommodityName"].ToString() == ReaderResourceObject.GetResourceString("TOTAL"))
                            {
                                double profitLossTotal = UtilCommon.ConvertType.StrToDouble(tmpDataTable.Rows[rowCount - 1]["FloatingPL"].ToString());

                                DataGridViewCellStyle style = new DataGridViewCellStyle();
                                if (profitLossTotal > 0)
                                {
                                    style.ForeColor = SysColors.UpColor;
                                }
                                else if (profitLossTotal == 0)
                                {
                                    style.ForeColor = SysColors.EqualsColor;
                                }
                                else
                                {
                                    style.ForeColor = SysColors.DownColor;
                                }
                                dgvHold.Rows[i].Cells["FloatingPL"].Style = style;
                                dgvHold.Rows[i].Cells["FloatingPL"].Style.SelectionForeColor = style.ForeColor;
                                dgvHold.Rows[i].Cells["FloatingPL"].Value = profitLossTotal;
                            }
                        }

                        //计算参考平仓价
                        if (QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.ACYNCINITFINISHED && QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.SWITCHSESSIONSTART)
                        {
                            // Outside the two status values, only Client and Member identities
                            // update ClosePrice, and other identities leave the cell unchanged.
                            // Inside them the cell is set to 0.
                            EIdentity identity =
                            (EIdentity)UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                            if (identity == EIdentity.Client)
                            {

                                Dictionary<string, CommDataCollectionVO> commdataDic = (Dictionary<string, CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();
                                // A buy position would be closed at the current sell price, and a
                                // sell position at the buy price. Clients and members read prices
                                // from different collections.
                                if (buySell == ((int)EBuySell.Buy).ToString("d"))
                                {
                                    if (commdataDic != null && commdataDic.ContainsKey(commodityID))
                                    {
                                        // The price is written as text here, whereas
                                        // GetHoldDataSet writes the number. A commodity missing
                                        // from the price collection keeps its previous ClosePrice,
                                        // unlike GetHoldDataSet, which writes 0.
                                        dgvHold.Rows[i].Cells["ClosePrice"].Value = commdataDic[commodityID].SellPrice.ToString();
                                    }
                                }
                                else if (buySell == ((int)EBuySell.Sell).ToString("d"))
                                {
                                    if (commdataDic != null && commdataDic.ContainsKey(commodityID))
                                    {
                                        dgvHold.Rows[i].Cells["ClosePrice"].Value = commdataDic[commodityID].BuyPrice.ToString();
                                    }
                                }

                            }
                            else if (identity == EIdentity.Member)
                            {
                                Dictionary<string, CommDataMemberCollectionVO> commdataDic =
                                (Dictionary<string, CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                                if (buySell == ((int)EBuySell.Buy).ToString("d"))
                                {
                                    if (commdataDic != null && commdataDic.ContainsKey(commodityID))
                                    {
                                        dgvHold.Rows[i].Cells["ClosePrice"].Value = commdataDic[commodityID].SellPrice.ToString();
                                    }
                                }
                                else if (buySell == ((int)EBuySell.Sell).ToString("d"))
                                {
                                    if (commdataDic != null && commdataDic.ContainsKey(commodityID))
                                    {
                                        dgvHold.Rows[i].Cells["ClosePrice"].Value = commdataDic[commodityID].BuyPrice.ToString();
                                    }
                                }

                            }
                        }
                        else
                        {
                            dgvHold.Rows[i].Cells["ClosePrice"].Value = 0;
                        }
                    }

                    updateHoldF6Flag = false;

                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("更新F6持仓汇总datagridview出错，错误原因：" + ex.Message);
            }
            finally
            {
                updateHoldF6Flag = false;
            }
        }

        /// <summary>
        /// 处理VO得到DATASET
        /// </summary>
        private DataSet GetHoldDataSet(List<HoldInfoCollectionVO> holdInfoList)
        {
            // Builds HoldTable with one column per dictHoldColumnInfo entry and one row per
            // holding. On any exception it logs and returns null, which FillHold checks before
            // binding.
            DataSet resultSet = new DataSet();
            DataTable dtHoldOrder = new DataTable("HoldTable");

            try
            {
                //列表模式
                //根据自定义模式更改列
                foreach (KeyValuePair<string, ColItemInfoVO> kvp in dictHoldColumnInfo)
                {
                    Type dataType = DataGridViewHandle.GetColumnType(kvp.Value.DataType);
                    DataColumn columnSrc = new DataColumn(kvp.Key, dataType);
                    dtHoldOrder.Columns.Add(columnSrc);
                }
                resultSet.Tables.Add(dtHoldOrder);

                //整理数据
                for (int i = 0; i < holdInfoList.Count; i++)
                {
                    HoldInfoCollectionVO holdInfoVO = holdInfoList[i];

                    DataRow dataRow = dtHoldOrder.NewRow();

                    //现有持仓量
                    if (dtHoldOrder.Columns.Contains("CurHoldQuantity"))
                    {
                        // Holdings with Quantity 0 or below are dropped only when the layout has a
                        // CurHoldQuantity column; without that column every holding gets a row.
                        if (holdInfoVO.Quantity <= 0)
                        {
                            continue;
                        }
                        dataRow["CurHoldQuantity"] = holdInfoVO.Quantity;
                    }

                    //品种名称
                    if (dtHoldOrder.Columns.Contains("CommodityName"))
                    {
                        // The commodity collection is fetched again for every row, and IDs it
                        // lacks show "--".
                        Dictionary<string, CommodityCollectionVO> curCommodityDic = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        if (curCommodityDic != null && curCommodityDic.ContainsKey(holdInfoVO.CommodityID))
                        {
                            dataRow["CommodityName"] = curCommodityDic[holdInfoVO.CommodityID].CommodityName;
                        }
                        else
                        {
                            dataRow["CommodityName"] = "--";
                        }
                    }

                    //品种代码
                    if (dtHoldOrder.Columns.Contains("CommodityID"))
                    {
                        dataRow["CommodityID"] = holdInfoVO.CommodityID;
                    }

                    //买卖
                    if (dtHoldOrder.Columns.Contains("BuySellText"))
                    {
                        // BUYSELL1 and BUYSELL2 are the resource keys for the buy and sell labels.
                        // Any other BuySell value leaves BuySellText unset.
                        if (holdInfoVO.BuySell == (int)EBuySell.Buy)
                        {
                            dataRow["BuySellText"] = ReaderResourceObject.GetResourceString("BUYSELL1");
                        }
                        else if (holdInfoVO.BuySell == (int)EBuySell.Sell)
                        {
                            dataRow["BuySellText"] = ReaderResourceObject.GetResourceString("BUYSELL2");
                        }
                    }

                    //买卖
                    if (dtHoldOrder.Columns.Contains("BuySell"))
                    {
                        dataRow["BuySell"] = holdInfoVO.BuySell;
                    }

                    //持仓盈亏
                    if (dtHoldOrder.Columns.Contains("FloatingPL"))
                    {
                        // FloatingPL starts at 0 and is filled later by UpdateHoldInfo from the
                        // holding-detail table.
                        dataRow["FloatingPL"] = 0;
                    }

                    //持仓均价
                    if (dtHoldOrder.Columns.Contains("OpenAveragePrice"))
                    {
                        dataRow["OpenAveragePrice"] = holdInfoVO.OpenAveragePrice;
                    }

                    //持仓均价
                    if (dtHoldOrder.Columns.Contains("HoldAveragePrice"))
                    {
                        dataRow["HoldAveragePrice"] = holdInfoVO.HoldAveragePrice;
                    }

                    //参考平仓价需要切换行情处理
                    if (dtHoldOrder.Columns.Contains("ClosePrice"))
                    {
                        // Follows the same direction rule and status check as UpdateHoldInfo.
                        // Here, though, a commodity without a quote gets 0, and a BuySell matching
                        // neither side leaves the cell unset.
                        if (QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.ACYNCINITFINISHED && QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.SWITCHSESSIONSTART)
                        {
                            EIdentity identity =
                            (EIdentity)UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                            if (identity == EIdentity.Client)
                            {
                                //计算参考平仓价
                                Dictionary<string, CommDataCollectionVO> commdataDic = (Dictionary<string, CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();
                                if (commdataDic != null && commdataDic.ContainsKey(holdInfoVO.CommodityID))
                                {
                                    if (holdInfoVO.BuySell == (int)EBuySell.Buy)
                                    {
                                        dataRow["ClosePrice"] = commdataDic[holdInfoVO.CommodityID].SellPrice;
                                    }
                                    else if (holdInfoVO.BuySell == (int)EBuySell.Sell)
                                    {
                                        dataRow["ClosePrice"] = commdataDic[holdInfoVO.CommodityID].BuyPrice;
                                    }
                                }
                                else
                                {
                                    dataRow["ClosePrice"] = 0;
                                }

                            }
                            else if (identity == EIdentity.Member)
                            {

                                //计算参考要平仓价(MM)
                                Dictionary<string, CommDataMemberCollectionVO> commdataDic = (Dictionary<string, CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                                if (commdataDic != null && commdataDic.ContainsKey(holdInfoVO.CommodityID))
                                {
                                    if (holdInfoVO.BuySell == (int)EBuySell.Buy)
                                        dataRow["ClosePrice"] = commdataDic[holdInfoVO.CommodityID].SellPrice;
                                    else if (holdInfoVO.BuySell == (int)EBuySell.Sell)
                                    {
                                        dataRow["ClosePrice"] = commdataDic[holdInfoVO.CommodityID].BuyPrice;
                                    }
                                }
                                else
                                {
                                    dataRow["ClosePrice"] = 0;
                                }
                            }
                        }
                        else
                        {
                            dataRow["ClosePrice"] = 0;
                        }
                    }

                    //占用保证金
                    if (dtHoldOrder.Columns.Contains("OccupyMargin"))
                    {
                        // Negative margin is shown as 0, so -3.2 becomes 0 while 15.0 stays 15.0.
                        dataRow["OccupyMargin"] = holdInfoVO.Margin >= 0 ? holdInfoVO.Margin : 0;
                    }

                    //手续费
                    if (dtHoldOrder.Columns.Contains("TradeFee"))
                    {
                        dataRow["TradeFee"] = holdInfoVO.TradeFee;
                    }

                    //冻结数量
                    if (dtHoldOrder.Columns.Contains("FreezeQty"))
                    {
                        dataRow["FreezeQty"] = holdInfoVO.FreezeQty;
                    }
                    dtHoldOrder.Rows.Add(dataRow);
                }

                return resultSet;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("获取F6持仓汇总dataset出错，错误原因：" + ex.Message);
                return null;
            }

        }


        /// <summary>
        /// 添加合计
        /// </summary>
        /// <param name="data"></param>
        private void DataTableAddHold(DataTable data)
        {
            // A TOTAL row from an earlier call is removed first. The last row is checked when
            // there are several rows; otherwise the rows are scanned by name.
            if ((data.Rows.Count > 1) && (data.Rows[data.Rows.Count - 1]["CommodityName"].ToString() == ReaderResourceObject.TOTAL))
            {
                data.Rows.RemoveAt(data.Rows.Count - 1);
            }
            else
            {
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    if (data.Rows[i]["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
                    {
                        data.Rows.RemoveAt(i);
                    }
                    else
                        continue;
                }
            }
            // A total row is appended only when more than one row remains, so a single row gets
            // none, matching the close guards that treat a lone row as closable.
            if (data.Rows.Count > 1)
            {
                long CurHoldQuantity = 0;
                double OccupyMargin = 0;
                long FreezeQty = 0;
                // AutoID is added only if missing and is set only on the total row, to 100000.
                if (!data.Columns.Contains("AutoID"))
                {
                    data.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    // These casts unbox, so the columns must hold long, double and long values;
                    // DBNull or another type throws, and this method has no catch. For example,
                    // quantities 5 and 3 with margins 100.0 and 50.5 sum to 8 and 150.5.
                    CurHoldQuantity += (long)data.Rows[i]["CurHoldQuantity"];

                    OccupyMargin += (double)data.Rows[i]["OccupyMargin"];
                    FreezeQty += (long)data.Rows[i]["FreezeQty"];
                }

                string tmpTotalNum = ReaderResourceObject.TOTALNUM;
                DataRow dataRow = data.NewRow();
                dataRow["CommodityName"] = ReaderResourceObject.TOTAL;
                // TOTALNUM is used as a format string with one argument: the row count minus one,
                // taken before the new row is added, so three rows pass 2.
                dataRow["BuySellText"] = string.Format(tmpTotalNum, data.Rows.Count - 1);


                dataRow["CurHoldQuantity"] = CurHoldQuantity;
                dataRow["OccupyMargin"] = OccupyMargin;
                dataRow["FreezeQty"] = FreezeQty;
                dataRow["AutoID"] = 100000;
                data.Rows.Add(dataRow);
            }
        }

    }
}
