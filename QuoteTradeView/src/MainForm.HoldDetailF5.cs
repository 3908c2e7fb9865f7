/*
 * Builds and maintains MainForm's F5 hold-detail grid, and also writes alert entries to an XML
 * file. Column layout and visibility come from an INI file chosen by the user's identity type, and
 * a right-click menu toggles columns, saves the layout and exports to Excel. Hold records arrive
 * either synchronously or through an asynchronous query whose callback is passed to
 * FillHoldDetailF5 via synchronizationContest.Send. That method builds a DataTable whose computed
 * columns derive floating profit from prices, appends a total row, and binds a DataView sorted by
 * HoldID descending. Right-clicking a holding row enables the close, withdraw and delivery
 * actions, but not on the total row.
 */
#region 引用命名

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using QuoteProtocol.Zenvovel;
using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService;
using QuoteService.Enum;
using QuoteService.Handle;
using QuoteService.Service;
using SYSCommon;
using SYSCommon.Enum;
using SYSCommon.Library;
using UtilCommon;
using QuoteTradeView.VO;


#endregion



namespace QuoteTradeView
{
    /// <summary>
    /// F5持仓明细界面
    /// </summary>
    public partial class MainForm
    {
        #region...private...

        #region...方法...

        /// <summary>
        /// 写入预警信息
        /// </summary>
        private void WriteMessage()
        {
            // Writes one alert entry by pairing six header names with six values by position; the
            // AlertOption slot is written as an empty string.
            try
            {
                string[] head = {"AlertID","AlertType","AlertOption","AlertCondition",
                "DQZ","TriggedTime"};
                // alertRowid is used as a 1-based number: AlertType is read from dgvAlertInfo row
                // alertRowid - 1, so alertRowid 1 reads grid row 0.
                string[] body = {alertRowid.ToString(),
                            (string)(dgvAlertInfo.Rows[alertRowid-1].Cells["AlertType"]).Value,
                            "",
                            alertMessage,
                            currentValue,
                            dateTime
                        };
                // The file named by alertMessageFileName is created before the write; any failure
                // in the grid lookup, the file creation or the write lands in the catch and is
                // only logged.
                Library.XmlFileHandle xmfile = new Library.XmlFileHandle();
                xmfile.CreateFile(alertMessageFileName);
                xmfile.WriteXmlData(head, body);
               
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("写入预警信息出错，错误原因：" + ex.Message);
            }
        } 
        /// <summary>
        /// Stores the double-clicked row in alertRowIndex before calling UpdateAlertInfo, so the
        /// field already holds this row during that call; header double-clicks store RowIndex -1
        /// unchanged.
        /// </summary>
        private void dgvAlertInfo_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.alertRowIndex = e.RowIndex;
            UpdateAlertInfo();
        }   
        /// <summary>
        /// 初始化持仓明细DataGridView的列
        /// </summary>
        public void InitHoldDetailColumnInfoF5()
        {
            // Client users get QuoteHoldDetailItemF5.ini and every other identity type gets the
            // member file. The chosen file stays in holdDetailIniFileF5, so
            // SaveHoldDetailPlotF5_Click later writes the layout back into the same file.
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Client)
            {
                holdDetailIniFileF5 = new UtilFile.INI.IniFile(string.Format("{0}{1}{2}", 
                     System.AppDomain.CurrentDomain.BaseDirectory, @"QuoteModule/Config/QuoteItems/", "QuoteHoldDetailItemF5.ini"));
            
            }
            else
            {
                holdDetailIniFileF5 = new UtilFile.INI.IniFile(string.Format("{0}{1}{2}", 
                     System.AppDomain.CurrentDomain.BaseDirectory, @"QuoteModule/Config/QuoteItems/", "QuoteHoldDetaiMemberlItemF5.ini"));
            }
            // Reads every key of the QuoteHoldDetailF5 section and turns it into per-column
            // settings. dictHoldDetailColumnInfoF5 must be filled here before the context menu and
            // GetHoldDetailDataSet are built, because both iterate over it.
            Dictionary<string, string> dictColumnDataInfoConfig = holdDetailIniFileF5.GetAllKeyValue("QuoteHoldDetailF5");
            dictHoldDetailColumnInfoF5 = Library.DataGridViewHandle.GetDataGridViewColumnInfo(dictColumnDataInfoConfig);
            Library.DataGridViewHandle.InitDataGridViewColumn(dgvHoldDetailF5, dictHoldDetailColumnInfoF5);
        }

        /// <summary>
        /// 初始化持仓明细DataGridView的右键
        /// </summary>
        private void InitHoldDetailContextMenuStripF5()
        {
            try
            {
                // ShowItems is a parent entry whose drop-down gets one checkable item per
                // displayable configured column.
                ToolStripMenuItem holdDetailshowItems = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripHoldDetailF5.Items.Add(holdDetailshowItems);

                foreach (KeyValuePair<string, ColItemInfoVO> pair in dictHoldDetailColumnInfoF5)
                {
                    // Columns marked NotDisplay get no menu item, so the user cannot toggle them.
                    // Each item's Name is set to the column key, and the item itself is passed as
                    // sender to the shared click handler.
                    ColItemInfoVO dataDisplayVo = dictHoldDetailColumnInfoF5[pair.Key];
                    if (dataDisplayVo.DisplayType == (int)EColumnDisplayType.NotDisplay)
                    {
                        continue;
                    }
                    string data = Library.ReaderResourceObject.GetResourceString(pair.Key);
                    ToolStripMenuItem holdDetailShowItem = new ToolStripMenuItem(data, null, null, pair.Key);
                    holdDetailshowItems.DropDownItems.Add(holdDetailShowItem);
                    // The check mark starts from the configured default: DefaultDisplay starts
                    // checked, and any other displayable type starts unchecked.
                    if (dataDisplayVo.DisplayType == (int)EColumnDisplayType.DefaultDisplay)
                    {
                        holdDetailShowItem.Checked = true;
                    }
                    else
                    {
                        holdDetailShowItem.Checked = false;
                    }
                    holdDetailShowItem.Click += HoldDetailStripMenuItemsF5_Click;
                }
                // After the column list come a layout-save item and an export submenu whose single
                // entry, named "XLS", sends the grid to Excel.
                ToolStripMenuItem savePlot = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripHoldDetailF5.Items.Add(savePlot);
                savePlot.Click += new System.EventHandler(this.SaveHoldDetailPlotF5_Click);
                ToolStripMenuItem holdDetailDataExport = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripHoldDetailF5.Items.Add(holdDetailDataExport);

                ToolStripMenuItem holdDetailExportToExcel = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("ExportToXLS"),
                                                                            null, null, "XLS");
                holdDetailDataExport.DropDownItems.Add(holdDetailExportToExcel);
                holdDetailExportToExcel.Click += new System.EventHandler(this.HoldDetailExportF5_Click);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("填充F5持仓明细datagridview出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        ///初始化持仓明细右键菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HoldDetailStripMenuItemsF5_Click(object sender, EventArgs e)
        {
            // Every column item shares this handler; the clicked item arrives as sender and is
            // forwarded together with the column settings and the grid.
            Library.DataGridViewHandle.ShowDataGridViewItems(sender, dictHoldDetailColumnInfoF5, dgvHoldDetailF5);
        }

        /// <summary>
        /// 存储持仓明细样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveHoldDetailPlotF5_Click(object sender, EventArgs e)
        {
            // Saves into the QuoteHoldDetailF5 section of the INI file picked in
            // InitHoldDetailColumnInfoF5, which is the same section the columns were read from.
            Library.DataGridViewHandle.SaveDataGridViewPlot(holdDetailIniFileF5, "QuoteHoldDetailF5", dictHoldDetailColumnInfoF5, dgvHoldDetailF5);
        }

        /// <summary>
        /// 导出样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HoldDetailExportF5_Click(object sender, EventArgs e)
        {
            Library.DataGridViewHandle.DataGridViewToExcel(dgvHoldDetailF5);
        }

        /// <summary>
        /// 根据持仓数值变正或变负改变颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoldDetailF5_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Takes the same lock that guards rebuilding the table and replacing its total row, so
            // formatting and those updates cannot run at the same time on different threads.
            lock (lockHoldDetailTableF5)
            {
                try
                {
                    // Only the three profit columns are colored. If the grid lacks one of these
                    // names, the name lookup yields null, and the resulting exception is caught
                    // and logged.
                    if (e.ColumnIndex == dgvHoldDetailF5.Columns["FloatingPL"].Index ||
                        e.ColumnIndex == dgvHoldDetailF5.Columns["HoldingFloat"].Index ||
                        e.ColumnIndex == dgvHoldDetailF5.Columns["TotalFloat"].Index
                        )
                    {
                        // The sign of the value picks the color: 12.5 gets UpColor, 0 gets
                        // EqualsColor and -3 gets DownColor. The selection color is set as well,
                        // so a selected row keeps the same coloring.
                        double DMarketData = ConvertType.StrToDouble(e.Value.ToString());
                        if (DMarketData > 0)
                        {

                            e.CellStyle.ForeColor = SysColors.UpColor;
                            e.CellStyle.SelectionForeColor = SysColors.UpColor;
                        }
                        else if (DMarketData == 0)
                        {
                            e.CellStyle.ForeColor = SysColors.EqualsColor;
                            e.CellStyle.SelectionForeColor = SysColors.EqualsColor;
                        }
                        else
                        {
                            e.CellStyle.ForeColor = SysColors.DownColor;
                            e.CellStyle.SelectionForeColor = SysColors.DownColor;
                        }

                    }
                }
                catch (Exception ex)
                {
                    QuoteMemoryData.GetInstance().QuoteLogger.Error("设置F5持仓明细单元格颜色出错，错误原因：" + ex.Message);
                }

            }
        }



        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmRefreshF5_Click(object sender, EventArgs e)
        {
            // Refresh goes through TabSelect with the configured button refresh time rather than
            // calling a query directly.
            TabSelect(Config.ButtonRefreshTime);
        }

        /// <summary>
        /// 查询5000条持仓明细
        /// </summary>
        private void QueryMuchHoldDetailF5()
        {
            // Synchronous variant: asks holdDetailQueryServiceF5 for the hold list on the calling
            // thread and fills the grid at once. It relies on QueryHoldDetailF5 having created the
            // service; with a null service the call throws, and the error is only logged.
            try
            {
                List<HoldDetailCollectionVO> daPai = holdDetailQueryServiceF5.GetHoldDetailViewInfo();
                FillHoldDetailF5(daPai);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询持仓明细出错：错误原因为：" + ex.Message);
                return;
            }
        }

        /// <summary>
        /// 查询持仓明细
        /// </summary>
        private void QueryHoldDetailF5()
        {
            // The query service is created on first use and kept for later calls, including
            // QueryMuchHoldDetailF5. The query runs asynchronously and hands its result to
            // FillHoldDetailCallbackF5.
            WaitCallback holdDetailQueryCallback = new WaitCallback(FillHoldDetailCallbackF5);
            if (holdDetailQueryServiceF5 == null)
            {
                holdDetailQueryServiceF5 = new HoldDetailQueryService();
            }
            try
            {
                holdDetailQueryServiceF5.QueryHoldDetailByAsync(holdDetailQueryCallback);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询持仓明细出错：错误原因为：" + ex.Message);
                return;
            }
        }

        /// <summary>
        /// 填充持仓明细回调
        /// </summary>
        /// <param name="o"></param>
        private void FillHoldDetailCallbackF5(object o)
        {
            // Send is synchronous: the query thread waits until FillHoldDetailF5 has run through
            // synchronizationContest, so the grid and its DataSource are changed via that context.
            SendOrPostCallback callBack = new SendOrPostCallback(FillHoldDetailF5);
            synchronizationContest.Send(callBack, o);
            
        }

        
        /// <summary>
        /// 填充持仓明细
        /// </summary>
        /// <param name="o"></param>
        public void FillHoldDetailF5(object o)
        {
            // A null result leaves the grid untouched. So does an empty list, since nothing below
            // runs without at least one record. A payload that is not a List of
            // HoldDetailCollectionVO fails the cast, and the error is logged.
            if (o == null)
            {
                return;
            }
            try
            {
                List<HoldDetailCollectionVO> holdDetailInfoList = (List<HoldDetailCollectionVO>)o;

                if (holdDetailInfoList.Count > 0)
                {
                    // The new DataSet replaces holdDetailDataSetF5 under the lock.
                    // GetHoldDetailDataSet returns null on error, and the next check then skips
                    // binding, so the grid keeps its previous source.
                    lock (lockHoldDetailTableF5)
                    {
                        holdDetailDataSetF5 = GetHoldDetailDataSet(holdDetailInfoList, dictHoldDetailColumnInfoF5);
                    }

                    if (holdDetailDataSetF5 != null)
                    {
                        // UpdateHoldDetailInfoF5 is called only outside the RISK and CLOSED_RISK
                        // states.
                        if (QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.RISK &&
                            QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.CLOSED_RISK)
                        {
                            UpdateHoldDetailInfoF5(null);
                        }
                        // The total row is added to the table itself, under the lock, before the
                        // view is built. It is only added when the table has more than one row.
                        lock (lockHoldDetailTableF5)
                        {
                            DataTableAddHoldDetailSumF5(holdDetailDataSetF5.Tables["HoldDetailTable"]);
                        }

                        // The total row has no HoldID, and DBNull sorts below every value, so
                        // under this descending sort it ends up last.
                        // dgvHoldDetailF5_CellMouseDown relies on this when it treats the last
                        // grid row as the total.
                        DataView dv = new DataView(holdDetailDataSetF5.Tables["HoldDetailTable"]);
                        dgvHoldDetailF5.DataSource = dv;
                        dv.Sort = "HoldID desc ";
                    }
                }

            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("填充F5持仓明细datagridview出错，错误原因：" + ex.Message);
            }

        }


        /// <summary>
        /// Double-clicks on the F5 grid reuse the F2 grid's handler, passing this grid as sender.
        /// </summary>
        private void dgvHoldDetailF5_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgvHoldDetailF2_CellMouseDoubleClick(sender, e);
        }
        /// <summary>
        /// A mouse press on the grid resets all five position actions to disabled; only
        /// dgvHoldDetailF5_CellMouseDown enables them, for a right-click on a holding row.
        /// </summary>
        private void dgvHoldDetailF5_MouseDown(object sender, MouseEventArgs e)
        {
            tsmZJCloseWarehouseF5.Enabled = false;
            tsmSJCloseWarehouseF5.Enabled = false;
            tsmWithdrawLossPriceF5.Enabled = false;
            tsmWithdrawProfitPriceF5.Enabled = false;
            tsmDeliveryApplyF5.Enabled = false;
        }
        private void dgvHoldDetailF5_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Acts only on right-clicks on data rows, because header clicks carry RowIndex -1. The
            // clicked row becomes the only selection, and its index is kept in holdDetailRowIndex.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                this.dgvHoldDetailF5.ClearSelection();
                this.dgvHoldDetailF5.Rows[e.RowIndex].Selected = true;
                this.holdDetailRowIndex = e.RowIndex;

                // With more than one row, the last row is the total row, because a total is only
                // added above a single holding; a lone row has no total and stays actionable.
                // Example: three holdings give four rows, so right-clicking index 3 disables every
                // action, while indexes 0 to 2 enable them.
                if (this.dgvHoldDetailF5.Rows.Count == 1 ||
                    (this.dgvHoldDetailF5.Rows.Count != 1 && this.holdDetailRowIndex != dgvHoldDetailF5.Rows.Count - 1)
                    )
                {
                    tsmZJCloseWarehouseF5.Enabled = true;
                    tsmSJCloseWarehouseF5.Enabled = true;
                    tsmWithdrawLossPriceF5.Enabled = true;
                    tsmWithdrawProfitPriceF5.Enabled = true;
                    tsmDeliveryApplyF5.Enabled = true;
                    // The stop-loss and stop-profit withdraw items are switched off again when the
                    // row's stored price is empty or parses to 0.
                    string sprice = this.dgvHoldDetailF5.Rows[e.RowIndex].Cells["StopLossPrice"].Value.ToString().Trim();
                    string gprice = this.dgvHoldDetailF5.Rows[e.RowIndex].Cells["StopProfitPrice"].Value.ToString().Trim();
                    if (sprice.Length == 0 ||
                        ConvertType.StrToDouble(sprice) == 0
                        )
                    {
                        tsmWithdrawLossPriceF5.Enabled = false;
                    }
                    if (gprice.Length == 0 ||
                        ConvertType.StrToDouble(gprice) == 0
                        )
                    {
                        tsmWithdrawProfitPriceF5.Enabled = false;
                    }
                }
                else
                {
                    tsmZJCloseWarehouseF5.Enabled = false;
                    tsmSJCloseWarehouseF5.Enabled = false;
                    tsmWithdrawLossPriceF5.Enabled = false;
                    tsmWithdrawProfitPriceF5.Enabled = false;
                    tsmDeliveryApplyF5.Enabled = false;
                }
                // The menu opens at the current cursor position converted to grid client
                // coordinates, not at the cell-relative location in the event.
                Point p = dgvHoldDetailF5.PointToClient(Cursor.Position);
                contextMenuStripHoldDetailF5.Show(dgvHoldDetailF5, p);
            }
        }

        /// <summary>
        /// These five handlers forward to shared methods; which of them is enabled was decided in
        /// dgvHoldDetailF5_CellMouseDown.
        /// </summary>
        private void tsmSJCloseWarehouseF5_Click(object sender, EventArgs e)
        {
            SJCloseWarehouse();
        }

        private void tsmZJCloseWarehouseF5_Click(object sender, EventArgs e)
        {
            ZJCloseWarehouse();
        }

        private void tsmWithdrawLossPriceF5_Click(object sender, EventArgs e)
        {
            WithdrawLossPrice();
        }

        private void tsmWithdrawProfitPriceF5_Click(object sender, EventArgs e)
        {
            WithdrawProfitPrice();
        }

        private void tsmDeliveryApplyF5_Click(object sender, EventArgs e)
        {
            DeliveryApply();
        }

        /// <summary>
        /// 添加持仓明细汇总
        /// </summary>
        /// <param name="data"></param>
        private void DataTableAddHoldDetailSumF5(DataTable data)
        {


            // Any earlier total row is removed first so that repeated calls do not stack totals.
            // The common case is a total in the last position; otherwise the table is scanned for
            // a row whose CommodityName equals TOTAL.
            if (data.Rows.Count > 1 && data.Rows[data.Rows.Count - 1]["CommodityName"].ToString() == Library.ReaderResourceObject.TOTAL)
            {
                data.Rows.RemoveAt(data.Rows.Count - 1);
            }
            else
            {
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    if (data.Rows[i]["CommodityName"].ToString() == Library.ReaderResourceObject.TOTAL)
                    {
                        data.Rows.RemoveAt(i);
                    }
                }

            }
            // A new total is built only for two or more rows, since a single holding needs no
            // total, and dgvHoldDetailF5_CellMouseDown depends on that rule. The AutoID column is
            // created if it is missing, and the total row gets 100000 there.
            if (data.Rows.Count > 1)
            {
                Int64 OpenQuantity = 0;
                Int64 CurHoldQuantity = 0;
                double FloatingPL = 0;
                double OccupyMargin = 0;
                double HoldingFloat = 0;
                double TotalFloat = 0;
                if (!data.Columns.Contains("AutoID"))
                {
                    data.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                // The casts require OpenQuantity and CurHoldQuantity to be Int64 columns and the
                // money columns to be double; a DBNull or any other type throws, and the exception
                // reaches the caller's catch. HoldingFloat and TotalFloat are summed but not
                // written, because GetHoldDetailDataSet gives those columns expressions in every
                // state.
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    OpenQuantity += ((Int64)data.Rows[i]["OpenQuantity"]);
                    CurHoldQuantity += ((Int64)data.Rows[i]["CurHoldQuantity"]);
                    OccupyMargin += ((double)data.Rows[i]["OccupyMargin"]);
                    FloatingPL += ((double)data.Rows[i]["FloatingPL"]);
                    HoldingFloat += ((double)data.Rows[i]["HoldingFloat"]);
                    TotalFloat += ((double)data.Rows[i]["TotalFloat"]);
                }

                string str = Library.ReaderResourceObject.TOTALNUM;
                DataRow row = data.NewRow();
                row["CommodityName"] = Library.ReaderResourceObject.TOTAL;
                // The count is taken before the total row is added, so three holdings format
                // TOTALNUM with 3.
                row["BuySellText"] = string.Format(str, data.Rows.Count);
                row["OpenQuantity"] = OpenQuantity;
                row["CurHoldQuantity"] = CurHoldQuantity;
                row["OccupyMargin"] = OccupyMargin;
                // FloatingPL is stored only in RISK and CLOSED_RISK, where the column has no
                // expression. In the other states its expression yields Sum(FloatingPLHidden) on
                // the row whose CommodityName is '总计'.
                if (QuoteMemoryData.GetInstance().CurSystemStatus == ESystemStatus.CLOSED_RISK ||
                    QuoteMemoryData.GetInstance().CurSystemStatus == ESystemStatus.RISK
                    )
                {
                    row["FloatingPL"] = FloatingPL;
                }
                row["AutoID"] = 100000;
                data.Rows.Add(row);

            }
        }

        /// <summary>
        /// 添加持仓明细DataView汇总
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddHoldDetailSumF5(DataView dataView)
        {
            try
            {
                // Applies the same total-row logic as DataTableAddHoldDetailSumF5, but through a
                // DataView, so the view's rows decide what is counted. Deleting through a view
                // needs AllowDelete, and AddNew below needs AllowNew, so both flags are switched
                // on first.
                if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == Library.ReaderResourceObject.TOTAL)
                {
                    dataView.AllowDelete = true;
                    dataView.Delete(dataView.Count - 1);
                }
                else
                {
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        if (dataView[i].Row["CommodityName"].ToString() == Library.ReaderResourceObject.TOTAL)
                        {
                            dataView.AllowDelete = true;
                            dataView.Delete(i);
                        }
                    }

                }
                if (dataView.Count > 1)
                {
                    dataView.AllowNew = true;
                    Int64 OpenQuantity = 0;
                    Int64 CurHoldQuantity = 0;
                    double OccupyMargin = 0;
                    double FloatingPL = 0;
                    double HoldingFloat = 0;
                    double TotalFloat = 0;
                    if (!dataView.Table.Columns.Contains("AutoID"))
                    {
                        dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                    }
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        OpenQuantity += ((Int64)dataView[i].Row["OpenQuantity"]);
                        CurHoldQuantity += ((Int64)dataView[i].Row["CurHoldQuantity"]);
                        OccupyMargin += ((double)dataView[i].Row["OccupyMargin"]);
                        FloatingPL += ((double)dataView[i].Row["FloatingPL"]);
                        HoldingFloat += ((double)dataView[i].Row["HoldingFloat"]);
                        TotalFloat += ((double)dataView[i].Row["TotalFloat"]);
                    }

                    string str = Library.ReaderResourceObject.TOTALNUM;
                    // AddNew makes the new row part of dataView.Count, so Count - 1 is the number
                    // of holdings: three holdings give Count 4 after AddNew, and TOTALNUM is
                    // formatted with 3. Unlike the table version, all three profit totals are
                    // written into this row.
                    DataRowView row = dataView.AddNew();
                    row["CommodityName"] = Library.ReaderResourceObject.TOTAL;
                    row["BuySellText"] = string.Format(str, dataView.Count - 1);
                    row["OpenQuantity"] = OpenQuantity;
                    row["CurHoldQuantity"] = CurHoldQuantity;
                    row["OccupyMargin"] = OccupyMargin;
                    row["FloatingPL"] = FloatingPL;
                    row["HoldingFloat"] = HoldingFloat;
                    row["TotalFloat"] = TotalFloat;
                    row["AutoID"] = 100000;
                    dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("添加F5持仓明细合计行出错" + ex.Message);
            }
        }

        /// <summary>
        /// 获取持仓明细DataSet
        /// </summary>
        /// <param name="holdDetailInfoList"></param>
        /// <param name="dictHoldDetailColumnInfo"></param>
        /// <returns></returns>
        private DataSet GetHoldDetailDataSet(List<HoldDetailCollectionVO> holdDetailInfoList, Dictionary<string, ColItemInfoVO> dictHoldDetailColumnInfo)
        {
            // Builds a one-table DataSet named HoldDetailTable from the configured columns, then
            // adds one row per open holding. Any exception returns null, which FillHoldDetailF5
            // treats as having no new data.
            DataSet dataSet = new DataSet();
            DataTable DataTableHoldDetail = new DataTable("HoldDetailTable");

            try
            {
                // Adds one column per config key, in dictionary order, with its .NET type taken
                // from the configured DataType code.
                foreach (KeyValuePair<string, ColItemInfoVO> pair in dictHoldDetailColumnInfo)
                {
                    Type type = Library.DataGridViewHandle.GetColumnType(pair.Value.DataType);
                    DataColumn holdDetailColumn = new DataColumn(pair.Key, type);
                    DataTableHoldDetail.Columns.Add(holdDetailColumn);
                }
                // The three Hidden helper columns hold per-row values that the visible columns
                // aggregate. A column expression cannot refer to itself, so the visible
                // FloatingPL, HoldingFloat and TotalFloat read these helpers instead; all three
                // use type code 2.
                if (!DataTableHoldDetail.Columns.Contains("FloatingPLHidden"))
                {

                    Type type = Library.DataGridViewHandle.GetColumnType(2);
                    DataColumn column = new DataColumn("FloatingPLHidden", type);
                    DataTableHoldDetail.Columns.Add(column);
                }

                if (!DataTableHoldDetail.Columns.Contains("HoldingFloatHidden"))
                {

                    Type type = Library.DataGridViewHandle.GetColumnType(2);
                    DataColumn column = new DataColumn("HoldingFloatHidden", type);
                    DataTableHoldDetail.Columns.Add(column);
                }

                if (!DataTableHoldDetail.Columns.Contains("TotalFloatHidden"))
                {

                    Type type = Library.DataGridViewHandle.GetColumnType(2);
                    DataColumn column = new DataColumn("TotalFloatHidden", type);
                    DataTableHoldDetail.Columns.Add(column);

                }
                #region 非封闭系统

                // Outside RISK and CLOSED_RISK, floating profit is computed locally from the close
                // price. A buy (BuySell=1) gains when the price rises, and a sell is negated: hold
                // price 100, close 105, 2 lots, Unit 10 gives 100 for a buy and -100 for a sell.
                // These expressions need the referenced columns in the config; if one is missing,
                // setting the expression throws and the method returns null.
                if (QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.RISK &&
                    QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.CLOSED_RISK
                    )
                {
                    if(DataTableHoldDetail.Columns.Contains("FloatingPLHidden"))
                    {
                        DataTableHoldDetail.Columns["FloatingPLHidden"].Expression = "iif(BuySell=1,(ClosePrice -HoldPrice)*CurHoldQuantity*Unit,-(ClosePrice -HoldPrice)*CurHoldQuantity*Unit)";
                    }
                    if(DataTableHoldDetail.Columns.Contains("FloatingPL"))
                    {
                        // On the row named '总计' the visible column shows the sum of the hidden
                        // column over the table; every other row shows its own hidden value.
                        DataTableHoldDetail.Columns["FloatingPL"].Expression = "iif(CommodityName='总计',Sum(FloatingPLHidden),FloatingPLHidden)";
                    }
                    if(DataTableHoldDetail.Columns.Contains("HoldingFloatHidden"))
                    {
                        // Holding float compares the hold price with the open price in the same
                        // signed way: a buy opened at 98 and held at 100, with 2 lots and Unit 10,
                        // gives 40.
                        DataTableHoldDetail.Columns["HoldingFloatHidden"].Expression = "iif(BuySell=1,(HoldPrice -OpenPrice)*CurHoldQuantity*Unit,-(HoldPrice -OpenPrice)*CurHoldQuantity*Unit)";
                    }
                    if(DataTableHoldDetail.Columns.Contains("HoldingFloat"))
                    {
                        DataTableHoldDetail.Columns["HoldingFloat"].Expression = "iif(CommodityName='总计',Sum(HoldingFloatHidden),HoldingFloatHidden)";
                    }
                    if(DataTableHoldDetail.Columns.Contains("TotalFloatHidden"))
                    {
                        DataTableHoldDetail.Columns["TotalFloatHidden"].Expression = "FloatingPL+HoldingFloat";
                    }
                    if(DataTableHoldDetail.Columns.Contains("TotalFloat"))
                    {
                        // The division by 2 makes up for the total row itself: its
                        // TotalFloatHidden already equals the sum over the detail rows, so Sum
                        // over the whole table counts each amount twice. Holdings of 10 and 20
                        // give the total row a hidden value of 30, a Sum of 60, and a TotalFloat
                        // of 30.
                        DataTableHoldDetail.Columns["TotalFloat"].Expression = "iif(CommodityName='总计',Sum(TotalFloatHidden)/2,TotalFloatHidden)";
                    }
                }
                #endregion
                #region 封闭系统
                // In RISK and CLOSED_RISK, FloatingPL has no expression and holds the value sent
                // with each record; only HoldingFloat and TotalFloat are computed.
                if (QuoteMemoryData.GetInstance().CurSystemStatus == ESystemStatus.CLOSED_RISK ||
                    QuoteMemoryData.GetInstance().CurSystemStatus == ESystemStatus.RISK
                    )
                {
                    if(DataTableHoldDetail.Columns.Contains("HoldingFloatHidden"))
                    {
                        DataTableHoldDetail.Columns["HoldingFloatHidden"].Expression = "iif(BuySell=1,(HoldPrice -OpenPrice)*CurHoldQuantity*Unit,-(HoldPrice -OpenPrice)*CurHoldQuantity*Unit)";
                    }
                    if(DataTableHoldDetail.Columns.Contains("HoldingFloat"))
                    {
                        DataTableHoldDetail.Columns["HoldingFloat"].Expression = "iif(CommodityName='总计',Sum(HoldingFloatHidden),HoldingFloatHidden)";
                    }
                    if(DataTableHoldDetail.Columns.Contains("TotalFloatHidden"))
                    {
                        DataTableHoldDetail.Columns["TotalFloatHidden"].Expression = "FloatingPL+HoldingFloat";
                    }
                    if(DataTableHoldDetail.Columns.Contains("TotalFloat"))
                    {
                        DataTableHoldDetail.Columns["TotalFloat"].Expression = "iif(CommodityName='总计',Sum(TotalFloatHidden)/2,TotalFloatHidden)";
                    }
                }
                #endregion
               
                // All expressions are in place before any row is added, so rows get computed
                // values as soon as they join the table.
                dataSet.Tables.Add(DataTableHoldDetail);
                DataRow newRow;
                for (int i = 0; i < holdDetailInfoList.Count; i++)
                {
                    HoldDetailCollectionVO holdDetail = holdDetailInfoList[i];
                    // Records with a zero or negative current quantity are skipped, so they never
                    // appear in the table.
                    if (holdDetail.CurHoldQuantity <= 0)
                    {
                        continue;
                    }
                    newRow = DataTableHoldDetail.NewRow();
                    // Each field is written only if the config defines a matching column; a layout
                    // without that column simply drops the field.
                    if (DataTableHoldDetail.Columns.Contains("CurHoldQuantity")) { newRow["CurHoldQuantity"] = holdDetail.CurHoldQuantity; }
                    if (DataTableHoldDetail.Columns.Contains("HoldID")) { newRow["HoldID"] = holdDetail.HoldNO; }
                    if (DataTableHoldDetail.Columns.Contains("CommodityName"))
                    {

                        // Name and unit come from the commodity collection keyed by CommodityID.
                        // An unknown commodity shows "--" and gets Unit 0, which makes its
                        // computed profits 0.
                        Dictionary<string, CommodityCollectionVO> dictCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

                        if (dictCommodity != null && dictCommodity.ContainsKey(holdDetail.CommodityID))
                        {
                            newRow["CommodityName"] = dictCommodity[holdDetail.CommodityID].CommodityName;
                        }
                        else
                        {
                            newRow["CommodityName"] = "--";
                        }
                    }
                    if (DataTableHoldDetail.Columns.Contains("Unit"))
                    {
                        Dictionary<string, CommodityCollectionVO> dictCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

                        if (dictCommodity != null && dictCommodity.ContainsKey(holdDetail.CommodityID))
                        {
                            newRow["Unit"] = dictCommodity[holdDetail.CommodityID].Unit;
                        }
                        else
                        {
                            newRow["Unit"] = 0;
                        }
                    }
                    // The side text is looked up as resource BUYSELL plus the side code, for
                    // example BUYSELL1 for BuySell 1.
                    if (DataTableHoldDetail.Columns.Contains("BuySellText")) { newRow["BuySellText"] = Library.ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", holdDetail.BuySell)); }
                    if (DataTableHoldDetail.Columns.Contains("OpenQuantity")) { newRow["OpenQuantity"] = holdDetail.OpenQuantity; }
                    if (DataTableHoldDetail.Columns.Contains("OpenPrice")) { newRow["OpenPrice"] = holdDetail.OpenPrice; }
                    if (DataTableHoldDetail.Columns.Contains("HoldPrice")) { newRow["HoldPrice"] = holdDetail.HoldPrice; }
                    if (DataTableHoldDetail.Columns.Contains("ClosePrice")) {
                        if (QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.RISK &&
                            QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.CLOSED_RISK
                            )
                        {
                            // The close price is the opposite side of the quote: a buy closes at
                            // SellPrice and a sell at BuyPrice. Client and member users read
                            // different quote sources.
                            EIdentity  identityType=(EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                            // A BuySell other than 1 or 2 leaves ClosePrice unset, and an identity
                            // other than Client or Member does the same; a commodity missing from
                            // the quote collection gets 0.
                            if (identityType == EIdentity.Client)
                            {
                                Dictionary<string, CommDataCollectionVO> dictCommData = (Dictionary<string, CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();
                                if (dictCommData != null && dictCommData.ContainsKey(holdDetail.CommodityID))
                                {
                                    if (holdDetail.BuySell == 1)
                                    {
                                        newRow["ClosePrice"] = dictCommData[holdDetail.CommodityID].SellPrice;
                                    }
                                    else if (holdDetail.BuySell == 2)
                                    {
                                        newRow["ClosePrice"] = dictCommData[holdDetail.CommodityID].BuyPrice;
                                    }
                                }
                                else
                                {
                                    newRow["ClosePrice"] = 0;
                                }
                            }
                            else if (identityType == EIdentity.Member)
                            {
                                Dictionary<string, CommDataMemberCollectionVO> dictCommDataMember = (Dictionary<string, CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                                if (dictCommDataMember != null && dictCommDataMember.ContainsKey(holdDetail.CommodityID))
                                {
                                    if (holdDetail.BuySell == 1)
                                    {
                                        newRow["ClosePrice"] = dictCommDataMember[holdDetail.CommodityID].SellPrice;
                                    }
                                    else if (holdDetail.BuySell == 2)
                                    {
                                        newRow["ClosePrice"] = dictCommDataMember[holdDetail.CommodityID].BuyPrice;
                                    }
                                }
                                else
                                {
                                    newRow["ClosePrice"] = 0;
                                }
                            }
                        }
                        else
                        {
                            // In RISK and CLOSED_RISK no expression uses ClosePrice, and it is set
                            // to 0.
                            newRow["ClosePrice"] = 0;
                        }
                    }
                    // The Show columns hold display text: a zero stop price appears as "--", and
                    // any other price has two decimals, so 12.5 shows as 12.50. The numeric price
                    // columns keep the raw value that dgvHoldDetailF5_CellMouseDown checks.
                    if (DataTableHoldDetail.Columns.Contains("StopLossShow")) { newRow["StopLossShow"] = holdDetail.StopLossPrice != 0 ? holdDetail.StopLossPrice.ToString("f2") : "--"; }
                    if (DataTableHoldDetail.Columns.Contains("StopLossPrice")) { newRow["StopLossPrice"] = holdDetail.StopLossPrice; }
                    if (DataTableHoldDetail.Columns.Contains("StopProfitPrice")) { newRow["StopProfitPrice"] = holdDetail.StopProfitPrice; }
                    if (DataTableHoldDetail.Columns.Contains("StopProfitShow")) { newRow["StopProfitShow"] = holdDetail.StopProfitPrice != 0 ? holdDetail.StopProfitPrice.ToString("f2") : "--"; }
                    if (DataTableHoldDetail.Columns.Contains("FloatingPL")) {
                        // The record's FloatingPL is stored only in RISK and CLOSED_RISK;
                        // elsewhere 0 is written, and the column's expression supplies the value
                        // shown.
                        if (QuoteMemoryData.GetInstance().CurSystemStatus == ESystemStatus.RISK ||
                            QuoteMemoryData.GetInstance().CurSystemStatus == ESystemStatus.CLOSED_RISK
                            )
                        {
                            newRow["FloatingPL"] = holdDetail.FloatingPL;
                        }
                        else
                        {
                            newRow["FloatingPL"] = 0;
                        }
                    }
                    // HoldingFloat and TotalFloat carry expressions in every state, so the 0
                    // written here is not the value shown.
                    if (DataTableHoldDetail.Columns.Contains("HoldingFloat")) { newRow["HoldingFloat"] = 0; }
                    if (DataTableHoldDetail.Columns.Contains("TotalFloat")) { newRow["TotalFloat"] = 0; }
                    // A negative margin is shown as 0.
                    if (DataTableHoldDetail.Columns.Contains("OccupyMargin")) { newRow["OccupyMargin"] = holdDetail.Margin >= 0 ? holdDetail.Margin : 0.00; }
                    if (DataTableHoldDetail.Columns.Contains("OpenTime")) { newRow["OpenTime"] = holdDetail.OpenTime; }
                    if (DataTableHoldDetail.Columns.Contains("TradetTargetID")) { newRow["TradetTargetID"] = holdDetail.TradeTargetID; }
                    if (DataTableHoldDetail.Columns.Contains("CommodityID")) { newRow["CommodityID"] = holdDetail.CommodityID; }
                    // BuySell is stored as text, and the column expressions compare it with 1 to
                    // choose the sign.
                    if (DataTableHoldDetail.Columns.Contains("BuySell")) { newRow["BuySell"] = holdDetail.BuySell.ToString(); }
                    DataTableHoldDetail.Rows.Add(newRow);
                }
                return dataSet;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("获取F5持仓明细dataset出错，错误原因：" + ex.Message);
                return null;
            }


        }

        #endregion...方法...

        #endregion ...private...


    }
}
