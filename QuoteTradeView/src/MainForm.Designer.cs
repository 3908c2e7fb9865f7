namespace QuoteTradeView
{
    partial class MainForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerHQ = new System.Windows.Forms.Timer(this.components);
            this.timeLock = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripHQ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSJOpenWarehouseHQ = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZJOpenWarehouseHQ = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSJCloseWarehouseHQ = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripHoldDetailF2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSJCloseWarehouseF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZJCloseWarehouseF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWithdrawLossPriceF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWithdrawProfitPriceF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeliveryApply = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefreshF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCancelF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripHoldDetailF5 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSJCloseWarehouseF5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZJCloseWarehouseF5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWithdrawLossPriceF5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWithdrawProfitPriceF5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeliveryApplyF5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefreshF5 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripOrderF2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmWithDrawOrderF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsHold = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCloseWarehouse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAlertInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStart = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripOrderF3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripTradeF4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripDeliveryApplyF9 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripCustomerHold = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.splitContainerAll = new System.Windows.Forms.SplitContainer();
            this.panAll = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.pnlTopMenu = new System.Windows.Forms.Panel();
            this.labCurrentCapital = new System.Windows.Forms.Label();
            this.labCurrentCapitalValue = new System.Windows.Forms.Label();
            this.labCurDayFL = new System.Windows.Forms.Label();
            this.labCurDayFLValue = new System.Windows.Forms.Label();
            this.labCurRealFund = new System.Windows.Forms.Label();
            this.labCurRealFundValue = new System.Windows.Forms.Label();
            this.labCurDayMargin = new System.Windows.Forms.Label();
            this.labCurDayMarginValue = new System.Windows.Forms.Label();
            this.labOrderFrozenMargin = new System.Windows.Forms.Label();
            this.labOrderFrozenMarginValue = new System.Windows.Forms.Label();
            this.labOrderFrozenFee = new System.Windows.Forms.Label();
            this.labOrderFrozenFeeValue = new System.Windows.Forms.Label();
            this.labFundRisk = new System.Windows.Forms.Label();
            this.labFundRiskValue = new System.Windows.Forms.Label();
            this.btnHQAnalyze = new System.Windows.Forms.Button();
            this.btnOpenWarehouse = new System.Windows.Forms.Button();
            this.btnCloseWarehouse = new System.Windows.Forms.Button();
            this.btnAlert = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitHQ = new System.Windows.Forms.SplitContainer();
            this.dgvHQ = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlQuoteCard = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.labBroder = new System.Windows.Forms.Label();
            this.tabControlEx1 = new OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx();
            this.tabOverviewF2 = new System.Windows.Forms.TabPage();
            this.tabOrderQueryF3 = new System.Windows.Forms.TabPage();
            this.tabTradeQueryF4 = new System.Windows.Forms.TabPage();
            this.tabHoldDetailF5 = new System.Windows.Forms.TabPage();
            this.tabHoldSumF6 = new System.Windows.Forms.TabPage();
            this.tabFirmFundF7 = new System.Windows.Forms.TabPage();
            this.tabCommodityInfoF8 = new System.Windows.Forms.TabPage();
            this.tabDeliveryApplyF9 = new System.Windows.Forms.TabPage();
            this.tabAlertF10 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgvHoldDetailF2 = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnllabHoldDetailF2 = new System.Windows.Forms.Panel();
            this.labHoldDetail = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.dgvOrderF2 = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.dgvCustomerHold = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlZhijianCustomer = new System.Windows.Forms.Panel();
            this.labZhiJianOrder = new System.Windows.Forms.Label();
            this.labCustomerHold = new System.Windows.Forms.Label();
            this.dgvMemberFund = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnllabMemberFund = new System.Windows.Forms.Panel();
            this.labMemberFund = new System.Windows.Forms.Label();
            this.pnlOrderQuery = new System.Windows.Forms.Panel();
            this.dgvOrderF3 = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlOrderQueryCondition = new System.Windows.Forms.Panel();
            this.labCommodityF3 = new System.Windows.Forms.Label();
            this.cboCommodityName = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labOrderTypeF3 = new System.Windows.Forms.Label();
            this.cboOrderType = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labOrderStateF3 = new System.Windows.Forms.Label();
            this.cboOrderState = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labBuySellF3 = new System.Windows.Forms.Label();
            this.cboBuySell = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labOpenCloseF3 = new System.Windows.Forms.Label();
            this.cboOpenClose = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.btnQueryF3 = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnResetF3 = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.pnlTradeQuery = new System.Windows.Forms.Panel();
            this.dgvTradeF4 = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlTradeQueryCondition = new System.Windows.Forms.Panel();
            this.labCommodityF4 = new System.Windows.Forms.Label();
            this.cboCommodityNameF4 = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labBuySellF4 = new System.Windows.Forms.Label();
            this.cboBuySellF4 = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labOpenCloseF4 = new System.Windows.Forms.Label();
            this.cboOpenCloseF4 = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.btnQueryF4 = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnResetF4 = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.pnlHoldDetail = new System.Windows.Forms.Panel();
            this.dgvHoldDetailF5 = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlHold = new System.Windows.Forms.Panel();
            this.dgvHold = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlFirmInfo = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.pnlFirmInfoFlag = new System.Windows.Forms.Panel();
            this.labFirmIDFlag = new System.Windows.Forms.Label();
            this.labFirmIDFlagValue = new System.Windows.Forms.Label();
            this.labFirmStatusFlag = new System.Windows.Forms.Label();
            this.labFirmStatusFlagValue = new System.Windows.Forms.Label();
            this.pnlCommodityInfo = new System.Windows.Forms.Panel();
            this.pnlCommodityControl = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.pnlCommodityFlag = new System.Windows.Forms.Panel();
            this.labCommodityFlagID = new System.Windows.Forms.Label();
            this.labCommodityFlagIDValue = new System.Windows.Forms.Label();
            this.labCommodityFlagName = new System.Windows.Forms.Label();
            this.labCommodityFlagNameValue = new System.Windows.Forms.Label();
            this.pnlCommodityCondition = new System.Windows.Forms.Panel();
            this.labCommodityF8 = new System.Windows.Forms.Label();
            this.cboCommodityNameF8 = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.btnQueryF8 = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.panDeliveryApply = new System.Windows.Forms.Panel();
            this.dgvDeliveryApply = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlAlert = new System.Windows.Forms.Panel();
            this.dgvAlertInfo = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldDetailF2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderF2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerHold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberFund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderF3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeF4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldDetailF5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlertInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAll)).BeginInit();
            this.splitContainerAll.Panel1.SuspendLayout();
            this.splitContainerAll.Panel2.SuspendLayout();
            this.splitContainerAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHQ)).BeginInit();
            this.splitHQ.Panel1.SuspendLayout();
            this.splitHQ.Panel2.SuspendLayout();
            this.splitHQ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.contextMenuStripHQ.SuspendLayout();
            this.contextMenuStripHoldDetailF2.SuspendLayout();
            this.contextMenuStripHoldDetailF5.SuspendLayout();
            this.contextMenuStripOrderF2.SuspendLayout();
            this.cmsHold.SuspendLayout();
            this.cmsAlertInfo.SuspendLayout();
            this.contextMenuStripOrderF3.SuspendLayout();
            this.contextMenuStripTradeF4.SuspendLayout();
            this.contextMenuStripDeliveryApplyF9.SuspendLayout();
            this.contextMenuStripCustomerHold.SuspendLayout();
            this.panAll.SuspendLayout();
            this.pnlTopMenu.SuspendLayout();
            this.pnlQuoteCard.SuspendLayout();
            this.tabControlEx1.SuspendLayout();
            this.tabOverviewF2.SuspendLayout();
            this.tabOrderQueryF3.SuspendLayout();
            this.tabTradeQueryF4.SuspendLayout();
            this.tabHoldDetailF5.SuspendLayout();
            this.tabHoldSumF6.SuspendLayout();
            this.tabFirmFundF7.SuspendLayout();
            this.tabCommodityInfoF8.SuspendLayout();
            this.tabDeliveryApplyF9.SuspendLayout();
            this.tabAlertF10.SuspendLayout();
            this.pnllabHoldDetailF2.SuspendLayout();
            this.pnlZhijianCustomer.SuspendLayout();
            this.pnllabMemberFund.SuspendLayout();
            this.pnlOrderQuery.SuspendLayout();
            this.pnlOrderQueryCondition.SuspendLayout();
            this.pnlTradeQuery.SuspendLayout();
            this.pnlTradeQueryCondition.SuspendLayout();
            this.pnlHoldDetail.SuspendLayout();
            this.pnlHold.SuspendLayout();
            this.pnlFirmInfo.SuspendLayout();
            this.pnlFirmInfoFlag.SuspendLayout();
            this.pnlCommodityInfo.SuspendLayout();
            this.pnlCommodityControl.SuspendLayout();
            this.pnlCommodityFlag.SuspendLayout();
            this.pnlCommodityCondition.SuspendLayout();
            this.panDeliveryApply.SuspendLayout();
            this.pnlAlert.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerHQ
            // 
            this.timerHQ.Interval = 500;
            this.timerHQ.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // timeLock
            // 
            this.timeLock.Enabled = true;
            this.timeLock.Interval = 1000;
            this.timeLock.Tick += new System.EventHandler(this.timeLock_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // contextMenuStripHQ
            // 
            this.contextMenuStripHQ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSJOpenWarehouseHQ,
            this.tsmZJOpenWarehouseHQ,
            this.tsmSJCloseWarehouseHQ});
            this.contextMenuStripHQ.Size = new System.Drawing.Size(160, 26);
            this.contextMenuStripHQ.Name = "contextMenuStripHQ";
            // 
            // tsmSJOpenWarehouseHQ
            // 
            this.tsmSJOpenWarehouseHQ.Size = new System.Drawing.Size(160, 22);
            this.tsmSJOpenWarehouseHQ.Text = "市价建仓";
            this.tsmSJOpenWarehouseHQ.Name = "tsmSJOpenWarehouseHQ";
            this.tsmSJOpenWarehouseHQ.Click += new System.EventHandler(this.tsmSJOpenWarehouseHQ_Click);
            // 
            // tsmZJOpenWarehouseHQ
            // 
            this.tsmZJOpenWarehouseHQ.Size = new System.Drawing.Size(160, 22);
            this.tsmZJOpenWarehouseHQ.Text = "限价建仓";
            this.tsmZJOpenWarehouseHQ.Name = "tsmZJOpenWarehouseHQ";
            this.tsmZJOpenWarehouseHQ.Click += new System.EventHandler(this.tsmZJOpenWarehouseHQ_Click);
            // 
            // tsmSJCloseWarehouseHQ
            // 
            this.tsmSJCloseWarehouseHQ.Size = new System.Drawing.Size(160, 22);
            this.tsmSJCloseWarehouseHQ.Text = "市价平仓";
            this.tsmSJCloseWarehouseHQ.Name = "tsmSJCloseWarehouseHQ";
            this.tsmSJCloseWarehouseHQ.Click += new System.EventHandler(this.tsmSJCloseWarehouseHQ_Click);
            // 
            // contextMenuStripHoldDetailF2
            // 
            this.contextMenuStripHoldDetailF2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSJCloseWarehouseF2,
            this.tsmZJCloseWarehouseF2,
            this.tsmWithdrawLossPriceF2,
            this.tsmWithdrawProfitPriceF2,
            this.tsmDeliveryApply,
            this.tsmRefreshF2,
            this.tsmCancelF2});
            this.contextMenuStripHoldDetailF2.Size = new System.Drawing.Size(160, 26);
            this.contextMenuStripHoldDetailF2.Name = "contextMenuStripHoldDetailF2";
            // 
            // tsmSJCloseWarehouseF2
            // 
            this.tsmSJCloseWarehouseF2.Size = new System.Drawing.Size(160, 22);
            this.tsmSJCloseWarehouseF2.Text = "市价平仓";
            this.tsmSJCloseWarehouseF2.Name = "tsmSJCloseWarehouseF2";
            this.tsmSJCloseWarehouseF2.Click += new System.EventHandler(this.tsmSJCloseWarehouseF2_Click);
            // 
            // tsmZJCloseWarehouseF2
            // 
            this.tsmZJCloseWarehouseF2.Size = new System.Drawing.Size(160, 22);
            this.tsmZJCloseWarehouseF2.Text = "止损止盈";
            this.tsmZJCloseWarehouseF2.Name = "tsmZJCloseWarehouseF2";
            this.tsmZJCloseWarehouseF2.Click += new System.EventHandler(this.tsmZJCloseWarehouseF2_Click);
            // 
            // tsmWithdrawLossPriceF2
            // 
            this.tsmWithdrawLossPriceF2.Size = new System.Drawing.Size(160, 22);
            this.tsmWithdrawLossPriceF2.Text = "撤销止损";
            this.tsmWithdrawLossPriceF2.Name = "tsmWithdrawLossPriceF2";
            this.tsmWithdrawLossPriceF2.Click += new System.EventHandler(this.tsmWithdrawLossPriceF2_Click);
            // 
            // tsmWithdrawProfitPriceF2
            // 
            this.tsmWithdrawProfitPriceF2.Size = new System.Drawing.Size(160, 22);
            this.tsmWithdrawProfitPriceF2.Text = "撤销止盈";
            this.tsmWithdrawProfitPriceF2.Name = "tsmWithdrawProfitPriceF2";
            this.tsmWithdrawProfitPriceF2.Click += new System.EventHandler(this.tsmWithdrawProfitPriceF2_Click);
            // 
            // tsmDeliveryApply
            // 
            this.tsmDeliveryApply.Size = new System.Drawing.Size(160, 22);
            this.tsmDeliveryApply.Text = "交收申请";
            this.tsmDeliveryApply.Name = "tsmDeliveryApply";
            this.tsmDeliveryApply.Click += new System.EventHandler(this.tsmDeliveryApply_Click);
            // 
            // tsmRefreshF2
            // 
            this.tsmRefreshF2.Size = new System.Drawing.Size(160, 22);
            this.tsmRefreshF2.Text = "刷新";
            this.tsmRefreshF2.Name = "tsmRefreshF2";
            this.tsmRefreshF2.Click += new System.EventHandler(this.tsmRefreshF2_Click);
            // 
            // tsmCancelF2
            // 
            this.tsmCancelF2.Size = new System.Drawing.Size(160, 22);
            this.tsmCancelF2.Text = "取消";
            this.tsmCancelF2.Name = "tsmCancelF2";
            this.tsmCancelF2.Click += new System.EventHandler(this.tsmCancelF2_Click);
            // 
            // contextMenuStripHoldDetailF5
            // 
            this.contextMenuStripHoldDetailF5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSJCloseWarehouseF5,
            this.tsmZJCloseWarehouseF5,
            this.tsmWithdrawLossPriceF5,
            this.tsmWithdrawProfitPriceF5,
            this.tsmDeliveryApplyF5,
            this.tsmRefreshF5});
            this.contextMenuStripHoldDetailF5.Size = new System.Drawing.Size(160, 26);
            this.contextMenuStripHoldDetailF5.Name = "contextMenuStripHoldDetailF5";
            // 
            // tsmSJCloseWarehouseF5
            // 
            this.tsmSJCloseWarehouseF5.Size = new System.Drawing.Size(160, 22);
            this.tsmSJCloseWarehouseF5.Text = "市价平仓";
            this.tsmSJCloseWarehouseF5.Name = "tsmSJCloseWarehouseF5";
            this.tsmSJCloseWarehouseF5.Click += new System.EventHandler(this.tsmSJCloseWarehouseF5_Click);
            // 
            // tsmZJCloseWarehouseF5
            // 
            this.tsmZJCloseWarehouseF5.Size = new System.Drawing.Size(160, 22);
            this.tsmZJCloseWarehouseF5.Text = "止损止盈";
            this.tsmZJCloseWarehouseF5.Name = "tsmZJCloseWarehouseF5";
            this.tsmZJCloseWarehouseF5.Click += new System.EventHandler(this.tsmZJCloseWarehouseF5_Click);
            // 
            // tsmWithdrawLossPriceF5
            // 
            this.tsmWithdrawLossPriceF5.Size = new System.Drawing.Size(160, 22);
            this.tsmWithdrawLossPriceF5.Text = "撤销止损";
            this.tsmWithdrawLossPriceF5.Name = "tsmWithdrawLossPriceF5";
            this.tsmWithdrawLossPriceF5.Click += new System.EventHandler(this.tsmWithdrawLossPriceF5_Click);
            // 
            // tsmWithdrawProfitPriceF5
            // 
            this.tsmWithdrawProfitPriceF5.Size = new System.Drawing.Size(160, 22);
            this.tsmWithdrawProfitPriceF5.Text = "撤销止盈";
            this.tsmWithdrawProfitPriceF5.Name = "tsmWithdrawProfitPriceF5";
            this.tsmWithdrawProfitPriceF5.Click += new System.EventHandler(this.tsmWithdrawProfitPriceF5_Click);
            // 
            // tsmDeliveryApplyF5
            // 
            this.tsmDeliveryApplyF5.Size = new System.Drawing.Size(160, 22);
            this.tsmDeliveryApplyF5.Text = "交收申请";
            this.tsmDeliveryApplyF5.Name = "tsmDeliveryApplyF5";
            this.tsmDeliveryApplyF5.Click += new System.EventHandler(this.tsmDeliveryApplyF5_Click);
            // 
            // tsmRefreshF5
            // 
            this.tsmRefreshF5.Size = new System.Drawing.Size(160, 22);
            this.tsmRefreshF5.Text = "取消";
            this.tsmRefreshF5.Name = "tsmRefreshF5";
            this.tsmRefreshF5.Click += new System.EventHandler(this.tsmRefreshF5_Click);
            // 
            // contextMenuStripOrderF2
            // 
            this.contextMenuStripOrderF2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmWithDrawOrderF2});
            this.contextMenuStripOrderF2.Size = new System.Drawing.Size(160, 26);
            this.contextMenuStripOrderF2.Name = "contextMenuStripOrderF2";
            // 
            // tsmWithDrawOrderF2
            // 
            this.tsmWithDrawOrderF2.Size = new System.Drawing.Size(160, 22);
            this.tsmWithDrawOrderF2.Text = "撤单";
            this.tsmWithDrawOrderF2.Name = "tsmWithDrawOrderF2";
            this.tsmWithDrawOrderF2.Click += new System.EventHandler(this.tsmWithDrawOrderF2_Click);
            // 
            // cmsHold
            // 
            this.cmsHold.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCloseWarehouse,
            this.tsmRefresh});
            this.cmsHold.Size = new System.Drawing.Size(160, 26);
            this.cmsHold.Name = "cmsHold";
            // 
            // tsmCloseWarehouse
            // 
            this.tsmCloseWarehouse.Size = new System.Drawing.Size(160, 22);
            this.tsmCloseWarehouse.Text = "平仓";
            this.tsmCloseWarehouse.Name = "tsmCloseWarehouse";
            this.tsmCloseWarehouse.Click += new System.EventHandler(this.tsmCloseWarehouse_Click);
            // 
            // tsmRefresh
            // 
            this.tsmRefresh.Size = new System.Drawing.Size(160, 22);
            this.tsmRefresh.Text = "刷新";
            this.tsmRefresh.Name = "tsmRefresh";
            this.tsmRefresh.Click += new System.EventHandler(this.tsmRefresh_Click);
            // 
            // cmsAlertInfo
            // 
            this.cmsAlertInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCreate,
            this.tsmChange,
            this.tsmDelete,
            this.tsmStart});
            this.cmsAlertInfo.Size = new System.Drawing.Size(160, 26);
            this.cmsAlertInfo.Name = "cmsAlertInfo";
            // 
            // tsmCreate
            // 
            this.tsmCreate.Size = new System.Drawing.Size(160, 22);
            this.tsmCreate.Text = "新建";
            this.tsmCreate.Name = "tsmCreate";
            this.tsmCreate.Click += new System.EventHandler(this.tsmCreate_Click);
            // 
            // tsmChange
            // 
            this.tsmChange.Size = new System.Drawing.Size(160, 22);
            this.tsmChange.Text = "修改";
            this.tsmChange.Name = "tsmChange";
            this.tsmChange.Click += new System.EventHandler(this.tsmChange_Click);
            // 
            // tsmDelete
            // 
            this.tsmDelete.Size = new System.Drawing.Size(160, 22);
            this.tsmDelete.Text = "删除";
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
            // 
            // tsmStart
            // 
            this.tsmStart.Size = new System.Drawing.Size(160, 22);
            this.tsmStart.Text = "启停";
            this.tsmStart.Name = "tsmStart";
            this.tsmStart.Click += new System.EventHandler(this.tsmStart_Click);
            // 
            // contextMenuStripOrderF3
            // 
            this.contextMenuStripOrderF3.Size = new System.Drawing.Size(160, 26);
            this.contextMenuStripOrderF3.Name = "contextMenuStripOrderF3";
            // 
            // contextMenuStripTradeF4
            // 
            this.contextMenuStripTradeF4.Size = new System.Drawing.Size(160, 26);
            this.contextMenuStripTradeF4.Name = "contextMenuStripTradeF4";
            // 
            // contextMenuStripDeliveryApplyF9
            // 
            this.contextMenuStripDeliveryApplyF9.Size = new System.Drawing.Size(160, 26);
            this.contextMenuStripDeliveryApplyF9.Name = "contextMenuStripDeliveryApplyF9";
            // 
            // contextMenuStripCustomerHold
            // 
            this.contextMenuStripCustomerHold.Size = new System.Drawing.Size(160, 26);
            this.contextMenuStripCustomerHold.Name = "contextMenuStripCustomerHold";
            // 
            // splitContainerAll
            // 
            this.splitContainerAll.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainerAll.Panel2.Controls.Add(this.panAll);
            this.splitContainerAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerAll.Location = new System.Drawing.Point(0, 66);
            this.splitContainerAll.Panel2Collapsed = true;
            this.splitContainerAll.Size = new System.Drawing.Size(1200, 674);
            this.splitContainerAll.SplitterDistance = 1000;
            this.splitContainerAll.Name = "splitContainerAll";
            this.splitContainerAll.Panel2.Resize += new System.EventHandler(this.splitContainerAll_Panel2_Resize);
            // 
            // panAll
            // 
            this.panAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panAll.AutoScroll = true;
            this.panAll.Name = "panAll";
            // 
            // pnlTopMenu
            // 
            this.pnlTopMenu.Controls.Add(this.labCurrentCapital);
            this.pnlTopMenu.Controls.Add(this.labCurrentCapitalValue);
            this.pnlTopMenu.Controls.Add(this.labCurDayFL);
            this.pnlTopMenu.Controls.Add(this.labCurDayFLValue);
            this.pnlTopMenu.Controls.Add(this.labCurRealFund);
            this.pnlTopMenu.Controls.Add(this.labCurRealFundValue);
            this.pnlTopMenu.Controls.Add(this.labCurDayMargin);
            this.pnlTopMenu.Controls.Add(this.labCurDayMarginValue);
            this.pnlTopMenu.Controls.Add(this.labOrderFrozenMargin);
            this.pnlTopMenu.Controls.Add(this.labOrderFrozenMarginValue);
            this.pnlTopMenu.Controls.Add(this.labOrderFrozenFee);
            this.pnlTopMenu.Controls.Add(this.labOrderFrozenFeeValue);
            this.pnlTopMenu.Controls.Add(this.labFundRisk);
            this.pnlTopMenu.Controls.Add(this.labFundRiskValue);
            this.pnlTopMenu.Controls.Add(this.btnHQAnalyze);
            this.pnlTopMenu.Controls.Add(this.btnOpenWarehouse);
            this.pnlTopMenu.Controls.Add(this.btnCloseWarehouse);
            this.pnlTopMenu.Controls.Add(this.btnAlert);
            this.pnlTopMenu.Controls.Add(this.btnConfig);
            this.pnlTopMenu.Controls.Add(this.button1);
            this.pnlTopMenu.Controls.Add(this.button2);
            this.pnlTopMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlTopMenu.Size = new System.Drawing.Size(1200, 66);
            this.pnlTopMenu.Name = "pnlTopMenu";
            // 
            // labCurrentCapital
            // 
            this.labCurrentCapital.AutoSize = true;
            this.labCurrentCapital.Location = new System.Drawing.Point(4, 2);
            this.labCurrentCapital.Text = "当前资金";
            this.labCurrentCapital.Name = "labCurrentCapital";
            // 
            // labCurrentCapitalValue
            // 
            this.labCurrentCapitalValue.AutoSize = true;
            this.labCurrentCapitalValue.Location = new System.Drawing.Point(136, 2);
            this.labCurrentCapitalValue.Text = "0.00";
            this.labCurrentCapitalValue.Name = "labCurrentCapitalValue";
            // 
            // labCurDayFL
            // 
            this.labCurDayFL.AutoSize = true;
            this.labCurDayFL.Location = new System.Drawing.Point(274, 2);
            this.labCurDayFL.Text = "浮动盈亏";
            this.labCurDayFL.Name = "labCurDayFL";
            // 
            // labCurDayFLValue
            // 
            this.labCurDayFLValue.AutoSize = true;
            this.labCurDayFLValue.Location = new System.Drawing.Point(406, 2);
            this.labCurDayFLValue.Text = "0.00";
            this.labCurDayFLValue.Name = "labCurDayFLValue";
            // 
            // labCurRealFund
            // 
            this.labCurRealFund.AutoSize = true;
            this.labCurRealFund.Location = new System.Drawing.Point(544, 2);
            this.labCurRealFund.Text = "可用资金";
            this.labCurRealFund.Name = "labCurRealFund";
            // 
            // labCurRealFundValue
            // 
            this.labCurRealFundValue.AutoSize = true;
            this.labCurRealFundValue.Location = new System.Drawing.Point(676, 2);
            this.labCurRealFundValue.Text = "0.00";
            this.labCurRealFundValue.Name = "labCurRealFundValue";
            // 
            // labCurDayMargin
            // 
            this.labCurDayMargin.AutoSize = true;
            this.labCurDayMargin.Location = new System.Drawing.Point(4, 23);
            this.labCurDayMargin.Text = "占用保证金";
            this.labCurDayMargin.Name = "labCurDayMargin";
            // 
            // labCurDayMarginValue
            // 
            this.labCurDayMarginValue.AutoSize = true;
            this.labCurDayMarginValue.Location = new System.Drawing.Point(136, 23);
            this.labCurDayMarginValue.Text = "0.00";
            this.labCurDayMarginValue.Name = "labCurDayMarginValue";
            // 
            // labOrderFrozenMargin
            // 
            this.labOrderFrozenMargin.AutoSize = true;
            this.labOrderFrozenMargin.Location = new System.Drawing.Point(274, 23);
            this.labOrderFrozenMargin.Text = "冻结保证金";
            this.labOrderFrozenMargin.Name = "labOrderFrozenMargin";
            // 
            // labOrderFrozenMarginValue
            // 
            this.labOrderFrozenMarginValue.AutoSize = true;
            this.labOrderFrozenMarginValue.Location = new System.Drawing.Point(406, 23);
            this.labOrderFrozenMarginValue.Text = "0.00";
            this.labOrderFrozenMarginValue.Name = "labOrderFrozenMarginValue";
            // 
            // labOrderFrozenFee
            // 
            this.labOrderFrozenFee.AutoSize = true;
            this.labOrderFrozenFee.Location = new System.Drawing.Point(544, 23);
            this.labOrderFrozenFee.Text = "冻结手续费";
            this.labOrderFrozenFee.Name = "labOrderFrozenFee";
            // 
            // labOrderFrozenFeeValue
            // 
            this.labOrderFrozenFeeValue.AutoSize = true;
            this.labOrderFrozenFeeValue.Location = new System.Drawing.Point(676, 23);
            this.labOrderFrozenFeeValue.Text = "0.00";
            this.labOrderFrozenFeeValue.Name = "labOrderFrozenFeeValue";
            // 
            // labFundRisk
            // 
            this.labFundRisk.AutoSize = true;
            this.labFundRisk.Location = new System.Drawing.Point(4, 44);
            this.labFundRisk.Text = "风险率";
            this.labFundRisk.Name = "labFundRisk";
            // 
            // labFundRiskValue
            // 
            this.labFundRiskValue.AutoSize = true;
            this.labFundRiskValue.Location = new System.Drawing.Point(136, 44);
            this.labFundRiskValue.Text = "0.00";
            this.labFundRiskValue.Name = "labFundRiskValue";
            // 
            // btnHQAnalyze
            // 
            this.btnHQAnalyze.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnHQAnalyze.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHQAnalyze.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnHQAnalyze.Location = new System.Drawing.Point(0, 4);
            this.btnHQAnalyze.Size = new System.Drawing.Size(72, 32);
            this.btnHQAnalyze.Text = "行情分析";
            this.btnHQAnalyze.Name = "btnHQAnalyze";
            this.btnHQAnalyze.Click += new System.EventHandler(this.btnHQAnalyze_Click);
            // 
            // btnOpenWarehouse
            // 
            this.btnOpenWarehouse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOpenWarehouse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenWarehouse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpenWarehouse.Location = new System.Drawing.Point(0, 4);
            this.btnOpenWarehouse.Size = new System.Drawing.Size(72, 32);
            this.btnOpenWarehouse.Text = "建仓";
            this.btnOpenWarehouse.Name = "btnOpenWarehouse";
            this.btnOpenWarehouse.Click += new System.EventHandler(this.tsbCreateWarehouse_Click);
            // 
            // btnCloseWarehouse
            // 
            this.btnCloseWarehouse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCloseWarehouse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseWarehouse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCloseWarehouse.Location = new System.Drawing.Point(0, 4);
            this.btnCloseWarehouse.Size = new System.Drawing.Size(72, 32);
            this.btnCloseWarehouse.Text = "平仓";
            this.btnCloseWarehouse.Name = "btnCloseWarehouse";
            this.btnCloseWarehouse.Click += new System.EventHandler(this.tsbCloseWarehouse_Click);
            // 
            // btnAlert
            // 
            this.btnAlert.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAlert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlert.Location = new System.Drawing.Point(0, 4);
            this.btnAlert.Size = new System.Drawing.Size(72, 32);
            this.btnAlert.Text = "预警";
            this.btnAlert.Name = "btnAlert";
            this.btnAlert.Click += new System.EventHandler(this.tsbAlert_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfig.Location = new System.Drawing.Point(0, 4);
            this.btnConfig.Size = new System.Drawing.Size(72, 32);
            this.btnConfig.Text = "设置";
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Click += new System.EventHandler(this.tsbConfig_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(680, 8);
            this.button1.Size = new System.Drawing.Size(24, 24);
            this.button1.Text = "1";
            this.button1.Visible = false;
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(706, 8);
            this.button2.Size = new System.Drawing.Size(24, 24);
            this.button2.Text = "2";
            this.button2.Visible = false;
            this.button2.Name = "button2";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitHQ);
            this.splitContainer1.Panel2.Controls.Add(this.tabControlEx1);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Size = new System.Drawing.Size(1200, 674);
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.SplitterDistance = 340;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitHQ
            // 
            this.splitHQ.Panel1.Controls.Add(this.dgvHQ);
            this.splitHQ.Panel2.Controls.Add(this.pnlQuoteCard);
            this.splitHQ.Panel2.Controls.Add(this.labBroder);
            this.splitHQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitHQ.Size = new System.Drawing.Size(1200, 340);
            this.splitHQ.SplitterDistance = 840;
            this.splitHQ.Name = "splitHQ";
            // 
            // dgvHQ
            // 
            this.dgvHQ.AllowUserToAddRows = false;
            this.dgvHQ.AllowUserToDeleteRows = false;
            this.dgvHQ.ReadOnly = true;
            this.dgvHQ.RowHeadersVisible = false;
            this.dgvHQ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHQ.Name = "dgvHQ";
            this.dgvHQ.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHQ_CellMouseDoubleClick);
            this.dgvHQ.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHQ_CellMouseDown);
            // 
            // pnlQuoteCard
            // 
            this.pnlQuoteCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQuoteCard.AutoScroll = true;
            this.pnlQuoteCard.Name = "pnlQuoteCard";
            this.pnlQuoteCard.Resize += new System.EventHandler(this.pnlQuoteCard_Resize);
            // 
            // labBroder
            // 
            this.labBroder.Dock = System.Windows.Forms.DockStyle.Left;
            this.labBroder.Width = 2;
            this.labBroder.Name = "labBroder";
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.Controls.Add(this.tabOverviewF2);
            this.tabControlEx1.Controls.Add(this.tabOrderQueryF3);
            this.tabControlEx1.Controls.Add(this.tabTradeQueryF4);
            this.tabControlEx1.Controls.Add(this.tabHoldDetailF5);
            this.tabControlEx1.Controls.Add(this.tabHoldSumF6);
            this.tabControlEx1.Controls.Add(this.tabFirmFundF7);
            this.tabControlEx1.Controls.Add(this.tabCommodityInfoF8);
            this.tabControlEx1.Controls.Add(this.tabDeliveryApplyF9);
            this.tabControlEx1.Controls.Add(this.tabAlertF10);
            this.tabControlEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx1.Size = new System.Drawing.Size(1200, 330);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.SelectedIndexChanged += new System.EventHandler(this.tabControlEx1_SelectedIndexChanged);
            // 
            // tabOverviewF2
            // 
            this.tabOverviewF2.Controls.Add(this.splitContainer2);
            this.tabOverviewF2.Location = new System.Drawing.Point(4, 32);
            this.tabOverviewF2.Size = new System.Drawing.Size(1192, 294);
            this.tabOverviewF2.Text = "概览(F2)";
            this.tabOverviewF2.Name = "tabOverviewF2";
            // 
            // tabOrderQueryF3
            // 
            this.tabOrderQueryF3.Controls.Add(this.pnlOrderQuery);
            this.tabOrderQueryF3.Location = new System.Drawing.Point(4, 32);
            this.tabOrderQueryF3.Size = new System.Drawing.Size(1192, 294);
            this.tabOrderQueryF3.Text = "委托查询(F3)";
            this.tabOrderQueryF3.Name = "tabOrderQueryF3";
            // 
            // tabTradeQueryF4
            // 
            this.tabTradeQueryF4.Controls.Add(this.pnlTradeQuery);
            this.tabTradeQueryF4.Location = new System.Drawing.Point(4, 32);
            this.tabTradeQueryF4.Size = new System.Drawing.Size(1192, 294);
            this.tabTradeQueryF4.Text = "成交查询(F4)";
            this.tabTradeQueryF4.Name = "tabTradeQueryF4";
            // 
            // tabHoldDetailF5
            // 
            this.tabHoldDetailF5.Controls.Add(this.pnlHoldDetail);
            this.tabHoldDetailF5.Location = new System.Drawing.Point(4, 32);
            this.tabHoldDetailF5.Size = new System.Drawing.Size(1192, 294);
            this.tabHoldDetailF5.Text = "持仓明细(F5)";
            this.tabHoldDetailF5.Name = "tabHoldDetailF5";
            // 
            // tabHoldSumF6
            // 
            this.tabHoldSumF6.Controls.Add(this.pnlHold);
            this.tabHoldSumF6.Location = new System.Drawing.Point(4, 32);
            this.tabHoldSumF6.Size = new System.Drawing.Size(1192, 294);
            this.tabHoldSumF6.Text = "持仓汇总(F6)";
            this.tabHoldSumF6.Name = "tabHoldSumF6";
            // 
            // tabFirmFundF7
            // 
            this.tabFirmFundF7.Controls.Add(this.pnlFirmInfo);
            this.tabFirmFundF7.Controls.Add(this.pnlFirmInfoFlag);
            this.tabFirmFundF7.Location = new System.Drawing.Point(4, 32);
            this.tabFirmFundF7.Size = new System.Drawing.Size(1192, 294);
            this.tabFirmFundF7.Text = "资金信息(F7)";
            this.tabFirmFundF7.Name = "tabFirmFundF7";
            // 
            // tabCommodityInfoF8
            // 
            this.tabCommodityInfoF8.Controls.Add(this.pnlCommodityInfo);
            this.tabCommodityInfoF8.Location = new System.Drawing.Point(4, 32);
            this.tabCommodityInfoF8.Size = new System.Drawing.Size(1192, 294);
            this.tabCommodityInfoF8.Text = "商品信息(F8)";
            this.tabCommodityInfoF8.Name = "tabCommodityInfoF8";
            // 
            // tabDeliveryApplyF9
            // 
            this.tabDeliveryApplyF9.Controls.Add(this.panDeliveryApply);
            this.tabDeliveryApplyF9.Location = new System.Drawing.Point(4, 32);
            this.tabDeliveryApplyF9.Size = new System.Drawing.Size(1192, 294);
            this.tabDeliveryApplyF9.Text = "交收申请(F9)";
            this.tabDeliveryApplyF9.Name = "tabDeliveryApplyF9";
            // 
            // tabAlertF10
            // 
            this.tabAlertF10.Controls.Add(this.pnlAlert);
            this.tabAlertF10.Location = new System.Drawing.Point(4, 32);
            this.tabAlertF10.Size = new System.Drawing.Size(1192, 294);
            this.tabAlertF10.Text = "价格预警(F10)";
            this.tabAlertF10.Name = "tabAlertF10";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgvHoldDetailF2);
            this.splitContainer2.Panel1.Controls.Add(this.pnllabHoldDetailF2);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Size = new System.Drawing.Size(1192, 294);
            this.splitContainer2.SplitterDistance = 147;
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // dgvHoldDetailF2
            // 
            this.dgvHoldDetailF2.AllowUserToAddRows = false;
            this.dgvHoldDetailF2.AllowUserToDeleteRows = false;
            this.dgvHoldDetailF2.ReadOnly = true;
            this.dgvHoldDetailF2.RowHeadersVisible = false;
            this.dgvHoldDetailF2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHoldDetailF2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHoldDetailF2.Name = "dgvHoldDetailF2";
            this.dgvHoldDetailF2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvHoldDetailF2_CellFormatting);
            this.dgvHoldDetailF2.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetailF2_CellMouseClick);
            this.dgvHoldDetailF2.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetailF2_CellMouseDoubleClick);
            this.dgvHoldDetailF2.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetailF2_CellMouseDown);
            this.dgvHoldDetailF2.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetailF2_ColumnHeaderMouseClick);
            this.dgvHoldDetailF2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvHoldDetailF2_MouseDown);
            // 
            // pnllabHoldDetailF2
            // 
            this.pnllabHoldDetailF2.Controls.Add(this.labHoldDetail);
            this.pnllabHoldDetailF2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnllabHoldDetailF2.Height = 24;
            this.pnllabHoldDetailF2.Name = "pnllabHoldDetailF2";
            // 
            // labHoldDetail
            // 
            this.labHoldDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labHoldDetail.Text = "持仓明细";
            this.labHoldDetail.Name = "labHoldDetail";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Panel1.Controls.Add(this.dgvOrderF2);
            this.splitContainer3.Panel1.Controls.Add(this.dgvCustomerHold);
            this.splitContainer3.Panel1.Controls.Add(this.pnlZhijianCustomer);
            this.splitContainer3.Panel2.Controls.Add(this.dgvMemberFund);
            this.splitContainer3.Panel2.Controls.Add(this.pnllabMemberFund);
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Size = new System.Drawing.Size(1192, 143);
            this.splitContainer3.SplitterDistance = 71;
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel2Collapsed = true;
            this.splitContainer3.Name = "splitContainer3";
            // 
            // dgvOrderF2
            // 
            this.dgvOrderF2.AllowUserToAddRows = false;
            this.dgvOrderF2.AllowUserToDeleteRows = false;
            this.dgvOrderF2.ReadOnly = true;
            this.dgvOrderF2.RowHeadersVisible = false;
            this.dgvOrderF2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderF2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrderF2.Name = "dgvOrderF2";
            this.dgvOrderF2.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrderF2_CellMouseDown);
            this.dgvOrderF2.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrderF2_ColumnHeaderMouseClick);
            this.dgvOrderF2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvOrderF2_MouseDown);
            // 
            // dgvCustomerHold
            // 
            this.dgvCustomerHold.AllowUserToAddRows = false;
            this.dgvCustomerHold.AllowUserToDeleteRows = false;
            this.dgvCustomerHold.ReadOnly = true;
            this.dgvCustomerHold.RowHeadersVisible = false;
            this.dgvCustomerHold.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomerHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustomerHold.ContextMenuStrip = this.contextMenuStripCustomerHold;
            this.dgvCustomerHold.Visible = false;
            this.dgvCustomerHold.Name = "dgvCustomerHold";
            this.dgvCustomerHold.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCustomerHold_ColumnHeaderMouseClick);
            // 
            // pnlZhijianCustomer
            // 
            this.pnlZhijianCustomer.Controls.Add(this.labZhiJianOrder);
            this.pnlZhijianCustomer.Controls.Add(this.labCustomerHold);
            this.pnlZhijianCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZhijianCustomer.Height = 24;
            this.pnlZhijianCustomer.Name = "pnlZhijianCustomer";
            // 
            // labZhiJianOrder
            // 
            this.labZhiJianOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labZhiJianOrder.Text = "止盈止损单";
            this.labZhiJianOrder.Name = "labZhiJianOrder";
            // 
            // labCustomerHold
            // 
            this.labCustomerHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labCustomerHold.Text = "客户持仓";
            this.labCustomerHold.Visible = false;
            this.labCustomerHold.Name = "labCustomerHold";
            // 
            // dgvMemberFund
            // 
            this.dgvMemberFund.AllowUserToAddRows = false;
            this.dgvMemberFund.AllowUserToDeleteRows = false;
            this.dgvMemberFund.ReadOnly = true;
            this.dgvMemberFund.RowHeadersVisible = false;
            this.dgvMemberFund.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMemberFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMemberFund.Visible = false;
            this.dgvMemberFund.Name = "dgvMemberFund";
            this.dgvMemberFund.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvMemberFund_CellFormatting);
            // 
            // pnllabMemberFund
            // 
            this.pnllabMemberFund.Controls.Add(this.labMemberFund);
            this.pnllabMemberFund.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnllabMemberFund.Height = 24;
            this.pnllabMemberFund.Name = "pnllabMemberFund";
            // 
            // labMemberFund
            // 
            this.labMemberFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMemberFund.Text = "会员资金";
            this.labMemberFund.Visible = false;
            this.labMemberFund.Name = "labMemberFund";
            // 
            // pnlOrderQuery
            // 
            this.pnlOrderQuery.Controls.Add(this.dgvOrderF3);
            this.pnlOrderQuery.Controls.Add(this.pnlOrderQueryCondition);
            this.pnlOrderQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrderQuery.Name = "pnlOrderQuery";
            // 
            // dgvOrderF3
            // 
            this.dgvOrderF3.AllowUserToAddRows = false;
            this.dgvOrderF3.AllowUserToDeleteRows = false;
            this.dgvOrderF3.ReadOnly = true;
            this.dgvOrderF3.RowHeadersVisible = false;
            this.dgvOrderF3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderF3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrderF3.ContextMenuStrip = this.contextMenuStripOrderF3;
            this.dgvOrderF3.Name = "dgvOrderF3";
            this.dgvOrderF3.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrderF3_ColumnHeaderMouseClick);
            // 
            // pnlOrderQueryCondition
            // 
            this.pnlOrderQueryCondition.Controls.Add(this.labCommodityF3);
            this.pnlOrderQueryCondition.Controls.Add(this.cboCommodityName);
            this.pnlOrderQueryCondition.Controls.Add(this.labOrderTypeF3);
            this.pnlOrderQueryCondition.Controls.Add(this.cboOrderType);
            this.pnlOrderQueryCondition.Controls.Add(this.labOrderStateF3);
            this.pnlOrderQueryCondition.Controls.Add(this.cboOrderState);
            this.pnlOrderQueryCondition.Controls.Add(this.labBuySellF3);
            this.pnlOrderQueryCondition.Controls.Add(this.cboBuySell);
            this.pnlOrderQueryCondition.Controls.Add(this.labOpenCloseF3);
            this.pnlOrderQueryCondition.Controls.Add(this.cboOpenClose);
            this.pnlOrderQueryCondition.Controls.Add(this.btnQueryF3);
            this.pnlOrderQueryCondition.Controls.Add(this.btnResetF3);
            this.pnlOrderQueryCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOrderQueryCondition.Height = 36;
            this.pnlOrderQueryCondition.Name = "pnlOrderQueryCondition";
            // 
            // labCommodityF3
            // 
            this.labCommodityF3.AutoSize = true;
            this.labCommodityF3.Location = new System.Drawing.Point(6, 10);
            this.labCommodityF3.Text = "商品";
            this.labCommodityF3.Name = "labCommodityF3";
            // 
            // cboCommodityName
            // 
            this.cboCommodityName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommodityName.Location = new System.Drawing.Point(70, 6);
            this.cboCommodityName.Size = new System.Drawing.Size(100, 22);
            this.cboCommodityName.Name = "cboCommodityName";
            this.cboCommodityName.SelectedIndexChanged += new System.EventHandler(this.cboF3_SelectedIndexChanged);
            // 
            // labOrderTypeF3
            // 
            this.labOrderTypeF3.AutoSize = true;
            this.labOrderTypeF3.Location = new System.Drawing.Point(180, 10);
            this.labOrderTypeF3.Text = "委托类型";
            this.labOrderTypeF3.Name = "labOrderTypeF3";
            // 
            // cboOrderType
            // 
            this.cboOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderType.Location = new System.Drawing.Point(244, 6);
            this.cboOrderType.Size = new System.Drawing.Size(100, 22);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.SelectedIndexChanged += new System.EventHandler(this.cboF3_SelectedIndexChanged);
            // 
            // labOrderStateF3
            // 
            this.labOrderStateF3.AutoSize = true;
            this.labOrderStateF3.Location = new System.Drawing.Point(354, 10);
            this.labOrderStateF3.Text = "委托状态";
            this.labOrderStateF3.Name = "labOrderStateF3";
            // 
            // cboOrderState
            // 
            this.cboOrderState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderState.Location = new System.Drawing.Point(418, 6);
            this.cboOrderState.Size = new System.Drawing.Size(100, 22);
            this.cboOrderState.Name = "cboOrderState";
            this.cboOrderState.SelectedIndexChanged += new System.EventHandler(this.cboF3_SelectedIndexChanged);
            // 
            // labBuySellF3
            // 
            this.labBuySellF3.AutoSize = true;
            this.labBuySellF3.Location = new System.Drawing.Point(528, 10);
            this.labBuySellF3.Text = "买卖";
            this.labBuySellF3.Name = "labBuySellF3";
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.Location = new System.Drawing.Point(592, 6);
            this.cboBuySell.Size = new System.Drawing.Size(100, 22);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboF3_SelectedIndexChanged);
            // 
            // labOpenCloseF3
            // 
            this.labOpenCloseF3.AutoSize = true;
            this.labOpenCloseF3.Location = new System.Drawing.Point(702, 10);
            this.labOpenCloseF3.Text = "开平";
            this.labOpenCloseF3.Name = "labOpenCloseF3";
            // 
            // cboOpenClose
            // 
            this.cboOpenClose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpenClose.Location = new System.Drawing.Point(766, 6);
            this.cboOpenClose.Size = new System.Drawing.Size(100, 22);
            this.cboOpenClose.Name = "cboOpenClose";
            this.cboOpenClose.SelectedIndexChanged += new System.EventHandler(this.cboF3_SelectedIndexChanged);
            // 
            // btnQueryF3
            // 
            this.btnQueryF3.Location = new System.Drawing.Point(876, 5);
            this.btnQueryF3.Size = new System.Drawing.Size(64, 24);
            this.btnQueryF3.Text = "查询";
            this.btnQueryF3.Name = "btnQueryF3";
            this.btnQueryF3.IsSpecialBackColor = true;
            this.btnQueryF3.Click += new System.EventHandler(this.btnQueryF3_Click);
            // 
            // btnResetF3
            // 
            this.btnResetF3.Location = new System.Drawing.Point(946, 5);
            this.btnResetF3.Size = new System.Drawing.Size(64, 24);
            this.btnResetF3.Text = "重置";
            this.btnResetF3.Name = "btnResetF3";
            this.btnResetF3.IsSpecialBackColor = true;
            this.btnResetF3.Click += new System.EventHandler(this.btnResetF3_Click);
            // 
            // pnlTradeQuery
            // 
            this.pnlTradeQuery.Controls.Add(this.dgvTradeF4);
            this.pnlTradeQuery.Controls.Add(this.pnlTradeQueryCondition);
            this.pnlTradeQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTradeQuery.Name = "pnlTradeQuery";
            // 
            // dgvTradeF4
            // 
            this.dgvTradeF4.AllowUserToAddRows = false;
            this.dgvTradeF4.AllowUserToDeleteRows = false;
            this.dgvTradeF4.ReadOnly = true;
            this.dgvTradeF4.RowHeadersVisible = false;
            this.dgvTradeF4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTradeF4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTradeF4.ContextMenuStrip = this.contextMenuStripTradeF4;
            this.dgvTradeF4.Name = "dgvTradeF4";
            this.dgvTradeF4.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvTradeF4_CellFormatting);
            this.dgvTradeF4.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTradeF4_ColumnHeaderMouseClick);
            // 
            // pnlTradeQueryCondition
            // 
            this.pnlTradeQueryCondition.Controls.Add(this.labCommodityF4);
            this.pnlTradeQueryCondition.Controls.Add(this.cboCommodityNameF4);
            this.pnlTradeQueryCondition.Controls.Add(this.labBuySellF4);
            this.pnlTradeQueryCondition.Controls.Add(this.cboBuySellF4);
            this.pnlTradeQueryCondition.Controls.Add(this.labOpenCloseF4);
            this.pnlTradeQueryCondition.Controls.Add(this.cboOpenCloseF4);
            this.pnlTradeQueryCondition.Controls.Add(this.btnQueryF4);
            this.pnlTradeQueryCondition.Controls.Add(this.btnResetF4);
            this.pnlTradeQueryCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTradeQueryCondition.Height = 36;
            this.pnlTradeQueryCondition.Name = "pnlTradeQueryCondition";
            // 
            // labCommodityF4
            // 
            this.labCommodityF4.AutoSize = true;
            this.labCommodityF4.Location = new System.Drawing.Point(6, 10);
            this.labCommodityF4.Text = "商品";
            this.labCommodityF4.Name = "labCommodityF4";
            // 
            // cboCommodityNameF4
            // 
            this.cboCommodityNameF4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommodityNameF4.Location = new System.Drawing.Point(70, 6);
            this.cboCommodityNameF4.Size = new System.Drawing.Size(100, 22);
            this.cboCommodityNameF4.Name = "cboCommodityNameF4";
            this.cboCommodityNameF4.SelectedIndexChanged += new System.EventHandler(this.cboF4_SelectedIndexChanged);
            // 
            // labBuySellF4
            // 
            this.labBuySellF4.AutoSize = true;
            this.labBuySellF4.Location = new System.Drawing.Point(180, 10);
            this.labBuySellF4.Text = "买卖";
            this.labBuySellF4.Name = "labBuySellF4";
            // 
            // cboBuySellF4
            // 
            this.cboBuySellF4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySellF4.Location = new System.Drawing.Point(244, 6);
            this.cboBuySellF4.Size = new System.Drawing.Size(100, 22);
            this.cboBuySellF4.Name = "cboBuySellF4";
            this.cboBuySellF4.SelectedIndexChanged += new System.EventHandler(this.cboF4_SelectedIndexChanged);
            // 
            // labOpenCloseF4
            // 
            this.labOpenCloseF4.AutoSize = true;
            this.labOpenCloseF4.Location = new System.Drawing.Point(354, 10);
            this.labOpenCloseF4.Text = "开平";
            this.labOpenCloseF4.Name = "labOpenCloseF4";
            // 
            // cboOpenCloseF4
            // 
            this.cboOpenCloseF4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpenCloseF4.Location = new System.Drawing.Point(418, 6);
            this.cboOpenCloseF4.Size = new System.Drawing.Size(100, 22);
            this.cboOpenCloseF4.Name = "cboOpenCloseF4";
            this.cboOpenCloseF4.SelectedIndexChanged += new System.EventHandler(this.cboF4_SelectedIndexChanged);
            // 
            // btnQueryF4
            // 
            this.btnQueryF4.Location = new System.Drawing.Point(528, 5);
            this.btnQueryF4.Size = new System.Drawing.Size(64, 24);
            this.btnQueryF4.Text = "查询";
            this.btnQueryF4.Name = "btnQueryF4";
            this.btnQueryF4.IsSpecialBackColor = true;
            this.btnQueryF4.Click += new System.EventHandler(this.btnQueryF4_Click);
            // 
            // btnResetF4
            // 
            this.btnResetF4.Location = new System.Drawing.Point(598, 5);
            this.btnResetF4.Size = new System.Drawing.Size(64, 24);
            this.btnResetF4.Text = "重置";
            this.btnResetF4.Name = "btnResetF4";
            this.btnResetF4.IsSpecialBackColor = true;
            this.btnResetF4.Click += new System.EventHandler(this.btnResetF4_Click);
            // 
            // pnlHoldDetail
            // 
            this.pnlHoldDetail.Controls.Add(this.dgvHoldDetailF5);
            this.pnlHoldDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHoldDetail.Name = "pnlHoldDetail";
            // 
            // dgvHoldDetailF5
            // 
            this.dgvHoldDetailF5.AllowUserToAddRows = false;
            this.dgvHoldDetailF5.AllowUserToDeleteRows = false;
            this.dgvHoldDetailF5.ReadOnly = true;
            this.dgvHoldDetailF5.RowHeadersVisible = false;
            this.dgvHoldDetailF5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHoldDetailF5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHoldDetailF5.Name = "dgvHoldDetailF5";
            this.dgvHoldDetailF5.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvHoldDetailF5_CellFormatting);
            this.dgvHoldDetailF5.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetailF5_CellMouseDoubleClick);
            this.dgvHoldDetailF5.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetailF5_CellMouseDown);
            this.dgvHoldDetailF5.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetailF5_ColumnHeaderMouseClick);
            this.dgvHoldDetailF5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvHoldDetailF5_MouseDown);
            // 
            // pnlHold
            // 
            this.pnlHold.Controls.Add(this.dgvHold);
            this.pnlHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHold.Name = "pnlHold";
            // 
            // dgvHold
            // 
            this.dgvHold.AllowUserToAddRows = false;
            this.dgvHold.AllowUserToDeleteRows = false;
            this.dgvHold.ReadOnly = true;
            this.dgvHold.RowHeadersVisible = false;
            this.dgvHold.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHold.Name = "dgvHold";
            this.dgvHold.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHold_CellMouseDoubleClick);
            this.dgvHold.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHold_CellMouseDown);
            this.dgvHold.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHold_ColumnHeaderMouseClick);
            this.dgvHold.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvHold_MouseDown);
            // 
            // pnlFirmInfo
            // 
            this.pnlFirmInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFirmInfo.AutoScroll = true;
            this.pnlFirmInfo.Name = "pnlFirmInfo";
            this.pnlFirmInfo.Resize += new System.EventHandler(this.pnlFirmInfo_Resize);
            this.pnlFirmInfo.SizeChanged += new System.EventHandler(this.pnlFirmInfo_SizeChanged);
            // 
            // pnlFirmInfoFlag
            // 
            this.pnlFirmInfoFlag.Controls.Add(this.labFirmIDFlag);
            this.pnlFirmInfoFlag.Controls.Add(this.labFirmIDFlagValue);
            this.pnlFirmInfoFlag.Controls.Add(this.labFirmStatusFlag);
            this.pnlFirmInfoFlag.Controls.Add(this.labFirmStatusFlagValue);
            this.pnlFirmInfoFlag.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFirmInfoFlag.Height = 28;
            this.pnlFirmInfoFlag.Name = "pnlFirmInfoFlag";
            // 
            // labFirmIDFlag
            // 
            this.labFirmIDFlag.AutoSize = true;
            this.labFirmIDFlag.Location = new System.Drawing.Point(6, 7);
            this.labFirmIDFlag.Text = "交易商代码：";
            this.labFirmIDFlag.Name = "labFirmIDFlag";
            // 
            // labFirmIDFlagValue
            // 
            this.labFirmIDFlagValue.AutoSize = true;
            this.labFirmIDFlagValue.Location = new System.Drawing.Point(96, 7);
            this.labFirmIDFlagValue.Text = "";
            this.labFirmIDFlagValue.Name = "labFirmIDFlagValue";
            // 
            // labFirmStatusFlag
            // 
            this.labFirmStatusFlag.AutoSize = true;
            this.labFirmStatusFlag.Location = new System.Drawing.Point(260, 7);
            this.labFirmStatusFlag.Text = "账户状态：";
            this.labFirmStatusFlag.Name = "labFirmStatusFlag";
            // 
            // labFirmStatusFlagValue
            // 
            this.labFirmStatusFlagValue.AutoSize = true;
            this.labFirmStatusFlagValue.Location = new System.Drawing.Point(344, 7);
            this.labFirmStatusFlagValue.Text = "";
            this.labFirmStatusFlagValue.Name = "labFirmStatusFlagValue";
            // 
            // pnlCommodityInfo
            // 
            this.pnlCommodityInfo.Controls.Add(this.pnlCommodityControl);
            this.pnlCommodityInfo.Controls.Add(this.pnlCommodityFlag);
            this.pnlCommodityInfo.Controls.Add(this.pnlCommodityCondition);
            this.pnlCommodityInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCommodityInfo.Name = "pnlCommodityInfo";
            // 
            // pnlCommodityControl
            // 
            this.pnlCommodityControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCommodityControl.AutoScroll = true;
            this.pnlCommodityControl.Name = "pnlCommodityControl";
            this.pnlCommodityControl.Resize += new System.EventHandler(this.pnlCommodityControl_Resize);
            // 
            // pnlCommodityFlag
            // 
            this.pnlCommodityFlag.Controls.Add(this.labCommodityFlagID);
            this.pnlCommodityFlag.Controls.Add(this.labCommodityFlagIDValue);
            this.pnlCommodityFlag.Controls.Add(this.labCommodityFlagName);
            this.pnlCommodityFlag.Controls.Add(this.labCommodityFlagNameValue);
            this.pnlCommodityFlag.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCommodityFlag.Height = 28;
            this.pnlCommodityFlag.Name = "pnlCommodityFlag";
            // 
            // labCommodityFlagID
            // 
            this.labCommodityFlagID.AutoSize = true;
            this.labCommodityFlagID.Location = new System.Drawing.Point(6, 7);
            this.labCommodityFlagID.Text = "商品代码：";
            this.labCommodityFlagID.Name = "labCommodityFlagID";
            // 
            // labCommodityFlagIDValue
            // 
            this.labCommodityFlagIDValue.AutoSize = true;
            this.labCommodityFlagIDValue.Location = new System.Drawing.Point(96, 7);
            this.labCommodityFlagIDValue.Text = "";
            this.labCommodityFlagIDValue.Name = "labCommodityFlagIDValue";
            this.labCommodityFlagIDValue.MouseEnter += new System.EventHandler(this.labCommodityFlagIDValue_MouseEnter);
            this.labCommodityFlagIDValue.MouseLeave += new System.EventHandler(this.labCommodityFlagIDValue_MouseLeave);
            // 
            // labCommodityFlagName
            // 
            this.labCommodityFlagName.AutoSize = true;
            this.labCommodityFlagName.Location = new System.Drawing.Point(260, 7);
            this.labCommodityFlagName.Text = "商品名称：";
            this.labCommodityFlagName.Name = "labCommodityFlagName";
            // 
            // labCommodityFlagNameValue
            // 
            this.labCommodityFlagNameValue.AutoSize = true;
            this.labCommodityFlagNameValue.Location = new System.Drawing.Point(344, 7);
            this.labCommodityFlagNameValue.Text = "";
            this.labCommodityFlagNameValue.Name = "labCommodityFlagNameValue";
            // 
            // pnlCommodityCondition
            // 
            this.pnlCommodityCondition.Controls.Add(this.labCommodityF8);
            this.pnlCommodityCondition.Controls.Add(this.cboCommodityNameF8);
            this.pnlCommodityCondition.Controls.Add(this.btnQueryF8);
            this.pnlCommodityCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCommodityCondition.Height = 36;
            this.pnlCommodityCondition.Name = "pnlCommodityCondition";
            // 
            // labCommodityF8
            // 
            this.labCommodityF8.AutoSize = true;
            this.labCommodityF8.Location = new System.Drawing.Point(6, 10);
            this.labCommodityF8.Text = "选择商品";
            this.labCommodityF8.Name = "labCommodityF8";
            // 
            // cboCommodityNameF8
            // 
            this.cboCommodityNameF8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommodityNameF8.Location = new System.Drawing.Point(80, 6);
            this.cboCommodityNameF8.Size = new System.Drawing.Size(120, 22);
            this.cboCommodityNameF8.Name = "cboCommodityNameF8";
            this.cboCommodityNameF8.SelectedIndexChanged += new System.EventHandler(this.cboCommodityNameF8_SelectedIndexChanged);
            // 
            // btnQueryF8
            // 
            this.btnQueryF8.Location = new System.Drawing.Point(210, 5);
            this.btnQueryF8.Size = new System.Drawing.Size(64, 24);
            this.btnQueryF8.Text = "查询";
            this.btnQueryF8.Name = "btnQueryF8";
            this.btnQueryF8.IsSpecialBackColor = true;
            this.btnQueryF8.Click += new System.EventHandler(this.btnQueryF8_Click);
            // 
            // panDeliveryApply
            // 
            this.panDeliveryApply.Controls.Add(this.dgvDeliveryApply);
            this.panDeliveryApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDeliveryApply.Name = "panDeliveryApply";
            // 
            // dgvDeliveryApply
            // 
            this.dgvDeliveryApply.AllowUserToAddRows = false;
            this.dgvDeliveryApply.AllowUserToDeleteRows = false;
            this.dgvDeliveryApply.ReadOnly = true;
            this.dgvDeliveryApply.RowHeadersVisible = false;
            this.dgvDeliveryApply.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDeliveryApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeliveryApply.ContextMenuStrip = this.contextMenuStripDeliveryApplyF9;
            this.dgvDeliveryApply.Name = "dgvDeliveryApply";
            this.dgvDeliveryApply.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeliveryApply_CellMouseClick);
            this.dgvDeliveryApply.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeliveryApply_CellMouseLeave);
            this.dgvDeliveryApply.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeliveryApply_CellMouseMove);
            this.dgvDeliveryApply.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeliveryApply_ColumnHeaderMouseClick);
            // 
            // pnlAlert
            // 
            this.pnlAlert.Controls.Add(this.dgvAlertInfo);
            this.pnlAlert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAlert.Name = "pnlAlert";
            // 
            // dgvAlertInfo
            // 
            this.dgvAlertInfo.AllowUserToAddRows = false;
            this.dgvAlertInfo.AllowUserToDeleteRows = false;
            this.dgvAlertInfo.ReadOnly = true;
            this.dgvAlertInfo.RowHeadersVisible = false;
            this.dgvAlertInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAlertInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAlertInfo.Name = "dgvAlertInfo";
            this.dgvAlertInfo.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAlertInfo_CellMouseDoubleClick);
            this.dgvAlertInfo.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAlertInfo_CellMouseDown);
            this.dgvAlertInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvAlertInfo_MouseDown);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 740);
            this.Controls.Add(this.splitContainerAll);
            this.Controls.Add(this.pnlTopMenu);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报价交易";
            this.Load += new System.EventHandler(this.MainWindows_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldDetailF2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderF2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberFund)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderF3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeF4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldDetailF5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlertInfo)).EndInit();
            this.splitContainerAll.Panel1.ResumeLayout(false);
            this.splitContainerAll.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAll)).EndInit();
            this.splitContainerAll.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitHQ.Panel1.ResumeLayout(false);
            this.splitHQ.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitHQ)).EndInit();
            this.splitHQ.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.pnlAlert.ResumeLayout(false);
            this.panDeliveryApply.ResumeLayout(false);
            this.pnlCommodityCondition.ResumeLayout(false);
            this.pnlCommodityCondition.PerformLayout();
            this.pnlCommodityFlag.ResumeLayout(false);
            this.pnlCommodityFlag.PerformLayout();
            this.pnlCommodityControl.ResumeLayout(false);
            this.pnlCommodityInfo.ResumeLayout(false);
            this.pnlFirmInfoFlag.ResumeLayout(false);
            this.pnlFirmInfoFlag.PerformLayout();
            this.pnlFirmInfo.ResumeLayout(false);
            this.pnlHold.ResumeLayout(false);
            this.pnlHoldDetail.ResumeLayout(false);
            this.pnlTradeQueryCondition.ResumeLayout(false);
            this.pnlTradeQueryCondition.PerformLayout();
            this.pnlTradeQuery.ResumeLayout(false);
            this.pnlOrderQueryCondition.ResumeLayout(false);
            this.pnlOrderQueryCondition.PerformLayout();
            this.pnlOrderQuery.ResumeLayout(false);
            this.pnllabMemberFund.ResumeLayout(false);
            this.pnllabMemberFund.PerformLayout();
            this.pnlZhijianCustomer.ResumeLayout(false);
            this.pnlZhijianCustomer.PerformLayout();
            this.pnllabHoldDetailF2.ResumeLayout(false);
            this.pnllabHoldDetailF2.PerformLayout();
            this.tabAlertF10.ResumeLayout(false);
            this.tabDeliveryApplyF9.ResumeLayout(false);
            this.tabCommodityInfoF8.ResumeLayout(false);
            this.tabFirmFundF7.ResumeLayout(false);
            this.tabHoldSumF6.ResumeLayout(false);
            this.tabHoldDetailF5.ResumeLayout(false);
            this.tabTradeQueryF4.ResumeLayout(false);
            this.tabOrderQueryF3.ResumeLayout(false);
            this.tabOverviewF2.ResumeLayout(false);
            this.tabControlEx1.ResumeLayout(false);
            this.pnlQuoteCard.ResumeLayout(false);
            this.pnlTopMenu.ResumeLayout(false);
            this.pnlTopMenu.PerformLayout();
            this.panAll.ResumeLayout(false);
            this.contextMenuStripCustomerHold.ResumeLayout(false);
            this.contextMenuStripDeliveryApplyF9.ResumeLayout(false);
            this.contextMenuStripTradeF4.ResumeLayout(false);
            this.contextMenuStripOrderF3.ResumeLayout(false);
            this.cmsAlertInfo.ResumeLayout(false);
            this.cmsHold.ResumeLayout(false);
            this.contextMenuStripOrderF2.ResumeLayout(false);
            this.contextMenuStripHoldDetailF5.ResumeLayout(false);
            this.contextMenuStripHoldDetailF2.ResumeLayout(false);
            this.contextMenuStripHQ.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
