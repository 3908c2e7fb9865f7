/*
 * Hosts the issue trading screen. A left tab control holds a trade tree and an operate tree, and
 * the right panel shows the order entry control beside query windows kept in two dictionaries
 * keyed by tree node name. The constructor loads resources, fonts and layout config and builds the
 * trade tree, the order control and TabMain. Shown starts worker threads that marshal
 * AddFormsAsync back to the UI thread; it builds the remaining windows, starts the timers and
 * issues the first queries. Window messages carrying trade and revoke reports patch in-memory
 * order data, then flag and refresh the affected windows; the quote timer starts only once
 * commodities have arrived.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SYSCommon;
using SYSCommon.Enum;
using OwnDrawControl;
using UtilSendMessage.SendMessage;
using IssueTradeView.Handle;
using IssueTradeView.VO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService.VO;

namespace IssueTradeView
{
    public partial class IssueTrade : Form
    {
        /// <summary>
        /// Captured on the UI thread in IssueTrade_Shown. FirmSumInfoQueryCallback uses it to send
        /// fund results back to the UI thread. The first fund query comes from AddFormsAsync, which
        /// runs after this is set.
        /// </summary>
        internal System.Threading.SynchronizationContext synchronizationContest;
        /// <summary>
        /// Created on a click of the OrderElf node while formElfIsClosed is true; timer1_Tick shows
        /// it. Once created it stays non-null, so later text and commodity updates still reach it.
        /// </summary>
        internal IssueTradeView.DialogForm.OrderElf formElf;
        /// <summary>
        /// Created in AddQueryForm. InitOrderDataQueryWindow reuses this one instance for the
        /// BuyCommodity, SellCommodity, MarketBuy and MarketSell keys.
        /// </summary>
        internal IssueTradeView.IssueTradeControl.TabMain tabMain;
        /// <summary>
        /// Shared by the PreOrderBuy and PreOrderSell keys and created the first time either name
        /// appears in Config.queryNodes.
        /// </summary>
        internal IssueTradeView.IssueTradeControl.PreOrder preOrder;
        /// <summary>
        /// Order entry control docked left in splitTree.Panel2 beside pnlDataQuery. SetOrderVisible
        /// shows it only for order and pre-order nodes.
        /// </summary>
        IssueTradeView.IssueTradeControl.OrderVertical orderV;
        /// <summary>
        /// Settings page built in InitWindow. It is added to pnlDataQuery by AddOrderPanelWindow,
        /// handed to orderV, and passed to the Set dialog.
        /// </summary>
        internal IssueTradeView.IssueTradeControl.UserSet set;
        /// <summary>
        /// Keyed by trade node name from Config.queryNodes plus "HoldSum". Several keys can point
        /// at one shared instance. HandleTradeInfo and HandleRevokeInfo index fixed keys such as
        /// OrderQuery, TradeSum and FirmInfo, so those names must be present in the config.
        /// </summary>
        internal Dictionary<string, IssueTradeView.IssueTradeControl.DataQueryAbstract> dataOrderQueryWindows = new Dictionary<string, IssueTradeView.IssueTradeControl.DataQueryAbstract>();
        /// <summary>
        /// Rebuilt from Config.operatorNodes by InitOperatorDataQueryWindow. Looked up by the name
        /// of the selected operate-tree node.
        /// </summary>
        internal Dictionary<string, IssueTradeView.IssueOperateControl.IssueDataQueryAbstract> dataOperatorQueryWindows = new Dictionary<string, IssueTradeView.IssueOperateControl.IssueDataQueryAbstract>();
        /// <summary>
        /// Created in IssueTrade_Shown, so the timers, GetSysTime and HandleTradeInfo can only use
        /// it after the form has been shown.
        /// </summary>
        internal Handle.QueryDataAbstract queryData;

        internal string curCommodityID = string.Empty;      //记录当前选中商品编号，用于商品详情
        internal string curNodeName = string.Empty;         //记录当前选中的树的名字
        internal bool formElfIsClosed = true;               //等待界面的状态
        /// <summary>
        /// Cleared only for the duration of the UpdateOrderCommodityID call in the 1025 message
        /// branch of DefWndProc.
        /// </summary>
        internal bool linkWithHQ = true;                     //是否与行情联动
        /// <summary>
        /// Set true by StopRefresh; nothing in this class sets it back to false.
        /// </summary>
        internal bool isStopRefresh;                         //停止刷新数据的标志
        /// <summary>
        /// Updated on every trade-tree click except OrderElf. GetCurrentNodeName uses it to map
        /// OrderElf back to the window that was on screen before the dialog opened.
        /// </summary>
        internal string lastSelectNode = "BuyCommodity";

        /// <summary>
        /// Together with lastRefreshTime, throttles btnRefresh_Click. It is false while a fund
        /// query is outstanding and set true again in GetFirmSumInfoData.
        /// </summary>
        private bool isRefreshFinished = true;
        /// <summary>
        /// Start time of the latest fund query. A new query is allowed once Config.RefreshTime
        /// milliseconds have passed, even if the previous one never answered.
        /// </summary>
        private DateTime lastRefreshTime = DateTime.Now;

        public IssueTrade()
        {
            // InitializeComponent must run first because InitFont calls CreateGraphics and
            // everything after it touches the designer controls.
            this.InitializeComponent();
            this.InitFont();
            // Reading Handle forces the window handle to exist. It is registered so other modules
            // can address this form; those messages arrive in DefWndProc.
            UtilSendMessage.SendMessage.UtilSendMessage.AddHwnd(UtilSendMessage.Enum.EFormName.IssueTrade, this.Handle);
            // The resource manager is built from file-based "Issue.ch" resources in
            // ISSUEModule/Config. It must be assigned before AddFirstForm, because InitTreeText
            // looks up each node's text through it.
            IssueService.IssueMemoryData.GetInstance().IssueResourceManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("Issue.ch", UtilCommon.EnvironmentUtil.GetFullPath("ISSUEModule/Config/"), null);
            // Lookups through this manager ignore case, so node names only have to match the
            // resource keys case-insensitively.
            IssueService.IssueMemoryData.GetInstance().IssueResourceManager.IgnoreCase = true;
            Library.ResourceFields.SetText();
            Library.IssueSetInfo.InitIssueSetInfo();
            Config.InitConfigInfo();
            // Must run before SetColor and SetControl, because both set properties on orderV,
            // which AddOrderForm creates.
            this.AddFirstForm();
            this.SetColor();
            this.SetControl();
        }

        /// <summary>
        /// Loads per-control layout data and the four shared fonts. It raises any font below a
        /// floor, then derives scale factors from the final sizes. For example, an HQ font returned
        /// at 9pt becomes 11pt, while 10.5pt is kept. Everything is stored in static
        /// FormStyleConfig fields that SetColor, SetControl and the query windows read.
        /// </summary>
        private void InitFont()
        {
            try
            {
                // controlStyleDic is indexed first by form name, then by a control key. SetColor
                // and SetControl index it with this.Name and fixed keys, so the XML file must
                // contain those entries.
                Library.FormStyleConfig.controlStyleDic = SYSCommon.Library.ControlsConfig.GetControlInfo("ISSUEModule/Config/IssueControlConfig.xml");
                Graphics g = this.CreateGraphics();
                Library.FormStyleConfig.FirmFont = SYSCommon.Library.SysFont.GetFont(SYSCommon.Enum.EFontSize.FirmSize, FontStyle.Regular, g);
                Library.FormStyleConfig.QueryFont = SYSCommon.Library.SysFont.GetFont(SYSCommon.Enum.EFontSize.QuerySize, FontStyle.Regular, g);
                Library.FormStyleConfig.HQFont = SYSCommon.Library.SysFont.GetFont(SYSCommon.Enum.EFontSize.HQSize, FontStyle.Regular, g);
                Library.FormStyleConfig.TitleFont = SYSCommon.Library.SysFont.GetFont(SYSCommon.Enum.EFontSize.TitleSize, FontStyle.Regular, g);
                // Each floor is one point below its replacement: HQ at 10 or below becomes 11,
                // Query at 11 or below becomes 12, Firm at 12 or below becomes 13. Name, style and
                // unit are kept.
                if (Library.FormStyleConfig.HQFont.Size <= 10f)
                {
                    Library.FormStyleConfig.HQFont = new Font(Library.FormStyleConfig.HQFont.Name, 11f, Library.FormStyleConfig.HQFont.Style, Library.FormStyleConfig.HQFont.Unit);
                }
                if (Library.FormStyleConfig.QueryFont.Size <= 11f)
                {
                    Library.FormStyleConfig.QueryFont = new Font(Library.FormStyleConfig.QueryFont.Name, 12f, Library.FormStyleConfig.QueryFont.Style, Library.FormStyleConfig.QueryFont.Unit);
                }
                if (Library.FormStyleConfig.FirmFont.Size <= 12f)
                {
                    Library.FormStyleConfig.FirmFont = new Font(Library.FormStyleConfig.FirmFont.Name, 13f, Library.FormStyleConfig.FirmFont.Style, Library.FormStyleConfig.FirmFont.Unit);
                }
                // Ratio of the actual font size to the nominal EFontSize value, divided by the
                // global layout scale. SetControl multiplies the Panel1 width by queryFontScaleX
                // to get the minimum width of the tree panel.
                Library.FormStyleConfig.queryFontScaleX = (Library.FormStyleConfig.QueryFont.Size / ((float)EFontSize.QuerySize)) / SYSCommon.Library.ControlLayout.controlScaleX;
                Library.FormStyleConfig.firmFontScaleY = (Library.FormStyleConfig.FirmFont.Size / ((float)EFontSize.FirmSize)) / SYSCommon.Library.ControlLayout.controlScaleY;
                Library.FormStyleConfig.firmFontScaleX = (Library.FormStyleConfig.FirmFont.Size / ((float)EFontSize.FirmSize)) / SYSCommon.Library.ControlLayout.controlScaleX;
            }
            catch (Exception ex)
            {
                // Only logged. Fields assigned before the failure keep their values and the rest
                // stay unset, which later layout code indexes anyway.
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Error("读取控件的配置信息出错： " + ex.Message);
            }
        }

        /// <summary>
        /// 加载第一个界面（右边界面加载）
        /// </summary>
        private void AddFirstForm()
        {
            // Order matters: the tree text first, then orderV, then TabMain. Any exception is
            // logged, and whatever was built before it stays.
            try
            {
                this.AddTreeForm();
                this.AddOrderForm();
                this.AddQueryForm();
            }
            catch (Exception ex)
            {
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Error("加载初始界面出错：" + ex.Message.ToString()+ex.StackTrace.ToString());
            }
        }

        /// <summary>
        /// 加载树
        /// </summary>
        private void AddTreeForm()
        {
            // Only the trade tree is translated here; the operate tree's text is set later in
            // AddFormsAsync.
            this.InitTreeText(treeView.Nodes);
        }

        /// <summary>
        /// 下单控件
        /// </summary>
        private void AddOrderForm()
        {
            // orderV is docked left inside Panel2, and pnlDataQuery fills the remaining width
            // beside it.
            this.orderV = new IssueTradeView.IssueTradeControl.OrderVertical();
            this.orderV.Dock = DockStyle.Left;
            this.splitTree.Panel2.Controls.Add(this.orderV);
            this.orderV.issueTrade = this;
            // The control reports buy, sell and pre-order requests as numbers that OrderVHandle
            // turns into tree selections.
            this.orderV.IssueTradeCallbacks += OrderVHandle;
            // orderV's lbmain label is placed on the form itself rather than inside orderV.
            this.Controls.Add(this.orderV.lbmain);
            this.orderV.HandleAfterLoad();
        }

       /// <summary>
       /// Selects and clicks the SellCommodity node through OrderVHandle case 1.
       /// </summary>
       internal void HoldSumDouble()
       {
            this.OrderVHandle(1);
       }
        

        /// <summary>
        /// 加载买入和卖出切换界面
        /// </summary>
        private void AddQueryForm()
        {
           try
           {
                // TabMain receives the form so it can reach shared state such as
                // dataOrderQueryWindows.
                this.tabMain = new IssueTradeView.IssueTradeControl.TabMain(this);
                this.tabMain.Dock = DockStyle.Fill;
                IssueTradeView.IssueTradeControl.DataQueryAbstract holdSum = new IssueTradeView.IssueTradeControl.HoldSum(this);
                holdSum.Dock = DockStyle.Fill;
                // HoldSum is registered here, ahead of InitOrderDataQueryWindow. A later "HoldSum"
                // entry in Config.queryNodes is therefore skipped by its ContainsKey check.
                this.dataOrderQueryWindows.Add("HoldSum", holdSum);
                // Only TabMain goes into the panel now; the other windows are added by
                // AddOrderPanelWindow after AddFormsAsync builds them.
                this.pnlDataQuery.Controls.Add(this.tabMain);    
           }
           catch (Exception ex)
           {
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Error("添加查询界面出错：" + ex.StackTrace.ToString());          
           }
        }

        /// <summary>
        /// 设置界面的色彩
        /// </summary>
        private void SetColor()
        {
            // Applies the shared SysColors palette. It runs outside any try, so a missing
            // "scrollWidth" layout entry throws KeyNotFoundException out of the constructor.
            this.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;

            this.pnlFirmInfo.ForeColor = SYSCommon.Library.SysColors.TreeViewNodeForColor; ;
            this.pnlFirmInfo.BackColor = SYSCommon.Library.SysColors.IssueTopPanelBackColor;

            this.lbkyzjValue.ForeColor = SYSCommon.Library.SysColors.UpColor;
            this.lbkqzjValue.ForeColor = SYSCommon.Library.SysColors.UpColor;

            this.btnRefresh.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            this.btnRefresh.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            this.btnRefresh.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;

            this.pnlDataQuery.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.splitTree.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.splitTree.Panel1.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.splitTree.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;

            IssueTradeView.Handle.ControlColorSet.SetColor(this.tabControl);
            IssueTradeView.Handle.ControlColorSet.SetColor(this.btnSet);
           
            this.treeView.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.treeView.NodeBackColor = SYSCommon.Library.SysColors.TreeViewNodeBackColor;
            this.treeView.NodeSelectedBackColor = SYSCommon.Library.SysColors.TreeViewNodeSelectBackColor;
            this.treeView.ForeColor = SYSCommon.Library.SysColors.TreeViewNodeForColor;

            this.trvOperation.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.trvOperation.ForeColor = SYSCommon.Library.SysColors.TreeViewNodeForColor;
            this.trvOperation.NodeSelectedBackColor = SYSCommon.Library.SysColors.TreeViewNodeSelectBackColor;
            this.trvOperation.NodeBackColor = SYSCommon.Library.SysColors.TreeViewNodeBackColor;
            //自绘滚动条风格
            OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollVStyle scrollStyle = new OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollVStyle();
            scrollStyle.ScrollBackColor = SYSCommon.Library.SysColors.TreeViewNodeBackColor;
            scrollStyle.ScrollBarBackColor = SYSCommon.Library.SysColors.ScrollBarColor;
            scrollStyle.ScrollWidth = Library.FormStyleConfig.controlStyleDic[this.Name]["scrollWidth"].Width;
            this.treeView.SetScrollVStyle(scrollStyle);
            this.trvOperation.SetScrollVStyle(scrollStyle);

            // Requires orderV, which AddFirstForm has already created.
            this.orderV.BackColor = SYSCommon.Library.SysColors.BackColor;

            this.pnlDataQuery.BackgroundImage = IssueTradeView.Library.ResourceFields.OrderRim;
            this.pnlDataQuery.BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// 设置界面上各控件的属性
        /// </summary>
        private void SetControl()
        {
            // Firm font goes to the top bar and tab headers; the query font goes to the trees, the
            // data panel and both buttons.
            this.pnlFirmInfo.Font = Library.FormStyleConfig.FirmFont;
            this.treeView.Font = this.trvOperation.Font = Library.FormStyleConfig.QueryFont;
            this.pnlDataQuery.Font = Library.FormStyleConfig.QueryFont;
            this.tabControl.Font = Library.FormStyleConfig.FirmFont;
            this.btnRefresh.Font = Library.FormStyleConfig.QueryFont;
            this.btnSet.Font = Library.FormStyleConfig.QueryFont;

            // Top-bar height comes from config, and the padding centres lbUserID vertically. For
            // example, height 30 with a 12-pixel label gives a top padding of (30 - 12) / 2 = 9.
            this.pnlFirmInfo.Height = (int)Library.FormStyleConfig.controlStyleDic[this.Name][this.pnlFirmInfo.Name].Height;
            this.pnlFirmInfo.Padding = new Padding(10, (this.pnlFirmInfo.Height - this.lbUserID.Height) / 2, 0, 0);

            Library.FormStyleConfig.SetControlLocationAndSize(this.btnRefresh, Library.FormStyleConfig.controlStyleDic[this.Name][this.btnRefresh.Name]);
            Library.FormStyleConfig.SetControlLocationAndSize(this.btnSet, Library.FormStyleConfig.controlStyleDic[this.Name][this.btnSet.Name]);
            // Right-aligns the buttons: btnSet sits 10 pixels from the bar's right edge. With bar
            // width 1020 and button width 50 its X is 960. btnRefresh is placed 10 + btnSet.Width
            // further left, at 900, so the gap is 10 only when both buttons share a width.
            this.btnSet.Location = new Point(this.pnlFirmInfo.Width - 10 - this.btnSet.Width, (this.pnlFirmInfo.Height - this.btnSet.Height) / 2);
            this.btnRefresh.Location = new Point(this.btnSet.Location.X - 10 - this.btnSet.Width, (this.pnlFirmInfo.Height - this.btnRefresh.Height) / 2);

            // The splitter distance is the configured tree panel width plus one pixel.
            this.splitTree.SplitterDistance = (int)Library.FormStyleConfig.controlStyleDic[this.Name]["splitTree.Panel1"].Width + 1;
            this.splitTree.Panel1.Padding = new Padding(0, (int)Library.FormStyleConfig.controlStyleDic[this.Name]["splitTree.Panel1.Padding"].Y, (int)Library.FormStyleConfig.controlStyleDic[this.Name]["splitTree.Panel1.Padding"].Width, (int)Library.FormStyleConfig.controlStyleDic[this.Name]["splitTree.Panel1.Padding"].Height);
            // Panel2's left padding reuses the Width of the "splitTree.Panel1.Padding" entry,
            // mirroring Panel1's right padding, so both sides of the splitter get equal spacing.
            this.splitTree.Panel2.Padding = new Padding((int)Library.FormStyleConfig.controlStyleDic[this.Name]["splitTree.Panel1.Padding"].Width, (int)Library.FormStyleConfig.controlStyleDic[this.Name]["splitTree.Panel1.Padding"].Y, 0, (int)Library.FormStyleConfig.controlStyleDic[this.Name]["splitTree.Panel1.Padding"].Height);
            // The minimum tree-panel width grows with the query font. A configured width of 150
            // with queryFontScaleX 1.2 gives 180.
            this.splitTree.Panel1MinSize = (int)(Library.FormStyleConfig.controlStyleDic[this.Name]["splitTree.Panel1"].Width * Library.FormStyleConfig.queryFontScaleX);
            
            this.tabControl.TabSplit = (int)Library.FormStyleConfig.controlStyleDic[this.Name]["tabControl.Split"].Height;
            // Each tab header is half the control width minus 2, so both headers fit side by side;
            // a 150-pixel control gives 73. The height is the configured item height plus the tab
            // split.
            this.tabControl.ItemSize = new Size((int)(this.tabControl.Width / 2 - 2), (int)(Library.FormStyleConfig.controlStyleDic[this.Name]["tabControl.ItemSize"].Height + Library.FormStyleConfig.controlStyleDic[this.Name]["tabControl.Split"].Height));
            this.treeView.ItemHeight = (int)Library.FormStyleConfig.controlStyleDic[this.Name]["treeView.Indent"].Height;
            // Both trees share one row height, read from the "treeView.Indent" entry's Height.
            this.trvOperation.ItemHeight = this.treeView.ItemHeight;

            // The configured order-panel width is applied here only for HQ fonts above 11pt.
            // SetOrderVisible, however, applies it on every trade-tree click.
            if (Library.FormStyleConfig.HQFont.Size > 11f)
            {
                this.orderV.Width = (int)Library.FormStyleConfig.controlStyleDic[this.Name][this.orderV.Name].Width;
            }
            this.orderV.Padding = new System.Windows.Forms.Padding(0, 0, (int)Library.FormStyleConfig.controlStyleDic[this.Name][this.orderV.Name + ".Padding"].Width, 0);
        }
        
        private void IssueTrade_Shown(object sender, EventArgs e)
        {
            // queryData is created here, not in the constructor, so no query can start before the
            // form is on screen.
            this.queryData = new Handle.QueryData(this);
            this.synchronizationContest = System.Threading.SynchronizationContext.Current;
            // A worker thread makes sure a per-user data entry exists while the UI continues.
            System.Threading.Thread initThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.InitAysnc));
            initThread.Start();

            // Tabs stay disabled until AddFormsAsync reaches its final step, so a tab switch
            // cannot run against windows that are not built yet.
            this.tabControl.Enabled = false;
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.InitFormAsync));
            thread.Start();
        }
       
        /// <summary>
        /// 初始化控件之前的业务，
        /// </summary>
        private void InitAysnc()
        {
            // Adds an empty UserDataVO for the current user only if none exists. SetBufferPath
            // needs this entry and returns without effect if it is missing when called.
            if (!IssueService.IssueMemoryData.GetInstance().HtUserDataInfo.ContainsKey(SYSCommon.CommonMemoryData.GetInstance().CurUserID))
            {
                IssueService.VO.UserDataVO userDataVO = new IssueService.VO.UserDataVO();
                userDataVO.UserID = SYSCommon.CommonMemoryData.GetInstance().CurUserID;
                IssueService.IssueMemoryData.GetInstance().HtUserDataInfo.Add(SYSCommon.CommonMemoryData.GetInstance().CurUserID, userDataVO);
            }
        }

        /// <summary>
        /// 异步加载界面
        /// </summary>
        private void InitFormAsync()
        {
            // Waits 200 ms on the worker thread, then BeginInvoke queues AddFormsAsync on the UI
            // thread, because the windows it builds must be created there.
            System.Threading.Thread.Sleep(200);
            MethodInvoker methodModuleOffLine = new MethodInvoker(this.AddFormsAsync);
            this.BeginInvoke(methodModuleOffLine);
        }
        
        /// <summary>
        /// 添加界面
        /// </summary>
        private void AddFormsAsync()
        {
            try
            {
                // Translates the operate tree's text now; the trade tree was done in the
                // constructor.
                this.InitTreeText(this.trvOperation.Nodes);

                //加载查询子页面
                this.InitWindow();
                // Runs after InitWindow, once the dictionaries and set page exist for TabMain to
                // use.
                this.tabMain.AddSubControl();
                // set is created in InitWindow, so orderV can only receive it after that call.
                this.orderV.set = this.set;
                //数据
                this.btnRefresh_Click(null, null);
                // The designer leaves this interval unset; Config supplies it before the timer is
                // started.
                this.SysTimeRefresh.Interval = Config.SysTimeRefreshTime;
                this.SysTimeRefresh.Start();
                // Replaces the designer's 10000 ms interval with the configured value.
                this.firmSumInfoQueryRefresh.Interval = Config.FirmInfoRefreshTime;
                this.firmSumInfoQueryRefresh.Start();
                //查询系统时间//查询交易日期，因为交易日期是用来做委托查询缓存数据文件名的一部分
                this.GetSysTime(this.queryData.SysTimeQuerySync());
                //委托查询缓存文件名
                string bufFilePath = String.Format("{0}/{1}{2}_{3}_{4}", Environment.CurrentDirectory, "ISSUEModule/Config/",
                                                                  IssueService.IssueMemoryData.GetInstance().TradeDay,
                                                                  SYSCommon.CommonMemoryData.GetInstance().CurUserID, "orderBuffer.buf");
                //设置委托查询缓存文件地址
                this.SetBufferPath(bufFilePath);
                // Commodity data is requested first. HQRefresh is started in FillCommodityData,
                // once the commodity list has been handed to the order control.
                this.queryData.CommodityQuery();
                this.queryData.SysTimeQuery();
                this.queryData.SysStatusQuery();
                this.queryData.OrderQuery();  
                this.queryData.TradeDetailQuery();

                // Reached only if every step above succeeded; an earlier exception goes to the
                // catch with the tabs still disabled.
                this.tabControl.Enabled = true;
            }
            catch (Exception ex)
            {
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Error("异步加载界面出错：" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 初始化子界面容器
        /// </summary>
        private void InitWindow()
        {
            // Order windows first, then operator windows, then the set page. AddOrderPanelWindow
            // needs both the set page and tabMain to exist.
            this.InitOrderDataQueryWindow();
            this.InitOperatorDataQueryWindow();
            this.set = new IssueTradeView.IssueTradeControl.UserSet();
            this.set.Dock = DockStyle.Fill;
            this.AddOrderPanelWindow();
        }

        /// <summary>
        /// 委托交易界面的查询节点
        /// </summary>
        private void InitOrderDataQueryWindow()
        {
            // Splits Config.queryNodes on ';' and creates one window per name. The four order
            // names map to tabMain and the two pre-order names to preOrder. Unknown names,
            // including an empty segment from a trailing ';', get a plain DataQueryAbstract. For
            // example, "BuyCommodity;SellCommodity;Revoked" gives two keys sharing tabMain and one
            // Revoked window.
            try
            {
                string[] nodes = Config.queryNodes.Split(new char[] { ';' });
                for (int i = 0; i < nodes.Length; i++)
                {
                    IssueTradeView.IssueTradeControl.DataQueryAbstract dataQueryWindow;
                    switch (nodes[i])
                    {
                        case "BuyCommodity":
                        case "SellCommodity":
                        case "MarketBuy":
                        case "MarketSell":
                            if (this.tabMain == null)
                            {
                                this.tabMain = new IssueTradeControl.TabMain(this);
                            }
                            dataQueryWindow = this.tabMain;
                            break;
                        case "PreOrderBuy":
                        case "PreOrderSell":
                            if (this.preOrder == null)
                            {
                                this.preOrder = new IssueTradeControl.PreOrder(this);
                            }
                            dataQueryWindow = this.preOrder;
                            break;
                        case "FirmInfo":
                            dataQueryWindow = new IssueTradeView.IssueTradeControl.FirmInfo(this);
                            break;
                        case "HoldDetail":
                            dataQueryWindow = new IssueTradeControl.HoldDetail(this);
                            break;
                        case "OrderQuery":
                            dataQueryWindow = new IssueTradeControl.OrderQuery(this);
                            break;
                        case "Revoked":
                            dataQueryWindow = new IssueTradeControl.Revoked(this);
                            break;
                        case "TradeDetailQuery":
                            dataQueryWindow = new IssueTradeControl.TradeDetailQuery(this);
                            break;
                        case "TradeOrderQuery":
                            dataQueryWindow = new IssueTradeControl.TradeOrderQuery(this);
                            break;
                        case "TradeSum":
                            dataQueryWindow = new IssueTradeControl.TradeSum(this);
                            break;
                        case "UnTradeOrderQuery":
                            dataQueryWindow = new IssueTradeControl.UnTradeOrderQuery(this);
                            break;
                        case "CommodityDetail":
                            dataQueryWindow = new IssueTradeControl.CommodityDetail(this);
                            break;
                        default:
                            dataQueryWindow = new IssueTradeControl.DataQueryAbstract();
                            break;
                    }
                    // A name already present keeps its first window. The instance just built for
                    // it is not configured or stored; this is how the earlier "HoldSum" entry
                    // survives.
                    if (!this.dataOrderQueryWindows.ContainsKey(nodes[i]))
                    {
                        dataQueryWindow.Dock = DockStyle.Fill;
                        dataQueryWindow.Font = Library.FormStyleConfig.QueryFont;
                        dataQueryWindow.Visible = true;
                        this.dataOrderQueryWindows.Add(nodes[i], dataQueryWindow);
                    }
                }
            }
            catch (Exception ex)
            {
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("初始化发售交易查询界面出错：{0}", ex.Message.ToString()));
            }
        }

        private void InitOperatorDataQueryWindow()
        {
            try
            {
                // Starts from an empty dictionary, so instances from an earlier call are no longer
                // reachable by name.
                this.dataOperatorQueryWindows.Clear();
                string[] nodes = Config.operatorNodes.Split(new char[] { ';' });

                for (int i = 0; i < nodes.Length; i++)
                {
                    // Names that match no case keep this plain instance.
                    IssueTradeView.IssueOperateControl.IssueDataQueryAbstract dataQueryWindow = new IssueTradeView.IssueOperateControl.IssueDataQueryAbstract();
                    switch (nodes[i])
                    {
                        case "IssueTrustplanQuery":
                            dataQueryWindow = new IssueTradeView.IssueOperateControl.IssueTrustplanQuery(this);
                            break;
                        case "IssueTrustApplyQuery":
                            dataQueryWindow = new IssueOperateControl.IssueTrustApplyQuery(this);
                            break;
                        case "IssueCommodityQuery":
                            dataQueryWindow = new IssueOperateControl.IssueCommodityQuery(this);
                            break;
                        case "IssuePurchaseOrderQuery":
                            dataQueryWindow = new IssueOperateControl.IssuePurchaseOrderQuery(this);
                            break;
                        case "IssuePurchaseTradeQuery":
                            dataQueryWindow = new IssueOperateControl.IssuePurchaseTradeQuery(this);
                            break;
                        case "IssueRatioAssignQuery":
                            dataQueryWindow = new IssueOperateControl.IssueRatioAssignQuery(this);
                            break;
                        case "IssueRatioTradeQuery":
                            dataQueryWindow = new IssueOperateControl.IssueRatioTradeQuery(this);
                            break;
                        case "IssuePecAssignQuery":
                            dataQueryWindow = new IssueOperateControl.IssuePecAssignOrderQuery(this);
                            break;
                        case "IssuePecTradeQuery":
                            dataQueryWindow = new IssueOperateControl.IssuePecAssignTradeQuery(this);
                            break;
                        case "ReissueCommodityQuery":
                            dataQueryWindow = new IssueOperateControl.ReissueCommodityQuery(this);
                            break;
                        case "ReissueApplyQuery":
                            dataQueryWindow = new IssueOperateControl.ReissueApplyQuery(this);
                            break;
                        case "ReissueTradeQuery":
                            dataQueryWindow = new IssueOperateControl.ReissueTradeQuery(this);
                            break;
                        case "IssueDeliveryQuery":
                            dataQueryWindow = new IssueOperateControl.IssueDeliveryQuery(this);
                            break;
                        case "IssueTransferQuery":
                            dataQueryWindow = new IssueOperateControl.IssueTransferQuery(this);
                            break;
                    }
                    dataQueryWindow.Dock = DockStyle.Fill;
                    dataQueryWindow.Font = Library.FormStyleConfig.QueryFont;
                    dataQueryWindow.Visible = true;
                    // Add throws on a repeated name. The catch logs it, and the names after it get
                    // no window.
                    this.dataOperatorQueryWindows.Add(nodes[i], dataQueryWindow);
                }
            }
            catch (Exception ex)
            {
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Error("初始化业务界面失败：" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Called after pnlDataQuery is cleared on switching to the operate tab. Each operator
        /// window is added once; the Contains check skips any already in the panel.
        /// </summary>
        private void AddOperatorPanelWindow()
        {
            foreach (KeyValuePair<string, IssueTradeView.IssueOperateControl.IssueDataQueryAbstract> kvp in this.dataOperatorQueryWindows)
            {
                if (!this.pnlDataQuery.Controls.Contains(this.dataOperatorQueryWindows[kvp.Key]))
                {
                    this.pnlDataQuery.Controls.Add(this.dataOperatorQueryWindows[kvp.Key]);
                }
            }
        }

        /// <summary>
        /// Stores the order buffer file path on the current user's data. For trade day T and user U
        /// the caller passes &lt;current directory&gt;/ISSUEModule/Config/T_U_orderBuffer.buf. If
        /// TradeDay is still null, String.Format leaves it empty, giving _U_orderBuffer.buf.
        /// Without a user entry the path is not stored.
        /// </summary>
        private void SetBufferPath(string orderPath)
        {
            UserDataVO userData = IssueService.IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                return;
            }
            userData.OrderBufferPath = orderPath;
        }

        /// <summary>
        /// Windows whose key is in tabMain.nodeList are left out. A shared instance stored under
        /// several keys is added once thanks to the Contains check. The set page is added last with
        /// no check, which is safe because callers clear the panel or start from a fresh one.
        /// </summary>
        private void AddOrderPanelWindow()
        {
            foreach (KeyValuePair<string, IssueTradeView.IssueTradeControl.DataQueryAbstract> kvp in this.dataOrderQueryWindows)
            {
                if (!this.pnlDataQuery.Controls.Contains(this.dataOrderQueryWindows[kvp.Key]) && !this.tabMain.nodeList.Contains(kvp.Key))
                {
                    this.pnlDataQuery.Controls.Add(this.dataOrderQueryWindows[kvp.Key]);
                }
            }
            this.pnlDataQuery.Controls.Add(this.set);
        }

        /// <summary>
        /// 初始化左侧树结点的文本
        /// </summary>
        /// <param name="nodes"></param>
        private void InitTreeText(TreeNodeCollection nodes)
        {
            // A null or empty collection is only warned about. Recursion handles every nesting
            // level.
            if (nodes == null || nodes.Count == 0)
            {
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Warn("左侧树节点为空！");
                return;
            }
            try
            {
                foreach (TreeNode node in nodes)
                {
                    // The text comes from the resource entry named after node.Name; a name with no
                    // entry gives a null text.
                    node.Text = IssueService.IssueMemoryData.GetInstance().IssueResourceManager.GetString(node.Name);
                    if (node.Nodes != null && node.Nodes.Count > 0)
                    {
                        this.InitTreeText(node.Nodes);
                    }
                }
            }
            catch (Exception ex)
            {
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("初始化左侧树节点出错：{0}", ex.Message.ToString()));
            }
        }

        /// <summary>
        /// Tab 0 switches the active communicator to "IssueTrader", rebuilds the trade windows and
        /// replays a click on the selected node. Tab 1 hides orderV, rebuilds the operator windows
        /// and replays a click on the selected operate node. Clearing pnlDataQuery first means only
        /// the current tab's windows are present.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.tabControl.SelectedIndex)
            {
                case 0:
                    IssueService.IssueMemoryData.GetInstance().IssueCommunicate = IssueService.IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"];
                    this.pnlDataQuery.Controls.Clear();
                    this.AddOrderPanelWindow();
                    // With nothing selected, falls back to the first node (BuyCommodity in the
                    // designer order). OrderElf is also replaced by the first node, so switching
                    // tabs never reopens the dialog.
                    TreeNode node = this.treeView.SelectedNode == null ? this.treeView.Nodes[0] : this.treeView.SelectedNode;
                    if (node.Name == Enum.ETradeTreeNode.OrderElf.ToString())
                    {
                        node = this.treeView.Nodes[0];
                    }
                    // A synthetic left single click, so the same handler logic runs as for a real
                    // click.
                    TreeNodeMouseClickEventArgs node_e = new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0);
                    this.treeView_NodeMouseClick(treeView, node_e);

                    break;
                case 1:
                    // Operator windows do not use the order control. SetOrderVisible makes it
                    // visible again after the next trade-tree click.
                    this.orderV.Visible = false;
                    this.pnlDataQuery.Controls.Clear();
                    this.AddOperatorPanelWindow();
                    // With no selection, the default is the first child of the first group, which
                    // is IssueTrustplanQuery in the designer order.
                    TreeNode tempnode = this.trvOperation.SelectedNode == null ? this.trvOperation.Nodes[0].Nodes[0] : this.trvOperation.SelectedNode;
                    tempnode.Checked = true;
                    TreeNodeMouseClickEventArgs tempnode_e = new TreeNodeMouseClickEventArgs(tempnode, MouseButtons.Left, 1, 0, 0);                   
                    // The handler never reads sender, so null is passed.
                    this.trvOperation_NodeMouseClick(null, tempnode_e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles both real clicks and the synthetic click from tabControl_SelectedIndexChanged.
        /// The node left selected decides which operator window is brought to the front, and that
        /// window is then refreshed.
        /// </summary>
        private void trvOperation_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A group node toggles. On expand its first child becomes the selection. On collapse
            // the clicked group stays selected (the tree selects a node when it is clicked), so no
            // window matches it and the page in front is left as it is.
            if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
            {
                e.Node.Toggle();
                if(e.Node.IsExpanded)
                {
                    this.trvOperation.SelectedNode = e.Node.Nodes[0];
                    this.trvOperation.SelectedNode.Checked = true;
                }
            }
            else
            {
                // A leaf becomes the selection directly.
                this.trvOperation.SelectedNode = e.Node;
            }
            // Linear search over the keys; only the window whose key equals the selected node's
            // name is raised.
            foreach (KeyValuePair<string, IssueTradeView.IssueOperateControl.IssueDataQueryAbstract> kvp in this.dataOperatorQueryWindows)
            {
                if (kvp.Key == this.trvOperation.SelectedNode.Name)
                {
                    this.dataOperatorQueryWindows[kvp.Key].BringToFront();
                    break;
                }
            }
            // Refreshes the same node's window; RefreshOperateData ignores names with no window.
            this.RefreshOperateData(this.trvOperation.SelectedNode.Name);
        }

        /// <summary>
        /// Handles trade-tree clicks, including synthetic ones from OrderVHandle, FillCommodityData
        /// and tab switching. Any exception is logged and the UI is left as it was.
        /// </summary>
        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Ignored while the operate tab is shown, so synthetic clicks cannot swap trade
                // windows underneath it.
                if (this.tabControl.SelectedIndex == 1)
                {
                    return;
                }
                // Unlike the operate tree, collapsing a group here selects the group node
                // explicitly.
                if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
                {
                    e.Node.Toggle();
                    if (e.Node.IsExpanded)
                    {
                        this.treeView.SelectedNode = e.Node.Nodes[0];
                        this.treeView.SelectedNode.Checked = true;
                    }
                    else
                    {
                        this.treeView.SelectedNode = e.Node;
                    }                    
                }
                else
                {
                    this.treeView.SelectedNode = e.Node;
                }
                // Set before the OrderElf branch, so curNodeName becomes "OrderElf" while
                // lastSelectNode keeps the previous window's name.
                this.curNodeName = this.treeView.SelectedNode.Name;
                if (this.treeView.SelectedNode.Name == Enum.ETradeTreeNode.OrderElf.ToString())
                {
                    // A new dialog is built only when the flag says the last one is closed, and
                    // the flag is cleared here.
                    if (this.formElfIsClosed)
                    {
                        this.formElf = new IssueTradeView.DialogForm.OrderElf(this);
                        this.formElf.SetTextLatoutWithSelectNode(this.treeView.SelectedNode.Name);
                        this.formElfIsClosed = false;
                    }
                    // timer1 keeps the designer default interval; its tick stops it and shows the
                    // dialog. Showing is deferred until this click handler has returned.
                    this.timer1.Start();
                }
                else
                {
                    // Order matters: the window is raised, then orderV's visibility is set,
                    // because RefreshData checks orderV.Visible before refreshing quotes.
                    this.lastSelectNode = this.treeView.SelectedNode.Name;                    
                    this.SetVisible(this.treeView.SelectedNode.Name);
                    this.SetOrderVisible(this.treeView.SelectedNode.Name);
                    this.InitOrderText(this.treeView.SelectedNode.Name);
                    this.RefreshData(this.treeView.SelectedNode.Name);
                }
                
            }
            catch (Exception ex)
            {
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("切换树结点的时候出错：{0}", ex.Message.ToString()));
            }
        }

        /// <summary>
        /// Re-applies the current node's captions to orderV and, if it exists, the order dialog.
        /// </summary>
        internal void RefreshOrderForm()
        {
            this.InitOrderText(this.treeView.SelectedNode.Name);
        }
        /// <summary>
        /// 行情定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HQRefresh_Tick(object sender, EventArgs e)
        {
            // Runs every Config.HQRefreshTime ms after FillCommodityData starts the timer; the
            // designer value of 1000 is replaced there.
            orderV.RefreshHQ();
        }

        /// <summary>
        /// 定时刷新系统定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SysTimeRefresh_Tick(object sender, EventArgs e)
        {
            // Time and status are requested together on each tick.
            this.queryData.SysTimeQuery();
            this.queryData.SysStatusQuery();
        }

        /// <summary>
        /// Shared by the button, the fund timer and AddFormsAsync (the last two pass nulls). A new
        /// query starts only if the previous one answered or Config.RefreshTime ms have passed.
        /// With 3000 ms: a query at 0 s with no reply blocks a click at 2 s, and a click at 3.5 s
        /// starts another.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.lbUserIDValue.Text = SYSCommon.CommonMemoryData.GetInstance().CurUserID;
            if (this.isRefreshFinished || (DateTime.Now - this.lastRefreshTime).TotalMilliseconds > Config.RefreshTime)
            {
                IssueService.Service.IssueTradeService.FirmSumInfoQueryService firmSumInfoQueryService = new IssueService.Service.IssueTradeService.FirmSumInfoQueryService();
                System.Threading.WaitCallback firmSumInfoQueryCallback = new System.Threading.WaitCallback(this.FirmSumInfoQueryCallback);
                // The service calls back through a WaitCallback with the result object, which
                // FirmSumInfoQueryCallback receives.
                firmSumInfoQueryService.QueryFirmSumInfoByAsync(firmSumInfoQueryCallback);
                this.lastRefreshTime = DateTime.Now;
                this.isRefreshFinished = false;
            }
        }

        /// <summary>
        /// Send is synchronous, so the callback thread waits while GetFirmSumInfoData updates the
        /// labels on the UI thread.
        /// </summary>
        private void FirmSumInfoQueryCallback(object o)
        {
            System.Threading.SendOrPostCallback firmSumInfoDataCallback = new System.Threading.SendOrPostCallback(this.GetFirmSumInfoData);
            this.synchronizationContest.Send(firmSumInfoDataCallback, o);
        }

        /// <summary>
        /// 得到资金信息
        /// </summary>
        /// <param name="o"></param>
        private void GetFirmSumInfoData(object o)
        {
            // Cleared before the type check, so a reply of the wrong type or null still releases
            // the throttle in btnRefresh_Click.
            this.isRefreshFinished = true;
            IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO.FirmSumInfoResultVO firmSumInfo = o as IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO.FirmSumInfoResultVO;
            if (firmSumInfo != null)
            {
                        // "N2" gives group separators and two decimals in the current culture.
                        // With a comma grouping and dot decimal culture, 12345.6 shows as
                        // 12,345.60.
                        this.lbkyzjValue.Text = firmSumInfo.UsableFund.ToString("N2");
                        this.lbkqzjValue.Text = firmSumInfo.DesirableFund.ToString("N2");
                        this.lbzzjValue.Text = firmSumInfo.AllFund.ToString("N2");
                        this.lbcyykValue.Text = firmSumInfo.HoldProfitLoss.ToString("N2");
                        this.lbcyszValue.Text = firmSumInfo.MarketValue.ToString("N2");
                        // A positive profit colours both values with UpColor and a negative one
                        // with DownColor; exactly zero is reset to the normal ForeColor. For
                        // example, -5 gives DownColor and 0 gives ForeColor.
                        this.lbcyykValue.ForeColor = firmSumInfo.HoldProfitLoss > 0 ? SYSCommon.Library.SysColors.UpColor : SYSCommon.Library.SysColors.DownColor;
                        this.lbcyszValue.ForeColor = this.lbcyykValue.ForeColor;
                        if (firmSumInfo.HoldProfitLoss == 0)
                        {
                            this.lbcyykValue.ForeColor = SYSCommon.Library.SysColors.ForeColor;
                            this.lbcyszValue.ForeColor = this.lbcyykValue.ForeColor;
                        }
            }
        }

        /// <summary>
        /// Builds "grouped integer part . two decimals". For 1234.5, "f2" gives 1234.50, so last is
        /// "50"; "N" gives 1,234.50, whose part before '.' is "1,234", and the result is 1,234.50.
        /// Both splits expect '.' as the current culture's decimal separator.
        /// </summary>
        private string GreateDouble(double value)
        {
            string str = value.ToString("f2");
            string last = str.Split(new char[] { '.' })[1];
            string fisrt = value.ToString("N");
            if (fisrt.Contains("."))
            {
                return fisrt.Split(new char[] { '.' })[0] + "." + last;
            }
            else
            {
                return value.ToString("N") + "." + last;
            }
        }

        /// <summary>
        /// 根据左侧树结点设置界面可视性
        /// </summary>
        /// <param name="nodeName"></param>
        private void SetVisible(string nodeName)
        {
            // Raises the window stored under the node name. Shared windows such as tabMain are
            // raised by any of their keys.
            foreach (KeyValuePair<string, IssueTradeView.IssueTradeControl.DataQueryAbstract> kvp in this.dataOrderQueryWindows)
            {
                if (kvp.Key == nodeName)
                {
                    this.dataOrderQueryWindows[kvp.Key].BringToFront();
                    break;
                }
            }
            // The Set node has no dictionary entry, so its page is raised separately.
            if (nodeName == Enum.ETradeTreeNode.Set.ToString())
            {
                this.set.BringToFront();
            }
        }

        private void SetOrderVisible(string nodeName)
        {
            // True for the four order nodes, the two pre-order nodes and "ConditionOrderQuery";
            // every other node hides the order control.
            bool flag = nodeName == "BuyCommodity" || nodeName =="SellCommodity" || nodeName =="MarketSell" || nodeName =="MarketBuy"
                || nodeName == "PreOrderBuy" || nodeName == "PreOrderSell" || nodeName == "ConditionOrderQuery";

            this.orderV.Visible = flag;
            // The configured width is applied on every call, regardless of the font-size condition
            // in SetControl.
            this.orderV.Width = (int)Library.FormStyleConfig.controlStyleDic[this.Name][orderV.Name].Width;
            int width = (int)Library.FormStyleConfig.controlStyleDic[this.Name][this.orderV.Name + ".Padding"].Width;
        }
        /// <summary>
        /// 刷新界面数据
        /// </summary>
        /// <param name="nodeName"></param>
        private void RefreshData(string nodeName)
        {
            if (this.orderV.Visible)
            {
                this.orderV.RefreshHQ();
            }
            if (nodeName == Enum.ETradeTreeNode.Set.ToString())
            {
                return;
            }
            this.dataOrderQueryWindows[nodeName].RefreshData(Config.TabpageRefreshTime, false);
            // TabMain additionally gets an immediate refresh after the ordinary RefreshData call.
            if (this.dataOrderQueryWindows[nodeName] is IssueTradeView.IssueTradeControl.TabMain)
            {
                this.tabMain.RefreshDataNow(Config.TabpageRefreshTime);
            }
        }

        private void RefreshOperateData(string nodeName)
        {
            // A group node that a click collapsed is itself selected and has no window, so the
            // page in front stays as it is.
            if (!this.dataOperatorQueryWindows.ContainsKey(nodeName))
            {
                return;
            }
            // Operator windows are always refreshed with argument 0.
            this.dataOperatorQueryWindows[nodeName].RefreshData(0);
        }

        /// <summary>
        /// 刷新订单部分界面文本
        /// </summary>
        /// <param name="nodeName"></param>
        private void InitOrderText(string nodeName)
        {
            // formElf stays non-null once created, so its captions follow the node even while
            // formElfIsClosed is true.
            this.orderV.SetTextLatoutWithSelectNode(nodeName);
            if (this.formElf != null)
            {
                this.formElf.SetTextLatoutWithSelectNode(nodeName);
            }
        }

        /// <summary>
        /// Forwards the text to the main form as a 1033 string message.
        /// </summary>
        internal void SetStateInfo(string info, Color foreColor)
        {
            UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
            {
                SendFormName = UtilSendMessage.Enum.EFormName.IssueTrade,
                FormName = UtilSendMessage.Enum.EFormName.Main,
                MessageType = 1033,
                MessageFormat = UtilSendMessage.Enum.EMessageFormat.InString,
                MessageContent = info
            });
        }

        /// <summary>
        /// 用于获取系统时间后的界面处理
        /// </summary>
        /// <param name="o"></param>
        internal void GetSysTime(object o)
        {
            // Handles a system time reply. It sets Config.realTime, records the trade day, reacts
            // to a trade-day change and forwards the display time. Parse failures and other
            // exceptions are logged without the exception text.
            try
            {
                IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.SysTimeQueryResponseVO sysTimeQueryResponse = o as IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.SysTimeQueryResponseVO;

                if (sysTimeQueryResponse == null || sysTimeQueryResponse.Result == null)
                {
                    IssueService.IssueMemoryData.GetInstance().IssueLogger.Error("查询系统时间返回结果为空");
                    return;
                }
                // Parsed before the RetCode check, so realTime is updated even for a reply with an
                // error code. A CurrentDate not in yyyy-MM-dd form throws and ends in the catch.
                Config.realTime = DateTime.ParseExact(sysTimeQueryResponse.Result.CurrentDate, "yyyy-MM-dd", System.Globalization.CultureInfo.CurrentCulture);
                //通讯出错不返回记录
                if (sysTimeQueryResponse.Result.RetCode < 0 || string.IsNullOrEmpty(sysTimeQueryResponse.Result.TradeDate))
                {
                    return;
                }
                // The first valid reply only records the trade day; nothing else is reset.
                if (IssueService.IssueMemoryData.GetInstance().TradeDay == null)
                {
                    IssueService.IssueMemoryData.GetInstance().TradeDay = sysTimeQueryResponse.Result.TradeDate;
                }
                else if (IssueService.IssueMemoryData.GetInstance().TradeDay != sysTimeQueryResponse.Result.TradeDate)
                {
                    //交易日发生变化，重新刷新商品信息
                    this.queryData.CommodityQuery();
                    // The commodity query is issued before TradeDay is updated.
                    IssueService.IssueMemoryData.GetInstance().TradeDay = sysTimeQueryResponse.Result.TradeDate;
                    //清除客户预埋委托记录

                    IssueService.IssueMemoryData.GetInstance().GetUserDataInfo().HtDataInfo[IssueService.Enum.EUserDataName.PreOrderList.ToString()] = null;
                    // Tells the main form, as a 1042 message with no content, that the trade day
                    // changed.
                    UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
                    {
                        SendFormName = UtilSendMessage.Enum.EFormName.IssueTrade,
                        FormName = UtilSendMessage.Enum.EFormName.Main,
                        MessageType = 1042,
                        MessageFormat = UtilSendMessage.Enum.EMessageFormat.InString
                    });
                    // Stops all three refresh timers; none of them is restarted anywhere in this
                    // class.
                    this.StopRefresh();
                }
                // Also reached after a trade-day change, so the new date is still shown.
                this.ShowTime(sysTimeQueryResponse);
            }
            catch (Exception ex)
            {
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Error("获取系统时间出错");
            }
        }

        /// <summary>
        /// 当与主服务器通讯出错时，给状态栏发消息显示为“未连接”
        /// </summary>
        /// <param name="response"></param>
        private void SendUnConnectMessage(IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.SysTimeQueryResponseVO response)
        {
            // No response or result sends "false" on message 1030; anything else sends "true",
            // even if the result carries an error code.
            if (response == null || response.Result == null)
            {
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
                {
                    SendFormName = UtilSendMessage.Enum.EFormName.IssueTrade,
                    FormName = UtilSendMessage.Enum.EFormName.Main,
                    MessageType = 1030,
                    MessageFormat = UtilSendMessage.Enum.EMessageFormat.InString,
                    MessageContent = "false"
                });
                return;
            }
            UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
            {
                SendFormName = UtilSendMessage.Enum.EFormName.IssueTrade,
                FormName = UtilSendMessage.Enum.EFormName.Main,
                MessageType = 1030,
                MessageFormat = UtilSendMessage.Enum.EMessageFormat.InString,
                MessageContent = "true"
            });
        }

        /// <summary>
        /// Reports system status and connection state to the main form.
        /// </summary>
        internal void GetSysStatus(object o)
        {
            IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.SystemStatusQueryResponseVO response = o as IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.SystemStatusQueryResponseVO;
            UtilSendMessage.SendMessage.MessageInfoVO messageVO = new MessageInfoVO();
            // With no response or result, only "false" is sent on message 1030.
            if (response == null || response.Result == null)
            {
                messageVO.SendFormName = UtilSendMessage.Enum.EFormName.IssueTrade;
                messageVO.FormName = UtilSendMessage.Enum.EFormName.Main;
                messageVO.MessageType = 1030;
                messageVO.MessageFormat = UtilSendMessage.Enum.EMessageFormat.InString;
                messageVO.MessageContent = "false";
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(messageVO);
                return;
            }
            // A result with RetCode below zero skips the status text but still reports "true" on
            // 1030 below. For example, RetCode -1 produces only the 1030 "true" message.
            if (response.Result.RetCode >= 0)
            {
                // SystemStatus is used directly as an array index, so its value must lie within
                // ResourceFields.SysStatus.
                string status = Library.ResourceFields.SysStatus[(int)response.Result.SystemStatus];
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
                {
                    SendFormName = UtilSendMessage.Enum.EFormName.IssueTrade,
                    FormName = UtilSendMessage.Enum.EFormName.Main,
                    MessageType = 1032,
                    MessageFormat = UtilSendMessage.Enum.EMessageFormat.InString,
                    MessageContent = status
                });
            }
            // Reuses the messageVO built above, which the early-return branch did not send on this
            // path.
            messageVO.SendFormName = UtilSendMessage.Enum.EFormName.IssueTrade;
            messageVO.FormName = UtilSendMessage.Enum.EFormName.Main;
            messageVO.MessageType = 1030;
            messageVO.MessageFormat = UtilSendMessage.Enum.EMessageFormat.InString;
            messageVO.MessageContent = "true";
            UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(messageVO);
        }

        /// <summary>
        /// 显示时间
        /// </summary>
        private void ShowTime(IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.SysTimeQueryResponseVO response)
        {
            // TradeDate must have at least 8 characters: characters 0–3 become the year, 4–5 the
            // month and 6–7 the day, each followed by its Chinese unit character. A shorter string
            // throws here, outside the try, and GetSysTime's catch logs it.
            string time = string.Empty;
            System.Text.StringBuilder tradeTime = new StringBuilder();
            tradeTime.Append(response.Result.TradeDate.Substring(0, 4));
            tradeTime.Append("年");
            tradeTime.Append(response.Result.TradeDate.Substring(4, 2));
            tradeTime.Append("月");
            tradeTime.Append(response.Result.TradeDate.Substring(6, 2));
            tradeTime.Append("日");

            try
            {
                // The formatted date and the server's current time are joined with ';'.
                time = tradeTime.ToString() + ";" + response.Result.CurrentTime;
            }
            catch
            {
                time = tradeTime.ToString() + ";" + DateTime.Now.ToLongTimeString();
            }
            finally
            {
                // In finally, so a time message on 1031 is sent whichever branch built the text.
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO()
                {
                    SendFormName = UtilSendMessage.Enum.EFormName.IssueTrade,
                    FormName = UtilSendMessage.Enum.EFormName.Main,
                    MessageType = 1031,
                    MessageFormat = UtilSendMessage.Enum.EMessageFormat.InString,
                    MessageContent = time
                });
            }
        }

        /// <summary>
        /// Uses "#,###", which rounds to whole units and prints zero as an empty string. For
        /// example, 1234.56 shows as 1,235 and 0 shows as nothing, unlike the "N2" text of
        /// GetFirmSumInfoData.
        /// </summary>
        internal void RefreshFirmInfo(IssueTradeView.VO.FirmInfoVO firmInfo)
        {
            this.lbUserIDValue.Text = SYSCommon.CommonMemoryData.GetInstance().CurUserID;
            this.lbkyzjValue.Text = firmInfo.CurRealFund.ToString("#,###");
            this.lbkqzjValue.Text = firmInfo.CurrentFund.ToString("#,###");
            this.lbcyszValue.Text = firmInfo.MarketValue.ToString("#,###");
            this.lbzzjValue.Text = firmInfo.CurrentCapital.ToString("#,###");
        }

        /// <summary>
        /// 更新下单界面和下单精灵的商品ID
        /// </summary>
        internal void UpdateOrderCommodityID(short type)
        {
            // Type 1 updates only orderV, type 2 only an open order dialog, type 3 both; other
            // values do nothing.
            switch (type)
            {
                case 1:
                    this.orderV.UpdateComodityID();
                    return;
                case 2:
                    if (this.formElf != null && !this.formElfIsClosed)
                    {
                        this.formElf.UpdateCommodityID();
                    }
                    break;
                case 3:
                    this.orderV.UpdateComodityID();
                    if (this.formElf != null && !this.formElfIsClosed)
                    {
                        this.formElf.UpdateCommodityID();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 根据子控件传来的编号切换左侧树结点
        /// </summary>
        private void OrderVHandle(int num)
        {
            // Maps the control's numbers to tree positions in the designer order: 0 to 3 are the
            // first four top-level nodes, and 4 and 5 are the two children of Nodes[5]. Reordering
            // the tree changes which node each number selects. An unknown number leaves the
            // selection and replays it.
            switch (num)
            {
                case 0:
                    //我要买入
                    this.treeView.SelectedNode = this.treeView.Nodes[0];
                    break;
                case 1:
                    //我要卖出
                    this.treeView.SelectedNode = this.treeView.Nodes[1];
                    break;
                case 2:
                    //市价买入
                    this.treeView.SelectedNode = this.treeView.Nodes[2];
                    break;
                case 3:
                    //市价卖出
                    this.treeView.SelectedNode = this.treeView.Nodes[3];
                    break;
                case 4:
                    //预埋买单
                    this.treeView.SelectedNode = this.treeView.Nodes[5].Nodes[0];
                    break;
                case 5:
                    //预埋卖单
                    this.treeView.SelectedNode = this.treeView.Nodes[5].Nodes[1];
                    break;
                default:
                    break;
            }
            // Replays the selection as a click, so windows, captions and data follow the new node.
            TreeNodeMouseClickEventArgs nodeArgsClick = new TreeNodeMouseClickEventArgs(this.treeView.SelectedNode, MouseButtons.Left, 1, 0, 0);
            this.treeView_NodeMouseClick(this.treeView, nodeArgsClick);
        }

        /// <summary>
        /// Always returns false, so every key is still processed normally. On the four order nodes,
        /// keys go to tabMain.ChangeIndex only while orderV lacks focus. On UnTradeOrderQuery they
        /// go to that window. The operate tab is skipped before SelectedNode is read.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.tabControl.SelectedIndex == 1)
            {
                return false;
            }
            string curNodeName = this.treeView.SelectedNode.Name;
            if (curNodeName == Enum.ETradeTreeNode.BuyCommodity.ToString() ||
                curNodeName == Enum.ETradeTreeNode.SellCommodity.ToString() ||
                curNodeName == Enum.ETradeTreeNode.MarketBuy.ToString() ||
                curNodeName == Enum.ETradeTreeNode.MarketSell.ToString()
                )
            {
                if (this.orderV.isFocused())
                {
                    return false;
                }
                this.tabMain.ChangeIndex(keyData);
                return false;
            }
            else if (curNodeName == Enum.ETradeTreeNode.UnTradeOrderQuery.ToString())
            {
                // The window stored under this key must be an UnTradeOrderQuery, otherwise the
                // cast yields null.
                IssueTradeView.IssueTradeControl.UnTradeOrderQuery uotQuery = dataOrderQueryWindows[curNodeName] as IssueTradeView.IssueTradeControl.UnTradeOrderQuery;
                uotQuery.ChangeIndex(keyData);
                return false;
            }

            return false;
        }

        /// <summary>
        /// Handles the commodity list. Null or empty input is ignored. Otherwise the list is keyed
        /// by CommodityID, sorted, stored, given to orderV, and each trade window reapplies its
        /// filter. The configured start node is then clicked and quote refresh begins. A repeated
        /// CommodityID makes Add throw.
        /// </summary>
        internal void FillCommodityData(object o)
        {
            List<CommodityResultCollectionVO> commodityData = o as List<CommodityResultCollectionVO>;
            if (commodityData == null || commodityData.Count == 0)
            {
                return;
            }
            Dictionary<string, CommodityResultCollectionVO> resultCommodityData = new Dictionary<string, CommodityResultCollectionVO>();
            for (int i = 0; i < commodityData.Count; i++)
            {
                resultCommodityData.Add(commodityData[i].CommodityID, commodityData[i]);
            }

            // Replaces the dictionary with one filled in key order; see DictSort.
            resultCommodityData = this.DictSort(resultCommodityData);

            IssueTradeView.Handle.CommodityCollectionHandle.CommodityCollectionAdd(resultCommodityData);

            if (Library.IssueSetInfo.orderType == 0)
            {
                this.orderV.AddCommodityData(IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection());
            }
            else
            {
                this.orderV.AddCommodityData(IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection());
            }


            // Every trade window, including shared instances once per key, reapplies its filter
            // now that commodity data exists.
            foreach (KeyValuePair<string, IssueTradeView.IssueTradeControl.DataQueryAbstract> kvp in this.dataOrderQueryWindows)
            {
                kvp.Value.InitFilter();
            }

            // HoldSum queried before the commodities arrived; the node click below refreshes it with their names.
            this.dataOrderQueryWindows["HoldSum"].LastFreshTime = DateTime.MinValue;
            // initGUI is used directly as a top-level node index; for the designer tree it must be
            // 0 to 6 (BuyCommodity through DataQuery).
            TreeNode node = this.treeView.Nodes[(int)Library.IssueSetInfo.initGUI];
            TreeNodeMouseClickEventArgs node_e = new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0);
            this.treeView_NodeMouseClick(this.treeView, node_e);
            //用一个计时器按时去刷新行情将其放到这里以确保委托窗口和行情窗口同时可见
            this.HQRefresh.Interval = Config.HQRefreshTime;
            this.HQRefresh.Start();
        }
        
        /// <summary>  
        /// 按商品编号排序
        /// </summary>   
        private Dictionary<string, CommodityResultCollectionVO> DictSort(Dictionary<string, CommodityResultCollectionVO> commodityData)
        {
            Dictionary<string, CommodityResultCollectionVO> tempData = new Dictionary<string, CommodityResultCollectionVO>();
            ComboBox temp = new ComboBox();
            temp.Sorted = true;
            foreach (KeyValuePair<string, CommodityResultCollectionVO> kvp in commodityData)
            {
                temp.Items.Add(kvp.Key);
            }
            foreach (object k in temp.Items)
            {
                tempData.Add(k.ToString(), commodityData[k.ToString()]);
            }
            return tempData;
        }
        /// <summary>
        /// Periodic fund refresh, still subject to the throttle in btnRefresh_Click.
        /// </summary>
        private void firmSumInfoQueryRefresh_Tick(object sender, EventArgs e)
        {
            this.btnRefresh_Click(null, null);
        }

        /// <summary>
        /// Receives custom window messages sent to this form's registered handle. Where a message
        /// needs data, lParam is marshalled into a MessageInfoVO. Unlisted messages go to the base
        /// handler; 1043 is consumed without action.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
 	        switch (m.Msg)
            {
                case 1029:
                    UtilSendMessage.SendMessage.MessageInfoVO Reg = new MessageInfoVO();
                    Type RegType = Reg.GetType();
                    // GetLParam marshals the structure that lParam points to into a new
                    // MessageInfoVO.
                    UtilSendMessage.SendMessage.MessageInfoVO RegMessageVO = (UtilSendMessage.SendMessage.MessageInfoVO)m.GetLParam(RegType);
                    HandleTradeInfo(RegMessageVO.MessageContent);
                    break;
                case 1040:
                    UtilSendMessage.SendMessage.MessageInfoVO Revo = new MessageInfoVO();
                    Type revoType = Revo.GetType();
                    UtilSendMessage.SendMessage.MessageInfoVO revoMessageVO = (UtilSendMessage.SendMessage.MessageInfoVO)m.GetLParam(revoType);
                    HandleRevokeInfo(revoMessageVO.MessageContent);
                    break;
                case 1025:
                    UtilSendMessage.SendMessage.MessageInfoVO Commodity = new MessageInfoVO();
                    Type CommdytyType = Commodity.GetType();
                    UtilSendMessage.SendMessage.MessageInfoVO CommodityMessageVO = (UtilSendMessage.SendMessage.MessageInfoVO)m.GetLParam(CommdytyType);
                    // The commodity ID from the message is used only if orderV knows it; unknown
                    // IDs are ignored.
                    CommodityResultCollectionVO temp = this.orderV.GetCommodityInfoByID(CommodityMessageVO.MessageContent);
                    if (temp == null)
                    {
                        break;
                    }
                    this.curCommodityID = CommodityMessageVO.MessageContent;
                    // The flag is off only while the order control takes the new commodity, then
                    // restored.
                    this.linkWithHQ = false;
                    this.UpdateOrderCommodityID(1);
                    this.linkWithHQ = true;
                    break;
                case 1030:
                    // Message 1030 stops every refresh timer.
                    this.StopRefresh();
                    break;
                case 1043:
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Parses trade reports: deals separated by '|', fields by ';', each field written as
        /// "key,value". For example, "TN,5;ON,7;..." gives TradeNo 5 and OrderNo 7. Every key read
        /// below must be present, or the lookup throws. A field without a comma, or a repeated key,
        /// also throws. No try surrounds this, so the exception leaves DefWndProc.
        /// </summary>
        private void HandleTradeInfo(string content)
        {
            IssueService.IssueMemoryData.GetInstance().IssueLogger.Info("接收框架的成交回报消息" + content);
            string[] dealList = content.Split(new char[] { '|' });
            if (dealList == null && dealList.Length == 0)
            {
                return;
            }
            foreach (string deal in dealList)
            {
                // Empty entries, such as those from a leading or trailing '|', are skipped.
                if (deal.Length != 0)
                {

                    Dictionary<string, string> tempDeal = new Dictionary<string, string>();
                    foreach (string p in deal.Split(new char[] { ';' }))
                    {
                        // Only the text before a second comma is kept, so "TN,5,0" stores "5".
                        tempDeal.Add(p.Split(new char[] { ',' })[0], p.Split(new char[] { ',' })[1]);
                    }
                    TradeDetailResultCollectionVO reg = new TradeDetailResultCollectionVO();
                    reg.TradeNo = UtilCommon.ConvertType.StrToLong(tempDeal["TN"]);
                    reg.OrderNo = UtilCommon.ConvertType.StrToLong(tempDeal["ON"]);
                    reg.TradeTime = tempDeal["TI"];
                    reg.BSFlag = UtilCommon.ConvertType.StrToShort(tempDeal["TY"]);
                    reg.CommodityID = tempDeal["COI"];
                    reg.TradePrice = UtilCommon.ConvertType.StrToDouble(tempDeal["TP"]);
                    reg.TradeQty = UtilCommon.ConvertType.StrToLong(tempDeal["TQ"]);
                    reg.TradePayment = UtilCommon.ConvertType.StrToDouble(tempDeal["TPM"]);
                    reg.TransferPrice = UtilCommon.ConvertType.StrToDouble(tempDeal["OP"]);
                    reg.Close_PL = UtilCommon.ConvertType.StrToDouble(tempDeal["CPL"]);
                    reg.CloseAddedTax = UtilCommon.ConvertType.StrToDouble(tempDeal["CAT"]);
                    reg.TradeFee = UtilCommon.ConvertType.StrToDouble(tempDeal["TF"]);
                    reg.AddCommFee = UtilCommon.ConvertType.StrToDouble(tempDeal["ACF"]);
                    reg.InsuranceFee = tempDeal["IF"];//保管费
                    reg.StorageFee = tempDeal["WF"];//仓储费
                    reg.TrusteeFee = tempDeal["TRF"];//代理费
                    reg.TradeType = UtilCommon.ConvertType.StrToShort(tempDeal["TT"]);
                    List<TradeDetailResultCollectionVO> detailVO = new List<TradeDetailResultCollectionVO>();
                    detailVO.Add(reg);
                    UserDataVO userDataVO = IssueService.IssueMemoryData.GetInstance().GetUserDataInfo();
                    // Each deal is handed to the trade detail service as its own one-item list,
                    // together with the current user's data.
                    queryData.tradeDetailQueryService.HandleTradeInfo(userDataVO, detailVO);
                }
            }
            // After trades arrive, the order views are told not to refresh from memory, the hold
            // and trade summaries to query again, and FirmInfo's timestamp is reset so its next
            // refresh is not skipped by age.
            this.dataOrderQueryWindows["OrderQuery"].isRefreshMemoryData = false;
            this.dataOrderQueryWindows["UnTradeOrderQuery"].isRefreshMemoryData = false;
            this.dataOrderQueryWindows["TradeOrderQuery"].isRefreshMemoryData = false;

            this.dataOrderQueryWindows["TradeSum"].isTryDataQuery = true;
            this.dataOrderQueryWindows["HoldSum"].isTryDataQuery = true;
            this.dataOrderQueryWindows["HoldDetail"].isTryDataQuery = true;
            this.dataOrderQueryWindows["FirmInfo"].LastFreshTime = DateTime.MinValue;
            this.dataOrderQueryWindows["TradeDetailQuery"].isRefreshMemoryData = true;
            // The current window is refreshed with true. For order nodes the key is
            // tabMain.ToString(), which must match a dictionary key for the lookup to succeed.
            this.dataOrderQueryWindows[GetCurrentNodeName()].RefreshData(Config.TabpageRefreshTime, true);
            // OrderQuery is refreshed too unless it is the current window, so it is not refreshed
            // twice.
            if (GetCurrentNodeName() != "OrderQuery")
            {
                this.dataOrderQueryWindows["OrderQuery"].RefreshData(Config.TabpageRefreshTime, true);
            }
        }

        /// <summary>
        /// Applies one trade to the matching order in memory. The traded quantity is subtracted
        /// from BalanceQty, clamped at 0; status becomes 3 at zero and 2 otherwise. Balance 10 with
        /// trade 4 gives 6 and status 2; trade 12 gives 0 and status 3. Only the first matching
        /// order changes.
        /// </summary>
        private void MemoryOrderDataChange(TradeDetailResultCollectionVO collection)
        {
            UserDataVO userDataVO = IssueService.IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userDataVO == null)
            {
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错，内存中没有用户数据");
                return;
            }
            List<OrderResultCollectionVO> orderList = new List<OrderResultCollectionVO>();
            if (userDataVO.HtDataInfo.ContainsKey(IssueService.Enum.EUserDataName.OrderData.ToString()))
            {
                orderList = userDataVO.HtDataInfo[IssueService.Enum.EUserDataName.OrderData.ToString()] as List<OrderResultCollectionVO>;

                foreach (OrderResultCollectionVO result in orderList)
                {
                    if (result.OrderNo == collection.OrderNo)
                    {
                        result.BalanceQty = result.BalanceQty - collection.TradeQty;
                        if (result.BalanceQty < 0)
                        {
                            result.BalanceQty = 0;
                        }
                        if (result.BalanceQty == 0)
                        {
                            result.Status = 3;
                        }
                        else if (result.BalanceQty > 0)
                        {
                            result.Status = 2;
                        }
                        break;
                    }
                }
                // Writes the same list object back under the OrderData key.
                userDataVO.HtDataInfo[IssueService.Enum.EUserDataName.OrderData.ToString()] = orderList;
            }
        }

        /// <summary>
        /// Parses revoke reports. Entries are separated by '|' after the outer pipes are trimmed.
        /// Fields are split on ';' and read by position: 0 is the order number, 1 the quantity, 2
        /// the success flag, 3 the revoke time, each as "key,value". For example,
        /// "a,101;b,3;c,1;d,T" revokes order 101 at time T. Any exception ends processing silently,
        /// keeping updates already applied.
        /// </summary>
        private void HandleRevokeInfo(string content)
        {
            try
            {
                content = content.Trim(new char[] { '|' });
                foreach (string p in content.Split(new char[] { '|' }))
                {
                    string[] orders = p.Split(new char[] { ';' });
                    string isSuccess = orders[2].Split(new char[] { ',' })[1];
                    // Only a success flag of exactly "1" updates the order in memory.
                    if (isSuccess == "1")
                    {
                        string orderNo = orders[0].Split(new char[] { ',' })[1];
                        string qty = orders[1].Split(new char[] { ',' })[1];
                        string revokeTime = orders[3].Split(new char[] { ',' })[1];
                        this.MemoryOrderDataChangeWithRevoke(orderNo, qty, revokeTime);
                    }

                }
                // After revokes, the order, untraded and revoked views refresh from memory data;
                // FirmInfo's timestamp and the hold flags force fresh queries.
                this.dataOrderQueryWindows["OrderQuery"].isRefreshMemoryData = true;
                this.dataOrderQueryWindows["UnTradeOrderQuery"].isRefreshMemoryData = true;
                this.dataOrderQueryWindows["Revoked"].isRefreshMemoryData = true;

                this.dataOrderQueryWindows["FirmInfo"].LastFreshTime = DateTime.MinValue;
                this.dataOrderQueryWindows["HoldSum"].isTryDataQuery = true;
                this.dataOrderQueryWindows["HoldDetail"].isTryDataQuery = true;
                this.dataOrderQueryWindows["OrderQuery"].RefreshData(Config.TabpageRefreshTime, false);
                this.dataOrderQueryWindows["UnTradeOrderQuery"].RefreshData(Config.TabpageRefreshTime, false);
                this.dataOrderQueryWindows["Revoked"].RefreshData(Config.TabpageRefreshTime, false);
                // The current window is refreshed last, after the three order views.
                this.dataOrderQueryWindows[GetCurrentNodeName()].RefreshData(Config.TabpageRefreshTime, false);
            }
            catch (Exception e)
            {
            }

        }

        /// <summary>
        /// Marks the matching order as revoked in memory. Other statuses stay unchanged, but they
        /// still get the withdraw time. Only the first order with that number is changed.
        /// </summary>
        private void MemoryOrderDataChangeWithRevoke(string orderNo, string qty, string time)
        {
            // The number is converted with StrToLong before it is compared with each order's
            // OrderNo.
            long tempOrderNo = UtilCommon.ConvertType.StrToLong(orderNo);
            long tempQty = UtilCommon.ConvertType.StrToLong(qty);

            UserDataVO userDataVO = IssueService.IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userDataVO == null)
            {
                IssueService.IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错，内存中没有用户数据");
                return;
            }
            List<OrderResultCollectionVO> orderList = new List<OrderResultCollectionVO>();
            if (userDataVO.HtDataInfo.ContainsKey(IssueService.Enum.EUserDataName.OrderData.ToString()))
            {
                orderList = userDataVO.HtDataInfo[IssueService.Enum.EUserDataName.OrderData.ToString()] as List<OrderResultCollectionVO>;

                foreach (OrderResultCollectionVO result in orderList)
                {
                    if (result.OrderNo == tempOrderNo)
                    {
                        if (result.Status == 1)//全撤
                        {
                            result.Status = 4;
                        }
                        else if (result.Status == 2)//部撤
                        {
                            result.Status = 5;
                        }
                        result.WithdrawTime = time;
                        break;
                    }
                }
                userDataVO.HtDataInfo[IssueService.Enum.EUserDataName.OrderData.ToString()] = orderList;
            }
        }

        /// <summary>
        /// Opens the modal settings dialog centred on this form, with the shared set page.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            DialogForm.Set setDialog = new IssueTradeView.DialogForm.Set(this.set, this);
            setDialog.StartPosition = FormStartPosition.CenterParent;
            setDialog.ShowDialog();
        }
        
        /// <summary>
        /// Moves keyboard focus to the tab control.
        /// </summary>
        internal void GetFocus()
        {
            this.tabControl.Focus();
        }

        /// <summary>
        /// Maps curNodeName to the key of the window on screen. The order nodes map to tabMain's
        /// key, and OrderElf maps through lastSelectNode. For example, after Revoked then OrderElf
        /// the result is "Revoked".
        /// </summary>
        internal string GetCurrentNodeName()
        {
            switch (this.curNodeName)
            {
                case "BuyCommodity":
                case "SellCommodity":
                case "MarketBuy":
                case "MarketSell":
                    return this.tabMain.ToString();
                case "OrderElf":
                    return this.GetNode(lastSelectNode);
                default:
                    return this.curNodeName;
            }
        }

        /// <summary>
        /// Applies the order-node mapping to a stored name; every other name passes through
        /// unchanged.
        /// </summary>
        private string GetNode(string nodeName)
        {
            switch (nodeName)
            {
                case "BuyCommodity":
                case "SellCommodity":
                case "MarketBuy":
                case "MarketSell":
                    return this.tabMain.ToString();
                default:
                    return nodeName;
            }
        }

        /// <summary>
        /// Stops the quote, system time and fund timers and sets isStopRefresh; timer1 is left
        /// alone.
        /// </summary>
        internal void StopRefresh()
        {
            this.HQRefresh.Stop();
            this.SysTimeRefresh.Stop();
            this.firmSumInfoQueryRefresh.Stop();
            this.isStopRefresh = true;
        }

        /// <summary>
        /// One-shot: the timer is stopped first, so the dialog is shown once per OrderElf click,
        /// with this form as its owner.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Stop();
            this.formElf.Show(this);
        }
    }
}
