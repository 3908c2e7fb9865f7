using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Media;

using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;

using QuoteService;
using QuoteService.Enum;
using QuoteService.VO;
using QuoteService.Handle;

using SYSCommon;
using SYSCommon.Library;
using UtilLog;
using UtilCommon;
using UtilFile;
using UtilFile.XML;
using UtilFile.INI;

using QuoteTradeView.VO;
using QuoteTradeView.Library;
using QuoteTradeView.DialogForm;
using QuoteProtocol.Zenvovel.VO;
using QuoteResultCollectionVO = QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using UtilSendMessage;

namespace QuoteTradeView
{
    /// <summary>
    /// 主要界面类
    /// </summary>
    public partial class MainForm:Form
    {
        #region 更新会员资金数据信息
        /// <summary>
        /// 更新会员资金数据信息
        /// </summary>
        private void UpdateMemberFunds(object o)
        {
            // The body runs as a callback taking an object argument. updateMemberFundPriceflag
            // skips a call that arrives while an earlier one is still running. The finally block
            // always clears the flag, so every exit path after the flag is set, including the
            // early returns and exceptions, leaves it false for the next call.
            // If the flag is already set, another pass is still in progress. This call does
            // nothing rather than waiting for it.
            if (updateMemberFundPriceflag)
            {
                return;
            }
            try
            {
                updateMemberFundPriceflag = true;
                DataTable holdDetailTableTemp = null;
                // With no hold-detail data set there is nothing to sum. The flag is cleared here
                // as well as in finally before returning.
                if (this.holdDetailDataSetF2 == null)
                {
                    updateMemberFundPriceflag = false;
                    return;
                }
                // The hold-detail table is copied under lockHoldDetailTable. Select and Compute
                // below then run on a snapshot, outside the lock, and never on the table that
                // other code may be changing.
                lock (lockHoldDetailTable)
                {
                    holdDetailTableTemp = this.holdDetailDataSetF2.Tables["HoldDetailTable"].Copy();
                }
                if (holdDetailTableTemp == null)
                {
                    this.updateMemberFundPriceflag = false;
                    return;
                }
                // htCustomerOrder is cloned under its own lock for the same reason. The loop then
                // reads a fixed set of per-commodity customer values.
                Hashtable htCustomerOrderTemp = null;
                lock (htCustomerOrder)
                {
                    htCustomerOrderTemp = (Hashtable)htCustomerOrder.Clone();
                }
                // With no rows in the grid there is nothing to update. This return still passes
                // through finally, which clears the flag.
                if (dgvMemberFund.RowCount == 0)
                    return;
                // Each grid row is one commodity. Its totals are recalculated from the snapshots
                // and written back into the same row.
                for (int k = 0; k < dgvMemberFund.RowCount; k++)
                {
                    string commodityID = dgvMemberFund.Rows[k].Cells["CommodityID"].Value.ToString();
                    long jingTouCunCustomer = 0;
                    double floatingCustomer = 0;
                    long jingTouCunDuiChong = 0;
                    double floatingDuiChong = 0;
                    long jingTouCunMember = 0;
                    double HoldingFloating = 0;
                    // The current cell values are parsed as starting values. When TryParse fails,
                    // the out variable becomes 0. Floating values that are not recomputed further
                    // down keep the parsed value.
                    long.TryParse(dgvMemberFund.Rows[k].Cells["CustomerJingTouCun"].Value.ToString(), out jingTouCunCustomer);
                    double.TryParse(dgvMemberFund.Rows[k].Cells["CustomerTradeFloating"].Value.ToString(), out floatingCustomer);
                    long.TryParse(dgvMemberFund.Rows[k].Cells["DuiChongJingTouCun"].Value.ToString(), out jingTouCunDuiChong);
                    double.TryParse(dgvMemberFund.Rows[k].Cells["DuiChongFloating"].Value.ToString(), out floatingDuiChong);
                    long.TryParse(dgvMemberFund.Rows[k].Cells["MemberJingTouCun"].Value.ToString(), out jingTouCunMember);
                    double.TryParse(dgvMemberFund.Rows[k].Cells["HoldingNetFloating"].Value.ToString(), out HoldingFloating);
                    // The filters compare BuySell against the integer value of EBuySell.Buy and
                    // EBuySell.Sell, written as a quoted literal. CommodityID is inserted as it
                    // stands inside single quotes.
                    string buyFilter = string.Format(" CommodityID='{0}' and BuySell='{1}' ", commodityID, (Int32)EBuySell.Buy);
                    string sellFilter = string.Format(" CommodityID='{0}' and BuySell='{1}' ", commodityID, (Int32)EBuySell.Sell);
                    double buyFloating = 0;
                    double sellFloating = 0;
                    bool conGetBuyFloating = false;
                    bool conGetSellFloating = false;
                    Int64 buyNum = 0;
                    Int64 sellNum = 0;
                    bool conGetBuyNum = false;
                    bool conGetSellNum = false;
                    // Compute("Sum(...)") is only called when at least one row matches the filter.
                    // With no matching rows the side's total stays 0, so buyFloating and buyNum
                    // are 0 for a commodity with no buy holdings.
                    if (holdDetailTableTemp.Select(buyFilter).Length > 0)
                    {
                        conGetBuyFloating = Double.TryParse(holdDetailTableTemp.Compute("Sum(FloatingPL)", buyFilter).ToString(), out buyFloating);
                        conGetBuyNum = Int64.TryParse(holdDetailTableTemp.Compute("Sum(CurHoldQuantity)", buyFilter).ToString(), out buyNum);
                    }
                    if (holdDetailTableTemp.Select(sellFilter).Length > 0)
                    {
                        conGetSellFloating = Double.TryParse(holdDetailTableTemp.Compute("Sum(FloatingPL)", sellFilter).ToString(), out sellFloating);
                        conGetSellNum = Int64.TryParse(holdDetailTableTemp.Compute("Sum(CurHoldQuantity)", sellFilter).ToString(), out sellNum);
                    }
                    // Hedge floating P/L is buy plus sell. For example, a buy sum of 120.5 and a
                    // sell sum of -30 give 90.5.
                    floatingDuiChong = sellFloating + buyFloating;
                    // Hedge quantity adds both sides' CurHoldQuantity sums, for example 10 bought
                    // plus 4 sold gives 14. The result is not written back to the grid in this
                    // method.
                    jingTouCunDuiChong = sellNum + buyNum;
                    // Customer floating is only replaced when the order snapshot has an entry for
                    // the commodity. Otherwise the value parsed from the cell is kept.
                    if (htCustomerOrderTemp.ContainsKey(commodityID))
                    {
                        // The stored customer value is negated before display. A stored 150.5
                        // becomes -150.50 in CustomerTradeFloating.
                        floatingCustomer = -Convert.ToDouble(htCustomerOrderTemp[commodityID]);
                    }
                    // Net holding floating is hedge floating plus the (negated) customer floating.
                    // For example, 90.5 + (-150.5) = -60.00.
                    HoldingFloating = floatingDuiChong + floatingCustomer;
                    // The three cell writes are grouped under a lock on the grid. All three values
                    // for a row are written as one step relative to other code that locks
                    // dgvMemberFund.
                    lock (dgvMemberFund)
                    {
                        // The values are stored as strings with two decimals ("F2").
                        // dgvMemberFund_CellFormatting later converts them back to numbers to pick
                        // a colour.
                        dgvMemberFund.Rows[k].Cells["CustomerTradeFloating"].Value = floatingCustomer.ToString("F2");
                        dgvMemberFund.Rows[k].Cells["DuiChongFloating"].Value = floatingDuiChong.ToString("F2");
                        dgvMemberFund.Rows[k].Cells["HoldingNetFloating"].Value = HoldingFloating.ToString("F2");
                    }


                }
                this.updateMemberFundPriceflag = false;
            }
            catch (Exception ex)
            {
                this.updateMemberFundPriceflag = false;
                // The error is logged and the method returns. Rows already updated keep their new
                // values, and later rows keep their old ones.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("更新会员资金出错，错误原因：" + ex.Message);
            }
            finally
            {
                this.updateMemberFundPriceflag = false;
            }
        }
        #endregion 更新会员资金数据信息

