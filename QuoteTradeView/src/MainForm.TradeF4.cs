/*
 * Fills the F4 trade grid and keeps the F2 position-detail totals up to date. A trade query runs
 * asynchronously and ends in FillTradeCallback, which uses synchronizationContest.Send to run
 * FillTrade on the form's context. FillTrade turns the results into a DataSet with one column per
 * entry of dictTradeColumnInfo, filters it with the combo-box expression from GetTradeSql, adds a
 * total row and binds it to dgvTradeF4. Because that shared column dictionary is filled by
 * InitTradeColumnInfoF4, that method must run before the context menu is built or any trade result
 * arrives. On the F2 side, the hold-detail table is read under lockHoldDetailTable to refresh
 * close prices and derive floatingPT and realMargin. The shared initSort field flips the sort
 * direction for header clicks on both grids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService;
using QuoteService.Enum;
using QuoteService.Handle;
using QuoteService.Service;
using QuoteTradeView.Library;
using QuoteTradeView.VO;
using SYSCommon;
using SYSCommon.Enum;
using UtilCommon;
using UtilFile.INI;
using UtilLog;

namespace QuoteTradeView
{
    public partial class MainForm : Form
    {
        #region F4

        /// <summary>
        /// Keeps at most one total row at the end of the table, summing the open quantity, held
        /// quantity, occupied margin and floating P/L of the detail rows. A total row is added only
        /// when at least two detail rows remain, so a single position never gets one. The (long)
        /// and (double) casts unbox the values, so those columns must hold Int64 and Double values;
        /// a DBNull or another numeric type throws.
        /// </summary>
        private void DataTableAddHoldDetailSumF2(DataTable data)
        {
            // Fast path: the total row is normally last, so only that row is checked first.
            // Otherwise the whole table is scanned in case the total row ended up elsewhere.
            if (data.Rows.Count > 1 && data.Rows[data.Rows.Count - 1]["CommodityName"].ToString() == ReaderResourceObject.TOTAL) //如果合计存在则移除
            {
                data.Rows.RemoveAt(data.Rows.Count - 1);
            }
            else
            {
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    if (data.Rows[i]["CommodityName"].ToString() == ReaderResourceObject.TOTAL) //如果合计存在则移除
                    {
                        data.Rows.RemoveAt(i);
                    }
                }
            }
            // Counted after the old total row is removed, so this checks the number of detail rows
            // only.
            if (data.Rows.Count > 1)
            {
                long tmpOpenQuantity = 0;
                long tmpHoldQuantity = 0;
                double tmpOccupyMargin = 0;
                double tmpProfitLoss = 0;
                double tmpHoldFloat = 0;
                double tmpTotalFloat = 0;
                // AutoID exists only to order the rows. Detail rows leave it as DBNull and the
                // total row gets 100000, so a sort on "AutoID ASC" puts DBNull first and keeps the
                // total row at the bottom.
                if (!data.Columns.Contains("AutoID"))
                {
                    data.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                // The old total row is gone by now, so every row summed here is a detail row and
                // totals are never counted twice.
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    tmpOpenQuantity += (long) data.Rows[i]["OpenQuantity"];
                    tmpHoldQuantity += (long) data.Rows[i]["CurHoldQuantity"];
                    tmpOccupyMargin += (double) data.Rows[i]["OccupyMargin"];
                    tmpProfitLoss += (double) data.Rows[i]["FloatingPL"];
                    tmpHoldFloat += (double) data.Rows[i]["HoldingFloat"];
                    tmpTotalFloat += (double) data.Rows[i]["TotalFloat"];
                }
                String strTotalNumber = ReaderResourceObject.TOTALNUM;
                DataRow row = data.NewRow();
                row["CommodityName"] = ReaderResourceObject.TOTAL;
                // TOTALNUM is a format string; Rows.Count is read before the new row is added, so
                // with 3 positions {0} becomes 3.
                row["BuySellText"] = String.Format(strTotalNumber, data.Rows.Count);
                row["OpenQuantity"] = tmpOpenQuantity;
                row["CurHoldQuantity"] = tmpHoldQuantity;
                row["OccupyMargin"] = tmpOccupyMargin;
                // The total row's FloatingPL is filled only when the system status is END or INIT;
                // in any other status it stays DBNull.
                if (QuoteMemoryData.GetInstance().CurSystemStatus == ESystemStatus.END ||
                    QuoteMemoryData.GetInstance().CurSystemStatus == ESystemStatus.INIT)
                {
                    row["FloatingPL"] = tmpProfitLoss;
                }
                row["AutoID"] = 100000;
                data.Rows.Add(row);

            }
        }

        /// <summary>
        /// Does the same job as DataTableAddHoldDetailSumF2 but works through a DataView, so rows
        /// hidden by the view's filter are neither summed nor counted. Unlike the table version, it
        /// always writes FloatingPL and also fills HoldingFloat and TotalFloat. The view's
        /// AllowDelete and AllowNew flags are switched on before rows are deleted or added, because
        /// the view refuses those edits otherwise.
        /// </summary>
        private void DataViewAddHoldDetailSumF2(DataView dataView)
        {
            // Deleting through the view removes the underlying row from the view's current rows,
            // so the Count checks that follow no longer see it.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL) //如果合计存在则移除
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL) //如果合计存在则移除
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }
            // Only visible detail rows are counted here. With a filter that leaves one row, no
            // total row is added.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                long tmpOpenQuantity = 0;
                long tmpHoldQuantity = 0;
                double tmpOccupyMargin = 0;
                double tmpProfitLoss = 0;
                double tmpHoldFloat = 0;
                double tmpTotalFloat = 0;
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }

                // Sums only the rows the view shows, so the totals follow the current filter.
                for (int i = 0; i < dataView.Count; i++)
                {
                    tmpOpenQuantity += (long)dataView[i].Row["OpenQuantity"];
                    tmpHoldQuantity += (long)dataView[i].Row["CurHoldQuantity"];
                    tmpOccupyMargin += (double)dataView[i].Row["OccupyMargin"];
                    tmpProfitLoss += (double)dataView[i].Row["FloatingPL"];
                    tmpHoldFloat += (double)dataView[i].Row["HoldingFloat"];
                    tmpTotalFloat += (double)dataView[i].Row["TotalFloat"];
                }
                String strTotalNumber = ReaderResourceObject.TOTALNUM;
                var drTotal = dataView.AddNew();
                drTotal["CommodityName"] = ReaderResourceObject.TOTAL;
                // AddNew has already put the new row into the view, so Count - 1 leaves it out: 3
                // visible positions give Count 4 and the text shows 3.
                drTotal["BuySellText"] = String.Format(strTotalNumber, dataView.Count - 1);
                drTotal["OpenQuantity"] = tmpOpenQuantity;
                drTotal["CurHoldQuantity"] = tmpHoldQuantity;
                drTotal["OccupyMargin"] = tmpOccupyMargin;
                drTotal["FloatingPL"] = tmpProfitLoss;
                drTotal["HoldingFloat"] = tmpHoldFloat;
                drTotal["TotalFloat"] = tmpTotalFloat;
                drTotal["AutoID"] = 100000;
                // A Hidden mapping keeps AutoID out of the table's XML output; the sort key and
                // the value 100000 are not affected.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
        }


        /// <summary>
        /// F2页面，持仓明细数据展示回调
        /// </summary>
        /// <param name="o"></param>
        private void UpdateHoldDetailInfoF2Callback(Object o)
        {
            // Send runs UpdateHoldDetailInfoF2 on the form's synchronization context and blocks
            // the calling thread until it finishes, so grid-bound rows are changed on the UI
            // context only.
            SendOrPostCallback d = UpdateHoldDetailInfoF2;
            synchronizationContest.Send(d, o);
        }

        /// <summary>
        /// F2页面，持仓明细数据展示回调，状态更改
        /// </summary>
        /// <param name="o"></param>
        private void UpdateHoldDetailInfoF2(object o)
        {
            try
            {
                // When no hold-detail data has arrived yet, the firm info is shown with zero
                // floating P/L, and floatingPT and realMargin keep their previous values.
                if (holdDetailDataSetF2 == null)
                {
                    UpDataFirmInfo(0);
                    UpLableFirmInfo(0);
                    return;
                }
                if (holdDetailDataSetF2.Tables[0].Rows.Count > 0)
                {
                    // The rows are rewritten and read under lockHoldDetailTable, so any other code
                    // taking the same lock cannot change the table halfway through this pass.
                    lock (lockHoldDetailTable)
                    {
                        foreach (DataRow dr in holdDetailDataSetF2.Tables[0].Rows)
                        {
                            string buySell = dr["BuySell"].ToString();
                            string comID = dr["CommodityID"].ToString();
                            // The user's identity decides which price collection is used: clients
                            // read CommDataCollectionHandle and members read
                            // MemberCommDataColletionHandle. Any other identity leaves ClosePrice
                            // unchanged.
                            EIdentity identityType =(EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                            if (identityType == EIdentity.Client)
                            {
                                var dicCommDataInfo =(Dictionary<string, CommDataCollectionVO>) CommDataCollectionHandle.GetCommDataCollection();
                                // A sell position takes the collection's BuyPrice and a buy
                                // position takes its SellPrice, the price it closes at. Products
                                // missing from the collection keep their old ClosePrice.
                                if (buySell == EBuySell.Sell.ToString("d"))
                                {
                                    if (dicCommDataInfo != null && dicCommDataInfo.ContainsKey(comID))
                                    {
                                        dr["ClosePrice"] = dicCommDataInfo[comID].BuyPrice;
                                    }
                                }
                                else if (buySell == EBuySell.Buy.ToString("d"))
                                {
                                    if (dicCommDataInfo != null && dicCommDataInfo.ContainsKey(comID))
                                    {
                                        dr["ClosePrice"] = dicCommDataInfo[comID].SellPrice;
                                    }
                                }


                            }
                            else if (identityType == EIdentity.Member)
                            {
                                // The member branch uses the same rule as the client branch,
                                // taking prices from the member collection instead.
                                var dicCommDataMemberInfo =(Dictionary<string, CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                                if (buySell == EBuySell.Sell.ToString("d"))
                                {
                                    if (dicCommDataMemberInfo != null && dicCommDataMemberInfo.ContainsKey(comID))
                                    {
                                        dr["ClosePrice"] = dicCommDataMemberInfo[comID].BuyPrice;
                                    }
                                }
                                else if (buySell == EBuySell.Buy.ToString("d"))
                                {
                                    if (dicCommDataMemberInfo != null && dicCommDataMemberInfo.ContainsKey(comID))
                                    {
                                        dr["ClosePrice"] = dicCommDataMemberInfo[comID].SellPrice;
                                    }
                                }
                            }
                        }
                        // floatingPT is taken from a single row, or from the last row when that
                        // row is the total row. With several rows and no total row at the end,
                        // floatingPT keeps its previous value.
                        int count = holdDetailDataSetF2.Tables[0].Rows.Count;
                        if (count == 1)
                        {
                            floatingPT = ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Rows[count - 1]["FloatingPL"].ToString());
                        }
                        else if (count > 1)
                        {
                            if (holdDetailDataSetF2.Tables[0].Rows[count - 1]["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
                            {
                                floatingPT =ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Rows[count - 1]["FloatingPL"].ToString());
                            }
                        }

                        // realMargin comes from the stored total when the last row is a total row,
                        // and otherwise from Compute("Sum(OccupyMargin)"). For one row, that sum
                        // is just its own margin, for example 500.0.
                        if (holdDetailDataSetF2.Tables[0].Rows.Count == 1)
                        {
                            realMargin = ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Compute("Sum(OccupyMargin)", "").ToString());
                        }
                        else
                        {
                            if (holdDetailDataSetF2.Tables[0].Rows[count - 1]["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
                            {
                                realMargin = ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Rows[count - 1]["OccupyMargin"].ToString());
                            }
                            else
                            {
                                realMargin = ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Compute("Sum(OccupyMargin)","").ToString());
                            }
                        }
                    }
                }
                else
                {
                    // An empty table resets both figures, so the firm info shows no floating P/L
                    // and no margin.
                    floatingPT = 0f;
                    realMargin = 0f;
                }
                UpDataFirmInfo(floatingPT);
                UpLableFirmInfo(floatingPT);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("更新持仓明细数据出错，错误原因：" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// F2页面，持仓明细数据展示回调，状态不更改
        /// </summary>
        /// <param name="o"></param>
        private void UpdateSpecialHoldDetailInfoF2(object o)
        {
            try
            {
                // Same flow as UpdateHoldDetailInfoF2, except that close prices are left alone and
                // floatingPT is always reported as zero; only realMargin is recalculated from the
                // table.
                if (holdDetailDataSetF2 == null)
                {
                    UpDataFirmInfo(0);
                    UpLableFirmInfo(0);
                    return;
                }
                if (holdDetailDataSetF2.Tables[0].Rows.Count > 0)
                {
                    lock (lockHoldDetailTable)
                    {
                        // Floating P/L is forced to zero on this path, whatever the rows hold.
                        floatingPT = 0f;
                        int count = holdDetailDataSetF2.Tables[0].Rows.Count;
                        // With several rows and no total row at the end, the Compute sum covers
                        // every row; with a total row at the end, its stored OccupyMargin is used
                        // so the total is not added in twice.
                        if (holdDetailDataSetF2.Tables[0].Rows.Count == 1)
                        {
                            realMargin = ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Compute("Sum(OccupyMargin)","").ToString());
                        }
                        else
                        {
                            if (holdDetailDataSetF2.Tables[0].Rows[count - 1]["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
                            {
                                realMargin = ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Rows[count - 1]["OccupyMargin"].ToString());
                            }
                            else
                            {
                                realMargin = ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Compute("Sum(OccupyMargin)", "").ToString());
                            }
                        }
                    }
                }
                else
                {
                    floatingPT = 0f;
                    realMargin = 0f;
                }
                UpDataFirmInfo(floatingPT);
                UpLableFirmInfo(floatingPT);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("更新持仓明细数据出错，错误原因：" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Sorts the F2 grid's bound DataView by the clicked column, with AutoID as the first key
        /// so the total row stays last. The direction comes from the shared initSort field, which
        /// is flipped after every click, including clicks on the F4 grid.
        /// </summary>
        private void dgvHoldDetailF2_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvHoldDetailF2.DataSource == null)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            // The cast assumes the grid is bound to a DataView, as the sum helpers' callers bind
            // it.
            var dataview = (DataView)dgvHoldDetailF2.DataSource;
            try
            {
                dataview.Sort = " AutoID ASC, " + dgvHoldDetailF2.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            catch (Exception)
            {
                // Setting Sort throws when the view's table has no AutoID column, for example when
                // no total row was ever added. The fallback then sorts by the clicked column
                // alone.
                dataview.Sort = " " + dgvHoldDetailF2.Columns[e.ColumnIndex].Name + initSort;
            }
            finally
            {
                // Runs whether or not the sort succeeded. If initSort is " ASC " this click sorted
                // ascending and the next one sorts with " Desc "; any other value is followed by "
                // ASC ".
                if (initSort == " ASC ")
                {
                    initSort = " Desc ";
                }
                else
                {
                    initSort = " ASC ";
                }
            }
        }

        /// <summary>
        /// 初始化交易数据项(即成交列表的列名)
        /// </summary>
        private void InitTradeColumnInfoF4()
        {
            // The column layout is read from QuoteTradeItem.ini under the application's base
            // directory. tradeIniFile is kept so that SaveTradePlot_Click can later write the
            // layout back to the same file and section.
            tradeIniFile = new IniFile(String.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory,
                                                     @"QuoteModule/Config/QuoteItems/", "QuoteTradeItem.ini"));
            // Each key in the QuoteTradeF4 section is a column name. The parsed
            // dictTradeColumnInfo later decides the DataTable columns in GetTradeDataSet and the
            // entries of the context menu.
            Dictionary<string, string> dicTradeColumn = tradeIniFile.GetAllKeyValue("QuoteTradeF4");
            dictTradeColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(dicTradeColumn);
            DataGridViewHandle.InitDataGridViewColumn(dgvTradeF4, dictTradeColumnInfo);
        }
        /// <summary>
        /// 初始化F4成交委托列表快捷菜单
        /// </summary>
        private void InitTradeContextMenuStripF4()
        {
            try
            {
                ToolStripMenuItem menuItemColumn = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripTradeF4.Items.Add(menuItemColumn);
              
                // One checkable sub-item is built per configured column. Columns whose DisplayType
                // is Off get no menu entry.
                foreach (var item in dictTradeColumnInfo)
                {
                    ColItemInfoVO column = dictTradeColumnInfo[item.Key];
                    if (column.DisplayType == Convert.ToInt16(EDisplayType.Off))
                    {
                        continue;
                    }
                    string itemName = ReaderResourceObject.GetResourceString(item.Key);

                    // The fourth argument sets the item's Name to the column key, and the item's
                    // text comes from the resource string for that same key.
                    ToolStripMenuItem sunItemColumn = new ToolStripMenuItem(itemName, null, null, item.Key);
                    menuItemColumn.DropDownItems.Add(sunItemColumn);
                  
                    // The check mark reflects only the configured DisplayType: Always is checked
                    // and every other non-Off type starts unchecked.
                    if (column.DisplayType == Convert.ToInt16(EDisplayType.Always))
                    {
                        sunItemColumn.Checked = true;
                    }
                    else
                    {
                        sunItemColumn.Checked = false;
                    }
                    sunItemColumn.Click += new EventHandler(TradeStripMenuItems_Click);
                }
                ToolStripMenuItem menuItemSavePlot = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripTradeF4.Items.Add(menuItemSavePlot);
                menuItemSavePlot.Click += new EventHandler(SaveTradePlot_Click);

                ToolStripMenuItem menuItemExport = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripTradeF4.Items.Add(menuItemExport);

                // The export sub-item is named "XLS", and its click exports whatever dgvTradeF4
                // currently shows.
                ToolStripMenuItem sunItemXls = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                menuItemExport.DropDownItems.Add(sunItemXls);

                sunItemXls.Click += new EventHandler(TradeExport_Click);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("初始化F4成交快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 初始化交易页面的CboBox数据
        /// </summary>
        private void InitTradeCboData()
        {
            // Clearing first lets this method be called again without duplicate entries. Index 0
            // of every combo is SHOWALL, which GetTradeSql treats as "no filter".
            cboCommodityNameF4.Items.Clear();
            cboBuySellF4.Items.Clear();
            cboOpenCloseF4.Items.Clear();
            //初始化交易数据
            cboCommodityNameF4.Items.Add(ReaderResourceObject.SHOWALL);
            // Several commodities can share a display name; each name is added once, and filtering
            // matches on the name, so the filter covers all of them.
            Dictionary<string, CommodityCollectionVO> commodityCodllection =
                (Dictionary<string, CommodityCollectionVO>) CommodityCollectionHandle.GetCommodityCollection();

            if (commodityCodllection != null)
            {
                foreach (var commodity in commodityCodllection)
                {
                    if (!cboCommodityNameF4.Items.Contains(commodity.Value.CommodityName))
                    {
                        cboCommodityNameF4.Items.Add(commodity.Value.CommodityName);
                    }
                }
            }
            // The order matters: GetTradeSql compares SelectedIndex 1 or 2 with BuySellVal and
            // OrderTypeVal. Index 1 therefore stands for the value 1, matching the resource keys
            // BUYSELL1 and BUYSELL2 used for the trade text.
            string[] buySell = new[]
                                   {
                                       ReaderResourceObject.SHOWALL, ReaderResourceObject.GetResourceString("BUYSELL1"),
                                       ReaderResourceObject.GetResourceString("BUYSELL2")
                                   };
            string[] openClose = new[]
                                     {
                                         ReaderResourceObject.SHOWALL,
                                         ReaderResourceObject.GetResourceString("Open"),
                                         ReaderResourceObject.GetResourceString("Close")
                                     };
            cboBuySellF4.Items.AddRange(buySell);
            cboOpenCloseF4.Items.AddRange(openClose);
            // Starting every combo at index 0 means no filter is applied until the user picks one.
            cboCommodityNameF4.SelectedIndex = 0;
            cboBuySellF4.SelectedIndex = 0;
            cboOpenCloseF4.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置委托成交过滤
        /// </summary>
        private void cboF4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filters the trades already cached in tradeDataSet again, without a new query.
            // Nothing happens before the first result has arrived.
            if (tradeDataSet != null)
            {
                string sql = GetTradeSql();
                // The filter expression goes to DataTableSort together with TradeTime and Desc,
                // and the total row is added through the returned table's DefaultView, so the
                // totals match the filtered rows.
                var data = DataTableSort(tradeDataSet.Tables["TradeTable"], sql, "TradeTime", "Desc");
                DataViewAddTradeSumF4(data.DefaultView);
                dgvTradeF4.DataSource = data.DefaultView;
            }
        }
        /// <summary>
        /// 交易数据项菜单设置
        /// </summary>
        private void TradeStripMenuItems_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.ShowDataGridViewItems(sender, dictTradeColumnInfo, dgvTradeF4);
        }
        /// <summary>
        /// 委托数据保存菜单设置
        /// </summary>
        private void SaveTradePlot_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.SaveDataGridViewPlot(tradeIniFile, "QuoteTradeF4", dictTradeColumnInfo, dgvTradeF4);
        }
        /// <summary>
        /// 委托数据导出Excel
        /// </summary>
        private void TradeExport_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(dgvTradeF4);
        }


        /// <summary>
        /// Starts the trade query through QueryMuchTradeAsync, creating the shared
        /// tradeQueryService on first use. The results arrive later in FillTradeCallback; only
        /// exceptions thrown while starting the call are caught and logged here.
        /// </summary>
        private void QueryMuchTrade()
        {
            WaitCallback callback = FillTradeCallback;
            if (tradeQueryService == null)
            {
                tradeQueryService = new TradeQueryService();
            }
            try
            {
                tradeQueryService.QueryMuchTradeAsync(callback);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询成交出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// Same flow as QueryMuchTrade but calls QueryTradeAsync. Both deliver to the same
        /// FillTrade path.
        /// </summary>
        private void QueryTrade()
        {
            WaitCallback callback = FillTradeCallback;
            if (tradeQueryService == null)
            {
                tradeQueryService = new TradeQueryService();
            }
            try
            {
                tradeQueryService.QueryTradeAsync(callback);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询成交出错，错误原因：" + ex.Message);
            }
        }
        private void FillTradeCallback(object o)
        {
            // Send marshals FillTrade onto the form's context and waits for it, because FillTrade
            // rebinds dgvTradeF4.
            SendOrPostCallback d = FillTrade;
            synchronizationContest.Send(d, o);
        }
        public void FillTrade(object o)
        {
            // A null or empty result leaves both tradeDataSet and the grid as they were, so the
            // last shown trades stay on screen.
            if (o == null)
            {
                return;
            }
            try
            {
                var tradeInfoList = (List<TradeInfoCollectionVO>)o;
                if (tradeInfoList.Count > 0)//返回成交后 根据过滤条件 过滤 将 成交填充到 datagridview 中
                {
                    tradeDataSet = GetTradeDataSet(tradeInfoList);//成交信息
                    if (tradeDataSet != null)
                    {
                        // When the built table has no rows the grid is not rebound, although
                        // tradeDataSet has already been replaced.
                        if (tradeDataSet.Tables["TradeTable"].Rows.Count > 0)
                        {
                            string sql = GetTradeSql();//获取过滤条件
                            var data = DataTableSort(tradeDataSet.Tables["TradeTable"], sql, "TradeTime", "Desc");
                            DataViewAddTradeSumF4(data.DefaultView);
                            dgvTradeF4.DataSource = data.DefaultView;//显示数据
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("填充F4成交委托datagrideview出错，错误原因：" + ex.Message);
            }
        }

        private string GetTradeSql()
        {
            // Builds a DataTable filter expression. " 1=1 " is always true, so every condition can
            // be appended with " and " no matter which combos are set.
            string strSql = " 1=1 ";
            if (cboCommodityNameF4.SelectedIndex > 0)
            {
                // A single quote in the commodity name is doubled for the expression literal; for
                // example A'B becomes CommodityName = 'A''B'.
                strSql += " and CommodityName = '" + cboCommodityNameF4.Text.Replace("'", "''") + "'";
            }
            if (cboOpenCloseF4.SelectedIndex > 0)
            {
                // OrderTypeVal and BuySellVal are stored as strings, so the index is quoted.
                // Picking Close (index 2) adds OrderTypeVal ='2'.
                strSql += " and OrderTypeVal ='" + cboOpenCloseF4.SelectedIndex + "' ";
            }
            if (cboBuySellF4.SelectedIndex > 0)
            {
                strSql += " and BuySellVal = '" + cboBuySellF4.SelectedIndex + "'";
            }
            return strSql;
        }

        /// <summary>
        /// Index 0 is SHOWALL in every combo, so this clears all filters.
        /// </summary>
        private void btnResetF4_Click(object sender, EventArgs e)
        {
            cboCommodityNameF4.SelectedIndex = 0;
            cboOpenCloseF4.SelectedIndex = 0;
            cboBuySellF4.SelectedIndex = 0;
        }

        private void DataViewAddTradeSumF4(DataView dataView)
        {
            try
            {
                // Same rule as DataViewAddHoldDetailSumF2: any old total row is removed first,
                // then a new one is added only if at least two visible trades remain. Failures are
                // logged and leave the view as far as it got.
                if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL) //如果合计存在则移除
                {
                    dataView.AllowDelete = true;
                    dataView.Delete(dataView.Count - 1);
                }
                else
                {
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        if (dataView[i].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL) //如果合计存在则移除
                        {
                            dataView.AllowDelete = true;
                            dataView.Delete(i);
                        }
                    }
                }
                // Counted after the old total is removed, so only visible trade rows decide
                // whether a total row appears.
                if (dataView.Count > 1)
                {
                    dataView.AllowNew = true;
                    long tmpQuantity = 0;
                    double tmpClosePL = 0;
                    double tmpTradeFee = 0;
                    if (!dataView.Table.Columns.Contains("AutoID"))
                    {
                        dataView.Table.Columns.Add(new DataColumn("AutoID", typeof (int)));
                    }
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        // Quantity is read through its string form with StrToShort, because
                        // GetTradeDataSet stores it as TradeQuantity.ToString().
                        tmpQuantity += ConvertType.StrToShort(dataView[i].Row["Quantity"].ToString());
                        tmpClosePL += (double) dataView[i].Row["ClosePL"];
                        tmpTradeFee += (double)dataView[i].Row["TradeFee"];
                    }
                    String strTotalNumber = ReaderResourceObject.TOTALNUM;
                    var drNewTotal = dataView.AddNew();
                    drNewTotal["CommodityName"] = ReaderResourceObject.TOTAL;
                    // After AddNew the view includes the new row, so Count - 1 is the number of
                    // trades; 5 trades give 5.
                    drNewTotal["BuySellText"] = String.Format(strTotalNumber, dataView.Count - 1);
                    drNewTotal["Quantity"] = tmpQuantity;
                    drNewTotal["ClosePL"] = tmpClosePL;
                    drNewTotal["TradeFee"] = tmpTradeFee;
                    drNewTotal["AutoID"] = 100000;
                    // AutoID 100000 on the total row and DBNull on the trades keep the total last
                    // under the "AutoID ASC" sort used by dgvTradeF4_ColumnHeaderMouseClick.
                    dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("添加F4成交合计行出错" + ex.Message);
            }
        }

        /// <summary>
        /// Builds a TradeTable with one typed column per configured trade column, using the types
        /// from DataGridViewHandle.GetColumnType, and fills one row per trade. A value is written
        /// only when its column is configured, so dropping a column from the INI file simply skips
        /// that field.
        /// </summary>
        private DataSet GetTradeDataSet(List<TradeInfoCollectionVO> tradeInfoList)
        {
            DataSet dateset = new DataSet();
            DataTable table = new DataTable("TradeTable");

            try
            {
                foreach (var item in dictTradeColumnInfo)
                {
                    Type type = DataGridViewHandle.GetColumnType(item.Value.DataType);
                    DataColumn dataColumn = new DataColumn(item.Key, type);
                    table.Columns.Add(dataColumn);
                }
                // The table joins the DataSet before any row is added, so a failure while filling
                // rows still returns the rows added so far.
                dateset.Tables.Add(table);
                for (int i = 0; i < tradeInfoList.Count; i++)
                {
                    DataRow newRow = table.NewRow();
                    TradeInfoCollectionVO tradeInfo = tradeInfoList[i];
                    if (table.Columns.Contains("OrderNO"))
                        newRow["OrderNO"] = tradeInfo.OrderNO;
                    if (table.Columns.Contains("CommodityName"))
                    {
                        // The commodity collection is looked up for every row; a trade whose
                        // CommodityID is not in it is shown with the name "--".
                        var dicCommInfo =
                            (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        if (dicCommInfo != null && dicCommInfo.ContainsKey(tradeInfo.CommodityID))
                        {
                            newRow["CommodityName"] = dicCommInfo[tradeInfo.CommodityID].CommodityName;
                        }
                        else
                        {
                            newRow["CommodityName"] = "--";
                        }
                    }
                    if (table.Columns.Contains("BuySellText"))
                        newRow["BuySellText"] =
                            ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", tradeInfo.BuySell));
                    // Stored as text and read back as text in DataViewAddTradeSumF4.
                    if (table.Columns.Contains("Quantity"))
                        newRow["Quantity"] = tradeInfo.TradeQuantity.ToString();
                    if (table.Columns.Contains("OpenPrice"))
                        newRow["OpenPrice"] = tradeInfo.OpenPrice;
                    if (table.Columns.Contains("HoldingPrice"))
                        newRow["HoldingPrice"] = tradeInfo.HoldingPrice;
                    if (table.Columns.Contains("TradePrice"))
                        newRow["TradePrice"] = tradeInfo.TradePrice;
                    if (table.Columns.Contains("ClosePL"))
                        newRow["ClosePL"] = tradeInfo.ClosePL;
                    // The fee is stored negated, so the positive TradeFee from the trade appears
                    // as a negative amount, and the total row sums these negated values.
                    if (table.Columns.Contains("TradeFee"))
                        newRow["TradeFee"] = - tradeInfo.TradeFee;
                    if (table.Columns.Contains("OpenClose"))
                        newRow["OpenClose"] =
                            ReaderResourceObject.GetResourceString(string.Format("OrderType{0}", tradeInfo.OrderType));
                    if (table.Columns.Contains("TradeNO"))
                        newRow["TradeNO"] = tradeInfo.TradeNO;
                    if (table.Columns.Contains("HoldNO"))
                        newRow["HoldNO"] = tradeInfo.HoldNO;
                    if (table.Columns.Contains("OpenTime"))
                        newRow["OpenTime"] = tradeInfo.OpenTime;
                    if (table.Columns.Contains("TradeTime"))
                        newRow["TradeTime"] = tradeInfo.TradeTime;
                    // BuySellVal and OrderTypeVal keep the raw numeric codes as strings, which the
                    // GetTradeSql filter compares against the combo indexes.
                    if (table.Columns.Contains("BuySellVal"))
                    {
                        newRow["BuySellVal"] = tradeInfo.BuySell.ToString();
                    }

                    if (table.Columns.Contains("OrderTypeVal"))
                        newRow["OrderTypeVal"] = tradeInfo.OrderType.ToString();
                    if (table.Columns.Contains("CommodityID"))
                        newRow["CommodityID"] = tradeInfo.CommodityID;
                    if (table.Columns.Contains("TradeType"))
                        newRow["TradeType"] =
                            ReaderResourceObject.GetResourceString(string.Format("TradeType{0}", tradeInfo.TradeOperateType));
                    if (table.Columns.Contains("TradeOperateType"))
                        newRow["TradeOperateType"] =ReaderResourceObject. GetResourceString(string.Format("TRADEOPERATETYPE{0}", tradeInfo.TradeOperateType));
                    if (table.Columns.Contains("TradetTargetID"))
                        newRow["TradetTargetID"] = tradeInfo.TradetTargetID;
                    if (table.Columns.Contains("TradeTypeVal"))
                    {
                        newRow["TradeTypeVal"] = tradeInfo.TradeOperateType;
                    }

                    table.Rows.Add(newRow);
                }
                return dateset;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the DataSet is returned as built so far. If
                // the failure happened while adding columns, it does not yet contain TradeTable.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("成交数据整理出错" + ex.Message);
                return dateset;
            }
        }

        private void btnQueryF4_Click(object sender, EventArgs e)
        {
            TabSelect(Config.ButtonRefreshTime); //直接调用定时器的Click事件
        }
        #endregion F4
        /// <summary>
        /// Sorts the F4 grid the same way as dgvHoldDetailF2_ColumnHeaderMouseClick, with AutoID
        /// first to keep the total row last. It flips the same initSort field, so the direction
        /// alternates across both grids.
        /// </summary>
        private void dgvTradeF4_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvTradeF4.DataSource == null)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            // The cast assumes the grid is bound to a DataView, as FillTrade and
            // cboF4_SelectedIndexChanged bind it.
            var dataview = (DataView)dgvTradeF4.DataSource;
            try
            {
                dataview.Sort = " AutoID ASC, " + dgvTradeF4.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            catch (Exception)
            {
                dataview.Sort = " " + dgvTradeF4.Columns[e.ColumnIndex].Name + initSort;
            }
            finally
            {
                // Runs even when the fallback sort was used, so every header click flips the
                // direction for the next click.
                if (initSort == " ASC ")
                {
                    initSort = " Desc ";
                }
                else
                {
                    initSort = " ASC ";
                }
            }
        }
    }
}
