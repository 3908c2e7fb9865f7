/*
 * Lays out and styles the main trading window, polls the server for its time and system status,
 * and reacts to trade and connection messages. SetFont builds the shared QuoteFont sizes and may
 * raise FormStyleConfig.scaleX, which SetLocation then reads when it places the top-menu buttons,
 * so the order of those two calls changes the layout. TimerQueryTime counts ticks and fires
 * QuerySystemTime and QuerySysState together; each starts an async query whose callback is moved
 * onto the UI thread through synchronizationContest.Send. The result handlers update
 * QuoteMemoryData and publish status, time and trade-day messages to TitleForm. DefWndProc routes
 * custom window messages to the trade, break and error handlers, and InitData loads the first data
 * set by user identity.
 */
using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QuoteService.Enum;
using QuoteTradeView.Library;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using QuoteService;
using QuoteService.Service;
using SYSCommon;
using SYSCommon.Library;
using UtilCommon;
using UtilSendMessage.Enum;
using UtilSendMessage.SendMessage;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;

namespace QuoteTradeView
{
    /// <summary>
    /// 类功能描述：主界面类
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// 设置坐标
        /// </summary>
        private void SetLocation()
        {
            pnlTopMenu.Height = ControlsRectangle["MainForm"]["pnlTopMenu"].Height;
            // Only Label children go through SetControl1 here; the top-menu buttons are placed one
            // by one below.
            foreach (Control item in pnlTopMenu.Controls)
            {
                if (item is System.Windows.Forms.Label)
                {
                    SetControl1(item);
                }
            }
            SetControlPading(btnHQAnalyze);
            SetControlPading(btnOpenWarehouse);
            SetControlPading(btnCloseWarehouse);
            SetControlPading(btnAlert);
            SetControlPading(btnConfig);

            // Location
            btnHQAnalyze.Location = new Point((pnlTopMenu.Width - SYSCommon.Library.ControlLayout.ResizeWidth((int)(380 * FormStyleConfig.scaleX))), ControlsRectangle["MainForm"][btnHQAnalyze.Name].Y);
            // The buttons are anchored to the panel's right edge: X is the panel width minus a
            // scaled offset. With scaleX 1 and ResizeWidth leaving values unchanged, btnConfig
            // sits 70 px from the right edge, btnAlert 140, btnCloseWarehouse 215,
            // btnOpenWarehouse 290 and btnHQAnalyze 380. The Y values come from the layout table.
            btnOpenWarehouse.Location = new Point((pnlTopMenu.Width - SYSCommon.Library.ControlLayout.ResizeWidth((int)(290 * FormStyleConfig.scaleX))), ControlsRectangle["MainForm"][btnOpenWarehouse.Name].Y);
            btnCloseWarehouse.Location = new Point((pnlTopMenu.Width - SYSCommon.Library.ControlLayout.ResizeWidth((int)(215 * FormStyleConfig.scaleX))), ControlsRectangle["MainForm"][btnCloseWarehouse.Name].Y);
            btnAlert.Location = new Point((pnlTopMenu.Width - SYSCommon.Library.ControlLayout.ResizeWidth((int)(140 * FormStyleConfig.scaleX))), ControlsRectangle["MainForm"][btnAlert.Name].Y);
            btnConfig.Location = new Point((pnlTopMenu.Width - SYSCommon.Library.ControlLayout.ResizeWidth((int)(70 * FormStyleConfig.scaleX))), ControlsRectangle["MainForm"][btnConfig.Name].Y);

            // Top padding comes from the "<button>.Padding" layout entry's Y, and bottom padding
            // from that entry's Height minus 9.
            btnHQAnalyze.Padding = new Padding(0, ControlsRectangle["MainForm"]["btnHQAnalyze.Padding"].Y, 0, ControlsRectangle["MainForm"]["btnHQAnalyze.Padding"].Height-9);
            btnOpenWarehouse.Padding = new Padding(0, ControlsRectangle["MainForm"]["btnOpenWarehouse.Padding"].Y, 0, ControlsRectangle["MainForm"]["btnOpenWarehouse.Padding"].Height-9);
            btnCloseWarehouse.Padding = new Padding(0, ControlsRectangle["MainForm"]["btnCloseWarehouse.Padding"].Y, 0, ControlsRectangle["MainForm"]["btnCloseWarehouse.Padding"].Height-9);
            btnAlert.Padding = new Padding(0, ControlsRectangle["MainForm"]["btnAlert.Padding"].Y, 0, ControlsRectangle["MainForm"]["btnAlert.Padding"].Height-9);
            btnConfig.Padding = new Padding(0, ControlsRectangle["MainForm"]["btnConfig.Padding"].Y, 0, ControlsRectangle["MainForm"]["btnConfig.Padding"].Height-9);

            // Size 11 is the fallback size SetFont gives FourTeenFont when the system font is 10
            // or smaller. The check reads the font the button has before this method sets
            // buttonfont further down.
            if (this.btnOpenWarehouse.Font.Size == 11)
            {
                // The integer cast often yields 0. With controlScaleX 1: 11/1/14 ≈ 0.79, halved ≈
                // 0.39, giving 0, so nothing moves. With controlScaleX 0.25: 44/14 ≈ 3.14, halved
                // ≈ 1.57, giving 1, so each button moves up 1 and grows by 2, keeping its vertical
                // centre.
                int tempPaddingHeight = (int)((11 / SYSCommon.Library.ControlLayout.controlScaleX / 14f) / 2);
                btnHQAnalyze.Location = new Point(btnHQAnalyze.Location.X, btnHQAnalyze.Location.Y - tempPaddingHeight);
                btnHQAnalyze.Height += tempPaddingHeight * 2;
                btnOpenWarehouse.Location = new Point(btnOpenWarehouse.Location.X, btnOpenWarehouse.Location.Y - tempPaddingHeight);
                btnOpenWarehouse.Height += tempPaddingHeight * 2;
                btnCloseWarehouse.Location = new Point(btnCloseWarehouse.Location.X, btnCloseWarehouse.Location.Y - tempPaddingHeight);
                btnCloseWarehouse.Height += tempPaddingHeight * 2;
                btnAlert.Location = new Point(btnAlert.Location.X, btnAlert.Location.Y - tempPaddingHeight);
                btnAlert.Height += tempPaddingHeight * 2;
                btnConfig.Location = new Point(btnConfig.Location.X, btnConfig.Location.Y - tempPaddingHeight);
                btnConfig.Height += tempPaddingHeight * 2;
            }


            // The splitter positions are fixed design values (340 high, 840 wide) scaled through
            // ControlLayout.
            splitContainer1.SplitterDistance = ControlLayout.ResizelHeight(340);
            splitHQ.SplitterDistance = ControlLayout.ResizeWidth(840);

            SetControl1(dgvHQ);

            splitContainer1.Panel2.Padding = new Padding(0, ControlsRectangle["MainForm"]["splitContainer1.Panel2"].Y, 0, 0);
            // The tab item height is 12 more than the layout entry; the width is taken as it is.
            this.tabControlEx1.ItemSize = new Size(ControlsRectangle["MainForm"]["tabControlEx1ItemSize"].Width, ControlsRectangle["MainForm"]["tabControlEx1ItemSize"].Height + 12);
            tabControlEx1.TabSplit = ControlLayout.ResizelHeight(10);
            this.splitContainer2.SplitterWidth = ControlLayout.ResizelHeight(10);
            this.splitContainer3.SplitterWidth = ControlLayout.ResizelHeight(10);

            //检查当前用户身份
            EIdentity identity = (EIdentity)ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
            // Customers (EIdentity.Client: hold details and stop orders) get a two-way split of the
            // overview. Members (plus their customers' holdings and funds) get thirds, and only in
            // that case is splitContainer3 sized.
            if (identity == EIdentity.Client)
            {
                // A two-way split: a tab height of 600 puts the splitter at 300.
                splitContainer2.SplitterDistance = this.tabOverviewF2.Height / 2;
                // The horizontal scrollbar of the customer-hold grid is hidden only for Client
                // users.
                this.dgvCustomerHold.IsScrollHVisible = false;
            }
            else
            {
                // Both splitters get a third of the same tab height: 600 gives 200 each.
                splitContainer2.SplitterDistance = this.tabOverviewF2.Height / 3;
                splitContainer3.SplitterDistance = this.tabOverviewF2.Height / 3;
            }


            pnllabHoldDetailF2.Width = ControlsRectangle["MainForm"][pnllabHoldDetailF2.Name].Width;

            labHoldDetail.Padding = new Padding(0, ControlsRectangle["MainForm"][labHoldDetail.Name].Y, 0, 0);
            pnlZhijianCustomer.Width = ControlsRectangle["MainForm"][pnlZhijianCustomer.Name].Width;

            labZhiJianOrder.Padding = new Padding(0, ControlsRectangle["MainForm"][labZhiJianOrder.Name].Y, 0, 0);

            labCustomerHold.Padding = new Padding(0, ControlsRectangle["MainForm"][labCustomerHold.Name].Y, 0, 0);
            pnllabMemberFund.Width = ControlsRectangle["MainForm"][pnllabMemberFund.Name].Width;
            labMemberFund.Padding = new Padding(0, ControlsRectangle["MainForm"][labMemberFund.Name].Y, 0, 0);

            //委托查询条件

            pnlOrderQueryCondition.Height = ControlsRectangle["MainForm"][pnlOrderQueryCondition.Name].Height;
            // Query-condition controls go through SetControl, not SetControl1 like the top-menu
            // labels.
            foreach (Control ctl in pnlOrderQueryCondition.Controls)
            {
                SetControl(ctl);
            }


            //文华的稍微偏下些
            cboCommodityName.Location = new Point(cboCommodityName.Location.X, FormStyleConfig.CalculateY(this.labCommodityF3, cboCommodityName.Height));
            // These lines run after the SetControl loop, so the Y that CalculateY works out from
            // labCommodityF3 and each control's own height replaces whatever Y the loop set.
            cboOrderType.Location = new Point(cboOrderType.Location.X, FormStyleConfig.CalculateY(this.labCommodityF3, cboOrderType.Height));
            cboOrderState.Location = new Point(cboOrderState.Location.X, FormStyleConfig.CalculateY(this.labCommodityF3, cboOrderState.Height));
            cboBuySell.Location = new Point(cboBuySell.Location.X, FormStyleConfig.CalculateY(this.labCommodityF3, cboBuySell.Height));
            cboOpenClose.Location = new Point(cboOpenClose.Location.X, FormStyleConfig.CalculateY(this.labCommodityF3, cboOpenClose.Height));
            btnQueryF3.Location = new Point(btnQueryF3.Location.X, FormStyleConfig.CalculateY(this.labCommodityF3, btnQueryF3.Height));
            btnResetF3.Location = new Point(btnResetF3.Location.X, FormStyleConfig.CalculateY(this.labCommodityF3, btnResetF3.Height));

            //成交查询
            pnlTradeQueryCondition.Height = ControlsRectangle["MainForm"][pnlTradeQueryCondition.Name].Height;
            foreach (Control ctl in pnlTradeQueryCondition.Controls)
            {
                SetControl(ctl);
            }


            // The same alignment for the trade-query panel, measured against labCommodityF4 and
            // run after its SetControl loop.
            cboCommodityNameF4.Location = new Point(cboCommodityNameF4.Location.X, FormStyleConfig.CalculateY(this.labCommodityF4, cboCommodityNameF4.Height));
            cboBuySellF4.Location = new Point(cboBuySellF4.Location.X, FormStyleConfig.CalculateY(this.labCommodityF4, cboBuySellF4.Height));
            cboOpenCloseF4.Location = new Point(cboOpenCloseF4.Location.X, FormStyleConfig.CalculateY(this.labCommodityF4, cboOpenCloseF4.Height));
            btnQueryF4.Location = new Point(btnQueryF4.Location.X, FormStyleConfig.CalculateY(this.labCommodityF4, btnQueryF4.Height));
            btnResetF4.Location = new Point(btnResetF4.Location.X, FormStyleConfig.CalculateY(this.labCommodityF4, btnResetF4.Height));

            //个人信息

            SetFirmControl(pnlFirmInfoFlag);

            // SetFirmControl is applied to the panel itself above and then to each of its direct
            // children.
            foreach (Control ctl in pnlFirmInfoFlag.Controls)
            {
                SetFirmControl(ctl);
            }


            foreach (Control item in pnlCommodityCondition.Controls)
            {
                SetCommodityControl(item);
            }
            // The F8 combo and query button are realigned to labCommodityF8 after the
            // commodity-condition loop has set their positions.
            cboCommodityNameF8.Location = new Point(cboCommodityNameF8.Location.X, FormStyleConfig.CalculateY(this.labCommodityF8, cboCommodityNameF8.Height));
            btnQueryF8.Location = new Point(btnQueryF8.Location.X, FormStyleConfig.CalculateY(this.labCommodityF8, btnQueryF8.Height));

            foreach (Control item in pnlCommodityFlag.Controls)
            {
                SetCommodityControl(item);
            }

            // These widths are scaled from their current values, not from fixed design values, so
            // the result depends on what each control held before this call.
            this.splitHQ.SplitterWidth = ControlLayout.ResizeWidth(splitHQ.SplitterWidth);
            this.labBroder.Width = ControlLayout.ResizeWidth(labBroder.Width);
            this.splitContainer1.SplitterWidth = ControlLayout.ResizeWidth(splitContainer1.SplitterWidth);

            Font lablefont = SysFont.GetFont(SYSCommon.Enum.EFontSize.SixTeen, this.CreateGraphics());
            Font buttonfont = SysFont.GetFont(SYSCommon.Enum.EFontSize.FourTeen, this.CreateGraphics());
            // The button font has a floor of 10. A smaller size is replaced by a font of the same
            // name, style and unit at size 10.
            if (buttonfont.Size <= 10f)
            {
                buttonfont = new Font(buttonfont.Name, 10, buttonfont.Style, buttonfont.Unit);
            }
            // This font is set after the size-11 check above, so a later run of SetLocation sees
            // this font in that check, not the one from SetFont.
            this.btnHQAnalyze.Font = buttonfont;
            this.btnOpenWarehouse.Font = buttonfont;
            this.btnCloseWarehouse.Font = buttonfont;
            this.btnAlert.Font = buttonfont;
            this.btnConfig.Font = buttonfont;

        }

