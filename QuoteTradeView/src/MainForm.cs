/*
 * Runs the F3 order-query tab of the main trading form and declares the form's controls and shared
 * state. The column layout is read from an ini file chosen by the user's identity type. That
 * column dictionary then drives the grid columns, the show/hide context menu and the shape of the
 * DataTable built from query results. Queries go out asynchronously through AllOrderQueryService,
 * and the reply is marshalled through synchronizationContest to FillOrderF3, which builds an
 * OrderTable DataSet, filters it with GetOrderSql and binds it to dgvOrderF3. The cached DataSet
 * lets combo changes refilter without a new query, so InitOrderColumnInfoF3 must run before the
 * menu is built or any result arrives.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService;
using QuoteService.Enum;
using QuoteService.Handle;
using QuoteService.Service;
using QuoteTradeView.DialogForm;
using QuoteTradeView.Library;
using QuoteTradeView.VO;
using SYSCommon;
using UtilCommon;
using UtilFile.INI;
using UtilFile.XML;
using UtilSendMessage;
using EIdentity = QuoteService.Enum.EIdentity;
using ScaleStyle = OwnDrawControl.Zenvovel.Control.MyButton.ScaleStyle;
using Color = System.Drawing.Color;

namespace QuoteTradeView
{
    /// <summary>
    /// 行情对外交易视图主窗体
    /// </summary>
    public partial class MainForm : Form
    {
        #region 界面控件

        /// <summary>
        /// Form controls for the top fund bar, buttons, timers, context menus, split layout and the
        /// F2 to F10 tab pages with their grids and query combos.
        /// </summary>
        private System.Windows.Forms.Panel pnlTopMenu;
        private System.Windows.Forms.Label labCurDayMarginValue;
        private System.Windows.Forms.Label labCurRealFundValue;
        private System.Windows.Forms.Label labCurDayFLValue;
        private System.Windows.Forms.Label labCurDayMargin;
        private System.Windows.Forms.Label labCurRealFund;
        private System.Windows.Forms.Label labCurDayFL;
        private System.Windows.Forms.Label labFundRiskValue;
        private System.Windows.Forms.Label labOrderFrozenFeeValue;
        private System.Windows.Forms.Label labFundRisk;
        private System.Windows.Forms.Label labOrderFrozenMarginValue;
        private System.Windows.Forms.Label labOrderFrozenFee;
        private System.Windows.Forms.Label labCurrentCapitalValue;
        private System.Windows.Forms.Label labOrderFrozenMargin;
        private System.Windows.Forms.Label labCurrentCapital;
        private System.Windows.Forms.Button btnOpenWarehouse;
        private System.Windows.Forms.Button btnCloseWarehouse;
        private System.Windows.Forms.Button btnAlert;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Timer timerHQ;
        private System.Windows.Forms.ContextMenuStrip cmsHold;
        private System.Windows.Forms.ContextMenuStrip cmsAlertInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmCreate;
        private System.Windows.Forms.ToolStripMenuItem tsmChange;
        private System.Windows.Forms.ToolStripMenuItem tsmDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmStart;
        private System.Windows.Forms.ToolStripMenuItem tsmCloseWarehouse;
        private System.Windows.Forms.ToolStripMenuItem tsmRefresh;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHoldDetailF2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHoldDetailF5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripOrderF2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripOrderF3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTradeF4;
        private System.Windows.Forms.Timer timeLock;
        private System.Windows.Forms.ToolStripMenuItem tsmSJCloseWarehouseF2;
        private System.Windows.Forms.ToolStripMenuItem tsmZJCloseWarehouseF2;
        private System.Windows.Forms.ToolStripMenuItem tsmSJCloseWarehouseF5;
        private System.Windows.Forms.ToolStripMenuItem tsmZJCloseWarehouseF5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHQ;
        private System.Windows.Forms.ToolStripMenuItem tsmSJOpenWarehouseHQ;
        private System.Windows.Forms.ToolStripMenuItem tsmSJCloseWarehouseHQ;
        private System.Windows.Forms.ToolStripMenuItem tsmZJOpenWarehouseHQ;
        private System.Windows.Forms.ToolStripMenuItem tsmWithdrawLossPriceF2;
        private System.Windows.Forms.ToolStripMenuItem tsmWithdrawProfitPriceF2;
        private System.Windows.Forms.ToolStripMenuItem tsmWithdrawLossPriceF5;
        private System.Windows.Forms.ToolStripMenuItem tsmWithdrawProfitPriceF5;
        private System.Windows.Forms.ToolStripMenuItem tsmRefreshF2;
        private System.Windows.Forms.ToolStripMenuItem tsmCancelF2;
        private System.Windows.Forms.ToolStripMenuItem tsmWithDrawOrderF2;
        private System.Windows.Forms.ToolStripMenuItem tsmRefreshF5;
        private System.Windows.Forms.ToolStripMenuItem tsmDeliveryApply;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDeliveryApplyF9;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCustomerHold;
        private System.Windows.Forms.SplitContainer splitContainerAll;
        private OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel panAll;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitHQ;
        /// <summary>
        /// The data grids declared public here can be reached from outside the form, unlike most
        /// controls, which stay private.
        /// </summary>
        public OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvHQ;
        private System.Windows.Forms.Label labBroder;
        private OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel pnlQuoteCard;
        private OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx tabControlEx1;
        private System.Windows.Forms.TabPage tabOverviewF2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        public OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvHoldDetailF2;
        private System.Windows.Forms.Label labHoldDetail;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvCustomerHold;
        public OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvOrderF2;
        private System.Windows.Forms.Label labZhiJianOrder;
        private System.Windows.Forms.Label labCustomerHold;
        private System.Windows.Forms.Label labMemberFund;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvMemberFund;
        private System.Windows.Forms.TabPage tabOrderQueryF3;
        private System.Windows.Forms.Panel pnlOrderQuery;
        public OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvOrderF3;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnResetF3;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnQueryF3;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboOpenClose;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboBuySell;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboOrderState;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboOrderType;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityName;
        private System.Windows.Forms.Label labOpenCloseF3;
        private System.Windows.Forms.Label labBuySellF3;
        private System.Windows.Forms.Label labOrderStateF3;
        private System.Windows.Forms.Label labOrderTypeF3;
        private System.Windows.Forms.Label labCommodityF3;
        private System.Windows.Forms.TabPage tabTradeQueryF4;
        private System.Windows.Forms.Panel pnlTradeQuery;
        public OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvTradeF4;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnResetF4;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnQueryF4;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboOpenCloseF4;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboBuySellF4;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityNameF4;
        private System.Windows.Forms.Label labOpenCloseF4;
        private System.Windows.Forms.Label labBuySellF4;
        private System.Windows.Forms.Label labCommodityF4;
        private System.Windows.Forms.TabPage tabHoldDetailF5;
        private System.Windows.Forms.Panel pnlHoldDetail;
        public OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvHoldDetailF5;
        private System.Windows.Forms.TabPage tabHoldSumF6;
        private System.Windows.Forms.Panel pnlHold;
        public OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvHold;
        private System.Windows.Forms.TabPage tabFirmFundF7;
        private OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel pnlFirmInfo;
        private System.Windows.Forms.TabPage tabCommodityInfoF8;
        private System.Windows.Forms.Panel pnlCommodityInfo;
        private System.Windows.Forms.Label labCommodityF8;
        private System.Windows.Forms.TabPage tabDeliveryApplyF9;
        private System.Windows.Forms.Panel panDeliveryApply;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvDeliveryApply;
        private System.Windows.Forms.TabPage tabAlertF10;
        private System.Windows.Forms.Panel pnlAlert;
        public OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvAlertInfo;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labCommodityFlagID;
        private System.Windows.Forms.Panel pnlCommodityFlag;
        private System.Windows.Forms.Label labCommodityFlagNameValue;
        private System.Windows.Forms.Label labCommodityFlagName;
        private System.Windows.Forms.Label labCommodityFlagIDValue;
        private System.Windows.Forms.Panel pnlFirmInfoFlag;
        private System.Windows.Forms.Label labFirmIDFlag;
        private System.Windows.Forms.Label labFirmStatusFlag;
        private System.Windows.Forms.Label labFirmIDFlagValue;
        private System.Windows.Forms.Label labFirmStatusFlagValue;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnQueryF8;
        private System.Windows.Forms.ToolStripMenuItem tsmDeliveryApplyF5;
        private System.Windows.Forms.Panel pnlTradeQueryCondition;
        private System.Windows.Forms.Panel pnlOrderQueryCondition;
        private System.Windows.Forms.Panel pnllabHoldDetailF2;
        private System.Windows.Forms.Panel pnlZhijianCustomer;
        private System.Windows.Forms.Panel pnllabMemberFund;
        private System.Windows.Forms.Panel pnlCommodityCondition;
        private System.Windows.Forms.Button btnHQAnalyze;
        private OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel pnlCommodityControl;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityNameF8;

        #endregion

        //定义自选客户持仓、保证金、浮动盈亏属性
        private FirmInfoQueryService firmInfoQueryService;

        /// <summary>
        /// Running floating total for the customer's orders, kept alongside the list of hold
        /// records below.
        /// </summary>
        private double customerOrderFloatingTatol;
        /// <summary>
        /// Starts as an empty list rather than null, so code can add to or enumerate it without a
        /// null check.
        /// </summary>
        private List<HoldInfoCollectionVO> holdInfoVOList = new List<HoldInfoCollectionVO>();
        //定义浮动盈亏金额
        private double floatingPT;
        //定义保证金金额
        private double realMargin;
        /// <summary>
        /// Context that FillOrderCallbackF3 uses to hand query results back to the form's thread;
        /// it must be assigned before any F3 query returns, or the callback fails on a null
        /// reference.
        /// </summary>
        public System.Threading.SynchronizationContext synchronizationContest;
        /// <summary>
        /// Created with the form, so it is never null when first read.
        /// </summary>
        private IdentityStatus identityStatus = new IdentityStatus();

        #region 实时行情刷新

        private HQRefreshCallBack b;
        /// <summary>
        /// 记录行情刷新的时间
        /// </summary>
        private System.DateTime RefreshTime;

        /// <summary>
        /// 记录随着行情刷新的时间
        /// </summary>
        private System.DateTime RefreshHqTime;

        #endregion

        #region 行情品种信息

        /// <summary>
        /// Service used to query commodity information.
        /// </summary>
        private CommodityInfoQueryService commodityInfoQueryService;

        #endregion

        #region 预警提示弹出框
        //自定义Xml文件
        XmlFileHandle createXml = new XmlFileHandle();
        //记录预警表
        XmlDataSet alertView = new XmlDataSet();
        /// <summary>
        /// Working table and current row used by the alert (预警) handling.
        /// </summary>
        private DataTable alertNewTable;
        private DataRow alertCurrentRow;
        //定义一个弹出消息
        string alertMessage;
        //提示窗口
        AlertMessage alertMessageForm;

        #endregion

        #region F3委托查询、F4成交查询全局变量声明

        #region F3委托查询区

        /// <summary>
        /// 初始化F3委托查询Datagrid列
        /// </summary>
        private void InitOrderColumnInfoF3()
        {
            // Picks the column-layout ini by identity: clients get QuoteOrderInfoItemF3.ini and
            // members get QuoteOrderMemberInfoItemF3.ini, both under QuoteModule/Config/QuoteItems
            // below the application base directory. Any other identity leaves orderIniFileF3 as it
            // was before this call.
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Client)
            {
                orderIniFileF3 =
                    new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "QuoteModule/Config/QuoteItems/", "QuoteOrderInfoItemF3.ini"));
            }
            else if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member)
            {
                orderIniFileF3 =
                   new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "QuoteModule/Config/QuoteItems/", "QuoteOrderMemberInfoItemF3.ini"));
            }
            // Reads the QuoteOrderF3 section; SaveOrderPlotF3_Click writes back to the same
            // section name, so the two must stay in step.
            Dictionary<string, string> dictColInfo = orderIniFileF3.GetAllKeyValue("QuoteOrderF3");

            // The parsed dictionary is kept in dictOrderColumnInfoF3 and reused by the context
            // menu, the show/hide handler, plot saving and GetOrderDataSet, so those all depend on
            // this method having run first.
            dictOrderColumnInfoF3 = DataGridViewHandle.GetDataGridViewColumnInfo(dictColInfo);
            DataGridViewHandle.InitDataGridViewColumn(dgvOrderF3, dictOrderColumnInfoF3);
        }

        /// <summary>
        /// 根据订阅的表格头初始化F3委托查询的快捷菜单
        /// </summary>
        private void InitOrderContextMenuStripF3()
        {
            //判断显示，订阅的列快捷菜单
            try
            {
                // Each call appends a new top-level "show items" entry, so calling this again adds
                // a second set of menu items.
                ToolStripMenuItem showItems = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripOrderF3.Items.Add(showItems);

                // Column keys are iterated in dictionary order, so the submenu follows the order
                // of the ini section.
                foreach (KeyValuePair<string, ColItemInfoVO> kvp in dictOrderColumnInfoF3)
                {
                    ColItemInfoVO colItemInfoVO = dictOrderColumnInfoF3[kvp.Key];
                    // Columns marked NotDisplay get no menu entry, so the user cannot switch them
                    // on from this menu.
                    if (colItemInfoVO.DisplayType == (int)EColumnDisplayType.NotDisplay) continue;

                    //语言资源里描述的该列的意思
                    String colText = ReaderResourceObject.GetResourceString(kvp.Key);
                    // The item's Name is set to the column key, which ties the menu entry to its
                    // column in dictOrderColumnInfoF3.
                    ToolStripMenuItem tsCol = new ToolStripMenuItem(colText, null, null, kvp.Key);

                    showItems.DropDownItems.Add(tsCol);
                    //根据列的显示类型设置该列是否被选择
                    if (colItemInfoVO.DisplayType == (int)EColumnDisplayType.DefaultDisplay)
                    {
                        // A check mark means the column is shown by default; any other display
                        // type starts unchecked.
                        tsCol.Checked = true;
                    }
                    else
                    {
                        tsCol.Checked = false;
                    }
                    // Every column entry shares one handler, which works out the column from the
                    // sender.
                    tsCol.Click += OrderStripMenuItemsF3_Click;
                }
                //保存当前plot文件
                ToolStripMenuItem plotStrip = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripOrderF3.Items.Add(plotStrip);
                // Saves the current column visibility back to the ini file through
                // SaveOrderPlotF3_Click.
                plotStrip.Click += SaveOrderPlotF3_Click;

                //数据导出
                ToolStripMenuItem exportStrip = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripOrderF3.Items.Add(exportStrip);
                //数据导出xls
                ToolStripMenuItem exportXlsStrip = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                exportStrip.DropDownItems.Add(exportXlsStrip);
                // Only XLS export is offered; the item's Name is set to "XLS".
                exportXlsStrip.Click += OrderExportF3_Click;
            }
            catch (Exception ex)
            {
                // Any failure while building the menu is logged, and the menu keeps whatever items
                // were added before the error.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("初始化F3委托查询快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 初始化F3委托查询datagrideview的cbo
        /// </summary>
        private void InitOrderComboData()
        {
            // Clears every combo first so repeated calls do not stack duplicate entries.
            cboCommodityName.Items.Clear();
            cboBuySell.Items.Clear();
            cboOpenClose.Items.Clear();
            cboOrderState.Items.Clear();
            cboOrderType.Items.Clear();

            //品种名称cbo
            this.cboCommodityName.Items.Add(ReaderResourceObject.SHOWALL);

            //获取所有品种名称
            Dictionary<string, CommodityCollectionVO> dictCommodityCollectionVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            // A null commodity collection leaves only the show-all entry in the commodity combo.
            if (dictCommodityCollectionVO != null)
            {
                foreach (KeyValuePair<string, CommodityCollectionVO> kvp in dictCommodityCollectionVO)
                {
                    // Commodity names that repeat across entries are added once, because the
                    // filter matches on the name text.
                    if (!cboCommodityName.Items.Contains(kvp.Value.CommodityName))
                    {
                        cboCommodityName.Items.Add(kvp.Value.CommodityName);
                    }
                }
            }

            //买卖类别cbo
            String[] buySell = { ReaderResourceObject.SHOWALL, ReaderResourceObject.GetResourceString("BUYSELL1"), ReaderResourceObject.GetResourceString("BUYSELL2") };

            //开平类别cbo
            String[] openClose = { ReaderResourceObject.SHOWALL, ReaderResourceObject.GetResourceString("Open"), ReaderResourceObject.GetResourceString("Close") };

            //委托类型cbo
            String[] orderType = { ReaderResourceObject.SHOWALL, ReaderResourceObject.GetResourceString("CommissionType1"), ReaderResourceObject.GetResourceString("CommissionType2") };
            // Members get only the first commission type. Its index 1 still matches
            // CommissionTypeVal '1', so the index-based filter keeps working.
            String[] memberOrderType = { ReaderResourceObject.SHOWALL, ReaderResourceObject.GetResourceString("CommissionType1") };

            //委托状态cbo
            string[] orderState = new string[] {ReaderResourceObject.SHOWALL,ReaderResourceObject.GetResourceString("OrderState1"),ReaderResourceObject.GetResourceString("OrderState2"),ReaderResourceObject.GetResourceString("OrderState3")};

            // Every combo starts with SHOWALL at index 0, and GetOrderSql treats index 0 as no
            // filter. The later entries must stay in the same order as the numeric codes, because
            // the selected index is used as the code.
            this.cboBuySell.Items.AddRange(buySell);
            this.cboOpenClose.Items.AddRange(openClose);
            this.cboOrderState.Items.AddRange(orderState);
            EIdentity memberType = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
            // Identities other than Member or Client get no order-type entries, and setting
            // SelectedIndex to 0 on that empty combo throws ArgumentOutOfRangeException.
            if (memberType == EIdentity.Member)
            {
                this.cboOrderType.Items.AddRange(memberOrderType);
            }
            else if (memberType == EIdentity.Client)
            {
                this.cboOrderType.Items.AddRange(orderType);
            }

            // Resets all filters to show-all once the lists are filled.
            this.cboCommodityName.SelectedIndex = 0;
            this.cboOrderType.SelectedIndex = 0;
            this.cboBuySell.SelectedIndex = 0;
            this.cboOpenClose.SelectedIndex = 0;
            this.cboOrderState.SelectedIndex = 0;
        }

        /// <summary>
        /// cbo选择发生变化条件查询委托数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboF3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // orderDataSetF3 stays null until a query result has been filled, so changing a combo
            // before then does nothing. After that, the cached data is refiltered locally without
            // a new server query.
            if (orderDataSetF3 != null)
            {
                string strSql = GetOrderSql();
                // Applies the filter expression through DataTableSort, with OrderNo and Desc as
                // its sort arguments. The result replaces the grid's data source.
                DataTable newOrderDataTable = DataTableSort((orderDataSetF3.Tables["OrderTable"]), strSql, "OrderNo", "Desc");
                // The view is passed to DataViewAddOrderSumF3 before binding, matching the order
                // used in FillOrderF3.
                DataViewAddOrderSumF3(newOrderDataTable.DefaultView);
                dgvOrderF3.DataSource = newOrderDataTable.DefaultView;
            }

        }

        /// <summary>
        /// 委托查询快捷菜单子项点击，切换列的显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderStripMenuItemsF3_Click(object sender, EventArgs e)
        {
            // Toggles the column that matches the clicked menu item and updates the column
            // dictionary.
            DataGridViewHandle.ShowDataGridViewItems(sender, dictOrderColumnInfoF3, dgvOrderF3);
        }

        /// <summary>
        /// 保存当前列显示方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveOrderPlotF3_Click(object sender, EventArgs e)
        {
            // Persists visibility into the same ini and section that InitOrderColumnInfoF3 read.
            DataGridViewHandle.SaveDataGridViewPlot(orderIniFileF3, "QuoteOrderF3", dictOrderColumnInfoF3, dgvOrderF3);
        }

        /// <summary>
        /// 数据导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderExportF3_Click(object sender, EventArgs e)
        {
            // Exports what the grid currently shows, filters included.
            DataGridViewHandle.DataGridViewToExcel(dgvOrderF3);
        }

        /// <summary>
        /// 批量发出委托查询
        /// </summary>
        private void QueryMuchOrderF3()
        {
            // The service is created on first use and then reused by both query methods. Both
            // route results through FillOrderCallbackF3.
            System.Threading.WaitCallback waitCallback = FillOrderCallbackF3;
            if (orderQueryServiceF3 == null)
            {
                orderQueryServiceF3 = new AllOrderQueryService();
            }

            try
            {
                // Only exceptions raised while starting the async call are caught here; anything
                // that fails later in the callback is handled in FillOrderF3.
                orderQueryServiceF3.QueryMuchAllOrderAsync(waitCallback);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询委托数据F3出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 单一的委托查询
        /// </summary>
        private void QueryOrderF3()
        {
            // Same as QueryMuchOrderF3 except that it calls QueryAllOrderAsync rather than the
            // batch variant.
            System.Threading.WaitCallback waitCallback = FillOrderCallbackF3;
            if (orderQueryServiceF3 == null)
            {
                orderQueryServiceF3 = new AllOrderQueryService();
            }

            try
            {
                orderQueryServiceF3.QueryAllOrderAsync(waitCallback);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询委托数据F3出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Runs on whatever thread the service uses for its callback. Send blocks that thread until
        /// FillOrderF3 has finished on the synchronization context, so grid updates happen on the
        /// form's thread.
        /// </summary>
        private void FillOrderCallbackF3(Object o)
        {
            System.Threading.SendOrPostCallback returnInfo = FillOrderF3;
            synchronizationContest.Send(returnInfo, o);
        }

        /// <summary>
        /// 委托查询数据添加到表格
        /// </summary>
        /// <param name="o"></param>
        public void FillOrderF3(Object o)
        {
            // A null result leaves the grid and the cached DataSet untouched.
            if (o == null)
            {
                return;
            }

            try
            {
                // The cast throws InvalidCastException if the payload is anything but a
                // List<OrderInfoCollectionVO>; the catch below logs that.
                List<OrderInfoCollectionVO> orderInfoList = (List<OrderInfoCollectionVO>)o;

                // An empty list is ignored. The grid keeps showing the previous result and
                // orderDataSetF3 keeps its previous contents.
                if (orderInfoList.Count > 0)
                {
                    // Replaces the cached DataSet that cboF3_SelectedIndexChanged refilters. If
                    // GetOrderDataSet returns null, the cache is set to null and the grid keeps
                    // its old data source.
                    orderDataSetF3 = GetOrderDataSet(orderInfoList, dictOrderColumnInfoF3);
                    if (orderDataSetF3 != null)
                    {
                        //数据绑定前进行过滤
                        string strSql = GetOrderSql();
                        // Filters before binding so a new result respects the combos the user
                        // already set.
                        DataTable newOrderDataTable = DataTableSort((orderDataSetF3.Tables["OrderTable"]), strSql, "OrderNo", "Desc");
                        DataViewAddOrderSumF3(newOrderDataTable.DefaultView);
                        dgvOrderF3.DataSource = newOrderDataTable.DefaultView;
                    }
                }

            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("填充F3委托查询datagrideview出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 点击查询事件操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQueryF3_Click(object sender, EventArgs e)
        {
            // Does not query directly; it calls TabSelect with the configured button refresh time.
            TabSelect(Config.ButtonRefreshTime);
        }

        /// <summary>
        /// 获取条件查询条件
        /// </summary>
        /// <returns></returns>
        private String GetOrderSql()
        {
            // Starts from the always-true " 1=1 " so every condition can be appended with " and "
            // whatever is selected. For example, commodity at index 0, state at index 2 and
            // buy/sell at index 1 gives " 1=1  and OrderStateVal ='2'  and BuySellVal ='1' ".
            string strSql = " 1=1 ";
            if (this.cboCommodityName.SelectedIndex > 0)
            {
                // Single quotes are doubled so a name such as A'B becomes 'A''B' inside the
                // DataTable filter expression.
                strSql += " and CommodityName = '" + this.cboCommodityName.Text.Replace("'", "''") + "'";
            }

            if (this.cboOrderType.SelectedIndex > 0)
            {
                // The selected index itself is the filter value. It is compared as a quoted string
                // because GetOrderDataSet stores the *Val columns as ToString() of the raw codes.
                strSql += " and CommissionTypeVal = '" + this.cboOrderType.SelectedIndex + "'";
            }

            if (this.cboOrderState.SelectedIndex > 0)
            {
                // Index 1 to 3 maps to OrderStateVal '1' to '3', the same codes used for the
                // OrderState1 to OrderState3 resource texts.
                strSql += " and OrderStateVal ='" + this.cboOrderState.SelectedIndex + "' ";
            }


            if (this.cboBuySell.SelectedIndex > 0)
            {
                strSql += " and BuySellVal ='" + this.cboBuySell.SelectedIndex + "' ";
            }

            if (this.cboOpenClose.SelectedIndex > 0)
            {
                // The open/close combo filters the OrderTypeVal column: index 1 (open) gives '1'
                // and index 2 (close) gives '2'.
                strSql += " and OrderTypeVal = '" + this.cboOpenClose.SelectedIndex + "'";
            }
            return strSql;
        }

        /// <summary>
        /// 重置委托查询条件值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnResetF3_Click(object sender, EventArgs e)
        {
            // Setting every combo back to index 0 drops all conditions, so the next GetOrderSql
            // returns just " 1=1 ".
            this.cboCommodityName.SelectedIndex = 0;
            this.cboOrderType.SelectedIndex = 0;
            this.cboOrderState.SelectedIndex = 0;
            this.cboBuySell.SelectedIndex = 0;
            this.cboOpenClose.SelectedIndex = 0;
        }

        /// <summary>
        /// 委托查询初始化DataSet表数据
        /// </summary>
        /// <param name="OrderInfoList"></param>
        /// <param name="dictOrderColumnInfo"></param>
        /// <returns></returns>
        private DataSet GetOrderDataSet(List<OrderInfoCollectionVO> OrderInfoList, Dictionary<string, ColItemInfoVO> dictOrderColumnInfo)
        {
            //数据集DataSet,一个名叫OrderTable的表，客户委托的缓存数据表结构
            DataSet ds = new DataSet();

            // The table name OrderTable is what FillOrderF3 and cboF3_SelectedIndexChanged use to
            // look the table up.
            DataTable dt = new DataTable("OrderTable");
            try
            {
                //表添加列
                foreach (KeyValuePair<string, ColItemInfoVO> kvp in dictOrderColumnInfo)
                {
                    // Each dictionary entry becomes a typed column, using the type from its
                    // DataType. A value that cannot convert to that type throws on assignment and
                    // the whole set is discarded in the catch.
                    Type tp = DataGridViewHandle.GetColumnType(kvp.Value.DataType);
                    DataColumn dc = new DataColumn(kvp.Key, tp);

                    dt.Columns.Add(dc);
                }
                ds.Tables.Add(dt);

                //数据行添加到表
                for (int i = 0; i < OrderInfoList.Count; i++)
                {
                    OrderInfoCollectionVO tempRow = OrderInfoList[i];
                    DataRow dr = dt.NewRow();
                    // Every field is written only if its column exists, so the ini section decides
                    // which fields are filled.
                    if (dt.Columns.Contains("OrderNo"))
                    {
                        dr["OrderNo"] = tempRow.OrderNO;
                    }
                    if (dt.Columns.Contains("CommodityName"))
                    {
                        // Looks up the commodity collection for each row. An unknown CommodityID
                        // or a null collection shows "--" in place of the name.
                        Dictionary<string, CommodityCollectionVO> dictCommodityCollectionVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                        if (dictCommodityCollectionVO != null && dictCommodityCollectionVO.ContainsKey(tempRow.CommodityID))
                        {
                            dr["CommodityName"] = dictCommodityCollectionVO[tempRow.CommodityID].CommodityName.ToString();
                        }
                        else
                        {
                            dr["CommodityName"] = "--";
                        }

                    }

                    if (dt.Columns.Contains("OrderPrice"))
                    {
                        dr["OrderPrice"] = tempRow.OrderPrice;
                    }
                    if (dt.Columns.Contains("StopLossPrice"))
                    {
                        dr["StopLossPrice"] = tempRow.StopLossPrice;
                    }
                    if (dt.Columns.Contains("StopLossShow"))
                    {
                        // Display columns format prices above zero to two decimals, for example
                        // 12.5 becomes "12.50"; zero or negative shows "--". The numeric
                        // StopLossPrice column keeps the raw value.
                        dr["StopLossShow"] = tempRow.StopLossPrice > 0 ? tempRow.StopLossPrice.ToString("f2") : "--";
                    }
                    if (dt.Columns.Contains("StopProfitPrice"))
                    {
                        dr["StopProfitPrice"] = tempRow.StopProfitPrice;
                    }
                    if (dt.Columns.Contains("StopProfitShow"))
                    {
                        dr["StopProfitShow"] = tempRow.StopProfitPrice > 0 ? tempRow.StopProfitPrice.ToString("f2") : "--";
                    }
                    if (dt.Columns.Contains("CommodityID"))
                    {
                        dr["CommodityID"] = tempRow.CommodityID;
                    }
                    if (dt.Columns.Contains("BuySellText"))
                    {
                        // Resource keys are built from the raw code, so BuySell 1 looks up
                        // "BUYSELL1"; the same pattern is used for OrderState, OrderType and
                        // CommissionType.
                        dr["BuySellText"] = ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", tempRow.BuySell));
                    }
                    if (dt.Columns.Contains("Quantity"))
                    {
                        dr["Quantity"] = tempRow.OrderQuantity;
                    }
                    if (dt.Columns.Contains("OrderState"))
                    {
                        dr["OrderState"] = ReaderResourceObject.GetResourceString(string.Format("OrderState{0}", tempRow.OrderState));
                    }
                    if (dt.Columns.Contains("OrderStateVal"))
                    {
                        // Codes are stored as strings so the quoted comparisons built by
                        // GetOrderSql match them.
                        dr["OrderStateVal"] = tempRow.OrderState.ToString();
                    }
                    if (dt.Columns.Contains("OpenClose"))
                    {
                        dr["OpenClose"] = ReaderResourceObject.GetResourceString(string.Format("OrderType{0}", tempRow.OrderType));
                    }
                    if (dt.Columns.Contains("OrderTypeVal"))
                    {
                        dr["OrderTypeVal"] = tempRow.OrderType.ToString();
                    }
                    if (dt.Columns.Contains("AppointHoldNO"))
                    {
                        // A HoldNO of zero or less shows as empty, meaning no appointed hold.
                        dr["AppointHoldNO"] = tempRow.HoldNO <= 0 ? string.Empty : tempRow.HoldNO.ToString();
                    }
                    if (dt.Columns.Contains("OrderTime"))
                    {
                        dr["OrderTime"] = tempRow.OrderTime;
                    }
                    if (dt.Columns.Contains("BuySellVal"))
                    {
                        dr["BuySellVal"] = tempRow.BuySell.ToString();
                    }
                    if (dt.Columns.Contains("CommissionType"))
                    {
                        dr["CommissionType"] = ReaderResourceObject.GetResourceString(string.Format("CommissionType{0}", tempRow.CommissionType));
                    }
                    if (dt.Columns.Contains("CommissionTypeVal"))
                    {
                        dr["CommissionTypeVal"] = tempRow.CommissionType.ToString();
                    }
                    if (dt.Columns.Contains("FrozenMargin"))
                    {
                        dr["FrozenMargin"] = tempRow.FrozenMargin;
                    }
                    if (dt.Columns.Contains("FrozenFee"))
                    {
                        dr["FrozenFee"] = tempRow.FrozenFee;
                    }
                    if (dt.Columns.Contains("OrderValidDays"))
                    {
                        dr["OrderValidDays"] = tempRow.OrderValidDays;
                    }

                    // Rows are added in list order; sorting happens later in DataTableSort.
                    dt.Rows.Add(dr);
                }
                //返回DataSet
                return ds;
            }
            catch (Exception ex)
            {
                // Any failure, including a null column dictionary, is logged and null is returned,
                // so callers must check for null before using the result.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("获取F3委托dataset出错，错误原因：" + ex.Message);
                return null;
            }

        }

        #endregion

        #endregion

       
    }
}
