/*
 * Handles the position-detail grid on the F2 tab. Most handlers also serve the dgvHoldDetailF5
 * grid: tabControlEx1.SelectedIndex decides which grid's row is read. Mouse handlers on
 * dgvHoldDetailF2 record the clicked row in the shared holdDetailRowIndex field, and each action
 * method later reads that field. The actions are delivery application, withdrawing stop-loss or
 * stop-profit prices, and limit-price or market-price closing. Server calls start through service
 * objects with a WaitCallback; each callback marshals the response back through
 * synchronizationContest before grids or dialogs are touched. The lockHoldDetailTable lock guards
 * rebuilding the position dataset against concurrent cell formatting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService;
using QuoteService.Enum;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteService.Service;
using QuoteService.VO;
using SYSCommon;
using SYSCommon.Enum;
using SYSCommon.Library;
using UtilCommon;
using UtilLog;
using QuoteTradeView.Delivery;
using QuoteTradeView.DialogForm;
using QuoteTradeView.Library;
using QuoteTradeView.VO;

namespace QuoteTradeView
{
    /// <summary>
    /// 行情交易主窗体
    /// </summary>
    public partial class MainForm : Form
    {
        #region F2持仓明细右键平仓

        /// <summary>
        /// Acts only on right-clicks over a data row; header clicks (RowIndex -1) and other buttons
        /// do nothing. It selects just the clicked row and stores its index, sets which
        /// context-menu items are enabled, then opens the menu.
        /// </summary>
        private void dgvHoldDetailF2_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                //选中鼠标右键上的任何一行
                dgvHoldDetailF2.ClearSelection();
                dgvHoldDetailF2.Rows[e.RowIndex].Selected = true;
                // Stored for DeliveryApply, WithdrawLossPrice, WithdrawProfitPrice,
                // ZJCloseWarehouse and SJCloseWarehouse, which the menu items invoke later and
                // which re-read the row by this index.
                holdDetailRowIndex = e.RowIndex;
                //目标行
                if (dgvHoldDetailF2.Rows.Count != 1 && holdDetailRowIndex == dgvHoldDetailF2.Rows.Count - 1)
                {
                    // When the grid has more than one row, the last row gets every action item
                    // disabled. For example, with 4 rows a right-click on index 3 disables all
                    // five items. With exactly 1 row, that row stays actionable.
                    tsmZJCloseWarehouseF2.Enabled = false;
                    tsmSJCloseWarehouseF2.Enabled = false;
                    tsmWithdrawLossPriceF2.Enabled = false;
                    tsmWithdrawProfitPriceF2.Enabled = false;
                    tsmDeliveryApply.Enabled = false;
                }
                else
                {
                    // All items are first enabled, then the two withdraw items are narrowed below
                    // from the row's own stop prices.
                    tsmZJCloseWarehouseF2.Enabled = true;
                    tsmSJCloseWarehouseF2.Enabled = true;
                    tsmWithdrawLossPriceF2.Enabled = true;
                    tsmWithdrawProfitPriceF2.Enabled = true;
                    tsmDeliveryApply.Enabled = true;
                    // The stop-loss and stop-profit cells are read as trimmed text. A blank cell
                    // disables the matching withdraw item through the length test, before
                    // StrToDouble is called.
                    string zsValueTemp = dgvHoldDetailF2.Rows[e.RowIndex].Cells["StopLossPrice"].Value.ToString().Trim();
                    string zyValueTemp = dgvHoldDetailF2.Rows[e.RowIndex].Cells["StopProfitPrice"].Value.ToString().Trim();
                    //止损止盈为0时不可撤销
                    tsmWithdrawLossPriceF2.Enabled = zsValueTemp.Length > 0 && !ConvertType.StrToDouble(zsValueTemp).Equals(0.0);
                    tsmWithdrawProfitPriceF2.Enabled = zyValueTemp.Length > 0 && !ConvertType.StrToDouble(zyValueTemp).Equals(0.0);
                }
                // Cursor.Position is converted to grid client coordinates, so the menu opens at
                // the mouse pointer; the event's X and Y are relative to the cell, not the grid.
                var p = dgvHoldDetailF2.PointToClient(Cursor.Position);
                contextMenuStripHoldDetailF2.Show(dgvHoldDetailF2, p);
            }
        }

        /// <summary>
        /// A left double-click on a position row goes straight to a market-price close. It applies
        /// the same last-row exclusion as the context menu.
        /// </summary>
        private void dgvHoldDetailF2_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvHoldDetailF2.Rows.Count == 0)
            {
                return;
            }
            // With a single row the last-row test is skipped, so double-clicking that only row
            // still proceeds.
            if (dgvHoldDetailF2.Rows.Count != 1)
            {
                if (e.RowIndex == dgvHoldDetailF2.Rows.Count - 1)
                {
                    return;
                }
            }

            if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
            {
                // If identitystatus() returns false, the method returns before holdDetailRowIndex
                // changes, so the previous selection index is kept.
                if (!identitystatus())
                {
                    //校验交易员是否在线
                    return;
                }
                // Must be set before SJCloseWarehouse, because that method locates the row only
                // through this field.
                holdDetailRowIndex = e.RowIndex;
                SJCloseWarehouse();
            }
        }

        private void tsmZJCloseWarehouseF2_Click(object sender, EventArgs e)
        {
            ZJCloseWarehouse();
        }

        private void tsmWithdrawLossPriceF2_Click(object sender, EventArgs e)
        {
            WithdrawLossPrice();
        }

        #region 交收申请

        /// <summary>
        /// 交收申请
        /// </summary>
        private void DeliveryApply()
        {
            // Opens the delivery application dialog for the selected position, pre-filled from the
            // row, and refreshes the F9 delivery list if the dialog reports confirmation.
            try
            {
                DataGridViewRow row;//当前选中的行
                // On the FunHoldDetail tab the F2 grid is used; on any other tab the F5 grid is
                // used with the same holdDetailRowIndex.
                if (tabControlEx1.SelectedIndex == (int)EFunctionType.FunHoldDetail)
                {
                    // Returns on an empty grid or on the summary row. The summary row is
                    // recognised by CommodityName equal to ReaderResourceObject.TOTAL, whatever
                    // its position after sorting.
                    if (dgvHoldDetailF2.Rows.Count == 0 || dgvHoldDetailF2.Rows[holdDetailRowIndex].Cells["CommodityName"].Value.ToString() == ReaderResourceObject.TOTAL)
                    {
                        return;
                    }
                    row = dgvHoldDetailF2.Rows[holdDetailRowIndex];
                }
                else
                {
                    if (dgvHoldDetailF5.Rows.Count == 0 || dgvHoldDetailF5.Rows[holdDetailRowIndex].Cells["CommodityName"].Value.ToString() == ReaderResourceObject.TOTAL)
                    {
                        return;
                    }
                    row = dgvHoldDetailF5.Rows[holdDetailRowIndex];
                }
                //持仓ID
                long holdID = ConvertType.StrToLong(row.Cells["HoldID"].Value.ToString());
                // BuySell and CurHoldQuantity are converted with ConvertType helpers; the other
                // fields are passed to the dialog as raw cell text.
                long buySell = ConvertType.StrToLong(row.Cells["BuySell"].Value.ToString());
                string commodityID = row.Cells["CommodityID"].Value.ToString();
                string commodityName = row.Cells["CommodityName"].Value.ToString();
                string unit = row.Cells["Unit"].Value.ToString(); //单位
                long holdQty = ConvertType.StrToLong(row.Cells["CurHoldQuantity"].Value.ToString()); //当前持仓数量

                // The dialog receives this form as its constructor argument, and its properties
                // are set before ShowDialog so it opens already filled.
                DeliveryApplyForm d = new DeliveryApplyForm(this);
                //填充交收申请窗体
                d.HoldID = holdID;
                d.BuySell = buySell;
                d.CommodityName = commodityName;
                d.CommodityID = commodityID;
                d.HoldQty = holdQty;
                d.Unit = unit;

                // Modal: execution waits here until the user closes the dialog, then
                // IsButtonOkOrCancel is read.
                d.ShowDialog();
                //判断是否点击确定
                if (d.IsButtonOkOrCancel)
                {
                    //重新查询交收申请信息
                    QueryDeliveryApplyF9();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a bad cell value or a failed cast, is only logged; the
                // user sees no message.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("交收申请出错，错误原因：" + ex.Message);
            }
        }

        private void tsmDeliveryApply_Click(object sender, EventArgs e)
        {
            DeliveryApply();
        }

        #endregion

        /// <summary>
        /// 右键菜单刷新持仓明细事件
        /// </summary>
        private void tsmRefreshF2_Click(object sender, EventArgs e)
        {
            // Refreshes by passing the configured Config.ButtonRefreshTime value to TabSelect.
            TabSelect(Config.ButtonRefreshTime);
        }

        /// <summary>
        /// 右键菜单关闭事件
        /// </summary>
        private void tsmCancelF2_Click(object sender, EventArgs e)
        {
            contextMenuStripHoldDetailF2.Close();
        }

        /// <summary>
        /// 撤销止损价
        /// </summary>
        private void WithdrawLossPrice()
        {
            // Asks for confirmation, checks the commodity's WithDrawStopLossAuth permission, then
            // sends an asynchronous withdraw request of type WithdrawLoss. The result is reported
            // later by WithdrawLossProfitMessage.
            try
            {
                DataGridViewRow row;//当前选中的行
                // Grid choice and summary-row guard match DeliveryApply, so the index must point
                // at a real position row of whichever grid is active.
                if (tabControlEx1.SelectedIndex == (int)EFunctionType.FunHoldDetail)
                {
                    if (dgvHoldDetailF2.Rows.Count == 0 || dgvHoldDetailF2.Rows[holdDetailRowIndex].Cells["CommodityName"].Value.ToString() == ReaderResourceObject.TOTAL)
                    {
                        return;
                    }
                    row = dgvHoldDetailF2.Rows[holdDetailRowIndex];
                }
                else
                {
                    if (dgvHoldDetailF5.Rows.Count == 0 || dgvHoldDetailF5.Rows[holdDetailRowIndex].Cells["CommodityName"].Value.ToString() == ReaderResourceObject.TOTAL)
                    {
                        return;
                    }
                    row = dgvHoldDetailF5.Rows[holdDetailRowIndex];
                }

                // Cancelling the confirmation ends the method with no request sent.
                DialogResult dialogResult = MyMessageBox.Show("确定撤销止损价吗?"
                    , "撤销"
                    , MessageBoxButtons.OKCancel
                    , QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon") as Icon);
                if (dialogResult == DialogResult.OK)
                {
                    //持仓ID
                    long holdID = ConvertType.StrToLong(row.Cells["HoldID"].Value.ToString());
                    string buySell = row.Cells["BuySell"].Value.ToString();
                    string commodityID = row.Cells["CommodityID"].Value.ToString();
                    string commodityName = row.Cells["CommodityName"].Value.ToString();

                    //撤销止损权限
                    Dictionary<string, CommodityCollectionVO> ccDic = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                    // The collection is cast to Dictionary<string, CommodityCollectionVO>; a
                    // failed cast goes to the catch and is logged. When the commodity ID is
                    // absent, the method ends without a request or a message.
                    if (ccDic != null && ccDic.ContainsKey(commodityID))
                    {
                        CommodityCollectionVO cc = ccDic[commodityID];
                        // A null entry skips the permission check and the request is still sent.
                        if (cc != null)
                        {
                            // A false WithDrawStopLossAuth shows a notice and returns before any
                            // request object is built.
                            if (cc.WithDrawStopLossAuth == false)
                            {
                                MyMessageBox notice = new MyMessageBox("没有撤销止损权限"
                                    , "提示"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Hand
                                    , QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon") as Icon);
                                notice.ShowDialog();
                                return;
                            }
                        }
                        //撤销止损条件
                        WithdrawLossProfitConditionVO req = new WithdrawLossProfitConditionVO();
                        //填充撤销止损止盈条件对象
                        FillWithdrawLossProfitRequestVO(req, holdID, commodityID, EWithdrawLossProfitType.WithdrawLoss);
                        //异步撤销止损价
                        WithdrawLossProfit(req);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged, unlike WithdrawProfitPrice, which shows them in a
                // dialog.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("撤销止损价出错，原因为：" + ex.Message);
            }
        }

        /// <summary>
        /// 撤销止盈价
        /// </summary>
        private void tsmWithdrawProfitPriceF2_Click(object sender, EventArgs e)
        {
            WithdrawProfitPrice();
        }

        /// <summary>
        /// 撤销止盈价
        /// </summary>
        private void WithdrawProfitPrice()
        {
            // Mirrors WithdrawLossPrice for the stop-profit price: it checks
            // WithDrawStopProfitAuth and sends a WithdrawProfit request. A commodity missing from
            // the collection produces a "cannot find commodity" notice.
            try
            {
                DataGridViewRow row;//当前选中的行
                if (tabControlEx1.SelectedIndex == (int)EFunctionType.FunHoldDetail)
                {
                    if (dgvHoldDetailF2.Rows.Count == 0 || dgvHoldDetailF2.Rows[holdDetailRowIndex].Cells["CommodityName"].Value.ToString() == ReaderResourceObject.TOTAL)
                    {
                        return;
                    }
                    row = dgvHoldDetailF2.Rows[holdDetailRowIndex];
                }
                else
                {
                    if (dgvHoldDetailF5.Rows.Count == 0 || dgvHoldDetailF5.Rows[holdDetailRowIndex].Cells["CommodityName"].Value.ToString() == ReaderResourceObject.TOTAL)
                    {
                        return;
                    }
                    row = dgvHoldDetailF5.Rows[holdDetailRowIndex];
                }
                DialogResult dialogResult = MyMessageBox.Show("确定撤销止盈价吗?"
                    , "撤销"
                    , MessageBoxButtons.OKCancel
                    , QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon") as Icon);
                if (dialogResult == DialogResult.OK)
                {
                    //持仓ID
                    long holdID = ConvertType.StrToLong(row.Cells["HoldID"].Value.ToString());
                    string buySell = row.Cells["BuySell"].Value.ToString();
                    string commodityID = row.Cells["CommodityID"].Value.ToString();//商品代码
                    string commodityName = row.Cells["CommodityName"].Value.ToString();//商品名称

                    //撤销止盈权限
                    Dictionary<string, CommodityCollectionVO> ccDic = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                    // Same lookup as WithdrawLossPrice, but a missing commodity goes to the else
                    // branch below and shows a notice.
                    if (ccDic != null && ccDic.ContainsKey(commodityID))
                    {
                        CommodityCollectionVO cc = ccDic[commodityID];
                        // The entry is used without a null test, so a null entry raises an
                        // exception that the catch shows in a dialog.
                        if (cc.WithDrawStopProfitAuth == false)
                        {
                            MyMessageBox notice = new MyMessageBox("没有撤销止盈权限"
                                , "提示"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Hand
                                , QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon") as Icon);
                            notice.ShowDialog();
                            return;
                        }
                        //撤销止盈条件
                        WithdrawLossProfitConditionVO req = new WithdrawLossProfitConditionVO();
                        //填充撤销止损止盈条件对象
                        FillWithdrawLossProfitRequestVO(req, holdID, commodityID, EWithdrawLossProfitType.WithdrawProfit);
                        //异步撤销止盈价
                        WithdrawLossProfit(req);
                    }
                    else
                    {
                        // The notice names the commodity using the row's CommodityName text, not
                        // its ID.
                        MyMessageBox notice = new MyMessageBox(string.Format("无法找到商品\"{0}\"", commodityName)
                                , "提示"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Hand
                                , QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon") as Icon);
                        notice.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user rather than logged.
                MyMessageBox notice = new MyMessageBox(ex.Message
                    , "提示"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Hand
                    , QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon") as Icon);
                // The dialog is owned by the main form. It is disposed explicitly because a form
                // shown with ShowDialog is not disposed when it closes.
                notice.Owner = this;
                notice.ShowDialog();
                notice.Dispose();
            }
        }

        /// <summary>
        /// 撤销止损止盈
        /// </summary>
        private void WithdrawLossProfit(WithdrawLossProfitConditionVO withdrawLossProfitConditionVO)
        {
            // A null condition object is ignored. Otherwise a new WithdrawLossProfitService is
            // created for each call, and the response comes back through
            // WithdrawLossProfitCallback.
            if (withdrawLossProfitConditionVO == null)
            {
                return;
            }
            WaitCallback wc = WithdrawLossProfitCallback;
            //异步撤销止损止盈
            WithdrawLossProfitService wlp = new WithdrawLossProfitService();
            try
            {
                // Only an exception thrown while starting the asynchronous call is caught here;
                // failures reported by the server arrive in the callback's response object.
                wlp.WithdrawLossProfitByAsync(withdrawLossProfitConditionVO, wc);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("撤销止损止盈出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 撤销止损止盈回调
        /// </summary>
        /// <param name="o"></param>
        private void WithdrawLossProfitCallback(object o)
        {
            // SynchronizationContext.Send is synchronous. The thread running the callback waits
            // until WithdrawLossProfitMessage returns, including while its modal message box is
            // open.
            SendOrPostCallback sc = new SendOrPostCallback(WithdrawLossProfitMessage);
            synchronizationContest.Send(sc, o);
        }

        /// <summary>
        /// 撤销止损止盈结果信息
        /// </summary>
        /// <param name="o"></param>
        private void WithdrawLossProfitMessage(object o)
        {
            try
            {
                // A response with RetCode >= 0 counts as success: a RetCode of 0 shows "操作成功！",
                // while -1 takes the failure branch.
                WithdrawLossProfitResponseVO res = (WithdrawLossProfitResponseVO)o;
                if (res != null && res.Result.RetCode >= 0)
                {
                    MyMessageBox notice = new MyMessageBox("操作成功！"
                                , "提示"
                                , QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon") as Icon);
                    notice.ShowDialog();

                    //重新加载判断
                    if (tabControlEx1.SelectedIndex == (int)EFunctionType.FunHoldDetail || tabControlEx1.SelectedIndex == (int)EFunctionType.FunHoldingLossProfit)
                    {
                        // Re-queries asynchronously, so the grid is refilled later by
                        // FillHoldDetailF2, not within this method.
                        QueryMuchHoldDetailF2();
                        //重新加载一次持仓信息
                        UpdateRefreshFlag();
                    }
                }
                else
                {
                    // Failure text from RetMessage is shown only when QuoteSetInfo.FailShowDialog
                    // is set; otherwise a failure passes silently.
                    if (QuoteSetInfo.FailShowDialog)
                    {
                        MyMessageBox notice = new MyMessageBox(res.Result.RetMessage
                                    , "提示"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Hand
                                    , QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon") as Icon);
                        notice.ShowDialog();
                    }

                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("撤销止损止盈结果出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// F2填充撤销止损止盈条件对象
        /// </summary>
        /// <param name="req">撤销止损止盈条件对象</param>
        /// <param name="holdingID">持仓ID</param>
        /// <param name="commodityID">商品代码</param>
        /// <param name="withdrawLossProfitType">撤销止损止盈类型</param>
        private void FillWithdrawLossProfitRequestVO(WithdrawLossProfitConditionVO req, long holdingID, string commodityID, EWithdrawLossProfitType withdrawLossProfitType)
        {
            // Copies the position ID, the commodity ID and the withdraw type into the request. The
            // enum is stored as its short value, and that value is what separates loss from profit
            // withdrawal.
            try
            {
                req.CommodityID = commodityID;
                req.HoldID = holdingID;
                req.WithdrawType = (short)withdrawLossProfitType;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("F2填充撤销止损止盈条件对象出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 指价平仓
        /// </summary>
        private void ZJCloseWarehouse()
        {
            // Opens the limit-price close dialog (ETradeType.XianJiaDan) for the selected
            // position, limited to its current quantity and carrying its stop prices. After
            // confirmation it reloads funds, labels and positions.
            try
            {
                DataGridViewRow row;//当前选中的行
                if (tabControlEx1.SelectedIndex == (int)EFunctionType.FunHoldDetail)
                {
                    if (dgvHoldDetailF2.Rows.Count == 0 || dgvHoldDetailF2.Rows[holdDetailRowIndex].Cells["CommodityName"].Value.ToString() == ReaderResourceObject.TOTAL)
                    {
                        return;
                    }
                    row = dgvHoldDetailF2.Rows[holdDetailRowIndex];
                }
                else
                {
                    if (dgvHoldDetailF5.Rows.Count == 0 || dgvHoldDetailF5.Rows[holdDetailRowIndex].Cells["CommodityName"].Value.ToString() == ReaderResourceObject.TOTAL)
                    {
                        return;
                    }
                    row = dgvHoldDetailF5.Rows[holdDetailRowIndex];
                }

                //持仓ID
                long holdID = ConvertType.StrToLong(row.Cells["HoldID"].Value.ToString());
                string buySell = row.Cells["BuySell"].Value.ToString();
                // The current held quantity becomes both MaxCloseQty and the closable quantity on
                // the side opposite to the position.
                int curHoldQty = ConvertType.StrToInt(row.Cells["CurHoldQuantity"].Value.ToString());
                string commodityID = row.Cells["CommodityID"].Value.ToString();
                double zs = 0;
                double zy = 0;
                // double.TryParse sets the output to 0 when parsing fails, so a blank stop-price
                // cell passes 0 as ZS or ZY.
                double.TryParse(row.Cells["StopLossPrice"].Value.ToString(), out zs);
                double.TryParse(row.Cells["StopProfitPrice"].Value.ToString(), out zy);

                // The dialog is stored in the form-level closeForm field, unlike SJCloseWarehouse,
                // which uses a local variable.
                closeForm = new CloseOrder(this);
                closeForm.CloseTradeType = ETradeType.XianJiaDan;//平仓单交易类型
                closeForm.MaxCloseQty = curHoldQty;//可平仓数量
                closeForm.CurrentCommodityID = commodityID;
                closeForm.IsCloseAppointHolding = true;
                //填充指定持仓查平仓
                CloseCommodityInfoVO closeCommodityInfo = new CloseCommodityInfoVO();
                closeCommodityInfo.CommodityID = commodityID;
                closeCommodityInfo.HoldingID = holdID;

                // BuySell is compared with the enum's numeric string from ToString("d"). A buy
                // position is closed by selling: holding 5 gives CloseMaxSellQty 5 and
                // CurrentBuySell set to Sell's number. A value matching neither side sets neither
                // quantity nor direction.
                if (buySell == EBuySell.Buy.ToString("d"))
                {
                    closeCommodityInfo.CloseMaxSellQty = curHoldQty;
                    closeForm.CurrentBuySell = EBuySell.Sell.ToString("d");
                }
                else if (buySell == EBuySell.Sell.ToString("d"))
                {
                    closeCommodityInfo.CloseMaxBuyQty = curHoldQty;
                    closeForm.CurrentBuySell = EBuySell.Buy.ToString("d");
                }
                closeCommodityInfo.OriginBuySell = buySell;
                closeCommodityInfo.ZS = zs;
                closeCommodityInfo.ZY = zy;
                // The entry is keyed by commodity ID; the dialog is newly created, so this is its
                // only entry.
                closeForm.CloseCommodityInfoList.Add(closeCommodityInfo.CommodityID, closeCommodityInfo);

                // Modal; IsCloseButtonOKOrCancel is read only after the dialog closes.
                closeForm.ShowDialog();
                //判断是否点击下单
                if (closeForm.IsCloseButtonOKOrCancel)
                {
                    //非交易员身份重新查询资金
                    EIdentity id = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                    // Only Member identity re-queries funds; every identity refreshes the labels
                    // and the position data after a confirmed order.
                    if (id == EIdentity.Member)
                    {
                        QueryFirmFunds();
                    }

                    QueryFirmInfoLable();

                    //重新加载一次持仓信息
                    UpdateRefreshFlag();

                    //重新查询多次持仓明细
                    QueryMuchHold();
                    // QueryMuchHold and TabSelectMuch(null) run after UpdateRefreshFlag, so the
                    // refreshed data reaches the current tab.
                    TabSelectMuch(null);
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("F2持仓明细右键弹出指价平仓单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 市价平仓
        /// </summary>
        private void SJCloseWarehouse()
        {
            // Opens the market-price close dialog (ETradeType.ShiJiaDan) for the selected
            // position. It follows the same row lookup, side inversion and post-confirmation
            // refresh as ZJCloseWarehouse, but passes no stop prices and, for a Member, sets the
            // counterparty ID.
            try
            {
                DataGridViewRow row;//当前选中的行
                if (tabControlEx1.SelectedIndex == (int)EFunctionType.FunHoldDetail)
                {
                    if (dgvHoldDetailF2.Rows.Count == 0 || dgvHoldDetailF2.Rows[holdDetailRowIndex].Cells["CommodityName"].Value.ToString() == ReaderResourceObject.TOTAL)
                    {
                        return;
                    }
                    row = dgvHoldDetailF2.Rows[holdDetailRowIndex];
                }
                else
                {
                    if (dgvHoldDetailF5.Rows.Count == 0 || dgvHoldDetailF5.Rows[holdDetailRowIndex].Cells["CommodityName"].Value.ToString() == ReaderResourceObject.TOTAL)
                    {
                        return;
                    }
                    row = dgvHoldDetailF5.Rows[holdDetailRowIndex];
                }
                //持仓ID
                long holdID = ConvertType.StrToLong(row.Cells["HoldID"].Value.ToString());
                string buySell = row.Cells["BuySell"].Value.ToString();
                int curHoldQty = ConvertType.StrToInt(row.Cells["CurHoldQuantity"].Value.ToString());
                string commodityID = row.Cells["CommodityID"].Value.ToString();
                // The cell is read by its column name "TradetTargetID" exactly as spelled.
                string tradeTargetID = row.Cells["TradetTargetID"].Value.ToString();
                //市价平仓
                CloseOrder closeForm = new CloseOrder(this);
                // The local closeForm declared just above shadows the field that ZJCloseWarehouse
                // assigns, so this dialog is never stored on the form.
                closeForm.CloseTradeType = ETradeType.ShiJiaDan;//平仓单交易类型
                closeForm.CurrentCommodityID = commodityID;
                // Only a Member identity passes the row's TradetTargetID to the dialog as OtherID.
                if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member)
                {
                    closeForm.OtherID = tradeTargetID;
                }
                closeForm.IsCloseAppointHolding = true;
                //填充指定持仓查平仓
                CloseCommodityInfoVO closeCommodityInfo = new CloseCommodityInfoVO();
                closeCommodityInfo.CommodityID = commodityID;
                closeCommodityInfo.HoldingID = holdID;
                // Same inversion as ZJCloseWarehouse: the closing side is the opposite of the held
                // side, and the whole current quantity is the maximum.
                if (buySell == EBuySell.Buy.ToString("d"))
                {
                    closeCommodityInfo.CloseMaxSellQty = curHoldQty;
                    closeForm.CurrentBuySell = EBuySell.Sell.ToString("d");
                }
                else if (buySell == EBuySell.Sell.ToString("d"))
                {
                    closeCommodityInfo.CloseMaxBuyQty = curHoldQty;
                    closeForm.CurrentBuySell = EBuySell.Buy.ToString("d");
                }
                closeCommodityInfo.OriginBuySell = buySell;
                closeForm.CloseCommodityInfoList.Add(closeCommodityInfo.CommodityID, closeCommodityInfo);

                // Modal; the refresh below runs only when the dialog reports that the order was
                // placed.
                closeForm.ShowDialog();
                //判断是否点击下单
                if (closeForm.IsCloseButtonOKOrCancel)
                {
                    //非交易员身份重新查询资金
                    EIdentity id = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                    if (id == EIdentity.Member)
                    {
                        QueryFirmFunds();
                    }

                    QueryFirmInfoLable();

                    //重新加载一次持仓信息
                    UpdateRefreshFlag();

                    //重新查询多次持仓明细
                    QueryMuchHold();
                    TabSelectMuch(null);
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("F2持仓明细右键弹出市价平仓单出错，错误原因：" + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// 设置F2持仓明细低显元素样式
        /// </summary>
        private void dgvHoldDetailF2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Takes lockHoldDetailTable, the lock FillHoldDetailF2 holds while rebuilding
            // holdDetailDataSetF2, so a cell is not formatted while that rebuild is in progress.
            lock (lockHoldDetailTable)
            {
                try
                {
                    //持仓浮动盈亏、逐笔浮动盈亏、总浮动盈亏
                    if (e.ColumnIndex == dgvHoldDetailF2.Columns["FloatingPL"].Index
                        || e.ColumnIndex == dgvHoldDetailF2.Columns["HoldingFloat"].Index
                        || e.ColumnIndex == dgvHoldDetailF2.Columns["TotalFloat"].Index)
                    {
                        double valueTemp = ConvertType.StrToDouble(e.Value.ToString());
                        if (valueTemp > 0)
                        {
                            e.CellStyle.ForeColor = SysColors.UpColor;
                            e.CellStyle.SelectionForeColor = SysColors.UpColor;
                        }
                        else if (valueTemp == 0)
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
                    // A null cell value raises on ToString, lands here and is logged; the cell
                    // keeps its default style.
                    QuoteMemoryData.GetInstance().QuoteLogger.Error("设置F2持仓明细单元格颜色出错，错误原因：" + ex.Message);
                }
            }
        }

        #region 多次持仓明细

        /// <summary>
        /// 查询多次持仓明细
        /// </summary>
        private void QueryMuchHoldDetailF2()
        {
            // Starts the multi-pass position-detail query. It shares the lazily created
            // holdDetailQueryServiceF2 with QueryHoldDetailF2, and both deliver results to
            // FillHoldDetailCallbackF2.
            WaitCallback wc = FillHoldDetailCallbackF2;
            if (holdDetailQueryServiceF2 == null)
            {
                holdDetailQueryServiceF2 = new HoldDetailQueryService();
            }
            try
            {
                holdDetailQueryServiceF2.MuchQueryHoldDetailByAsync(wc);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询多次持仓明细出错，错误原因：" + ex.Message);
            }
            finally
            {
                // Runs whether or not starting the query threw; it moves refreshHoldDetailInfo
                // from 0 to 1 and leaves any other value unchanged.
                if (refreshHoldDetailInfo == 0)
                {
                    refreshHoldDetailInfo = 1;
                }
            }
        }

        /// <summary>
        /// 查询持仓明细
        /// </summary>
        private void QueryHoldDetailF2()
        {
            // Same as QueryMuchHoldDetailF2, except it calls QueryHoldDetailByAsync; the result
            // goes to the same fill method.
            WaitCallback wc = FillHoldDetailCallbackF2;
            if (holdDetailQueryServiceF2 == null)
            {
                holdDetailQueryServiceF2 = new HoldDetailQueryService();
            }
            try
            {
                holdDetailQueryServiceF2.QueryHoldDetailByAsync(wc);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询持仓明细出错，错误原因：" + ex.Message);
            }
            finally
            {
                if (refreshHoldDetailInfo == 0)
                {
                    refreshHoldDetailInfo = 1;
                }
            }
        }

        /// <summary>
        /// 填充多次持仓明细控件回调
        /// </summary>
        /// <param name="o">响应对象</param>
        private void FillHoldDetailCallbackF2(object o)
        {
            // Send blocks the calling thread until FillHoldDetailF2 has finished on the
            // synchronization context's thread.
            SendOrPostCallback sc = new SendOrPostCallback(FillHoldDetailF2);
            synchronizationContest.Send(sc, o);
        }

        /// <summary>
        /// 填充多次持仓明细控件
        /// </summary>
        /// <param name="o"></param>
        public void FillHoldDetailF2(object o)
        {
            // Converts the response list into the F2 dataset, updates the position summary
            // according to system status, appends the summary row, and binds a view sorted by
            // HoldID descending. A null response leaves the grid unchanged.
            if (o == null)
            {
                return;
            }
            try
            {
                // On the FunHoldingLossProfit tab, the F5 list is re-queried as well before F2 is
                // rebuilt.
                if (tabControlEx1.SelectedIndex == (int)EFunctionType.FunHoldingLossProfit)
                {
                    QueryMuchHoldDetailF5();
                }

                List<HoldDetailCollectionVO> holdDetailCollection = (List<HoldDetailCollectionVO>)o;

                lock (lockHoldDetailTable)
                {
                    // Only the dataset replacement is under the lock; appending the summary row
                    // and binding happen after the lock is released.
                    holdDetailDataSetF2 = GetHoldDetailDataSet(holdDetailCollection, dictHoldDetailColumnInfoF2);
                }

                // The two conditions are exact complements, so exactly one of
                // UpdateHoldDetailInfoF2 or UpdateSpecialHoldDetailInfoF2 runs on each fill.
                if (QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.On
                    && QuoteMemoryData.GetInstance().CurSystemStatus != ESystemStatus.Stuby)
                {
                    UpdateHoldDetailInfoF2(null); //更新持仓汇总信息
                }
                else if (QuoteMemoryData.GetInstance().CurSystemStatus == ESystemStatus.On
                    || QuoteMemoryData.GetInstance().CurSystemStatus == ESystemStatus.Stuby)
                {
                    UpdateSpecialHoldDetailInfoF2(null); //更新持仓汇总信息
                }

                if (holdDetailDataSetF2 != null)
                {
                    // The summary row is appended to the table before binding. A fresh DataView
                    // then replaces the grid's data source on every fill, and the descending
                    // HoldID sort applies to the view.
                    DataTableAddHoldDetailSumF2(holdDetailDataSetF2.Tables["HoldDetailTable"]); //增加持仓明细汇总信息
                    DataView dv = new DataView(holdDetailDataSetF2.Tables["HoldDetailTable"]);
                    dgvHoldDetailF2.DataSource = dv;
                    dv.Sort = "HoldID desc ";
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("填充F2持仓明细datagridview出错，错误原因：" + ex.Message);
            }
        }

        #endregion

    }
}