        /// <summary>
        /// 设置驱动字体
        /// </summary>
        private void SetFont()
        {
            // The Graphics object is passed to SysFont.GetFont so each font size is worked out for
            // this form's device.
            Graphics g = this.CreateGraphics();
            QuoteFont.FourTeenFont = SysFont.GetFont(SYSCommon.Enum.EFontSize.FourTeen, g);
            QuoteFont.SixTeenFont = SysFont.GetFont(SYSCommon.Enum.EFontSize.SixTeen, g);
            QuoteFont.EighteenFont = SysFont.GetFont(SYSCommon.Enum.EFontSize.Eighteen, g);
            // When the 14-size font comes out at 10 or less, scaleX becomes 11 divided by that
            // size (10 gives 1.1). All three fonts are then replaced by fixed 宋体 pixel fonts of
            // 11, 12 and 13.
            if (QuoteFont.FourTeenFont.Size <= 10f)
            {
                FormStyleConfig.scaleX = 11f / QuoteFont.FourTeenFont.Size;
                QuoteFont.FourTeenFont = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
                QuoteFont.SixTeenFont = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                QuoteFont.EighteenFont = new Font("宋体", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            }
            // queryFontScaleX is the 14-size font measured against a 14 base, divided by
            // controlScaleX. A 14 px font with controlScaleX 1 gives 1; the 11 px fallback gives
            // about 0.79.
            this.queryFontScaleX = (QuoteFont.FourTeenFont.Size / 14) / SYSCommon.Library.ControlLayout.controlScaleX;

            foreach (Control ctl in pnlTopMenu.Controls)
            {
                if (ctl is System.Windows.Forms.Label)
                {
                    // Labels with "Value" in their name get the 16 font; all other labels in the
                    // top menu get the larger 18 font.
                    if (ctl.Name.Contains("Value"))
                    {
                        ctl.Font = QuoteFont.SixTeenFont;
                    }
                    else
                    {
                        ctl.Font = QuoteFont.EighteenFont;
                    }
                }
                else if (ctl is System.Windows.Forms.Button)
                {
                    ctl.Font = QuoteFont.FourTeenFont;
                }
            }
            foreach (Control ctl in pnlOrderQueryCondition.Controls)
            {
                // In both query panels, labels and ZenvovelButtons get the 16 font and ComboBoxEx
                // controls the 14 font. Controls of any other type keep their font.
                if (ctl is System.Windows.Forms.Label || ctl is ZenvovelButton)
                {
                    ctl.Font = QuoteFont.SixTeenFont;
                }

                if (ctl is OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx)
                {
                    ctl.Font = QuoteFont.FourTeenFont;
                }
            }
            foreach (Control ctl in pnlTradeQueryCondition.Controls)
            {
                if (ctl is System.Windows.Forms.Label || ctl is ZenvovelButton)
                {
                    ctl.Font = QuoteFont.SixTeenFont;
                }


                if (ctl is OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx)
                {
                    ctl.Font = QuoteFont.FourTeenFont;
                }
            }

            tabControlEx1.Font = QuoteFont.SixTeenFont;
            cboCommodityNameF8.Font = QuoteFont.FourTeenFont;
            labCommodityF8.Font = QuoteFont.SixTeenFont;
            this.labHoldDetail.Font = QuoteFont.FourTeenFont;
            this.labZhiJianOrder.Font = QuoteFont.FourTeenFont;
            this.labCustomerHold.Font = QuoteFont.FourTeenFont;
            this.labMemberFund.Font = QuoteFont.FourTeenFont;
            this.pnlCommodityFlag.Font = QuoteFont.SixTeenFont;
            this.pnlFirmInfoFlag.Font = QuoteFont.SixTeenFont;
            // These query and reset buttons are set after the panel loops, so this 14 font
            // replaces any font the loops gave them.
            this.btnQueryF3.Font = QuoteFont.FourTeenFont;
            this.btnQueryF4.Font = QuoteFont.FourTeenFont;
            this.btnResetF3.Font = QuoteFont.FourTeenFont;
            this.btnResetF4.Font = QuoteFont.FourTeenFont;
            this.btnQueryF8.Font = QuoteFont.FourTeenFont;
        }
        #region 窗口事件

        private void MainWindows_Load(object sender, EventArgs e)
        {
            // 先为当前用户建立内存数据（带用户ID，委托缓存文件以它命名），各查询的处理再往里添加数据
            string userID = CommonMemoryData.GetInstance().CurUserID;
            // The ContainsKey check keeps Add from throwing on a duplicate key when an entry
            // already exists for this user.
            if (!QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                QuoteService.VO.UserDataVO userData = new QuoteService.VO.UserDataVO();
                userData.UserID = userID;
                QuoteMemoryData.GetInstance().HtUserDataInfo.Add(userID, userData);
            }
            // 先从系统时间得到交易日（成交、委托缓存文件以它命名）
            SysTimeQueryResponseVO sysTime = new SysTimeQueryService().QuerySysTimeBySync();
            // The synchronous query blocks the load. TradeDay is stored only on a non-null result
            // with RetCode ≥ 0; otherwise it keeps its earlier value. GetServerTimeTradeDay later
            // compares each polled trade day against this value to detect a day change.
            if (sysTime != null && sysTime.Result != null && sysTime.RetCode >= 0)
            {
                QuoteMemoryData.GetInstance().TradeDay = sysTime.Result.TradeDay;
            }
            // Window setup and grid initialisation run after TradeDay has been set from the
            // server.
            WindowsLoad();
            InitDataGridViewInfo();
        }

        #endregion

        #region 定时检查
        /// <summary>
        /// 定时刷新时间
        /// </summary>
        private void TimerQueryTime()
        {
            //从基础数据里面读取配置的刷新频率,单位秒
            int tempQuerySysCount = 0;
            // The tick counter is shared under objQuerySysCount, so it is read into a local before
            // the comparison.
            lock (objQuerySysCount)
            {
                tempQuerySysCount = QuerySysCount;
            }
            // The threshold is an integer division. If it comes to 3, calls at counts 0, 1 and 2
            // only increment, and the call at count 3 queries and resets, so the queries run on
            // every fourth call. A threshold of 0 or less makes every call query.
            if (Config.SysTimeRefreshTime / timerHQ.Interval <= tempQuerySysCount)
            {
               
                QuerySystemTime();
                QuerySysState();
                lock (objQuerySysCount)
                {
                    QuerySysCount = 0;
                }
            }
            else
            {
                lock (objQuerySysCount)
                {
                    QuerySysCount++;
                }
            }
        }
        /// <summary>
        /// 查询系统状态
        /// </summary>
        private void QuerySysState()
        {
            // refreshSysStateFlag stops a new status query from starting while the previous one is
            // in flight. It is cleared here and set back in SysStatusQueryResult.
            if (!refreshSysStateFlag)
            {
                return;
            }

            refreshSysStateFlag = false;
            // The service is created on first use and reused for later polls.
            WaitCallback sysStatusQueryworker = new WaitCallback(SysStatusQueryCallBack);
            if (sysStatusServie == null)
            {
                sysStatusServie = new SysStatusQueryService();
            }

            try
            {
                sysStatusServie.QuerySysStatusByAsync(sysStatusQueryworker);
            }
            catch (Exception err)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询系统状态出错,错误原因为" + err.Message);
            }
        }
        /// <summary>
        /// 回调
        /// </summary>
        /// <param name="o"></param>
        private void SysStatusQueryCallBack(object o)
        {
            // Send runs SysStatusQueryResult on the form's synchronization context and blocks the
            // worker thread until it returns, so UI controls and events are touched on the UI
            // thread.
            SendOrPostCallback callback = new SendOrPostCallback(SysStatusQueryResult);
            synchronizationContest.Send(callback, o);
        }
        /// <summary>
        /// 查询处理
        /// </summary>
        /// <param name="o"></param>
        private void SysStatusQueryResult(object o)
        {
            // A null reply is treated as a lost connection and reported to TitleForm as "false". A
            // non-null reply reports "true" before it is parsed.
            if (o == null)
            {
                //*************发布消息***************
                MessageInfoVO sendMessageVO = new MessageInfoVO();
                sendMessageVO.SendFormName = EFormName.MainForm;
                sendMessageVO.FormName = EFormName.TitleForm;
                sendMessageVO.MessageType = (int)EMessageType.ConnentState;
                sendMessageVO.MessageFormat = EMessageFormat.String;
                sendMessageVO.MessageContent = "false";
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(sendMessageVO);
                //**********************************
            }
            else
            {
                //*************发布消息***************
                MessageInfoVO sendMessageVO1 = new MessageInfoVO();
                sendMessageVO1.SendFormName = EFormName.MainForm;
                sendMessageVO1.FormName = EFormName.TitleForm;
                sendMessageVO1.MessageType = (int)EMessageType.ConnentState;
                sendMessageVO1.MessageFormat = EMessageFormat.String;
                sendMessageVO1.MessageContent = "true";
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(sendMessageVO1);

                try
                {
                    // A reply of another type throws InvalidCastException here, which the catch
                    // below logs.
                    SysStatusQueryResultVO result = (SysStatusQueryResultVO)o;
                    if (result.RetCode >= 0)
                    {
                        // 获取原有的行情系统状态
                        SYSCommon.Enum.ESystemStatus oldStatus = QuoteMemoryData.GetInstance().CurSystemStatus;
                        // Status 7 or 2 only records the new status when it differs. Status 3 or
                        // 10 also detaches the five refresh handlers and calls TabSelect(null).
                        // Any other value leaves CurSystemStatus unchanged. Enum.Parse on the
                        // numeric string yields the enum member with that number.
                        if ((result.SysStatus == 7 || result.SysStatus == 2) && (short)QuoteMemoryData.GetInstance().CurSystemStatus != result.SysStatus)
                        {
                            QuoteMemoryData.GetInstance().CurSystemStatus = (SYSCommon.Enum.ESystemStatus)System.Enum.Parse(typeof(SYSCommon.Enum.ESystemStatus), result.SysStatus.ToString());
                        }
                        else if ((result.SysStatus == 3 || result.SysStatus == 10) && (short)QuoteMemoryData.GetInstance().CurSystemStatus != result.SysStatus)
                        {
                            // The handlers are removed before the new status is stored, and the
                            // status is stored before TabSelect(null) runs.
                            HQRefreshEvent -= new HQRefreshCallBack(UpdateHoldDetailInfoF2Callback);
                            HQRefreshEvent -= new HQRefreshCallBack(UpdateHoldDetailInfoF5Callback);
                            HQRefreshEvent -= new HQRefreshCallBack(UpdateHoldInfoCallback);
                            HQRefreshEvent -= new HQRefreshCallBack(UpdateCustomerOrderF2Callback);
                            HQRefreshEvent -= new HQRefreshCallBack(UpdateMemberFundsCallback);
                            QuoteMemoryData.GetInstance().CurSystemStatus = (SYSCommon.Enum.ESystemStatus)System.Enum.Parse(typeof(SYSCommon.Enum.ESystemStatus), result.SysStatus.ToString());
                            TabSelect(null);
                        }


                        string tempStatusStr = String.Empty;
                        // The display text is looked up by the key "SystemStatus" plus the number,
                        // so status 3 reads "SystemStatus3". It is sent for every reply with
                        // RetCode ≥ 0, whether or not the status changed.
                        tempStatusStr = String.Format("{0}", QuoteTradeView.Library.ReaderResourceObject.GetResourceString("SystemStatus" + ((int)result.SysStatus).ToString()));

                        MessageInfoVO zenvovelStatusMessage = new MessageInfoVO();
                        zenvovelStatusMessage.SendFormName = EFormName.MainForm;
                        zenvovelStatusMessage.FormName = EFormName.TitleForm;
                        zenvovelStatusMessage.MessageType = (int)EMessageType.ZenvovelStatus;
                        zenvovelStatusMessage.MessageFormat = EMessageFormat.String;
                        zenvovelStatusMessage.MessageContent = tempStatusStr;
                        UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(zenvovelStatusMessage);
                        refreshSysStateFlag = true;

                    }
                }
                catch (Exception ex)
                {
                    QuoteMemoryData.GetInstance().QuoteLogger.Error("查询系统状态出错，错误原因为：" + ex.Message);
                }
                finally
                {
                    refreshSysStateFlag = true; // 不管是否成功，均需重新赋值为真
                }
            }
        }