        #region 点击合约后查询客户资金
        /// <summary>
        /// 门户用户：根据商品ID获取当选业务类型持仓汇总集合
        /// </summary>
        /// <returns>集合</returns>
        private DataSet GetCustomerFundsDataSet(List<QuoteResultCollectionVO.FirmHoldSumCollectionVO> firmHoldSumList)
        {
            // This builds a FirmHoldSumTable whose columns follow dictFirmFundsColumnInfoF2. Each
            // column's type comes from the configured DataType.
            DataSet dsCustomerFunds = new DataSet();
            #region 定义自己资金表结构

            DataTable dtCustomerFunds = new DataTable("FirmHoldSumTable");
            try
            {
                foreach (KeyValuePair<string, ColItemInfoVO> pair in this.dictFirmFundsColumnInfoF2)
                {
                    Type confDataType = DataGridViewHandle.GetColumnType(pair.Value.DataType);
                    DataColumn conDc = new DataColumn(pair.Key, confDataType);
                    dtCustomerFunds.Columns.Add(conDc);
                }
                dsCustomerFunds.Tables.Add(dtCustomerFunds);

                // Rows follow the order of the commodity collection, not the order of
                // firmHoldSumList. If the collection is unavailable, an empty table is returned,
                // not null.
                Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO> commodityCollection = CommodityCollectionHandle.GetCommodityCollection() as Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO>;
                if (commodityCollection == null)
                {
                    return dsCustomerFunds;
                }
                foreach (KeyValuePair<string, QuoteResultCollectionVO.CommodityCollectionVO> pair in commodityCollection)
                {
                    DataRow drCustomerFunds = dtCustomerFunds.NewRow();
                    int customerFundsCount = 0;
                    QuoteResultCollectionVO.FirmHoldSumCollectionVO firmHoldSumVO = null;
                    // A commodity without a matching entry in firmHoldSumList is skipped, so it
                    // gets no row. This match only happens when the table has a CommodityID
                    // column. Every later column reads firmHoldSumVO, so that column must be
                    // configured.
                    if (dtCustomerFunds.Columns.Contains("CommodityID"))
                    {
                        #region  客户资金表：商品ID
                        for (int m = 0; m < firmHoldSumList.Count; m++)
                        {
                            if (pair.Key == firmHoldSumList[m].CommodityID)
                            {
                                firmHoldSumVO = firmHoldSumList[m];
                                customerFundsCount = 1;
                                break;
                            }
                        }
                        if (customerFundsCount != 1)
                        {
                            continue;
                        }
                        drCustomerFunds["CommodityID"] = firmHoldSumVO.CommodityID;
                        #endregion 客户资金表：商品ID
                    }
                    if (dtCustomerFunds.Columns.Contains("CommodityName"))
                    {
                        #region  客户资金表：商品名称
                        // The commodity name is looked up again by the VO's CommodityID. "--" is
                        // shown when the name is missing.
                        if (commodityCollection != null && commodityCollection.ContainsKey(firmHoldSumVO.CommodityID))
                        {
                            drCustomerFunds["CommodityName"] = commodityCollection[firmHoldSumVO.CommodityID].CommodityName;
                        }
                        else
                        {
                            drCustomerFunds["CommodityName"] = "--";
                        }
                        #endregion 客户资金表：商品名称
                    }
                    if (dtCustomerFunds.Columns.Contains("MaxHolding"))
                    {
                        #region 客户资金表：会员持仓上限
                        drCustomerFunds["MaxHolding"] = firmHoldSumVO.MaxHolding;
                        #endregion  客户资金表：会员持仓上限
                    }
                    if (dtCustomerFunds.Columns.Contains("MemberJingTouCun"))
                    {
                        #region  客户资金表：会员净头寸
                        drCustomerFunds["MemberJingTouCun"] = firmHoldSumVO.MemberJingTouCun;
                        #endregion 客户资金表：会员净头寸
                    }
                    if (dtCustomerFunds.Columns.Contains("CustomerJingTouCun"))
                    {
                        #region  客户资金表：客户净头寸
                        drCustomerFunds["CustomerJingTouCun"] = firmHoldSumVO.CustomerJingTouCun;
                        #endregion	客户资金表：客户净头寸
                    }
                    if (dtCustomerFunds.Columns.Contains("DuiChongJingTouCun"))
                    {
                        #region  客户资金表：对冲净头寸
                        drCustomerFunds["DuiChongJingTouCun"] = firmHoldSumVO.DuiChongJingTouCun;
                        #endregion	客户资金表：对冲净头寸
                    }

                    if (dtCustomerFunds.Columns.Contains("HoldingNetFloating"))
                    {
                        #region 客户资金表：持仓总浮动盈亏
                        drCustomerFunds["HoldingNetFloating"] = firmHoldSumVO.HoldingNetFloating;
                        #endregion  客户资金表：持仓总浮动盈亏
                    }
                    if (dtCustomerFunds.Columns.Contains("CustomerTradeFloating"))
                    {
                        #region  客户资金表：客户成交浮动盈亏
                        drCustomerFunds["CustomerTradeFloating"] = firmHoldSumVO.CustomerTradeFloating;
                        #endregion	客户资金表：客户成交浮动盈亏
                    }
                    if (dtCustomerFunds.Columns.Contains("DuiChongFloating"))
                    {
                        #region  客户资金表：对冲浮动盈亏
                        drCustomerFunds["DuiChongFloating"] = firmHoldSumVO.DuiChongFloating;
                        #endregion	客户资金表：对冲浮动盈亏
                    }
                    // Only columns present in the configuration are filled. Any other configured
                    // column stays DBNull in the row.
                    dtCustomerFunds.Rows.Add(drCustomerFunds);
                }
                return dsCustomerFunds;
            }
            catch (Exception ex)
            {
                // Any exception returns null rather than a partly filled data set. Callers must
                // handle null.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("整理会员资金数据的集合出错：" + ex.Message);
                return null;
            }
            #endregion
        }
        #endregion 点击合约后查询客户资金

