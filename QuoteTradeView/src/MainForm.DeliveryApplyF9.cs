using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using QuoteService;
using QuoteService.Handle;
using QuoteService.Service;
using QuoteService.VO;
using QuoteTradeView;
using QuoteTradeView.Library;
using QuoteTradeView.VO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using QuoteProtocol.Zenvovel.VO;
using QuoteResponseVO = QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteResultCollectionVO = QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using UtilCommon;
using UtilFile.INI;
using SYSCommon.Library;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace QuoteTradeView
{
    public partial class MainForm : Form
    {
        #region 持仓明细F2

        /// <summary>
        /// 添加持仓明细合计数据
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddHold(DataView dataView)
        {
            // The totals row is re-added on every refresh, so any earlier one must go before the
            // sums are taken; otherwise it would be counted into the new totals. The fast path
            // only checks the last row, which is where the row lands when the view is unsorted.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else//插入在上次刷新的时候会获取插入的合计重新插入行，需要先删除原先合计
            {
                // When the view is sorted, the old totals row may sit anywhere, so every row is
                // scanned. Deleting at i shifts the later rows down by one, so the row right after
                // a deleted one is not checked on this pass.
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            // With a single position no totals row is added, because a total of one row would only
            // repeat it. With zero rows nothing is added either.
            if (dataView.Count > 1)
            {

                dataView.AllowNew = true;

                long total = 0;
                double marginTotal = 0;
                long frozenTotal = 0;
                // AutoID exists only so the header-click sort can keep the totals row last. Real
                // rows leave it null, and null sorts before 100000 in ascending order.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                //取得所有数量
                for (int i = 0; i < dataView.Count; i++)
                {
                    // These casts require the columns to hold long, double and long values
                    // exactly. A boxed int or decimal in any row throws InvalidCastException here.
                    total += (long)dataView[i].Row["CurHoldQuantity"];
                    marginTotal += (double)dataView[i].Row["OccupyMargin"];
                    frozenTotal += (long)dataView[i].Row["FreezeQty"];

                }
                string strTotal = ReaderResourceObject.TOTALNUM;
                DataRowView row = dataView.AddNew();
                row["CommodityName"] = ReaderResourceObject.TOTAL;
                // Count is taken after AddNew, so it already includes the new totals row;
                // subtracting one gives the number of positions. For example, 3 positions give
                // Count 4 here, and the text is formatted with 3.
                row["BuySellText"] = string.Format(strTotal, dataView.Count - 1);
                row["CurHoldQuantity"] = total;
                row["OccupyMargin"] = marginTotal;
                row["FreezeQty"] = frozenTotal;
                // This fixed key must stay larger than any AutoID a real row could hold, or the
                // totals row would no longer sort last.
                row["AutoID"] = 100000;
                // The column is marked Hidden so it stays out of XML written from the table. It
                // still exists for sorting.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
        }

        /// <summary>
        /// 设置datagridview列头排序方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHold_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvHold.DataSource == null)
            {
                return;
            }
            else
            {
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                DataView dataView;
                dataView = (DataView)dgvHold.DataSource;
                try
                {
                    // AutoID comes first in the sort so the totals row stays at the bottom
                    // whichever column is chosen. The clicked column then sorts in the direction
                    // held in initSort.
                    dataView.Sort = " AutoID ASC, "
                          + dgvHold.Columns[e.ColumnIndex].Name.ToString()
                          + initSort;
                }
                catch (Exception)
                {
                    //恢复为默认排序方式时，排序列头为空
                    dataView.Sort = " "
                        + dgvHold.Columns[e.ColumnIndex].Name.ToString()
                        + initSort;
                }
                finally
                {
                    // The direction flips even when both sort attempts fail. initSort is a field
                    // shared with the delivery grid, so clicking either grid changes the next
                    // direction for both.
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

        #region 交收申请F9

        #region 交收申请表格数据

        /// <summary>
        /// 初始化交收申请列集合
        /// </summary>
        public void InitDeliveryApplyColumnInfoF9()
        {
            // The file path is built from the application base directory. The grid columns and
            // their display states come from the "DeliveryApply" section of this file.
            deliveryApplyIniFileF9 = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, @"QuoteModule/Config/QuoteItems/", @"DeliveryApply.ini"));
            Dictionary<string, string> dictColumnInfoF9 = deliveryApplyIniFileF9.GetAllKeyValue("DeliveryApply");
            dictDeliveryApplyColumnInfoF9 = DataGridViewHandle.GetDataGridViewColumnInfo(dictColumnInfoF9);
            DataGridViewHandle.InitDataGridViewColumn(dgvDeliveryApply, dictDeliveryApplyColumnInfoF9);
        }

        /// <summary>
        /// 初始化交收申请快捷菜单
        /// </summary>
        private void InitDeliveryApplyContextMenuStripF9()
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem myShowItems = new System.Windows.Forms.ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripDeliveryApplyF9.Items.Add(myShowItems);
                // DisplayType 2 leaves the column out of the show/hide menu. Type 0 starts checked
                // and any other value starts unchecked.
                foreach (KeyValuePair<string, ColItemInfoVO> knowled in this.dictDeliveryApplyColumnInfoF9)
                {
                    ColItemInfoVO currInfo = dictDeliveryApplyColumnInfoF9[knowled.Key];
                    if (currInfo.DisplayType == (int)EColumnDisplayType.NotDisplay)
                    {
                        continue;
                    }
                    string displayColText = ReaderResourceObject.GetResourceString(knowled.Key);
                    // The menu item's Name is the column key. The click handler receives the item
                    // as sender, so it can tell which column to toggle.
                    System.Windows.Forms.ToolStripMenuItem colMenu = new System.Windows.Forms.ToolStripMenuItem(displayColText, null, null, knowled.Key);
                    myShowItems.DropDownItems.Add(colMenu);
                    if (currInfo.DisplayType == (int)EColumnDisplayType.DefaultDisplay)
                    {
                        colMenu.Checked = true;
                    }
                    else
                    {
                        colMenu.Checked = false;
                    }
                    colMenu.Click += new EventHandler(DeliveryApplyStripMenuItems_Click);
                }
                System.Windows.Forms.ToolStripMenuItem mySavePlot = new System.Windows.Forms.ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripDeliveryApplyF9.Items.Add(mySavePlot);
                mySavePlot.Click += new EventHandler(SaveDeliveryApply_Click);

                System.Windows.Forms.ToolStripMenuItem dataExportItem = new System.Windows.Forms.ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripDeliveryApplyF9.Items.Add(dataExportItem);

                System.Windows.Forms.ToolStripMenuItem exportToXLSItem = new System.Windows.Forms.ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                dataExportItem.DropDownItems.Add(exportToXLSItem);
                exportToXLSItem.Click += new EventHandler(DeliveryApplyExport_Click);
            }
            catch (Exception ex)
            {
                // The error is only logged. The menu may be left half-built, with the items added
                // before the failure still in place.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("初始化交收申请快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// datagridview右击菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeliveryApplyStripMenuItems_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.ShowDataGridViewItems(sender, dictDeliveryApplyColumnInfoF9, dgvDeliveryApply);
        }

        /// <summary>
        /// 保存表格配置文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveDeliveryApply_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.SaveDataGridViewPlot(deliveryApplyIniFileF9, "DeliveryApply", dictDeliveryApplyColumnInfoF9, dgvDeliveryApply);
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeliveryApplyExport_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(dgvDeliveryApply);
        }

        #endregion

        /// <summary>
        /// 查询交收申请f9
        /// </summary>
        private void QueryDeliveryApplyF9()
        {
            // The callback runs off the UI thread. FillDeliveryApplyCallBack marshals the result
            // back before any grid is touched.
            WaitCallback callBack = FillDeliveryApplyCallBack;
            if (deliveryApplyQueryService == null)
            {
                deliveryApplyQueryService = new DeliveryApplyQueryService();
            }
            try
            {
                this.deliveryApplyQueryService.QueryDeliveryApplyByAsync(callBack);
            }
            catch (Exception e)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询交收申请出错，错误原因为：" + e.Message);
            }
        }

        /// <summary>
        /// 给交收申请DateGridView赋值
        /// </summary>
        /// <param name="o"></param>
        private void FillDeliveryApplyCallBack(object o)
        {
            SendOrPostCallback callBack = FillDeliveryApply;
            // Send blocks the calling worker thread until the UI thread has filled the grid. The
            // rows are therefore bound before the query callback returns.
            this.synchronizationContest.Send(callBack, o);
        }

        private void FillDeliveryApply(object o)
        {
            // A null result leaves the grid as it was and does not clear it.
            if (o == null)
            {
                return;
            }
            try
            {
                List<QuoteResultCollectionVO.DeliveryApplyCollectionVO> deliveryApplyInfoList = (List<QuoteResultCollectionVO.DeliveryApplyCollectionVO>)o;
                deliveryApplyDataSetF9 = GetDeliveryDataSet(deliveryApplyInfoList);
                if (deliveryApplyDataSetF9 != null)
                {
                    // The grid shows the newest apply IDs first.
                    DataTable modifyDt = DataTableSort(deliveryApplyDataSetF9.Tables["DeliveryApplyTable"], "", "ApplyID", "Desc");
                    dgvDeliveryApply.DataSource = modifyDt.DefaultView;
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("填充交收申请datagridview出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 获取dataSet
        /// </summary>
        /// <param name="deliveryApplyInfoList"></param>
        /// <returns></returns>
        private DataSet GetDeliveryDataSet(List<QuoteResultCollectionVO.DeliveryApplyCollectionVO> deliveryApplyInfoList)
        {
            DataSet result = new DataSet();
            DataTable dt = new DataTable("DeliveryApplyTable");
            try
            {
                // The table's columns come from the INI column set, so every field below is filled
                // only if its column is configured.
                foreach (KeyValuePair<string, ColItemInfoVO> colInfo in dictDeliveryApplyColumnInfoF9)
                {
                    Type currColType = DataGridViewHandle.GetColumnType(colInfo.Value.DataType);
                    DataColumn currColumn = new DataColumn(colInfo.Key, currColType);
                    dt.Columns.Add(currColumn);
                }
                result.Tables.Add(dt);
                for (int i = 0; i < deliveryApplyInfoList.Count; i++)
                {
                    DataRow currRow = dt.NewRow();
                    QuoteResultCollectionVO.DeliveryApplyCollectionVO currDeliveryApply = deliveryApplyInfoList[i];
                    if (dt.Columns.Contains("ApplyID"))
                    {
                        currRow["ApplyID"] = currDeliveryApply.ApplyID;
                    }
                    if (dt.Columns.Contains("CommodityName"))//品名
                    {
                        // The commodity lookup is fetched again for every row and every column
                        // that needs it. A missing commodity shows "--" instead of failing.
                        Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO> commodityCollection = (Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        if (commodityCollection != null && commodityCollection.ContainsKey(currDeliveryApply.CommodityID))
                        {
                            currRow["CommodityName"] = commodityCollection[currDeliveryApply.CommodityID].CommodityName;
                        }
                        else
                        {
                            currRow["CommodityName"] = "--";
                        }
                    }
                    if (dt.Columns.Contains("BuySell"))
                    {
                        currRow["BuySell"] = ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", currDeliveryApply.BuySell));
                    }
                    if (dt.Columns.Contains("HoldID"))
                    {
                        currRow["HoldID"] = currDeliveryApply.HoldID;
                    }
                    if (dt.Columns.Contains("loan"))
                    {
                        // A zero amount is shown as "--". This requires the column's configured
                        // type to accept a string; a numeric column type makes the assignment
                        // throw. The exception is caught below, and the whole dataset then comes
                        // back null.
                        if (currDeliveryApply.Loan != 0)
                        {
                            currRow["loan"] = currDeliveryApply.Loan;
                        }
                        else
                        {
                            currRow["loan"] = "--";
                        }
                    }
                    if (dt.Columns.Contains("DeliveryPrice"))
                    {
                        if (currDeliveryApply.DeliveryPrice != 0)
                        {
                            currRow["DeliveryPrice"] = currDeliveryApply.DeliveryPrice;
                        }
                        else
                        {
                            currRow["DeliveryPrice"] = "--";
                        }
                    }
                    if (dt.Columns.Contains("Fee"))
                    {
                        if (currDeliveryApply.Fee != 0)
                        {
                            currRow["Fee"] = currDeliveryApply.Fee;
                        }
                        else
                        {
                            currRow["Fee"] = "--";
                        }
                    }
                    if (dt.Columns.Contains("Tax"))
                    {
                        if (currDeliveryApply.Tax != 0)
                        {
                            currRow["Tax"] = currDeliveryApply.Tax;
                        }
                        else
                        {
                            currRow["Tax"] = "--";
                        }
                    }
                    if (dt.Columns.Contains("LateFee"))
                    {
                        if (currDeliveryApply.LateFee != 0)
                        {
                            currRow["LateFee"] = currDeliveryApply.LateFee;
                        }
                        else
                        {
                            currRow["LateFee"] = "--";
                        }
                    }
                    if (dt.Columns.Contains("DeliveryMargin"))
                    {
                        if (currDeliveryApply.DeliveryMargin != 0)
                        {
                            currRow["DeliveryMargin"] = currDeliveryApply.DeliveryMargin;
                        }
                        else
                        {
                            currRow["DeliveryMargin"] = "--";
                        }
                    }
                    if (dt.Columns.Contains("HoldQty"))
                    {
                        // HoldQty takes the raw DeliveryQty, while DeliveryQty is scaled by the
                        // commodity unit. For example, a quantity of 5 with a unit of 10 gives 50.
                        currRow["HoldQty"] = currDeliveryApply.DeliveryQty;
                    }
                    if (dt.Columns.Contains("DeliveryQty"))
                    {
                        Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO> commodityCollection = (Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        if (commodityCollection != null && commodityCollection.ContainsKey(currDeliveryApply.CommodityID))
                        {
                            currRow["DeliveryQty"] = commodityCollection[currDeliveryApply.CommodityID].Unit * currDeliveryApply.DeliveryQty;
                        }
                        else
                        {
                            currRow["DeliveryQty"] = "--";
                        }
                    }
                    if (dt.Columns.Contains("TradeMemberID"))
                    {
                        currRow["TradeMemberID"] = currDeliveryApply.TradeMemberID;
                    }
                    if (dt.Columns.Contains("ApplyTime"))
                    {
                        currRow["ApplyTime"] = currDeliveryApply.ApplyTime;
                    }
                    if (dt.Columns.Contains("DeliveryState"))
                    {
                        currRow["DeliveryState"] = ReaderResourceObject.GetResourceString(string.Format("DeliveryState{0}", currDeliveryApply.DeliveryState));
                    }
                    if (dt.Columns.Contains("BrokerID"))
                    {
                        currRow["BrokerID"] = currDeliveryApply.BrokerID;
                    }
                    if (dt.Columns.Contains("Operation"))
                    {
                        // The icon follows the state: 2 shows the payment icon, 0 shows the
                        // withdraw icon, and any other state shows the paid icon. The click
                        // handler matches these states through their localized text.
                        if (currDeliveryApply.DeliveryState == 2)
                        {
                            currRow["Operation"] = SYSCommon.Library.ControlLayout.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Payment.png"));
                        }
                        else if (currDeliveryApply.DeliveryState == 0)
                        {
                            currRow["Operation"] = SYSCommon.Library.ControlLayout.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Operation9.png"));
                        }
                        else
                        {
                            currRow["Operation"] = SYSCommon.Library.ControlLayout.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Pay.png"));
                        }
                    }
                    dt.Rows.Add(currRow);
                }
                return result;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("获取交收申请dataset出错，错误原因：" + ex.Message);
                // Returning null makes FillDeliveryApply keep the grid's previous data.
                return null;
            }

        }

        /// <summary>
        /// datagridviewcell鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDeliveryApply_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The action cell is assumed to be the last grid column. The check compares localized
            // state text, so the resource strings must stay unique per state.
            if (e.ColumnIndex == dgvDeliveryApply.Columns.Count - 1 && e.RowIndex >= 0)
            {
                if (dgvDeliveryApply.Rows[e.RowIndex].Cells["DeliveryState"].Value.ToString()
                    == ReaderResourceObject.GetResourceString("DeliveryState2"))
                {
                    this.Cursor = Cursors.Hand;
                }
            }
        }

        /// <summary>
        /// datagridviewcell鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDeliveryApply_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dgvDeliveryApply.Columns.Count - 1 && e.RowIndex >= 0)
            {
                if (dgvDeliveryApply.Rows[e.RowIndex].Cells["DeliveryState"].Value.ToString()
                    == ReaderResourceObject.GetResourceString("DeliveryState2"))
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// datagridviewcell单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDeliveryApply_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The row's state is read from the localized DeliveryState text. State 2 leads to
            // payment and state 0 leads to withdrawal; all other states do nothing when clicked.
            if (e.ColumnIndex == dgvDeliveryApply.Columns.Count - 1 && e.RowIndex >= 0)
            {
                //未支付
                if (dgvDeliveryApply.Rows[e.RowIndex].Cells["DeliveryState"].Value.ToString()
                    == ReaderResourceObject.GetResourceString("DeliveryState2"))
                {
                    if (MyMessageBox.Show("您确定支付货款吗", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, this.Icon) == DialogResult.OK)
                    {
                        // The apply ID is parsed back from the cell's displayed text.
                        long applyID = ConvertType.StrToLong(dgvDeliveryApply.Rows[e.RowIndex].Cells["ApplyID"].Value.ToString());
                        Payment(applyID);
                    }
                }
                //取消申请，申请中
                else if (dgvDeliveryApply.Rows[e.RowIndex].Cells["DeliveryState"].Value.ToString()
                    == ReaderResourceObject.GetResourceString("DeliveryState0"))
                {
                    string sureStr = string.Format("申请编号：{0}\r\n交收价格：{1}\r\n交收数量：{2}",
                                                        dgvDeliveryApply.Rows[e.RowIndex].Cells["ApplyID"].Value.ToString(),
                                                        dgvDeliveryApply.Rows[e.RowIndex].Cells["DeliveryPrice"].Value.ToString(),
                                                        dgvDeliveryApply.Rows[e.RowIndex].Cells["DeliveryQty"].Value.ToString());
                    DialogResult res = MyMessageBox.Show(string.Format("{0}\r\n您确定撤销吗？", sureStr), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, this.Icon);
                    if (res == DialogResult.OK)
                    {
                        DeliveryWithDrawService currService = new DeliveryWithDrawService();

                        DeliveryWithDrawConditionVO withDrawAskVo = new DeliveryWithDrawConditionVO();
                        withDrawAskVo.DeliveryNO = ConvertType.StrToLong(dgvDeliveryApply.Rows[e.RowIndex].Cells["ApplyID"].Value.ToString());

                        WaitCallback callback = DeliveryWithDrawCallback;

                        // A new withdraw service is created on every click. Its result comes back
                        // through DeliveryWithDrawCallback.
                        currService.DeliveryWithDrawByAsync(withDrawAskVo, callback);
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 支付货款
        /// </summary>
        /// <param name="applyID"></param>
        private void Payment(long applyID)
        {
            WaitCallback callBack = FillPaymentCallBack;
            PaymentConditionVO vo = new PaymentConditionVO();
            vo.DeliveryApplyID = applyID;
            if (paymentService == null)
            {
                paymentService = new PaymentService();
            }
            try
            {
                this.paymentService.PaymentByAsync(vo, callBack);
            }
            catch (Exception e)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("支付货款出错：错误原因为" + e.Message);
            }
        }

        /// <summary>
        /// 撤销交收回调
        /// </summary>
        /// <param name="o"></param>
        private void DeliveryWithDrawCallback(object o)
        {
            try
            {
                SendOrPostCallback callback = new SendOrPostCallback(GetDeliveryWithDrawSure);
                synchronizationContest.Send(callback, o);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("撤销交收确认回调出错： " + ex.Message);
            }
        }

        /// <summary>
        /// 撤销交收申请结果
        /// </summary>
        /// <param name="o"></param>
        private void GetDeliveryWithDrawSure(object o)
        {
            QuoteResponseVO.DeliveryWithDrawResponseVO result = o as QuoteResponseVO.DeliveryWithDrawResponseVO;
            // No response, or a response without a result, is reported as a network timeout.
            if (result == null || result.Result == null)
            {
                MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand, this.Icon);
            }
            else
            {
                // A negative RetCode means failure. On success the list is queried again so the
                // row shows its new state.
                if (result.Result.RetCode < 0)
                {
                    MyMessageBox.Show("交收撤销失败:" + result.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand, this.Icon);
                }
                else
                {
                    MyMessageBox.Show("交收撤销成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, this.Icon);
                    QueryDeliveryApplyF9();
                }
            }
        }

        /// <summary>
        /// 支付货款回调
        /// </summary>
        /// <param name="o"></param>
        private void FillPaymentCallBack(object o)
        {
            SendOrPostCallback callBack = FillPayment;
            this.synchronizationContest.Send(callBack, o);
        }

        /// <summary>
        /// 支付
        /// </summary>
        /// <param name="o"></param>
        private void FillPayment(object o)
        {
            try
            {
                QuoteResponseVO.PaymentResponseVO response = (QuoteResponseVO.PaymentResponseVO)o;
                // When the response is null, the else branch dereferences it. The resulting
                // exception is only logged, and the user sees no message.
                if (response != null && response.Result.RetCode >= 0)
                {
                    MyMessageBox.Show("支付货款成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, this.Icon);
                    QueryDeliveryApplyF9();
                }
                else
                {
                    MyMessageBox.Show(response.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand, this.Icon);
                }
            }
            catch (Exception e)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("支付货款出错：" + e.Message); 
            }
        }

        #region 排序

        /// <summary>
        /// 设置datagridview列头排序方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDeliveryApply_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvDeliveryApply.DataSource == null)
            {
                return;
            }
            else
            {
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                DataView dataView;
                dataView = (DataView)dgvDeliveryApply.DataSource;
                try
                {
                    // Unlike the hold grid, this table never gets an AutoID column. The first
                    // attempt therefore throws and is caught, and the fallback sorts by the
                    // clicked column alone.
                    dataView.Sort = " AutoID ASC, "
                          + dgvDeliveryApply.Columns[e.ColumnIndex].Name.ToString()
                          + initSort;
                }
                catch (Exception)
                {
                    //恢复为默认排序方式时，排序列头为空
                    dataView.Sort = " "
                        + dgvDeliveryApply.Columns[e.ColumnIndex].Name.ToString()
                        + initSort;
                }
                finally
                {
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

        #endregion

        #endregion

        #region 持仓明细F2

        /// <summary>
        /// 交初始化持仓明细列
        /// </summary>
        private void InitHoldDetailColumnInfoF2()
        {
            // Identity type 0 loads a different column layout file from other identity types. Both
            // layouts are read from the same section name.
            if (ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 0)
            {
                holdDetailIniFileF2 = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, @"QuoteModule/Config/QuoteItems/", @"QuoteHoldDetailItemF2.ini"));
            }
            else
            {
                holdDetailIniFileF2 = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, @"QuoteModule/Config/QuoteItems/", @"QuoteHoldDetailMemberItemF2.ini"));
            }
            Dictionary<string, string> dictColumnInfoF35 = holdDetailIniFileF2.GetAllKeyValue("QuoteHoldDetailF2");
            dictHoldDetailColumnInfoF2 = DataGridViewHandle.GetDataGridViewColumnInfo(dictColumnInfoF35);
            DataGridViewHandle.InitDataGridViewColumn(dgvHoldDetailF2, dictHoldDetailColumnInfoF2);
        }

        /// <summary>
        /// 初始化持仓明细快捷菜单
        /// </summary>
        private void InitHoldDetailContextMenuStripF2()
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem myShowItems = new System.Windows.Forms.ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripHoldDetailF2.Items.Add(myShowItems);
                foreach (KeyValuePair<string, ColItemInfoVO> knowled in this.dictHoldDetailColumnInfoF2)
                {
                    ColItemInfoVO currInfo = dictHoldDetailColumnInfoF2[knowled.Key];
                    if (currInfo.DisplayType == (int)EColumnDisplayType.NotDisplay)
                    {
                        continue;
                    }
                    string displayColText = ReaderResourceObject.GetResourceString(knowled.Key);
                    System.Windows.Forms.ToolStripMenuItem colMenu = new System.Windows.Forms.ToolStripMenuItem(displayColText, null, null, knowled.Key);
                    myShowItems.DropDownItems.Add(colMenu);
                    if (currInfo.DisplayType == (int)EColumnDisplayType.DefaultDisplay)
                    {
                        colMenu.Checked = true;
                    }
                    else
                    {
                        colMenu.Checked = false;
                    }
                    colMenu.Click += new EventHandler(HoldDetailStripMenuItemsF2_Click);
                }
                System.Windows.Forms.ToolStripMenuItem mySavePlot = new System.Windows.Forms.ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripHoldDetailF2.Items.Add(mySavePlot);
                mySavePlot.Click += new EventHandler(SaveHoldDetailPlotF2_Click);

                System.Windows.Forms.ToolStripMenuItem dataExportItem = new System.Windows.Forms.ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripHoldDetailF2.Items.Add(dataExportItem);

                System.Windows.Forms.ToolStripMenuItem exportToXLSItem = new System.Windows.Forms.ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                dataExportItem.DropDownItems.Add(exportToXLSItem);
                exportToXLSItem.Click += new EventHandler(HoldDetailExportF2_Click);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("初始化持仓明细快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// datagridview右击菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HoldDetailStripMenuItemsF2_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.ShowDataGridViewItems(sender, dictHoldDetailColumnInfoF2, dgvHoldDetailF2);
        }

        /// <summary>
        /// 保存表格配置文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveHoldDetailPlotF2_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.SaveDataGridViewPlot(holdDetailIniFileF2, "QuoteHoldDetailF2", dictHoldDetailColumnInfoF2, dgvHoldDetailF2);
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HoldDetailExportF2_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(dgvHoldDetailF2);
        }

        /// <summary>
        /// 市价平仓动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmSJCloseWarehouseF2_Click(object sender, EventArgs e)
        {
            SJCloseWarehouse();
        }

        /// <summary>
        /// 持仓明细datagencell单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoldDetailF2_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void dgvHoldDetailF2_MouseDown(object sender, MouseEventArgs e)
        {
            // Every close and withdraw menu item is disabled on each mouse down in the grid. Any
            // code that turns them back on has to run after this handler.
            tsmZJCloseWarehouseF2.Enabled = false;
            tsmSJCloseWarehouseF2.Enabled = false;
            tsmWithdrawLossPriceF2.Enabled = false;
            tsmWithdrawProfitPriceF2.Enabled = false;
            tsmDeliveryApply.Enabled = false;
        }

        #endregion

        #endregion

    }
}
