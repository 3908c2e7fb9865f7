/*
 * Partial MainForm code that sets up a quote and trading window. It holds the per-tab state:
 * column-layout INI files, column dictionaries, query services and result DataSets, grouped by
 * suffixes such as F2 to F9. It also holds locks, refresh flags and row indexes. Field
 * initializers run first; then the constructor builds the designer components, captures the
 * synchronization context, registers the window handle, subscribes the quote-refresh handlers and
 * loads control rectangles from an XML layout file. WindowsLoad later adapts the visible controls
 * to member logins and runs the font, layout, configuration, resource, text, colour and image
 * setup in a fixed order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommunicateInterface;
using CydeMex;
using OwnDrawControl;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyRoundTip;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using QuoteService;
using QuoteService.Enum;
using QuoteService.Service;
using QuoteTradeView.DialogForm;
using QuoteTradeView.Library;
using QuoteTradeView.MyControl;
using QuoteTradeView.VO;
using SYSCommon.Library;
using UtilCommon;
using UtilFile.INI;
using UtilSendMessage.Enum;
using UtilSendMessage.SendMessage;

namespace QuoteTradeView
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// The custom accessors store subscribers in the delegate field b rather than a
        /// compiler-generated backing field, so raising this event means invoking b, which calls
        /// the handlers in the order they were added.
        /// </summary>
        public event HQRefreshCallBack HQRefreshEvent
        {
            add { b += value; }
            remove { b -= value; }
        }

        /// <summary>
        /// 成交表格单元格格式化，按平仓盈亏设置文字颜色
        /// </summary>
        private void dgvTradeF4_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //表格内文字动态变色，红还是绿 （2012/08）
            if (e.ColumnIndex == this.dgvTradeF4.Columns["ClosePL"].Index)
            {
                // Convert.ToDecimal turns a null cell value into 0, so an empty cell takes the
                // equal colour; for example -12.5 is below zero and is drawn in DownColor.
                if (Convert.ToDecimal(e.Value) > 0)
                {
                    // SelectionForeColor gets the same colour so the profit or loss sign stays
                    // readable while the row is selected.
                    e.CellStyle.ForeColor = SysColors.UpColor;
                    e.CellStyle.SelectionForeColor = SysColors.UpColor;
                }
                else if (Convert.ToDecimal(e.Value) < 0)
                {
                    e.CellStyle.ForeColor = SysColors.DownColor;
                    e.CellStyle.SelectionForeColor = SysColors.DownColor;
                }
                else
                {
                    e.CellStyle.ForeColor = SysColors.EqualsColor;
                    e.CellStyle.SelectionForeColor = SysColors.EqualsColor;
                }
            }
        }

        /// <summary>
        ///是否刷新行情时间
        /// </summary>
        private DateTime RefreshTimeFlagF3 = new DateTime();
        /// <summary>
        /// 定义是否刷新
        /// </summary>
        private bool refreshFlagF3 = true;
        /// <summary>
        /// 列信息ini文件
        /// </summary>
        private IniFile orderIniFileF3 = null;
        /// <summary>
        /// 客户委托列信息集合
        /// </summary>
        private Dictionary<string, ColItemInfoVO> dictOrderColumnInfoF3 = new Dictionary<string, ColItemInfoVO>();
        /// <summary>
        /// 客户委托查询服务变量
        /// </summary>
        private AllOrderQueryService orderQueryServiceF3 = new AllOrderQueryService();
        /// <summary>
        /// 客户委托结果集
        /// </summary>
        private DataSet orderDataSetF3 = null;
        /// <summary>
        /// 设计器组件容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private IniFile orderIniFileF2 = null;
        private Dictionary<string, ColItemInfoVO> dictOrderColumnInfoF2 = new Dictionary<string, ColItemInfoVO>();
        private AllOrderQueryService orderQueryServiceF2 = new AllOrderQueryService();
        private DataSet orderDataSetF2 = null;
        /// <summary>
        /// Starts at -1, below any valid row index, and the same convention is used by
        /// holdRowIndex, holdDetailRowIndex and hqRowIndex.
        /// </summary>
        private int dgvOrderF2RowIndex = -1;
        private List<string> firmInfoItemList = new List<string>();
        private List<string> firmInfoTextList = new List<string>();
        private List<Label> columnLabelList = new List<Label>();
        private List<Panel> pnlList = new List<Panel>();
        private FirmFundsQueryService firmFundsQueryService = new FirmFundsQueryService();
        private List<FirmFundsCollectionVO> firmFundsList = new List<FirmFundsCollectionVO>();
        private bool firmInfoF7Flag = false;
        private bool refreshFlagF7 = true;
        private IniFile firmInfoIniFile = null;
        private FirmInfoQueryResultVO FirmInfoList = new FirmInfoQueryResultVO();
        private double memberMinFunds = 5000000;
        private CustomerOrderQueryService customerOrderQueryServiceF2 = new CustomerOrderQueryService();
        private IniFile customerOrderIniFileF2 = null;
        private Dictionary<string, ColItemInfoVO> dictCustomerOrderColumnInfoF2 = new Dictionary<string, ColItemInfoVO>();
        private DataSet customerOrderDataSetF2 = null;
        private object LockcustomerOrderData = new object();
        private Hashtable htCustomerOrder = new Hashtable();
        private bool customerOrderFlag = false;
        private bool updateHoldF6Flag = false;
        private bool refreshFlagF6 = true;
        private HoldQueryService holdQueryService = new HoldQueryService();
        private IniFile holdIniFile = null;
        private Dictionary<string, ColItemInfoVO> dictHoldColumnInfo = new Dictionary<string, ColItemInfoVO>();
        private DataSet holdDataSet = null;
        /// <summary>
        /// Unlike hqOrder, this value has a leading space, so it can be appended directly after a
        /// column name.
        /// </summary>
        private string initSort = " Desc";
        private int holdRowIndex = -1;
        private DeliveryApplyQueryService deliveryApplyQueryService = new DeliveryApplyQueryService();
        private IniFile deliveryApplyIniFileF9 = null;
        private Dictionary<string, ColItemInfoVO> dictDeliveryApplyColumnInfoF9 = new Dictionary<string, ColItemInfoVO>();
        private DataSet deliveryApplyDataSetF9 = null;
        private PaymentService paymentService = new PaymentService();
        private object lockHoldDetailTable = new object();
        private bool refreshFlagF2 = true;
        private HoldDetailQueryService holdDetailQueryServiceF2 = new HoldDetailQueryService();
        private IniFile holdDetailIniFileF2 = null;
        private Dictionary<string, ColItemInfoVO> dictHoldDetailColumnInfoF2 = new Dictionary<string, ColItemInfoVO>();
        private DataSet holdDetailDataSetF2 = null;
        private int refreshHoldDetailInfo = -1;
        private int holdDetailRowIndex = -1;
        private object lockFloatingPrice = new object();
        private bool refreshFlagF4 = true;
        private IniFile tradeIniFile = null;
        private Dictionary<string, ColItemInfoVO> dictTradeColumnInfo = new Dictionary<string, ColItemInfoVO>();
        private TradeQueryService tradeQueryService = new TradeQueryService();
        private DataSet tradeDataSet = null;
        /// <summary>
        /// Scale factor used by SetControl for position and size on both axes; the default 1
        /// reproduces the configured rectangles unchanged.
        /// </summary>
        public float queryFontScaleX = 1f;
        private OpenOrder orderForm = null;
        private CloseOrder closeForm = null;
        private Dictionary<string, TraderControlLib> m_MyTradeCtrl = new Dictionary<string, TraderControlLib>();
        public bool AlertMessageFlag = false;
        private bool isFormShown = false;
        private bool refreshSysTimeFlag = true;
        private bool refreshSysStateFlag = true;
        private bool refreshHQ = true;
        private SysTimeQueryService sysTimeService = new SysTimeQueryService();
        private SysStatusQueryService sysStatusServie = new SysStatusQueryService();
        private object objHQRefreshCount = new object();
        private int HQRefreshCount = 0;
        private int QuerySysCount = 0;
        private object objQuerySysCount = new object();
        private bool refreshFlag = false;
        /// <summary>
        /// The outer key is a form name (the lookups here use "MainForm") and the inner key is a
        /// control Name; GetRectangles replaces the whole dictionary at construction.
        /// </summary>
        public Dictionary<string, Dictionary<string, Rectangle>> ControlsRectangle = new Dictionary<string, Dictionary<string, Rectangle>>();
        private DateTime timerMemberRefresh = DateTime.Now;
        private OwnDrawControl.Zenvovel.Control.MyRoundTip.MyRoundTip roundTip = new OwnDrawControl.Zenvovel.Control.MyRoundTip.MyRoundTip();
        private List<string> commodityItemList = new List<string>();
        private List<string> commodityInfoTextList = new List<string>();
        private List<Label> commoditycolumnLabelList = new List<Label>();
        private List<Panel> commoditypnlList = new List<Panel>();
        private IniFile commodityInfoIniFile = null;
        private List<string> commodityInfoItemList = new List<string>();
        private List<CommodityCollectionVO> CommodityInfoList = null;
        private string CommodityFlagIDValue = "";
        private CommDataQueryService hqQueryService = new CommDataQueryService();
        private CommDataMemberQueryService hqMemberQueryService = new CommDataMemberQueryService();
        private IniFile hqIniFile = null;
        private Dictionary<string, ColItemInfoVO> dictHQColumnInfo = new Dictionary<string, ColItemInfoVO>();
        private DataSet hqDataSet = null;
        private string hqOrder = "Desc";
        private bool lockset = true;
        private int hqRowIndex = -1;
        private int hqColumnIndex = -1;
        private int m_iTradeCtrl = 10;
        private OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollV hqCardScrollV = new OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollV();
        private OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollV hqALLScrolV = new OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollV();
        private bool updateMemberFundPriceflag = false;
        private FirmHoldSumQueryService firmHoldSumQueryServiceF2 = new FirmHoldSumQueryService();
        private IniFile firmFundsIniFileF2 = null;
        private Dictionary<string, ColItemInfoVO> dictFirmFundsColumnInfoF2 = new Dictionary<string, ColItemInfoVO>();
        private DataSet firmFundsDataSetF2 = null;
        private IniFile alertInfoIniFile = null;
        private Dictionary<string, ColItemInfoVO> dictalertColumnInfo = new Dictionary<string, ColItemInfoVO>();
        /// <summary>
        /// Field initializers run before the constructor body, so the path is fixed with the user
        /// ID current at construction; an ID "1001" gives "QuoteModule/Config/1001alert.xml", with
        /// no separator between the ID and the file name.
        /// </summary>
        private string alertFileName = "QuoteModule/Config/" + SYSCommon.CommonMemoryData.GetInstance().CurUserID + "alert.xml";
        private string alertMessageFileName = "QuoteModule/Config/" + SYSCommon.CommonMemoryData.GetInstance().CurUserID + "alertMessage.xml";
        /// <summary>
        /// alertRowIndex and alertRowid start at 1, unlike the row indexes above that start at -1.
        /// </summary>
        private int alertRowIndex = 1;
        /// <summary>
        /// Public so that code outside the form can lock on the same object when it works with the
        /// quote commodity data.
        /// </summary>
        public object HQCommDataLock = new object();
        private string serverTime = "";
        private string dateTime = "";
        private string currentValue = "";
        private int alertCount = 0;
        private int alertRowid = 1;
        private bool YuJingMessageflag = false;
        private object lockHoldDetailTableF5 = new object();
        private bool refreshFlagF5 = true;
        private HoldDetailQueryService holdDetailQueryServiceF5 = new HoldDetailQueryService();
        private IniFile holdDetailIniFileF5 = null;
        private Dictionary<string, ColItemInfoVO> dictHoldDetailColumnInfoF5 = new Dictionary<string, ColItemInfoVO>();
        private DataSet holdDetailDataSetF5 = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public MainForm()
        {
            //
            // Required for windows Forms Designer support
            //
            InitializeComponent();
            //初始化Eventcontext用于线程同步事件调用
            this.synchronizationContest = SynchronizationContext.Current;
            //注册主窗体句柄
            UtilSendMessage.SendMessage.UtilSendMessage.AddHwnd(EFormName.MainView, this.Handle);
            //绑定事件函数
            BindingHQRefreshEvent();
            //获取控件布局
            GetRectangles();
        }
        /// <summary>
        /// Loads every control rectangle from the layout XML into ControlsRectangle; it is called
        /// from the constructor before any SetControl variant can use it.
        /// </summary>
        private void GetRectangles()
        {
            try
            {
                // If loading fails, ControlsRectangle keeps its initial empty dictionary, so
                // SetControl, SetControl1 and SetControlPading all leave controls at their
                // designer positions and sizes.
                ControlsRectangle = SYSCommon.Library.ControlsConfig.GetControlInfo("QuoteModule/Config/QuoteTrade.xml"); 
            }
            catch (Exception e)
            {
                // The error is only logged, so construction goes on without a layout.
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("获取控件位置大小出错，错误原因为：" + e.Message + e.StackTrace);
            }
        }

        private void InitPanelLock()
        {
        }

        /// <summary>
        /// 行情数据刷新事件绑定
        /// </summary>
        private void BindingHQRefreshEvent()
        {
            // One try block covers every subscription, so an exception in the identity lookup
            // leaves the seven handlers above it bound and the member-only handler unbound.
            try
            {
                //绑定事件处理
                HQRefreshEvent += new HQRefreshCallBack(this.UpDataTradeCtrl);
                // Each refresh calls the handlers in this subscription order: trade controls
                // first, then the quote grid, the hold detail tables for F2 and F5, the hold
                // table, member funds and alerts.
                HQRefreshEvent += new HQRefreshCallBack(this.UPDataHQDataGrid);
                HQRefreshEvent += new HQRefreshCallBack(this.UpdateHoldDetailInfoF2Callback);
                HQRefreshEvent += new HQRefreshCallBack(this.UpdateHoldDetailInfoF5Callback);
                HQRefreshEvent += new HQRefreshCallBack(this.UpdateHoldInfoCallback);
                HQRefreshEvent += new HQRefreshCallBack(this.UpdateMemberFundsCallback);
                HQRefreshEvent += new HQRefreshCallBack(this.AlertNotifierCallback);
                // IdentityType is a string converted to int and cast to EIdentity. An unexpected
                // value is not Member, so the customer-order handler stays unbound.
                EIdentity ident = (EIdentity)ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                if (ident == EIdentity.Member)
                {
                    // The customers' order refresh is bound only for member logins; customers
                    // (EIdentity.Client) never run UpdateCustomerOrderF2Callback on a quote refresh.
                    HQRefreshEvent += new HQRefreshCallBack(this.UpdateCustomerOrderF2Callback);
                }
            }
            catch (Exception e)
            {
                // Failures are logged with message and stack trace and are not rethrown, so the
                // form still opens with whatever handlers were bound.
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定行情刷新事件出错，错误原因为：" + e.Message + e.StackTrace);
            }
        }

        /// <summary>
        /// [TradeForm]初始化窗体控件及显示数据(2012/08)
        /// </summary>
        private void WindowsLoad()
        {
            // Any exception skips all remaining setup steps below it, including the font, layout
            // and resource loading, and is only logged.
            try
            {
                // This uses the same identity test as BindingHQRefreshEvent, so the visible
                // controls and the bound refresh handlers agree on member versus customer logins.
                EIdentity _indent = (EIdentity)ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

                if (_indent == EIdentity.Member)
                {
                    //当是会员登录的时候，对界面进行调整
                    labFundRisk.Visible = false;
                    labFundRiskValue.Visible = false;
                    dgvCustomerHold.Visible = true;
                    // Members see their customers' holdings and the member fund grid in place of
                    // the stop order grid. Panel2 must be uncollapsed below for these grids to show.
                    dgvOrderF2.Visible = false;
                    dgvMemberFund.Visible = true;
                    labCustomerHold.Visible = true;
                    labZhiJianOrder.Visible = false;
                    labMemberFund.Visible = true;
                    // Panel2 of splitContainer3 has to be expanded so the customer hold and member
                    // fund grids made visible above can be seen.
                    splitContainer3.Panel2Collapsed = false;
                    // The delivery-apply tab is removed from the tab control rather than hidden,
                    // so code looking it up in TabPages will not find it for members.
                    tabControlEx1.TabPages.Remove(tabDeliveryApplyF9);

                    //屏蔽部分功能
                    tsmWithdrawLossPriceF5.Visible = tsmWithdrawProfitPriceF5.Visible = tsmWithdrawLossPriceF2.Visible = tsmWithdrawProfitPriceF2.Visible = tsmZJCloseWarehouseF2.Visible = tsmZJCloseWarehouseF5.Visible = false;

                    // The delivery-apply menu items are both disabled and hidden, matching the
                    // removal of the delivery-apply tab for members.
                    tsmDeliveryApply.Enabled = false;
                    tsmDeliveryApply.Visible = false;

                    tsmDeliveryApplyF5.Enabled = false;
                    tsmDeliveryApplyF5.Visible = false;
                }
                //设置字体大小
                SetFont();

                // Layout is applied after SetFont, and both run after the member adjustments
                // above, so the member-only grids are already visible when they are positioned.
                SetLocation();

                // The general configuration is read before the quote settings, resources, control
                // texts, colours and button images that follow.
                Config.InitConfigInfo();

                //报价配置参数读取
                Library.QuoteSetInfo.InitQuoteSetInfo();

                InitQuoteResource();//初始化资源文件
                InitControlText();//初始化界面文本

                SetControlsColor();//设置控件色彩
                InitButtonImage();//设置界面按钮图片 （2012/03）

            }
            catch (Exception e)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("窗体初始化出错，错误原因为：" + e.Message + e.StackTrace);
            }
        }
        /// <summary>
        /// Applies the configured rectangle without scaling: a rectangle (10, 20, 100, 30) is set
        /// as given whatever queryFontScaleX holds.
        /// </summary>
        private void SetControl1(Control control)
        {
            // Both keys are checked before indexing so that a control missing from the layout is
            // left unchanged instead of raising KeyNotFoundException.
            if (ControlsRectangle.ContainsKey("MainForm") && ControlsRectangle["MainForm"].ContainsKey(control.Name))
            {
                control.Location = new Point(ControlsRectangle["MainForm"][control.Name].X, ControlsRectangle["MainForm"][control.Name].Y);
                control.Size = new Size(ControlsRectangle["MainForm"][control.Name].Width, ControlsRectangle["MainForm"][control.Name].Height);
            }
        }
        /// <summary>
        /// Scales the configured rectangle by queryFontScaleX: with 1.5, a rectangle (10, 20, 100,
        /// 30) becomes location (15, 30) and size (150, 45).
        /// </summary>
        private void SetControl(Control control)
        {
            if (ControlsRectangle.ContainsKey("MainForm") && ControlsRectangle["MainForm"].ContainsKey(control.Name))
            {
                // The int cast truncates toward zero, so X = 25 with a factor of 1.1 gives 27.5
                // and then 27; fractional pixels are dropped on every edge.
                control.Location = new Point((int)(ControlsRectangle["MainForm"][control.Name].X * queryFontScaleX), (int)(ControlsRectangle["MainForm"][control.Name].Y * queryFontScaleX));
                control.Size = new Size((int)(ControlsRectangle["MainForm"][control.Name].Width * queryFontScaleX), (int)(ControlsRectangle["MainForm"][control.Name].Height * queryFontScaleX));
            }
        }

        /// <summary>
        /// Only the size changes, computed by FormStyleConfig.ResizeRect from the configured
        /// rectangle; Location is left as it was.
        /// </summary>
        private void SetControlPading(Control control)
        {
            if (ControlsRectangle.ContainsKey("MainForm") && ControlsRectangle["MainForm"].ContainsKey(control.Name))
            {
                // The rectangle is looked up under the same "MainForm" key as in SetControl, so a
                // control without a layout entry keeps its current size.
                Rectangle rectangle = QuoteTradeView.Library.FormStyleConfig.ResizeRect(ControlsRectangle["MainForm"][control.Name]);
                control.Size = new Size(rectangle.Width, rectangle.Height);
            }
        }

    }
}