        /// <summary>
        /// Profit/loss and position columns are coloured by sign. Selected cells keep the same text
        /// colour so the sign stays visible when highlighted.
        /// </summary>
        private void dgvMemberFund_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                MyDataGridView dgv = (MyDataGridView)sender;
                if (dgv != null && dgv.RowCount > 0)
                {
                    if (dgv.Columns[e.ColumnIndex].DataPropertyName.Equals("CustomerJingTouCun") ||
                            dgv.Columns[e.ColumnIndex].DataPropertyName.Equals("DuiChongJingTouCun") ||
                            dgv.Columns[e.ColumnIndex].DataPropertyName.Equals("CustomerTradeFloating") ||
                            dgv.Columns[e.ColumnIndex].DataPropertyName.Equals("DuiChongFloating") ||
                            dgv.Columns[e.ColumnIndex].DataPropertyName.Equals("HoldingNetFloating"))
                    {
                        e.CellStyle.ForeColor = this.GetColumnColor(e.Value);
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                    else if (dgv.Columns[e.ColumnIndex].DataPropertyName.Equals("MemberJingTouCun"))
                    {
                        e.CellStyle.ForeColor = this.GetColumnColor(e.Value);
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        // The member net-position column also gets a yellow background to set it
                        // apart from the other columns.
                        e.CellStyle.BackColor = Color.Yellow;
                    }
                }
            }
            catch (Exception)
            { }
        }

