/*
 * Drives the grid of pending limit opening orders and the account-information panel on the main
 * form. Order queries and withdrawals start asynchronous service calls. Their callbacks hand
 * results to the UI thread through synchronizationContest.Send. From there FillOrderF2 filters,
 * sorts and appends a total row before binding the view to dgvOrderF2, and a successful withdrawal
 * triggers a fresh order query. Account information is shown as fixed-size panels, each holding a
 * caption label and a value label stored as consecutive pairs in columnLabelList; FillFirmInfo
 * refreshes the values and AddFirmControl wraps the panels into rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Threading;
using CommunicateInterface;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilFile.INI;
using UtilSendMessage;
using QuoteService;
using QuoteService.VO;
using QuoteService.Service;
using QuoteService.Enum;
using QuoteService.Handle;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using SYSCommon;
using SYSCommon.Enum;
using SYSCommon.Library;
using UtilCommon;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using QuoteTradeView.VO;
using QuoteTradeView.Library;

namespace QuoteTradeView
{
    public partial class MainForm
    {
        #region 市价委托函数
        /// <summary>
        /// Loads the QuoteOrderF2 section of the F2 INI file under the application base directory,
        /// turns it into column descriptors kept in dictOrderColumnInfoF2, and builds the grid
        /// columns from them. The context-menu builder iterates that dictionary, and the save
        /// handler writes back through orderIniFileF2, so this has to run before either of them.
        /// </summary>
        private void InitOrderColumnInfoF2()
        {
            this.orderIniFileF2 = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "QuoteModule/Config/QuoteItems/", "QuoteOrderInfoItemF2.ini"));
            Dictionary<string, string> dictColumnInfo = orderIniFileF2.GetAllKeyValue("QuoteOrderF2");
            dictOrderColumnInfoF2 = DataGridViewHandle.GetDataGridViewColumnInfo(dictColumnInfo);
            DataGridViewHandle.InitDataGridViewColumn(this.dgvOrderF2, dictOrderColumnInfoF2);
        }

        /// <summary>
        /// 初始化委托菜单
        /// </summary>
        private void InitOrderContextMenuStripF2()
        {
            // The whole menu build is wrapped in one handler that logs failures, so an exception
            // partway through leaves only the items added before it in the menu.
            try
            {
                ToolStripMenuItem tsmiItems = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripOrderF2.Items.Add(tsmiItems);
                foreach (KeyValuePair<string, ColItemInfoVO> info in dictOrderColumnInfoF2)
                {
                    ColItemInfoVO colInfo = dictOrderColumnInfoF2[info.Key];
                    // Columns marked NotDisplay get no menu entry at all, so the user cannot
                    // switch them on from the menu.
                    if (colInfo.DisplayType == (int)EColumnDisplayType.NotDisplay)//快捷菜单里面排除掉列不显示的选项
                    {
                        continue;
                    }
                    string text = ReaderResourceObject.GetResourceString(string.Format(info.Key.ToString()));
                    // The column key becomes the item's Name, and the click handler passes the
                    // item itself as sender to ShowDataGridViewItems.
                    ToolStripMenuItem tsmiColItem = new ToolStripMenuItem(text, null, null, info.Key);
                    tsmiItems.DropDownItems.Add(tsmiColItem);
                    // Only DefaultDisplay columns start checked; every other column type that
                    // reaches this point appears in the menu unchecked.
                    if (colInfo.DisplayType == (int)EColumnDisplayType.DefaultDisplay)
                        tsmiColItem.Checked = true;
                    else
                        tsmiColItem.Checked = false;
                    tsmiColItem.Click += new EventHandler(OrderStripMenuItemsF2_Click);
                }

                //栏位保存对应的委托菜单
                ToolStripMenuItem savePlotItemOrder = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripOrderF2.Items.Add(savePlotItemOrder);
                // Saving uses the same INI file and section that InitOrderColumnInfoF2 read, so
                // the saved layout is what the next start loads.
                savePlotItemOrder.Click += new EventHandler(SaveOrderPlotF2_Click);

                //导出
                ToolStripMenuItem tsmiExprot = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripOrderF2.Items.Add(tsmiExprot);

                // The export entry's Name is "XLS"; its click handler exports dgvOrderF2
                // regardless of which entry raised it.
                ToolStripMenuItem tsmiExprotXLS = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                tsmiExprot.DropDownItems.Add(tsmiExprotXLS);
                tsmiExprotXLS.Click += new EventHandler(OrderExportF2_Click);
            }
            catch (Exception e)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("初始化市价委托快捷菜单出错，错误原因：" + e.Message);
            }
        }

        /// <summary>
        /// 委托快捷菜单项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderStripMenuItemsF2_Click(object sender, System.EventArgs e)
        {
            // One handler serves every column entry; the sender identifies which entry was
            // toggled, and the helper updates the grid against the shared column dictionary.
            DataGridViewHandle.ShowDataGridViewItems(sender, dictOrderColumnInfoF2, this.dgvOrderF2);
        }

        /// <summary>
        /// 市价委托栏位保存点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveOrderPlotF2_Click(object sender, System.EventArgs e)
        {
            DataGridViewHandle.SaveDataGridViewPlot(this.orderIniFileF2, "QuoteOrderF2", dictOrderColumnInfoF2, this.dgvOrderF2);
        }

        /// <summary>
        /// 委托导出excel会提示框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderExportF2_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(this.dgvOrderF2);
        }

        /// <summary>
        /// 取消右键菜单框的选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderF2_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse press on the grid, including one outside a row, disables the withdraw
            // item. dgvOrderF2_CellMouseDown re-enables it only for a right-clicked row that may
            // be withdrawn.
            this.tsmWithDrawOrderF2.Enabled = false;
        }

        /// <summary>
        /// 显示右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderF2_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    // Selection is moved to the clicked row, and its index is kept in
                    // dgvOrderF2RowIndex because tsmWithDrawOrderF2_Click reads the row from that
                    // field rather than from the current selection.
                    dgvOrderF2.ClearSelection();
                    dgvOrderF2.Rows[e.RowIndex].Selected = true;
                    dgvOrderF2RowIndex = e.RowIndex;

                    // When more than one row is shown, the last row is the total row appended by
                    // DataViewAddOrderSumF2, so withdrawal is disabled there. For example, two
                    // orders plus a total give three rows, and a right-click on index 2 disables
                    // the item. A single row is never a total, because no total is added for one
                    // order.
                    if (dgvOrderF2.Rows.Count != 1 && dgvOrderF2RowIndex == dgvOrderF2.Rows.Count - 1)
                    {
                        this.tsmWithDrawOrderF2.Enabled = false;
                    }
                    else
                    {
                        this.tsmWithDrawOrderF2.Enabled = true;
                    }

                    // Cursor.Position is in screen coordinates, so it is converted to grid client
                    // coordinates before the menu is shown relative to dgvOrderF2.
                    Point point = this.dgvOrderF2.PointToClient(Cursor.Position);
                    contextMenuStripOrderF2.Show(dgvOrderF2, point);
                }
            }
        }

        /// <summary>
        /// 市价委托撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmWithDrawOrderF2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The row comes from the index saved at the last right-click. The order number,
                // commodity ID and name are read from named cells, and any failure while reading
                // them, such as a null cell value, ends in the catch block below.
                if (this.dgvOrderF2.Rows.Count == 0)
                    return;
                DataGridViewRow selectRow = this.dgvOrderF2.Rows[dgvOrderF2RowIndex];
                long orderNo = ConvertType.StrToLong(selectRow.Cells["OrderNo"].Value.ToString());
                string commodityID = selectRow.Cells["CommodityID"].Value.ToString();
                string commodityName = selectRow.Cells["CommodityName"].Value.ToString();

                Dictionary<string, CommodityCollectionVO> dictCommodityCollection = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

                // A withdrawal proceeds only when the commodity collection exists and contains the
                // row's commodity ID; otherwise the click ends silently without a prompt.
                if (dictCommodityCollection != null)
                {

                    if (dictCommodityCollection.ContainsKey(commodityID))
                    {
                        CommodityCollectionVO commodityColVO = dictCommodityCollection[commodityID];
                        // The permission check applies only when a collection entry is present. A
                        // null entry skips the check and still reaches the confirmation dialog.
                        if (commodityColVO != null)
                        {
                            if (!commodityColVO.WithDrawLimitAuth)
                            {
                                MyMessageBox myMessageBox = new MyMessageBox("没有撤销指建权限", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error, QuoteService.QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon") as Icon);
                                myMessageBox.ShowDialog();
                                return;
                            }
                        }

                        DialogResult drResult = MyMessageBox.Show("确定撤销指价单吗？", "撤单", MessageBoxButtons.OKCancel, QuoteService.QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon") as Icon);

                        if (drResult == DialogResult.OK)
                        {
                            // Only the order number is set on the withdrawal condition; the
                            // commodity ID and name read above are used solely for the lookup.
                            WithDrawOrderConditionVO withDrawOrderConditionVO = new WithDrawOrderConditionVO();
                            withDrawOrderConditionVO.OrderNO = orderNo;
                            withDrawOrder(withDrawOrderConditionVO);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("撤销指价单出错：" + ex.Message);
            }
        }

        private void withDrawOrder(WithDrawOrderConditionVO withDrawOrderConditionVO)
        {
            // A null condition is ignored. Only exceptions thrown while starting the asynchronous
            // call are caught here; the result, including any failure it reports, arrives later
            // through withDrawOrderCallback.
            if (withDrawOrderConditionVO == null)
            {
                return;
            }
            WaitCallback waitCallback = new WaitCallback(withDrawOrderCallback);
            WithDrawOrderService withDrawOrderService = new WithDrawOrderService();
            try
            {
                withDrawOrderService.WithDrawOrderByAsync(withDrawOrderConditionVO, waitCallback);
            }
            catch (Exception e)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("撤销止损止盈出错，错误原因：" + e.Message);
            }
        }

        /// <summary>
        /// 撤销止损止盈回调函数
        /// </summary>
        /// <param name="o"></param>
        private void withDrawOrderCallback(object o)
        {
            SendOrPostCallback postCallback = new SendOrPostCallback(withDrawOrderMessage);
            // Send is synchronous, so the worker thread that delivered the result blocks until
            // withDrawOrderMessage returns on the UI thread. That includes the time a message box
            // stays open.
            synchronizationContest.Send(postCallback, o);
        }

        /// <summary>
        /// 撤销止损止盈结果展示
        /// </summary>
        /// <param name="result"></param>
        private void withDrawOrderMessage(Object o)
        {
            try
            {
                // A null response does nothing, and an object of another type throws on the cast
                // and is logged by the handler below.
                WithDrawOrderResponseVO withDrawOrderResponseVO = (WithDrawOrderResponseVO)o;
                if (withDrawOrderResponseVO != null)
                {
                    // A RetCode of zero or above counts as success. Only after the user confirms
                    // the success box are the order grid, the account information and the refresh
                    // flag updated.
                    if (withDrawOrderResponseVO.Result.RetCode >= 0)
                    {
                        if (MyMessageBox.Show("撤销委托操作成功！", "提示", MessageBoxButtons.OK, QuoteService.QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon") as Icon) == DialogResult.OK)
                        {
                            this.QueryMuchOrderF2();
                            this.QueryFirmInfoLable();
                            this.UpdateRefreshFlag();
                        }
                    }
                    else
                    {
                        // A failed withdrawal is reported only when QuoteSetInfo.FailShowDialog is
                        // set; otherwise the server message is dropped without notice.
                        if (QuoteSetInfo.FailShowDialog)
                        {
                            MyMessageBox myMessageBox = new MyMessageBox(withDrawOrderResponseVO.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, QuoteService.QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon") as Icon);
                            myMessageBox.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("撤销止损止盈结果出错，错误原因：" + e.Message);
            }
        }

        /// <summary>
        /// 查市价委托
        /// </summary>
        private void QueryMuchOrderF2()
        {
            // The order query service is created on first use and kept in orderQueryServiceF2, so
            // this method and QueryOrderF2 share one instance. Both send results to FillOrderF2
            // and differ only in the service method they call.
            WaitCallback waitCallback = new WaitCallback(FillOrderCallbackF2);
            if (orderQueryServiceF2 == null)
            {
                orderQueryServiceF2 = new AllOrderQueryService();
            }

            try
            {
                orderQueryServiceF2.QueryMuchAllOrderAsync(waitCallback);
            }
            catch (Exception e)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("查询委托数据出错，错误原因：" + e.Message);
            }
        }

        /// <summary>
        /// 查询委托
        /// </summary>
        private void QueryOrderF2()
        {
            // Same route as QueryMuchOrderF2, but through QueryAllOrderAsync.
            WaitCallback waitCallback = new WaitCallback(FillOrderCallbackF2);
            if (orderQueryServiceF2 == null)
            {
                orderQueryServiceF2 = new AllOrderQueryService();
            }
            try
            {
                orderQueryServiceF2.QueryAllOrderAsync(waitCallback);
            }
            catch (Exception e)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("查询委托数据出错，错误原因：" + e.Message);
            }
        }

        /// <summary>
        /// 填充委托回调委托
        /// </summary>
        /// <param name="o"></param>
        private void FillOrderCallbackF2(object o)
        {
            SendOrPostCallback postCallback = new SendOrPostCallback(FillOrderF2);
            // Send blocks the worker thread until FillOrderF2 has finished binding the grid on the
            // UI thread.
            synchronizationContest.Send(postCallback, o);
        }

        /// <summary>
        /// 添加数据到委托datagridview对象
        /// </summary>
        public void FillOrderF2(object o)
        {
            // A null result or an empty list returns early and leaves the grid bound to its
            // previous data, so an empty response does not clear the rows already shown.
            if (o == null)
                return;
            try
            {
                List<OrderInfoCollectionVO> pOrderInfoCollection = (List<OrderInfoCollectionVO>)o;
                if (pOrderInfoCollection.Count > 0)
                {
                    this.orderDataSetF2 = this.GetOrderDataSet(pOrderInfoCollection, dictOrderColumnInfoF2);
                    if (this.orderDataSetF2 != null)
                    {
                        // Keeps only orders that are still commissioned (已委托), placed as limit
                        // orders (限价) and opening (建仓). The enum values are compared as their
                        // numeric strings, produced by the "d" format.
                        string sql = " OrderStateVal='" + EOrderInfoState.HasCommissioned.ToString("d") + "' and CommissionTypeVal='" + ETradeType.XianJiaDan.ToString("d") + "' and OrderTypeVal='" + ESettleBasis.Open.ToString("d") + "'";
                        // The filtered rows are copied into a new table ordered by OrderNO
                        // descending, after AutoID. The grid is bound to that copy, not to
                        // orderDataSetF2.
                        DataTable dataTable = this.DataTableSort(this.orderDataSetF2.Tables["OrderTable"], sql, "OrderNO", "Desc");
                        // The total row is added to the view before binding, so the grid first
                        // appears with the total already in place.
                        DataViewAddOrderSumF2(dataTable.DefaultView);
                        this.dgvOrderF2.DataSource = dataTable.DefaultView;
                        dataTable.DefaultView.AllowDelete = true;
                    }
                }
            }
            catch (Exception e)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("填充市价委托datagridview出错，错误原因：" + e.Message);
            }
        }

        private DataTable DataTableSort(DataTable dtable, string sql, string columnName, string sortFld)
        {
            DataRow[] rows;
            try
            {
                // The AutoID term tries to keep a previous total row, which carries AutoID 100000.
                // Because DBNull sorts before any value, ordering on AutoID ascending first puts
                // every order (null AutoID) ahead of that total. If the table has no AutoID
                // column, the expression throws and the plain filter and sort are used instead.
                rows = dtable.Select(sql + " or AutoID='100000' ", " AutoID ASC, " + columnName + " " + sortFld);
            }
            catch (Exception)
            {
                rows = dtable.Select(sql, columnName + " " + sortFld);
            }

            // Clone copies only the schema, so the rows imported below are the only data, and the
            // returned table is detached from the source dataset.
            DataTable tb = dtable.Clone();
            tb.Clear();
            for (int i = 0; i < rows.Length; i++)
            {
                tb.ImportRow(rows[i]);
            }
            return tb;
        }

        /// <summary>
        /// 查询总额
        /// </summary>
        /// <param name="o"></param>
        private void DataViewAddOrderSumF2(DataView dataView)
        {
            //先清除上一次查询的结果
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == QuoteTradeView.Library.ReaderResourceObject.TOTAL)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityName"].ToString() == QuoteTradeView.Library.ReaderResourceObject.TOTAL)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            // Totals are built only when more than one order remains, so a single order is shown
            // without a total row. That is why the right-click check treats a one-row grid as an
            // ordinary order.
            if (dataView.Count > 1)//当结果集只有总计一行时，将无数据处理。
            {
                dataView.AllowNew = true;
                long totalQuantity = 0;
                double totalMargin = 0;
                double totalFee = 0;
                // AutoID is added on demand so the total row can carry the 100000 marker that
                // DataTableSort and the header sort rely on to keep it last.
                if (!dataView.Table.Columns.Contains("AutoID"))//查询出来数据集合中没有AutiID，新增一列
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }

                for (int i = 0; i < dataView.Count; i++)
                {
                    // The casts require Quantity to be stored as long and FrozenMargin and
                    // FrozenFee as double in the table.
                    totalQuantity = totalQuantity + (long)dataView[i].Row["Quantity"];
                    totalMargin = totalMargin + (double)dataView[i].Row["FrozenMargin"];
                    totalFee = totalFee + (double)dataView[i].Row["FrozenFee"];
                }
                string strFormat = ReaderResourceObject.TOTALNUM;
                DataRowView dataRowView = dataView.AddNew();

                dataRowView["CommodityName"] = ReaderResourceObject.TOTAL;
                // After AddNew the pending row is already counted in dataView.Count, so Count - 1
                // is the number of orders. For example, two orders give a count of 3 after AddNew,
                // and the text is formatted with 2.
                dataRowView["BuySellText"] = string.Format(strFormat, (dataView.Count - 1));
                dataRowView["Quantity"] = totalQuantity;
                dataRowView["FrozenMargin"] = totalMargin;
                dataRowView["FrozenFee"] = totalFee;
                // AutoID 100000 marks this row as the total, so sorts that start with "AutoID ASC"
                // keep it below every order.
                dataRowView["AutoID"] = 100000;

                // AutoID is given MappingType.Hidden once it has been set on the total row.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
        }

        /// <summary>
        /// 表头点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderF2_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks before any data is bound, and clicks on the row-header corner (index below
            // zero), are ignored.
            if (this.dgvOrderF2.DataSource == null)
                return;

            if (e.ColumnIndex < 0)
                return;

            DataView dataView = (DataView)(this.dgvOrderF2.DataSource);
            try
            {
                try
                {
                    // Prefixing "AutoID ASC" keeps the total row at the bottom whichever column is
                    // sorted. If the view has no AutoID column, the sort string throws and the
                    // column alone is used. The grid column Name must match a data column name for
                    // either form to work.
                    dataView.Sort = " AutoID ASC, " + dgvOrderF2.Columns[e.ColumnIndex].Name.ToString() + initSort;
                }
                catch (Exception)
                {
                    dataView.Sort = " " + dgvOrderF2.Columns[e.ColumnIndex].Name.ToString() + initSort;
                }
            }
            finally
            {
                // The direction flips in finally, after each click, even when sorting failed. If
                // initSort holds " ASC " now, this click sorts ascending and the next one
                // descending; any value other than " ASC " makes the next click ascending.
                if (initSort == " ASC ")
                    initSort = " Desc ";
                else
                {
                    initSort = " ASC ";
                }
            }
        }
        #endregion

        #region 账户信息
        private void InitFirmInfoColumnInfo()
        {
            pnlList.Clear();
            DataGridViewHandle.SetScrollHStyle(this.pnlFirmInfo);
            DataGridViewHandle.SetScrollVStyle(this.pnlFirmInfo);

            string[] firmItems = null;

            // The user's identity type picks both the INI file and the section and key to read.
            // Client and Member each have their own list, and the list is split on ';' into item
            // keys.
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Client)
            {
                firmInfoIniFile = new IniFile(string.Format("{0}{1}", EnvironmentUtil.GetFullPath("QuoteModule/Config/QuoteItems/"), "QuoteFirmInfo.ini"));
                string firmInfo = firmInfoIniFile.IniReadValue("FirmInfo", "FirmInfo");
                firmItems = firmInfo.Split(';');
            }
            else if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member)
            {
                firmInfoIniFile = new IniFile(string.Format("{0}{1}", EnvironmentUtil.GetFullPath("QuoteModule/Config/QuoteItems/"), "QouteFirmInfoMember.ini"));
                string firmInfo = firmInfoIniFile.IniReadValue("FirmInfoMember", "FirmInfoMember");
                firmItems = firmInfo.Split(';');
            }

            foreach (string colInfo in firmItems)
            {
                // FirmID and AccountStatus are shown in dedicated labels by FillFirmInfo, and
                // FirmName is not shown in the grid, so these three get no panel.
                if (colInfo == "FirmID" || colInfo == "AccountStatus" || colInfo == "FirmName")
                {
                    continue;
                }
                this.firmInfoItemList.Add(colInfo);
                this.firmInfoTextList.Add(ReaderResourceObject.GetResourceString(colInfo));
                MyPanel pnl = new MyPanel();
                // Every panel takes its width and height from the FirmControlMargin rectangle.
                // AddFirmControl uses the same rectangle for spacing, so all panels are the same
                // size.
                pnl.Size = new Size(ControlsRectangle["FirmInfo"]["FirmControlMargin"].Width, ControlsRectangle["FirmInfo"]["FirmControlMargin"].Height);
                // The caption label is added to columnLabelList before the value label, named
                // key+"Text". FillFirmInfo and AddFirmControl rely on that pairing: caption at
                // index 2i and value at 2i+1 for panel i in pnlList.
                this.columnLabelList.Add(AddFirmLabel(pnl, colInfo, ReaderResourceObject.GetResourceString(colInfo)));
                this.columnLabelList.Add(AddFirmLabel(pnl, colInfo + "Text", "0.00"));
                pnlList.Add(pnl);
                this.pnlFirmInfo.Controls.Add(pnl);
            }
            // The container's own position and size come from its stored rectangle, and
            // AddFirmControl then lays out the panels inside it.
            SetFirmControl(pnlFirmInfo);
            AddFirmControl();//解决账户信息自动换行
        }

        private void SetFirmControl(Control control)
        {
            // The stored rectangle is applied only when both the FirmInfo group and an entry named
            // after the control exist; otherwise the control keeps its designer layout.
            if (ControlsRectangle.ContainsKey("FirmInfo") && ControlsRectangle["FirmInfo"].ContainsKey(control.Name))
            {
                control.Location = new Point(ControlsRectangle["FirmInfo"][control.Name].X, ControlsRectangle["FirmInfo"][control.Name].Y);
                control.Size = new Size(ControlsRectangle["FirmInfo"][control.Name].Width, ControlsRectangle["FirmInfo"][control.Name].Height);
            }
        }

        #region 解决账户信息自动换行
        /// <summary>
        /// The resize handlers do nothing, so panels are rewrapped only when AddFirmControl is
        /// called explicitly.
        /// </summary>
        private void pnlFirmInfo_Resize(object sender, EventArgs e)
        {
        }

        private void pnlFirmInfo_SizeChanged(object sender, EventArgs e)
        {
        }
        private void AddFirmControl()
        {
            // Nothing is laid out until InitFirmInfoColumnInfo has filled the label list.
            if (columnLabelList == null || columnLabelList.Count <= 0)
            {
                return;
            }

            int left = 0;//默认的初始坐标
            int top = ControlsRectangle["FirmInfo"]["FirmControlMargin"].Y;
            int panelWidth = ControlsRectangle["FirmInfo"]["FirmControlMargin"].Width;
            int panelHeight = ControlsRectangle["FirmInfo"]["FirmControlMargin"].Height;
            // Subtracting the current scroll offsets places each panel at its position in the
            // scrolled content, because child locations in a scrolled panel are relative to the
            // visible area.
            int leftNum = this.pnlFirmInfo.HorizontalScroll.Value;
            int topNum = this.pnlFirmInfo.VerticalScroll.Value;
            //遍历这个列表，给所有的LABEL绑定需求的坐标
            for (int i = 0; i < pnlList.Count; i++)
            {
                //当发现横坐标已经超过参数设置的最大坐标是，坐标归零，纵坐标下移一行
                //添加操作的就是在新一行开始首次添加
                if (left + panelWidth >= ControlsRectangle["FirmInfo"]["pnlFirmInfo"].Width)
                {
                    left = 0;
                    top = top + panelHeight + ControlsRectangle["FirmInfo"]["FirmControlMargin"].Y;
                }
                this.pnlList[i].Location = new Point(left - leftNum, top - topNum);
                // Labels are recentred as each panel is placed, using the caption/value pairing in
                // columnLabelList.
                SetFirmLabelPosition(pnlList[i], columnLabelList[i * 2], this.columnLabelList[2 * i + 1]);
                left = left + panelWidth + ControlsRectangle["FirmInfo"]["FirmControlMargin"].X;
            }
        }
        #endregion

        private void SetFirmLabelPosition(Panel pnl, Label key, Label value)
        {
            // Text is measured with the same SixTeenFont the labels use, so the sizes match what
            // the AutoSize labels draw.
            Graphics g = this.CreateGraphics();
            SizeF sizeKey = g.MeasureString(key.Text, QuoteFont.SixTeenFont);
            SizeF sizeValue = g.MeasureString(value.Text, QuoteFont.SixTeenFont);
            int height = ControlsRectangle["FirmInfo"]["FirmControlMargin"].X;
            // The caption and value are stacked with a gap equal to FirmControlMargin.X, and the
            // block is centred vertically. For example, a 60-pixel panel with 20-pixel texts and a
            // 10-pixel gap puts the caption at y = 30 - 50/2 = 5 and the value at y = 30 + 5 = 35.
            key.Location = new Point(((int)(pnl.Width - sizeKey.Width)) / 2, (int)((pnl.Height / 2) - (sizeKey.Height + height + sizeValue.Height) / 2));
            value.Location = new Point((int)((pnl.Width - sizeValue.Width) / 2), pnl.Height / 2 + height / 2);
        }

        private Label AddFirmLabel(MyPanel pnl, string name, string text)
        {
            // The panel colours are set on every call, so each panel gets them twice; this is
            // harmless because the values are the same.
            pnl.BorderColor = SysColors.TextBoxBorderColor;
            pnl.BackColor = SysColors.PanelBackColor;
            Label labelValue = new Label();
            labelValue.Font = QuoteFont.SixTeenFont;
            // AutoSize lets the label grow with its text, which is why SetFirmLabelPosition
            // measures the text again each time the value changes.
            labelValue.AutoSize = true;
            labelValue.Name = name;
            labelValue.Text = text;
            labelValue.BackColor = pnl.BackColor;
            labelValue.ForeColor = SysColors.ForeColor;
            pnl.Controls.Add(labelValue);
            return labelValue;
        }

        /// <summary>
        /// 持仓明细查询
        /// </summary>
        private void QueryFirmFunds()
        {
            WaitCallback waitCallback = new WaitCallback(QueryFirmFundsCallBack);
            // The funds query service is created on first use and reused. Only exceptions thrown
            // while starting the call are logged here.
            if (firmFundsQueryService == null)
            {
                firmFundsQueryService = new FirmFundsQueryService();
            }
            try
            {
                firmFundsQueryService.QueryFirmFundsInfoByAsync(waitCallback);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("查询持仓明细出错，错误原因：" + ex.Message);
            }
        }

        private void QueryFirmFundsCallBack(Object o)
        {
        }
        /// <summary>
        /// 账户信息查询
        /// </summary>
        private void QueryFirmInfo()
        {
            // firmInfoF7Flag is cleared in finally as soon as the asynchronous call has been
            // started. It therefore blocks only a nested call made while the request is being
            // issued, not a second query while a reply is still pending.
            if (firmInfoF7Flag)
                return;
            firmInfoF7Flag = true;
            WaitCallback waitCallback = new WaitCallback(FillFirmInfoCallback);
            if (firmInfoQueryService == null)
            {
                firmInfoQueryService = new FirmInfoQueryService();
            }
            try
            {
                firmInfoQueryService.QueryFirmInfoByAsync(waitCallback);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("查询账户信息出错，错误原因：" + ex.Message);
            }
            finally
            {
                firmInfoF7Flag = false;
            }
        }

        private void FillFirmInfoCallback(object o)
        {
            SendOrPostCallback postCallback = new SendOrPostCallback(FillFirmInfo);
            // Send runs FillFirmInfo on the UI thread and blocks the worker until it finishes.
            synchronizationContest.Send(postCallback, o);
        }
        /// <summary>
        /// 添加数据账户信息到DataGridView对象
        /// </summary>
        public void FillFirmInfo(object o)
        {
            if (o == null)
                return;
            try
            {

                // The result is stored in FirmInfoList and added to the shared collection before
                // any label is touched, so both are updated even if filling the labels fails
                // later.
                FirmInfoList = (FirmInfoQueryResultVO)o;
                if (FirmInfoList == null)
                    return;
                FirmInfoCollectionHandle.FirmInfoCollectionAdd(FirmInfoList);
                labFirmIDFlagValue.Text = GetFirmFundInfo("FirmID", FirmInfoList);
                labFirmStatusFlagValue.Text = GetFirmFundInfo("AccountStatus", FirmInfoList);
                // Only the status text "正常" changes the colour. Any other status leaves the colour
                // from an earlier call unchanged.
                if (GetFirmFundInfo("AccountStatus", FirmInfoList) == "正常")
                {
                    labFirmStatusFlagValue.ForeColor = SysColors.SpecialDownColor;
                }

                // Each caption label's Name is its item key, so it is used to look up the value,
                // which is written into the label that follows it.
                for (int i = 0; i < this.columnLabelList.Count; i = i + 2)
                {
                    this.columnLabelList[i + 1].Text = GetFirmFundInfo(this.columnLabelList[i].Name, FirmInfoList);
                }

                // Values change the label widths, so each pair is centred again.
                for (int i = 0; i < pnlList.Count; i++)
                {
                    SetFirmLabelPosition(pnlList[i], columnLabelList[i * 2], this.columnLabelList[2 * i + 1]);
                }
                //区分闭市结算
                if (QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.RetailClose && QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.Select)
                {
                    double pT;
                    // The value is copied inside the lock and UpDataFirmInfo runs outside it, so
                    // the lock is held only for the read.
                    lock (lockFloatingPrice)
                    {
                        pT = this.floatingPT;
                    }
                    UpDataFirmInfo(pT);
                }
                // Layout is redone after the values change, and it takes the current scroll
                // offsets into account.
                AddFirmControl();//账户信息随着值变化重新自动换行
            }
            catch (Exception e)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("填充F7账户信息datagridview出错，错误原因：" + e.Message);
            }
        }

        /// <summary>
        /// 获取F7客户资金信息
        /// </summary>
        /// <param name="o"></param>
        private DataSet GetFirmInfoDataSet(FirmInfoQueryResultVO firmInfo)
        {
            // Returns null for a null input and also when any step throws, after logging the
            // error.
            if (firmInfo == null)
            {
                return null;
            }
            DataSet ds = new DataSet();
            try
            {
                DataTable dt = new DataTable("FirmInfoTable");
                dt.Columns.Add(new DataColumn("ProjectL"));
                dt.Columns.Add(new DataColumn("ProjectValL"));
                dt.Columns.Add(new DataColumn("ProjectR"));
                dt.Columns.Add(new DataColumn("ProjectValR"));
                ds.Tables.Add(dt);
                // Items are paired two per row. When the count is odd the last item has no
                // partner, so its row is added with the right-hand columns left empty.
                for (int i = 0; i < firmInfoItemList.Count; i = i + 2)
                {
                    DataRow dr = dt.NewRow();
                    // Captions are localised through the resource reader, while values come from
                    // GetFirmFundInfo, which depends on the user's identity.
                    dr["ProjectL"] = ReaderResourceObject.GetResourceString(firmInfoItemList[i]);
                    dr["ProjectValL"] = GetFirmFundInfo(firmInfoItemList[i], firmInfo);
                    if (i + 1 < firmInfoItemList.Count)
                    {
                        dr["ProjectR"] = ReaderResourceObject.GetResourceString(firmInfoItemList[i + 1]);
                        dr["ProjectValR"] = GetFirmFundInfo(firmInfoItemList[i + 1], firmInfo);
                    }
                    else
                    {
                        dt.Rows.Add(dr);
                        break;
                    }

                    dt.Rows.Add(dr);
                }
                return ds;
            }
            catch (Exception e)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("获取F7账户信息dataset出错，错误原因：" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// 查找key对应账户信息值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="FirmInfo"></param>
        /// <returns></returns>
        private string GetFirmFundInfo(string key, FirmInfoQueryResultVO firmInfo)
        {
            // The identity type is read on every call. Client and Member users go to their own
            // value lookups, and any other identity gets null.
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Client)
            {
                return GetClientFirmFund(key, firmInfo);
            }
            else if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member)
            {
                return GetMemberFirmFund(key, firmInfo);
            }
            return null;
        }
        #endregion
    }
}
