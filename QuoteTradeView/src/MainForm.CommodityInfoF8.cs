/*
 * Drives the trading window's bottom tabs, its periodic refresh timers, the F2 to F10 tab
 * shortcuts, and the F8 commodity-info panel. TabSelect picks a query by the selected tab index.
 * Most tabs share one RefreshTime and skip a query unless their own refresh flag is set or the
 * throttle interval has passed. AddHQData counts timer ticks under objHQRefreshCount and runs a
 * quote refresh once the count reaches a threshold. The F8 panel is built once from an ini field
 * list as one bordered panel per field, each holding a caption label and a value label.
 * QueryCommodityInfo then starts an asynchronous query, and its callback marshals the result to
 * the UI thread with synchronizationContest.Send so FillCommodityInfo can fill the value labels
 * and lay the panels out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommunicateInterface;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using OwnDrawControl.Zenvovel.Control.MyRoundTip;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using UtilCommon;
using UtilFile;
using UtilFile.INI;
using QuoteService.Enum;
using QuoteService.Handle;
using QuoteService.Service;
using QuoteService.VO;
using SYSCommon;
using SYSCommon.Enum;
using SYSCommon.Library;
using QuoteService;
using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteTradeView.Library;

namespace QuoteTradeView
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The argument is the throttle interval in seconds, taken from its string form. Null keeps
        /// the default. MainForm_VisibleChanged calls this with null.
        /// </summary>
        private void TabSelect(object o)
        {
            try
            { 
            // With the default of 5, a throttled tab re-queries only when its flag is set or at
            // least 5 seconds have passed since RefreshTime.
            double d = 5;
            if (o != null)
            {
                d = ConvertType.StrToDouble(o.ToString());
            }

            // While not connected, no tab queries anything, and the return skips the error log.
            if (QuoteMemoryData.GetInstance().ConnectStatus != EConnectStatus.Connect)
            {
                return;
            }
            // Identity is parsed from the user's IdentityType string. Only Client and Member have
            // branches below, so any other value reaches only the identity-independent queries.
            EIdentity identity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                // Tab indexes match ProcessCmdKey: 0 to 6 are F2 to F8. Index 7 is F9 for a Client
                // or F10 for a Member, and index 8 is F10 for a Client. Tabs 0 to 4 are throttled,
                // and tabs 5 to 8 query on every call.
                switch (tabControlEx1.SelectedIndex)
                {
                    //F2持仓查询
                    case 0:
                        // RefreshTime is shared by all throttled tabs. For example, with d = 5, a
                        // refresh on tab 1 three seconds ago makes a switch to tab 0 skip its
                        // query unless refreshFlagF2 is set.
                        if(refreshFlagF2 || ((DateTime.Now - RefreshTime).TotalSeconds >= d))
                        {
                            #region 持仓查询
                            // Holdings are queried for every identity. The order and fund grids
                            // that follow depend on whether the user is a Client or a Member.
                            QueryHoldDetailF2();
                            #endregion
                            //标识当前是经纪人
                            if (identity == EIdentity.Client)
                            {
                                //查询委托
                                QueryOrderF2();
                                // RefreshTime is only renewed inside the Client and Member
                                // branches. For any other identity the throttle window is not
                                // restarted, while the flag below is still cleared.
                                RefreshTime = DateTime.Now;
                            }
                            //标识当前是交易者查询资金和数量
                            else if (identity == EIdentity.Member)
                            {
                                UpdateCustomerDataGrid();
                                UpdateMemberFundsDataGrid();
                                RefreshTime = DateTime.Now;
                            }
                            // The flag is a one-shot override. It is cleared after use so later
                            // calls fall back to the time check.
                            refreshFlagF2 = false;
                        }   
                    break;
                    //F3查询委托
                    case 1:
                        // Same throttle rule as tab 0. A successful pass restarts the shared
                        // window and clears refreshFlagF3.
                        if (refreshFlagF3 || ((DateTime.Now - RefreshTime).TotalSeconds >= d))
                        {
                            QueryOrderF3();
                            RefreshTime = DateTime.Now;
                            refreshFlagF3 = false;
                        }    
                    break;
                    //F4查询成交
                    case 2:
                        // Same throttle rule, with refreshFlagF4 as the override.
                        if (refreshFlagF4 || ((DateTime.Now - RefreshTime).TotalSeconds >= d))
                        {
                            QueryTrade();
                            RefreshTime = DateTime.Now;
                            refreshFlagF4 = false;
                        }
                    break;
                    //查询持仓明细
                    case 3:
                    #region L2 QueryLevel
                        // Same throttle rule, with refreshFlagF5 as the override.
                        if (refreshFlagF5 || ((DateTime.Now - RefreshTime).TotalSeconds >= d))
                        {
                            QueryHoldDetailF5();
                            RefreshTime = DateTime.Now;
                            refreshFlagF5 = false;
                        }
                        
                        break;

                    #endregion
                    //持仓统计
                    case 4:
                        // Same throttle rule, with refreshFlagF6 as the override.
                        if (refreshFlagF6 || ((DateTime.Now - RefreshTime).TotalSeconds >= d))
                        {
                            QueryHold();
                            RefreshTime = DateTime.Now;
                            refreshFlagF6 = false;
                        }   
                        break;
                    //F7资金
                    case 5:
                        #region F7
                        
                        // Firm funds are queried only for a Member, while firm info is queried for
                        // everyone. Neither is throttled; refreshFlagF7 is cleared here but not
                        // read.
                        if (identity == EIdentity.Member)
                        {
                            QueryFirmFunds();
                        }

                        QueryFirmInfo();
                        RefreshTime = DateTime.Now;
                        refreshFlagF7 = false;
                        break;
                        #endregion
                    //F8商品信息
                    case 6:
                        // The F8 tab starts a new asynchronous commodity query on every call, with
                        // no throttle check.
                        QueryCommodityInfo();
                        break;
                    case 7:
                        // Tab 7 holds different content per identity: delivery applications for a
                        // Client and alert information for a Member. A user with any other
                        // identity gets nothing here.
                        if (identity == EIdentity.Client)
                        {
                            QueryDeliveryApplyF9();
                        }
                        else if (identity == EIdentity.Member)
                        {
                            //客户预警
                            QueryAlertInfo();
                        }

                        break;
                    //F10预警信息
                    case 8:
                        // Tab 8 is only reachable through F10 when the user is not a Member.
                        QueryAlertInfo();        
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the selected query is logged with its message only, so one
                // failing tab does not stop later calls.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询Tab页数据出错，错误原因为：" + ex.Message);
            }
        }

        /// <summary>
        /// The trade controls are repositioned against the quote card's new size after its layout
        /// is resumed.
        /// </summary>
        private void pnlQuoteCard_Resize(object sender, EventArgs e)
        {
            pnlQuoteCard.ResumeLayout();
            MoveTradeCtrlPositions(pnlQuoteCard);
        }

        /// <summary>
        /// Runs the Member refresh on its own interval and keeps the local copy of server time
        /// moving between server updates.
        /// </summary>
        private void timeLock_Tick(object sender, EventArgs e)
        {
            try
            {
                EIdentity identity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                //会员刷新时间
                if ((DateTime.Now - timerMemberRefresh).TotalSeconds >= Config.MemberRefreshtime && identity == EIdentity.Member)
                {
                    // For a Member, the customer refresh runs once Config.MemberRefreshtime
                    // seconds have passed. The timestamp is reset afterwards, so the next refresh
                    // waits a full interval again.
                    UpdateMember();
                    timerMemberRefresh = DateTime.Now;
                }
                var second = new TimeSpan(0, 0, 1);
                // The server time is advanced by exactly one second per tick, whatever the timer's
                // real interval is.
                QuoteMemoryData.GetInstance().QuoteServerTime += second;
                if (refreshFlag)
                {
                    // UpdateRefreshFlag is called only while refreshFlag is set.
                    UpdateRefreshFlag();                     
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("timeLock出错，错误原因为：" + ex.Message);
            }

        }

        /// <summary>
        /// 刷新会员端数据，2013年8月9日
        /// </summary>
        private void UpdateMember()
        {
            //将会员端的刷新放在一个定时器里
            if (tabControlEx1.SelectedIndex == 0)
            {
                // Only tabs 0 and 5 get the customer holdings and funds refresh. On other tabs the
                // timer only updates its timestamp.
                QueryCustomerHoldF2();
                QueryCustomerFundsF2();
                UpdateCustomerDataGrid();
                UpdateMemberFundsDataGrid();
            }
            else if (tabControlEx1.SelectedIndex == 5)
            {
                QueryCustomerHoldF2();
                QueryCustomerFundsF2();
                UpdateCustomerDataGrid();
                UpdateMemberFundsDataGrid();
            }
        }

        /// <summary>
        /// 添加行情数据
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {

            #region MHQarea
                // Each quote timer tick does all of its work in AddHQData.
                AddHQData();
            #endregion 
        }

        /// <summary>
        /// 行情自动刷新时，向行情列表添加数据
        /// </summary>
        private void AddHQData()
        {
            try
            {
                // HQRefreshCount is read, reset and incremented only under objHQRefreshCount. The
                // threshold check works on this local copy.
                int refreshCount = 0;
                lock (objHQRefreshCount)
                {
                    // The copy is compared with Config.HQRefreshTime / timerHQ.Interval. For
                    // example, 3000 and 500 give a threshold of 6 ticks.
                    refreshCount = HQRefreshCount;
                }

                //行情自动刷新，在指定时间进行一次刷新
                if ((Config.HQRefreshTime / timerHQ.Interval) <= refreshCount)
                {
                    // The multi-holding detail query runs only when refreshHoldDetailInfo is 0 and
                    // tab 0 is not the one showing.
                    if (refreshHoldDetailInfo == 0)
                    {
                        // 查询持仓统计
                        if (tabControlEx1.SelectedIndex != 0)
                        {
                            QueryMuchHoldDetailF2();
                        }
                    }

                    lock (objHQRefreshCount)
                    {
                        // The counter is reset to 0, and the increment at the end of this tick
                        // makes it 1. With a threshold of 6, the check passes again on the sixth
                        // tick after this one, so the refresh runs every sixth tick.
                        HQRefreshCount = 0;
                    }
                    EIdentity identity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                    // The quote refresh differs by identity: UpMemberDateHQ for a Member and
                    // UpDateHQ for a Client.
                    if (identity == EIdentity.Member)
                    {
                        UpMemberDateHQ();
                    }
                    else if (identity == EIdentity.Client)
                    {
                        //刷新经纪人F8行情
                        UpDateHQ();
                    }
                }
                //设置指定向行情列表中添加数据，时间到了就不添加数据
                TimerQueryTime();

                lock (objHQRefreshCount)
                {
                    // The counter is incremented on every tick, including the tick that reset it.
                    HQRefreshCount++;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged, and it also skips the increment for that tick.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("添加行情数据出错，错误原因为：" + ex.Message);
            }
        }

        private void buttonUnLock_Click(object sender, EventArgs e)
        {
        }

        private void splitContainerAll_Panel2_Resize(object sender, EventArgs e)
        {
            // Panel2 resizes re-layout the trade controls held in panAll.
            MoveHTradeCtrlPositions(panAll);
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            this.Focus();
            // isFormShown is set before any loading, so MainForm_VisibleChanged skips its refresh
            // until the first Shown event.
            isFormShown = true;
            // Commodity info is added before the combos are initialised, and timerHQ starts only
            // after both, so AddHQData never ticks before this setup.
            AddCommodityInfoSync();

            InitCobInfo();
            timerHQ.Start();
        }

        /// <summary>
        /// 初始化下拉框
        /// </summary>
        private void InitCombox(object o)
        {
            // The handle returns object, so the cast throws if the runtime type differs.
            Dictionary<string, CommodityCollectionVO> commodityCollectionDic = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

            // With no commodities, the combos and the quote card are left untouched.
            if (commodityCollectionDic == null || commodityCollectionDic.Count == 0)
                return;
            EIdentity identity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);


            // A Client builds the quote card from CommDataCollectionHandle data and a Member from
            // MemberCommDataColletionHandle data. Any other identity changes nothing.
            if (identity == EIdentity.Client)
            {
                Dictionary<string, CommDataCollectionVO> commDataCollectionDic = (Dictionary<string, CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();
                if (commodityCollectionDic != null && commDataCollectionDic != null)
                {
                    // The dictionary values are copied into a list, the form FillHQ is given here.
                    List<CommDataCollectionVO> commDataCollectionList = new List<CommDataCollectionVO>();
                    foreach (CommDataCollectionVO commDataCollection in commDataCollectionDic.Values)
                    {

                        commDataCollectionList.Add(commDataCollection);
                    }
                    // The quote card is rebuilt and filled before the trade controls and the quote
                    // grid are refreshed with a null argument.
                    InitQuoteCard();
                    FillHQ(commDataCollectionList);
                    UpDataTradeCtrl(null);
                    UPDataHQDataGrid(null);
                    

                    foreach (KeyValuePair<string, CommodityCollectionVO> kvp in commodityCollectionDic)
                    {
                        // A name is added to all three combos only if cboCommodityName lacks it.
                        // This skips duplicate names and keeps the combos aligned as long as they
                        // start aligned.
                        if (!this.cboCommodityName.Items.Contains(kvp.Value.CommodityName))
                        {
                            this.cboCommodityName.Items.Add(kvp.Value.CommodityName);
                            this.cboCommodityNameF4.Items.Add(kvp.Value.CommodityName);
                            this.cboCommodityNameF8.Items.Add(kvp.Value.CommodityName);
                        }
                    }

                    if (QuoteTradeView.Library.QuoteSetInfo.HQAgreement == 1)
                    {
                        // The agreement style is applied only when HQAgreement is 1.
                        // MainForm_SizeChanged applies the same check.
                        HQAgreementStyle(QuoteTradeView.Library.QuoteSetInfo.HQAgreement);
                    }
                   
                    // Setting index 0 raises cboCommodityNameF8_SelectedIndexChanged when the
                    // selection changes. That fills the F8 panel only if CommodityInfoList is
                    // already loaded.
                    cboCommodityNameF8.SelectedIndex = 0;
                }
            }
            else if (identity == EIdentity.Member)
            {
                // The Member branch repeats the Client steps with member quote data.
                Dictionary<string, CommDataMemberCollectionVO> commDataMemberCollectionDic = (Dictionary<string, CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                if (commodityCollectionDic != null && commDataMemberCollectionDic != null)
                {
                    List<CommDataMemberCollectionVO> commDataCollectionList = new List<CommDataMemberCollectionVO>();
                    foreach (CommDataMemberCollectionVO commDataCollection in commDataMemberCollectionDic.Values)
                    {
                        commDataCollectionList.Add(commDataCollection);
                    }

                    InitQuoteCard();

                    FillHQ(commDataCollectionList);
                    UpDataTradeCtrl(null);
                    UPDataHQDataGrid(null);

                    foreach (KeyValuePair<string, CommodityCollectionVO> kvp in commodityCollectionDic)
                    {
                        if (!this.cboCommodityName.Items.Contains(kvp.Value.CommodityName))
                        {
                            this.cboCommodityName.Items.Add(kvp.Value.CommodityName);
                            this.cboCommodityNameF4.Items.Add(kvp.Value.CommodityName);
                            this.cboCommodityNameF8.Items.Add(kvp.Value.CommodityName);
                        }
                    }

                    if (QuoteTradeView.Library.QuoteSetInfo.HQAgreement == 1)
                    {
                        HQAgreementStyle(QuoteTradeView.Library.QuoteSetInfo.HQAgreement);
                    }
                    
                    cboCommodityNameF8.SelectedIndex = 0;
                }
            }


        }

        private void button1_Click(object sender, EventArgs e)
        {
            // button1 toggles timer1, which reloads the layout file on each of its ticks.
            timer1.Enabled = !timer1.Enabled;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Control rectangles are reloaded from the layout xml and reapplied. The F8 panel
            // sizing also reads this ControlsRectangle.
            ControlsRectangle = ControlsConfig.GetControlInfo("QuoteModule/Config/QuoteTrade.xml");
            SetLocation();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Null sender and args are passed, which button2_Click does not read.
            button2_Click(null, null);
        }

        private void MainForm_VisibleChanged(object sender, EventArgs e)
        {
            // The refresh runs only when the form becomes visible after its first Shown event.
            if (isFormShown && this.Visible)
            {
                EIdentity identity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                if (identity == EIdentity.Member)
                {
                    QueryFirmFunds();
                }
                QueryFirmInfoLable();
                // UpdateRefreshFlag runs before TabSelect, so any flags it sets are seen by the
                // tab's throttle check.
                UpdateRefreshFlag();
                // Passing null uses TabSelect's default 5-second throttle.
                TabSelect(null);
            }
        }

        /// <summary>
        /// 快捷键F2-F10
        /// 3.3 根据集团反馈修改修改快捷菜单
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The identity is read on every key press, including keys that fall to the default
            // case.
            EIdentity identity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
            // keyData carries modifier bits, so combinations such as Shift+F2 match no case and go
            // to base processing.
            switch (keyData)
            { 
                case Keys.F2:
                    this.tabControlEx1.SelectedIndex = 0;
                    break;
                case Keys.F3:
                    this.tabControlEx1.SelectedIndex = 1;
                    break;
                case Keys.F4:
                    this.tabControlEx1.SelectedIndex = 2;
                    break;
                case Keys.F5:
                    this.tabControlEx1.SelectedIndex = 3;
                    break;
                case Keys.F6:
                    this.tabControlEx1.SelectedIndex = 4;
                    break;
                case Keys.F7:
                    this.tabControlEx1.SelectedIndex = 5;
                    break;
                case Keys.F8:
                    this.tabControlEx1.SelectedIndex = 6;
                    break;
                case Keys.F9:
                        // F9 selects tab 7 only for a Client. For other identities the key is
                        // still reported as handled and the tab does not change.
                        if (identity == EIdentity.Client)
                        {
                            this.tabControlEx1.SelectedIndex = 7;
                        }
                    break;
                case Keys.F10:
                        // F10 opens alert information: tab 7 for a Member and tab 8 for everyone
                        // else, matching TabSelect.
                        if (identity == EIdentity.Member)
                        {
                            this.tabControlEx1.SelectedIndex = 7;
                        }
                        else
                        {
                            this.tabControlEx1.SelectedIndex = 8;
                        }

                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            // F2 to F10 are reported as handled, so they do not reach the focused control; other
            // keys go through normal processing.
            return true;
        }

        private void labCommodityFlagIDValue_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip appears only when the ID is longer than 10 characters, the length at
            // which the label shows a truncated value. The tip shows the full ID.
            if (CommodityFlagIDValue.Length > 10)
            {
                roundTip.TipBack = SysColors.TradeTipControlBackColor;
                // The tip font is sized with a Graphics created from the form.
                Font tipFont = SysFont.GetFont(EFontSize.Fourteen, this.CreateGraphics());
                roundTip.TipFont = tipFont;
                roundTip.TipContentColor = SysColors.TradeTipFontColor;
                roundTip.TipBorderColor = SysColors.TradeTipBorderColor;
                roundTip.ShowTip(labCommodityFlagIDValue, CommodityFlagIDValue);
            }
        }

        private void labCommodityFlagIDValue_MouseLeave(object sender, EventArgs e)
        {
            roundTip.HideTip();
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Resizing reapplies the agreement style only when HQAgreement is 1.
            if (QuoteTradeView.Library.QuoteSetInfo.HQAgreement == 1)
            {
                HQAgreementStyle(QuoteTradeView.Library.QuoteSetInfo.HQAgreement);
            }
        }

        /// <summary>
        /// 初始化F8商品面板中的列信息
        /// </summary>
        private void InitCommodityInfoColumnInfo()
        {
            //清空列
            commoditypnlList.Clear();
            // Both scrollbars of the F8 container get the custom style before panels are added.
            DataGridViewHandle.SetScrollVStyle(pnlCommodityControl);
            DataGridViewHandle.SetScrollHStyle(pnlCommodityControl);
            //根据当前用户读取不同的ini文件
            string[] arrayString = null;
            // The field list comes from a different ini file and section for a Client and for a
            // Member.
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Client)
            {
                commodityInfoIniFile = new IniFile(String.Format("{0}{1}", EnvironmentUtil.GetFullPath(@"QuoteModule/Config/QuoteItems/"), "QuoteCommodityInfo.ini"));
                string str = commodityInfoIniFile.IniReadValue("CommodityInfo", "CommodityInfo");
                // The value is a semicolon-separated list of field names. For example, "A;B;C"
                // yields three entries, and each entry other than the two ID fields gets its own
                // panel.
                arrayString = str.Split(new char[] { ';' });
            }
            else if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member)
            {
                commodityInfoIniFile = new IniFile(String.Format("{0}{1}", EnvironmentUtil.GetFullPath(@"QuoteModule/Config/QuoteItems/"), "QuoteCommodityInfoMember.ini"));
                string str = commodityInfoIniFile.IniReadValue("CommodityInfoMember", "CommodityInfoMember");
                arrayString = str.Split(new char[] { ';' });
            }

            foreach (string s in arrayString)
            {
                // CommodityID and CommodityName get no panel because they are shown in
                // labCommodityFlagIDValue and labCommodityFlagNameValue.
                if (s != "CommodityID" && s != "CommodityName")
                {
                    commodityItemList.Add(s);
                    commodityInfoTextList.Add(ReaderResourceObject.GetResourceString(s));

                    OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel pnl = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
                    pnl.Name = s;
                    // Every panel takes the same size, the width and height of the
                    // CommodityControlMargin rectangle.
                    pnl.Size = new System.Drawing.Size(ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Width, ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Height);
                    // The caption label is added first and the "0.00" value label second. So panel
                    // i owns labels 2i and 2i+1, and both labels carry the field name that the
                    // fill code looks up.
                    commoditycolumnLabelList.Add(AddLabel(pnl, s, ReaderResourceObject.GetResourceString(s)));
                    commoditycolumnLabelList.Add(AddLabel(pnl, s, "0.00"));
                    commoditypnlList.Add(pnl);
                    this.pnlCommodityControl.Controls.Add(pnl);
                }
            }
            // The container is sized from the layout before the panels are positioned, because the
            // wrap width is read from the pnlCommodityControl rectangle.
            SetCommodityControl(pnlCommodityControl);
            AddCommodityControl();
        }

        /// <summary>
        /// 添加F8商品系数信息
        /// </summary>
        private void AddCommodityControl()
        {
            // With no labels there is nothing to position.
            if (commoditycolumnLabelList == null || commoditycolumnLabelList.Count <= 0)
            {
                return;
            }
            // The margin rectangle's X is the horizontal gap, its Y is both the top offset and the
            // vertical gap, and its Width and Height are the panel size.
            int commodityx = 0;
            int commodityy = ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Y;
            int commoditywidth = ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Width;
            int commodityheight = ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Height;
            // The current scroll offsets are subtracted so panels land at their logical positions
            // even while the container is scrolled.
            int hscroll = this.pnlCommodityControl.HorizontalScroll.Value;
            int vscroll = this.pnlCommodityControl.VerticalScroll.Value;

            for (int i = 0; i < commoditypnlList.Count; i++)
            {
                // A row wraps when the next panel would reach the container width. For example,
                // with a width of 500, panels 150 wide and X = 10, x runs 0, 160, 320, and 480 +
                // 150 = 630 wraps, so three panels fit per row.
                if (commodityx + commoditywidth >= ControlsRectangle["CommodityInfo"]["pnlCommodityControl"].Width)
                {
                    commodityx = 0;
                    commodityy += commodityheight + ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].Y;
                }
                commoditypnlList[i].Location = new Point(commodityx - hscroll, commodityy - vscroll);
                // This relies on the label list holding exactly two labels per panel, in panel
                // order.
                SetLabelPosition(commoditypnlList[i], commoditycolumnLabelList[i * 2], commoditycolumnLabelList[2 * i + 1]);
                commodityx += commoditywidth + ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].X;
            }
        }

        private void SetLabelPosition(Panel pnl, Label key, Label value)
        {
            // Text is measured with SixTeenFont, the font AddLabel gives every label.
            Graphics g = this.CreateGraphics();
            SizeF keySize = g.MeasureString(key.Text, QuoteFont.SixTeenFont);
            SizeF valueSize = g.MeasureString(value.Text, QuoteFont.SixTeenFont);
            var d = ControlsRectangle["CommodityInfo"]["CommodityControlMargin"].X;

            // The caption, gap and value are centred as one vertical block, with the margin's X
            // used as the gap. For example, a height of 80, text heights of 20 and d = 10 put the
            // caption at y = 15 and the value at y = 45.
            key.Location = new Point((int)(pnl.Width - keySize.Width) / 2, (int)(pnl.Height / 2 - ((keySize.Height + d + valueSize.Height) / 2)));
            value.Location = new Point((int)((pnl.Width - valueSize.Width) / 2), pnl.Height / 2 + d / 2);
        }

        private Label AddLabel(OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel pnl, string name, string text)
        {
            // The panel colours are set on each call, so the second label of a panel sets them
            // again.
            pnl.BorderColor = SysColors.TextBoxBorderColor;
            pnl.BackColor = SysColors.PanelBackColor;
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Font = QuoteFont.SixTeenFont;
            lbl.Name = name;
            lbl.Text = text;
            // The label background copies the panel's colour so the label blends into the panel.
            lbl.BackColor = pnl.BackColor;
            lbl.ForeColor = SysColors.ForeColor;
            pnl.Controls.Add(lbl);
            return lbl;
        }

        private void SetCommodityControl(Control control)
        {
            // The layout is applied only when the xml has a CommodityInfo entry under the
            // control's name. Otherwise the control keeps its current bounds.
            if (ControlsRectangle.ContainsKey("CommodityInfo") && ControlsRectangle["CommodityInfo"].ContainsKey(control.Name))
            {
                control.Location = new Point(ControlsRectangle["CommodityInfo"][control.Name].X, ControlsRectangle["CommodityInfo"][control.Name].Y);
                control.Size = new Size(ControlsRectangle["CommodityInfo"][control.Name].Width, ControlsRectangle["CommodityInfo"][control.Name].Height);
            }
        }

        /// <summary>
        /// 初始化商品信息cbo
        /// </summary>
        private void InitCommodityInfoCbo()
        {
            // Unlike InitCombox, this clears the F8 combo first, so only the current commodity
            // names remain.
            this.cboCommodityNameF8.Items.Clear();
            Dictionary<string, CommodityCollectionVO> commodityCollectionDic = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

            if (commodityCollectionDic == null || commodityCollectionDic.Count == 0)
                return;
            foreach (KeyValuePair<string, CommodityCollectionVO> kvp in commodityCollectionDic)
            {
                if (!this.cboCommodityNameF8.Items.Contains(kvp.Value.CommodityName))
                {
                    this.cboCommodityNameF8.Items.Add(kvp.Value.CommodityName);
                }
            }

            // Selecting index 0 raises the selection handler, which fills the panel once
            // CommodityInfoList is loaded.
            this.cboCommodityNameF8.SelectedIndex = 0;
        }

        private void cboCommodityNameF8_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing can be shown until FillCommodityInfo has stored a query result.
            if (CommodityInfoList == null||CommodityInfoList.Count==0)
            {
                return;
            }
            CommodityCollectionVO currentVo = new CommodityCollectionVO();
            try
            {
                bool getVo = false;
                // The first commodity whose CommodityName equals the combo text is used.
                for (int i = 0; i < CommodityInfoList.Count; i++)
                {
                    if (this.cboCommodityNameF8.Text.Equals(CommodityInfoList[i].CommodityName))
                    {
                        getVo = true;
                        currentVo = CommodityInfoList[i];
                        break;
                    }
                }
                if (!getVo)
                {
                    // This return, like the one above, leaves the method before the re-layout at
                    // the end.
                    return;
                }

                CommodityFlagIDValue = GetFirmFundInfo("CommodityID", currentVo);

                // IDs over 10 characters are cut to 10 plus "...". The MouseEnter tooltip shows
                // the full value.
                if (CommodityFlagIDValue.Length > 10)
                    labCommodityFlagIDValue.Text = CommodityFlagIDValue.Substring(0, 10) + "...";
                else
                    labCommodityFlagIDValue.Text = CommodityFlagIDValue;
                labCommodityFlagNameValue.Text = GetFirmFundInfo("CommodityName", currentVo);
                // Entries named DelayFeeCoefficient or DelayFeeAlgr are removed from the label
                // list, the panel list and the container. Stepping i back after a removal keeps
                // the next entry from being skipped.
                for (int i = 0; i < commoditycolumnLabelList.Count; i++)
                {
                    if (commoditycolumnLabelList[i].Name == "DelayFeeCoefficient" || commoditycolumnLabelList[i].Name == "DelayFeeAlgr")
                    {
                        commoditycolumnLabelList.Remove(commoditycolumnLabelList[i]);
                        i--;
                    }
                }
                for (int i = 0; i < commoditypnlList.Count; i++)
                {
                    if (commoditypnlList[i].Name == "DelayFeeCoefficient" || commoditypnlList[i].Name == "DelayFeeAlgr")
                    {
                        commoditypnlList.Remove(commoditypnlList[i]);
                        i--;
                    }
                }
                for (int i = 0; i < this.pnlCommodityControl.Controls.Count; i++)
                {
                    if (this.pnlCommodityControl.Controls[i] is OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel)
                    {
                        if (this.pnlCommodityControl.Controls[i].Name == "DelayFeeCoefficient" || this.pnlCommodityControl.Controls[i].Name == "DelayFeeAlgr")
                        {
                            this.pnlCommodityControl.Controls.Remove(this.pnlCommodityControl.Controls[i]);
                            i -= 3;
                        }
                    }
                }
                // The loop steps through caption/value pairs. The caption's Name selects the
                // field, and its value is written into the paired label.
                for (int i = 0; i < commoditycolumnLabelList.Count; i = i + 2)
                {
                    commoditycolumnLabelList[i + 1].Text =GetFirmFundInfo(commoditycolumnLabelList[i].Name, currentVo);
                }

                // The default coefficients are added before the commodity's own, both from the
                // selected commodity.
                AddDefaultCoefficient(currentVo);
                AddCoefficient(currentVo);

            }
            catch (Exception ex)
            {
            }
            // The re-layout also runs after an exception, which the empty catch above swallows.
            AddCommodityControl();
        }

        /// <summary>
        /// 加载商品信息
        /// </summary>
        private void QueryCommodityInfo()
        {
            // The query uses an empty condition object. The service is created on first use and
            // reused afterwards.
            WaitCallback callBack = new WaitCallback(FillCommodityInfoCallback);
            CommodityInfoQueryConditionVO condition = new CommodityInfoQueryConditionVO();
            if (commodityInfoQueryService == null)
            {
                commodityInfoQueryService = new CommodityInfoQueryService();
            }
            try
            {
                // The result arrives later through FillCommodityInfoCallback. Only exceptions
                // thrown while starting the query are caught here.
                commodityInfoQueryService.QueryCommodityByAsync(condition, callBack);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询商品信息出错，错误原因：" + ex.Message);
            }

        }

        private void FillCommodityInfoCallback(object o)
        {
            SendOrPostCallback d = new SendOrPostCallback(FillCommodityInfo);
            // Send runs FillCommodityInfo synchronously on the captured UI context. The calling
            // thread waits until the labels are filled.
            synchronizationContest.Send(d, o);
        }

        public void FillCommodityInfo(Object o)
        {
            try
            {
                // Each result replaces the stored list, even when empty. A result of another type
                // throws on the cast, which the catch below logs.
                CommodityInfoList = (List<CommodityCollectionVO>)o;
                if (CommodityInfoList == null || CommodityInfoList.Count == 0)
                {
                    return;
                }
                CommodityCollectionVO currentVo = new CommodityCollectionVO();
                bool getVo = false;
                // The combo's current text selects the commodity, as in the selection handler.
                for (int i = 0; i < CommodityInfoList.Count; i++)
                {
                    if (this.cboCommodityNameF8.Text.Equals(CommodityInfoList[i].CommodityName))
                    {
                        getVo = true;
                        currentVo = CommodityInfoList[i];
                        break;
                    }
                }
                if (!getVo)
                {
                    return;
                }
                // Entries named DelayFeeCoefficient or DelayFeeAlgr are cleared first, as in the
                // selection handler, before the coefficient methods run again.
                for (int i = 0; i < commoditycolumnLabelList.Count; i++)
                {
                    if (commoditycolumnLabelList[i].Name == "DelayFeeCoefficient" || commoditycolumnLabelList[i].Name == "DelayFeeAlgr")
                    {
                        commoditycolumnLabelList.Remove(commoditycolumnLabelList[i]);
                        i--;
                    }
                }
                for (int i = 0; i < commoditypnlList.Count; i++)
                {
                    if (commoditypnlList[i].Name == "DelayFeeCoefficient" || commoditypnlList[i].Name == "DelayFeeAlgr")
                    {
                        commoditypnlList.Remove(commoditypnlList[i]);
                        i--;
                    }
                }
                for (int i = 0; i < this.pnlCommodityControl.Controls.Count; i++)
                {
                    if (this.pnlCommodityControl.Controls[i] is OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel)
                    {
                        if (this.pnlCommodityControl.Controls[i].Name == "DelayFeeCoefficient" || this.pnlCommodityControl.Controls[i].Name == "DelayFeeAlgr")
                        {
                            this.pnlCommodityControl.Controls.Remove(this.pnlCommodityControl.Controls[i]);
                            i -= 3;
                        }
                    }
                }
                CommodityFlagIDValue = GetFirmFundInfo("CommodityID", currentVo);
                if (CommodityFlagIDValue.Length > 10)
                    labCommodityFlagIDValue.Text = CommodityFlagIDValue.Substring(0, 10) + "...";
                else
                    labCommodityFlagIDValue.Text = CommodityFlagIDValue;
                labCommodityFlagNameValue.Text = GetFirmFundInfo("CommodityName", currentVo);
                // Each value label is filled from the field named by its paired caption label.
                for (int i = 0; i < commoditycolumnLabelList.Count; i = i + 2)
                {
                    commoditycolumnLabelList[i + 1].Text = GetFirmFundInfo(commoditycolumnLabelList[i].Name, currentVo);
                }

                // The default coefficients are applied before the commodity's own, as in the
                // selection handler.
                AddDefaultCoefficient(currentVo);
                AddCoefficient(currentVo);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("填充F8商品信息datagridview出错，错误原因：" + ex.Message);

            }
            // The panels are re-laid out after filling, and also after a logged failure, but not
            // after an early return.
            AddCommodityControl();
        }
    }
}