        #region private Color GetColumnColor(object number)
        /// <summary>
        /// 获取列颜色
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private Color GetColumnColor(object number)
        {
            if (Convert.ToDouble(number) > 0)
            {
                return SysColors.UpColor;
            }
            else if (Convert.ToDouble(number) < 0)
            {
                return SysColors.DownColor;
            }
            else
            {
                return SysColors.EqualsColor;
            }
        }
        #endregion

        #region 预警
        /// <summary>
        /// 初始化预警面板设置
        /// </summary>
        private void InitAlertColumnInfo()
        {
            // Column layout for the alert grid is read from the [AlertInfo] section of
            // QuoteAlertInfo.ini, under the application base directory.
            this.alertInfoIniFile = new IniFile(string.Format("{0}{1}{2}", System.AppDomain.CurrentDomain.BaseDirectory, "QuoteModule/Config/QuoteItems/", "QuoteAlertInfo.ini"));
            Dictionary<string, string> dictAll = this.alertInfoIniFile.GetAllKeyValue("AlertInfo");
            this.dictalertColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(dictAll);
            DataGridViewHandle.InitDataGridViewColumn(dgvAlertInfo, dictalertColumnInfo);
        }

        #region 预警右键快捷菜单
        /// <summary>
        /// 初始化预警面板右键菜单
        /// </summary>
        private void InitAlertContextMenuStrip()
        {
            try
            {
                ToolStripMenuItem itmShowItmes = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                this.cmsAlertInfo.Items.Add(itmShowItmes);

                foreach (KeyValuePair<string, ColItemInfoVO> pair in dictalertColumnInfo)
                {
                    ColItemInfoVO colItemInfoVO = dictalertColumnInfo[pair.Key];

                    // DisplayType 2 columns never appear in the show/hide submenu. DisplayType 0
                    // starts checked, and any other value starts unchecked.
                    if (colItemInfoVO.DisplayType == (int)EColumnDisplayType.NotDisplay)//过滤掉“无法操作”的列项目
                        continue;
                    // The menu item's Name is set to the column key. The show/hide handler gets
                    // the column key from the clicked menu item.
                    ToolStripMenuItem stripMenuItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString(pair.Key), null, null, pair.Key);
                    itmShowItmes.DropDownItems.Add(stripMenuItem);
                    if (colItemInfoVO.DisplayType == (int)EColumnDisplayType.DefaultDisplay)//显示的则选中菜单
                    {
                        stripMenuItem.Checked = true;
                    }
                    else
                    {
                        stripMenuItem.Checked = false;
                    }
                    stripMenuItem.Click += new EventHandler(AlertStripMenuItems_Click);
                }

                ToolStripMenuItem itmSavePlot = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                this.cmsAlertInfo.Items.Add(itmSavePlot);
                itmSavePlot.Click += new EventHandler(SaveAlertPlot_Click);

                // 导出菜单
                ToolStripMenuItem itmExport = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                this.cmsAlertInfo.Items.Add(itmExport);
                ToolStripMenuItem itmExportXLS = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                itmExport.DropDownItems.Add(itmExportXLS);
                itmExportXLS.Click += new EventHandler(AlertExport_Click);

            }
            catch (Exception ex)
            {
                // Items added before an exception stay in the menu. No rollback is done.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("初始化F9预警信息快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 响应单击菜单项显示数据列项目功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlertStripMenuItems_Click(Object sender, EventArgs e)
        {
            DataGridViewHandle.ShowDataGridViewItems(sender, dictalertColumnInfo, dgvAlertInfo);
        }
        /// <summary>
        /// 保存列项标题风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveAlertPlot_Click(Object sender, EventArgs e)
        {
            DataGridViewHandle.SaveDataGridViewPlot(alertInfoIniFile, "AlertInfo", dictalertColumnInfo, dgvAlertInfo);
        }
        /// <summary>
        ///  导出DataGridView数据到excel表格中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlertExport_Click(Object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(dgvAlertInfo);
        }

