/*
 * Hosts a strip of tab-like buttons above a fill panel in which one query view at a time is shown.
 * The constructor builds the designer controls, captures the UI thread's SynchronizationContext,
 * runs FormLoad to apply colours, fonts, XML-driven layout, resource texts and the pre-built query
 * views, then starts the 5000 ms SysTimeQuery timer. A button click resets every tab colour,
 * highlights the sender, adds its view to pnlBill on first use, brings that view to front and
 * reruns its query; Shown fakes a click on PickupApply. Each timer tick requests server time
 * asynchronously, and the reply is marshalled back through the captured context so GetSysTime can
 * send messages 1030 and 1031 to MainView.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillService.Service;
using BillView.Library;
using BillView.MyControl;
using BillService;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using OwnDrawControl;
using OwnDrawControl.Zenvovel.Control.MyButton;
using SYSCommon.Library;
using UtilCommon;
using UtilSendMessage.Enum;
using UtilSendMessage.SendMessage;

namespace BillView
{
    public partial class BillForm : Form
    {
        #region 按钮调用的窗口
        // 初始化窗口
        private IssueDeliveryQuery issueDeliveryQuery;

        /// <summary>
        /// The query views are created once in InitBillForm and then reused; BtnBillClick adds each
        /// one to pnlBill only the first time its button is chosen.
        /// </summary>
        private OutBillQuery outBillQuery;

        private AlreadOutBillQuery alreadOutBillQuery;

        /// <summary>
        /// Shown by the TicketInfo button; issueVirtualBillQuery below is shown by WarehouseInfo.
        /// </summary>
        private IssueTaxQuery issueTaxQuery;
        private IssueVirtualBillQuery issueVirtualBillQuery;

        /// <summary>
        /// Shown by AlreadOutDBill, while AlreadOutBill uses alreadOutBillQuery.
        /// </summary>
        private AlreadOutDBillQuery alreadOutDBillQuery;


        #endregion

        #region 窗口的binding值

        // 定义一个default值 desc
        public string InitSort = " Desc";

        #endregion

        /// <summary>
        /// 窗体的缓存
        /// </summary>
        public Dictionary<string, Dictionary<string, Rectangle>> ControlsRectangle = new Dictionary<string, Dictionary<string, Rectangle>>();

        /// <summary>
        /// SynchronizationContext 为异步请求传递    上下文环境
        /// </summary>
        internal SynchronizationContext synchronizationContest;

        /// <summary>
        /// QuerySysTimeByAsync is given SysTimeQueryCallback, which routes the reply through
        /// synchronizationContest before any form code runs.
        /// </summary>
        private SysTimeQueryService sysTimeQueryService = new SysTimeQueryService();

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// 各种初始化加载
        /// </summary>
        public BillForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent so that a WinForms context is installed on this
            // thread; SysTimeQueryCallback calls Send on this value, so it has to be non-null when
            // the form is built off the UI thread.
            this.synchronizationContest = SynchronizationContext.Current;
            this.FormLoad();
            // Starts before the form is shown, so the first tick comes about 5000 ms after
            // construction; each tick issues a new request without checking whether an earlier one
            // has returned.
            this.SysTimeQuery.Start();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FormLoad()
        {
            // Gives the bill module's singleton the sale module's SaleDelivery communicator.
            BillMemoryData.GetInstance().IssueCommunicate = SaleService.SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"];
            SetColor();
            SetFont();
            SetLocation();
            InitBillResource();
            InitBtnText();
            InitBillForm();
            // Runs on every construction and writes into the static Config.SysNameDic.
            AddSystemName();
        }

        private void AddSystemName()
        {
            // Dictionary.Add throws ArgumentException on a key that is already present, and
            // SysNameDic is static for the process, so a second run of this method on the same
            // process throws here.
            Config.SysNameDic.Add("301", "报价系统");
            Config.SysNameDic.Add("302", "发售系统");
            Config.SysNameDic.Add("303", "订单系统");
            Config.SysNameDic.Add("307", "直供系统");
            Config.SysNameDic.Add("310", "现货购销系统");
            Config.SysNameDic.Add("308", "应价系统");
        }

        #region 设置窗体颜色

        /// <summary>
        /// 设置窗体颜色
        /// </summary>
        private void SetColor()
        {
            this.BackColor = SysColors.BackColor;
            this.pnlTop.BackColor = SysColors.TabHeaderBackColor;
            this.pnlBill.BackColor = SysColors.BackColor;
        }
        #endregion

        #region 设置窗体字体，避免DIY窗体里边的字体调用
        /// <summary>
        /// 设置窗体字体
        /// </summary>
        private void SetFont()
        {
            // The Graphics from CreateGraphics is passed to SysFont.GetFont so that each size is
            // resolved against this form's device.
            Graphics g = this.CreateGraphics();
            BillFont.FourTeenFont = SysFont.GetFont(SYSCommon.Enum.EFontSize.FourTeen, g);
            BillFont.SixTeenFont = SysFont.GetFont(SYSCommon.Enum.EFontSize.SixTeen, g);
            BillFont.EighteenFont = SysFont.GetFont(SYSCommon.Enum.EFontSize.Eighteen, g);
            // Each of the three fonts whose Size is 12 or less becomes a 12-pixel 宋体 font; for
            // example, 10.5 is raised to 12 and 12.5 is kept, whatever unit GetFont returned.
            if (BillFont.SixTeenFont.Size <= 12)
            {
                BillFont.SixTeenFont = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Pixel);  //以免字体选择过小
            }
            if (BillFont.FourTeenFont.Size <= 12)
            {
                BillFont.FourTeenFont = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Pixel);  //以免字体选择过小
            }
            if (BillFont.EighteenFont.Size <= 12)
            {
                BillFont.EighteenFont = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Pixel);  //以免字体选择过小
            }
            // The top buttons set no Font of their own in the designer, so they inherit this font
            // from pnlTop.
            this.pnlTop.Font = BillFont.EighteenFont;
        }

        #endregion

        #region 设置界面自己控件的大小
        /// <summary>
        /// 设置窗口的大小
        /// </summary>
        private void SetLocation()
        {
            // The map is keyed by form name and then by control name, and it is also published
            // through the static FormStyleConfig.controlStyleDic.
            this.ControlsRectangle = ControlsConfig.GetControlInfo("BillModule/Config/BillView.xml");
            FormStyleConfig.controlStyleDic = this.ControlsRectangle;
            // Both keys must be present in the XML, because the Dictionary indexer throws
            // KeyNotFoundException, and FormLoad passes that on to the constructor.
            this.pnlTop.Height = this.ControlsRectangle["BillForm"]["pnlTop"].Height;
            // Only the Y of the "BillForm.Padding" rectangle is used, as the top padding.
            this.Padding = new Padding(0, this.ControlsRectangle["BillForm"]["BillForm.Padding"].Y, 0, 0);
            FormStyleConfig.SetSubControlSize(this.pnlTop, this.ControlsRectangle["BillForm"], 1, 1);
            // Chains the buttons left to right after PickupApply using their current widths; with
            // the designer sizes (PickupApply at 202, 103 wide) the lefts become 305, 376, 460,
            // 544 and 632, though sizes applied from the XML can shift these values.
            this.OutBillApply.Left = this.PickupApply.Location.X + this.PickupApply.Width;
            this.AlreadOutBill.Left = this.OutBillApply.Location.X + this.OutBillApply.Width;
            this.AlreadOutDBill.Left = this.AlreadOutBill.Location.X + AlreadOutBill.Width;
            this.TicketInfo.Left = this.AlreadOutDBill.Location.X + AlreadOutDBill.Width;
            this.WarehouseInfo.Left = this.TicketInfo.Location.X + TicketInfo.Width;
        }
        #endregion

        /// <summary>
        /// 初始化资源
        /// </summary>
        private static void InitBillResource()
        {
            // Failures are logged and not rethrown, so the form still loads while
            // BillResourceManager is left without a new value.
            try
            {
                string filePath = EnvironmentUtil.GetFullPath("BillModule/Config/Bill.ch");
                // filePath is passed as the base name, with an empty string as the resource
                // directory and no custom ResourceSet type.
                BillMemoryData.GetInstance().BillResourceManager = ResourceManager.CreateFileBasedResourceManager(filePath, "", null);
            }
            catch (Exception er)
            {
                BillMemoryData.GetInstance().BillLogger.Error("初始化资源文件出错：" + er.Message);
            }
        }

        /// <summary>
        /// 初始化按钮
        /// </summary>
        private void InitBtnText()
        {
            // Only controls inside pnlTop are styled and relabelled.
            foreach (Control control in this.pnlTop.Controls)
            {
                if (control is ZenvovelButton)
                {
                    ZenvovelButton button = control as ZenvovelButton;
                    button.BackColor = SysColors.TabHeaderBackColor;
                    button.ForeColor = SysColors.TabHeaderForeColor;
                    button.FlatAppearance.MouseOverBackColor = SysColors.TabHeaderMouseMoveBackColor;
                    // The text is looked up by the control's Name, replacing the designer Text.
                    button.Text = ReaderResourceObject.GetResourceString(control.Name);
                }
            }
        }

        /// <summary>
        /// 初始化窗口
        /// </summary>
        private void InitBillForm()
        {
            //提货申请
            this.issueDeliveryQuery = new IssueDeliveryQuery(this);
            // Each view gets this form as its constructor argument, fills pnlBill once added, and
            // has its columns set up here once, not on each click.
            this.issueDeliveryQuery.Dock = DockStyle.Fill;
            this.issueDeliveryQuery.InitOutBillColumnInfo();
            //提货中
            this.outBillQuery = new OutBillQuery(this);
            this.outBillQuery.Dock = DockStyle.Fill;
            this.outBillQuery.InitOutBillColumnInfo();

            //已出库信息
            this.alreadOutBillQuery = new AlreadOutBillQuery(this);
            this.alreadOutBillQuery.Dock = DockStyle.Fill;
            this.alreadOutBillQuery.InitAlreadOutBillQueryColumnInfo();
            // The two already-out views also build their context menus here.
            this.alreadOutBillQuery.InitAlreadOutBillContextMenuStrip();

            //配送已出库
            this.alreadOutDBillQuery = new AlreadOutDBillQuery(this);
            this.alreadOutDBillQuery.Dock = DockStyle.Fill;
            this.alreadOutDBillQuery.InitAlreadOutBillQueryColumnInfo();
            this.alreadOutDBillQuery.InitAlreadOutBillContextMenuStrip();

            //发票申请
            this.issueTaxQuery = new IssueTaxQuery(this);
            this.issueTaxQuery.Dock = DockStyle.Fill;
            this.issueTaxQuery.InitOutBillColumnInfo();

            //虚拟仓单-申请撤销
            this.issueVirtualBillQuery = new IssueVirtualBillQuery(this);
            this.issueVirtualBillQuery.Dock = DockStyle.Fill;
            this.issueVirtualBillQuery.InitOutBillColumnInfo();
        }


        #region 相应控件click、Enter事件
        /// <summary>
        /// 发货单Btnitem的选择事件。
        /// 显示相应的查询窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBillClick(object sender, EventArgs e)
        {
            // Any exception in highlighting or querying is logged with its message and swallowed,
            // so a failing view query never escapes the click handler.
            try
            {
                foreach (Control ct in this.pnlTop.Controls)
                {
                    // This is an exact type match, unlike the is test in InitBtnText, so a
                    // subclass of ZenvovelButton would not be reset here.
                    if (ct.GetType() == typeof(ZenvovelButton))
                    {
                        ZenvovelButton button = ct as ZenvovelButton;
                        button.BackColor = SysColors.TabHeaderBackColor;
                        button.FlatAppearance.MouseOverBackColor = SysColors.TabHeaderMouseMoveBackColor;
                    }
                }

                // Every tab is reset first, then the sender is highlighted. A sender that is not
                // an ZenvovelButton gives null here; the exception is caught and logged below,
                // leaving no tab highlighted.
                ZenvovelButton gbutton = sender as ZenvovelButton;
                gbutton.BackColor = SysColors.TabHeaderSelectedBackColor;
                gbutton.FlatAppearance.MouseOverBackColor = SysColors.TabHeaderSelectedBackColor;
                // Names with no case, such as SplitBill, get only the highlight and no view
                // change.
                switch (gbutton.Name)
                {
                    case "PickupApply":
                        // The Contains check stops the same view from being added twice; the views
                        // all stack in pnlBill with Dock Fill, so BringToFront decides which one
                        // is seen.
                        if (!this.pnlBill.Controls.Contains(this.issueDeliveryQuery))
                        {
                            this.pnlBill.Controls.Add(this.issueDeliveryQuery);
                        }
                        this.issueDeliveryQuery.BringToFront();
                        // The query reruns on every click, including repeated clicks on the tab
                        // that is already selected.
                        this.issueDeliveryQuery.QueryOutBillApply();
                        this.issueDeliveryQuery.Show();
                        break;
                    case "TicketInfo":
                        if (!this.pnlBill.Controls.Contains(this.issueTaxQuery))
                        {
                            this.pnlBill.Controls.Add(this.issueTaxQuery);
                        }
                        this.issueTaxQuery.BringToFront();
                        this.issueTaxQuery.QueryOutBillApply();
                        this.issueTaxQuery.Show();
                        break;
                    case "WarehouseInfo":
                        if (!this.pnlBill.Controls.Contains(this.issueVirtualBillQuery))
                        {
                            this.pnlBill.Controls.Add(this.issueVirtualBillQuery);
                        }
                        this.issueVirtualBillQuery.BringToFront();
                        this.issueVirtualBillQuery.QueryOutBillApply();
                        this.issueVirtualBillQuery.Show();
                        break;
                    case "OutBillApply":
                        if (!this.pnlBill.Controls.Contains(this.outBillQuery))
                        {
                            this.pnlBill.Controls.Add(this.outBillQuery);
                        }
                        this.outBillQuery.BringToFront();
                        // Unlike the three cases above, this case and the two already-out cases
                        // make no Show call and rely on BringToFront alone.
                        this.outBillQuery.QueryOutBillApply();
                        break;
                    case "AlreadOutBill":
                        if (!this.pnlBill.Controls.Contains(this.alreadOutBillQuery))
                        {
                            this.pnlBill.Controls.Add(this.alreadOutBillQuery);
                        }
                        this.alreadOutBillQuery.BringToFront();
                        this.alreadOutBillQuery.QueryAlreadOutBill();
                        break;
                    case "AlreadOutDBill":
                        if (!this.pnlBill.Controls.Contains(this.alreadOutDBillQuery))
                        {
                            this.pnlBill.Controls.Add(this.alreadOutDBillQuery);
                        }
                        this.alreadOutDBillQuery.BringToFront();
                        this.alreadOutDBillQuery.QueryAlreadOutBill();
                        break;
                }
            }
            catch (Exception er)
            {
                BillMemoryData.GetInstance().BillLogger.Error("仓单按钮点击出错: " + er.Message);
            }
        }

     

        #endregion

        /// <summary>
        /// 窗体显示完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BillForm_Shown(object sender, EventArgs e)
        {
            // Passes PickupApply as the sender so the first tab is highlighted and queried once
            // the form appears; BtnBillClick never reads the null EventArgs.
            BtnBillClick(this.PickupApply, null);
        }

        private void ShowTime(SysTimeQueryResponseVO response)
        {
            string date = string.Empty;
            StringBuilder sb = new StringBuilder();
            // CurrentDate is cut at fixed offsets 0–4, 4–6 and 6–8, so "12345678" becomes
            // "1234年56月78日"; a value shorter than 8 characters throws before the try below,
            // GetSysTime's catch logs it, and no 1031 message is sent.
            sb.Append(response.Result.CurrentDate.Substring(0, 4));
            sb.Append("年");
            sb.Append(response.Result.CurrentDate.Substring(4, 2));
            sb.Append("月");
            sb.Append(response.Result.CurrentDate.Substring(6, 2));
            sb.Append("日");
            // If building the string fails, local time is used in place of CurrentTime; the
            // finally sends message 1031 to MainView either way, carrying the date text, a
            // semicolon and the time.
            try
            {
                date = sb.ToString() + ";" + response.Result.CurrentTime;
            }
            catch
            {
                date = sb.ToString() + ";" + DateTime.Now.ToLongTimeString();
            }
            finally
            {
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO
                                                {
                                                    SendFormName = EFormName.BillView,
                                                    FormName = EFormName.MainView,
                                                    MessageType = 1031,
                                                    MessageFormat = EMessageFormat.String,
                                                    MessageContent = date
                                                });
            }
        }

        /// <summary>
        /// 系统时间查询定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SysTimeQuery_Tick(object sender, EventArgs e)
        {
            // Each tick starts a fresh asynchronous request, and the reply arrives through
            // SysTimeQueryCallback.
            WaitCallback call = new WaitCallback(SysTimeQueryCallback);
            this.sysTimeQueryService.QuerySysTimeByAsync(call);
        }

        /// <summary>
        /// 请求系统时间
        /// </summary>
        /// <param name="o"></param>
        private void SysTimeQueryCallback(object o)
        {
            SendOrPostCallback d = new SendOrPostCallback(GetSysTime);
            // Send is synchronous, so the calling thread waits until GetSysTime has finished on
            // the UI context.
            synchronizationContest.Send(d, o);
        }

        /// <summary>
        /// 取系统时间
        /// </summary>
        /// <param name="o"></param>
        internal void GetSysTime(object o)
        {
            try
            {
                SysTimeQueryResponseVO dateTimeResponse = o as SysTimeQueryResponseVO;
                // A null reply, a null Result or a negative RetCode sends message 1030 with
                // "false" and stops, so ShowTime runs only after 1030 "true" has been sent.
                if (dateTimeResponse == null || dateTimeResponse.Result == null || dateTimeResponse.Result.RetCode < 0)
                {
                    BillMemoryData.GetInstance().BillLogger.Error("查询系统时间返回结果为空");
                    UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO
                    {
                        SendFormName = EFormName.BillView,
                        FormName = EFormName.MainView,
                        MessageType = 1030,
                        MessageFormat = EMessageFormat.String,
                        MessageContent = "false"
                    });
                    return;
                }
                UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(new MessageInfoVO
                {
                    SendFormName = EFormName.BillView,
                    FormName = EFormName.MainView,
                    MessageType = 1030,
                    MessageFormat = EMessageFormat.String,
                    MessageContent = "true"
                });
                this.ShowTime(dateTimeResponse);
            }
            catch (Exception)
            {
                // Logs a fixed text without the exception details, so errors thrown from
                // ShowTime's date slicing also end up here.
                BillMemoryData.GetInstance().BillLogger.Error("获取系统时间出错");
            }
        }

        #endregion
    }
}
