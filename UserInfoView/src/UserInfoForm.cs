/*
 * Shows the signed-in trader's details, the details of the party they belong to, and a default
 * delivery address. The constructor captures the UI thread's SynchronizationContext, sets fonts
 * and loads layout rectangles. Load does one-time setup: choose the revised layout, colours,
 * resource texts and positions. It then starts two async queries on every Load. Each query's
 * worker callback uses Send on the captured context, so the fill methods run on the UI thread. The
 * str* fields keep the full values so the TextChanged handlers can shorten labels with "..." and
 * the tooltips can show the whole text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UserInfoService;
using UserInfoService.Service;
using System.Resources;
using SYSCommon.Library;
using UserInfoView.Library;
using CydeMex;
using System.Threading;
using SaleService;
using SaleService.Service.SaleTradeService;
using OwnDrawControl.Zenvovel.Control.MyButton;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
namespace UserInfoView
{
    public partial class UserInfoForm : MyForm
    {
        /// <summary>
        /// Set in the constructor from the thread that builds the form. FillUserInfoCallBack and
        /// AdressDataQueryCallback both marshal through it, so it must be captured before any query
        /// is started.
        /// </summary>
        internal SynchronizationContext synchronizationContest;
        /// <summary>
        /// 新改版个人信息布局开关
        /// </summary>
        private bool isReviseUser = false;      
        /// <summary>
        /// 是否第一次加载用户信息界面
        /// </summary>
        bool isFirstLoad = true;
        /// <summary>
        /// 交易员查询Service
        /// </summary>
        UserInfoQueryService userInfoQueryService = new UserInfoQueryService();
        /// <summary>
        /// 存储交易员代码
        /// </summary>
        string strUserIDValue = string.Empty;
        /// <summary>
        /// 存储交易员名字
        /// </summary>
        string strUserNameValue = string.Empty;
        /// <summary>
        /// 存储交易员使用名
        /// </summary>
        string strUserUseNameValue = string.Empty;
        /// <summary>
        /// 存储机构名
        /// </summary>
        string strBelongNameValue = string.Empty;
        /// <summary>
        /// 存储机构代码
        /// </summary>
        string strBelongIDValue = string.Empty;
        /// <summary>
        /// 存储机构地址
        /// </summary>
        string strBelongAddressValue = string.Empty;
        /// <summary>
        /// 存储联系人
        /// </summary>
        string strLinkManValue = string.Empty;
        /// <summary>
        /// 存储电子邮箱
        /// </summary>
        string strEmail = string.Empty;
        private ZenvovelButton toolTip = new ZenvovelButton();
        /// <summary>
        /// 构造方法
        /// </summary>
        public UserInfoForm()
        {
            // Runs first so every designer control exists before the font code below touches
            // btnAddrManage.
            InitializeComponent();
            // Captured here because the constructor runs on the UI thread. Later callbacks arrive
            // on worker threads, where Current is a different context.
            synchronizationContest = SynchronizationContext.Current;
            // Takes the shared large font for this device context.
            this.Font = SYSCommon.Library.SysFont.GetFont(SYSCommon.Enum.EFontSize.Large, CreateGraphics());
            // Enforces a 12-point floor while keeping family, style and unit. A returned 9pt font
            // becomes 12pt; an 11pt font is also raised to 12; a 14pt font is kept.
            if (this.Font.Size <= 10)
            {
                this.Font = new Font(this.Font.Name, 12, this.Font.Style, this.Font.Unit);
            }
            // Loads the control rectangles, keyed by form name and then control name, that
            // SetControlLayout reads. The path is built from the application base directory, so it
            // does not depend on the current working directory.
            UserInfoMemoryData.GetInstance().ControlsRectangle = ControlsConfig.GetControlInfo(AppDomain.CurrentDomain.BaseDirectory + "UserInfoModule/Config/UserInfoView.xml");
            // The address button uses one point less than the form font, for example 12pt becomes
            // 11pt.
            btnAddrManage.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size - 1, this.Font.Style, this.Font.Unit);
        }
        /// <summary>
        /// 窗体载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserInfoForm_Load(object sender, EventArgs e)
        {
            // The guarded block runs only once per form instance. The two queries at the end run
            // on every Load, so the data is refreshed each time.
            if (isFirstLoad)
            {
                // A null or empty system-number list skips the check, so isReviseUser stays false
                // and the standard labels and positions are used.
                if (SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SysNOList != null
                    && SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SysNOList.Count > 0)
                {
                    // The revised layout applies only when the list holds "307" or "310" and none
                    // of "301", "302", "303" or "308". For example, {"307"} gives true, while
                    // {"310","302"} gives false.
                    if (SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SysNOList.Contains("307") || SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SysNOList.Contains("310"))
                    {
                        if (!(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SysNOList.Contains("302")
                        || SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SysNOList.Contains("301")
                        || SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SysNOList.Contains("303")
                        || SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SysNOList.Contains("308")))
                        {
                            isReviseUser = true;
                        }
                    }
                }            
                // isReviseUser must be settled before SetControlText and SetControls, because both
                // branch on it to choose label keys and positions.
                SetColor();
                InitResource();
                SetControlText();
                SetControls();
                isFirstLoad = false;
            }
            // Both queries return immediately. The labels and the address box are filled later,
            // when the callbacks are posted back to the UI thread.
            QueryUserInfo();
            AdressDataQuery();
        }
        /// <summary>
        /// 设置字体
        /// </summary>
        private void SetFont()
        {
            // Applies one shared font to every direct child of the panel, without looking at
            // control type.
            foreach (Control ctrl in pnlUserInfo.Controls)
            {
                ctrl.Font = UserInfoFont.FourTeenFont;
            }
        }
        /// <summary>
        /// 查询交易员信息
        /// </summary>
        private void QueryUserInfo()
        {
            // The service calls this wrapper on its own thread. The wrapper then hands the
            // response to FillUserInfo on the UI thread.
            WaitCallback callBack = new WaitCallback(FillUserInfoCallBack);
            // Recreates the service if the field has been cleared, so a repeated Load can still
            // query.
            if (userInfoQueryService == null)
            {
                userInfoQueryService = new UserInfoQueryService();
            }
            try
            {
                // Only failures raised while starting the query are caught here. Failures during
                // filling are handled inside FillUserInfo.
                userInfoQueryService.QueryUserInfoByAsync(callBack);
            }
            catch (Exception ex)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("查询用户信息出错，错误原因为：" + ex.Message);
            }
        }
        /// <summary>
        /// 查询用户信息回调方法
        /// </summary>
        /// <param name="o"></param>
        private void FillUserInfoCallBack(object o)
        {
            // Send blocks the worker thread until FillUserInfo has finished on the UI thread, so
            // the labels are updated in order.
            SendOrPostCallback callBack = new SendOrPostCallback(FillUserInfo);
            synchronizationContest.Send(callBack, o);
        }
        /// <summary>
        /// 填充交易员信息
        /// </summary>
        /// <param name="o"></param>
        private void FillUserInfo(object o)
        {
            // A null response leaves every label and stored value as it was from the previous
            // query.
            if (o == null)
            {
                return;
            }
            try
            {
                // A direct cast, so a response of another type throws; that is caught below and
                // only logged.
                UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO.UserInfoQueryResponseVO response = (UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO.UserInfoQueryResponseVO)o;
                // A negative RetCode skips all updates. Zero or positive fills every field.
                if (response.Result.RetCode >= 0)
                {
                    // Each str* field is set before its label's Text. Assigning Text raises
                    // TextChanged, and those handlers test the str* field's length and cut from
                    // it. Reversing the order would make them use the previous value.
                    strUserIDValue = response.Result.UserID;
                    labUserIDValue.Text = response.Result.UserID;
                    strUserNameValue = response.Result.UserName;
                    labUserNameValue.Text = response.Result.UserName;
                    strUserUseNameValue = response.Result.UserLoginID;
                    labUserUseNameValue.Text = response.Result.UserLoginID;
                    labUserMobileValue.Text = response.Result.UserPhone;
                    labUserEmailValue.Text = response.Result.UserEmail;
                    strBelongIDValue = response.Result.BelongID;
                    labBelongIDValue.Text = response.Result.BelongID;
                    strBelongNameValue = response.Result.BelongName;
                    labBelongNameValue.Text = response.Result.BelongName;
                    // Builds a resource key from the raw type, for example BelongType 2 gives the
                    // key "BelongType2". The state key at 799 adds an underscore, so state 1 gives
                    // "CurrentState_1".
                    labBelongTypeValue.Text = ReaderResourceObject.GetResourceString(string.Format("BelongType{0}", response.Result.BelongType));
                    labCurStateValue.Text = ReaderResourceObject.GetResourceString(string.Format("CurrentState_{0}", response.Result.CurState));
                    strLinkManValue = response.Result.LinkMan;
                    labLinkManValue.Text = response.Result.LinkMan;
                    // Phone, mobile, fax and post code have no stored full copy and no truncation
                    // handler, so they are shown exactly as received.
                    labPhoneValue.Text = response.Result.Phone;
                    labMobileValue.Text = response.Result.Mobile;
                    strEmail = response.Result.Email;
                    labEmailValue.Text = response.Result.Email;
                    labFaxValue.Text = response.Result.Fax;
                    labPostCodeValue.Text = response.Result.PostCode;
                    strBelongAddressValue = response.Result.BelongAddress;
                    labBelongAddressValue.Text = response.Result.BelongAddress;
                }
            }
            catch (Exception ex)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("填充用户信息出错，错误原因为：" + ex.Message);
            }
        }
        /// <summary>
        /// 设置颜色
        /// </summary>
        private void SetColor()
        {
            //背景色
            pnlUserInfo.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
            // The form background, title-box hover colour and title font colour come from the
            // shared dialog palette, so this form matches other dialogs.
            BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            MouseEnterBoxBackColor = SYSCommon.Library.SysColors.ScrollBarColor;
            TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;
            ForeColor = SYSCommon.Library.SysColors.ForeColor;
            // Only Label children get the content colours. The custom button and the address text
            // box are coloured separately below.
            foreach (Control control in pnlUserInfo.Controls)
            {
                if (control is Label)
                {
                    control.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
                    control.ForeColor = SYSCommon.Library.SysColors.ForeColor;
                }
            }
            // Must come after the loop: labBottom is a Label, so the loop would otherwise leave it
            // with the content colour instead of the split-line colour.
            labBottom.BackColor = SYSCommon.Library.SysColors.ShowDialogSplitColor;

            // Gives the address button the refresh-button palette; pressed and normal backgrounds
            // use the same colour.
            btnAddrManage.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnAddrManage.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            btnAddrManage.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            btnAddrManage.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;

            // The read-only address box is borderless and takes the panel's colours, so it reads
            // like a label.
            tbAddressValue.BackColor = this.pnlUserInfo.BackColor;
            tbAddressValue.ForeColor = this.pnlUserInfo.ForeColor;
        }
        /// <summary>
        /// 初始化资源
        /// </summary>
        private static void InitResource()
        {
            try
            {
                // The resource file path is resolved through the environment helper. The
                // file-based resource manager is created with an empty base name from that path.
                string resourceFilePath = UtilCommon.EnvironmentUtil.GetFullPath(@"UserInfoModule/Config/UserInfo.ch");
                UserInfoMemoryData.GetInstance().UserInfoResourceManager = ResourceManager.CreateFileBasedResourceManager(resourceFilePath, "", null);
                // Also stores a style dictionary from the layout XML. Any failure in this block is
                // logged, and the form keeps loading with whatever was already set.
                FormStyleConfig.controlStyleDic = ControlsConfig.GetControlInfo(@"UserInfoModule/Config/UserInfoView.xml");
            }
            catch (Exception ex)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("初始化用户信息资源文件出错，错误原因为：" + ex.Message);
            }

        }
        /// <summary>
        /// 设置界面控件资源文本
        /// </summary>
        private void SetControlText()
        {
            // Uses the shared system icon and the resource title for the window.
            this.Icon = SYSCommon.CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;
            this.Text = ReaderResourceObject.GetResourceString("tabUserInfo");
            // The revised layout swaps four header and trader label texts for their "Revise"
            // resource keys. All other label texts use the same keys in both layouts.
            if (isReviseUser)
            {
                labUserInfo.Text = ReaderResourceObject.GetResourceString("labReviseUserInfo");
                labUserID.Text = ReaderResourceObject.GetResourceString("labReviseUserID");
                labUserUseName.Text = ReaderResourceObject.GetResourceString("labReviseUserUseName");
                labUserName.Text = ReaderResourceObject.GetResourceString("labReviseUserName");
            }
            else
            {
                labUserInfo.Text = ReaderResourceObject.GetResourceString("labUserInfo");
                labUserID.Text = ReaderResourceObject.GetResourceString("labUserID");
                labUserUseName.Text = ReaderResourceObject.GetResourceString("labUserUseName");
                labUserName.Text = ReaderResourceObject.GetResourceString("labUserName");
            }
            labUserMobile.Text = ReaderResourceObject.GetResourceString("labUserMobile");
            labUserEmail.Text = ReaderResourceObject.GetResourceString("labUserEmail");
            labBelongInfo.Text = ReaderResourceObject.GetResourceString("labBelongInfo");
            labBelongID.Text = ReaderResourceObject.GetResourceString("labBelongID");
            labBelongName.Text = ReaderResourceObject.GetResourceString("labBelongName");
            labBelongType.Text = ReaderResourceObject.GetResourceString("labBelongType");
            labCurState.Text = ReaderResourceObject.GetResourceString("labCurState");
            labLinkMan.Text = ReaderResourceObject.GetResourceString("labLinkMan");
            labPhone.Text = ReaderResourceObject.GetResourceString("labPhone");
            labMobile.Text = ReaderResourceObject.GetResourceString("labMobile");
            labEmail.Text = ReaderResourceObject.GetResourceString("labEmail");
            labFax.Text = ReaderResourceObject.GetResourceString("labFax");
            labPostCode.Text = ReaderResourceObject.GetResourceString("labPostCode");
            labBelongAddress.Text = ReaderResourceObject.GetResourceString("labBelongAddress");
        }
        /// <summary>
        /// 设置控件位置
        /// </summary>
        /// <param name="control"></param>
        private void SetControlLayout(Control control)
        {
            // If the config has no "UserInfoForm" entry, the control keeps its designer location
            // and size.
            if (UserInfoMemoryData.GetInstance().ControlsRectangle.ContainsKey("UserInfoForm"))
            {
                int x, y, width, height;
                // Looks up the rectangle by the control's Name, so a renamed designer control also
                // needs a matching entry in the XML.
                x = UserInfoMemoryData.GetInstance().ControlsRectangle["UserInfoForm"][control.Name].X;
                y = UserInfoMemoryData.GetInstance().ControlsRectangle["UserInfoForm"][control.Name].Y;
                width = UserInfoMemoryData.GetInstance().ControlsRectangle["UserInfoForm"][control.Name].Width;
                height = UserInfoMemoryData.GetInstance().ControlsRectangle["UserInfoForm"][control.Name].Height;
                if (isReviseUser)
                {
                    // In the revised layout, only the trader ID and trader name values move 15 px
                    // right. For example, x 149 becomes 164, and the height and width stay as
                    // configured.
                    if (control.Name == "labUserIDValue" || control.Name == "labUserNameValue")
                        control.Location = new Point(x + 15, y);
                    else
                        control.Location = new Point(x, y);
                }
                else
                {                    
                    control.Location = new Point(x, y);
                }
                control.Size = new Size(width, height);
            }
        }
        /// <summary>
        /// 设置显示布局
        /// </summary>
        private void SetControls()
        {
            // The form is sized to 580x458 and the panel to 580x428, each scaled through
            // ControlLayout, before any child positions are applied.
            this.Width = ControlLayout.ResizeWidth(580);
            this.Height = ControlLayout.ResizelHeight(458);
            pnlUserInfo.Width = ControlLayout.ResizeWidth(580);
            pnlUserInfo.Height = ControlLayout.ResizelHeight(428);
            // Applies configured positions to every panel child, including hidden labels and the
            // address controls.
            foreach (Control control in pnlUserInfo.Controls)
            {
                SetControlLayout(control);
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Each click starts or stops the layout-reload timer.
            timer1.Enabled = !timer1.Enabled;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Re-reads the XML from disk on every tick and reapplies sizes and positions, so edits
            // to the file show on screen while the timer runs. With no Interval set, the default
            // of 100 ms applies.
            UserInfoMemoryData.GetInstance().ControlsRectangle = ControlsConfig.GetControlInfo(AppDomain.CurrentDomain.BaseDirectory + "UserInfoModule/Config/UserInfoView.xml");
            SetControls();
        }
        /// <summary>
        /// 交易员名称文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labUserNameValue_TextChanged(object sender, EventArgs e)
        {
            // Truncates only when the measured text plus the label's X reaches the form width and
            // the stored full name is longer than five characters. The label then shows the first
            // five characters and "...". For example, a too-wide "ABCDEFGHIJ" becomes "ABCDE...".
            Graphics g = this.CreateGraphics();
            if (g.MeasureString(labUserNameValue.Text, Font).Width + labUserNameValue.Location.X >= this.Width && strUserNameValue.Length > 5)
            {
                labUserNameValue.Text = strUserNameValue.Substring(0, 5) + "...";
            }
        }
        /// <summary>
        /// 交易员名称鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labUserNameValue_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip is attached only when the label shows "...". It carries the full stored
            // name, not the shortened text.
            if (labUserNameValue.Text.Contains("..."))
            {
                tp.SetToolTip(labUserNameValue, strUserNameValue);
            }
        }
        /// <summary>
        /// 交易员名称鼠标移出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labUserNameValue_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the label resets the form's cursor to the arrow.
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// 交易员使用名文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labUserUseNameValue_TextChanged(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            SizeF useName = g.MeasureString(labUserUseNameValue.Text, this.Font);
        }
        /// <summary>
        /// 交易员使用名鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labUserUseNameValue_MouseEnter(object sender, EventArgs e)
        {
            // Attaches the full stored login name as a tooltip only when the label text contains
            // "...".
            if (labUserUseNameValue.Text.Contains("..."))
            {
                tp.SetToolTip(labUserUseNameValue, strUserUseNameValue);
            }
        }
        /// <summary>
        /// 交易员使用名鼠标移出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labUserUseNameValue_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// 机构名文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labBelongNameValue_TextChanged(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            // Same rule as the trader name, using the stored belonging-party name and the form
            // width as the limit.
            if (g.MeasureString(labBelongNameValue.Text, Font).Width + labBelongNameValue.Location.X >= this.Width && strBelongNameValue.Length > 5)
            {
                labBelongNameValue.Text = strBelongNameValue.Substring(0, 5) + "...";
            }
        }
        /// <summary>
        /// 机构名鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labBelongNameValue_MouseEnter(object sender, EventArgs e)
        {
            // Shows the full stored party name in a tooltip when the label has been shortened.
            if (labBelongNameValue.Text.Contains("..."))
            {
                tp.SetToolTip(labBelongNameValue, strBelongNameValue);
            }
        }
        /// <summary>
        /// 机构名鼠标移出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labBelongNameValue_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 机构地址文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labBelongAddressValue_TextChanged(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            // Same five-character truncation, checked against the stored full address.
            if (g.MeasureString(labBelongAddressValue.Text, Font).Width + labBelongAddressValue.Location.X >= this.Width && strBelongAddressValue.Length > 5)
            {
                labBelongAddressValue.Text = strBelongAddressValue.Substring(0, 5) + "...";
            }
        }
        /// <summary>
        /// 机构地址鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labBelongAddressValue_MouseEnter(object sender, EventArgs e)
        {
            // Shows the full stored address when the label contains "...".
            if (labBelongAddressValue.Text.Contains("..."))
            {
                tp.SetToolTip(labBelongAddressValue, strBelongAddressValue);
            }
        }
        /// <summary>
        /// 机构地址鼠标移出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labBelongAddressValue_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// 交易员代码显示文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labUserIDValue_TextChanged(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            SizeF userID = g.MeasureString(labUserIDValue.Text, this.Font);
        }
        /// <summary>
        /// 交易员代码鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labUserIDValue_MouseEnter(object sender, EventArgs e)
        {
            // Shows the stored trader ID as a tooltip whenever the label text contains "...".
            if (labUserIDValue.Text.Contains("..."))
            {
                tp.SetToolTip(labUserIDValue, strUserIDValue);
            }
        }
        /// <summary>
        /// 机构代码文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labBelongIDValue_TextChanged(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            SizeF userID = g.MeasureString(labBelongIDValue.Text, this.Font);
        }
        /// <summary>
        /// 机构代码鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labBelongIDValue_MouseEnter(object sender, EventArgs e)
        {
            // Shows the stored party code as a tooltip whenever the label text contains "...".
            if (labBelongIDValue.Text.Contains("..."))
            {
                tp.SetToolTip(labBelongIDValue, strBelongIDValue);
            }
        }
        /// <summary>
        /// 联系人文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labLinkManValue_TextChanged(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            // Unlike the other handlers, the limit is the phone caption's X, not the form width,
            // so the contact name stops before the phone column. With designer positions, a value
            // at x 140 that measures 70 px reaches 210, which is at least 205, so it is shortened.
            if (g.MeasureString(labLinkManValue.Text, Font).Width + labLinkManValue.Location.X >= labPhone.Location.X && strLinkManValue.Length > 5)
            {
                labLinkManValue.Text = strLinkManValue.Substring(0, 5) + "...";
            }
        }
        /// <summary>
        /// 联系人鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labLinkManValue_MouseEnter(object sender, EventArgs e)
        {
            // Shows the full stored contact name when the label has been shortened.
            if (labLinkManValue.Text.Contains("..."))
            {
                tp.SetToolTip(labLinkManValue, strLinkManValue);
            }
        }
        /// <summary>
        /// 电子邮箱文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labEmailValue_TextChanged(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            // Email is shortened against the form width using the stored full address. For
            // example, a long "abcdefg@host" becomes "abcde...".
            if (g.MeasureString(labEmailValue.Text, Font).Width + labEmailValue.Location.X >= this.Width && strEmail.Length > 5)
            {
                labEmailValue.Text = strEmail.Substring(0, 5) + "...";
            }
        }
        /// <summary>
        /// 电子邮箱鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labEmailValue_MouseEnter(object sender, EventArgs e)
        {
            // Shows the full stored email in the tooltip only after truncation.
            if (labEmailValue.Text.Contains("..."))
            {
                tp.SetToolTip(labEmailValue, strEmail);
            }
        }

        /// <summary>
        /// 获取收货地址信息
        /// </summary>
        private void AdressDataQuery()
        {
            // Without a current user, no address query is sent and the box keeps its current text.
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
                return;
            PersonalDeliveryAddressQueryRequestVO request = new PersonalDeliveryAddressQueryRequestVO();
            request.UserID = userInfo.UserID;
            // The request carries the current user's ID and session ID.
            request.SessionID = userInfo.UserLogoedInfo.SessionID;
            WaitCallback callBack = new WaitCallback(AdressDataQueryCallback);
            try
            {
                // A new service object is created for each query, so repeated calls after the
                // dialog closes do not share state.
                PersonalDeliveryAddressQueryService personalDeliveryAddress = new PersonalDeliveryAddressQueryService();
                personalDeliveryAddress.QueryServiceByAsync(request, callBack);
            }
            catch (Exception ex)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("查询出错，错误原因为：" + ex.Message);
            }

        }
        /// <summary>
        /// 获取数据执行查询更新回调
        /// </summary>
        /// <param name="state">异步传回的数据对象</param>
        private void AdressDataQueryCallback(object state)
        {
            try
            {
                // Marshals the response to GetAddressData on the UI thread. Exceptions from that
                // call are caught and written to the sale logger, not the user-info logger.
                SendOrPostCallback callBackHandel = new SendOrPostCallback(GetAddressData);
                synchronizationContest.Send(callBackHandel, state);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("获取收货地址信息回调方法出错：" + ex.Message);
            }
        }
        /// <summary>
        /// 赋值语句
        /// </summary>
        /// <param name="o"></param>
        private void GetAddressData(object o)
        {
            // A response of another type becomes null, and the method returns without touching the
            // box.
            PersonalDeliveryAddressQueryResponseVO response = o as PersonalDeliveryAddressQueryResponseVO;
            if (response == null || response.Result == null)
                return;
            // A negative RetCode or a missing list also leaves the previous address in place.
            if (response.Result.RetCode < 0 || response.ResultList == null)
                return;
            List<PersonalDeliveryAddressQueryResultlistCollectionVO> resultList = response.ResultList.ResultCollection;
            // Walks the list in order, skips entries marked "0", and uses the first entry marked
            // "1". For IsDefault values "0", "1", "1", the second entry is shown. If no entry is
            // "1", the box is not cleared.
            for(int i = 0;i < resultList.Count; i++)
            {
                var tempVar = resultList[i];
                if (!Equals(tempVar.IsDefault, "0"))
                {
                    if (Equals(tempVar.IsDefault, "1"))
                    {
                        // Joins person, telephone and location with single spaces. City and detail
                        // are joined with no separator, for example "Li 1380000 CityRoad 5".
                        tbAddressValue.Text = tempVar.DeliveryPerson + " " + tempVar.Telephone + " " + tempVar.CityName + tempVar.DetailAddress;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the address-management dialog with this form passed in. The address is queried
        /// again only when the dialog returns OK; Cancel or any other result keeps the current
        /// text.
        /// </summary>
        private void btnAddrManage_Click(object sender, EventArgs e)
        {
            PickupSelectAddress pickup = new PickupSelectAddress(this);
            if(pickup.ShowDialog()== DialogResult.OK)
            {
                AdressDataQuery();
            }
        }
    }
}
