/*
 * Builds the commodity-information area and the quote grid of the main form, and turns clicks on
 * the quote grid into order dialogs. Delay-fee settings become panels of key/value labels, and the
 * other commodity details go into a four-column table that pairs items with the text made by
 * GetFirmFundInfo. InitHQColumnInfo must run first: it loads the grid's column layout from an INI
 * file into dictHQColumnInfo, which GetMemberHQDataSet later uses to shape its table. QueryHQData
 * fetches quotes asynchronously, FillHQCallback passes the result to synchronizationContest, and
 * FillHQ binds it to dgvHQ by user identity. The mouse handlers store hqRowIndex and
 * hqColumnIndex, and the menu handlers read them to find the commodity and side before HQCtrlEvent
 * opens a modal order or close form and refreshes the account views.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService;
using QuoteService.Enum;
using QuoteService.Handle;
using QuoteService.Service;
using QuoteService.VO;
using QuoteTradeView.DialogForm;
using QuoteTradeView.Library;
using QuoteTradeView.QuoteEnum;
using QuoteTradeView.VO;
using UtilCommon;
using UtilFile.INI;
using SYSCommon;

namespace QuoteTradeView
{
    /// <summary>
    /// 行情交易界面
    /// </summary>
    public partial class MainForm : Form
    {
        #region 初始化
        /// <summary>
        /// 添加默认系数
        /// </summary>
        /// <param name="commodityVO"></param>
        private void AddDefaultCoefficient(CommodityCollectionVO commodityVO)
        {
            #region 添加延期费算法名称
            // Adds two panels, the delay-fee algorithm and then the delay-fee coefficient, built
            // from the commodity's default values. Each panel takes its size from the shared
            // CommodityInfo/CommodityControlMargin rectangle, so every row in the commodity area
            // lines up.
            MyPanel delayFeeAlgrPanel = new MyPanel();
            delayFeeAlgrPanel.Name = "DelayFeeAlgr";
            delayFeeAlgrPanel.Size = new System.Drawing.Size(ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Width, ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Height);

            //添加延期费算法名称key
            this.commoditycolumnLabelList.Add(AddLabel(delayFeeAlgrPanel, "DelayFeeAlgr", ReaderResourceObject.GetResourceString("DelayFeeAlgr")));

            //添加延期费算法名称value
            string valueStr = ReaderResourceObject.GetResourceString(string.Format("Feealgr{0}", commodityVO.DefaultDelayFeeAlgr.ToString()));
            // The value label gets the same name as the key label. The two labels of a panel are
            // told apart by their order in commoditycolumnLabelList, not by name.
            this.commoditycolumnLabelList.Add(AddLabel(delayFeeAlgrPanel, "DelayFeeAlgr", valueStr));

            // Each panel is recorded in commoditypnlList and also added to pnlCommodityControl, so
            // anything that later removes these panels has to update both.
            this.commoditypnlList.Add(delayFeeAlgrPanel);
            this.pnlCommodityControl.Controls.Add(delayFeeAlgrPanel);
            #endregion

            #region 添加延期费系数
            // The coefficient value is shown as the raw ToString of DefaultDelayFeeValue. The
            // list-based path in AddCoefficient trims trailing zeros instead.
            MyPanel delayFeeCoefficientPanel = new MyPanel();
            delayFeeCoefficientPanel.Name = "DelayFeeCoefficient";
            delayFeeCoefficientPanel.Size = new System.Drawing.Size(ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Width, ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Height);

            //添加延期费系数key
            this.commoditycolumnLabelList.Add(AddLabel(delayFeeCoefficientPanel, "DelayFeeCoefficient", ReaderResourceObject.GetResourceString("DelayFeeCoefficient")));

            //添加延期费系数value
            this.commoditycolumnLabelList.Add(AddLabel(delayFeeCoefficientPanel, "DelayFeeCoefficient", commodityVO.DefaultDelayFeeValue.ToString()));

            this.commoditypnlList.Add(delayFeeCoefficientPanel);
            this.pnlCommodityControl.Controls.Add(delayFeeCoefficientPanel);
            #endregion
        }
     
        
        /// <summary>
        /// 初始化延期费系数
        /// </summary>
        /// <param name="commodityVO"></param>
        private void AddCoefficient(CommodityCollectionVO commodityVO)
        {
            // Adds one algorithm panel and one coefficient panel for each delay-fee entry. For
            // example, three entries add six panels and twelve labels. An empty list adds nothing,
            // and YanQiList must not be null.
            for (int i = 0; i < commodityVO.YanQiList.YanQiList.Count; i++)
            {
                #region 添加延期费算法名称
                MyPanel delayFeeAlgrPanel = new MyPanel();
                delayFeeAlgrPanel.Name = "DelayFeeAlgr";
                delayFeeAlgrPanel.Size = new System.Drawing.Size(ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Width, ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Height);

                //添加延期费算法名称key
                this.commoditycolumnLabelList.Add(AddLabel(delayFeeAlgrPanel, "DelayFeeAlgr", ReaderResourceObject.GetResourceString("DelayFeeAlgr")));

                //添加延期费算法名称value
                string valueStr = ReaderResourceObject.GetResourceString(string.Format("Feealgr{0}", commodityVO.YanQiList.YanQiList[i].DelayFeeAlgr.ToString()));

                // The text comes from the resource key "Feealgr" followed by the algorithm value.
                // For example, an algorithm of 2 looks up "Feealgr2".
                this.commoditycolumnLabelList.Add(AddLabel(delayFeeAlgrPanel, "DelayFeeAlgr", valueStr));

                this.commoditypnlList.Add(delayFeeAlgrPanel);
                this.pnlCommodityControl.Controls.Add(delayFeeAlgrPanel);
                #endregion

                #region 添加延期费系数
                MyPanel delayFeeCoefficientPanel = new MyPanel();
                delayFeeCoefficientPanel.Name = "DelayFeeCoefficient";
                delayFeeCoefficientPanel.Size = new System.Drawing.Size(ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Width, ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Height);

                //添加延期费系数key
                this.commoditycolumnLabelList.Add(AddLabel(delayFeeCoefficientPanel, "DelayFeeCoefficient", ReaderResourceObject.GetResourceString("DelayFeeCoefficient")));

                //添加延期费系数value
                string valueValue = string.Empty;
                // When StepValue is 0 there is no day range, so only the coefficient is shown.
                // Otherwise the "BetweenDays" template is filled with StepLow and StepValue and
                // followed by five spaces as a separator.
                if (commodityVO.YanQiList.YanQiList[i].StepValue != 0)
                {
                    valueValue += string.Format(ReaderResourceObject.GetResourceString("BetweenDays"), commodityVO.YanQiList.YanQiList[i].StepLow.ToString(), commodityVO.YanQiList.YanQiList[i].StepValue.ToString()) + "     ";
                }
                // The coefficient is written with 15 decimals and then trimmed. For example,
                // 0.0005 becomes "0.000500000000000" and then "0.0005", and 2 becomes
                // "2.000000000000000", then "2.", then "2". A value that DoubleIsZero treats as
                // zero is shown as "0.00".
                valueValue += BizController.DoubleIsZero(commodityVO.YanQiList.YanQiList[i].YanValue) ? "0.00" : commodityVO.YanQiList.YanQiList[i].YanValue.ToString("f15").TrimEnd('0').TrimEnd('.');

                this.commoditycolumnLabelList.Add(AddLabel(delayFeeCoefficientPanel, "DelayFeeCoefficient", valueValue));
                this.commoditypnlList.Add(delayFeeCoefficientPanel);
                this.pnlCommodityControl.Controls.Add(delayFeeCoefficientPanel);
                #endregion
            }
        }
        #endregion

        #region 商品信息DateTable
        /// <summary>
        /// 获取商品信息DateSet
        /// </summary>
        /// <param name="commodityInfoList"></param>
        /// <param name="commodityName"></param>
        /// <returns></returns>
        private DataSet GetCommodityInfoDataSet(List<CommodityCollectionVO> commodityInfoList, string commodityName)
        {
            // With no commodities there is nothing to describe, so the caller gets null rather
            // than an empty DataSet.
            if (commodityInfoList == null || commodityInfoList.Count == 0)
            {
                return null;
            }
            DataSet commodityInfoDataSet = new DataSet();
            try
            {
                // Each row holds two label/value pairs side by side: ProjectL with ProjectValL on
                // the left, and ProjectR with ProjectValR on the right.
                DataTable commodityInfoDataTable = new DataTable("CommodityInfoTable");
                //表添加四个列
                commodityInfoDataTable.Columns.Add(new DataColumn("ProjectL"));
                commodityInfoDataTable.Columns.Add(new DataColumn("ProjectValL"));
                commodityInfoDataTable.Columns.Add(new DataColumn("ProjectR"));
                commodityInfoDataTable.Columns.Add(new DataColumn("ProjectValR"));
                commodityInfoDataSet.Tables.Add(commodityInfoDataTable);

                // Falls back to the first commodity when commodityName is empty or matches none of
                // the list. Otherwise the first commodity with that name is used.
                CommodityCollectionVO commodityInfo = commodityInfoList[0];
                if (!string.IsNullOrEmpty(commodityName))
                {
                    for (int i = 0; i < commodityInfoList.Count; i++)
                    {
                        if (commodityName == commodityInfoList[i].CommodityName)
                        {
                            commodityInfo = commodityInfoList[i];
                            break;
                        }
                    }
                }

                // Walks commodityInfoItemList two items at a time, so one row holds item i on the
                // left and item i+1 on the right. For example, items A, B, C give row (A, B) and
                // then row (C, empty).
                for (int i = 0; i < this.commodityInfoItemList.Count; i++)
                {
                    DataRow dr = commodityInfoDataTable.NewRow();

                    //延期费系数不是拼加填入
                    if ("DelayFeeCoefficient".Equals(this.commodityInfoItemList[i]))
                    {
                        //添加标题
                        dr["ProjectL"] = ReaderResourceObject.GetResourceString("DelayFeeCoefficient");
                        // Header row for the delay-fee block. The left value column carries the
                        // step heading, and the right value column carries the coefficient
                        // heading.
                        dr["ProjectValL"] = ReaderResourceObject.GetResourceString("StepValue");
                        dr["ProjectValR"] = ReaderResourceObject.GetResourceString("DelayFeeCoefficient");
                        commodityInfoDataTable.Rows.Add(dr);

                        // Adds one row per delay-fee entry, with the day range on the left and the
                        // trimmed coefficient on the right. Unlike AddCoefficient, the range text
                        // is written even when StepValue is 0. This block is reached only when
                        // DelayFeeCoefficient sits at an even position in the item list. At an odd
                        // position it becomes an ordinary right-hand item, and its value is empty
                        // from GetFirmFundInfo's default branch.
                        int YanQiCount = commodityInfo.YanQiList.YanQiList.Count;
                        for (int j = 0; j < YanQiCount; j++)
                        {
                            dr = commodityInfoDataTable.NewRow();

                            dr["ProjectValL"] = string.Format(ReaderResourceObject.GetResourceString("BetweenDays"), commodityInfo.YanQiList.YanQiList[j].StepLow.ToString(), commodityInfo.YanQiList.YanQiList[j].StepValue.ToString());
                           
                            // Same zero and trim rule as AddCoefficient: for example, 0.0120 is
                            // shown as "0.012", and zero as "0.00".
                            dr["ProjectValR"] = BizController.DoubleIsZero(commodityInfo.YanQiList.YanQiList[j].YanValue) ? "0.00" : commodityInfo.YanQiList.YanQiList[j].YanValue.ToString("f15").TrimEnd('0').TrimEnd('.');

                            commodityInfoDataTable.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        //添加左右string
                        dr["ProjectL"] = ReaderResourceObject.GetResourceString(this.commodityInfoItemList[i].ToString());
                        // The item name is used both as the resource key for the caption and as
                        // the key GetFirmFundInfo switches on.
                        dr["ProjectValL"] = GetFirmFundInfo(this.commodityInfoItemList[i], commodityInfo);
                        
                        // Right-hand half of the pair. When the list ends on an item with no
                        // partner, its row is added with the right-hand columns left empty.
                        if (i + 1 < this.commodityInfoItemList.Count)
                        {
                            dr["ProjectR"] = ReaderResourceObject.GetResourceString(this.commodityInfoItemList[i + 1].ToString());
                            dr["ProjectValR"] = GetFirmFundInfo(this.commodityInfoItemList[i + 1], commodityInfo);
                        }
                        else
                        { 
                            commodityInfoDataTable.Rows.Add(dr);
                            break;
                        }

                        commodityInfoDataTable.Rows.Add(dr);
                    }

                    // Together with the loop header, this moves two positions per pass, and the
                    // delay-fee pass also moves two.
                    i++;
                }

                return commodityInfoDataSet;
            }
            catch (Exception ex)
            {
                // On failure the rows built so far are returned in the DataSet, not null, so the
                // caller may get a partly filled table.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("商品信息数据整理出错" + ex.Message);
                return commodityInfoDataSet;
            }
        }

        /// <summary>
        /// 获取资金商品信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="commodityInfo"></param>
        /// <returns></returns>
        private string GetFirmFundInfo(string key, CommodityCollectionVO commodityInfo)
        {
            string info = string.Empty;

            // Maps an item key to its display text. A key with no case here gives an empty string.
            switch (key)
            {
                case "CommodityID":
                    info = commodityInfo.CommodityID;
                    break;
                case "CommodityName":
                    info = commodityInfo.CommodityName;
                    break;
                case "CommodityStatus":
                    // Status text comes from the resource key "FirmFundStatus" followed by the
                    // status value, in the same way as the "Feealgr" and "FeeMode" lookups below.
                    info = ReaderResourceObject.GetResourceString(string.Format("FirmFundStatus{0}", commodityInfo.CommodityStatus.ToString()));
                    break;
                case "CommodityUnit":
                    // Two decimals followed by the CommodityUnit text. For example, a Unit of 1000
                    // with unit text "kg" gives "1000.00kg".
                    info = commodityInfo.Unit.ToString("f2") + commodityInfo.CommodityUnit;
                    break;
                case "SingleMinHoldQty":
                    info = commodityInfo.SingleMinHoldQty.ToString();
                    break;
                case "SingleMaxHoldQty":
                    info = commodityInfo.SingleMaxHoldQty.ToString();
                    break;
                case "MaxHoldQty":
                    // A MaxHoldQty of -1 is shown as the "Unlimited" resource text, and any other
                    // value as its number.
                    info = (commodityInfo.MaxHoldQty == -1) ? ReaderResourceObject.GetResourceString("Unlimited") : commodityInfo.MaxHoldQty.ToString();
                    break;
                case "MaxHolding":
                    // Reads the commodity's MaxHolding from the hold-sum collection. The text
                    // stays empty when the collection is null or has no entry for this
                    // CommodityID.
                    Dictionary<string, FirmHoldSumCollectionVO> hold = (Dictionary<string, FirmHoldSumCollectionVO>)FirmHoldSumCollectionHandle.GetFirmHoldSumCollection();
                    if (hold != null)
                    {
                        info = (!hold.ContainsKey(commodityInfo.CommodityID)) ? "" : hold[commodityInfo.CommodityID].MaxHolding.ToString();
                    }
                    break;
                case "TradeFeeAlgr":
                    info = ReaderResourceObject.GetResourceString(string.Format("Feealgr{0}", commodityInfo.TradeFeeAlgr.ToString()));
                    break;
                case "FeeCoefficient":
                    // The same trimming is used for FeeCoefficient and MarginCoefficient: 15
                    // decimals, trailing zeros and then a trailing dot removed, and "0.00" for
                    // zero.
                    info = BizController.DoubleIsZero(commodityInfo.FeeCoefficient) ? "0.00" : commodityInfo.FeeCoefficient.ToString("f15").TrimEnd('0').TrimEnd('.');
                    break;
                case "TakeMode":
                    info = ReaderResourceObject.GetResourceString(string.Format("FeeMode{0}", commodityInfo.TakeMode.ToString()));
                    break;
                case "MarginAlgr":
                    info = ReaderResourceObject.GetResourceString(string.Format("Feealgr{0}", commodityInfo.MarginAlgr.ToString()));
                    break;
                case "MarginCoefficient":
                    info = BizController.DoubleIsZero(commodityInfo.MarginCoefficient) ? "0.00" : commodityInfo.MarginCoefficient.ToString("f15").TrimEnd('0').TrimEnd('.');
                    break;
                default:
                    break;

            }

            return info;
        }
        #endregion

        #region  事件
        /// <summary>
        /// 行情刷新按钮click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQueryF8_Click(object sender, EventArgs e)
        {
            // Passes the configured button refresh time to TabSelect.
            this.TabSelect(Config.ButtonRefreshTime);
        }

        /// <summary>
        /// pnlCommodityControl控件大小变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlCommodityControl_Resize(object sender, EventArgs e)
        {
        }
  
        /// <summary>
        /// 初始化行情DataGridView的Column
        /// </summary>
        public void InitHQColumnInfo()
        {
            // The INI file is found relative to the application base directory, so the path does
            // not depend on the current working directory.
            hqIniFile = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, @"QuoteModule/Config/QuoteItems/", "QuoteHQ.ini"));
            Dictionary<string, string> dictHQCol = hqIniFile.GetAllKeyValue("HQ");
            // dictHQColumnInfo is also read by GetMemberHQDataSet to create the table columns.
            // That keeps the bound table's column names the same as the grid's columns. The menu
            // handlers read the "CommodityID" cell, so the INI file must define that column.
            dictHQColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(dictHQCol);

            DataGridViewHandle.InitDataGridViewColumn(this.dgvHQ, dictHQColumnInfo);
        }

        /// <summary>
        /// 行情DataGridView鼠标按下时,短键的东西
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHQ_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right clicks on the header row have a RowIndex of -1 and are ignored. Only data rows
            // select a row and may show the menu.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                EIdentity curIdentity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

                //dgvHQ选中行
                this.dgvHQ.ClearSelection();
                this.dgvHQ.Rows[e.RowIndex].Selected = true;

                // These indices are the shared state the menu click handlers read later to find
                // the row and the buy or sell side.
                hqRowIndex = e.RowIndex;
                hqColumnIndex = e.ColumnIndex;

                // Columns 3 and 4 are the only ones that map to a side: the menu handlers treat
                // column 3 as buy and column 4 as sell. Trade items are enabled only on those
                // columns.
                if (this.hqColumnIndex == 3 || this.hqColumnIndex == 4)
                {
                    this.tsmSJOpenWarehouseHQ.Enabled = true;
                    this.tsmSJCloseWarehouseHQ.Enabled = true;

                    // Members get tsmZJOpenWarehouseHQ enabled but hidden, so only other
                    // identities can see it.
                    if (curIdentity == EIdentity.Member)
                    {
                        this.tsmZJOpenWarehouseHQ.Enabled = true;
                        this.tsmZJOpenWarehouseHQ.Visible = false;
                    }
                    else
                    {
                        this.tsmZJOpenWarehouseHQ.Enabled = true;
                        this.tsmZJOpenWarehouseHQ.Visible = true;
                    }
                }
                else
                {
                    // On other columns the trade items are disabled. tsmZJOpenWarehouseHQ keeps
                    // whatever visibility the last click on column 3 or 4 gave it.
                    this.tsmSJOpenWarehouseHQ.Enabled = false;
                    this.tsmSJCloseWarehouseHQ.Enabled = false;
                    this.tsmZJOpenWarehouseHQ.Enabled = false;
                }

                //右键菜单在此单元格显示
                Point pointCursor = this.dgvHQ.PointToClient(Cursor.Position);
                // When lockset is false the row is still selected and the indices are still
                // stored, but no menu appears.
                if (lockset)
                {
                    this.contextMenuStripHQ.Show(this.dgvHQ, pointCursor);
                }
            }
        }

        /// <summary>
        /// 行情DataGridView双击时，建市价单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHQ_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only a left double-click on column 3 or 4 of a data row opens an order. Clicks
                // elsewhere do nothing.
                if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                {
                    if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
                    {                       
                        // The order is abandoned when identitystatus() returns false, before any
                        // index is changed.
                        if (identitystatus() == false)
                        {
                            return;
                        }
                        hqRowIndex = e.RowIndex;
                        hqColumnIndex = e.ColumnIndex;
                        // Reuses the menu handler, so a double-click always opens an OpenPrice_S
                        // order for the clicked side.
                        this.tsmSJOpenWarehouseHQ_Click(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("行情单元格双击事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 执行行情右键菜单单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmSJOpenWarehouseHQ_Click(object sender, EventArgs e)
        {
            try
            {
                // Depends on hqRowIndex set by the last mouse-down or double-click. An index
                // outside the grid throws here and is logged by the catch below.
                DataGridViewRow dr = this.dgvHQ.Rows[hqRowIndex];

                // Columns other than 3 and 4 leave the side as buy.
                bool isBuy = true;
                if (hqColumnIndex == 3)
                {
                    isBuy = true;
                }
                else if (hqColumnIndex == 4)
                {
                    isBuy = false;
                }

                // A missing CommodityID column or a null cell value throws. The catch logs it and
                // no order form opens.
                string commodityID = dr.Cells["CommodityID"].Value.ToString();
                this.HQCtrlEvent(ETradeMenu.OpenPrice_S, commodityID, isBuy);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("行情市价建仓单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 执行行情右键菜单单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmSJCloseWarehouseHQ_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow dr = this.dgvHQ.Rows[hqRowIndex];

                bool isBuy = true;
                if (hqColumnIndex == 3)
                {
                    isBuy = true;
                }
                else if (hqColumnIndex == 4)
                {
                    isBuy = false;
                }

                string commodityID = dr.Cells["CommodityID"].Value.ToString();
                // Same row and side lookup as the open handler, but it requests a ClosePrice_S
                // close form.
                this.HQCtrlEvent(ETradeMenu.ClosePrice_S, commodityID, isBuy);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("行情市价平仓单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 执行行情右键菜单单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmZJOpenWarehouseHQ_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow dr = this.dgvHQ.Rows[hqRowIndex];

                bool isBuy = true;
                if (hqColumnIndex == 3)
                {
                    isBuy = true;
                }
                else if (hqColumnIndex == 4)
                {
                    isBuy = false;
                }

                string commodityID = dr.Cells["CommodityID"].Value.ToString();
                // Same row and side lookup, but it requests OpenPrice_L, which HQCtrlEvent turns
                // into a XianJiaDan order.
                this.HQCtrlEvent(ETradeMenu.OpenPrice_L, commodityID, isBuy);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("行情指价建仓单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 执行行情初始化交易窗口
        /// </summary>
        /// <param name="tradeMenu"></param>
        /// <param name="commodityID"></param>
        /// <param name="buySell"></param>
        private void HQCtrlEvent(ETradeMenu tradeMenu, string commodityID, bool buySell)
        {
            try
            {

                // OpenPrice_S and OpenPrice_L differ only in the TradeType given to OpenOrder.
                // ClosePrice_S also fills the close form's per-commodity quantity limits before
                // showing it.
                switch (tradeMenu)
                {
                    case ETradeMenu.OpenPrice_S://市价建仓
                        this.orderForm = new OpenOrder(this);
                        // The side is passed as the numeric text of EBuySell, the same format the
                        // holdings grid compares against in the close branch.
                        this.orderForm.CurrentBuySell = buySell == true ? ((int)EBuySell.Buy).ToString("d") : ((int)EBuySell.Sell).ToString("d");
                        this.orderForm.CurrentCommodityID = commodityID;
                        this.orderForm.TradeType = ETradeType.ShiJiaDan;
                        // ShowDialog is modal, so the refresh below runs only after the order form
                        // closes.
                        this.orderForm.ShowDialog();
                        // The account views are refreshed only when the form reports
                        // IsButtonOKOrCancel as true.
                        if (this.orderForm.IsButtonOKOrCancel == true)
                        {
                            // The identity is read again here, and funds are queried only for
                            // Member. The other refreshes run for every identity.
                            EIdentity curIdentity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                            if (curIdentity == EIdentity.Member)
                            {
                                this.QueryFirmFunds(); // 资金查询    
                            }

                            // Refreshes the trade info and the refresh flag first, and then the
                            // combined holdings and their tab.
                            this.QueryFirmInfoLable(); // 交易信息查询
                            this.UpdateRefreshFlag();

                            this.QueryMuchHold();  //查询组合持仓
                            this.TabSelectMuch(null);
                        }
                        break;
                    case ETradeMenu.OpenPrice_L:
                        this.orderForm = new OpenOrder(this);
                        this.orderForm.CurrentBuySell = buySell == true ? ((int)EBuySell.Buy).ToString("d") : ((int)EBuySell.Sell).ToString("d");
                        this.orderForm.CurrentCommodityID = commodityID;
                        this.orderForm.TradeType = ETradeType.XianJiaDan;
                        this.orderForm.ShowDialog();
                        if (this.orderForm.IsButtonOKOrCancel == true)
                        {
                            EIdentity curIdentity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                            if (curIdentity == EIdentity.Member)
                            {
                                this.QueryFirmFunds(); // 资金查询    
                            }

                            this.QueryFirmInfoLable(); // 交易信息查询
                            this.UpdateRefreshFlag();

                            this.QueryMuchHold();  //查询组合持仓
                            this.TabSelectMuch(null);
                        }
                        break;
                    case ETradeMenu.ClosePrice_S:
                        // A new close form is created each time. Its quantity limits are built
                        // from the holdings grid as it stands when the menu is clicked.
                        this.closeForm = new CloseOrder(this);
                        this.closeForm.CloseTradeType = ETradeType.ShiJiaDan;
                        this.closeForm.CurrentCommodityID = commodityID;
                        this.closeForm.IsCloseAppointHolding = false;
                        this.closeForm.CurrentBuySell = buySell == true ? ((int)EBuySell.Buy).ToString("d") : ((int)EBuySell.Sell).ToString("d");

                        //初始化持仓入CloseCommodityInfoList
                        Dictionary<string, CommodityCollectionVO> dictCommodityCollection = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        // If the commodity collection is missing, the method returns here and no
                        // close form is shown.
                        if (dictCommodityCollection == null)
                        {
                            return;
                        }
                        // Every commodity in the collection gets an entry. A commodity with no
                        // holding row keeps its default maximum quantities.
                        foreach (KeyValuePair<string, CommodityCollectionVO> keyValue in dictCommodityCollection)
                        {
                            CloseCommodityInfoVO closeCommodityInfoVO = new CloseCommodityInfoVO();
                            closeCommodityInfoVO.CommodityID = keyValue.Key;

                            // Scans all holding rows for this commodity. If several rows share a
                            // commodity and side, the last one sets the quantity, because it is
                            // assigned rather than added.
                            foreach (DataGridViewRow rv in this.dgvHold.Rows)
                            {
                                if (rv.Cells["CommodityID"].Value.ToString().Equals(closeCommodityInfoVO.CommodityID))
                                {
                                    // The buy/sell cell is compared against the numeric text of
                                    // EBuySell, the same format the order forms receive. A buy
                                    // holding is closed by selling, a sell holding by buying.
                                    if (rv.Cells["BuySell"].Value.ToString().Equals(((int)EBuySell.Buy).ToString("d")))
                                    {
                                        closeCommodityInfoVO.CloseMaxSellQty = ConvertType.StrToLong(rv.Cells["CurHoldQuantity"].Value.ToString());
                                    }
                                    else if (rv.Cells["BuySell"].Value.ToString().Equals(((int)EBuySell.Sell).ToString("d")))
                                    {
                                        closeCommodityInfoVO.CloseMaxBuyQty = ConvertType.StrToLong(rv.Cells["CurHoldQuantity"].Value.ToString());
                                    }
                                }
                            }

                            // Entries are keyed by commodity ID, and the collection's keys are
                            // unique, so each ID is added once.
                            this.closeForm.CloseCommodityInfoList.Add(keyValue.Key, closeCommodityInfoVO);
                        }

                        this.closeForm.ShowDialog();
                        // The same member-only funds query and the same refresh order as the open
                        // branches run after a confirmed close.
                        if (this.closeForm.IsCloseButtonOKOrCancel == true)
                        {
                            EIdentity curIdentity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                            if (curIdentity == EIdentity.Member)
                            {
                                this.QueryFirmFunds(); // 资金查询    
                            }

                            this.QueryFirmInfoLable(); // 交易信息查询
                            this.UpdateRefreshFlag();

                            this.QueryMuchHold();  //查询组合持仓
                            this.TabSelectMuch(null);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("执行行情右键事件出错，错误原因：" + ex.Message);
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// The query service is created once and then reused for later refreshes. The query
        /// condition is left at its defaults.
        /// </summary>
        private void QueryHQData()
        {
            System.Threading.WaitCallback HQWaitCallback = new System.Threading.WaitCallback(this.FillHQCallback);

            CommDataQueryConditionVO commDataQueryConditionVO = new CommDataQueryConditionVO();

            if (this.hqQueryService == null)
            {
                this.hqQueryService = new CommDataQueryService();
            }
            try
            {
                // The catch only covers starting the request. The result arrives later through
                // FillHQCallback.
                this.hqQueryService.QueryCommDataByAsync(commDataQueryConditionVO, HQWaitCallback);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询行情信息出错，错误原因：" + ex.Message);
            }
        }

        void FillHQCallback(object o)
        {
            System.Threading.SendOrPostCallback sendOrPostCallback = new System.Threading.SendOrPostCallback(this.FillHQ);

            // Send runs FillHQ on the form's synchronization context and blocks the calling thread
            // until FillHQ finishes. This is what allows FillHQ to touch dgvHQ.
            this.synchronizationContest.Send(sendOrPostCallback, o);
        }

        /// <summary>
        /// 行情界面填充事件，客户为未追平的行情，会员为成交行情
        /// </summary>
        /// <param name="o"></param>
        public void FillHQ(object o)
        {
            // A null result leaves the grid's current data in place.
            if (o == null)
            {
                return;
            }
            try
            {
                EIdentity curIdentity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

                // The result's type depends on identity: clients get CommDataCollectionVO items
                // and members get CommDataMemberCollectionVO items. A result of the wrong type
                // throws on the cast, and the catch logs it. Any other identity leaves the grid
                // unchanged.
                if (curIdentity == EIdentity.Client)
                {
                    List<CommDataCollectionVO> hqInfoList = (List<CommDataCollectionVO>)o;
                    this.hqDataSet = this.GetHQDataSet(hqInfoList);

                    if (this.hqDataSet != null)
                    {
                        // A new DataView is bound on each refresh, replacing the grid's previous
                        // data source.
                        DataView dv = new DataView(this.hqDataSet.Tables["HQTable"]);
                        this.dgvHQ.DataSource = dv;
                    }
                }
                else if (curIdentity == EIdentity.Member)
                {
                    List<CommDataMemberCollectionVO> hqMemberInfoList = (List<CommDataMemberCollectionVO>)o;
                    this.hqDataSet = this.GetMemberHQDataSet(hqMemberInfoList);

                    if (this.hqDataSet != null)
                    {
                        DataView dv = new DataView(this.hqDataSet.Tables["HQMemberTable"]);
                        this.dgvHQ.DataSource = dv;
                    }
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("填充行情datagridview出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 获取会员行情dataset
        /// </summary>
        /// <param name="hqMemberInfoList"></param>
        /// <returns></returns>
        private DataSet GetMemberHQDataSet(List<CommDataMemberCollectionVO> hqMemberInfoList)
        {
            // Returns null for a null list, which FillHQ treats as "keep the current grid data".
            if (hqMemberInfoList == null)
            {
                return null;
            }
            try
            {
                DataSet dataSet = new DataSet();
                DataRow dr;
                DataTable dt = new DataTable("HQMemberTable");

                // Creates one typed column per configured grid column, so InitHQColumnInfo must
                // run first. Without it dictHQColumnInfo is not filled, the method fails, and the
                // catch returns null.
                foreach (KeyValuePair<string, ColItemInfoVO> keyValue in this.dictHQColumnInfo)
                {
                    DataColumn dc = new DataColumn(keyValue.Key);
                    dc.DataType = DataGridViewHandle.GetColumnType(keyValue.Value.DataType);
                    dt.Columns.Add(dc);
                }

                dataSet.Tables.Add(dt);

                // Without a commodity collection the table is returned empty, which clears the
                // grid.
                Dictionary<string, CommodityCollectionVO> dictCommodityInfo = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                if (dictCommodityInfo == null)
                {
                    return dataSet;
                }
                // Rows follow the commodity collection, not the quote list. Quotes for commodities
                // that are not in the collection are ignored.
                foreach (KeyValuePair<string, CommodityCollectionVO> keyValue in dictCommodityInfo)
                {
                    //行情列数据动态加载
                    dr = dt.NewRow();

                    // The HandleMyCommodity filter runs only when a CommodityID column is
                    // configured. Without that column, no commodity is filtered out.
                    if (dt.Columns.Contains("CommodityID"))
                    {
                        dr["CommodityID"] = keyValue.Key;
                        //筛选商品ID值
                        if (!BizController.HandleMyCommodity(keyValue.Key))
                        {
                            continue;
                        }
                    }


                    if (dt.Columns.Contains("CommodityName"))
                    {
                        dr["CommodityName"] = keyValue.Value.CommodityName;
                    }

                    //行情提交信息
                    bool haveHQInfoFlag = false;
                    CommDataMemberCollectionVO hqInfo = null;
                    // Linear search for the first quote with this commodity ID. For example, 20
                    // commodities and 20 quotes take up to 400 comparisons.
                    for (int index = 0; index < hqMemberInfoList.Count; index++)
                    {
                        if (hqMemberInfoList[index].CommodityID == keyValue.Key)
                        {
                            haveHQInfoFlag = true;
                            hqInfo = hqMemberInfoList[index];
                            break;
                        }
                    }

                    // A commodity with no quote gets no row. The detached row is simply dropped.
                    if (!haveHQInfoFlag)
                    {
                        continue;
                    }

                    // Each field is set only when its column is configured. The text is converted
                    // to the column's configured type, and a value that cannot be converted fails
                    // the whole build.
                    if (dt.Columns.Contains("SellPrice"))
                    {
                        dr["SellPrice"] = hqInfo.SellPrice.ToString();
                    }

                    if (dt.Columns.Contains("BuyPrice"))
                    {
                        dr["BuyPrice"] = hqInfo.BuyPrice.ToString();
                    }

                    if (dt.Columns.Contains("HighPrice"))
                    {
                        dr["HighPrice"] = hqInfo.HighPrice.ToString();
                    }

                    if (dt.Columns.Contains("LowPrice"))
                    {
                        dr["LowPrice"] = hqInfo.LowPrice.ToString();
                    }

                    if (dt.Columns.Contains("PriceTime"))
                    {
                        dr["PriceTime"] = hqInfo.Time.ToString();
                    }

                    // The row is added only after every configured field has been set.
                    dt.Rows.Add(dr);
                }
                return dataSet;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("获取会员行情dataset出错，错误原因：" + ex.Message);
                // Any failure discards the whole table, and FillHQ then keeps the grid's current
                // data.
                return null;
            }
        }
        #endregion


    }
}
