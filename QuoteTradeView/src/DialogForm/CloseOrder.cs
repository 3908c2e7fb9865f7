/*
 * Lets the user close a trading position, either at the live market price or by setting stop-loss
 * and take-profit prices on a held order. On load it fills the trade type, commodity, quantity
 * range, spread and reverse-open limits from the shared commodity data and the caller's
 * CloseCommodityInfoList. It then subscribes to the main form's quote refresh so the displayed
 * prices stay live. Submit disables the buttons and pauses the refresh, validates the inputs, may
 * ask for confirmation, and sends the request away from the UI thread. The response returns to the
 * UI thread, where success closes the dialog and failure unlocks it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using CydeMex;
using QuoteService.VO;
using QuoteTradeView.VO;
using SYSCommon.VO.CommonVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text.RegularExpressions;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using System.Windows.Forms.VisualStyles;
using OwnDrawControl.Zenvovel.Control.MyButton;

namespace QuoteTradeView.DialogForm
{
    /// <summary>
    /// 平仓交易
    /// </summary>
    public partial class CloseOrder : MyForm
    {
        /// <summary>
        /// Supplies the layout table, the quote refresh event and the UI synchronization context
        /// that the cross-thread setters and OrderXCallback use. It is assigned once, in the
        /// constructor, and every method after that relies on it being non-null.
        /// </summary>
        MainForm mainForm;
        #region 属性字段
        //是否为平指定单
        private bool isCloseAppointHolding = false;
        //是否为平总持仓
        private bool isCloseFromTotalHolding = false;
        //当前选择的商品ID
        private string currentCommodityID = string.Empty;
        //当前买卖方向
        private string currentBuySell = ((int)QuoteService.Enum.EBuySell.Buy).ToString("d");
        //存储平仓品种信息
        private Dictionary<string, CloseCommodityInfoVO> closeCommodityInfoList = new Dictionary<string, CloseCommodityInfoVO>();
        //交易商
        private string otherID = string.Empty;
        //主界面下单按钮双击是否引入FromStopPopTrade
        private bool isCloseButtonOKOrCancel = false;
        //平仓交易类型
        private QuoteService.Enum.ETradeType closeTradeType = QuoteService.Enum.ETradeType.ShiJiaDan;
        //最大平仓数量
        private int maxCloseQty = 0;
        //品种数量最大值
        private long qtyMaxValue = -1;
        //数量最小值
        private decimal qtyMinValue = -1;
        //点差最大值
        private decimal dianChaMaxValue = -1;
        //点差最小值
        private decimal dianChaMinValue = -1;
        //反手建仓最大值
        private decimal fSJCMaxValue = -1;
        //反手建仓最小值
        private decimal fSJCMinValue = -1;
        //刷新行情的标识
        private bool refreshGNFlag = true;
        /// <summary>
        /// 是否首次随着加载显示触发的事件
        /// </summary>
        private bool isFormFirstLoad = true;
        #endregion

        #region 构造函数
        /// <summary>
        /// Only stores the main form. Everything that depends on the caller's settings
        /// (IsCloseAppointHolding, CloseCommodityInfoList, CurrentCommodityID, CloseTradeType and
        /// the rest) is read later in the Load handler, so those properties must be set between
        /// construction and showing the dialog to affect the initial state.
        /// </summary>
        public CloseOrder(MainForm mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
        }
        #endregion

        #region 预加载
        /// <summary>
        /// Returning true consumes the message so no control receives it. Every other message
        /// returns false and is dispatched normally.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // Blocking mouse-wheel messages keeps the numeric fields from changing by accident
            // while the pointer is over them.
            if (m.Msg == 0x020A)//0x020A：WM_MOUSEWHEEL, 鼠标滚轮消息（向下滚动为120，向上滚动为0x8000FF88(-120)
            {
                return true; //屏蔽鼠标滚轮消息
            }
            return false;
        }
        #endregion 预加载

        #region 加载事件
        /// <summary>
        /// Binding runs before SetControlValue because SetComboBoxTradeType and SetGroupBox index
        /// into the items that BindTradeType added, and SetSpecificOrder looks up the commodity
        /// that BindCommodity settled on. Appearance and layout are applied last, once every
        /// control has its content.
        /// </summary>
        private void CloseOrder_Load(object sender, EventArgs e)
        {
            this.SetControlText();
            this.BindControlData();
            this.SetControlValue();
            // The flag is cleared after the values are set, so the SelectedIndexChanged and
            // CheckedChanged handlers raised during setup do not rebind anything.
            isFormFirstLoad = false;
            // SetColor, SetFont and SetLocation change only appearance. Running them after the
            // flag is cleared therefore triggers none of the rebinding handlers.
            this.SetColor();
            this.SetFont();
            // Layout runs after SetFont, so the heights passed to CalculateY are read from
            // controls that already carry their final fonts.
            this.SetLocation();
        }

        /// <summary>
        /// A layout entry from the xml overrides the designer's position and size; a control with
        /// no entry keeps its designer layout.
        /// </summary>
        private void SetControl(Control control)
        {
            //从xml配置文件中绑定坐标和大小
            if (mainForm.ControlsRectangle.ContainsKey("CloseOrder") && mainForm.ControlsRectangle["CloseOrder"].ContainsKey(control.Name))
            {
                // The outer key "CloseOrder" and the control's Name must both be present. For
                // example, an entry for "btnSubmit" with X 20, Y 500, Width 80 and Height 30 moves
                // that button to (20, 500) and sizes it 80 by 30.
                control.Location = new System.Drawing.Point(mainForm.ControlsRectangle["CloseOrder"][control.Name].X, mainForm.ControlsRectangle["CloseOrder"][control.Name].Y);
                control.Size = new System.Drawing.Size(mainForm.ControlsRectangle["CloseOrder"][control.Name].Width, mainForm.ControlsRectangle["CloseOrder"][control.Name].Height);
            }
        }
        /// <summary>
        /// Sizes the form and main panel through the same scaling chain, applies the xml layout
        /// panel by panel, and then re-aligns each label or side control vertically against its
        /// partner input with CalculateY. Those alignment lines recompute only the Y coordinate; X
        /// stays where the xml or the designer left it. The reload handler calls this method again,
        /// and the same steps are reapplied from whatever table the main form holds at that moment.
        /// </summary>
        private void SetLocation()
        {
            //自动大小适应不同分辨率
            this.Height = SYSCommon.Library.ControlLayout.ResizelHeight(AutoScaleHeight(582));
            // The form and panClose pass through one chain of AutoScale and ControlLayout calls,
            // so both follow the same resolution rule and the panel keeps its proportion to the
            // form.
            this.Width = SYSCommon.Library.ControlLayout.ResizeWidth(AutoScaleWidth(430));
            panClose.Height = SYSCommon.Library.ControlLayout.ResizelHeight(AutoScaleHeight(554));
            panClose.Width = SYSCommon.Library.ControlLayout.ResizeWidth(AutoScaleWidth(430));
            
            //交易信息
            SetControl(pnlTrade);
            // Children receive their xml entries after the panel itself. Child coordinates are
            // relative to pnlTrade, so moving the panel in the xml moves its children with it.
            foreach (Control control in pnlTrade.Controls)
            {
                SetControl(control);
            }

            //先固定比较重要的位置
            labelTradeType.Location = new Point(labelTradeType.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(cboTradeType, labelTradeType.Height));
            labCommodity.Location = new Point(labCommodity.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(cboCommodity, labCommodity.Height));
            labBuySell.Location = new Point(labBuySell.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(rdoButtonBuy, labBuySell.Height));
            rdoButtonSell.Location = new Point(rdoButtonSell.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(rdoButtonBuy, rdoButtonSell.Height));
            labQty.Location = new Point(labQty.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(nudUpDownQty, labQty.Height));
            btnMax.Location = new Point(btnMax.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(nudUpDownQty, btnMax.Height));
            labelQtyScope.Location = new Point(labelQtyScope.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(nudUpDownQty, labelQtyScope.Height));
            labDetail.Location = new Point(labDetail.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(txtDetails, labDetail.Height));

            //平市价下单
            SetControl(pnlS);
            // The market-close panel gets the same two-level pass. Its spread and reverse-open
            // spinners are then lined up with their checkboxes, and cboTrader with its label.
            foreach (Control control in pnlS.Controls)
            {
                SetControl(control);
            }
            nudUpDownDianCha.Location = new Point(nudUpDownDianCha.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(chkBoxDianCha, nudUpDownDianCha.Height));
            nudUpDownFSJC.Location = new Point(nudUpDownFSJC.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(chkBoxFSJC, nudUpDownFSJC.Height));
            cboTrader.Location = new Point(cboTrader.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(labelTrader, cboTrader.Height));

            //平指定价下单
            SetControl(pnlX);
            // In the stop panel each checkbox anchors three controls: the price spinner, the
            // comparison label and the reference text box that BindTextBoxHQ fills.
            foreach (Control control in pnlX.Controls)
            {
                SetControl(control);
            }
            nudUpDownZY.Location = new Point(nudUpDownZY.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(checkBoxZY, nudUpDownZY.Height));
            labelZY.Location = new Point(labelZY.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(checkBoxZY, labelZY.Height));
            txtBoxZY.Location = new Point(txtBoxZY.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(checkBoxZY, txtBoxZY.Height));
            nudUpDownZS.Location = new Point(nudUpDownZS.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(checkBoxZS, nudUpDownZS.Height));
            labelZS.Location = new Point(labelZS.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(checkBoxZS, labelZS.Height));
            txtBoxZS.Location = new Point(txtBoxZS.Location.X, QuoteTradeView.Library.FormStyleConfig.CalculateY(checkBoxZS, txtBoxZS.Height));

            // The confirm checkbox and the two buttons sit outside the three panels, so each gets
            // its xml entry on its own.
            SetControl(chkBoxConfirm);
            SetControl(btnSubmit);
            SetControl(btnCancel);
        }
        /// <summary>
        /// 设置字体
        /// </summary>
        private void SetFont()
        {

            // Every control in pnlTrade gets SixTeenFont whatever its type. The pnlS and pnlX
            // loops filter by type, so their other children keep their designer fonts.
            foreach (Control control in pnlTrade.Controls)
            {
                control.Font = QuoteTradeView.Library.QuoteFont.SixTeenFont;
            }
            foreach (Control control in pnlS.Controls)
            {
                if (control is Label || control is CheckBox || control is OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx || control is OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx)
                {
                    control.Font = QuoteTradeView.Library.QuoteFont.SixTeenFont;
                }
            }
            foreach (Control control in pnlX.Controls)
            {
                if (control is Label || control is CheckBox || control is RadioButton || control is OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx || control is ZenvovelButton)
                {
                    control.Font = QuoteTradeView.Library.QuoteFont.SixTeenFont;
                }
            }

            //数字
            nudUpDownDianCha.Font = QuoteTradeView.Library.QuoteFont.ArialFont;
            // These numeric fields are assigned after the panel loops, so ArialFont replaces the
            // SixTeenFont that a loop may already have given them.
            nudUpDownFSJC.Font = QuoteTradeView.Library.QuoteFont.ArialFont;
            nudUpDownQty.Font = QuoteTradeView.Library.QuoteFont.ArialFont;
           
            //行情
            labelQtyScope.Font = QuoteTradeView.Library.QuoteFont.FourTeenFont;
            labMask.Font = QuoteTradeView.Library.QuoteFont.SixTeenFont;
            txtBoxXHQ.Font = QuoteTradeView.Library.QuoteFont.TwentyTwoFont;
            txtBoxSHQ.Font = QuoteTradeView.Library.QuoteFont.TwentyTwoFont;
            txtBoxZS.Font = QuoteTradeView.Library.QuoteFont.SixTeenFont;
            txtBoxZY.Font = QuoteTradeView.Library.QuoteFont.SixTeenFont;
            txtDetails.Font = QuoteTradeView.Library.QuoteFont.SixTeenFont;
            chkBoxConfirm.Font = QuoteTradeView.Library.QuoteFont.SixTeenFont;
            nudUpDownZS.Font = QuoteTradeView.Library.QuoteFont.ArialFont;
            nudUpDownZY.Font = QuoteTradeView.Library.QuoteFont.ArialFont;
            btnSubmit.Font = QuoteTradeView.Library.QuoteFont.FourTeenFont;
            btnCancel.Font = QuoteTradeView.Library.QuoteFont.FourTeenFont;
            btnMax.Font = QuoteTradeView.Library.QuoteFont.FourTeenFont;
            //状态栏
            toolStripStatusLabel1.Font = QuoteTradeView.Library.QuoteFont.SixTeenFont;
        }
        /// <summary>
        /// 设置语言
        /// </summary>
        private void SetControlText()
        {
            //交易信息
            labelTradeType.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("TradingType");
            // Each caption is looked up by resource key, so changing a key here changes which
            // localized string appears. The comparison labels labelZS and labelZY are not set
            // here; SetZSZYSign and the direction handlers set them.
            btnCancel.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("CANCEL");
            btnMax.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Max");
            btnSubmit.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("MakeSure");
            checkBoxZS.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("StopLoss");
            checkBoxZY.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("StopProfit");
            chkBoxConfirm.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Confirm");
            chkBoxDianCha.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("chkDianCha");
            chkBoxFSJC.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("EnableFSJC");
            labBuySell.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Direction");
            labCommodity.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("TradeCommodity");
            labDetail.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Detail");
            labMask.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Continue");
            labPeriod.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("ValidTime");
            labQty.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("labQuantity");
            rdoButtonBuy.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("BUYSELL1");
            rdoButtonSell.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("BUYSELL2");
            labelTrader.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Firm");
            //图标
            this.Icon = SYSCommon.CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        private void SetColor()
        {
            // In pnlTrade only labels and radio buttons take the theme foreground. The other two
            // panels colour labels and checkboxes.
            foreach (Control control in pnlTrade.Controls)
            {
                if (control is Label || control is RadioButton)
                {
                    control.ForeColor = SYSCommon.Library.SysColors.ForeColor;
                }
            }
            foreach (Control control in pnlS.Controls)
            {
                if (control is Label || control is CheckBox)
                {
                    control.ForeColor = SYSCommon.Library.SysColors.ForeColor;
                }
            }
            foreach (Control control in pnlX.Controls)
            {
                if (control is Label || control is CheckBox)
                {
                    control.ForeColor = SYSCommon.Library.SysColors.ForeColor;
                }
            }
            // The single assignments below run after the loops and override them where they
            // overlap. Within this method a later assignment to the same property also wins, so
            // statusStrip1 ends with ShowDialogContentColor and txtBoxZS with ForeColor and
            // CmsBorderColor.
            btnCancel.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnSubmit.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            labMask.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            rdoButtonBuy.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            rdoButtonSell.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            chkBoxConfirm.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            this.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            this.MouseEnterBoxBackColor = SYSCommon.Library.SysColors.ScrollBarColor;
            this.btnMax.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SellButtonMouseMoveColor;
            this.btnMax.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SellButtonMouseMoveColor;
            this.TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;
            statusStrip1.BackColor = SYSCommon.Library.SysColors.PanelBackColor;
            // The chained assignment gives the outer panel and all three inner panels the same
            // content colour in one statement.
            panClose.BackColor = pnlTrade.BackColor = pnlS.BackColor = pnlX.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
            this.btnMax.BackColor = SYSCommon.Library.SysColors.SellButtonBackColor;
            this.btnCancel.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.CancelButtonMouseMoveColor;
            this.btnSubmit.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SureButtonMouseMoveColor;
            this.btnSubmit.BackColor = SYSCommon.Library.SysColors.SureButtonBackColor;
            this.btnCancel.BackColor = SYSCommon.Library.SysColors.CancelButtonBackColor;
            //ComboBox
            cboCommodity.IsShowBorderColor = cboTradeType.IsShowBorderColor = true;
            cboCommodity.MouseOverBorderColor = cboTradeType.MouseOverBorderColor = nudUpDownZY.BorderColor = nudUpDownZS.BorderColor = nudUpDownQty.BorderColor = nudUpDownFSJC.BorderColor = nudUpDownDianCha.BorderColor = cboTradeType.BorderColor = cboTrader.BorderColor = cboCommodity.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboTradeType.BackColor = cboTrader.BackColor = cboValidTime.BackColor = cboCommodity.BackColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboCommodity.BaseColor = cboTradeType.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboTradeType.ForeColor = cboValidTime.ForeColor = cboTrader.ForeColor = cboCommodity.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            cboCommodity.ArrowColor = cboTradeType.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            nudUpDownZY.BackColor = nudUpDownZS.BackColor = nudUpDownQty.BackColor = nudUpDownFSJC.BackColor = nudUpDownDianCha.BackColor = SYSCommon.Library.SysColors.CboBaseColor;
            nudUpDownZY.BaseColor = nudUpDownZS.BaseColor = nudUpDownQty.BaseColor = nudUpDownFSJC.BaseColor = nudUpDownDianCha.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            nudUpDownZY.ForeColor = nudUpDownZS.ForeColor = nudUpDownQty.ForeColor = nudUpDownFSJC.ForeColor = nudUpDownDianCha.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            nudUpDownZY.ArrowColor = nudUpDownZS.ArrowColor = nudUpDownQty.ArrowColor = nudUpDownFSJC.ArrowColor = nudUpDownDianCha.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            //TextBox
            txtBoxXHQ.BackColor = txtBoxZS.BackColor = txtBoxZY.BackColor = txtDetails.BackColor = SYSCommon.Library.SysColors.TextBoxBackColor;
            // txtBoxSHQ is missing from the background line above, so it keeps the buy or sell
            // colour that SetBuySell gave it. txtBoxXHQ is reset to the plain text-box colour
            // until the next quote refresh colours it again.
            statusStrip1.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
            txtBoxSHQ.ForeColor = txtBoxXHQ.ForeColor = txtBoxZS.ForeColor = txtBoxZY.ForeColor = txtDetails.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            toolStripStatusLabel1.ForeColor = SYSCommon.Library.SysColors.QutoShowDialogInfoForColor;
            labSBottom.BackColor = labXBottom.BackColor = labTraderBottom.BackColor = SYSCommon.Library.SysColors.SplitContainerBackColor;
            txtBoxZS.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            txtBoxZS.BorderColor = SYSCommon.Library.SysColors.CmsBorderColor;
            txtBoxZY.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            txtBoxZY.BorderColor = SYSCommon.Library.SysColors.CmsBorderColor;
            txtDetails.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            txtDetails.BorderColor = SYSCommon.Library.SysColors.CmsBorderColor;
            rdoButtonBuy.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            rdoButtonSell.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            // Raising btnMax in the z-order keeps it drawn above any sibling it overlaps, such as
            // the quantity spinner it is aligned with.
            this.btnMax.BringToFront();
        }

        /// <summary>
        /// 功能：控件数据绑定
        /// 时间：2011-09-26
        /// </summary>
        private void BindControlData()
        {
            // BindCommodity must run before the spread, reverse-open and quote binders, because
            // each of them looks up currentCommodityID, and BindCommodity settles that ID to a
            // listed commodity.
            BindTradeType();
            BindCommodity();
            BindCustomerDianCha();
            BindValidTime();
            // BindEspecialMember fills cboTrader.Text, which GetOrderRequestVOS later sends as the
            // trade target.
            BindEspecialMember();
            // BindTradeDetail derives visibility and locking from the two mode flags.
            // SetSpecificOrder repeats the same locking later, during SetControlValue.
            BindTradeDetail();
            BindFSJCQty();
            // The null argument tells this call apart from the handler calls; the refresh ignores
            // the argument either way.
            BindTextBoxHQ(null);
            // Restores the confirm and spread checkboxes from QuoteSetInfo and enables the spread
            // spinner to match.
            BindOrderConfirm();
            // The handler is removed again in Cancel and Esc, and on every close of the form.
            mainForm.HQRefreshEvent += new MainForm.HQRefreshCallBack(BindTextBoxHQ);
            // A new delegate built over the same method and target compares equal to the one added
            // above, so this removes that subscription. If Cancel or Escape has already removed
            // it, this removal has no effect.
            this.FormClosed += delegate { mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(this.BindTextBoxHQ); };
        }
        /// <summary>
        /// 功能：控件设置值
        /// </summary>
        private void SetControlValue()
        {
            // SetComboBoxTradeType selects the caller's trade type, and SetGroupBox then shows the
            // panel for that selection.
            SetComboBoxTradeType();
            SetGroupBox();
            // SetSpecificOrder may turn currentBuySell into the opposite of the holding's
            // direction. SetBuySell runs after it, so the radio buttons show the direction that
            // will actually be traded.
            SetSpecificOrder();
            SetBuySell();
            // SetZSZYSign reads the radio buttons, so it has to come after SetBuySell.
            SetZSZY();
            SetZSZYSign();
        }
        /// <summary>
        /// Builds the trade-type list by walking every ETradeType value. The caption is the
        /// resource keyed "ECloseTradeType" plus the number (a value of 1 reads ECloseTradeType1),
        /// and the number as text is the item key. The first item is then selected. An exception
        /// from the resources or the user info is logged, and the items added before it remain.
        /// </summary>
        private void BindTradeType()
        {
            try
            {
                cboTradeType.Items.Clear();
                foreach (int i in Enum.GetValues(typeof(QuoteService.Enum.ETradeType)))
                {
                    string sText = QuoteTradeView.Library.ReaderResourceObject.GetResourceString(string.Format("ECloseTradeType{0}", i));
                    string sValue = i.ToString();
                    // Outside appoint-holding mode, only market close is offered. In appoint mode
                    // every type is listed, except that AppointTrade is hidden from ordinary
                    // users.
                    if (!isCloseAppointHolding)//非平指定持仓
                    {
                        if (sValue == ((int)QuoteService.Enum.ETradeType.ShiJiaDan).ToString("d"))
                        {
                            CBListItemVO cbItem = new CBListItemVO(sValue, sText);
                            cboTradeType.Items.Add(cbItem);
                        }
                    }
                    else//平指定单号持仓
                    {
                        QuoteService.Enum.EIdentity identityType = (QuoteService.Enum.EIdentity)UtilCommon.ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                        // Only XianJiaDan is skipped, and only when the current user's
                        // IdentityType converts to Member. Every other type is listed for every
                        // identity.
                        if (i == (int)QuoteService.Enum.ETradeType.XianJiaDan && identityType == QuoteService.Enum.EIdentity.Member)
                        {
                            continue;
                        }
                        CBListItemVO cbItem = new CBListItemVO(sValue, sText);
                        cboTradeType.Items.Add(cbItem);
                    }
                }
                // With no items added, setting index 0 throws, and the catch below logs it.
                cboTradeType.SelectedIndex = 0;
            }
            catch(Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定交易类型出错，错误原因："+ex.Message);
            }
        }

        private void BindOrderConfirm()
        {
            chkBoxConfirm.Checked = QuoteTradeView.Library.QuoteSetInfo.ShowDialog;
            chkBoxDianCha.Checked = QuoteTradeView.Library.QuoteSetInfo.CheckBoxDianCha;
            nudUpDownDianCha.Enabled = chkBoxDianCha.Checked;
        }
        /// <summary>
        /// Fills the commodity combo from the shared collection and keeps currentCommodityID when
        /// the caller supplied one that exists, then derives the quantity range for it. With a
        /// missing or empty collection it returns before touching currentCommodityID, so the later
        /// binders look up whatever ID the caller set.
        /// </summary>
        private void BindCommodity()
        {
            try
            {
               
                cboCommodity.Items.Clear();
                int selectIndex = 0;
                int i = 0;
                Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCVO == null || commodityCVO.Count == 0)
                {
                    return;
                }
                foreach (KeyValuePair<string, CommodityCollectionVO> k in commodityCVO)
                {
                    // The previously chosen commodity is reselected if present; otherwise the
                    // first one is selected.
                    string sText = k.Value.CommodityName;
                    string sValue = k.Value.CommodityID;
                    CBListItemVO cbItem = new CBListItemVO(sValue, sText);
                    cboCommodity.Items.Add(cbItem);

                    // For example, with commodities A, B and C listed and currentCommodityID "B",
                    // selectIndex becomes 1. An ID that is not in the list leaves it at 0, and A
                    // is chosen.
                    if (sValue == currentCommodityID)
                    {
                        selectIndex = i;
                    }
                    i++;
                }
                cboCommodity.SelectedIndex = selectIndex;
                // currentCommodityID is written back from the selection, so an unknown caller ID
                // is replaced by the first commodity's ID before BindQty uses it.
                this.currentCommodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
                BindQty();
            }
            catch(Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定商品出错，错误原因："+ex.Message);
            }
        }
        /// <summary>
        /// Recomputes qtyMinValue and qtyMaxValue for the current commodity and direction, then
        /// sets the quantity spinner and the range label. It runs again on every commodity,
        /// direction and trade-type change. OrderSCheckData, OrderXCheckData and the Max button
        /// rely on the maximum it stores.
        /// </summary>
        private void BindQty()
        {
            try
            {
                String buySell = this.currentBuySell;
                decimal qtyMin = 0;
                long qtyMax = 0;
                // Without a close-info entry for the current commodity, both limits stay 0.
                // Otherwise the minimum becomes 1 whenever something can be closed.
                if (closeCommodityInfoList != null && closeCommodityInfoList.ContainsKey(currentCommodityID))
                {
                    if (buySell == ((int)QuoteService.Enum.EBuySell.Buy).ToString("d"))
                    {
                        // For example, CloseMaxBuyQty 30 with currentBuySell Buy gives the range 1
                        // to 30 and a default quantity of 30. If the caller set MaxCloseQty to 10,
                        // the spinner then shows 10.
                        qtyMax = UtilCommon.ConvertType.StrToLong(closeCommodityInfoList[currentCommodityID].CloseMaxBuyQty.ToString());
                    }
                    else if (buySell == ((int)QuoteService.Enum.EBuySell.Sell).ToString("d"))
                    {
                        qtyMax = UtilCommon.ConvertType.StrToLong(closeCommodityInfoList[currentCommodityID].CloseMaxSellQty.ToString());
                    }
                    if (qtyMax > 0)
                    {
                        qtyMin = 1;
                    }
                }               
                qtyMaxValue = qtyMax;
                qtyMinValue = qtyMin;
                // The quantity defaults to the maximum that can be closed. A non-zero MaxCloseQty
                // supplied by the caller overrides that default.
                nudUpDownQty.Value = qtyMaxValue;
                labelQtyScope.Text = string.Format(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("FillRangeBetween"), qtyMinValue, qtyMaxValue);
                // MaxCloseQty is a caller setting that nothing here resets. It overrides the
                // default on every later rebind, even when it is larger than the newly computed
                // maximum, and in that case OrderSCheckData rejects it.
                if (MaxCloseQty != 0)
                {
                    nudUpDownQty.Value = MaxCloseQty;
                }
            }
            catch(Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定交易数量出错，错误原因："+ex.Message);
            }
        }

        /// <summary>
        /// Reads the user spread range and its default for the current commodity into
        /// dianChaMinValue, dianChaMaxValue and the spread spinner. DataCheckOn and the spread
        /// Enter hint compare against these values, which stay at -1 until this method has
        /// succeeded once.
        /// </summary>
        private void BindCustomerDianCha()
        {
            try
            {
                Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCVO == null || commodityCVO.Count == 0)
                {
                    return;
                }

                // This throws KeyNotFoundException when currentCommodityID is not in the
                // collection; the catch only logs it, and the limits keep their previous values.
                this.dianChaMaxValue = UtilCommon.ConvertType.StrToDecimal(commodityCVO[currentCommodityID].UserQuoteMaxDotDiff.ToString());
                this.dianChaMinValue = UtilCommon.ConvertType.StrToDecimal(commodityCVO[currentCommodityID].UserQuoteMinDotDiff.ToString());
                nudUpDownDianCha.Value = UtilCommon.ConvertType.StrToDecimal(commodityCVO[currentCommodityID].UserQuoteDefaultDotDiff.ToString());
            }
            catch(Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定客户点差出错，错误原因："+ex.Message);
            }
        }
        private void BindValidTime()
        {
            try
            {
                Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCVO == null || commodityCVO.Count == 0)
                {
                    return;
                }
                long maxValidDays = commodityCVO[currentCommodityID].MaxValidDays;
                 
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定有效期限出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// Chooses the counterparty text for cboTrader and shows that combo only to members. A
        /// caller-supplied OtherID takes priority: it is looked up in the table of all members, and
        /// the entry's EspecialMemberID is used if found, otherwise the trimmed ID itself. Without
        /// OtherID the loop writes each listed member's ID in turn, so the last one in the list is
        /// the text that remains.
        /// </summary>
        private void BindEspecialMember()
        {
            try
            {
                cboTrader.Clear();
                if (otherID.Trim().Length > 0)
                {
                    string especialMemberID = otherID.Trim();
                    string member = string.Empty;
                    Hashtable hss = (Hashtable)QuoteService.Handle.AllEspecialMemberCollectionHandle.GetAllEspecialMemberCollection();
                    if (hss != null && hss.ContainsKey(especialMemberID))
                    {
                        member = ((EspecialMemberCollectionVO)hss[especialMemberID]).EspecialMemberID;
                    }
                    else
                    {
                        member = especialMemberID;
                    }
                    cboTrader.Text = member;
                }
                else
                {
                    List<EspecialMemberCollectionVO> memberCollection = (List<EspecialMemberCollectionVO>)QuoteService.Handle.EspecialMemberCollectionHandle.GetEspecialMemberCollection();
                    if (memberCollection == null || memberCollection.Count == 0)
                    {
                        return;
                    }
                    foreach (EspecialMemberCollectionVO details in memberCollection)
                    {
                        string especialMemberID = details.EspecialMemberID;
                        cboTrader.Text = especialMemberID;
                    }
                }
                // Visibility depends only on identity, not on which branch filled the text.
                // Non-members therefore still send this text as TradeTargerID, although they never
                // see the combo.
                QuoteService.Enum.EIdentity identityType = (QuoteService.Enum.EIdentity)UtilCommon.ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                if (identityType == QuoteService.Enum.EIdentity.Member)
                {
                    cboTrader.Visible = true;
                    labelTrader.Visible = true;
                }
                else
                {
                    cboTrader.Visible = false;
                    labelTrader.Visible = false;
                }
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定客交易对手出错，错误原因：" + ex.Message);
            }
        }
        private void BindTradeDetail()
        {
            // In either holding mode the detail box is shown and the commodity and direction are
            // locked, because the request targets what the caller passed in. For XianJiaDan the
            // quantity is also locked in appoint mode; for other types this method leaves the
            // quantity's Enabled state unchanged.
            labDetail.Visible = isCloseAppointHolding || isCloseFromTotalHolding;
            txtDetails.Visible = isCloseAppointHolding || isCloseFromTotalHolding;
            cboCommodity.Enabled = !isCloseAppointHolding && !isCloseFromTotalHolding;
            rdoButtonBuy.Enabled = !isCloseAppointHolding && !isCloseFromTotalHolding;
            rdoButtonSell.Enabled = !isCloseAppointHolding && !isCloseFromTotalHolding;
            if (closeTradeType == QuoteService.Enum.ETradeType.XianJiaDan)
            {
                nudUpDownQty.Enabled = !isCloseAppointHolding;
            }
        }
        /// <summary>
        /// Takes the reverse-open limits from the commodity's single-holding minimum and maximum
        /// and starts the spinner at the minimum. Limits of 2 and 20, for example, give a default
        /// of 2. A commodity missing from the collection makes the lookup throw, and the previous
        /// limits stay in place.
        /// </summary>
        private void BindFSJCQty()
        {
            try
            {
                Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCVO == null || commodityCVO.Count == 0)
                {
                    return;
                }
                fSJCMaxValue = UtilCommon.ConvertType.StrToDecimal(commodityCVO[currentCommodityID].SingleMaxHoldQty.ToString());
                fSJCMinValue = UtilCommon.ConvertType.StrToDecimal(commodityCVO[currentCommodityID].SingleMinHoldQty.ToString());
                nudUpDownFSJC.Value = fSJCMinValue;
            }
            catch(Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定反手建仓交易数量出错，错误原因："+ex.Message);
            }
        }
        /// <summary>
        /// 实时绑定行情
        /// </summary>
        private void BindTextBoxHQ(object o)
        {
            // refreshGNFlag acts as a re-entry guard. A refresh that arrives while another is
            // running, or while a submit is in progress, is skipped instead of queued.
            if (!refreshGNFlag )
            {
                return;
            }
            try
            {
                // Every exit path must restore this flag, which the finally block guarantees.
                // Without it, one exception would stop live prices for the rest of the dialog's
                // life.
                refreshGNFlag = false;
                // Direction and commodity are copied into locals at the start. A change made on
                // the UI thread while a refresh is running therefore cannot mix two commodities or
                // directions within one pass.
                string buySell = currentBuySell;
                string commodityId = currentCommodityID;
                QuoteService.Enum.EIdentity identityType = (QuoteService.Enum.EIdentity)UtilCommon.ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                // Clients read the general quote table and members read the member quote
                // table. Both paths apply the same stop-loss and take-profit offsets.
                if (identityType == QuoteService.Enum.EIdentity.Client)
                {
                    //取得行情数据
                    Dictionary<string, CommDataCollectionVO> commDataCVO = (Dictionary<string, CommDataCollectionVO>)QuoteService.Handle.CommDataCollectionHandle.GetCommDataCollection();
                    // A missing quote table ends the refresh with every box unchanged.
                    if (commDataCVO == null)
                    {
                        refreshGNFlag = true;
                        return;
                    }
                    // Nothing is updated when the direction is neither buy nor sell or when the
                    // commodity has no quote yet. The boxes then keep their last values, and the
                    // stop spinners keep seeding from those old references.
                    if ((buySell == ((int)QuoteService.Enum.EBuySell.Buy).ToString("d") || buySell == ((int)QuoteService.Enum.EBuySell.Sell).ToString("d")) && commDataCVO.ContainsKey(commodityId))
                    {
                        //获取商品固定信息
                        Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                        if (commodityCVO != null && commodityCVO.ContainsKey(commodityId))
                        {
                            CommodityCollectionVO cvo = commodityCVO[commodityId];
                            if (cvo != null)
                            {
                                int DigitNum = QuoteTradeView.Library.BizController.GetMinSpreadPriceCount(cvo);
                                CommDataCollectionVO cdvo = commDataCVO[commodityId];
                                if (buySell == ((int)QuoteService.Enum.EBuySell.Buy).ToString("d"))
                                {
                                    txtBoxXHQ.BackColor = SYSCommon.Library.SysColors.BuyButtonBackColor;
                                    txtBoxSHQ.BackColor = SYSCommon.Library.SysColors.BuyButtonBackColor;
                                    // DigitNum fixes how many decimals are shown. For example, 2
                                    // formats 100.5 as "100.50", which later becomes the order
                                    // price text.
                                    SetTextSHQCallback(cdvo.BuyPrice.ToString(string.Format("f{0}", DigitNum.ToString())));
                                    SetTextXHQCallback(cdvo.BuyPrice.ToString(string.Format("f{0}", DigitNum.ToString())));
                                    // Example: buy price 100.0, StopLossOrderDotDiff 5,
                                    // PriceMinChange 0.1 gives a reference stop-loss of 100.5, and
                                    // a StopProfitOrderDotDiff of 5 gives a take-profit of 99.5.
                                    // These are the bounds OrderXCheckData compares against.
                                    double d1 = cdvo.BuyPrice + cvo.StopLossOrderDotDiff * cvo.PriceMinChange;//买单止损价=买一价+止损差价×最小变动价位
                                    double d2 = cdvo.BuyPrice - cvo.StopProfitOrderDotDiff * cvo.PriceMinChange;//买单止盈价=买一价--止盈差价×最小变动价位
                                    SetTextXZSCallback(d1.ToString(string.Format("f{0}", DigitNum.ToString())));
                                    SetTextXZYCallback(d2.ToString(string.Format("f{0}", DigitNum.ToString())));
                                }
                                else if (buySell == ((int)QuoteService.Enum.EBuySell.Sell).ToString("d"))
                                {
                                    txtBoxXHQ.BackColor = SYSCommon.Library.SysColors.SellButtonBackColor;
                                    txtBoxSHQ.BackColor = SYSCommon.Library.SysColors.SellButtonBackColor;
                                    SetTextSHQCallback(cdvo.SellPrice.ToString(string.Format("f{0}", DigitNum.ToString())));
                                    SetTextXHQCallback(cdvo.SellPrice.ToString(string.Format("f{0}", DigitNum.ToString())));
                                    // For a sell the offsets flip. Example: sell price 100.0 with
                                    // 5 ticks of 0.1 gives a stop-loss reference of 99.5 and a
                                    // take-profit reference of 100.5.
                                    double d1 = cdvo.SellPrice - cvo.StopLossOrderDotDiff * cvo.PriceMinChange;//卖单止损价=卖一价--止损差价×最小变动价位
                                    double d2 = cdvo.SellPrice + cvo.StopProfitOrderDotDiff * cvo.PriceMinChange;//卖单止盈价=卖一价+止盈差价×最小变动价位
                                    SetTextXZSCallback(d1.ToString(string.Format("f{0}", DigitNum.ToString())));
                                    SetTextXZYCallback(d2.ToString(string.Format("f{0}", DigitNum.ToString())));
                                }
                            }
                        }
                    }
                }
                else if (identityType == QuoteService.Enum.EIdentity.Member)
                {
                    //取得行情数据
                    Dictionary<string, CommDataMemberCollectionVO> memberCVO = (Dictionary<string, CommDataMemberCollectionVO>)QuoteService.Handle.MemberCommDataColletionHandle.GetCommDataMemberCollection();
                    if (memberCVO == null)
                    {
                        refreshGNFlag = true;
                        return;
                    }
                    if ((buySell == ((int)QuoteService.Enum.EBuySell.Buy).ToString("d") || buySell == ((int)QuoteService.Enum.EBuySell.Sell).ToString("d")) && memberCVO.ContainsKey(commodityId))
                    {
                        //获取商品固定信息
                        Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                        if (commodityCVO != null && commodityCVO.ContainsKey(commodityId))
                        {
                            CommodityCollectionVO cvo = commodityCVO[commodityId];
                            if (cvo != null)
                            {
                                int DigitNum = QuoteTradeView.Library.BizController.GetMinSpreadPriceCount(cvo);
                                // The member-side quote supplies the buy and sell prices here. The
                                // decimal count and the tick offsets come from the same
                                // CommodityCollectionVO as in the client branch.
                                CommDataMemberCollectionVO cdmco = memberCVO[commodityId];
                                if (buySell == ((int)QuoteService.Enum.EBuySell.Buy).ToString("d"))
                                {
                                    txtBoxXHQ.BackColor = SYSCommon.Library.SysColors.BuyButtonBackColor;
                                    txtBoxSHQ.BackColor = SYSCommon.Library.SysColors.BuyButtonBackColor;
                                    SetTextSHQCallback(cdmco.BuyPrice.ToString(string.Format("f{0}", DigitNum.ToString())));
                                    SetTextXHQCallback(cdmco.BuyPrice.ToString(string.Format("f{0}", DigitNum.ToString())));
                                    double d1 = cdmco.BuyPrice + cvo.StopLossOrderDotDiff * cvo.PriceMinChange;//买单止损价=客户买一价+止损差价×最小变动价位
                                    double d2 = cdmco.BuyPrice - cvo.StopProfitOrderDotDiff * cvo.PriceMinChange;//买单止盈价=客户买一价--止盈差价×最小变动价位
                                    SetTextXZSCallback(d1.ToString(string.Format("f{0}", DigitNum.ToString())));
                                    SetTextXZYCallback(d2.ToString(string.Format("f{0}", DigitNum.ToString())));
                                }
                                else if (buySell == ((int)QuoteService.Enum.EBuySell.Sell).ToString("d"))
                                {
                                    txtBoxXHQ.BackColor = SYSCommon.Library.SysColors.SellButtonBackColor;
                                    txtBoxSHQ.BackColor = SYSCommon.Library.SysColors.SellButtonBackColor;
                                    SetTextSHQCallback(cdmco.SellPrice.ToString(string.Format("f{0}", DigitNum.ToString())));
                                    SetTextXHQCallback(cdmco.SellPrice.ToString(string.Format("f{0}", DigitNum.ToString())));
                                    double d1 = cdmco.SellPrice - cvo.StopLossOrderDotDiff * cvo.PriceMinChange;//卖单止损价=客户卖一价--止损差价×最小变动价位
                                    double d2 = cdmco.SellPrice + cvo.StopProfitOrderDotDiff * cvo.PriceMinChange;//卖单止盈价=客户卖一价+止盈差价×最小变动价位
                                    SetTextXZSCallback(d1.ToString(string.Format("f{0}", DigitNum.ToString())));
                                    SetTextXZYCallback(d2.ToString(string.Format("f{0}", DigitNum.ToString())));
                                }
                            }
                        }
                    }
                }
                refreshGNFlag = true;
            }
            catch(Exception ex)
            {
                // The error is only logged. Boxes written before the failure keep their new
                // values, and the rest keep the old ones.
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定行情出错，错误原因："+ex.Message);

            }
            finally
            {
                refreshGNFlag = true;
            }
        }

        /// <summary>
        /// Each of the four setters pairs a wrapper that calls Send with a method that runs on the
        /// UI thread. The wrapper passes the already formatted price string as the state object.
        /// </summary>
        private void SetTextSHQCallback(object o)
        {
            SendOrPostCallback SendOrPostCallBack_SetTextSHQCallback = new SendOrPostCallback(SetTextSHQ);
            // Send blocks until the UI thread has set the text, because the HQ refresh event may
            // be raised from a non-UI thread.
            mainForm.synchronizationContest.Send(SendOrPostCallBack_SetTextSHQCallback, o);
        }
        private void SetTextSHQ(object o)
        {
            // txtBoxSHQ's text becomes the order price in GetOrderRequestVOS, so the last value
            // written here before submit is the price that is sent.
            txtBoxSHQ.Text = o.ToString();
        }

        private void SetTextXHQCallback(object o)
        {
            SendOrPostCallback SendOrPostCallBack_SetTextXHQCallback = new SendOrPostCallback(SetTextXHQ);
            mainForm.synchronizationContest.Send(SendOrPostCallBack_SetTextXHQCallback, o);
        }
        private void SetTextXHQ(object o)
        {
            // txtBoxXHQ receives the same price as txtBoxSHQ. It is only displayed and is never
            // read when either request is built.
            txtBoxXHQ.Text = o.ToString();
        }

        private void SetTextXZSCallback(object o)
        {
            SendOrPostCallback SendOrPostCallBack_SetTextXZSCallback = new SendOrPostCallback(SetTextXZS);
            mainForm.synchronizationContest.Send(SendOrPostCallBack_SetTextXZSCallback, o);
        }
        private void SetTextXZS(object o)
        {
            // txtBoxZS holds the stop-loss reference. OrderXCheckData compares against it, and the
            // stop-loss spinner copies it when the spinner sits at 0 or at one tick.
            if (txtBoxZS != null)
            {
                // A computed stop-loss at or below zero is shown as "0". A price can go negative
                // when the offset is larger than the quote.
                if (Convert.ToDouble(o) > 0)
                {
                    txtBoxZS.Text = o.ToString();
                }
                else
                {
                    txtBoxZS.Text = "0";
                }
            }
        }

        private void SetTextXZYCallback(object o)
        {
            SendOrPostCallback SendOrPostCallBack_SetTextXZYCallback = new SendOrPostCallback(SetTextXZY);
            mainForm.synchronizationContest.Send(SendOrPostCallBack_SetTextXZYCallback, o);
        }

        private void SetTextXZY(object o)
        {
            // Unlike the stop-loss setter, this writes a zero or negative take-profit reference as
            // computed. For example, a buy price of 0.3 with 5 ticks of 0.1 shows "-0.20" at two
            // decimals.
            txtBoxZY.Text = o.ToString();
        }
        /// <summary>
        /// 功能：设置交易类型
        /// 时间：2011-10-09
        /// </summary>
        private void SetComboBoxTradeType()
        {
            //设置交易类型
            cboTradeType.SelectedIndex = (int)closeTradeType - 1;
        }

        /// <summary>
        /// 功能：设置子面板的状态(Enabled与Visible)
        /// 时间：2011-09-26
        /// </summary>
        private void SetGroupBox()
        {
            // The selected item's key is the trade-type number as text, so it is compared with the
            // enum value formatted the same way. A key that matches neither type leaves both
            // panels as they were.
            string sValue = ((CBListItemVO)cboTradeType.SelectedItem).Key;
            if (sValue == ((int)QuoteService.Enum.ETradeType.ShiJiaDan).ToString("d"))
            {
                pnlS.Visible = true;
                pnlS.Enabled = true;
                pnlX.Visible = false;
                pnlX.Enabled = false;
            }
            else if (sValue == ((int)QuoteService.Enum.ETradeType.XianJiaDan).ToString("d"))
            {
                pnlS.Visible = false;
                pnlS.Enabled = false;
                pnlX.Visible = true;
                pnlX.Enabled = true;
            }

        }
        /// <summary>
        /// 处理平仓品种下拉列表选项
        /// </summary>
        private void SetSpecificOrder()
        {
            // Applies the holding mode chosen by the caller. It sets the closing direction
            // opposite to the holding's OriginBuySell, writes a summary into txtDetails, and then
            // locks the commodity and direction. When the commodity has no entry in
            // CloseCommodityInfoList, the direction and the summary stay as they were.
            try
            {
                //如果从持仓列表右键进入此订单
                if (IsCloseAppointHolding)
                {
                    if (CloseCommodityInfoList != null && CloseCommodityInfoList.ContainsKey(currentCommodityID))
                    {
                        CloseCommodityInfoVO item = CloseCommodityInfoList[currentCommodityID];
                        // Closing a holding means trading in the opposite direction, so a buy
                        // holding is closed with a sell and a sell holding with a buy.
                        if (item.OriginBuySell == ((int)QuoteService.Enum.EBuySell.Buy).ToString("d"))
                        {
                            currentBuySell = ((int)QuoteService.Enum.EBuySell.Sell).ToString("d");
                        }
                        else if (item.OriginBuySell == ((int)QuoteService.Enum.EBuySell.Sell).ToString("d"))
                        {
                            currentBuySell = ((int)QuoteService.Enum.EBuySell.Buy).ToString("d");
                        }
                        Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                        if (commodityCVO != null && commodityCVO.ContainsKey(currentCommodityID))
                        {
                            // For example, a holding with HoldingID 123 whose OriginBuySell is buy
                            // produces "123", then the BUYSELL caption for the sell value, then
                            // the commodity name, separated by spaces.
                            string sValue = string.Format("{0} {1} {2}", item.HoldingID.ToString(), QuoteTradeView.Library.ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", UtilCommon.ConvertType.StrToInt(currentBuySell))), commodityCVO[currentCommodityID].CommodityName);
                            txtDetails.Text = sValue;
                        }
                    }
                }
                else
                {
                    //如果从总持仓列表右键进入新的平仓单
                    if (IsCloseFromTotalHolding)
                    {
                        if (CloseCommodityInfoList != null && CloseCommodityInfoList.ContainsKey(currentCommodityID))
                        {
                            CloseCommodityInfoVO item = CloseCommodityInfoList[currentCommodityID];
                            if (item.OriginBuySell == ((int)QuoteService.Enum.EBuySell.Buy).ToString("d"))
                            {
                                currentBuySell = ((int)QuoteService.Enum.EBuySell.Sell).ToString("d");
                            }
                            else if (item.OriginBuySell == ((int)QuoteService.Enum.EBuySell.Sell).ToString("d"))
                            {
                                currentBuySell = ((int)QuoteService.Enum.EBuySell.Buy).ToString("d");
                            }
                            Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                            if (commodityCVO != null && commodityCVO.ContainsKey(currentCommodityID))
                            {
                                // The total-holding summary has no holding ID. It holds only the
                                // direction caption and the commodity name, followed by a trailing
                                // space.
                                string sValue = string.Format("{0} {1} ", QuoteTradeView.Library.ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", UtilCommon.ConvertType.StrToInt(currentBuySell))), commodityCVO[currentCommodityID].CommodityName);
                                txtDetails.Text = sValue;
                            }
                        }
                    }
                }
                // When the dialog is opened for a specific holding or the total holding, commodity
                // and direction are locked to the values supplied by the caller.
                rdoButtonBuy.Enabled = !IsCloseAppointHolding && !IsCloseFromTotalHolding;
                rdoButtonSell.Enabled = !IsCloseAppointHolding && !IsCloseFromTotalHolding;
                cboCommodity.Enabled = !IsCloseAppointHolding && !IsCloseFromTotalHolding;
                labDetail.Visible = IsCloseAppointHolding || IsCloseFromTotalHolding;
                txtDetails.Visible = IsCloseAppointHolding || IsCloseFromTotalHolding;
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("设定指定单号平仓出错，错误原因：" + ex.Message);
            }
        }

        private void SetBuySell()
        {
            // SetBuySell is called only during load. The Checked changes it makes raise the
            // direction handlers, which return early while isFormFirstLoad is true, so no quantity
            // or quote rebind happens here.
            if (currentBuySell == ((int)QuoteService.Enum.EBuySell.Buy).ToString("d"))
            {
                rdoButtonBuy.Checked = true;
                txtBoxSHQ.BackColor = SYSCommon.Library.SysColors.BuyButtonBackColor;
            }
            else
            {
                rdoButtonBuy.Checked = false;
                txtBoxSHQ.BackColor = SYSCommon.Library.SysColors.SellButtonBackColor;
            }
            // The second check corrects the colour set by the first branch. A value that is
            // neither buy nor sell ends with Sell unchecked and the buy colour.
            if (currentBuySell == ((int)QuoteService.Enum.EBuySell.Sell).ToString("d"))
            {
                rdoButtonSell.Checked = true;
                txtBoxSHQ.BackColor = SYSCommon.Library.SysColors.SellButtonBackColor;
            }
            else
            {
                rdoButtonSell.Checked = false;
                txtBoxSHQ.BackColor = SYSCommon.Library.SysColors.BuyButtonBackColor;
            }
        }
        /// <summary>
        /// 功能：设置止损止盈数据
        /// </summary>
        private void SetZSZY()
        {
            // Aligns both stop spinners to the commodity's tick. Each spin moves by
            // PriceMinChange, and the display shows as many decimals as GetMinSpreadPriceCount
            // returns; for example, a tick of 0.01 with 2 decimals steps 100.00 to 100.01.
            try
            {
                Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCVO != null && commodityCVO.ContainsKey(currentCommodityID))
                {
                    CommodityCollectionVO item = commodityCVO[currentCommodityID];
                    if (item != null)
                    {
                        decimal priceMinChange = UtilCommon.ConvertType.StrToDecimal(item.PriceMinChange.ToString());
                        int DigitNum = QuoteTradeView.Library.BizController.GetMinSpreadPriceCount(item);
                        nudUpDownZS.Increment = priceMinChange;
                        nudUpDownZY.Increment = priceMinChange;
                        nudUpDownZS.DecimalPlaces = DigitNum;
                        nudUpDownZY.DecimalPlaces = DigitNum;
                    }
                }
                //如果从持仓列表右键进入新的平仓单
                if (IsCloseAppointHolding)
                {
                    // Only in appoint mode are the spinners pre-filled from the holding's existing
                    // ZS and ZY values, so a stop that is already set is shown for editing.
                    if (CloseCommodityInfoList != null && CloseCommodityInfoList.ContainsKey(currentCommodityID))
                    {
                        CloseCommodityInfoVO item = CloseCommodityInfoList[currentCommodityID];
                        nudUpDownZS.Text = item.ZS.ToString();
                        nudUpDownZY.Text = item.ZY.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("设定止损止盈出错，错误原因：" + ex.Message);
            }
        }
        public void SetZSZYSign()
        {
            // For a buy the stop-loss must stay below the reference price and the take-profit
            // above it. For a sell the two labels swap, and OrderXCheckData reads them back as ">"
            // or "<".
            if (rdoButtonBuy.Checked)
            {
                // If neither radio button is checked, both labels keep their previous captions.
                labelZS.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("AlertCondition7");
                labelZY.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("AlertCondition9");
            }
            else if (rdoButtonSell.Checked)
            {
                labelZS.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("AlertCondition9");
                labelZY.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("AlertCondition7");
            }

        }
        /// <summary>
        /// 买卖方向数据处理
        /// </summary>
        /// <returns></returns>
        private string GetBuySell()
        {
            // Returns an empty string when neither radio button is checked. Callers comparing
            // against buy or sell then take neither branch, which skips the permission checks in
            // OrderSCheckData and OrderXCheckData.
            string returnString = string.Empty;
            if (rdoButtonBuy.Checked)
            {
                returnString = ((int)QuoteService.Enum.EBuySell.Buy).ToString("d");
            }
            else if (rdoButtonSell.Checked)
            {
                returnString = ((int)QuoteService.Enum.EBuySell.Sell).ToString("d");
            }
            return returnString;
        }
        private void SetStatusInfo(string msg)
        {
            // Routes every validation and error message. The user's FailShowDialog setting chooses
            // between a modal error box and the status-strip label, which ResetStatusInfo and the
            // Leave handlers clear again.
            if (QuoteTradeView.Library.QuoteSetInfo.FailShowDialog)
            {
                MyMessageBox mmb = new MyMessageBox(msg, QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                mmb.ShowDialog();
            }
            else
            {
                ShowLableInfo(msg);
            }
        }

        /// <summary>
        /// 在界面上输出数据
        /// </summary>
        /// <param name="msg">输出信息</param>
        private void ShowLableInfo(string msg)
        {
            toolStripStatusLabel1.Text = msg;
        }
        private void ShowStatusInfo(string msg)
        {
            // Always shows a modal error box, whatever FailShowDialog says.
            MyMessageBox mmb = new MyMessageBox(msg, QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
            mmb.ShowDialog();
        }
        private void ResetStatusInfo()
        {
            toolStripStatusLabel1.Text = "";
        }
        /// <summary>
        /// 用最大可平数量填充数量文本框
        /// </summary>
        private void btnMax_Click(object sender, EventArgs e)
        {
            // This uses only the computed maximum, so it replaces a MaxCloseQty override that
            // BindQty applied.
            nudUpDownQty.Value = UtilCommon.ConvertType.StrToDecimal(qtyMaxValue.ToString());
        }
        #endregion

        #region 控制事件

        /// <summary>
        /// 交易类型SelectedIndex事件
        /// </summary>
        private void comboBoxTradeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // During load, BindTradeType and SetComboBoxTradeType both change SelectedIndex.
                // This guard keeps those changes from resetting the stop fields and the quantity
                // before the form is shown.
                if (isFormFirstLoad)
                {
                    return;
                }
                SetGroupBox();
                ComboBox cb = (ComboBox)sender;
                string sValue = ((CBListItemVO)cb.SelectedItem).Key;
                // SetZSZY is needed only for XianJiaDan, because it configures the stop spinners
                // that live on pnlX.
                if (sValue == ((int)QuoteService.Enum.ETradeType.XianJiaDan).ToString("d"))
                {
                    SetZSZY();
                }
                // The stop prices are reset on every trade-type change so that a value left from
                // another mode is never submitted.
                nudUpDownZS.Value = 0;
                nudUpDownZY.Value = 0;
                // BindQty restores the default quantity, so a quantity typed before the type
                // change is discarded.
                BindQty();
                if (IsCloseAppointHolding)
                {
                    // In appoint-holding mode the quantity can be edited only for a market close.
                    // Setting a stop is always for the whole holding.
                    nudUpDownQty.Enabled = sValue == ((int)QuoteService.Enum.ETradeType.ShiJiaDan).ToString("d");
                }
                // Any validation message left from the previous type is cleared from the status
                // strip.
                ResetStatusInfo();
            }
            catch(Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("交易类型SelectedIndex事件出错，错误原因："+ex.Message);
            }
        }
        /// <summary>
        /// 商品SelectedIndex事件
        /// </summary>
        private void comboBoxCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isFormFirstLoad)
                {
                    return;
                }
                ComboBox cb = (ComboBox)sender;
                currentCommodityID = ((CBListItemVO)cb.SelectedItem).Key;
                BindQty();
                // A non-null argument is passed so the refresh runs right away for the new
                // commodity.
                BindTextBoxHQ(new object());
                // The quote refresh above runs before the stop spinners are reset. txtBoxZS and
                // txtBoxZY therefore already hold the new commodity's reference prices when the
                // spinners are set to 0.
                Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCVO != null && commodityCVO.ContainsKey(currentCommodityID))
                {
                    CommodityCollectionVO item = commodityCVO[currentCommodityID];
                    if (item != null)
                    {
                        decimal priceMinChange = UtilCommon.ConvertType.StrToDecimal(item.PriceMinChange.ToString());
                        int DigitNum = QuoteTradeView.Library.BizController.GetMinSpreadPriceCount(item);
                        nudUpDownZS.Increment = priceMinChange;
                        nudUpDownZY.Increment = priceMinChange;
                        nudUpDownZS.DecimalPlaces = DigitNum;
                        nudUpDownZY.DecimalPlaces = DigitNum;
                    }
                }
                nudUpDownZS.Value = 0;
                nudUpDownZY.Value = 0;
                SetZSZY();
                // Reverse-open and spread limits are reloaded last. If the new commodity lacks
                // data, the catches inside those binders keep the old limits.
                BindFSJCQty();
                BindCustomerDianCha();
            }
            catch(Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("商品SelectedIndex事件出错，错误原因："+ex.Message);
            }
        }

        /// <summary>
        /// 买单选按钮选中改变事件
        /// </summary>
        private void radioButtonBuy_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isFormFirstLoad)
                {
                    return;
                }
                // currentBuySell is read from the radio buttons rather than toggled, so it always
                // matches what is checked. BindQty then switches the range to the commodity's
                // CloseMaxBuyQty or CloseMaxSellQty. For example, with 30 closable on the buy side
                // and 0 on the sell side, choosing sell gives the range 0 to 0, and
                // OrderSCheckData rejects any quantity.
                currentBuySell = GetBuySell();
                BindQty();
                BindTextBoxHQ(new object());
                // Only the side that has become checked rewrites the comparison labels. The
                // handler for the side being unchecked leaves them to its partner.
                if (rdoButtonBuy.Checked)
                {
                    labelZS.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("AlertCondition7");
                    labelZY.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("AlertCondition9");
                }
            }
            catch(Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("买单选按钮选中事件出错，错误原因："+ex.Message);
            }
        }
        /// <summary>
        /// 卖单选按钮选中改变事件
        /// </summary>
        private void radioButtonSell_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isFormFirstLoad)
                {
                    return;
                }
                currentBuySell = GetBuySell();
                BindQty();
                BindTextBoxHQ(new object());
                // Mirrors the buy handler, with the two comparison captions swapped for the sell
                // side.
                if (rdoButtonSell.Checked)
                {
                    labelZS.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("AlertCondition9");
                    labelZY.Text = QuoteTradeView.Library.ReaderResourceObject.GetResourceString("AlertCondition7");
                }
            }
            catch(Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("卖单选按钮选中事件出错，错误原因："+ex.Message);
            }
        }
        /// <summary>
        /// 交易数量获取焦点事件
        /// </summary>
        private void numericUpDownQty_Enter(object sender, EventArgs e)
        {
            // Selecting all the text lets typing replace the value instead of appending to it.
            nudUpDownQty.Select(0, 100);
            // The hint shows the range from the last BindQty as whole numbers. Both ends read -1
            // until BindQty has run once.
            ShowLableInfo(string.Format(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("ReminderCloseCountRange"), qtyMinValue.ToString("f0"), qtyMaxValue.ToString("f0")));
        }
        /// <summary>
        /// 交易数量失去焦点事件
        /// </summary>
        private void numericUpDownQty_Leave(object sender, EventArgs e)
        {
            ResetStatusInfo();
        }
        /// <summary>
        /// 客户点差是否启用
        /// </summary>
        private void checkBoxDianCha_CheckedChanged(object sender, EventArgs e)
        {
            // The spread spinner's enabled state follows the box. When the box is unchecked,
            // GetOrderRequestVOS sends a spread of 0 and DataCheckOn skips both spread checks, and
            // the Focus call has no effect on the now disabled spinner.
            nudUpDownDianCha.Enabled = chkBoxDianCha.Checked;
            nudUpDownDianCha.Focus();
            nudUpDownDianCha.Select(0, 100);
        }
        /// <summary>
        /// 反手建仓是否启用
        /// </summary>
        private void checkBoxFSJC_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling the reverse-open quantity also enables the counterparty combo, so the trade
            // target can be edited only while a reverse open is requested.
            nudUpDownFSJC.Enabled = chkBoxFSJC.Checked;
            cboTrader.Enabled = chkBoxFSJC.Checked;
            nudUpDownFSJC.Focus();
            nudUpDownFSJC.Select(0, 100);
        }
        private void numericUpDownDianCha_Enter(object sender, EventArgs e)
        {
            nudUpDownDianCha.Select(0, 100);
            // The hint shows the spread range as whole numbers, and -1 at both ends until
            // BindCustomerDianCha has succeeded once.
            ShowLableInfo(string.Format(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("ReminderDianChanRangeBetween"), dianChaMinValue.ToString("f0"), dianChaMaxValue.ToString("f0")));
        }
        private void numericUpDownDianCha_Leave(object sender, EventArgs e)
        {
            ResetStatusInfo();
        }
        private void numericUpDownFSJC_Enter(object sender, EventArgs e)
        {
            nudUpDownFSJC.Select(0, 100);
            // Same pattern for the reverse-open range; it reads -1 until BindFSJCQty has
            // succeeded.
            ShowLableInfo(string.Format(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("ReminderFSJCRange"), fSJCMinValue.ToString("f0"), fSJCMaxValue.ToString("f0")));
        }
        private void numericUpDownFSJC_Leave(object sender, EventArgs e)
        {
            ResetStatusInfo();
        }
        /// <summary>
        /// 止损是否启用
        /// </summary>
        private void checkBoxZS_CheckedChanged(object sender, EventArgs e)
        {
            // OrderXCheckData and GetOrderRequestVOX read the checkbox, not the spinner's Enabled
            // state. An unchecked stop-loss is sent as price 0.
            nudUpDownZS.Enabled = checkBoxZS.Checked;
            nudUpDownZS.Focus();
        }
        /// <summary>
        /// 止盈是否启用
        /// </summary>
        private void checkBoxZY_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for take-profit. The two boxes are independent, but OrderXCheckData
            // requires at least one of them.
            nudUpDownZY.Enabled = checkBoxZY.Checked;
            nudUpDownZY.Focus();
        }

        /// <summary>
        /// 止损价格改变事件
        /// </summary>
        private void numericUpDownZS_ValueChanged(object sender, EventArgs e)
        {
            // The commodity lookup only supplies the tick size for the comparison below. Without
            // commodity data the value is left as entered.
            Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            if (commodityCVO != null && commodityCVO.ContainsKey(currentCommodityID))
            {
                CommodityCollectionVO item = commodityCVO[currentCommodityID];
                if (item != null)
                {
                    decimal priceMinChange = UtilCommon.ConvertType.StrToDecimal(item.PriceMinChange.ToString());
                    // A value of zero or one tick is treated as not yet chosen, and is replaced by
                    // the computed reference price. The first spin click therefore jumps to the
                    // live level.
                    if (nudUpDownZS.Value == 0 || nudUpDownZS.Value == priceMinChange)
                    {
                        // Nothing is copied while the reference text is empty, as it is before the
                        // first quote refresh.
                        if (txtBoxZS.Text.Trim().Length > 0)
                        {
                            nudUpDownZS.Value = UtilCommon.ConvertType.StrToDecimal(txtBoxZS.Text);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 止盈价格改变事件
        /// </summary>
        private void numericUpDownZY_ValueChanged(object sender, EventArgs e)
        {
            // Take-profit follows the same seeding rule, with txtBoxZY as its reference.
            Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            if (commodityCVO != null && commodityCVO.ContainsKey(currentCommodityID))
            {
                CommodityCollectionVO item = commodityCVO[currentCommodityID];
                if (item != null)
                {
                    decimal priceMinChange = UtilCommon.ConvertType.StrToDecimal(item.PriceMinChange.ToString());
                    if (nudUpDownZY.Value == 0 || nudUpDownZY.Value == priceMinChange)
                    {
                        if (txtBoxZY.Text.Trim().Length > 0)
                        {
                            nudUpDownZY.Value = UtilCommon.ConvertType.StrToDecimal(txtBoxZY.Text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 取消下单
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The quote handler is removed before closing; otherwise the main form keeps calling
            // into this disposed dialog.
            mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(this.BindTextBoxHQ);
            // False marks a close without a successful request. Only OrderSMessage and
            // OrderXMessage set it to true.
            isCloseButtonOKOrCancel = false;
            this.Close();
        }

        private void CloseOrder_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape repeats the Cancel button's steps: unsubscribe, mark the close as not
            // submitted, and close. Other keys are ignored.
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Escape:
                    mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(this.BindTextBoxHQ);
                    isCloseButtonOKOrCancel = false;
                    this.Close();
                    break;
            }
        }
        /// <summary>
        /// 提交下单
        /// </summary>
        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // The buttons are disabled and quote refresh is paused right away, so every
                // early-return path below must call SetSubmitControls(false) to undo this.
                SetSubmitControls(true);
                // A blank quantity or a quantity of zero is rejected before any check that depends
                // on the trade type.
                if (string.IsNullOrEmpty(nudUpDownQty.Text) || UtilCommon.ConvertType.StrToInt(nudUpDownQty.Text) == 0)
                {
                    // The quantity text is converted with StrToInt, so any text that converts to 0
                    // stops here, before the trade-type checks.
                    SetStatusInfo(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("FillRightTradeCount"));
                    nudUpDownQty.Focus();
                    SetSubmitControls(false);
                    return;
                }
                string tradeType = ((CBListItemVO)cboTradeType.SelectedItem).Key;
                // DataCheckOn validates only the market-close spread and reverse-open fields. The
                // stop-price checks run later, in OrderXCheckData.
                if (!DataCheckOn(tradeType))
                {
                    SetSubmitControls(false);
                    return;
                }
                // The confirm checkbox state is saved before the order is sent, so the preference
                // persists even if the user then cancels the confirmation dialog.
                UpdateConfirmSet();
                if (tradeType == ((int)QuoteService.Enum.ETradeType.ShiJiaDan).ToString("d"))
                {
                    SubmitOrderS();
                }
                else if (tradeType == ((int)QuoteService.Enum.ETradeType.XianJiaDan).ToString("d"))
                {
                    SubmitOrderX();
                }
            }
            catch(Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("提交出错，错误原因：："+ex.Message);
            }
        }
        /// <summary>
        /// 更新下单确认设置
        /// </summary>
        private void UpdateConfirmSet()
        {
            try
            {
                // The ini file is written only when the setting has actually changed, which avoids
                // a disk write on every submit.
                if (chkBoxConfirm.Checked != QuoteTradeView.Library.QuoteSetInfo.ShowDialog)
                {
                    QuoteTradeView.Library.QuoteSetInfo.ShowDialog = chkBoxConfirm.Checked;
                    // For a user ID of 1001 the file is QuoteModule/Config/1001QuoteTradeSet.ini.
                    // The value is written as True or False under section Set, key ShowDialog.
                    string path = UtilCommon.EnvironmentUtil.GetFullPath("QuoteModule/Config/" + SYSCommon.CommonMemoryData.GetInstance().CurUserID + "QuoteTradeSet.ini");
                    UtilFile.INI.IniFile ff = new UtilFile.INI.IniFile(path);
                    ff.IniWriteValue("Set", "ShowDialog", QuoteTradeView.Library.QuoteSetInfo.ShowDialog.ToString());
                }
            }
            catch(Exception ex)
            {
                // A failed write is only logged. QuoteSetInfo.ShowDialog already holds the new
                // value for the rest of this session.
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("更新下单确认设置出错,错误原因为："+ex.Message);
            }
        }

        private bool OrderSCheckData()
        {
            // Checks the market-close preconditions: first the commodity's close permission for
            // the chosen direction, then the quantity range. Each failure shows its message,
            // re-enables submit itself and returns false. A commodity missing from the collection
            // skips the permission check but not the quantity check.
            bool returnBool = true;
            string CommodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
            Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            if (commodityCVO != null && commodityCVO.ContainsKey(CommodityID))
            {
                CommodityCollectionVO item = commodityCVO[CommodityID];
                //判断商品买平权限
                if (GetBuySell() == ((int)QuoteService.Enum.EBuySell.Buy).ToString("d"))
                {
                    if (!item.BuyDispelAuth)
                    {
                        SetStatusInfo(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("NOBuyDispelAuth"));
                        SetSubmitControls(false);
                        returnBool = false;
                        return returnBool;
                    }
                }
                else if (GetBuySell() == ((int)QuoteService.Enum.EBuySell.Sell).ToString("d"))
                {
                    if (!item.SellDispelAuth)
                    {
                        SetStatusInfo(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("NOSellDispelAuth"));
                        SetSubmitControls(false);
                        returnBool = false;
                        return returnBool;
                    }
                }
            }
            long qty = UtilCommon.ConvertType.StrToLong(nudUpDownQty.Value.ToString());
            // The quantity is allowed from 1 to qtyMaxValue. When no closeable holding is known,
            // qtyMaxValue is 0 and every quantity fails here.
            if (qty <= 0 || qty > qtyMaxValue)
            {
                SetStatusInfo(
                        QuoteTradeView.Library.ReaderResourceObject.GetResourceString("FillRightCloseCount")
                        + string.Format(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("CanCloseCountRange"), qtyMinValue.ToString("f0"), qtyMaxValue.ToString("f0")));
                nudUpDownQty.Focus();
                SetSubmitControls(false);
                returnBool = false;
                return returnBool;
            }
            return returnBool;
        }
        private void SubmitOrderS()
        {
            try
            {
                // Validates, builds the request from the controls, and then either sends it at
                // once or first asks the user to confirm a summary. The summary lists commodity,
                // price, quantity, order type and direction, plus the reverse-open quantity when
                // that box is checked.
                if (!OrderSCheckData())
                {
                    return;
                }
                OrderSConditionVO orderSConditionVO = GetOrderRequestVOS();
                if (chkBoxConfirm.Checked)
                {
                    string ss = string.Empty;
                    if (chkBoxFSJC.Checked)
                    {
                        ss = string.Format("交易商品：{0}[{1}]\r\n\r\n商品价格：{2}   交易数量：{3}\r\n\r\n买卖方式：{4}{5}\r\n\r\n反手建仓数量：{6}\r\n\r\n"
                            + "确定下单吗？  ", orderSConditionVO.CommodityName, orderSConditionVO.CommodityID, orderSConditionVO.OrderPrice, orderSConditionVO.OrderQuantity,
                            QuoteTradeView.Library.ReaderResourceObject.GetResourceString(string.Format("OrderType{0}", orderSConditionVO.OrderType)),
                            QuoteTradeView.Library.ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", orderSConditionVO.BuySell)), orderSConditionVO.FSJCQuantity);
                    }
                    else
                    {
                        ss = string.Format("交易商品：{0}[{1}]\r\n\r\n商品价格：{2}   交易数量：{3}\r\n\r\n买卖方式：{4}{5}\r\n\r\n"
                            + "确定下单吗？  ", orderSConditionVO.CommodityName, orderSConditionVO.CommodityID, orderSConditionVO.OrderPrice, orderSConditionVO.OrderQuantity,
                            QuoteTradeView.Library.ReaderResourceObject.GetResourceString(string.Format("OrderType{0}", orderSConditionVO.OrderType)),
                            QuoteTradeView.Library.ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", orderSConditionVO.BuySell)));
                    }
                    // The order is placed only when the user accepts the summary; cancelling
                    // re-enables the buttons and resumes quote refresh.
                    if (MyMessageBox.Show(ss, "平仓单信息", MessageBoxButtons.OKCancel, this.Icon) == DialogResult.OK)
                    {
                        OrderS(orderSConditionVO);
                    }
                    else
                    {
                        SetSubmitControls(false);
                    }
                }
                else
                {
                    OrderS(orderSConditionVO);
                }
            }
            catch (Exception ex)
            {
                // The exception text and stack trace go both to the log and to SetStatusInfo, so
                // the user is shown the full trace.
                string ss = string.Format("错误：{0} 堆栈：{1}", ex.Message, ex.StackTrace);
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error(ss);
                SetStatusInfo(ss);
            }
        }
        private void OrderS(QuoteService.VO.OrderSConditionVO orderSConditionVO)
        {
            if (orderSConditionVO == null)
                return;

            // The mask hides both order panels and locks the trade type, Max button and quantity
            // until OrderSMessage or OrderXMessage removes it.
            ActiveSubmitMask(true);
            // This resolves to the OrderS(object) overload, the one that matches the WaitCallback
            // signature, and not to this method.
            WaitCallback WaitCallback_OrderS = new WaitCallback(OrderS);
            // The close order is sent on a thread-pool thread so the UI stays responsive while the
            // synchronous service call waits for the server.
            ThreadPool.QueueUserWorkItem(WaitCallback_OrderS, orderSConditionVO);
        }
        /// <summary>
        /// 提交市价下单完成回调函数
        /// </summary>
        /// <param name="orderSCondition"></param>
        private void OrderS(Object orderSCondition)
        {
            try
            {
                // Both service calls share one OrderSService instance and run one after the other
                // on this worker thread, so the reverse open starts only after the close has
                // returned.
                OrderSConditionVO osCondition = (OrderSConditionVO)orderSCondition;
                QuoteService.Service.OrderSService ci = new QuoteService.Service.OrderSService();
                QuoteProtocol.Zenvovel.VO.QuoteResponseVO.OrderSResponseVO result_orderSResponseVO = ci.OrderSBySync(osCondition);
                QuoteProtocol.Zenvovel.VO.QuoteResponseVO.OrderSResponseVO result_orderSResponseVO_FSJC = null;
                // The reverse-open order is sent only after the close returns a non-negative
                // RetCode; if the close fails, no reverse position is opened and the FSJC response
                // passed on stays null.
                if (osCondition.IsFSJC && result_orderSResponseVO.Result.RetCode >= 0)//平仓完成后，反手建仓
                {
                    OrderSConditionVO osCondition_FSJC = FillOrderSConditionFSJC(osCondition);
                    result_orderSResponseVO_FSJC = ci.OrderSBySync(osCondition_FSJC);
                }
                ResponseVOSCallback RVOSCB = new ResponseVOSCallback(OrderSMessage);
                // This blocks the worker thread, polling every 100 ms until the form has a window
                // handle, because BeginInvoke throws when no handle exists yet. If the handle is
                // never created, the loop never ends.
                this.HandleCreated();//在异步函数执行前，先检查Invoke需要的控件是否被创建，为了避免出现抛出异常问题，加此方法
                // BeginInvoke moves the result handling back to the UI thread, because this method
                // runs on a thread-pool thread and must not touch controls directly.
                this.BeginInvoke(RVOSCB, new object[] { result_orderSResponseVO, result_orderSResponseVO_FSJC });
            }
            catch(Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("市价下单出错，错误原因："+ex.Message);
                try
                {
                    // The catch must not touch controls directly either, so it queues the unlock
                    // on the UI thread. If BeginInvoke itself throws, for example because the
                    // window handle no longer exists, that is only logged.
                    this.BeginInvoke(new MethodInvoker(delegate { SetSubmitControls(false); ActiveSubmitMask(false); }));
                }
                catch (Exception ex2)
                {
                    QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("市价下单出错，错误原因：" + ex2.Message);
                }
            }
        }
        private void OrderSMessage(QuoteProtocol.Zenvovel.VO.QuoteResponseVO.OrderSResponseVO response, QuoteProtocol.Zenvovel.VO.QuoteResponseVO.OrderSResponseVO responseFSJC)
        {
            // Runs on the UI thread through BeginInvoke. Success shows a message, marks the dialog
            // as submitted and closes it. Failure reports RetMessage in a dialog or in the status
            // strip, depending on FailShowDialog, and the form stays open for another try.
            try
            {
                cboTradeType.Focus();
                // Any non-negative RetCode counts as success; negative codes come with a
                // RetMessage that is shown to the user.
                if (response != null && response.Result.RetCode >= 0)
                {
                    // A non-null FSJC response means a reverse-open was attempted. It can succeed
                    // or fail independently of the close, which has already succeeded at this
                    // point.
                    if (responseFSJC != null)
                    {
                        if (responseFSJC != null && responseFSJC.Result.RetCode >= 0)
                        {
                            MyMessageBox mmb = new MyMessageBox("市价平仓成功！", QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Reminder"), this.Icon);
                            // Setting the owner keeps the message box above this dialog while it
                            // is shown.
                            mmb.Owner = this;
                            mmb.ShowDialog();
                            mmb.Dispose();
                            isCloseButtonOKOrCancel = true;
                            this.Close();
                        }
                        else
                        {
                            // The close has gone through but the reverse-open was rejected. The
                            // dialog still closes, because the closed position can no longer be
                            // changed from here.
                            string msg = string.Format("{0} \r\n失败原因:{1}", "平仓成功，建仓失败!", responseFSJC.Result.RetMessage);
                            MyMessageBox mmb = new MyMessageBox(msg, QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                            mmb.Owner = this;
                            mmb.ShowDialog();
                            mmb.Dispose();
                            isCloseButtonOKOrCancel = true;
                            this.Close();
                        }
                    }
                    else
                    {
                        // Without a reverse open the plain success message is shown.
                        MyMessageBox mmb = new MyMessageBox("操作成功！", QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Reminder"), this.Icon);
                        mmb.Owner = this;
                        mmb.ShowDialog();
                        mmb.Dispose();
                        isCloseButtonOKOrCancel = true;
                        this.Close();
                    }
                }
                else
                {
                    if (QuoteTradeView.Library.QuoteSetInfo.FailShowDialog)
                    {
                        //弹出对话框显示失败信息
                        MyMessageBox mmb = new MyMessageBox(response.Result.RetMessage, QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                        mmb.ShowDialog();
                        mmb.Dispose();
                    }
                    else
                    {
                        //在窗体上显示状态栏信息
                        ShowLableInfo(response.Result.RetMessage);
                    }
                }
                // Controls are re-enabled only on the failure path in practice, because every
                // success path above has already closed the form.
                SetSubmitControls(false);
                ActiveSubmitMask(false);
            }
            catch(Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("市价下单处理出错，错误原因："+ex.Message);
            }

        }
        private OrderSConditionVO FillOrderSConditionFSJC(OrderSConditionVO orderSConditionVO)
        {
            // The reverse order copies direction, commodity, price, counterparty and spread from
            // the close order. Only the quantity comes from FSJCQuantity, and the type becomes a
            // plain market open instead of a market close.
            OrderSConditionVO osCondition_FSJC = new OrderSConditionVO();
            osCondition_FSJC.BuySell = orderSConditionVO.BuySell;
            osCondition_FSJC.CommodityID = orderSConditionVO.CommodityID;
            osCondition_FSJC.OrderPrice = orderSConditionVO.OrderPrice;
            osCondition_FSJC.OrderQuantity = orderSConditionVO.FSJCQuantity;
            osCondition_FSJC.OrderType = (short)QuoteService.Enum.EOrderType.MarketOrder;
            osCondition_FSJC.TradeTargerID = orderSConditionVO.TradeTargerID;
            osCondition_FSJC.DotDiff = orderSConditionVO.DotDiff;
            return osCondition_FSJC;
        }
        private OrderSConditionVO GetOrderRequestVOS()
        {
            // Builds the market-close request from the control states at submit time rather than
            // from the fields the binders keep. Commodity and direction therefore come from the
            // combo and the radio buttons as they are now.
            OrderSConditionVO osCondition = new OrderSConditionVO();
            string CommodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
            osCondition.BuySell = UtilCommon.ConvertType.StrToShort(GetBuySell());
            osCondition.CommodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
            osCondition.CommodityName = ((CBListItemVO)cboCommodity.SelectedItem).Value;
            if (chkBoxDianCha.Checked)
            {
                // The spread field is read as a short. Values outside the short range are not
                // checked here; DataCheckOn bounds them to the commodity's min and max first.
                osCondition.DotDiff = UtilCommon.ConvertType.StrToShort(nudUpDownDianCha.Text.ToString());
            }
            else
            {
                osCondition.DotDiff = 0;
            }
            // The order price is read back from the displayed live quote text, so it matches what
            // the user saw at the moment of submitting.
            osCondition.OrderPrice = UtilCommon.ConvertType.StrToDouble(txtBoxSHQ.Text);
            // Quantity and reverse-open quantity are read from the spinners' decimal values, while
            // the spread is read from the spinner text.
            osCondition.OrderQuantity = UtilCommon.ConvertType.StrToLong(nudUpDownQty.Value.ToString());
            osCondition.OrderType = (short)QuoteService.Enum.EOrderType.MarketCloseOrder;
            osCondition.TradeTargerID = cboTrader.Text;
            // IsFSJC tells OrderS(object) whether to chain the reverse open after the close.
            osCondition.IsFSJC = chkBoxFSJC.Checked;
            osCondition.FSJCQuantity = UtilCommon.ConvertType.StrToLong(nudUpDownFSJC.Value.ToString());
            // Closing one specific holding sends its HoldingID with the appoint mode. Otherwise
            // the close is applied against the total position for the commodity.
            if (IsCloseAppointHolding)
            {
                osCondition.CloseMode = (short)QuoteService.Enum.ECloseMode.Specific;
                // This needs an entry for the commodity in CloseCommodityInfoList. The commodity
                // combo is disabled in this mode, so the key stays the one supplied by the caller.
                osCondition.HoldingID = (CloseCommodityInfoList[CommodityID]).HoldingID;
            }
            else
            {
                osCondition.CloseMode = (short)QuoteService.Enum.ECloseMode.UnSpecific;
            }
            return osCondition;
        }

        private bool OrderXCheckData()
        {
            // Validates a stop-price request in a fixed order. It checks a non-zero price for each
            // enabled stop, that commodity data is present, the commodity's stop-loss and
            // take-profit permissions for the direction, the quantity range, that at least one
            // stop is enabled, and that each enabled price lies strictly on the allowed side of
            // its reference. The first failure shows its message, re-enables submit and returns
            // false.
            bool returnBool = true;
            if (checkBoxZS.Checked)
            {
                if (string.IsNullOrEmpty(nudUpDownZS.Text) || UtilCommon.ConvertType.StrToDouble(nudUpDownZS.Text) == 0)
                {
                    SetStatusInfo(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("FillRightZSPrice"));
                    SetSubmitControls(false);
                    returnBool = false;
                    return returnBool;
                }
            }
            if (checkBoxZY.Checked)
            {
                if (string.IsNullOrEmpty(nudUpDownZY.Text) || UtilCommon.ConvertType.StrToDouble(nudUpDownZY.Text) == 0)
                {
                    SetStatusInfo(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("FillRightZYPrice"));
                    SetSubmitControls(false);
                    returnBool = false;
                    return returnBool;
                }
            }
            string CommodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
            Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            // Missing commodity data returns false and re-enables submit without showing any
            // message.
            if (commodityCVO == null || !commodityCVO.ContainsKey(CommodityID))
            {
                SetSubmitControls(false);
                returnBool = false;
                return returnBool;
            }
            CommodityCollectionVO item = commodityCVO[CommodityID];
            //判断商品止损止盈权限
            if (GetBuySell() == ((int)QuoteService.Enum.EBuySell.Buy).ToString("d"))
            {
                if (!item.BuyStopLossAuth && checkBoxZS.Checked)
                {
                    SetStatusInfo(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("NOBuyStopLossAuth"));
                    SetSubmitControls(false);
                    returnBool = false;
                    return returnBool;
                }
                if (!item.BuyStopProfitAuth && checkBoxZY.Checked)
                {
                    SetStatusInfo(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("NOBuyStopProfitAuth"));
                    SetSubmitControls(false);
                    returnBool = false;
                    return returnBool;
                }
            }
            else if (GetBuySell() == ((int)QuoteService.Enum.EBuySell.Sell).ToString("d"))
            {
                if (!item.SellStopLossAuth && checkBoxZS.Checked)
                {
                    SetStatusInfo(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("NOSellStopLossAuth"));
                    SetSubmitControls(false);
                    returnBool = false;
                    return returnBool;
                }
                if (!item.SellStopProfitAuth && checkBoxZY.Checked)
                {
                    SetStatusInfo(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("NOSellStopProfitAuth"));
                    SetSubmitControls(false);
                    returnBool = false;
                    return returnBool;
                }
            }

            // The quantity is still checked against the range, even in appoint mode where the
            // spinner is locked for this type. The value there is the one BindQty set.
            long qty = UtilCommon.ConvertType.StrToLong(nudUpDownQty.Value.ToString());
            if (qty <= 0 || qty > qtyMaxValue)
            {
                SetStatusInfo(
                        QuoteTradeView.Library.ReaderResourceObject.GetResourceString("FillRightCloseCount")
                        + string.Format(QuoteTradeView.Library.ReaderResourceObject.GetResourceString("CanCloseCountRange"), qtyMinValue.ToString("f0"), qtyMaxValue.ToString("f0")));
                nudUpDownQty.Focus();
                SetSubmitControls(false);
                returnBool = false;
                return returnBool;
            }
            // At least one of stop-loss or take-profit has to be enabled; otherwise there would be
            // nothing to set on the holding.
            if (!checkBoxZS.Checked && !checkBoxZY.Checked)
            {
                SetStatusInfo("请设置止损止盈条件！");
                SetSubmitControls(false);
                returnBool = false;
                return returnBool;
            }
            else
            {
                if (checkBoxZS.Checked && UtilCommon.ConvertType.StrToDouble(nudUpDownZS.Text) == 0)
                {
                    SetStatusInfo("请设置止损条件！");
                    SetSubmitControls(false);
                    nudUpDownZS.Select(0, 100);
                    nudUpDownZS.Focus();
                    returnBool = false;
                    return returnBool;
                }
                if (checkBoxZY.Checked && UtilCommon.ConvertType.StrToDouble(nudUpDownZY.Text) == 0)
                {
                    SetStatusInfo("请设置止盈条件！");
                    SetSubmitControls(false);
                    nudUpDownZY.Select(0, 100);
                    nudUpDownZY.Focus();
                    returnBool = false;
                    return returnBool;
                }
            }
            // When the reference box is empty, the bound stays 0. With a ">" label any positive
            // price then passes, and with "<" any positive price fails.
            double dZS_TXT = 0;
            if (checkBoxZS.Checked && txtBoxZS.Text.Trim().Length > 0)
            {
                dZS_TXT = UtilCommon.ConvertType.StrToDouble(txtBoxZS.Text);
            }
            if (checkBoxZS.Checked)
            {
                // The stop-loss must lie strictly on the side shown by the comparison label. With
                // labelZS "<" and a reference of 99.5, a price of 99.5 or higher is rejected. An
                // empty reference text leaves the bound at 0.
                if ((labelZS.Text == ">" && UtilCommon.ConvertType.StrToDouble(nudUpDownZS.Text) <= dZS_TXT)
                    || (labelZS.Text == "<" && UtilCommon.ConvertType.StrToDouble(nudUpDownZS.Text) >= dZS_TXT))
                {
                    SetStatusInfo("止损价格不符合条件！");
                    SetSubmitControls(false);
                    nudUpDownZS.Select(0, 100);
                    nudUpDownZS.Focus();
                    returnBool = false;
                    return returnBool;
                }
            }
            double dZY_TXT = 0;
            if (checkBoxZY.Checked && txtBoxZY.Text.Trim().Length > 0)
            {
                dZY_TXT = UtilCommon.ConvertType.StrToDouble(txtBoxZY.Text);
            }
            if (checkBoxZY.Checked)
            {
                // The same strict-side rule applies to take-profit. With labelZY ">" and a
                // reference of 100.5, a price of 100.5 or lower is rejected.
                if ((labelZY.Text == ">" && UtilCommon.ConvertType.StrToDouble(nudUpDownZY.Text) <= dZY_TXT)
                    || (labelZY.Text == "<" && UtilCommon.ConvertType.StrToDouble(nudUpDownZY.Text) >= dZY_TXT))
                {
                    SetStatusInfo("止盈价格不符合条件！");
                    SetSubmitControls(false);
                    nudUpDownZY.Select(0, 100);
                    nudUpDownZY.Focus();
                    returnBool = false;
                    return returnBool;
                }
            }
            return returnBool;
        }

        private void SubmitOrderX()
        {
            try
            {
                if (!OrderXCheckData())
                {
                    return;
                }
                SetLossProfitConditionVO orderXCondition = GetOrderRequestVOX();
                if (chkBoxConfirm.Checked)
                {
                    // str1 and str2 are empty for a disabled stop, so the confirmation lists only
                    // the conditions that will actually be set on the holding.
                    string str1 = checkBoxZS.Checked ? string.Format("\r\n\r\n止损价：{0}", UtilCommon.ConvertType.StrToDouble(nudUpDownZS.Text)) : string.Empty;
                    string str2 = checkBoxZY.Checked ? string.Format("\r\n\r\n止盈价：{0}", UtilCommon.ConvertType.StrToDouble(nudUpDownZY.Text)) : string.Empty;
                    string ss = string.Format("交易商品：{0}[{1}]\r\n\r\n单号：{2}\r\n\r\n 交易数量：{3}\r\n\r\n"
                        + "买卖方式：{4}{5}{6}\r\n\r\n"
                        + "确定下单吗？  ",
                        orderXCondition.CommodityName, orderXCondition.CommodityID, orderXCondition.HoldingID,
                        UtilCommon.ConvertType.StrToLong(nudUpDownQty.Value.ToString()),
                        QuoteTradeView.Library.ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", orderXCondition.BuySellType)),
                        str1, str2
                        );
                    // The request is sent only when the user accepts the summary. Cancelling
                    // re-enables submit and resumes the quote refresh, and the mask was never
                    // shown.
                    if (MyMessageBox.Show(ss, "平仓单信息", MessageBoxButtons.OKCancel, this.Icon) == DialogResult.OK)
                    {
                        OrderX(orderXCondition);
                    }
                    else
                    {
                        SetSubmitControls(false);
                    }
                }
                else
                {
                    OrderX(orderXCondition);
                }
            }
            catch (Exception ex)
            {
                string ss = string.Format("错误：{0} 堆栈：{1}", ex.Message, ex.StackTrace);
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error(ss);
                SetStatusInfo(ss);
            }
        }

        private void OrderX(QuoteService.VO.SetLossProfitConditionVO setLossProfitCondition)
        {
            if (setLossProfitCondition == null)
                return;
            
            // The mask is shown before the call starts. The UI thread then returns at once, and
            // the response arrives later through OrderXCallback.
            ActiveSubmitMask(true);
            QuoteService.Service.SetLossProfitService ci = new QuoteService.Service.SetLossProfitService();
            WaitCallback WaitCallback_OrderX = new WaitCallback(OrderXCallback);
            try
            {
                // The stop-loss/take-profit request is sent asynchronously, and the service
                // invokes OrderXCallback with the response on completion.
                ci.SetLossProfitByAsync(setLossProfitCondition, WaitCallback_OrderX);
            }
            catch(Exception ex)
            {
                // A failure to start the call is only logged.
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("指价下单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 指定价下单完成回调函数
        /// </summary>
        /// <param name="o"></param>
        private void OrderXCallback(object o)
        {
            SendOrPostCallback soc = new SendOrPostCallback(OrderXMessage);
            // Send runs OrderXMessage synchronously on the main form's UI context, so the
            // service's callback thread waits until the result has been handled.
            mainForm.synchronizationContest.Send(soc, o);
        }
        private void OrderXMessage(object o)
        {
            try
            {
                // Handles the stop-order response on the UI thread. Success closes the dialog with
                // IsCloseButtonOKOrCancel set to true; failure shows RetMessage and leaves the
                // form open.
                QuoteProtocol.Zenvovel.VO.QuoteResponseVO.SetLossProfitResponseVO response = (QuoteProtocol.Zenvovel.VO.QuoteResponseVO.SetLossProfitResponseVO)o;
                cboTradeType.Focus();
                if (response != null && response.Result.RetCode >= 0)
                {
                    MyMessageBox.Show("指价平仓下单成功", QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, this.Icon);
                    isCloseButtonOKOrCancel = true;
                    this.Close();
                }
                else
                {
                    if (QuoteTradeView.Library.QuoteSetInfo.FailShowDialog)
                    {
                        //弹出对话框显示失败信息
                        MyMessageBox mmb = new MyMessageBox(response.Result.RetMessage, QuoteTradeView.Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                        mmb.ShowDialog();
                        mmb.Dispose();
                    }
                    else
                    {
                        //在窗体上显示状态栏信息
                        ShowLableInfo(response.Result.RetMessage);
                    }
                }
                // SetSubmitControls also turns the quote refresh back on, so the reference prices
                // resume updating after a rejected request.
                SetSubmitControls(false);
                ActiveSubmitMask(false);
            }
            catch(Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("指价下单完成后需要处理出错，错误原因："+ex.Message);
            }
        }
        /// <summary>
        /// Removing the mask shows the panel again for the selected trade type, matching
        /// SetGroupBox.
        /// </summary>
        private void ActiveSubmitMask(bool isActive)
        {
            gbMask.Visible = isActive;
            if (isActive)
            {
                pnlS.Visible = !isActive;
                pnlX.Visible = !isActive;
                // While the mask is active the trade type cannot change, so the panel restored
                // afterwards belongs to the type the request was sent for.
                cboTradeType.Enabled = false;
                btnMax.Enabled = false;
                nudUpDownQty.Enabled = false;
            }
            else
            {
                cboTradeType.Enabled = true;
                btnMax.Enabled = true;
                nudUpDownQty.Enabled = true;
                string sValue = ((CBListItemVO)cboTradeType.SelectedItem).Key;
                if (sValue == ((int)QuoteService.Enum.ETradeType.ShiJiaDan).ToString("d"))
                {
                    pnlS.Visible = true;
                    pnlS.Enabled = true;
                    pnlX.Visible = false;
                    pnlX.Enabled = false;

                }
                else if (sValue == ((int)QuoteService.Enum.ETradeType.XianJiaDan).ToString("d"))
                {
                    pnlS.Visible = false;
                    pnlS.Enabled = false;
                    pnlX.Visible = true;
                    pnlX.Enabled = true;

                }
            }
        }
        private QuoteService.VO.SetLossProfitConditionVO GetOrderRequestVOX()
        {
            SetLossProfitConditionVO orderXCondition = new SetLossProfitConditionVO();
            string CommodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
            // Direction again comes from the radio buttons. In appoint mode they are locked to the
            // direction SetSpecificOrder chose.
            orderXCondition.BuySellType = UtilCommon.ConvertType.StrToShort(GetBuySell());
            orderXCondition.CommodityID = CommodityID;
            orderXCondition.CommodityName = ((CBListItemVO)cboCommodity.SelectedItem).Value;
            // This requires the commodity to be present in closeCommodityInfoList. If it is
            // missing, the KeyNotFoundException is caught by SubmitOrderX and shown as an error.
            orderXCondition.HoldingID = closeCommodityInfoList[CommodityID].HoldingID;
            // A condition the user has not enabled is sent as price 0.
            orderXCondition.StopLossPrice = checkBoxZS.Checked ? UtilCommon.ConvertType.StrToDouble(nudUpDownZS.Text) : 0d;
            orderXCondition.StopProfitPrice = checkBoxZY.Checked ? UtilCommon.ConvertType.StrToDouble(nudUpDownZY.Text) : 0d;
            return orderXCondition;
        }
        private void SetSubmitControls(bool isSubmit)
        {
            btnSubmit.Enabled = !isSubmit;
            // Cancel is disabled together with Submit while a request is pending, but the Escape
            // key still closes the form.
            btnCancel.Enabled = !isSubmit;
            // While a submit is in progress, quote refresh is suspended so the displayed price
            // that becomes the order price stays fixed; cancelling or failing turns it back on.
            refreshGNFlag = !isSubmit;
        }
        private bool DataCheckOn(string tradeType)
        {
            // Validates only market-close inputs. An enabled spread must be non-zero and within
            // dianChaMinValue to dianChaMaxValue, and an enabled reverse-open quantity must be
            // non-zero and within fSJCMinValue to fSJCMaxValue. Every other trade type returns
            // true. On failure it focuses the field and shows the message, but it leaves
            // re-enabling submit to the caller.
            bool returnValue = true;
            string returnMsg = "";
            if (tradeType == ((int)QuoteService.Enum.ETradeType.ShiJiaDan).ToString("d"))
            {
                if (chkBoxDianCha.Checked)
                {
                    // The spread is rejected when it is zero or unparseable, and then rejected
                    // again when it lies outside the commodity's configured user spread range.
                    if (UtilCommon.ConvertType.StrToInt(nudUpDownDianCha.Text) == 0 || string.IsNullOrEmpty(nudUpDownDianCha.Text))
                    {
                        returnMsg = "请输入正确的'允许成交价和报价的最大点差'！";
                        returnValue = false;
                        nudUpDownDianCha.Focus();
                        SetStatusInfo(returnMsg);
                        return returnValue;
                    }
                    // For example, with a range of 5 to 50, "60" fails here with a message naming
                    // both bounds, while "5" passes.
                    if (UtilCommon.ConvertType.StrToInt(nudUpDownDianCha.Text) > dianChaMaxValue ||
                        UtilCommon.ConvertType.StrToInt(nudUpDownDianCha.Text) < dianChaMinValue)
                    {
                        returnMsg = "请填写正确点差。" + string.Format("可设置点差范围最小{0}、最大{1}！", dianChaMinValue.ToString("f0"), dianChaMaxValue.ToString("f0"));
                        returnValue = false;
                        nudUpDownDianCha.Focus();
                        SetStatusInfo(returnMsg);
                        return returnValue;
                    }
                }
                if (chkBoxFSJC.Checked)
                {
                    if (UtilCommon.ConvertType.StrToInt(nudUpDownFSJC.Text) == 0 || string.IsNullOrEmpty(nudUpDownFSJC.Text))
                    {
                        returnMsg = "请输入正确的反手建仓数量！";
                        returnValue = false;
                        nudUpDownFSJC.Focus();
                        SetStatusInfo(returnMsg);
                        return returnValue;
                    }
                    // The reverse-open quantity has to lie within the commodity's single-holding
                    // min and max, for example 1 to 50 when those are the configured limits.
                    if (UtilCommon.ConvertType.StrToInt(nudUpDownFSJC.Text) > fSJCMaxValue || UtilCommon.ConvertType.StrToInt(nudUpDownFSJC.Text) < fSJCMinValue)
                    {
                        returnMsg = "请填写正确反手建仓数量。" + string.Format("可设置反手建仓范围最小{0}、最大{1}！", fSJCMinValue.ToString("f0"), fSJCMaxValue.ToString("f0"));
                        returnValue = false;
                        nudUpDownFSJC.Focus();
                        SetStatusInfo(returnMsg);
                        return returnValue;
                    }
                }
            }
            return returnValue;
        }
        //用于异步执行前判断控件是否被创建
        private void HandleCreated()
        {
            try
            {
                // This polls the handle without a timeout; an exception while waiting ends the
                // wait without any report.
                while (!this.IsHandleCreated)//控件是否创建
                {
                    Thread.Sleep(100);
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion

        #region 方法委托
        /// <summary>
        /// 市价下单完成后需要处理方法
        /// </summary>
        /// <param name="resultMessage">平仓结果</param>
        /// <param name="resultMessageFSJC">反手建仓结果</param>
        private delegate void ResponseVOSCallback(QuoteProtocol.Zenvovel.VO.QuoteResponseVO.OrderSResponseVO resultMessage, QuoteProtocol.Zenvovel.VO.QuoteResponseVO.OrderSResponseVO resultMessageFSJC);

        #endregion

        #region 属性

        /// <summary>
        /// 是否平指定持仓单号（右击“订单”的单号列）  默认平仓
        /// </summary>
        public bool IsCloseAppointHolding
        {
            // Setting this to true before load lists every trade type, locks commodity and
            // direction, and makes market closes target the holding's HoldingID with the Specific
            // close mode.
            get { return isCloseAppointHolding; }
            set { isCloseAppointHolding = value; }
        }
        /// <summary>
        /// 是否从总持仓进入平仓单
        /// </summary>
        public bool IsCloseFromTotalHolding
        {
            // Setting this to true locks commodity and direction and shows a summary without a
            // holding ID. The close still goes out as UnSpecific.
            get { return isCloseFromTotalHolding; }
            set { isCloseFromTotalHolding = value; }
        }
        /// <summary>
        /// 当前选中商品id
        /// </summary>
        public string CurrentCommodityID
        {
            // Read at load to preselect the commodity. BindCommodity replaces it with the first
            // commodity's ID when the value is not listed.
            get { return currentCommodityID; }
            set { currentCommodityID = value; }
        }
        /// <summary>
        /// 当前买卖方向
        /// </summary>
        public string CurrentBuySell
        {
            // Holds the direction as the numeric EBuySell value in text form. In the holding modes
            // SetSpecificOrder overwrites it with the opposite of the holding's direction.
            get { return currentBuySell; }
            set { currentBuySell = value; }
        }
        /// <summary>
        /// 各品种平仓信息
        /// </summary>
        public Dictionary<string, CloseCommodityInfoVO> CloseCommodityInfoList
        {
            // Keyed by commodity ID. BindQty reads the closable quantities from it, and the
            // holding modes read OriginBuySell, HoldingID, ZS and ZY. A commodity without an entry
            // gets the range 0 to 0.
            get { return closeCommodityInfoList; }
            set { closeCommodityInfoList = value; }
        }
        /// <summary>
        /// 交易商
        /// </summary>
        public string OtherID
        {
            // A non-empty value is shown in cboTrader in place of the member list.
            get { return otherID; }
            set { otherID = value; }
        }
        /// <summary>
        /// 主界面下单按钮双击是否引入FromStopPopTrade
        /// </summary>
        public bool IsCloseButtonOKOrCancel
        {
            // True only after OrderSMessage or OrderXMessage reports success. Cancel and Escape
            // set it to false.
            get { return isCloseButtonOKOrCancel; }
            set { isCloseButtonOKOrCancel = value; }
        }

        //交易类型
        public QuoteService.Enum.ETradeType CloseTradeType
        {
            // Read at load by SetComboBoxTradeType, which selects the index equal to the value
            // minus one (a value of 2 selects the second listed item), and by BindTradeDetail.
            get { return closeTradeType; }
            set { closeTradeType = value; }
        }
        /// <summary>
        /// 最大平仓数量
        /// </summary>
        public int MaxCloseQty
        {
            get
            {
                // A value of 0 means no override. Any other value replaces BindQty's default
                // quantity after each rebind.
                return maxCloseQty;
            }
            set
            {
                maxCloseQty = value;
            }
        }
        #endregion

        #region 测试使用

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick reruns the layout reload, so edits to the layout xml show up while the
            // timer is on.
            button2_Click(null, null);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Toggles the periodic layout reload driven by timer1.
            timer1.Enabled = !timer1.Enabled;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Replaces the layout table held on the main form with one read from QuoteTrade.xml,
            // then reapplies it to this dialog through SetLocation.
            this.mainForm.ControlsRectangle = SYSCommon.Library.ControlsConfig.GetControlInfo("QuoteModule/Config/QuoteTrade.xml");
            SetLocation();
        }
        #endregion

        private void cboValidTime_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            // The pattern accepts a positive integer without a leading zero. For example, "12a" is
            // cut to "12", and "05" is cut to "0" and then to "" because a lone zero does not
            // match.
            string strRegex = @"^([1-9]|[1-9]\d*)$";
            Regex r = new Regex(strRegex);
            // Trailing characters are removed until the text is a positive integer with no leading
            // zero, or is empty.
            while (!string.IsNullOrEmpty(tb.Text.ToString()) && !r.IsMatch(tb.Text.ToString()))
            {
                tb.Text = tb.Text.Substring(0, tb.Text.Length - 1);
                // The caret is moved to the end after each cut, so typing continues after the
                // remaining digits.
                tb.SelectionStart = tb.Text.Length;//定位光标位置
            }
            Dictionary<string, CommodityCollectionVO> commodityCVO = (Dictionary<string, CommodityCollectionVO>)QuoteService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            if (commodityCVO == null || commodityCVO.Count == 0)
            {
                return;
            }
            long maxValidDays = commodityCVO[currentCommodityID].MaxValidDays;
            // A value larger than the commodity's MaxValidDays clears the field. Because the empty
            // text no longer exceeds the limit, this loop runs at most once.
            while (UtilCommon.ConvertType.StrToLong(tb.Text.Trim()) > maxValidDays)
            {
                tb.Text = "";
            }
        }

        private void nudUpDownQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The dot is swallowed so the quantity can only be a whole number.
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        private void nudUpDownFSJC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Besides blocking the dot as the quantity field does, this reports the refusal
            // through SetStatusInfo, which opens a dialog when FailShowDialog is set.
            if (e.KeyChar == '.')
            {
                SetStatusInfo("不能输入小数");
                e.Handled = true;
            }
        }
    }
}