        #endregion

        /// <summary>
        /// 用户消息列表mousedown事件-商品列表右键菜单程序首先触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAlertInfo_MouseDown(object sender, MouseEventArgs e)
        {
            // Edit, delete and on/off start disabled on every mouse-down. Only a right-click on a
            // data row turns them back on in dgvAlertInfo_CellMouseDown, so the header and empty
            // area cannot act on a stale row.
            this.tsmChange.Enabled = false;
            this.tsmDelete.Enabled = false;
            this.tsmStart.Enabled = false;
        }

        /// <summary>
        /// 处理预警信息单元格点击右键快捷菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <SIGNATURE>
        ///      <name>dgvAlertInfo_CellMouseDown</name>
        ///      <action>
        ///         <create>
        ///           唤出预警信息右键快捷菜单
        ///         </create>
        ///      </action>
        /// </SIGNATURE>
        private void dgvAlertInfo_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                this.dgvAlertInfo.ClearSelection();
                this.dgvAlertInfo.Rows[e.RowIndex].Selected = true;
                // alertRowIndex is the grid row the edit, delete and toggle actions work on. It is
                // only set here.
                this.alertRowIndex = e.RowIndex;

                this.tsmChange.Enabled = true;
                this.tsmDelete.Enabled = true;
                this.tsmStart.Enabled = true;