        /// <summary>
        /// 查询系统时间
        /// </summary>
        private void QuerySystemTime()
        {
            if (!refreshSysTimeFlag)
            {
                return;
            }
            // The flag is cleared and then set back in the finally right after the async call is
            // issued. It therefore only guards the issuing call itself and does not wait for the
            // reply.
            refreshSysTimeFlag = false;
            //如果服务端没有处理查询，计算耗时需要1秒钟
            //如果是异步处理，可以重新发出查询，如果是同步，必须等处理完成
            WaitCallback sysTimeQueryworker = new WaitCallback(SysTimeQueryCallBack);
            if (sysTimeService == null)
            {
                sysTimeService = new SysTimeQueryService();
            }
            try
            {
                sysTimeService.QuerySysTimeByAsync(sysTimeQueryworker);
            }
            catch (Exception err)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询系统时间出错,错误原因为" + err.Message);
            }
            finally
            {
                refreshSysTimeFlag = true;
            }
        }
        /// <summary>
        /// 回调
        /// </summary>
        /// <param name="o"></param>
        private void SysTimeQueryCallBack(object o)
        {
            // As for the status query, the reply handler runs on the UI context, and the worker
            // thread waits for it.
            SendOrPostCallback callback = new SendOrPostCallback(SysTimeQueryResult);
            synchronizationContest.Send(callback, o);

        }

        /// <summary>
        /// 处理查询
        /// </summary>
        /// <param name="o"></param>
        private void SysTimeQueryResult(object o)
        {
            // A null time reply is ignored. Unlike the status reply, no connection state is
            // published.
            if (o == null)
            {
                return;
            }

            try
            {
                // With `as`, a reply of another type becomes null and takes the early return. The
                // finally still runs, and exceptions from GetServerTimeTradeDay are dropped
                // silently.
                SysTimeQueryResponseVO tempVO = o as SysTimeQueryResponseVO;

                if (tempVO != null && tempVO.RetCode >= 0)
                {
                    //获取时间与交易日
                    GetServerTimeTradeDay(tempVO);
                }
                else
                {
                    return;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                refreshSysTimeFlag = true; //不管是否成功，均需重新赋值为真
            }
        }

        /// <summary>
        /// 获取服务器时间与交易日
        /// </summary>
        /// <param name="responseVO"></param>
        private void GetServerTimeTradeDay(SysTimeQueryResponseVO responseVO)
        {
            // Nothing is updated, not even TradeDay, unless both the date and time strings are
            // non-empty.
            if (!String.IsNullOrEmpty(responseVO.Result.CurrentDate) && !String.IsNullOrEmpty(responseVO.Result.CurrentTime))
            {
                DateTime serverTime = new DateTime();
                String cDate = responseVO.Result.CurrentDate;
                String cTime = responseVO.Result.CurrentTime;


                // 交易日
                StringBuilder strTradeDay = new StringBuilder();
                // TradeDay is cut as characters 0–3, 4–5 and 6–7 and joined with 年, 月 and 日. A
                // null value or one shorter than 8 characters throws here, before the time or
                // TradeDay is stored, and the caller's catch drops the exception.
                strTradeDay.Append(responseVO.Result.TradeDay.Substring(0, 4));
                strTradeDay.Append("年");
                strTradeDay.Append(responseVO.Result.TradeDay.Substring(4, 2));
                strTradeDay.Append("月");
                strTradeDay.Append(responseVO.Result.TradeDay.Substring(6, 2));
                strTradeDay.Append("日");

                try
                {
                    // If the date and time do not parse, the local clock is used as the server
                    // time.
                    serverTime = DateTime.Parse(cDate + " " + cTime);
                }
                catch
                {
                    serverTime = DateTime.Now;
                }

                QuoteMemoryData.GetInstance().QuoteServerTime = serverTime;
                //*************发布消息***************

                MessageInfoVO sendMessageVO = new MessageInfoVO();
                sendMessageVO.SendFormName = EFormName.MainForm;
                sendMessageVO.FormName = EFormName.TitleForm;
                sendMessageVO.MessageType = (int)EMessageType.ServerTime;
                sendMessageVO.MessageFormat = EMessageFormat.String;
                // The message content is the formatted trade day, a semicolon, and the raw time
                // string from the server.
                sendMessageVO.MessageContent = strTradeDay.ToString() + ";" + cTime;
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(sendMessageVO);

                // A trade-day change is only detected when a trade day is already known, for
                // example from MainWindows_Load. The first value ever received just gets stored.
                if (QuoteMemoryData.GetInstance().TradeDay != null && QuoteMemoryData.GetInstance().TradeDay.Length > 0)
                {
                    if (!QuoteMemoryData.GetInstance().TradeDay.Equals(responseVO.Result.TradeDay))
                    {
                        // On a day change both timers are stopped before TitleForm gets the
                        // TradeDayChange message, which has empty content.
                        HandleTradeBreak();

                        //交易日变更
                        MessageInfoVO tradeDayMessageVO = new MessageInfoVO();
                        tradeDayMessageVO.SendFormName = EFormName.MainForm;
                        tradeDayMessageVO.FormName = EFormName.TitleForm;
                        tradeDayMessageVO.MessageType = (int)EMessageType.TradeDayChange;
                        tradeDayMessageVO.MessageFormat = EMessageFormat.String;
                        tradeDayMessageVO.MessageContent = "";
                        UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(tradeDayMessageVO);
                    }
                }

                // The new day is stored after the comparison, so the next poll compares against
                // this one.
                QuoteMemoryData.GetInstance().TradeDay = responseVO.Result.TradeDay;
            }
        }
        #endregion

        #region 消息处理
        /// <summary>
        /// 消息处理
        /// </summary>
        /// <param name="m"></param>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            // The message numbers are EMessageType values. The payload is read from LParam as a
            // MessageInfoVO, and any other message goes to the base handler.
            switch (m.Msg)
            {
                case (int)EMessageType.TradeSuccess:
                    //消息
                    MessageInfoVO message = new MessageInfoVO();
                    Type typemessage = message.GetType();
                    MessageInfoVO messagecontent = (MessageInfoVO)m.GetLParam(typemessage);
                    HandleTrade(messagecontent.MessageContent);
                    break;
                case (int)EMessageType.DataBreak:
                    // 交易系统连接断开、通讯失败
                    //消息
                    MessageInfoVO messageb = new MessageInfoVO();
                    Type typemessageb = messageb.GetType();
                    MessageInfoVO messagecontentb = (MessageInfoVO)m.GetLParam(typemessageb);
                    // For DataBreak the payload is read but not used; only the timers are stopped.
                    HandleTradeBreak();
                    break;

                case (int)EMessageType.CommunicateError:
                    // 交易系统连接断开、通讯失败
                    //消息
                    MessageInfoVO messagec = new MessageInfoVO();
                    Type typemessagec = messagec.GetType();
                    MessageInfoVO messagecontentc = (MessageInfoVO)m.GetLParam(typemessagec);
                    HandleErreoprt(messagecontentc.MessageContent);
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// 交易系统连接断开、通讯失败
        /// </summary>
        /// <param name="strContent"></param>
        private void HandleErreoprt(string strContent)
        {
            // An empty message content does nothing. This handler runs the same refresh steps as
            // HandleTrade, except that it does not reset refreshHoldDetailInfo.
            if (!String.IsNullOrEmpty(strContent))
            {
                EIdentity identity = (EIdentity)ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                if (identity == EIdentity.Member)
                {
                    QueryFirmFunds();
                }


                QueryFirmInfoLable();
                // refreshFlag is set before QueryMuchHold runs.
                refreshFlag = true;
                QueryMuchHold();

                //根据标签的选择状态进行更新
                SendOrPostCallback callback = new SendOrPostCallback(TabSelectMuch);
                // The tab-based refresh runs on the UI context and blocks until TabSelectMuch
                // returns.
                synchronizationContest.Send(callback, null);
            }

        }

        /// <summary>
        /// 暂停、闭市信息
        /// </summary>
        private void HandleTradeBreak()
        {
            // Both timers are stopped; nothing in this handler starts them again.
            timeLock.Enabled = false;
            timerHQ.Enabled = false;
        }

        /// <summary>
        /// 成交通知
        /// </summary>
        /// <param name="strContent"></param>
        private void HandleTrade(string strContent)
        {
            if (!String.IsNullOrEmpty(strContent))
            {
                //在交易成功里面刷新会员资金
                EIdentity identity = (EIdentity)ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                // Firm funds are re-queried only for Member users; firm info and holdings are
                // refreshed for everyone.
                if (identity == EIdentity.Member)
                {
                    QueryFirmFunds();
                }


                QueryFirmInfoLable();

                //成交就刷新详细信息
                refreshHoldDetailInfo = 0;
                refreshFlag = true;
                QueryMuchHold();

                //根据标签的选择状态进行更新
                SendOrPostCallback callback = new SendOrPostCallback(TabSelectMuch);
                synchronizationContest.Send(callback, null);
            }
        }
        #endregion

        #region 初始化本地代码
        private void InitData(object o)
        {
            AddEspecialMember();
            AddAllEspecialMember();
            //检查当前用户是否为会
            QuoteService.Enum.EIdentity identity = (EIdentity)ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
            // Members load member quotations, firm funds, and customer holdings and funds. Other
            // users load quotations, their orders and their own firm info.
            if (identity == EIdentity.Member)
            {
                //初始化品种行情数据(t_cm_quotation)
                AddHQDataMemberSync();
                //添加资金账户资料 
                AddFirmFunds();
                //添加客户持仓(F2综合行情)
                AddCustomerHoldF2();
                //添加客户资金F2综合行情)
                AddCustomerFundsF2();
            }
            else
            {
                //初始化品种行情数据(t_cm_quotation)
                AddHQDataSync();
                //查询委托查询
                QueryOrderF2();
                AddFirmInfo(null);// 添加资金账户信息
            }

            // Hold details and holdings are loaded for every identity. The time and status queries
            // that follow start the first polls right away instead of waiting for the timer count.
            QueryHoldDetailF2();
            //查一次持仓
            QueryHold();
            //初始化系统时间
            QuerySystemTime();
            QuerySysState();

        }
        #endregion
    }
}