                Point pt = this.dgvAlertInfo.PointToClient(Cursor.Position);
                // The menu is shown at the cursor position, converted to grid coordinates.
                this.cmsAlertInfo.Show(dgvAlertInfo, pt);
            }
        }

        /// <summary>
        /// 预警信息面板右键菜单添加预警快捷按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmCreate_Click(object sender, EventArgs e)
        {
            this.AddAlertInfo();
        }

        /// <summary>
        /// 预警信息面板右键菜单修改预警快捷按
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmChange_Click(object sender, EventArgs e)
        {
            this.UpdateAlertInfo();
        }
        /// <summary>
        /// 预警信息面板右键菜单删除预警快捷按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmDelete_Click(object sender, EventArgs e)
        {
            this.DeleteAlertInfo();
        }
        /// <summary>
        /// 预警信息面板右键菜单启动预警快捷按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmStart_Click(object sender, EventArgs e)
        {
            try
            {
                string[] elementValue = new string[] { "IsValid" };
                string[] newValueList = new string[] { };
                // The toggle reads the raw Y/N flag from AlertValidValue, not the localized
                // IsValid text, and writes the opposite value.
                if (this.dgvAlertInfo.Rows[alertRowIndex].Cells["AlertValidValue"].Value.ToString() == "Y")
                {
                    newValueList = new string[] { "N" };
                }
                else
                {
                    newValueList = new string[] { "Y" };
                }
                string[] elementValue1 = new string[] { "TriggedTime" };
                string[] newValueList1 = new string[] { };
                // Switching an alert from Y to N also clears TriggedTime. Rows are matched by
                // their current TriggedTime, not by AlertID.
                if (this.dgvAlertInfo.Rows[alertRowIndex].Cells["AlertValidValue"].Value.ToString() == "Y")
                {
                    newValueList1 = new string[] { "" };
                    this.alertView.UpdateXmlRow(elementValue1, newValueList1, "TriggedTime", this.dgvAlertInfo.Rows[alertRowIndex].Cells["TriggedTime"].Value.ToString());
                }
                // The IsValid update matches rows by AlertID. The grid is only reloaded when the
                // update reports success.
                if (this.alertView.UpdateXmlRow(elementValue, newValueList, "AlertID", this.dgvAlertInfo.Rows[alertRowIndex].Cells["AlertID"].Value.ToString()))
                {
                    this.QueryAlertInfo();
                }
                else
                {
                    MyMessageBox boxUpdate = new MyMessageBox("更新预警信息失败", ReaderResourceObject.GetResourceString("ReminderMessage"), MessageBoxButtons.OK, MessageBoxIcon.Error, (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                    boxUpdate.ShowDialog();
                    boxUpdate.Dispose();
                }
                // The row at the same index is reselected after the grid reload.
                dgvAlertInfo.Rows[alertRowIndex].Selected = true;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("处理F9预警信息中右键菜单中点击启动/关闭按钮事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 删除预警信息
        /// </summary>
        private void DeleteAlertInfo()
        {
            try
            {
                if (MyMessageBox.Show("您确定要删除当前设置吗", ReaderResourceObject.GetResourceString("ReminderMessage"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, this.Icon) == DialogResult.OK)
                {
                    // The XML row is deleted by grid position, so grid rows and XML rows must keep
                    // the same order. The grid is reloaded whether or not the delete succeeded.
                    if (!this.alertView.DeleteXmlRowByIndex(alertRowIndex))
                    {
                        MyMessageBox boxUpdate = new MyMessageBox("删除数据失败", ReaderResourceObject.GetResourceString("ReminderMessage"), MessageBoxButtons.OK, MessageBoxIcon.Error, (Icon)QuoteMemoryData.GetInstance().QuoteResourceManager.GetObject("icon"));
                        boxUpdate.ShowDialog();
                        boxUpdate.Dispose();
                    }
                    this.QueryAlertInfo();
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("删除预警信息出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 修修改警信息
        /// </summary>
        private void UpdateAlertInfo()
        {
            AlertSet AlertUpdate = new AlertSet(this);
            // The dialog receives the alert's ID in update mode. After it closes, the grid is
            // reloaded and the same row index is selected again.
            AlertUpdate.rowID = ConvertType.StrToShort(dgvAlertInfo.Rows[alertRowIndex].Cells["AlertID"].Value.ToString());
            AlertUpdate.isUpdateMode = true;
            AlertUpdate.ShowDialog();
            this.QueryAlertInfo();
            this.dgvAlertInfo.Rows[alertRowIndex].Selected = true;
        }

        /// <summary>
        /// 添加预警信息
        /// </summary>
        private void AddAlertInfo()
        {
            try
            {
                // The grid is reloaded after the dialog closes, whatever result the dialog
                // returns.
                AlertSet AlertAdd = new AlertSet(this);
                AlertAdd.ShowDialog();

                this.QueryAlertInfo();
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("添加预警信息出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 显示预警信息
        /// </summary>
        public void QueryAlertInfo()
        {
            // Alerts are stored per user in QuoteModule/Config/<CurUserID>alert.xml. CreateFile is
            // called before the XmlDataSet is opened, on each reload.
            this.createXml = new XmlFileHandle();
            this.createXml.CreateFile("QuoteModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "alert.xml");
            this.alertView = new XmlDataSet("QuoteModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "alert.xml");
            DataTable alertTable = new DataTable();
            alertTable = alertView.GetDataSetByXml().Tables[0];
            this.FillAlertInfo(alertTable);
        }
        /// <summary>
        /// 填充预警信息
        /// </summary>
        private void FillAlertInfo(DataTable alertTable)
        {
            DataTable dataTable = GetAlertInfo(alertTable);
            if (dataTable != null)
            {
                // When the conversion returns null, the grid keeps its previous data source.
                dgvAlertInfo.DataSource = dataTable;
            }
        }
        /// <summary>
        /// 获取预警信息集合
        /// </summary>
        /// <returns>集合</returns>
        private DataTable GetAlertInfo(DataTable alertTable)
        {
            if (alertTable == null)
            {
                return null;
            }
            DataRow newRow;
            int alertTableCounts = alertTable.Rows.Count;
            // alertNewTable is rebuilt on every call, with columns taken from the alert column
            // configuration.
            this.alertNewTable = new DataTable();
            #region 定义预警表结构
            try
            {
                foreach (KeyValuePair<string, ColItemInfoVO> pair in this.dictalertColumnInfo)
                {
                    Type confDataType = DataGridViewHandle.GetColumnType(pair.Value.DataType);
                    DataColumn conDc = new DataColumn(pair.Key, confDataType);
                    alertNewTable.Columns.Add(conDc);
                }
                #region 整理预警信息集合
                // Deleting an expired alert uses index k of the table loaded before the loop, less
                // the rows already deleted. The in-memory alertTable is not changed.
                int deletedCount = 0;
                for (int k = 0; k < alertTableCounts; k++)
                {
                    //删除不是本交易日合约的预警信息
                    if (alertTable.Rows[k]["AlertType"].ToString() == "0")
                    {
                        Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO> commodityCollection = CommodityCollectionHandle.GetCommodityCollection() as Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO>;
                        if (commodityCollection == null)
                        {
                            continue;
                        }
                        if (!commodityCollection.ContainsKey(alertTable.Rows[k]["AlertOption"].ToString()))
                        {
                            if (alertView.DeleteXmlRowByIndex(k - deletedCount))
                            {
                                deletedCount++;
                            }
                            continue;
                        }
                    }
                    newRow = alertNewTable.NewRow();
                    // AlertNo is a 1-based display number from the source position. Skipped rows
                    // leave gaps, for example 1, 3.
                    newRow["AlertNo"] = (k + 1).ToString();
                    newRow["AlertID"] = ConvertType.StrToInt(alertTable.Rows[k]["AlertID"].ToString());
                    newRow["AlertType"] = GetColView("AlertType", alertTable.Rows[k]["AlertType"].ToString());
                    newRow["FundNo"] = "贵金属账户";
                    if (alertTable.Rows[k]["AlertType"].ToString() == "0")
                    {
                        Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO> commodityCollection = CommodityCollectionHandle.GetCommodityCollection() as Dictionary<string, QuoteResultCollectionVO.CommodityCollectionVO>;
                        // The commodity key is trimmed here but untrimmed in the deletion check
                        // above. If the trimmed key is not found, AlertOption and AlertCondition
                        // stay empty.
                        if (commodityCollection != null && commodityCollection.ContainsKey(alertTable.Rows[k]["AlertOption"].ToString().Trim()))
                        {
                            newRow["AlertOption"] = commodityCollection[alertTable.Rows[k]["AlertOption"].ToString().Trim()].CommodityName.ToString();
                            newRow["AlertCondition"] = GetColView("AlertCondition", alertTable.Rows[k]["AlertCondition"].ToString()) + alertTable.Rows[k]["AlertThreshold"].ToString();
                        }
                    }
                    else
                    {
                        newRow["AlertOption"] = GetColView("AlertOption", ConvertType.StrToInt(alertTable.Rows[k]["AlertOption"].ToString()).ToString());
                        // Non-commodity condition codes are looked up six entries after their
                        // stored value, so stored 1 reads key 7. This keeps them apart from the
                        // commodity condition texts.
                        newRow["AlertCondition"] = GetColView("AlertCondition", (ConvertType.StrToInt(alertTable.Rows[k]["AlertCondition"].ToString()) + 6).ToString()) + alertTable.Rows[k]["AlertThreshold"].ToString();
                    }
                    newRow["AlertMode"] = GetColView("AlertMode", alertTable.Rows[k]["AlertMode"].ToString());
                    newRow["TriggedTime"] = alertTable.Rows[k]["TriggedTime"].ToString();
                    newRow["AlertValidPeriod"] = alertTable.Rows[k]["AlertValidPeriod"].ToString();
                    if (alertTable.Rows[k]["IsValid"].ToString() == "Y")
                    {
                        newRow["IsValid"] = ReaderResourceObject.GetResourceString("YES");
                    }
                    else
                    {
                        newRow["IsValid"] = ReaderResourceObject.GetResourceString("NO");
                    }

                    newRow["LimitPeriod"] = GetColView("LimitPeriod", alertTable.Rows[k]["LimitPeriod"].ToString());
                    newRow["RepeatCount"] = alertTable.Rows[k]["RepeatCount"].ToString();
                    // AlertValidValue keeps the raw Y/N flag next to the localized IsValid text.
                    // The toggle handler reads it.
                    newRow["AlertValidValue"] = alertTable.Rows[k]["IsValid"].ToString();
                    this.alertNewTable.Rows.Add(newRow);

                }
                #endregion
                return alertNewTable;
            }
            catch (Exception)
            {
                // Any conversion error returns null, and FillAlertInfo then leaves the grid
                // unchanged.
                return null;
            }
            #endregion
        }
        #endregion
    }
}
