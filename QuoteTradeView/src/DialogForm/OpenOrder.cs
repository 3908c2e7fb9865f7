/*
 * Collects and submits an order to open a position, either at market (grpShiJia panel) or at a
 * limit price (grpXianJia panel). The constructor subscribes BindTextBoxHQ to the main form's
 * HQRefreshEvent and refreshes the counterparty store. Load then binds trade types, commodities,
 * quantity, spread, validity and quotes in a fixed order, because the later steps read the
 * currentCommodityID set by the earlier ones. Fields such as currentCommodityID, the quantity and
 * spread ranges, ValidDays and refreshGNFlag are shared by the binding methods, event handlers and
 * validators. On submit, buttonOrder_Click runs DataCheckOn and then the check for the selected
 * mode, builds a condition VO from the controls, optionally asks for confirmation and sends it
 * through an async service. The service's callback is marshalled to the UI thread, where the
 * result either closes the dialog with IsButtonOKOrCancel set to true or reports the error and
 * re-enables the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using QuoteTradeView.Library;
using UtilCommon;
using UtilLog;
using UtilSendMessage;
using UtilFile;
using UtilFile.INI;
using QuoteProtocol;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService.VO;
using QuoteService.Service;
using QuoteService;
using QuoteService.Enum;
using QuoteService.Handle;
using SYSCommon.VO.CommonVO;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using SYSCommon.Library;
using SYSCommon;
using CydeMex;
using System.IO.Ports;
using System.Diagnostics;
using System.Data.SqlClient;

namespace QuoteTradeView.DialogForm
{
    /// <summary>
    /// Form for one order ticket. The parent passes direction, commodity and trade type in through
    /// the public properties before the form loads, and reads IsButtonOKOrCancel after it closes.
    /// Everything else happens inside: quotes arrive through the main form's refresh event, and
    /// orders go out through OrderSService or OrderXService.
    /// </summary>
    public class OpenOrder : MyForm
    {
        /// <summary>
        /// Owning main form. It supplies the quote refresh event, the synchronizationContest used
        /// to move label updates and order responses onto the UI thread, and the ControlsRectangle
        /// layout table that SetControl reads first by form key and then by control name.
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// 数量最大值
        /// </summary>
        private long qtyMaxValue = -1;

        /// <summary>
        /// 数量最小值
        /// </summary>
        private long qtyMinValue = -1;

        /// <summary>
        /// 点差最大值
        /// </summary>
        private decimal dianChaMaxValue = -1;

        /// <summary>
        /// 点差最小值
        /// </summary>
        private decimal dianChaMinValue = -1;

        /// <summary>
        /// 有效期的期限范围
        /// </summary>
        private long ValidDays = 0;

        /// <summary>
        /// 弹出的交易单里的行情刷新放到全局委托回调中刷新，此标记为刷新标记表示当前是否正在刷新弹出页面里的行情
        /// </summary>
        private bool refreshGNFlag = true;

        #region 三个窗体之间的交互数据

        /// <summary>
        /// 当前的买卖方向
        /// </summary>
        private string currentBuySell = EBuySell.Buy.ToString("d");

        /// <summary>
        /// 当前的商品
        /// </summary>
        private string currentCommodityID = String.Empty;

        /// <summary>
        /// 当按钮（确定或取消）的操作，若为true时，与它相关联（双向）的两个窗体执行相应的逻辑，若为false时，
        /// 与它相关联（双向）的两个窗体不执行相应的逻辑
        /// </summary>
        private bool isButtonOKOrCancel = false;

        /// <summary>
        /// 父窗体（即交易面板中的交易单TradeForm）传递过来的交易类型
        /// </summary>
        private ETradeType tradeType = ETradeType.ShiJiaDan;

        #endregion

        #region 构造器及加载事件

        /// <summary>
        /// Only the main form is taken as an argument. Direction, commodity and trade type are set
        /// through the properties after construction and are first read in Load, so they must be
        /// assigned before the form is shown.
        /// </summary>
        public OpenOrder(MainForm _mainForm)
        {
            // Creates every control field and wires the designer event handlers. All later code,
            // including the handlers that fire while Load binds data, assumes these fields exist.
            InitializeComponent();

            this.mainForm = _mainForm;
            // From here on the main form calls BindTextBoxHQ on each quote refresh until the
            // handler is removed. Whether a given call does any work is decided by refreshGNFlag,
            // which is cleared while an order is being submitted.
            this.mainForm.HQRefreshEvent += new MainForm.HQRefreshCallBack(BindTextBoxHQ);
            // FormClosed covers every way the form can close. The Escape and Cancel paths also
            // remove the quote handler before calling Close, so on those paths the handler is
            // removed twice.
            this.FormClosed += new FormClosedEventHandler(OpenOrder_FormClosed);

            // Runs before Load, so BindEspecialMember in Load reads a counterparty store that has
            // already been refreshed for trading-firm users. General users skip the query and see
            // whatever the store already holds.
            this.ReloadEspecialMember();
        }

        /// <summary>
        /// Detaches the quote handler so the main form no longer calls BindTextBoxHQ on a closed
        /// form. It uses a new delegate of the same method and target, which matches the one added
        /// in the constructor.
        /// </summary>
        private void OpenOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(BindTextBoxHQ);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Message 522 is swallowed by returning true. Every other message passes through.
            if (m.Msg == 522)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 逻辑：直接调用查询特殊会员接口，会把用户的会员信息与商品信息一起返回，存储于QuoteMemoryData的EspecialMemberCollection里
        /// </summary>
        private void ReloadEspecialMember()
        {
            try
            {
                // IdentityType is held as a string in the current user info. StrToInt turns it
                // into the EIdentity value that selects the branch below.
                EIdentity _userIdentity = (EIdentity)ConvertType.StrToInt(
                    CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

                // Only trading firms reload the counterparty list. The query is synchronous and
                // runs in the constructor, so a slow response delays the dialog opening. Errors
                // are only logged.
                if (_userIdentity == EIdentity.Member)
                {
                    EspecialMemberQueryConditionVO memberRequestVO = new EspecialMemberQueryConditionVO();
                    // The only condition set on the request is IsGetDefault, set to
                    // EIsGetDefault.Get.
                    memberRequestVO.IsGetDefault = (short)EIsGetDefault.Get;

                    EspecialMemberQueryService memberQueryService = new EspecialMemberQueryService();
                    // The returned list is only a local result. Nothing in the shared store
                    // changes until EspecialMemberCollectionAdd below writes it.
                    List<EspecialMemberCollectionVO> especialMemberList = memberQueryService.QueryEspecialMemberBySync(memberRequestVO);

                    // An empty or null result leaves the existing collection untouched instead of
                    // clearing it.
                    if (especialMemberList != null && especialMemberList.Count > 0)
                    {
                        // Writes into the shared counterparty store that BindEspecialMember reads
                        // during Load. Whether existing entries are merged or replaced is decided
                        // by EspecialMemberCollectionHandle.
                        EspecialMemberCollectionHandle.EspecialMemberCollectionAdd(especialMemberList);//直接更新
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the previously cached counterparties stay in place, and the
                // constructor still completes, so the dialog opens either way.
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("会员重新加载交易对手出错，错误原因：" + ex.Message);
            }
        }

        private void OpenOrder_Load(object sender, EventArgs e)
        {
            // Order matters. BindCommodity sets currentCommodityID and the quantity range, which
            // BindCustomerDianCha, BindValidTime and the quote refresh then index by.
            // SetComboBoxTradeType and SetBuySell apply the values the parent passed in after the
            // lists exist.
            SetControlText();
            // Selecting index 0 inside BindTradeType raises
            // comboBoxTradeType_SelectedIndexChanged, which shows the panel for the first type.
            // The type the parent asked for is applied later by SetComboBoxTradeType.
            BindTradeType();
            // Setting the commodity selection raises comboBoxCommodity_SelectedIndexChanged. That
            // handler already binds quantity, quotes, price steps, spread and validity for the
            // chosen commodity, so spread and validity are bound both there and by the two calls
            // below.
            BindCommodity();
            // Fills the read-only trader box from the counterparty store that the constructor
            // refreshed.
            BindEspecialMember();
            // Reads the spread range for currentCommodityID. If the commodity store is empty, the
            // early return keeps the -1 defaults for both limits.
            BindCustomerDianCha();
            // Sets ValidDays for the current commodity and resets the typed validity to one day.
            BindValidTime();
            // First quote fill for the dialog. BindTextBoxHQ ignores its argument, so null is
            // fine.
            BindTextBoxHQ(null);
            // Applies the saved confirmation and spread settings. This replaces the designer's
            // default of a ticked spread box.
            BindOrderConfirm();
            // Applies the parent's TradeType to the combo. A different index raises the trade-type
            // handler again, which switches panels and resets the limit and stop prices.
            SetComboBoxTradeType();
            // Runs after the trade type is final, because it only sets the radio pair of the panel
            // that type shows.
            SetBuySell();
            // Styling comes after binding, so colours apply to controls that already hold their
            // data. pnlSHQ's direction colour from SetBuySell is not overwritten, because SetColor
            // does not touch pnlSHQ's back colour.
            SetColor();
            SetFont();
            // SetFont runs first because SetLocation centres labels using their heights, and the
            // heights of auto-sized labels follow the font.
            SetLocation();
        }
        #endregion

        #region 重置皮肤、控件字体颜色及控件位置
        /// <summary>
        /// Applies a stored rectangle to one control. Controls missing from the table under the
        /// "OpenOrder" key keep their designer location and size.
        /// </summary>
        private void SetControl(Control control)
        {
            // Both key checks are needed, because indexing a missing key at either level of the
            // nested lookup would throw.
            if (mainForm.ControlsRectangle.ContainsKey("OpenOrder") && mainForm.ControlsRectangle["OpenOrder"].ContainsKey(control.Name))
            {
                control.Location = new Point(mainForm.ControlsRectangle["OpenOrder"][control.Name].X,
                    mainForm.ControlsRectangle["OpenOrder"][control.Name].Y);
                control.Size = new Size(mainForm.ControlsRectangle["OpenOrder"][control.Name].Width,
                    mainForm.ControlsRectangle["OpenOrder"][control.Name].Height);
            }
        }

        /// <summary>
        /// Sizes the form and content panel, then places the three panels and their direct children
        /// from the layout table, then realigns paired labels and inputs vertically. A panel is
        /// placed before its children, and child coordinates are relative to the panel, so a panel
        /// and its children can be moved independently.
        /// </summary>
        private void SetLocation()
        {
            // Height and width of the form and of pnlContext each pass through the form's
            // AutoScaleHeight or AutoScaleWidth first and then through ControlLayout's resize
            // function. Both use the same base width, and the panel's base height is the smaller
            // of the two.
            this.Height = ControlLayout.ResizelHeight(AutoScaleHeight(628));
            this.Width = ControlLayout.ResizeWidth(AutoScaleWidth(430));
            this.pnlContext.Height = ControlLayout.ResizelHeight(AutoScaleHeight(600));
            this.pnlContext.Width = ControlLayout.ResizeWidth(AutoScaleWidth(430));

            //交易面板
            SetControl(this.grpTrade);
            // Only direct children of grpTrade are visited. The loop does not descend into nested
            // containers.
            foreach (Control c in this.grpTrade.Controls)
            {
                SetControl(c);
            }

            // Labels are aligned vertically to their paired inputs after the table positions are
            // applied, so this must run after SetControl.
            this.labTradeType.Location = new Point(this.labTradeType.Location.X,
                FormStyleConfig.CalculateY(this.cboTradeType, labTradeType.Height));
            // FormStyleConfig.CalculateY takes the paired input and this label's height and
            // returns the new Y. X keeps the value from the layout table.
            this.labCommodity.Location = new Point(this.labCommodity.Location.X,
                FormStyleConfig.CalculateY(this.cboCommodity, labCommodity.Height));
            this.labQty.Location = new Point(this.labQty.Location.X,
                FormStyleConfig.CalculateY(this.nudQty, labQty.Height));
            this.labTrader.Location = new Point(this.labTrader.Location.X,
                FormStyleConfig.CalculateY(this.cboTrader, labTrader.Height));


            SetControl(this.grpShiJia);
            // pnlSHQ is a direct child of grpShiJia, so this loop already places it. The explicit
            // SetControl(pnlSHQ) below applies the same rectangle again.
            foreach (Control c in this.grpShiJia.Controls)
            {
                SetControl(c);
            }

            SetControl(pnlSHQ);
            // labSHQ sits inside pnlSHQ, so the panel loop never reaches it. It needs its own
            // call.
            SetControl(labSHQ);
            // In the market panel the radio buttons are aligned to the direction label, and the
            // spread input to its checkbox. This is the reverse of the label-to-input pairing used
            // in the trade panel.
            this.rdoBuy.Location = new Point(this.rdoBuy.Location.X,
                FormStyleConfig.CalculateY(this.labBuySell, rdoBuy.Height));
            this.rdoSell.Location = new Point(this.rdoSell.Location.X,
                FormStyleConfig.CalculateY(this.labBuySell, rdoSell.Height));
            this.nudDianCha.Location = new Point(this.nudDianCha.Location.X,
                FormStyleConfig.CalculateY(this.chkDianCha, nudDianCha.Height));


            SetControl(this.grpXianJia);
            foreach (Control c in this.grpXianJia.Controls)
            {
                SetControl(c);
            }
            // The two limit quote labels are nested in pnlXSellHQ and pnlXBuyHQ, so, like labSHQ,
            // they are only placed by these explicit calls.
            SetControl(this.labXSellHQ);
            SetControl(this.labXBuyHQ);

            // In the limit panel the buy radio is the reference row: the sell radio and the
            // direction label are aligned to it.
            this.rdoSellX.Location = new Point(this.rdoSellX.Location.X,
                FormStyleConfig.CalculateY(this.rdoBuyX, rdoSellX.Height));
            this.labXBuySell.Location = new Point(this.labXBuySell.Location.X,
                FormStyleConfig.CalculateY(this.rdoBuyX, labXBuySell.Height));

            // The price input follows its label. The stop-loss and take-profit rows each align
            // their input, comparison sign label and reference box to the row's checkbox.
            this.nudXPrice.Location = new Point(this.nudXPrice.Location.X,
                FormStyleConfig.CalculateY(this.labXPrice, nudXPrice.Height));
            this.nudZS.Location = new Point(this.nudZS.Location.X,
                FormStyleConfig.CalculateY(this.chkZS, nudZS.Height));
            this.labZS.Location = new Point(this.labZS.Location.X,
                FormStyleConfig.CalculateY(this.chkZS, labZS.Height));
            this.txtZS.Location = new Point(this.txtZS.Location.X,
                FormStyleConfig.CalculateY(this.chkZS, txtZS.Height));
            this.nudZY.Location = new Point(this.nudZY.Location.X,
                FormStyleConfig.CalculateY(this.chkZY, nudZY.Height));
            this.labZY.Location = new Point(this.labZY.Location.X,
                FormStyleConfig.CalculateY(this.chkZY, labZY.Height));
            this.txtZY.Location = new Point(this.txtZY.Location.X,
                FormStyleConfig.CalculateY(this.chkZY, txtZY.Height));

            // The confirm checkbox and the two buttons are direct children of pnlContext, outside
            // the three panel loops, so they are placed here one by one.
            SetControl(chkConfirm);
            SetControl(btnOrder);
            SetControl(btnCancel);
        }

        /// <summary>
        /// Applies the shared QuoteFont set. The type checks in the loops pick which children of
        /// each panel change, and the explicit assignments after them override or extend that
        /// choice for particular controls.
        /// </summary>
        private void SetFont()
        {
            foreach (Control c in this.grpTrade.Controls)
            {
                // In the trade panel only labels, ComboBoxEx and GnntButton children change here.
                // nudQty is given the Arial font below, and cboTrader keeps its designer font.
                if (c is Label || c is OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx || 
                    c is OwnDrawControl.Zenvovel.Control.MyButton.GnntButton)
                {
                    c.Font = QuoteFont.SixTeenFont;
                }
            }

            //交易-市价
            foreach (Control c in this.grpShiJia.Controls)
            {
                // The direct Label children here include nudDianChaInfo, whose font is reassigned
                // below. labSHQ is not a direct child, because it sits inside pnlSHQ.
                if (c is Label || c is CheckBox || c is RadioButton)
                {
                    c.Font = QuoteFont.SixTeenFont;
                }
            }

            //交易-限价
            foreach (Control c in this.grpXianJia.Controls)
            {
                if (c is Label || c is CheckBox || c is RadioButton || c is OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx)
                {
                    c.Font = QuoteFont.SixTeenFont;
                }
            }

            // nudDianChaInfo is a Label. Its SixTeenFont from the loop above is replaced here.
            this.nudDianChaInfo.Font = QuoteFont.ArialFont;
            this.nudDianCha.Font = QuoteFont.ArialFont;
            this.nudQty.Font = QuoteFont.ArialFont;
            this.labValidTimeInfo.Font = QuoteFont.FourTeenFont;
            this.labQtyScope.Font = QuoteFont.FourTeenFont;
            this.labContinue.Font = QuoteFont.SixTeenFont;
            // labSHQ sets no font of its own in the designer, so as a child of pnlSHQ it takes
            // this TwentyTwoFont through Windows Forms' ambient font inheritance.
            this.pnlSHQ.Font = QuoteFont.TwentyTwoFont;
            this.labXBuyHQ.Font = QuoteFont.EighteenFont;
            this.labXSellHQ.Font = QuoteFont.EighteenFont;
            this.txtZY.Font = QuoteFont.SixTeenFont;
            this.txtZS.Font = QuoteFont.SixTeenFont;
            this.chkConfirm.Font = QuoteFont.TwelveFont;
            this.btnCancel.Font = QuoteFont.FourTeenFont;
            this.btnMax.Font = QuoteFont.FourTeenFont;
            this.btnOrder.Font = QuoteFont.FourTeenFont;
            this.nudXPrice.Font = QuoteFont.ArialFont;
            this.nudZS.Font = QuoteFont.ArialFont;
            this.nudZY.Font = QuoteFont.ArialFont;
            this.toolStripStatusLabelInfo.Font = QuoteFont.SixTeenFont;
        }

        /// <summary>
        /// Replaces the designer's literal captions with resource strings looked up by key. rdoBuy
        /// and rdoBuyX share a key, as do rdoSell and rdoSellX, so both panels use the same words.
        /// </summary>
        private void SetControlText()
        {
            labBuySell.Text = ReaderResourceObject.GetResourceString("BuySellDirection");
            labXBuySell.Text = ReaderResourceObject.GetResourceString("BuySellDirection");
            labCommodity.Text = ReaderResourceObject.GetResourceString("TradeCommodity");
            labQty.Text = ReaderResourceObject.GetResourceString("labQuantity");
            labTrader.Text = ReaderResourceObject.GetResourceString("Firm");
            labTradeType.Text = ReaderResourceObject.GetResourceString("TradingType");
            labValidTime.Text = ReaderResourceObject.GetResourceString("ValidTime");
            labXPrice.Text = ReaderResourceObject.GetResourceString("Price");
            chkDianCha.Text = ReaderResourceObject.GetResourceString("chkDianCha");
            rdoBuy.Text = ReaderResourceObject.GetResourceString("BUYTEXT");
            rdoSell.Text = ReaderResourceObject.GetResourceString("SELLTEXT");
            chkConfirm.Text = ReaderResourceObject.GetResourceString("Confirm");
            btnCancel.Text = ReaderResourceObject.GetResourceString("CANCEL");
            btnMax.Text = ReaderResourceObject.GetResourceString("Max");
            btnOrder.Text = ReaderResourceObject.GetResourceString("MakeSure");
            chkZS.Text = ReaderResourceObject.GetResourceString("StopLoss");
            chkZY.Text = ReaderResourceObject.GetResourceString("StopProfit");
            rdoBuyX.Text = ReaderResourceObject.GetResourceString("BUYTEXT");
            rdoSellX.Text = ReaderResourceObject.GetResourceString("SELLTEXT");
            labContinue.Text = ReaderResourceObject.GetResourceString("Continue");
            // The window icon comes from the system configuration. Every message box this form
            // opens is passed this.Icon, so they show the same icon.
            this.Icon = CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;
        }
        #endregion

        #region 绑定交易类型
        /// <summary>
        /// Fills cboTradeType with one CBListItemVO per ETradeType value. Each item's key is the
        /// numeric value as a string, and its caption is the resource text for "ETradeType" plus
        /// that number. For trading-firm users the limit type is skipped, so the list can be
        /// shorter than the enum.
        /// </summary>
        private void BindTradeType()
        {
            cboTradeType.Items.Clear();

            try
            {
                // Enum.GetValues returns the values sorted by their numeric value, so the list
                // order follows the enum values. SetComboBoxTradeType relies on that order.
                foreach (int tradeType in Enum.GetValues(typeof(ETradeType)))
                {
                    string displayText = ReaderResourceObject.GetResourceString(String.Format("ETradeType{0}",
                        tradeType));

                    // The key is the plain number. For example, a value of 2 gives the key "2" and
                    // the resource key "ETradeType2".
                    string value = tradeType.ToString();
                    // The identity is read again on every pass of the loop, but it is the same
                    // user throughout.
                    EIdentity _userIdentity = (EIdentity)ConvertType.StrToInt(
                            CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

                    // Trading firms are not offered limit trading, so XJJY is left out of the list
                    // for them.
                    if (tradeType == (int)ETradeType.XianJiaDan && _userIdentity == EIdentity.Member)
                    {
                        continue;
                    }

                    CBListItemVO cb = new CBListItemVO(value, displayText);
                    cboTradeType.Items.Add(cb);
                }
                // Index 0 is selected even if the parent asked for another type.
                // SetComboBoxTradeType applies the requested type later in Load.
                cboTradeType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定交易类型出错，错误原因：" + ex.Message);
            }
        }

        #endregion

        #region 绑定商品
        /// <summary>
        /// 绑定商品时，相应地同时绑定数量
        /// </summary>
        private void BindCommodity()
        {
            // The list is rebuilt from the commodity store every time, so its items always match
            // what the store holds now.
            cboCommodity.Items.Clear();

            try
            {
                // selectIndex stays 0 unless the loop finds currentCommodityID. i counts the items
                // in the order they are added.
                int selectIndex = 0;
                int i = 0;

                Dictionary<string, CommodityCollectionVO> commodityCollection = (Dictionary<string,
                    CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

                // With no commodities the method returns before selecting anything.
                // currentCommodityID then keeps the parent's value, and BindQty is not called.
                if (commodityCollection == null || commodityCollection.Count == 0)
                {
                    return;
                }
                
                // Item order follows the dictionary's enumeration order. No sorting is applied.
                foreach (KeyValuePair<string, CommodityCollectionVO> item in commodityCollection)
                {
                    string displayText = item.Value.CommodityName;
                    string value = item.Value.CommodityID;

                    CBListItemVO cb = new CBListItemVO(value, displayText);
                    cboCommodity.Items.Add(cb);

                    // Preselects the commodity the parent passed in CurrentCommodityID. An unknown
                    // or empty ID falls back to the first item.
                    if (value == currentCommodityID)
                        selectIndex = i;
                    i++;
                }
                // Setting SelectedIndex raises comboBoxCommodity_SelectedIndexChanged. That
                // handler binds quantity, quotes, price steps, spread and validity for the
                // selected commodity.
                cboCommodity.SelectedIndex = selectIndex;

                // Re-read from the selection so currentCommodityID always names a commodity
                // present in the list, even when the passed-in ID was not found.
                this.currentCommodityID = ((CBListItemVO)this.cboCommodity.SelectedItem).Key;

                // Sets the quantity range for the final currentCommodityID. This also resets
                // nudQty to the commodity's minimum again.
                BindQty(this.currentCommodityID);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定商品出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 根据商品ID绑定手数，最大持仓与最小持仓来自商品基础信息
        /// </summary>
        /// <param name="commodityID"></param>
        private void BindQty(string commodityID)
        {
            try
            {
                Dictionary<string, CommodityCollectionVO> collection = (Dictionary<string,
                    CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

                // An empty store returns before touching the range, so qtyMaxValue and qtyMinValue
                // keep their previous values, which are initially -1.
                if (collection == null || collection.Count == 0)
                {
                    return;
                }

                // Indexing throws for an ID missing from the collection. The catch below only logs
                // it, leaving the previous range in place.
                this.qtyMaxValue = collection[commodityID].SingleMaxHoldQty;
                this.qtyMinValue = collection[commodityID].SingleMinHoldQty;
                // Quantity starts at the commodity's minimum single holding.
                this.nudQty.Value = this.qtyMinValue;
                // The resource string is formatted with the minimum as {0} and the maximum as {1}.
                // For example, a range of 1 to 50 passes 1 and 50.
                this.labQtyScope.Text = String.Format(ReaderResourceObject.GetResourceString("FillRangeBetween"), qtyMinValue, qtyMaxValue);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定数量出错，错误原因：" + ex.Message);
            }
        }
        #endregion

        #region 绑定交易对手
        /// <summary>
        /// Shows the counterparty in the read-only cboTrader text box in the form "(ID)". The
        /// submit path strips the parentheses off again to get the ID it sends.
        /// </summary>
        private void BindEspecialMember()
        {
            // Cleared first, so an empty store or a failed lookup leaves no counterparty behind.
            // OrderSCheckData then refuses a market order with no counterparty.
            this.cboTrader.Text = String.Empty;
            try
            {
                List<EspecialMemberCollectionVO> enableEspecialMemberCollection = (List<EspecialMemberCollectionVO>)
                    EspecialMemberCollectionHandle.GetEspecialMemberCollection();

                if (enableEspecialMemberCollection == null || enableEspecialMemberCollection.Count == 0)
                {
                    return;
                }

                // Each member overwrites the box text, so the box ends up showing only the last
                // member in the collection as "(ID)". An empty collection leaves the box cleared.
                foreach (EspecialMemberCollectionVO item in enableEspecialMemberCollection)
                {
                    string value = item.EspecialMemberID;
                    CBListItemVO cb = new CBListItemVO(value, "(" + value + ")");
                    string strText = "(" + value + ")";
                    this.cboTrader.Text = strText;
                }
            }
            catch (Exception ex)
            {
                // An exception part-way through the loop can leave the box empty or showing an
                // earlier member.
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定交易对手出错，错误原因：" + ex.Message);
            }
        }
        #endregion

        #region 绑定点差
        /// <summary>
        /// Loads the spread limits and the default spread for currentCommodityID into
        /// dianChaMaxValue, dianChaMinValue and nudDianCha. DataCheckOn and nudDianCha_Enter both
        /// read the two limit fields later.
        /// </summary>
        private void BindCustomerDianCha()
        {
            try
            {
                Dictionary<string, CommodityCollectionVO> commodityInfoDic = (Dictionary<string,
                    CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

                if (commodityInfoDic == null || commodityInfoDic.Count == 0)
                {
                    return;
                }

                // The spread limits come from the current commodity and are kept as decimals for
                // the range checks in DataCheckOn.
                this.dianChaMaxValue = ConvertType.StrToDecimal(commodityInfoDic[this.currentCommodityID].UserQuoteMaxDotDiff.ToString());
                this.dianChaMinValue = ConvertType.StrToDecimal(commodityInfoDic[this.currentCommodityID].UserQuoteMinDotDiff.ToString());
                // The default spread is written into nudDianCha. A value outside that control's
                // Minimum to Maximum range would throw and be logged, with the two limit fields
                // already set.
                this.nudDianCha.Value = ConvertType.StrToDecimal(commodityInfoDic[this.currentCommodityID].UserQuoteDefaultDotDiff.ToString());

                // The "f0" format shows the limits as whole numbers. nudDianCha_Enter rebuilds
                // this same text from the same fields.
                this.nudDianChaInfo.Text = string.Format("允许成交价和报价的最大点差范围：{0}-{1}",
                    this.dianChaMinValue.ToString("f0"),
                    this.dianChaMaxValue.ToString("f0"));
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定点差出错，错误原因：" + ex.Message);
            }
        }
        #endregion

        #region 绑定有效期限
        /// <summary>
        /// Sets ValidDays from the commodity's MaxValidDays and resets the typed validity to 1.
        /// Both the range text shown here and the check in OrderXCheckData use this field.
        /// </summary>
        private void BindValidTime()
        {
            try
            {
                Dictionary<string, CommodityCollectionVO> commodityInfoDic = (Dictionary<string,
                    CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

                if (commodityInfoDic == null || commodityInfoDic.Count == 0)
                {
                    return;
                }

                // MaxValidDays of zero or below falls back to a one-day range, so the upper bound
                // is never below the lower bound of 1.
                if (commodityInfoDic[this.currentCommodityID].MaxValidDays > 0)
                {
                    // For example, a MaxValidDays of 30 gives the range 1-30, and 0 or -5 give the
                    // range 1-1.
                    this.ValidDays = commodityInfoDic[this.currentCommodityID].MaxValidDays;
                }
                else
                {
                    this.ValidDays = 1;
                }

                this.labValidTimeInfo.Text = string.Format("(有效期限范围：{0}-{1})", 1, this.ValidDays.ToString());
                // Writing the text raises cboValidTime_TextChanged, which accepts "1" unchanged.
                this.cboValidTime.Text = "1";
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定有效期限出错，错误原因：" + ex.Message);
            }
        }
        #endregion

        #region 绑定行情
        /// <summary>
        /// Refreshes three quotes for currentCommodityID: the market price in labSHQ, chosen as the
        /// buy or sell price by the market-panel direction, and the derived limit buy and sell
        /// quotes in labXBuyHQ and labXSellHQ. Client and Member users read from different quote
        /// stores but format the prices the same way, to the commodity's decimal count. It is
        /// called by the main form's event, by Load, by the direction and commodity handlers and by
        /// SetSubmitControls.
        /// </summary>
        private void BindTextBoxHQ(object o)
        {
            // Reentrancy guard. The quote refresh is driven by the main form's global callback
            // and by several local events. A refresh already in progress, or one suspended
            // during submission, makes further calls return at once.
            if (!refreshGNFlag) return;

            try
            {
                refreshGNFlag = false;
                // The direction and commodity are read once at the start, so a single refresh uses
                // one consistent pair even if the user changes them mid-refresh.
                string currentBuySellTemp = this.GetShiJiaBuySell();
                string currentCommodityIDTemp = this.currentCommodityID;
                // The identity decides which quote store is read. An identity other than Client or
                // Member skips both branches and leaves the labels unchanged.
                EIdentity _userIdentity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

                if (_userIdentity == EIdentity.Client)
                {
                    Dictionary<string, CommDataCollectionVO> commDataCollection = (Dictionary<string,
                        CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();

                    if (commDataCollection == null)
                    {
                        refreshGNFlag = true;
                        return;
                    }
                    // If the commodity has no quote entry, or is missing from the commodity store,
                    // all three labels keep their previous text.
                    if (commDataCollection.ContainsKey(currentCommodityIDTemp))
                    {
                        Dictionary<string, CommodityCollectionVO> commodityInfoDic = (Dictionary<string,
                            CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        if (commodityInfoDic!=null)
                        {
                            if (commodityInfoDic.ContainsKey(currentCommodityIDTemp))
                            {
                                CommodityCollectionVO commodityInfo = commodityInfoDic[currentCommodityIDTemp];

                                if (commodityInfo != null)
                                {
                                    // The decimal count is turned into a format such as "f2" for
                                    // every price written in this refresh. For example, 2 decimals
                                    // show 100.5 as "100.50".
                                    int _priceMinCount = BizController.GetMinSpreadPriceCount(commodityInfo);

                                    CommDataCollectionVO commDataCollectionTemp = commDataCollection[currentCommodityIDTemp];

                                    // Colours the quote panel with the direction colour and shows
                                    // the buy or sell price formatted to the commodity's decimals.
                                    if (currentBuySellTemp == ((short)EBuySell.Buy).ToString("d"))
                                    {
                                        this.pnlSHQ.BackColor = SysColors.BuyButtonBackColor;

                                        SetTextSHQCallback(commDataCollectionTemp.BuyPrice.ToString(String.Format("f{0}", _priceMinCount.ToString())));
                                    }
                                    else if (currentBuySellTemp == ((short)EBuySell.Sell).ToString("d"))
                                    {
                                        this.pnlSHQ.BackColor = SysColors.SellButtonBackColor;

                                        // When neither market radio is checked, neither branch
                                        // runs. labSHQ then keeps its old text and pnlSHQ its old
                                        // colour, but the limit quotes below are still refreshed.
                                        SetTextSHQCallback(commDataCollectionTemp.SellPrice.ToString(String.Format("f{0}", _priceMinCount.ToString())));
                                    }

                                    // The limit-mode quotes are derived from the same live prices,
                                    // offset by the commodity's limit dot differences.
                                    double _buyHQ = GetXBPrice(commodityInfo, commDataCollectionTemp.BuyPrice);
                                    double _sellHQ = GetXSPrice(commodityInfo, commDataCollectionTemp.SellPrice);
                                    // The limit labels are written whichever panel is visible, so
                                    // switching to the limit panel shows current quotes at once.
                                    SetTextXBHQCallback(_buyHQ.ToString(String.Format("f{0}", _priceMinCount.ToString())));
                                    SetTextXSHQCallback(_sellHQ.ToString(String.Format("f{0}", _priceMinCount.ToString())));
                                }
                            }
                        }
                    }

                }
                else if (_userIdentity == EIdentity.Member)
                {
                    // Members read CommDataMemberCollectionVO entries from a separate quote store.
                    // The rest of this branch follows the Client branch step for step.
                    Dictionary<string, CommDataMemberCollectionVO> commDataCollection = (Dictionary<string,
                        CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();

                    // No quote collection means nothing to show, so the guard is released and the
                    // labels keep their last values.
                    if (commDataCollection == null)
                    {
                        refreshGNFlag = true;
                        return;
                    }
                    if (commDataCollection.ContainsKey(currentCommodityIDTemp))
                    {
                        Dictionary<string, CommodityCollectionVO> commodityInfoDic = (Dictionary<string,
                            CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        if (commodityInfoDic != null)
                        {
                            if (commodityInfoDic.ContainsKey(currentCommodityIDTemp))
                            {
                                CommodityCollectionVO commodityInfo = commodityInfoDic[currentCommodityIDTemp];

                                if (commodityInfo != null)
                                {
                                    int _priceMinCount = BizController.GetMinSpreadPriceCount(commodityInfo);

                                    CommDataMemberCollectionVO commDataCollectionTemp = commDataCollection[currentCommodityIDTemp];

                                    if (currentBuySellTemp == ((short)EBuySell.Buy).ToString("d"))
                                    {
                                        this.pnlSHQ.BackColor = SysColors.BuyButtonBackColor;

                                        SetTextSHQCallback(commDataCollectionTemp.BuyPrice.ToString(String.Format("f{0}", _priceMinCount.ToString())));
                                    }
                                    else if (currentBuySellTemp == ((short)EBuySell.Sell).ToString("d"))
                                    {
                                        this.pnlSHQ.BackColor = SysColors.SellButtonBackColor;

                                        SetTextSHQCallback(commDataCollectionTemp.SellPrice.ToString(String.Format("f{0}", _priceMinCount.ToString())));
                                    }

                                    double _buyHQ = GetXBPrice(commodityInfo, commDataCollectionTemp.BuyPrice);
                                    double _sellHQ = GetXSPrice(commodityInfo, commDataCollectionTemp.SellPrice);
                                    SetTextXBHQCallback(_buyHQ.ToString(String.Format("f{0}", _priceMinCount.ToString())));
                                    SetTextXSHQCallback(_sellHQ.ToString(String.Format("f{0}", _priceMinCount.ToString())));
                                }
                            }
                        }
                    }
                }
                refreshGNFlag = true;
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定行情出错，错误原因：" + ex.Message);
            }
            finally
            {
                // The guard is released on every exit path, including exceptions, so a failed
                // refresh never blocks later ones.
                refreshGNFlag = true;
            }
        }

        /// <summary>
        /// Sends the limit-buy text to SetTextXBHQ through the main form's synchronization context.
        /// The value travels as an object and becomes text there.
        /// </summary>
        private void SetTextXBHQCallback(object o)
        {
            SendOrPostCallback d = new SendOrPostCallback(SetTextXBHQ);
            // Send marshals the label update to the UI thread synchronously. The calling thread
            // waits until the text is set.
            this.mainForm.synchronizationContest.Send(d, o);
        }
        /// <summary>
        /// Runs through Send on the context's thread. The argument must not be null, because
        /// ToString is called on it, and every caller here passes a formatted string.
        /// </summary>
        private void SetTextXBHQ(object o)
        {
            this.labXBuyHQ.Text = o.ToString();
        }

        /// <summary>
        /// Same Send marshalling as SetTextXBHQCallback, for the limit-sell label.
        /// </summary>
        private void SetTextXSHQCallback(object o)
        {
            SendOrPostCallback d = new SendOrPostCallback(SetTextXSHQ);
            this.mainForm.synchronizationContest.Send(d, o);
        }
        private void SetTextXSHQ(object o)
        {
            this.labXSellHQ.Text = o.ToString();
        }

        /// <summary>
        /// 指价买价
        /// </summary>
        /// <param name="commodityInfo"></param>
        /// <param name="buyPriceHQ"></param>
        /// <returns></returns>
        private double GetXBPrice(CommodityCollectionVO commodityInfo, double buyPriceHQ)
        {
            double _x_buyHQ = 0;

            // Limit-buy quote sits LimitPriceBuildBuyDotDiff ticks above the live buy price.
            // Example: 100.00 + 5 × 0.01 = 100.05.
            _x_buyHQ = buyPriceHQ + commodityInfo.LimitPriceBuildBuyDotDiff * commodityInfo.PriceMinChange;

            // No clamp is applied here, so the sum is returned exactly as computed.
            return _x_buyHQ;
        }

        /// <summary>
        /// 指价卖价
        /// </summary>
        /// <param name="commodityInfo"></param>
        /// <param name="sellPriceHQ"></param>
        /// <returns></returns>
        private double GetXSPrice(CommodityCollectionVO commodityInfo, double sellPriceHQ)
        {
            double _x_sellHQ = 0;

            // Limit-sell quote sits LimitPriceBuildSellDotDiff ticks below the live sell price.
            // Example: 100.00 − 5 × 0.01 = 99.95.
            _x_sellHQ = sellPriceHQ - commodityInfo.LimitPriceBuildSellDotDiff * commodityInfo.PriceMinChange;
            // Clamped so a large tick offset on a low price never yields a negative quote.
            if (_x_sellHQ < 0)
            {
                _x_sellHQ = 0;
            }

            return _x_sellHQ;
        }

        /// <summary>
        /// Market-price counterpart of the two setters above. It writes labSHQ, the text that
        /// OrderSCheckData checks and GetOrderRequestVOS sends as the order price.
        /// </summary>
        private void SetTextSHQCallback(object o)
        {
            SendOrPostCallback d = new SendOrPostCallback(SetTextSHQ);
            this.mainForm.synchronizationContest.Send(d, o);
        }

        private void SetTextSHQ(object o)
        {
            this.labSHQ.Text = o.ToString();
        }
        #endregion

        #region 绑定下单前确认和发行价点差
        private void BindOrderConfirm()
        {
            // The confirmation and spread checkboxes start from the saved settings. The spread
            // field is usable only while its box is ticked.
            this.chkConfirm.Checked = QuoteSetInfo.ShowDialog;
            this.chkDianCha.Checked = QuoteSetInfo.CheckBoxDianCha;

            this.nudDianCha.Enabled = this.chkDianCha.Checked;
        }
        #endregion

        /// <summary>
        /// Returns the market-panel direction as the enum's number in "d" format, or an empty
        /// string when neither radio is checked. Callers compare it against values formatted the
        /// same way.
        /// </summary>
        private string GetShiJiaBuySell()
        {
            string result = string.Empty;
            if (this.rdoBuy.Checked)
            {
                result = EBuySell.Buy.ToString("d");
            }
            else if(this.rdoSell.Checked)
            {
                result = EBuySell.Sell.ToString("d");
            }
            return result;
        }

        #region 根据参数设置交易类型的选中项
        /// <summary>
        /// 根据tradeType设置交易类型的选中项
        /// </summary>
        private void SetComboBoxTradeType()
        {
            // Maps the enum value to a combo index by subtracting one. This relies on the combo
            // items following enum order starting at value 1, with no item skipped before the one
            // being selected.
            this.cboTradeType.SelectedIndex = (int)this.tradeType - 1;
        }
        #endregion

        #region 根据两个参数设置买卖单选按钮的选中
        /// <summary>
        /// Copies currentBuySell into the radio pair of whichever panel the trade-type combo shows,
        /// leaving the other panel's radios as they are. Checking a radio raises its CheckedChanged
        /// handler, which refreshes the quotes in the market panel or the stop signs and references
        /// in the limit panel.
        /// </summary>
        private void SetBuySell()
        {
            // The key is the numeric string of the selected ETradeType, as set up in
            // BindTradeType.
            var tradeType = ((CBListItemVO)this.cboTradeType.SelectedItem).Key;//呈现的交易窗体类型

            // For market orders each radio branch also sets the quote panel colour. When
            // currentBuySell is neither buy nor sell, the later branch leaves the buy colour with
            // both radios unchecked.
            if (tradeType == ((short)ETradeType.ShiJiaDan).ToString("d")) //市价建仓
            {
                if (this.currentBuySell == ((short)EBuySell.Buy).ToString("d"))
                {
                    rdoBuy.Checked = true;
                    pnlSHQ.BackColor = SysColors.BuyButtonBackColor;
                }
                else
                {
                    rdoBuy.Checked = false;
                    pnlSHQ.BackColor = SysColors.SellButtonBackColor;
                }
                if (this.currentBuySell == ((short)EBuySell.Sell).ToString("d"))
                {
                    rdoSell.Checked = true;
                    pnlSHQ.BackColor = SysColors.SellButtonBackColor;
                }
                else
                {
                    rdoSell.Checked = false;
                    pnlSHQ.BackColor = SysColors.BuyButtonBackColor;
                }
            }
            else if (tradeType == ((short)ETradeType.XianJiaDan).ToString("d")) //限价建仓
            {
                // The limit branch sets only the radios. The comparison signs and reference prices
                // then follow from rdoBuyX_CheckedChanged and rdoSellX_CheckedChanged.
                if (this.currentBuySell == ((short)EBuySell.Buy).ToString("d"))
                {
                    rdoBuyX.Checked = true;
                }
                else
                {
                    rdoBuyX.Checked = false;
                }
                if (this.currentBuySell == ((short)EBuySell.Sell).ToString("d"))
                {
                    rdoSellX.Checked = true;
                }
                else
                {
                    rdoSellX.Checked = false;
                }
            }
        }
        #endregion

        #region 设置控件颜色
        /// <summary>
        /// Applies the SysColors palette. Text colours are set by control type in each panel, then
        /// back, fore, border and arrow colours are set explicitly on buttons, inputs and quote
        /// panels. The limit quote panels are fixed to the buy and sell button colours, while
        /// pnlSHQ's colour is left to BindTextBoxHQ and SetBuySell.
        /// </summary>
        private void SetColor()
        {
            foreach (Control c in this.grpTrade.Controls)
            {
                if (c is Label)
                {
                    c.ForeColor = SysColors.ForeColor;
                }
            }

            foreach (Control c in this.grpShiJia.Controls)
            {
                if (c is RadioButton || c is CheckBox)
                {
                    c.ForeColor = SysColors.ForeColor;
                }
            }

            foreach (Control c in this.grpXianJia.Controls)
            {
                if (c is RadioButton || c is CheckBox || c is Label)
                {
                    c.ForeColor = SysColors.ForeColor;
                }
            }

            this.labTradeBottom.BackColor = this.labShiJiaBottom.BackColor = this.labXianJiaBottom.BackColor =
                SysColors.SplitContainerBackColor;
            this.labBuySell.ForeColor = SysColors.ForeColor;
            cboValidTime.BackColor = SysColors.CboBaseColor;
            cboValidTime.ForeColor = SysColors.ForeColor;
            cboValidTime.BorderColor = SysColors.CmsBorderColor;
            this.nudDianChaInfo.ForeColor = SysColors.ForeColor;

            this.labContinue.ForeColor = SysColors.ForeColor;
            this.chkConfirm.ForeColor = SysColors.ForeColor;

            this.BackColor = SysColors.ShowDialogTopColor;
            this.MouseEnterBoxBackColor = SysColors.ScrollBarColor;

            this.btnOrder.BackColor = SysColors.SureButtonBackColor;
            this.btnOrder.FlatAppearance.MouseOverBackColor = SysColors.SureButtonMouseMoveColor;
            this.btnOrder.FlatAppearance.MouseDownBackColor = SysColors.SureButtonMouseMoveColor;

            this.btnMax.BackColor = SysColors.SellButtonBackColor;
            this.btnOrder.ForeColor = SysColors.ButtonForeColor;
            this.btnCancel.ForeColor = SysColors.ButtonForeColor;
            this.btnMax.FlatAppearance.MouseOverBackColor = SysColors.SellButtonMouseMoveColor;
            this.btnMax.FlatAppearance.MouseDownBackColor = SysColors.SellButtonMouseMoveColor;
            this.btnCancel.BackColor = SysColors.CancelButtonBackColor;

            this.TitleFontColor = SysColors.FormTopForColor;
            this.statusStrip1.BackColor = SysColors.ShowDialogContentColor;

            // grpXianJia is not in this chain, and its designer setup sets no BackColor, so it
            // shows pnlContext's colour through ambient back-colour inheritance.
            this.pnlContext.BackColor = this.grpTrade.BackColor = this.grpShiJia.BackColor = SysColors.ShowDialogContentColor;

            cboCommodity.IsShowBorderColor = true;
            cboTradeType.IsShowBorderColor = true;
            this.cboCommodity.MouseOverBorderColor = this.cboTradeType.MouseOverBorderColor = SysColors.CboBorderColor;
            nudDianCha.BorderColor = nudQty.BorderColor = nudXPrice.BorderColor = nudZS.BorderColor =
                nudZY.BorderColor = cboTradeType.BorderColor = cboTrader.BorderColor = cboCommodity.BorderColor = SysColors.CboBorderColor;
            this.cboCommodity.BackColor = this.cboTrader.BackColor = this.cboTradeType.BackColor = SysColors.CboBaseColor;
            this.cboCommodity.BaseColor = this.cboTradeType.BaseColor = SysColors.CboBaseColor;
            this.cboCommodity.ForeColor = this.cboTrader.ForeColor = this.cboTradeType.ForeColor = SysColors.ForeColor;
            this.cboCommodity.ArrowColor = this.cboTradeType.ArrowColor = SysColors.CboArrowColor;
            this.btnCancel.FlatAppearance.MouseOverBackColor = SysColors.CancelButtonMouseMoveColor;
            this.nudDianCha.BackColor = this.nudQty.BackColor = this.nudXPrice.BackColor =
                this.nudZS.BackColor = this.nudZY.BackColor = SysColors.CboBaseColor;
            this.nudDianCha.BaseColor = this.nudQty.BaseColor = this.nudXPrice.BaseColor =
                this.nudZS.BaseColor = this.nudZY.BaseColor = SysColors.CboBaseColor;
            this.nudDianCha.ForeColor = this.nudQty.ForeColor = this.nudXPrice.ForeColor =
                this.nudZS.ForeColor = this.nudZY.ForeColor = SysColors.ForeColor;
            this.nudDianCha.ArrowColor = this.nudQty.ArrowColor = this.nudXPrice.ArrowColor =
                this.nudZS.ArrowColor = this.nudZY.ArrowColor = SysColors.CboArrowColor;
            this.txtZS.BackColor = this.txtZY.BackColor = SysColors.CboBaseColor;
            this.labXBuyHQ.BackColor = SysColors.BuyButtonBackColor;
            this.pnlXBuyHQ.BackColor = SysColors.BuyButtonBackColor;
            this.labXSellHQ.BackColor = SysColors.SellButtonBackColor;
            this.pnlXSellHQ.BackColor = SysColors.SellButtonBackColor;
            this.pnlSHQ.ForeColor = this.txtZS.ForeColor = this.txtZY.ForeColor =
                labXBuyHQ.ForeColor = labXSellHQ.ForeColor = SysColors.ButtonForeColor;
            this.toolStripStatusLabelInfo.ForeColor = SysColors.QutoShowDialogInfoForColor;
            // txtZS and txtZY were given ButtonForeColor a few lines above. These two lines
            // replace it with ForeColor.
            txtZS.ForeColor = SysColors.ForeColor;
            txtZS.BorderColor = SysColors.CmsBorderColor;
            txtZY.ForeColor = SysColors.ForeColor;
            txtZY.BorderColor = SysColors.CmsBorderColor;

            //最大最小按钮始终放到买卖最上面,以免空间异常变化覆盖掉买卖
            btnMax.BringToFront();
        }
        #endregion

        #region 设置状态栏
        /// <summary>
        /// Reports a message either in a modal error box or in the status bar, chosen by the saved
        /// FailShowDialog setting. Every validation failure and submit error goes through here.
        /// </summary>
        private void SetStatusInfo(string msg)
        {
            if (QuoteSetInfo.FailShowDialog)
            {
                MyMessageBox messageBox = new MyMessageBox(msg, ReaderResourceObject.GetResourceString("Reminder"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                // The box is modal, so a validator calling this waits until the user closes it
                // before it re-enables the buttons.
                messageBox.ShowDialog();
            }
            else
            {
                ShowLableInfo(msg);
            }
        }

        private void ShowLableInfo(string msg)
        {
            this.toolStripStatusLabelInfo.Text = msg;
        }

        /// <summary>
        /// Empties the status bar. It is called when the quantity field loses focus and when the
        /// trade type or commodity changes.
        /// </summary>
        private void ResetStatusInfo()
        {
            this.toolStripStatusLabelInfo.Text = "";
        }
        #endregion

        #region 各种控件事件
        /// <summary>
        /// Switches between the market and limit panels for the selected type and resets the limit
        /// and stop prices. SetBuySell runs first, so the radio pair of the newly shown panel
        /// reflects currentBuySell.
        /// </summary>
        private void comboBoxTradeType_SelectedIndexChanged(object sender, EventArgs e)//交易类型事件
        {
            try
            {
                //根据两个参数设置买卖单选按钮的选中
                SetBuySell();

                ComboBox tempCombo = (ComboBox)sender;
                string key = ((CBListItemVO)tempCombo.SelectedItem).Key;

                if (key == ((short)ETradeType.ShiJiaDan).ToString("d")) //市价建仓
                {
                    this.grpShiJia.Visible = true;
                    this.grpShiJia.Enabled = true;
                    this.grpXianJia.Visible = false;
                    this.grpXianJia.Enabled = false;
                }
                else if (key == ((short)ETradeType.XianJiaDan).ToString("d")) //限价交易
                {
                    this.grpShiJia.Visible = false;
                    this.grpShiJia.Enabled = false;
                    this.grpXianJia.Visible = true;
                    this.grpXianJia.Enabled = true;
                }

                // Switching trade type resets the limit, stop-loss and take-profit prices, so
                // values from the other mode are never submitted.
                this.nudXPrice.Value = 0;
                // Each assignment that changes a value raises that control's ValueChanged handler.
                // A new limit price of 0 is replaced with the displayed limit quote for the chosen
                // direction, and nudZS or nudZY at 0 takes the reference from txtZS or txtZY when
                // that box is not empty. So after this block the fields can hold those prices
                // instead of 0.
                this.nudZS.Value = 0;
                this.nudZY.Value = 0;

                ResetStatusInfo();
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("交易类型SelectedIndex事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Makes the newly selected commodity current and rebinds everything that depends on it:
        /// quantity range, quotes, price step and decimals of the three price inputs, spread range
        /// and validity range.
        /// </summary>
        private void comboBoxCommodity_SelectedIndexChanged(object sender, EventArgs e)//商品事件
        {
            try
            {
                ComboBox tempCombo = (ComboBox)sender;
                // currentCommodityID is updated first because every method called below reads the
                // field. Only BindQty takes the ID as a parameter.
                this.currentCommodityID = ((CBListItemVO)tempCombo.SelectedItem).Key;

                BindQty(this.currentCommodityID);
                // BindTextBoxHQ ignores its argument. It returns at once if refreshGNFlag is
                // false, for example while a submission is pending.
                BindTextBoxHQ(new object());

                Dictionary<string, CommodityCollectionVO> commodityInfoDic = (Dictionary<string,
                    CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

                if (commodityInfoDic != null)
                {
                    if (commodityInfoDic.ContainsKey(this.currentCommodityID))
                    {
                        CommodityCollectionVO commodityInfo = commodityInfoDic[this.currentCommodityID];

                        if (commodityInfo != null)
                        {
                            // PriceMinChange goes through ToString and StrToDecimal to become the
                            // decimal that NumericUpDown.Increment needs. For example, 0.01 makes
                            // each arrow press move the price by 0.01.
                            decimal pricechange = ConvertType.StrToDecimal(commodityInfo.PriceMinChange.ToString());

                            int _priceMinCount = BizController.GetMinSpreadPriceCount(commodityInfo);

                            // Arrow-key steps follow the commodity's minimum price change, and the
                            // number of decimals follows its precision.
                            this.nudXPrice.Increment = pricechange;
                            this.nudZS.Increment = pricechange;
                            this.nudZY.Increment = pricechange;

                            // DecimalPlaces uses the same digit count as the quote labels, so a
                            // price copied in from a label displays with the same digits. For
                            // example, 2 shows 100.05.
                            this.nudXPrice.DecimalPlaces = _priceMinCount;
                            this.nudZS.DecimalPlaces = _priceMinCount;
                            this.nudZY.DecimalPlaces = _priceMinCount;
                        }
                    }
                }

                // Prices are reset after changing commodity because the old values belong to a
                // different price scale.
                this.nudXPrice.Value = 0;
                this.nudZS.Value = 0;
                this.nudZY.Value = 0;

                // The spread and validity ranges are rebound per commodity, after
                // currentCommodityID has been updated above.
                BindCustomerDianCha();
                BindValidTime();//绑定商品同时有效期限范围变化
                ResetStatusInfo();
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("商品SelectedIndex事件出错，错误原因：" + ex.Message);
            }
        }

        private void numericUpDownQty_Enter(object sender, EventArgs e)
        {
            try
            {
                // Select(0, 100) selects the whole entry so typing replaces it.
                this.nudQty.Select(0, 100);

                Dictionary<string, CommodityCollectionVO> commodityInfoDic = (Dictionary<string,
                    CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

                if (commodityInfoDic != null)
                {
                    if (commodityInfoDic.ContainsKey(this.currentCommodityID))
                    {
                        CommodityCollectionVO commodityInfo = commodityInfoDic[this.currentCommodityID];
                        if (commodityInfo != null)
                        {
                            // Shows the allowed quantity range in the status bar while the field
                            // has focus. The Leave handler clears it.
                            this.ShowLableInfo(String.Format(ReaderResourceObject.GetResourceString("ReminderTradeCountBetween"),
                                commodityInfo.SingleMinHoldQty.ToString(),
                                commodityInfo.SingleMaxHoldQty.ToString()));
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Pairs with the Enter handler: once focus leaves, the range hint is removed, together
        /// with any other status text.
        /// </summary>
        private void numericUpDownQty_Leave(object sender, EventArgs e)
        {
            this.ResetStatusInfo();
        }

        private void btnmax_Click(object sender, EventArgs e)
        {
            // Sets the quantity to the commodity's maximum single holding. This is -1 if no
            // commodity was bound, and DataCheckOn rejects that value.
            this.nudQty.Text = qtyMaxValue.ToString();
        }

        /// <summary>
        /// Each change of market direction recolours pnlSHQ and swaps labSHQ between buy and sell
        /// price through BindTextBoxHQ. Both radios raise CheckedChanged on a switch, so the
        /// refresh can run twice for one click.
        /// </summary>
        private void rdoBuy_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.BindTextBoxHQ(null);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("买单选按钮选中事件出错，错误原因：" + ex.Message);
            }
        }

        private void rdoSell_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.BindTextBoxHQ(null);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("卖单选按钮选中事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Only Click is handled, not CheckedChanged, so setting chkDianCha.Checked in code, as
        /// BindOrderConfirm does, neither runs this nor moves focus. When the box has just been
        /// cleared, Focus on the disabled field does nothing.
        /// </summary>
        private void checkBoxDianCha_Click(object sender, EventArgs e)
        {
            this.nudDianCha.Enabled = this.chkDianCha.Checked;
            // Focus moves to the spread field so the user can type straight away.
            this.nudDianCha.Focus(); //启用发行价点差，光标立刻在发行价点差的显示文本上闪动，这样明确了下一步操作
        }

        /// <summary>
        /// Selects the field's text and shows the spread range for the current commodity, from the
        /// fields BindCustomerDianCha set. The spread field has no Leave handler, so the status
        /// text stays until another message or ResetStatusInfo replaces it.
        /// </summary>
        private void nudDianCha_Enter(object sender, EventArgs e)
        {
            this.nudDianCha.Select(0, 100);

            this.nudDianChaInfo.Text = string.Format("允许成交价和报价的最大点差范围：{0}-{1}",
                    this.dianChaMinValue.ToString("f0"),
                    this.dianChaMaxValue.ToString("f0"));

            // Shows the permitted spread range whenever the spread field gets focus.
            this.ShowLableInfo(String.Format(ReaderResourceObject.GetResourceString("ReminderDianChanRangeBetween"),
                this.dianChaMinValue.ToString("f0"),this.dianChaMaxValue.ToString("f0")));
        }
        #endregion

        #region 指价建仓单各种控件事件
        private void rdoBuyX_CheckedChanged(object sender, EventArgs e)//限价买
        {
            if (rdoBuyX.Checked)
            {
                // The comparison signs for stop-loss and take-profit swap with direction, and the
                // validation in OrderXCheckData reads them back from these labels.
                this.labZS.Text = ReaderResourceObject.GetResourceString("AlertCondition9");
                this.labZY.Text = ReaderResourceObject.GetResourceString("AlertCondition7");
            }

            // Recomputes the reference prices because their formula depends on direction.
            BindZSZY();
        }

        /// <summary>
        /// Limit-panel twin of GetShiJiaBuySell that reads rdoBuyX and rdoSellX. It returns an
        /// empty string when neither is checked.
        /// </summary>
        private string GetXianJiaBuySell()
        {
            string result = string.Empty;
            if (this.rdoBuyX.Checked)
            {
                result = EBuySell.Buy.ToString("d");
            }
            else if (this.rdoSellX.Checked)
            {
                result = EBuySell.Sell.ToString("d");
            }
            return result;
        }

        /// <summary>
        /// Recomputes the stop-loss and take-profit reference prices in txtZS and txtZY from the
        /// limit price and the commodity's dot-difference settings. OrderXCheckData later compares
        /// the entered stop prices against these texts, and the stop value handlers copy them in on
        /// the first nudge. It is called whenever the limit price, the limit direction or either
        /// stop checkbox changes.
        /// </summary>
        private void BindZSZY()
        {
            try
            {
                Dictionary<string, CommodityCollectionVO> commodityInfoDic = (Dictionary<string,
                    CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                if (commodityInfoDic != null)
                {
                    if (commodityInfoDic.ContainsKey(this.currentCommodityID))
                    {
                        CommodityCollectionVO commodityInfo = commodityInfoDic[this.currentCommodityID];

                        if (commodityInfo != null)
                        {
                            int _priceMinCount = BizController.GetMinSpreadPriceCount(commodityInfo);

                            string _xianjiaBuySell = GetXianJiaBuySell().Trim();

                            // A stop-loss reference is only computed when the box is ticked, a
                            // limit price above zero exists and a direction is chosen. Otherwise
                            // the reference box is cleared. OrderXCheckData then compares against
                            // 0 for an empty reference.
                            if (this.chkZS.Checked && this.nudXPrice.Value > 0 && 
                                _xianjiaBuySell.Length>0)
                            {
                                // Placeholder that is always overwritten by one of the two
                                // branches below.
                                double ZSJ = -99999.0;
                                if (_xianjiaBuySell == ((short)EBuySell.Buy).ToString("d"))
                                {
                                    // Buy stop-loss reference = limit price − StopLossOrderDotDiff
                                    // × PriceMinChange − BuyPriceDotDiff. Example: 100 − 10 × 0.1
                                    // − 0.5 = 98.5.
                                    ZSJ = ConvertType.StrToDouble(this.nudXPrice.Value.ToString()) -
                                        commodityInfo.StopLossOrderDotDiff * commodityInfo.PriceMinChange - commodityInfo.BuyPriceDotDiff;
                                }
                                else
                                {
                                    // Sell stop-loss reference mirrors the buy case upward.
                                    // Example: 100 + 10 × 0.1 + 0.5 = 101.5.
                                    ZSJ = ConvertType.StrToDouble(this.nudXPrice.Value.ToString()) +
                                        commodityInfo.StopLossOrderDotDiff * commodityInfo.PriceMinChange + commodityInfo.BuyPriceDotDiff;
                                }

                                // A negative reference price is shown as zero, formatted to the
                                // commodity's decimal places.
                                if (ZSJ >= 0)
                                {
                                    this.txtZS.Text = ZSJ.ToString(string.Format("f{0}", _priceMinCount.ToString()));
                                }
                                else
                                {
                                    if (_priceMinCount > 0)
                                    {
                                        // Builds a zero with the commodity's number of decimals.
                                        // With 2 decimals, "0.".PadRight(4, '0') gives "0.00".
                                        this.txtZS.Text = "0.".PadRight(_priceMinCount + 2, '0');
                                    }
                                    else
                                    {
                                        this.txtZS.Text = "0";
                                    }
                                }
                            }
                            else
                            {
                                this.txtZS.Text = string.Empty;
                            }

                            // Take-profit follows the same structure as stop-loss, using its own
                            // checkbox and StopProfitOrderDotDiff.
                            if (this.chkZY.Checked && this.nudXPrice.Value > 0 &&
                                _xianjiaBuySell.Length > 0)
                            {
                                double ZYJ = -99999.0;
                                if (_xianjiaBuySell == ((short)EBuySell.Buy).ToString("d"))
                                {
                                    // Buy take-profit reference = limit price +
                                    // StopProfitOrderDotDiff × PriceMinChange − BuyPriceDotDiff.
                                    // Example: 100 + 10 × 0.1 − 0.5 = 100.5.
                                    ZYJ = ConvertType.StrToDouble(this.nudXPrice.Value.ToString()) +
                                        commodityInfo.StopProfitOrderDotDiff * commodityInfo.PriceMinChange - commodityInfo.BuyPriceDotDiff;
                                }
                                else
                                {
                                    // Sell take-profit reference. Example: 100 − 10 × 0.1 + 0.5 =
                                    // 99.5.
                                    ZYJ = ConvertType.StrToDouble(this.nudXPrice.Value.ToString()) -
                                        commodityInfo.StopProfitOrderDotDiff * commodityInfo.PriceMinChange + commodityInfo.BuyPriceDotDiff;
                                }

                                // A negative take-profit reference is shown as a zero with the
                                // commodity's decimals, as for stop-loss. With 0 decimals that is
                                // just "0".
                                if (ZYJ >= 0)
                                {
                                    this.txtZY.Text = ZYJ.ToString(string.Format("f{0}", _priceMinCount.ToString()));
                                }
                                else
                                {
                                    if (_priceMinCount > 0)
                                    {
                                        this.txtZY.Text = "0.".PadRight(_priceMinCount + 2, '0');
                                    }
                                    else
                                    {
                                        this.txtZY.Text = "0";
                                    }
                                }
                            }
                            else
                            {
                                this.txtZY.Text = string.Empty;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("绑定止损止盈参考价出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// On a switch, the radio being unchecked also raises its handler. With Checked false it
        /// skips the label change and only reruns BindZSZY.
        /// </summary>
        private void rdoSellX_CheckedChanged(object sender, EventArgs e)//限价卖
        {
            if (rdoSellX.Checked)
            {
                this.labZS.Text = ReaderResourceObject.GetResourceString("AlertCondition7");
                this.labZY.Text = ReaderResourceObject.GetResourceString("AlertCondition9");
            }

            BindZSZY();
        }

        /// <summary>
        /// Selects the whole price text when the field gets focus, as the other numeric fields do.
        /// </summary>
        private void nudXPrice_Enter(object sender, EventArgs e)
        {
            this.nudXPrice.Select(0, 100);
        }
        private void nudXPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Dictionary<string, CommodityCollectionVO> commodityInfoDic = (Dictionary<string,
                    CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

                if (commodityInfoDic != null)
                {
                    if (commodityInfoDic.ContainsKey(this.currentCommodityID))
                    {
                        CommodityCollectionVO commodityInfo = commodityInfoDic[this.currentCommodityID];

                        if (commodityInfo != null)
                        {
                            decimal pricechange = ConvertType.StrToDecimal(commodityInfo.PriceMinChange.ToString());

                            // A value of zero, or exactly one price tick, is treated as "nothing
                            // entered yet". Either means the field is still at its reset value or
                            // was nudged once from it. In that case it is replaced with the
                            // current limit quote for the chosen direction, so the user starts
                            // from a market-based price instead of a single tick.
                            if (this.nudXPrice.Value == 0 || this.nudXPrice.Value == pricechange)
                            {
                                string _xianjiaBuySell = GetXianJiaBuySell();
                                if (_xianjiaBuySell == ((short)EBuySell.Buy).ToString("d"))
                                {
                                    // Setting Value re-enters this handler. On that second pass
                                    // the value is neither zero nor one tick, so the snap happens
                                    // only once. For example, with a 0.01 tick, one up-arrow from
                                    // 0 gives 0.01, which is exactly one tick, so the field jumps
                                    // to the displayed limit-buy quote.
                                    this.nudXPrice.Value = ConvertType.StrToDecimal(this.labXBuyHQ.Text);
                                }
                                else if (_xianjiaBuySell == ((short)EBuySell.Sell).ToString("d"))
                                {
                                    this.nudXPrice.Value = ConvertType.StrToDecimal(this.labXSellHQ.Text);
                                }
                            }
                        }
                    }
                }

                // Runs after any snap. A snap sets Value, which re-enters this handler and runs
                // BindZSZY once in the nested call, so after a snap the references are computed
                // twice with the same inputs.
                BindZSZY();
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("指价值改变事件出错，错误原因：" + ex.Message);
            }
        }

        private void chkZS_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling the field alone does not fill it. The value handler copies the reference
            // price in on the first nudge from zero.
            this.nudZS.Enabled = chkZS.Checked;
            this.nudZS.Focus(); //启用止损，光标立刻在止损价的显示文本上闪动，这样明确了下一步操作

            // Recomputes the references: clearing the box empties txtZS, and ticking it fills
            // txtZS once a limit price and a direction exist.
            BindZSZY();
        }

        /// <summary>
        /// Take-profit counterpart of chkZS_CheckedChanged, covering the enable, focus and
        /// reference recompute.
        /// </summary>
        private void chkZY_CheckedChanged(object sender, EventArgs e)
        {
            this.nudZY.Enabled = chkZY.Checked;
            this.nudZY.Focus(); //启用止盈，光标立刻在止盈价的显示文本上闪动，这样明确了下一步操作

            BindZSZY();
        }

        private void numericUpDownZS_Enter(object sender, EventArgs e)
        {
            this.nudZS.Select(0, 100);
        }
        /// <summary>
        /// Copies the stop-loss reference into the field on its first nudge. Unlike the limit-price
        /// handler, it does not recompute references afterwards.
        /// </summary>
        private void numericUpDownZS_ValueChanged(object sender, EventArgs e)
        {
            Dictionary<string, CommodityCollectionVO> commodityInfoDic = (Dictionary<string,
                CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
            if (commodityInfoDic != null)
            {
                if (commodityInfoDic.ContainsKey(this.currentCommodityID))
                {
                    CommodityCollectionVO commodityInfo = commodityInfoDic[this.currentCommodityID];

                    if (commodityInfo != null)
                    {
                        decimal pricechange = ConvertType.StrToDecimal(commodityInfo.PriceMinChange.ToString());

                        // On the first nudge from zero, or exactly one tick, the stop-loss takes
                        // the computed reference price. An empty reference leaves the value as
                        // entered.
                        if (this.nudZS.Value == 0 || this.nudZS.Value == pricechange)
                        {
                            if (this.txtZS.Text.Trim().Length > 0)
                            {
                                // Setting Value re-enters this handler only if the value actually
                                // changes. A reference of 0 or exactly one tick leaves the value
                                // as it is, so the copy cannot repeat.
                                this.nudZS.Value = ConvertType.StrToDecimal(this.txtZS.Text);
                            }
                        }
                    }
                }
            }
        }

        private void nudZY_Enter(object sender, EventArgs e)
        {
            this.nudZY.Select(0, 100);
        }
        /// <summary>
        /// Same first-nudge copy as numericUpDownZS_ValueChanged, from txtZY, with the same
        /// re-entry reasoning.
        /// </summary>
        private void nudZY_ValueChanged(object sender, EventArgs e)
        {
            Dictionary<string, CommodityCollectionVO> commodityInfoDic = (Dictionary<string,
                CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
            if (commodityInfoDic != null)
            {
                if (commodityInfoDic.ContainsKey(this.currentCommodityID))
                {
                    CommodityCollectionVO commodityInfo = commodityInfoDic[this.currentCommodityID];

                    if (commodityInfo != null)
                    {
                        decimal pricechange = ConvertType.StrToDecimal(commodityInfo.PriceMinChange.ToString());

                        // Same first-nudge rule as stop-loss, copying the take-profit reference.
                        if (this.nudZY.Value == 0 || this.nudZY.Value == pricechange)
                        {
                            if (this.txtZY.Text.Trim().Length > 0)
                            {
                                this.nudZY.Value = ConvertType.StrToDecimal(this.txtZY.Text);
                            }                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// KeyPreview is set on the form in the designer, so Escape reaches this handler even while
        /// a child control has focus.
        /// </summary>
        private void OpenOrder_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:

                    // The handler is removed before closing so the main form's quote event no
                    // longer calls into this form once it is closed.
                    this.mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(BindTextBoxHQ);
                    // False tells the parent that the dialog closed without an order.
                    this.isButtonOKOrCancel = false;
                    this.Close();
                    break;
            }
        }
        #endregion

        private void buttonOrder_Click(object sender, EventArgs e)//确定
        {
            try
            {
                // Buttons are disabled and quote refresh paused before validation. Every failing
                // check below calls SetSubmitControls(false) to undo this, and so must any new
                // check.
                SetSubmitControls(true);

                //标识交易业务类型（市价建仓，指价交易)
                string tradeType = ((CBListItemVO)this.cboTradeType.SelectedItem).Key;

                // DataCheckOn checks the quantity and, for market orders, the spread. It reports
                // its own message, but re-enabling the form is left to this method.
                if (!DataCheckOn(tradeType))
                {
                    SetSubmitControls(false);
                    return;
                }

                //如果手动修改了确认窗口的值，在这里持久化
                this.UpdateConfirmSet();

                // Each Submit method runs its own checks and calls SetSubmitControls(false) itself
                // on failure or cancel. On a sent order the buttons stay disabled until the
                // response handler runs.
                if (tradeType == ((short)ETradeType.ShiJiaDan).ToString("d")) //市价建仓
                {
                    this.SubmitOrderS();
                }
                else if (tradeType == ((short)ETradeType.XianJiaDan).ToString("d")) //限价交易
                {
                    this.SubmitOrderX();
                }
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("建仓单出错,错误原因为：" + ex.Message);
            }
        }

        #region 如果手动修改了确认窗口的值，在这里持久化
        /// <summary>
        /// Persists the confirmation checkbox only when it differs from QuoteSetInfo.ShowDialog.
        /// The in-memory setting is updated first, then the per-user ini file.
        /// </summary>
        private void UpdateConfirmSet()
        {
            try
            {
                // The ini file is written only when the checkbox differs from the stored setting.
                if (this.chkConfirm.Checked != QuoteSetInfo.ShowDialog)
                {
                    QuoteSetInfo.ShowDialog = this.chkConfirm.Checked;
                    // The file name puts the current user ID in front of QuoteTradeSet.ini under
                    // QuoteModule/Config, so each user keeps separate settings. For example, a
                    // user ID U1 gives U1QuoteTradeSet.ini.
                    string fileIniPath = UtilCommon.EnvironmentUtil.GetFullPath("QuoteModule/Config/" + SYSCommon.CommonMemoryData.GetInstance().CurUserID + "QuoteTradeSet.ini");
                    IniFile iniFile = new IniFile(fileIniPath);
                    // The bool is written in its ToString form, True or False, under section Set
                    // with key ShowDialog.
                    iniFile.IniWriteValue("Set", "ShowDialog", QuoteSetInfo.ShowDialog.ToString());
                }
            }
            catch (Exception ex)
            {
                // If the write fails, QuoteSetInfo.ShowDialog has already changed in memory, so
                // the new choice holds only for the rest of this session.
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("更新下单确认设置出错,错误原因为：" + ex.Message);
            }
        }
        #endregion


        #region 市价下单
        /// <summary>
        /// 检索数据
        /// </summary>
        /// <returns></returns>
        private bool OrderSCheckData()
        {
            // The checks run in order (quote, commodity, direction permission, quantity,
            // counterparty) and stop at the first failure. Each failure re-enables the buttons and
            // quote refresh before returning false.
            bool checkResult = true;

            //行情
            if (ConvertType.StrToDouble(labSHQ.Text,-1)==-1)
            {
                SetStatusInfo(ReaderResourceObject.GetResourceString("GetHQError"));
                SetSubmitControls(false);
                checkResult = false;
                return checkResult;
            }

            Dictionary<string, CommodityCollectionVO> collection = (Dictionary<string,
                CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

            //商品权限
            string commodityId = ((CBListItemVO)this.cboCommodity.SelectedItem).Key;
            // A missing commodity blocks the order without any message.
            if (collection == null || !collection.ContainsKey(commodityId))
            {
                SetSubmitControls(false);
                checkResult = false;
                return checkResult;
            }

            CommodityCollectionVO commodityInfo = collection[commodityId];
            // The commodity must allow opening a position in the chosen direction at market.
            if (GetShiJiaBuySell() == ((short)(EBuySell.Buy)).ToString("d"))
            {
                if (!commodityInfo.BuyBuildAuth)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("NOBuyBuildAuth"));
                    SetSubmitControls(false);
                    checkResult = false;
                    return checkResult;
                }
            }
            else if (GetShiJiaBuySell() == ((short)(EBuySell.Sell)).ToString("d"))
            {
                if (!commodityInfo.SellBuildAuth)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("NOSellBuildAuth"));
                    SetSubmitControls(false);
                    checkResult = false;
                    return checkResult;
                }
            }
           
            //数量
            long tradeQuantity = ConvertType.StrToLong(this.nudQty.Value.ToString());
            // Only the upper limit and positivity are checked here. The minimum was already
            // enforced by DataCheckOn before this runs.
            if (tradeQuantity <= 0 || tradeQuantity > commodityInfo.SingleMaxHoldQty)
            {
                SetStatusInfo(string.Format(ReaderResourceObject.GetResourceString("TradeCountBetween"),
                        commodityInfo.SingleMinHoldQty.ToString(),
                        commodityInfo.SingleMaxHoldQty.ToString()));
                SetSubmitControls(false);
                this.nudQty.Select(0, 100);
                this.nudQty.Focus();
                checkResult = false;
                return checkResult;
            }


            //交易商品必须选中交易对手（前置不进行限制，后台进一步判断）
            string tradeTarger = string.Empty;
            if (!string.IsNullOrEmpty(this.cboTrader.Text.ToString()))
            {
                tradeTarger = this.cboTrader.Text.ToString();
                // The trader box holds text in the form "(ID)". Everything after the first "(" is
                // kept and the trailing ")" is trimmed, so "(M001)" becomes "M001". Without a "(",
                // IndexOf returns -1 and Substring(0) keeps the whole text.
                int c = tradeTarger.IndexOf("(");
                string str = tradeTarger.Substring(c + 1);
                tradeTarger = str.TrimEnd(')');
            }


            // An empty counterparty blocks the order. The message depends on identity: general
            // users get MemberError1, trading firms get MemberError2, and any other identity gets
            // no message.
            if (tradeTarger.Length == 0)
            {
                EIdentity _userIdentity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                if (_userIdentity == EIdentity.Client)
                {//一般户无交易商列表
                    SetStatusInfo(ReaderResourceObject.GetResourceString("MemberError1"));
                }
                else if (_userIdentity == EIdentity.Member)
                {//交易商无交易商列表（归属席位代买功能）
                    SetStatusInfo(ReaderResourceObject.GetResourceString("MemberError2"));
                }
                SetSubmitControls(false);
                checkResult = false;
                return checkResult;
            }

            // Reaching this point means all five checks passed. The order VO is built next from
            // the same controls.
            return checkResult;
        }

        /// <summary>
        /// Validates, builds the market order from the controls, then either asks for confirmation
        /// or sends it directly. Only OrderS raises the submit mask, so cancelling the confirmation
        /// just re-enables the buttons.
        /// </summary>
        private void SubmitOrderS()
        {
            try
            {
                if (!OrderSCheckData())
                {
                    return;
                }

                // Clears any earlier failure message before the new attempt.
                ShowLableInfo(string.Empty);//清楚异常提示框的信息

                // Built before the confirmation box, so the box shows exactly the values that will
                // be sent.
                OrderSConditionVO orderSCondition = this.GetOrderRequestVOS();
                if (this.chkConfirm.Checked)
                {
                    // The market confirmation also shows the order type, which is always Market
                    // here.
                    string msg = String.Format("交易商品：{0}[{1}]\r\n\r\n商品价格：{2}   交易数量：{3}\r\n\r\n买卖方式：{4}{5}\r\n\r\n确定下单吗？  ",
                            orderSCondition.CommodityName,
                            orderSCondition.CommodityID,
                            orderSCondition.OrderPrice,
                            orderSCondition.OrderQuantity,
                            ReaderResourceObject.GetResourceString(
                                String.Format("OrderType{0}", orderSCondition.OrderType)),
                            ReaderResourceObject.GetResourceString(
                               String.Format("BUYSELL{0}", orderSCondition.BuySell))
                            );

                    // Only OK sends the order. Cancel re-enables the form without submitting.
                    if (MyMessageBox.Show(msg, "建仓单信息",
                        MessageBoxButtons.OKCancel, this.Icon) == DialogResult.OK)
                    {
                        this.OrderS(orderSCondition);
                    }
                    else
                    {
                        this.SetSubmitControls(false);
                    }
                }
                else //无需确认
                {
                    this.OrderS(orderSCondition);
                }
            }
            catch (Exception ex)
            {
                string errorInfo = String.Format("错误：{0} 堆栈：{1}", ex.Message, ex.StackTrace);
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error(errorInfo);
                // The full message and stack trace go both to the log and to the user.
                SetStatusInfo(errorInfo);
            }
        }

        /// <summary>
        /// Raises the submit mask and starts the async market order. The service later calls
        /// OrderSCallback with the response.
        /// </summary>
        private void OrderS(OrderSConditionVO orderSCondition)
        {
            // A null condition returns before the mask is shown, so the form stays usable.
            if (orderSCondition == null)
            {
                return;
            }

            // The mask stays up until OrderSMessage lowers it after the response. Nothing here
            // lowers it if the async call throws before the callback.
            ActiveSubmitMask(true);

            try
            {
                WaitCallback callBack = new WaitCallback(OrderSCallback);
                OrderSService orderService = new OrderSService();
                // Returns without waiting. The dialog keeps processing events, with its inputs
                // disabled by the mask and its buttons by SetSubmitControls.
                orderService.OrderSByAsync(orderSCondition, callBack);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("市价下单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 异步回调函数，负责处理异步结果的消息发送
        /// </summary>
        /// <param name="o"></param>
        private void OrderSCallback(object o)
        {
            SendOrPostCallback d = new SendOrPostCallback(OrderSMessage);
            // The async order service calls back on another thread. Send runs OrderSMessage on the
            // UI thread before the callback returns, because it touches controls and may close the
            // form.
            this.mainForm.synchronizationContest.Send(d, o);
        }

        /// <summary>
        /// 异步下单回调提示
        /// </summary>
        /// <param name="o"></param>
        private void OrderSMessage(object o)
        {
            try
            {
                // The callback argument is cast directly, so it must be an OrderSResponseVO.
                OrderSResponseVO orderSResponse = (OrderSResponseVO)o;
                // Focus moves away from the controls that ActiveSubmitMask re-enables below.
                this.cboTradeType.Focus();
                // A non-negative RetCode counts as success. The dialog then closes with
                // IsButtonOKOrCancel set to true, so the parent form acts on the result.
                if (orderSResponse.Result.RetCode >= 0)
                {
                    //成功
                    MyMessageBox messageBox = new MyMessageBox("市价下单成功！", ReaderResourceObject.GetResourceString("Reminder"), this.Icon);
                    // ShowDialog blocks until the success box is closed. Only then is the result
                    // flag set and the dialog closed.
                    messageBox.ShowDialog();
                    messageBox.Dispose();
                    // Tells the parent that the order went through, so it can act on this dialog's
                    // result.
                    this.isButtonOKOrCancel = true;
                    this.Close();
                }
                else
                {
                    //返回错误结果
                    if (QuoteSetInfo.FailShowDialog)
                    {
                        MyMessageBox messageBox = new MyMessageBox(orderSResponse.Result.RetMessage,
                           ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                        messageBox.ShowDialog();
                        messageBox.Dispose();
                    }
                    else
                    {
                        // With FailShowDialog off, the server's message goes to the status bar and
                        // the dialog stays open for another try.
                        ShowLableInfo(orderSResponse.Result.RetMessage);
                    }
                }
                // Both outcomes re-enable the buttons, resume quote refresh with one immediate
                // update and lower the mask, which restores the panel for the current trade type.
                this.SetSubmitControls(false);
                ActiveSubmitMask(false);

            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("市价下单完成后处理出错，错误原因：" + ex.Message);
            }
        }
        #endregion

        #region 指价下单
        /// <summary>
        /// Validates a limit order in this order: stop prices numeric, commodity present, limit
        /// permission for the direction, quantity, limit price outside the quote band, stop prices
        /// against their references, validity days. The first failure reports a message, re-enables
        /// the form and returns false.
        /// </summary>
        private bool OrderXCheckData()
        {
            bool checkResult = true;

            #region 止损止盈是否选择，选择则是否填写
            // Stop prices are checked only when their box is ticked. An unticked box is sent as 0
            // by GetOrderRequestVOX.
            bool isCheckedZS = this.chkZS.Checked;
            if (isCheckedZS)
            {
                //输入的止损非数
                if (ConvertType.StrToDouble(this.nudZS.Text, -1) == -1)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("FillRightZSPrice"));
                    SetSubmitControls(false);
                    checkResult = false;
                    return checkResult;
                }
            }

            bool isCheckedZY = this.chkZY.Checked;
            if (isCheckedZY)
            {
                //输入的止盈非数
                if (ConvertType.StrToDouble(this.nudZY.Text, -1) == -1)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("FillRightZYPrice"));
                    SetSubmitControls(false);
                    checkResult = false;
                    return checkResult;
                }
            }
            #endregion

            Dictionary<string, CommodityCollectionVO> collection = (Dictionary<string,
                CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

            string commodityId = ((CBListItemVO)this.cboCommodity.SelectedItem).Key;
            if (collection == null || !collection.ContainsKey(commodityId))
            {
                SetSubmitControls(false);
                checkResult = false;
                return checkResult;
            }

            CommodityCollectionVO commodityInfo = collection[commodityId];
            // Direction permissions for limit orders are checked separately from the market-order
            // permissions.
            if(GetXianJiaBuySell() == ((short)(EBuySell.Buy)).ToString("d"))
            {
                if(!commodityInfo.BuyLimitAuth)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("NOBuyLimitAuth"));
                    SetSubmitControls(false);
                    checkResult = false;
                    return checkResult;
                }
            }
            else if (GetXianJiaBuySell() == ((short)(EBuySell.Sell)).ToString("d"))
            {
                if (!commodityInfo.SellLimitAuth)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("NOSellLimitAuth"));
                    SetSubmitControls(false);
                    checkResult = false;
                    return checkResult;
                }
            }

            #region 限价委托验证
            #region 数量验证
            // Quantity must be positive and not above the maximum single holding. The minimum was
            // enforced in DataCheckOn.
            long tradeQuantity = ConvertType.StrToLong(this.nudQty.Value.ToString());
            if (tradeQuantity <= 0 || tradeQuantity > commodityInfo.SingleMaxHoldQty)
            {
                SetStatusInfo(string.Format(ReaderResourceObject.GetResourceString("TradeCountBetween"),
                        commodityInfo.SingleMinHoldQty.ToString(),
                        commodityInfo.SingleMaxHoldQty.ToString()));
                SetSubmitControls(false);
                this.nudQty.Select(0, 100);
                this.nudQty.Focus();
                checkResult = false;
                return checkResult;
            }
            #endregion

            #region 价格验证
            // The limit price must be checked against the displayed limit quotes, which the
            // refresh keeps current.
            double price = ConvertType.StrToDouble(this.nudXPrice.Text);
            double xbHQ = ConvertType.StrToDouble(this.labXBuyHQ.Text); //限价买价行情               
            double xsHQ = ConvertType.StrToDouble(this.labXSellHQ.Text); //限价卖价行情             
            // A price of zero is rejected. So is any price strictly between the limit-sell and
            // limit-buy quotes. With quotes 99.95 and 100.05, a price of 100.00 is rejected, while
            // 99.95 or 100.05 themselves pass.
            if (price == 0 || (price > xsHQ && price < xbHQ))
            {
                SetStatusInfo(ReaderResourceObject.GetResourceString("PriceEroor"));
                SetSubmitControls(false);
                this.nudXPrice.Select(0, 100);
                this.nudXPrice.Focus();
                checkResult = false;
                return checkResult;
            }
            #endregion

            #region 止损止盈验证
            #region 止损
            // The entered stop-loss is compared with the reference price shown in txtZS.
            double ZSJ = ConvertType.StrToDouble(this.nudZS.Text);
            double ZSJHQ = 0;
            if (isCheckedZS && this.txtZS.Text.Trim().Length >0)
            {
                ZSJHQ = ConvertType.StrToDouble(this.txtZS.Text);
            }
            if (isCheckedZS)
            {
                // labZS holds the comparison sign set by the direction radio buttons. ">" requires
                // the stop-loss to be strictly above the reference, and "<" requires it strictly
                // below. A label text other than these two signs makes this check pass.
                if ((labZS.Text == ">" && ZSJ <= ZSJHQ) || (labZS.Text == "<" && ZSJ >= ZSJHQ))
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("ZSPriceEroor"));
                    SetSubmitControls(false);
                    this.nudZS.Select(0, 100);
                    this.nudZS.Focus();
                    checkResult = false;
                    return checkResult;
                }
            }
            #endregion

            #region 止盈
            // The entered take-profit is compared with the reference price shown in txtZY.
            double ZYJ = ConvertType.StrToDouble(this.nudZY.Text);
            double ZYJHQ = 0;
            if (isCheckedZY && this.txtZY.Text.Trim().Length > 0)
            {
                ZYJHQ = ConvertType.StrToDouble(this.txtZY.Text);
            }
            if (isCheckedZY)
            {
                // Same rule as for stop-loss, using the take-profit comparison sign in labZY.
                if ((labZY.Text == ">" && ZYJ <= ZYJHQ) || (labZY.Text == "<" && ZYJ >= ZYJHQ))
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("ZYPriceEroor"));
                    SetSubmitControls(false);
                    this.nudZY.Select(0, 100);
                    this.nudZY.Focus();
                    checkResult = false;
                    return checkResult;
                }
            }
            #endregion
            #endregion

            //有效期限
            long _tempValidDays = ConvertType.StrToLong(this.cboValidTime.Text.Trim());
            // Validity days must lie in 1..ValidDays. ValidDays is at least 1 because
            // BindValidTime substitutes 1 when the commodity's MaxValidDays is not positive.
            if (_tempValidDays <= 0 || _tempValidDays > this.ValidDays)
            {
                SetStatusInfo(String.Format("请输入正确的有效期限！期限范围最小为{0}、最大为{1}！", 1, this.ValidDays.ToString()));
                SetSubmitControls(false);
                this.cboValidTime.Focus();
                checkResult = false;
                return checkResult;
            }

            #endregion
            return checkResult;
        }

        /// <summary>
        /// Limit counterpart of SubmitOrderS: validate, build, optionally confirm, send. Cancelling
        /// the confirmation re-enables the buttons without raising the mask.
        /// </summary>
        private void SubmitOrderX()
        {
            try
            {
                if (!OrderXCheckData())
                {
                    return;
                }

                ShowLableInfo(string.Empty);

                // Built only after validation, so every field read here has passed
                // OrderXCheckData.
                OrderXConditionVO orderSCondition = this.GetOrderRequestVOX();
                if (this.chkConfirm.Checked)
                {
                    // The confirmation shows name, ID, price, quantity and direction. Cancelling
                    // restores the buttons and resumes quote refresh.
                    string msg = String.Format("交易商品：{0}[{1}]\r\n\r\n商品价格：{2}   交易数量：{3}\r\n\r\n买卖方式：{4}\r\n\r\n确定下单吗？  ",
                            orderSCondition.CommodityName,
                            orderSCondition.CommodityID,
                            orderSCondition.OrderPrice,
                            orderSCondition.OrderQuantity,
                            ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", orderSCondition.BuySell)));

                    if (MyMessageBox.Show(msg, "建仓单信息",
                        MessageBoxButtons.OKCancel, this.Icon) == DialogResult.OK)
                    {
                        this.OrderX(orderSCondition);
                    }
                    else
                    {
                        this.SetSubmitControls(false);
                    }
                }
                else
                {
                    this.OrderX(orderSCondition);
                }
            }
            catch (Exception ex)
            {
                string errorInfo = String.Format("错误：{0} 堆栈：{1}", ex.Message, ex.StackTrace);
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error(errorInfo);
                // Unlike the market path, only the exception message is shown to the user. The log
                // gets both the message and the stack trace.
                SetStatusInfo(ex.Message);
            }
        }

        /// <summary>
        /// Raises the mask and starts the async limit order. There is no try/catch here, so an
        /// exception from the service call reaches SubmitOrderX's catch, which logs and reports it.
        /// </summary>
        private void OrderX(OrderXConditionVO orderXCondition)
        {
            if (orderXCondition == null)
            {
                return;
            }

            ActiveSubmitMask(true);

            WaitCallback callBack = new WaitCallback(OrderXCallback);
            OrderXService orderService = new OrderXService();
            orderService.OrderXByAsync(orderXCondition, callBack);
        }

        private void OrderXCallback(object o)
        {
            SendOrPostCallback d = new SendOrPostCallback(OrderXMessage);
            // Same marshalling as for market orders, so OrderXMessage runs on the UI thread.
            this.mainForm.synchronizationContest.Send(d, o);
        }

        private void OrderXMessage(object o)
        {
            try
            {
                // The callback argument must be an OrderXResponseVO for this cast to succeed.
                OrderXResponseVO orderXResponse = (OrderXResponseVO)o;
                this.cboTradeType.Focus();
                // Non-negative RetCode is success, as for market orders.
                if (orderXResponse.Result.RetCode >= 0)
                {
                    //成功
                    MyMessageBox messageBox = new MyMessageBox("指价下单成功！", ReaderResourceObject.GetResourceString("Reminder"), this.Icon);
                    messageBox.ShowDialog();
                    messageBox.Dispose();
                    this.isButtonOKOrCancel = true;
                    this.Close();

                }
                else
                {
                    //返回错误结果
                    if (QuoteSetInfo.FailShowDialog)
                    {
                        MyMessageBox messageBox = new MyMessageBox(orderXResponse.Result.RetMessage,
                            ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                        messageBox.ShowDialog();
                        messageBox.Dispose();
                    }
                    else
                    {
                        ShowLableInfo(orderXResponse.Result.RetMessage);
                    }
                }
                // Same re-enable sequence as OrderSMessage: buttons, quote refresh, then mask.
                this.SetSubmitControls(false);
                ActiveSubmitMask(false);
            }
            catch (Exception ex)
            {
                QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("指价下单完成后处理出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Generate Message OrderX
        /// </summary>
        /// <returns></returns>
        private OrderXConditionVO GetOrderRequestVOX()
        {
            // Every field is read from the controls at the moment of submission. Prices come from
            // the controls' Text, so they are the displayed values rounded to DecimalPlaces, not
            // the underlying Value.
            OrderXConditionVO orderX = new OrderXConditionVO();
            // Converts the "d"-formatted direction string back to a short for the request.
            orderX.BuySell = ConvertType.StrToShort(this.GetXianJiaBuySell());
            orderX.CommodityID = ((CBListItemVO)this.cboCommodity.SelectedItem).Key;
            // The display name is also used in the confirmation text that SubmitOrderX builds.
            orderX.CommodityName = ((CBListItemVO)this.cboCommodity.SelectedItem).Value;
            orderX.OrderPrice = ConvertType.StrToDouble(this.nudXPrice.Text);
            // Quantity is taken from Value, unlike the prices, which come from Text.
            orderX.OrderQuantity = ConvertType.StrToLong(this.nudQty.Value.ToString());
            // Stop-loss and take-profit are sent as 0 when their boxes are unticked.
            orderX.StopLossPrice = this.chkZS.Checked ? ConvertType.StrToDouble(this.nudZS.Text) : 0;
            orderX.StopProfitPrice = this.chkZY.Checked ? ConvertType.StrToDouble(this.nudZY.Text) : 0;

            string tradeTarger = this.cboTrader.Text.ToString();
            // Same "(ID)" parsing as in OrderSCheckData. Here it runs without an empty check, so
            // an empty trader box yields an empty ID.
            int c = tradeTarger.IndexOf("(");
            string str = tradeTarger.Substring(c + 1);
            tradeTarger = str.TrimEnd(')');

            orderX.TradeTargerID = tradeTarger;
            // The validity field carries the number of days typed in, already checked to lie in
            // 1..ValidDays.
            orderX.ValidityType = this.cboValidTime.Text.Trim();

            return orderX;
        }
        #endregion

        #region 激活与关闭页面中下单遮罩
        /// <summary>
        /// While the mask is shown, both order panels are hidden and the shared inputs are
        /// disabled. Hiding restores only the panel that matches the current trade type.
        /// </summary>
        private void ActiveSubmitMask(bool isActive)
        {
            // In the designer grpSubmitMask has the same location and size as the market panel.
            // With both order panels hidden, only the waiting message shows in that area.
            this.grpSubmitMask.Visible = isActive;

            if (isActive)
            {
                this.grpShiJia.Visible = false;
                this.grpXianJia.Visible = false;
                // The Order and Cancel buttons are not touched here. SetSubmitControls handles
                // them.
                this.cboTradeType.Enabled = false;
                this.cboCommodity.Enabled = false;
                this.btnMax.Enabled = false;
                this.nudQty.Enabled = false;
                this.cboTrader.Enabled = false;
            }
            else
            {
                this.cboTradeType.Enabled = true;
                this.cboCommodity.Enabled = true;
                this.btnMax.Enabled = true;
                this.nudQty.Enabled = true;
                this.cboTrader.Enabled = true;

                //标识交易业务类型（市价建仓，指价交易)
                string tradeType = ((CBListItemVO)this.cboTradeType.SelectedItem).Key;
                if (tradeType == ((short)ETradeType.ShiJiaDan).ToString("d")) //市价建仓
                {
                    this.grpShiJia.Visible = true;
                    this.grpShiJia.Enabled = true;
                    this.grpXianJia.Visible = false;
                    this.grpXianJia.Enabled = false;

                }
                else if (tradeType == ((short)ETradeType.XianJiaDan).ToString("d")) //限价交易
                {
                    this.grpShiJia.Visible = false;
                    this.grpShiJia.Enabled = false;
                    this.grpXianJia.Visible = true;
                    this.grpXianJia.Enabled = true;
                }
            }
        }
        #endregion

        #region 构造市价交易查询对象,准备下单

        /// <summary>
        /// Generate Message OrderS
        /// </summary>
        /// <returns>OrderS Instance</returns>
        private OrderSConditionVO GetOrderRequestVOS()
        {
            // Builds the market order from the market panel. Every value is read from the controls
            // at this moment.
            OrderSConditionVO orderMsg = new OrderSConditionVO();
            orderMsg.BuySell = ConvertType.StrToShort(GetShiJiaBuySell());
            orderMsg.CommodityID = ((CBListItemVO)this.cboCommodity.SelectedItem).Key;
            // An unticked spread box sends a spread of 0.
            if (this.chkDianCha.Checked)
            {
                // The spread is taken from the displayed text of nudDianCha and converted to a
                // short.
                orderMsg.DotDiff = ConvertType.StrToShort(this.nudDianCha.Text.ToString());
            }
            else
            {
                orderMsg.DotDiff = 0;
            }
            // The order price is the quote shown at submission, which is frozen while refresh is
            // paused.
            orderMsg.OrderPrice = ConvertType.StrToDouble(this.labSHQ.Text);

            string tradeTarger = this.cboTrader.Text.ToString();
            // Extracts the ID from "(ID)" text, as in OrderSCheckData, which has already rejected
            // an empty result before this runs.
            int c = tradeTarger.IndexOf("(");
            string str = tradeTarger.Substring(c + 1);
            tradeTarger = str.TrimEnd(')');

            orderMsg.TradeTargerID = tradeTarger;
            orderMsg.OrderQuantity = ConvertType.StrToLong(this.nudQty.Value.ToString());
            // Convert.ToInt16 gives the enum's underlying number. The confirmation message uses it
            // to build the resource key "OrderType" plus that number.
            orderMsg.OrderType = Convert.ToInt16(EOrderType.MarketOrder);
            orderMsg.CommodityName = ((CBListItemVO)this.cboCommodity.SelectedItem).Value;
            return orderMsg;
        }

        /// <summary>
        /// 下单前数据验证
        /// </summary>
        /// <returns></returns>
        private bool DataCheckOn(string tradeType)
        {
            // Runs before the mode-specific checks for both order types. It checks the quantity
            // against the commodity range and then, for market orders with the spread box ticked,
            // the spread against its range. It returns false on the first failure after reporting
            // through SetStatusInfo.
            bool isOk = true;
            string strF = "";

            //数量
            if (ConvertType.StrToInt(this.nudQty.Text) == 0 || string.IsNullOrEmpty(this.nudQty.Text))
            {
                // A quantity that converts to 0, or an empty field, fails first.
                strF = ReaderResourceObject.GetResourceString("FillRightTradeCount");
                isOk = false;
                this.nudQty.Focus();
                this.SetStatusInfo(strF);
                return isOk;
            }
            else if (ConvertType.StrToInt(this.nudQty.Text) > this.qtyMaxValue)
            {
                strF = ReaderResourceObject.GetResourceString("FillRightTradeCount") +
                    String.Format(ReaderResourceObject.GetResourceString("TradeCountRange"),qtyMinValue.ToString("f0"), qtyMaxValue.ToString("f0"));
                // With no commodity bound, qtyMaxValue keeps its -1 default, so any positive
                // quantity exceeds it and fails here. For example, with a range of 1 to 50, a
                // quantity of 60 also fails here.
                isOk = false;
                this.nudQty.Focus();
                this.SetStatusInfo(strF);
                return isOk;
            }
            else if (ConvertType.StrToInt(this.nudQty.Text) < this.qtyMinValue)
            {
                strF = ReaderResourceObject.GetResourceString("FillRightTradeCount") +
                    String.Format(ReaderResourceObject.GetResourceString("TradeCountRange"), qtyMinValue.ToString("f0"), qtyMaxValue.ToString("f0"));
                isOk = false;
                this.nudQty.Focus();
                this.SetStatusInfo(strF);
                return isOk;
            }

            #region 点差验证


            // Spread limits apply only to market orders, and only when the spread box is ticked.
            if (tradeType == ((short)ETradeType.ShiJiaDan).ToString("d")) //市价建仓
            {
                //点差
                if (this.chkDianCha.Checked)
                {
                    // A spread that parses to -1 is treated as invalid input, the same sentinel
                    // convention used for prices.
                    if (ConvertType.StrToInt(this.nudDianCha.Text) == -1)
                    {
                        strF = ReaderResourceObject.GetResourceString("DianChanError");
                        isOk = false;
                        this.nudDianCha.Focus();
                        this.SetStatusInfo(strF);
                        return isOk;
                    }
                    // For example, with a range of 0 to 5, a spread of 7 fails here, while 3
                    // passes both range checks.
                    if (ConvertType.StrToInt(this.nudDianCha.Text) > this.dianChaMaxValue)
                    {
                        strF = ReaderResourceObject.GetResourceString("FillRightDianChan") +
                            String.Format(ReaderResourceObject.GetResourceString("DianChanRange"),this.dianChaMinValue.ToString("f0"),this.dianChaMaxValue.ToString("f0"));
                        isOk = false;
                        this.nudDianCha.Focus();
                        this.SetStatusInfo(strF);
                        return isOk;
                    }
                    if (ConvertType.StrToInt(this.nudDianCha.Text) < this.dianChaMinValue)
                    {
                        strF = ReaderResourceObject.GetResourceString("FillRightDianChan") +
                            String.Format(ReaderResourceObject.GetResourceString("DianChanRange"),this.dianChaMinValue.ToString("f0"),this.dianChaMaxValue.ToString("f0"));
                        isOk = false;
                        this.nudDianCha.Focus();
                        this.SetStatusInfo(strF);
                        return isOk;
                    }
                }
            }
            #endregion

            return isOk;
        }
        #endregion

        /// <summary>
        /// 设置提交前控件控件
        /// </summary>
        /// <param name="isSubmit"></param>
        private void SetSubmitControls(bool isSubmit)
        {
            // Disabling both buttons during submission stops a second order or a close while one
            // is pending.
            this.btnOrder.Enabled = !isSubmit;
            this.btnCancel.Enabled = !isSubmit;

            // Quote refresh is paused while submitting so the price shown in the confirmation
            // stays fixed. When submission ends, one refresh runs immediately to catch up.
            this.refreshGNFlag = !isSubmit;
            if (this.refreshGNFlag)
            {
                BindTextBoxHQ(new object());
            }
        }

        #region 取消关闭窗口
        private void buttonCancel_Click(object sender, EventArgs e)//取消
        {
            // Unsubscribes from the main form's quote event before closing, as the Escape key path
            // does.
            this.mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(BindTextBoxHQ);
            this.isButtonOKOrCancel = false;
            this.Close();
        }
        #endregion

        #region 窗体间交互数据(传递给父窗体)
        /// <summary>
        /// 当前的买卖方向，供弹出窗体与交易单中返回给交易单被设置买卖方向
        /// </summary>
        public string CurrentBuySell
        {
            get { return this.currentBuySell; }
            // Set by the parent before Load for SetBuySell to read. Nothing in this class writes
            // the radios' state back to it, so after the dialog closes it still holds the value
            // passed in.
            set { this.currentBuySell = value; }
        }

        /// <summary>
        /// 当按钮（确定或取消）的操作，若为true时，与它相关联（双向）的两个窗体执行相应的逻辑，若为false时，
        /// 与它相关联（双向）的两个窗体不执行相应的逻辑
        /// </summary>
        public bool IsButtonOKOrCancel
        {
            get { return this.isButtonOKOrCancel; }
            // This form writes it only on a successful order (true) or on Escape or Cancel
            // (false). Any other way of closing leaves the last value.
            set { this.isButtonOKOrCancel = value; }
        }

        /// <summary>
        /// 父窗体（即交易面板中的交易单TradeForm）传递过来的交易类型
        /// </summary>
        public ETradeType TradeType
        {
            get { return this.tradeType; }
            // Read once in Load by SetComboBoxTradeType. Changing it after Load does not change
            // the combo.
            set { this.tradeType = value; }
        }

        /// <summary>
        /// 当前的商品
        /// </summary>
        public string CurrentCommodityID
        {
            get { return this.currentCommodityID; }
            // Read in BindCommodity to preselect a commodity. After Load the commodity handler
            // keeps it in step with the combo selection, so reading it afterwards gives the
            // commodity the user ended on.
            set { this.currentCommodityID = value; }
        }
        #endregion

        #region 布局调试

        /// <summary>
        /// Each tick reloads and reapplies the layout. timer1 is not enabled in the designer, so
        /// ticks only happen after button1 turns it on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            button2_Click(null, null);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Toggles periodic reloading of the layout through timer1_Tick.
            timer1.Enabled = !timer1.Enabled;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Reloads the layout file and reapplies positions. The hidden buttons and the timer
            // let layout be re-read repeatedly while the form is open.
            this.mainForm.ControlsRectangle = ControlsConfig.GetControlInfo(@"QuoteModule/Config/QuoteTrade.xml");
            // Reapplies sizes and positions only. Fonts and colours are not set again.
            SetLocation();
        }
        #endregion
        private void cboValidTime_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // For example, "1" and "30" match, while "0", "007" and "3a" do not.
            string pattern = @"^([1-9]|[1-9]\d*)$";//正则，数字不能0开始
            Regex reg = new Regex(pattern);
            // Trailing characters are removed until the text is a positive integer without a
            // leading zero, or empty. "12a" becomes "12", and "05" becomes "".
            while (!string.IsNullOrEmpty(textBox.Text.ToString()) && !reg.IsMatch(textBox.Text.ToString()))
            {
                // Each removal sets Text, which raises TextChanged again, so the same loop runs on
                // the shorter text before this one continues.
                textBox.Text = textBox.Text.Substring(0, textBox.Text.Length - 1);
                // Keeps the caret at the end after trimming.
                textBox.SelectionStart = textBox.Text.Length;
            }
        }

        /// <summary>
        /// Swallowing the key stops '.' from reaching the quantity field. Other characters are left
        /// to the control.
        /// </summary>
        private void nudQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            //手数及有效期限不能输入点
            if (e.KeyChar == '.')
                e.Handled = true;
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer container holding timer1. It is disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlContext;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelInfo;
        private System.Windows.Forms.CheckBox chkConfirm;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnCancel;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnOrder;
        private System.Windows.Forms.Panel grpTrade;
        private System.Windows.Forms.Label labQtyScope;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnMax;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx nudQty;
        /// <summary>
        /// A read-only MyTextBox rather than a combo box. It holds the counterparty as "(ID)" text
        /// set by BindEspecialMember.
        /// </summary>
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox cboTrader;
        private System.Windows.Forms.Label labTrader;
        private System.Windows.Forms.Label labQty;
        private System.Windows.Forms.Label labCommodity;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodity;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboTradeType;
        private System.Windows.Forms.Label labTradeType;
        private System.Windows.Forms.Panel grpShiJia;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx nudDianCha;
        private System.Windows.Forms.CheckBox chkDianCha;
        private System.Windows.Forms.TextBox txtSHQ;
        private System.Windows.Forms.RadioButton rdoSell;
        private System.Windows.Forms.RadioButton rdoBuy;
        private System.Windows.Forms.Panel grpXianJia;
        private System.Windows.Forms.CheckBox chkZY;
        private System.Windows.Forms.TextBox txtXBuyHQ;
        private System.Windows.Forms.CheckBox chkZS;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtZY;
        private System.Windows.Forms.TextBox txtXSellHQ;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtZS;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx nudXPrice;
        private System.Windows.Forms.Label labZY;
        private System.Windows.Forms.Label labXPrice;
        private System.Windows.Forms.Label labZS;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx nudZY;
        private System.Windows.Forms.Label labValidTime;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx nudZS;
        private System.Windows.Forms.RadioButton rdoSellX;
        private System.Windows.Forms.RadioButton rdoBuyX;
        /// <summary>
        /// Shown by ActiveSubmitMask over the order area while an order is pending. It holds the
        /// labContinue waiting message.
        /// </summary>
        private System.Windows.Forms.Panel grpSubmitMask;
        private System.Windows.Forms.Label labContinue;
        private System.Windows.Forms.Label labBuySell;
        private System.Windows.Forms.Label labTradeBottom;
        private System.Windows.Forms.Label labShiJiaBottom;
        private System.Windows.Forms.Label labXianJiaBottom;
        /// <summary>
        /// Hidden in the designer. Its click reloads the layout file and reapplies positions.
        /// </summary>
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Hidden in the designer. Its click toggles timer1, which repeats the layout reload on
        /// each tick.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel pnlXSellHQ;
        private System.Windows.Forms.Label labXSellHQ;
        private System.Windows.Forms.Panel pnlXBuyHQ;
        private System.Windows.Forms.Label labXBuyHQ;
        /// <summary>
        /// Background of the market quote. Its colour is set to the buy or sell colour by
        /// direction.
        /// </summary>
        private System.Windows.Forms.Panel pnlSHQ;
        /// <summary>
        /// Holds the market quote text, which is also the order price GetOrderRequestVOS reads.
        /// </summary>
        private System.Windows.Forms.Label labSHQ;
        private System.Windows.Forms.Label nudDianChaInfo;
        /// <summary>
        /// A MyTextBox that holds the typed number of validity days, kept to digits without a
        /// leading zero by cboValidTime_TextChanged.
        /// </summary>
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox cboValidTime;
        private System.Windows.Forms.Label labXBuySell;
        private System.Windows.Forms.Label labValidTimeInfo;

        /// <summary>
        /// Disposes the container that owns timer1, then lets the base form dispose itself and its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all controls, sets their designer defaults and wires the event handlers this
        /// class relies on. Layout is suspended during setup and resumed at the end. Defaults such
        /// as rdoBuy, rdoBuyX and chkDianCha starting checked hold until Load's binding code
        /// changes them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlContext = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.chkConfirm = new System.Windows.Forms.CheckBox();
            this.btnCancel = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.btnOrder = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.grpTrade = new System.Windows.Forms.Panel();
            this.labTradeBottom = new System.Windows.Forms.Label();
            this.labQtyScope = new System.Windows.Forms.Label();
            this.btnMax = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.nudQty = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.cboTrader = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.labTrader = new System.Windows.Forms.Label();
            this.labQty = new System.Windows.Forms.Label();
            this.labCommodity = new System.Windows.Forms.Label();
            this.cboCommodity = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.cboTradeType = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labTradeType = new System.Windows.Forms.Label();
            this.grpShiJia = new System.Windows.Forms.Panel();
            this.nudDianChaInfo = new System.Windows.Forms.Label();
            this.pnlSHQ = new System.Windows.Forms.Panel();
            this.labSHQ = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.labShiJiaBottom = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.labBuySell = new System.Windows.Forms.Label();
            this.nudDianCha = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.chkDianCha = new System.Windows.Forms.CheckBox();
            this.txtSHQ = new System.Windows.Forms.TextBox();
            this.rdoSell = new System.Windows.Forms.RadioButton();
            this.rdoBuy = new System.Windows.Forms.RadioButton();
            this.grpSubmitMask = new System.Windows.Forms.Panel();
            this.labContinue = new System.Windows.Forms.Label();
            this.grpXianJia = new System.Windows.Forms.Panel();
            this.labValidTimeInfo = new System.Windows.Forms.Label();
            this.labXBuySell = new System.Windows.Forms.Label();
            this.pnlXBuyHQ = new System.Windows.Forms.Panel();
            this.labXBuyHQ = new System.Windows.Forms.Label();
            this.chkZY = new System.Windows.Forms.CheckBox();
            this.pnlXSellHQ = new System.Windows.Forms.Panel();
            this.labXSellHQ = new System.Windows.Forms.Label();
            this.labXianJiaBottom = new System.Windows.Forms.Label();
            this.txtXBuyHQ = new System.Windows.Forms.TextBox();
            this.chkZS = new System.Windows.Forms.CheckBox();
            this.txtZY = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.txtXSellHQ = new System.Windows.Forms.TextBox();
            this.txtZS = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.nudXPrice = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.labZY = new System.Windows.Forms.Label();
            this.labXPrice = new System.Windows.Forms.Label();
            this.labZS = new System.Windows.Forms.Label();
            this.cboValidTime = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.nudZY = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.labValidTime = new System.Windows.Forms.Label();
            this.nudZS = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.rdoSellX = new System.Windows.Forms.RadioButton();
            this.rdoBuyX = new System.Windows.Forms.RadioButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlContext.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.grpTrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQty)).BeginInit();
            this.grpShiJia.SuspendLayout();
            this.pnlSHQ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDianCha)).BeginInit();
            this.grpSubmitMask.SuspendLayout();
            this.grpXianJia.SuspendLayout();
            this.pnlXBuyHQ.SuspendLayout();
            this.pnlXSellHQ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudXPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZS)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContext
            // 
            this.pnlContext.Controls.Add(this.statusStrip1);
            this.pnlContext.Controls.Add(this.chkConfirm);
            this.pnlContext.Controls.Add(this.btnCancel);
            this.pnlContext.Controls.Add(this.btnOrder);
            this.pnlContext.Controls.Add(this.grpTrade);
            this.pnlContext.Controls.Add(this.grpShiJia);
            this.pnlContext.Controls.Add(this.grpSubmitMask);
            this.pnlContext.Controls.Add(this.grpXianJia);
            this.pnlContext.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlContext.Location = new System.Drawing.Point(1, 25);
            this.pnlContext.Name = "pnlContext";
            this.pnlContext.Size = new System.Drawing.Size(396, 494);
            this.pnlContext.TabIndex = 9;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 472);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(396, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 104;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelInfo
            // 
            this.toolStripStatusLabelInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            this.toolStripStatusLabelInfo.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkConfirm
            // 
            this.chkConfirm.AutoSize = true;
            this.chkConfirm.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkConfirm.Location = new System.Drawing.Point(21, 402);
            this.chkConfirm.Name = "chkConfirm";
            this.chkConfirm.Size = new System.Drawing.Size(84, 16);
            this.chkConfirm.TabIndex = 108;
            this.chkConfirm.Text = "下单前确认";
            this.chkConfirm.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Angle = 0;
            this.btnCancel.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnCancel.BrushColorTop = System.Drawing.Color.Blue;
            this.btnCancel.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FilletRadius = 0;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsSpecialBackColor = false;
            this.btnCancel.Location = new System.Drawing.Point(224, 427);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnCancel.TabIndex = 110;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.Angle = 0;
            this.btnOrder.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnOrder.BrushColorTop = System.Drawing.Color.Blue;
            this.btnOrder.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnOrder.FilletRadius = 0;
            this.btnOrder.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOrder.ForeColor = System.Drawing.Color.Black;
            this.btnOrder.IsSpecialBackColor = false;
            this.btnOrder.Location = new System.Drawing.Point(99, 427);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(75, 25);
            this.btnOrder.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnOrder.TabIndex = 109;
            this.btnOrder.Text = "确定";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.buttonOrder_Click);
            // 
            // grpTrade
            // 
            this.grpTrade.BackColor = System.Drawing.SystemColors.Control;
            this.grpTrade.Controls.Add(this.labTradeBottom);
            this.grpTrade.Controls.Add(this.labQtyScope);
            this.grpTrade.Controls.Add(this.btnMax);
            this.grpTrade.Controls.Add(this.nudQty);
            this.grpTrade.Controls.Add(this.cboTrader);
            this.grpTrade.Controls.Add(this.labTrader);
            this.grpTrade.Controls.Add(this.labQty);
            this.grpTrade.Controls.Add(this.labCommodity);
            this.grpTrade.Controls.Add(this.cboCommodity);
            this.grpTrade.Controls.Add(this.cboTradeType);
            this.grpTrade.Controls.Add(this.labTradeType);
            this.grpTrade.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpTrade.Location = new System.Drawing.Point(12, 10);
            this.grpTrade.Name = "grpTrade";
            this.grpTrade.Size = new System.Drawing.Size(373, 150);
            this.grpTrade.TabIndex = 103;
            // 
            // labTradeBottom
            // 
            this.labTradeBottom.Location = new System.Drawing.Point(0, 148);
            this.labTradeBottom.Name = "labTradeBottom";
            this.labTradeBottom.Size = new System.Drawing.Size(373, 2);
            this.labTradeBottom.TabIndex = 6;
            // 
            // labQtyScope
            // 
            this.labQtyScope.AutoSize = true;
            this.labQtyScope.Location = new System.Drawing.Point(226, 79);
            this.labQtyScope.Name = "labQtyScope";
            this.labQtyScope.Size = new System.Drawing.Size(77, 12);
            this.labQtyScope.TabIndex = 5;
            this.labQtyScope.Text = "(范围：0-10)";
            this.labQtyScope.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMax
            // 
            this.btnMax.Angle = 0;
            this.btnMax.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnMax.BrushColorTop = System.Drawing.Color.Blue;
            this.btnMax.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnMax.FilletRadius = 0;
            this.btnMax.ForeColor = System.Drawing.Color.White;
            this.btnMax.IsSpecialBackColor = false;
            this.btnMax.Location = new System.Drawing.Point(178, 79);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new System.Drawing.Size(45, 21);
            this.btnMax.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnMax.TabIndex = 4;
            this.btnMax.Text = "最大";
            this.btnMax.UseVisualStyleBackColor = true;
            this.btnMax.Click += new System.EventHandler(this.btnmax_Click);
            // 
            // nudQty
            // 
            this.nudQty.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.nudQty.BackColor = System.Drawing.SystemColors.Window;
            this.nudQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudQty.Font = new System.Drawing.Font("Arial", 9F);
            this.nudQty.Location = new System.Drawing.Point(110, 79);
            this.nudQty.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudQty.Name = "nudQty";
            this.nudQty.Size = new System.Drawing.Size(62, 21);
            this.nudQty.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.nudQty.TabIndex = 2;
            this.nudQty.Enter += new System.EventHandler(this.numericUpDownQty_Enter);
            this.nudQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudQty_KeyPress);
            this.nudQty.Leave += new System.EventHandler(this.numericUpDownQty_Leave);
            // 
            // cboTrader
            // 
            this.cboTrader.BackColor = System.Drawing.SystemColors.Window;
            this.cboTrader.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.cboTrader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboTrader.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Normal;
            this.cboTrader.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboTrader.ForeColor = System.Drawing.Color.White;
            this.cboTrader.Location = new System.Drawing.Point(110, 109);
            this.cboTrader.Name = "cboTrader";
            this.cboTrader.ReadOnly = true;
            this.cboTrader.Size = new System.Drawing.Size(223, 21);
            this.cboTrader.TabIndex = 12;
            this.cboTrader.TabStop = false;
            // 
            // labTrader
            // 
            this.labTrader.AutoSize = true;
            this.labTrader.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTrader.Location = new System.Drawing.Point(36, 111);
            this.labTrader.Name = "labTrader";
            this.labTrader.Size = new System.Drawing.Size(53, 12);
            this.labTrader.TabIndex = 0;
            this.labTrader.Text = "交 易 商";
            // 
            // labQty
            // 
            this.labQty.AutoSize = true;
            this.labQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labQty.Location = new System.Drawing.Point(36, 79);
            this.labQty.Name = "labQty";
            this.labQty.Size = new System.Drawing.Size(53, 12);
            this.labQty.TabIndex = 0;
            this.labQty.Text = "手\u3000\u3000数";
            // 
            // labCommodity
            // 
            this.labCommodity.AutoEllipsis = true;
            this.labCommodity.AutoSize = true;
            this.labCommodity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCommodity.Location = new System.Drawing.Point(36, 47);
            this.labCommodity.Name = "labCommodity";
            this.labCommodity.Size = new System.Drawing.Size(53, 12);
            this.labCommodity.TabIndex = 0;
            this.labCommodity.Text = "商\u3000\u3000品";
            this.labCommodity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboCommodity
            // 
            this.cboCommodity.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.cboCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommodity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCommodity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCommodity.FormattingEnabled = true;
            this.cboCommodity.IntegralHeight = false;
            this.cboCommodity.IsDefineItemForeColor = false;
            this.cboCommodity.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboCommodity.ItemForeColor = System.Drawing.Color.White;
            this.cboCommodity.Location = new System.Drawing.Point(110, 45);
            this.cboCommodity.MouseOverBorderColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.cboCommodity.Name = "cboCommodity";
            this.cboCommodity.PaddingLeft = 3;
            this.cboCommodity.PadValue = 0;
            this.cboCommodity.Size = new System.Drawing.Size(223, 20);
            this.cboCommodity.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.cboCommodity.TabIndex = 1;
            this.cboCommodity.TextPadValue = 3;
            this.cboCommodity.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommodity_SelectedIndexChanged);
            // 
            // cboTradeType
            // 
            this.cboTradeType.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.cboTradeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTradeType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboTradeType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboTradeType.FormattingEnabled = true;
            this.cboTradeType.IntegralHeight = false;
            this.cboTradeType.IsDefineItemForeColor = false;
            this.cboTradeType.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboTradeType.ItemForeColor = System.Drawing.Color.White;
            this.cboTradeType.Location = new System.Drawing.Point(110, 10);
            this.cboTradeType.MouseOverBorderColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.cboTradeType.Name = "cboTradeType";
            this.cboTradeType.PaddingLeft = 3;
            this.cboTradeType.PadValue = 0;
            this.cboTradeType.Size = new System.Drawing.Size(223, 20);
            this.cboTradeType.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.cboTradeType.TabIndex = 0;
            this.cboTradeType.TextPadValue = 3;
            this.cboTradeType.SelectedIndexChanged += new System.EventHandler(this.comboBoxTradeType_SelectedIndexChanged);
            // 
            // labTradeType
            // 
            this.labTradeType.AutoSize = true;
            this.labTradeType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTradeType.Location = new System.Drawing.Point(36, 15);
            this.labTradeType.Name = "labTradeType";
            this.labTradeType.Size = new System.Drawing.Size(53, 12);
            this.labTradeType.TabIndex = 0;
            this.labTradeType.Text = "交易类型";
            // 
            // grpShiJia
            // 
            this.grpShiJia.BackColor = System.Drawing.SystemColors.Control;
            this.grpShiJia.Controls.Add(this.nudDianChaInfo);
            this.grpShiJia.Controls.Add(this.pnlSHQ);
            this.grpShiJia.Controls.Add(this.button2);
            this.grpShiJia.Controls.Add(this.labShiJiaBottom);
            this.grpShiJia.Controls.Add(this.button1);
            this.grpShiJia.Controls.Add(this.labBuySell);
            this.grpShiJia.Controls.Add(this.nudDianCha);
            this.grpShiJia.Controls.Add(this.chkDianCha);
            this.grpShiJia.Controls.Add(this.txtSHQ);
            this.grpShiJia.Controls.Add(this.rdoSell);
            this.grpShiJia.Controls.Add(this.rdoBuy);
            this.grpShiJia.Location = new System.Drawing.Point(12, 166);
            this.grpShiJia.Name = "grpShiJia";
            this.grpShiJia.Size = new System.Drawing.Size(373, 234);
            this.grpShiJia.TabIndex = 106;
            // 
            // nudDianChaInfo
            // 
            this.nudDianChaInfo.AutoSize = true;
            this.nudDianChaInfo.Location = new System.Drawing.Point(78, 202);
            this.nudDianChaInfo.Name = "nudDianChaInfo";
            this.nudDianChaInfo.Size = new System.Drawing.Size(89, 12);
            this.nudDianChaInfo.TabIndex = 114;
            this.nudDianChaInfo.Text = "可设置点差范围";
            this.nudDianChaInfo.Visible = false;
            // 
            // pnlSHQ
            // 
            this.pnlSHQ.Controls.Add(this.labSHQ);
            this.pnlSHQ.Location = new System.Drawing.Point(30, 67);
            this.pnlSHQ.Name = "pnlSHQ";
            this.pnlSHQ.Size = new System.Drawing.Size(200, 24);
            this.pnlSHQ.TabIndex = 113;
            // 
            // labSHQ
            // 
            this.labSHQ.BackColor = System.Drawing.Color.Transparent;
            this.labSHQ.Location = new System.Drawing.Point(63, 5);
            this.labSHQ.Name = "labSHQ";
            this.labSHQ.Size = new System.Drawing.Size(100, 15);
            this.labSHQ.TabIndex = 0;
            this.labSHQ.Text = "0";
            this.labSHQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(282, 46);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 112;
            this.button2.Text = "修改布局";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // labShiJiaBottom
            // 
            this.labShiJiaBottom.Location = new System.Drawing.Point(0, 232);
            this.labShiJiaBottom.Name = "labShiJiaBottom";
            this.labShiJiaBottom.Size = new System.Drawing.Size(373, 2);
            this.labShiJiaBottom.TabIndex = 7;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(40, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 111;
            this.button1.Text = "定时器开关";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labBuySell
            // 
            this.labBuySell.AutoSize = true;
            this.labBuySell.Location = new System.Drawing.Point(36, 40);
            this.labBuySell.Name = "labBuySell";
            this.labBuySell.Size = new System.Drawing.Size(53, 12);
            this.labBuySell.TabIndex = 5;
            this.labBuySell.Text = "买卖方向";
            // 
            // nudDianCha
            // 
            this.nudDianCha.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.nudDianCha.BackColor = System.Drawing.SystemColors.Window;
            this.nudDianCha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudDianCha.Font = new System.Drawing.Font("Arial", 9F);
            this.nudDianCha.Location = new System.Drawing.Point(253, 172);
            this.nudDianCha.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudDianCha.Name = "nudDianCha";
            this.nudDianCha.Size = new System.Drawing.Size(83, 21);
            this.nudDianCha.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.nudDianCha.TabIndex = 4;
            this.nudDianCha.Enter += new System.EventHandler(this.nudDianCha_Enter);
            // 
            // chkDianCha
            // 
            this.chkDianCha.Checked = true;
            this.chkDianCha.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDianCha.Location = new System.Drawing.Point(36, 171);
            this.chkDianCha.Name = "chkDianCha";
            this.chkDianCha.Size = new System.Drawing.Size(210, 23);
            this.chkDianCha.TabIndex = 3;
            this.chkDianCha.Text = "允许成交价和报价的最大点差";
            this.chkDianCha.UseVisualStyleBackColor = true;
            this.chkDianCha.Click += new System.EventHandler(this.checkBoxDianCha_Click);
            // 
            // txtSHQ
            // 
            this.txtSHQ.BackColor = System.Drawing.Color.FromArgb(174, 202, 238);
            this.txtSHQ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSHQ.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSHQ.Location = new System.Drawing.Point(36, 97);
            this.txtSHQ.Name = "txtSHQ";
            this.txtSHQ.ReadOnly = true;
            this.txtSHQ.Size = new System.Drawing.Size(300, 34);
            this.txtSHQ.TabIndex = 2;
            this.txtSHQ.TabStop = false;
            this.txtSHQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSHQ.Visible = false;
            // 
            // rdoSell
            // 
            this.rdoSell.AutoSize = true;
            this.rdoSell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoSell.Location = new System.Drawing.Point(183, 40);
            this.rdoSell.Name = "rdoSell";
            this.rdoSell.Size = new System.Drawing.Size(35, 16);
            this.rdoSell.TabIndex = 1;
            this.rdoSell.TabStop = true;
            this.rdoSell.Text = "卖";
            this.rdoSell.UseVisualStyleBackColor = true;
            this.rdoSell.CheckedChanged += new System.EventHandler(this.rdoSell_CheckedChanged);
            // 
            // rdoBuy
            // 
            this.rdoBuy.AutoSize = true;
            this.rdoBuy.Checked = true;
            this.rdoBuy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoBuy.Location = new System.Drawing.Point(121, 40);
            this.rdoBuy.Name = "rdoBuy";
            this.rdoBuy.Size = new System.Drawing.Size(35, 16);
            this.rdoBuy.TabIndex = 0;
            this.rdoBuy.TabStop = true;
            this.rdoBuy.Text = "买";
            this.rdoBuy.UseVisualStyleBackColor = true;
            this.rdoBuy.CheckedChanged += new System.EventHandler(this.rdoBuy_CheckedChanged);
            // 
            // grpSubmitMask
            // 
            this.grpSubmitMask.Controls.Add(this.labContinue);
            this.grpSubmitMask.Location = new System.Drawing.Point(12, 166);
            this.grpSubmitMask.Name = "grpSubmitMask";
            this.grpSubmitMask.Size = new System.Drawing.Size(373, 234);
            this.grpSubmitMask.TabIndex = 107;
            this.grpSubmitMask.Visible = false;
            // 
            // labContinue
            // 
            this.labContinue.AutoSize = true;
            this.labContinue.Location = new System.Drawing.Point(71, 107);
            this.labContinue.Name = "labContinue";
            this.labContinue.Size = new System.Drawing.Size(137, 12);
            this.labContinue.TabIndex = 1;
            this.labContinue.Text = "正在处理，请稍候......";
            // 
            // grpXianJia
            // 
            this.grpXianJia.Controls.Add(this.labValidTimeInfo);
            this.grpXianJia.Controls.Add(this.labXBuySell);
            this.grpXianJia.Controls.Add(this.pnlXBuyHQ);
            this.grpXianJia.Controls.Add(this.chkZY);
            this.grpXianJia.Controls.Add(this.pnlXSellHQ);
            this.grpXianJia.Controls.Add(this.labXianJiaBottom);
            this.grpXianJia.Controls.Add(this.txtXBuyHQ);
            this.grpXianJia.Controls.Add(this.chkZS);
            this.grpXianJia.Controls.Add(this.txtZY);
            this.grpXianJia.Controls.Add(this.txtXSellHQ);
            this.grpXianJia.Controls.Add(this.txtZS);
            this.grpXianJia.Controls.Add(this.nudXPrice);
            this.grpXianJia.Controls.Add(this.labZY);
            this.grpXianJia.Controls.Add(this.labXPrice);
            this.grpXianJia.Controls.Add(this.labZS);
            this.grpXianJia.Controls.Add(this.cboValidTime);
            this.grpXianJia.Controls.Add(this.nudZY);
            this.grpXianJia.Controls.Add(this.labValidTime);
            this.grpXianJia.Controls.Add(this.nudZS);
            this.grpXianJia.Controls.Add(this.rdoSellX);
            this.grpXianJia.Controls.Add(this.rdoBuyX);
            this.grpXianJia.Location = new System.Drawing.Point(12, 166);
            this.grpXianJia.Name = "grpXianJia";
            this.grpXianJia.Size = new System.Drawing.Size(373, 232);
            this.grpXianJia.TabIndex = 105;
            this.grpXianJia.Visible = false;
            // 
            // labValidTimeInfo
            // 
            this.labValidTimeInfo.AutoSize = true;
            this.labValidTimeInfo.Location = new System.Drawing.Point(0, 0);
            this.labValidTimeInfo.Name = "labValidTimeInfo";
            this.labValidTimeInfo.Size = new System.Drawing.Size(41, 12);
            this.labValidTimeInfo.TabIndex = 115;
            this.labValidTimeInfo.Text = "label1";
            // 
            // labXBuySell
            // 
            this.labXBuySell.AutoSize = true;
            this.labXBuySell.Location = new System.Drawing.Point(0, 0);
            this.labXBuySell.Name = "labXBuySell";
            this.labXBuySell.Size = new System.Drawing.Size(41, 12);
            this.labXBuySell.TabIndex = 115;
            this.labXBuySell.Text = "label1";
            // 
            // pnlXBuyHQ
            // 
            this.pnlXBuyHQ.BackColor = System.Drawing.SystemColors.Control;
            this.pnlXBuyHQ.Controls.Add(this.labXBuyHQ);
            this.pnlXBuyHQ.Location = new System.Drawing.Point(0, 0);
            this.pnlXBuyHQ.Name = "pnlXBuyHQ";
            this.pnlXBuyHQ.Size = new System.Drawing.Size(90, 33);
            this.pnlXBuyHQ.TabIndex = 10;
            // 
            // labXBuyHQ
            // 
            this.labXBuyHQ.BackColor = System.Drawing.Color.Transparent;
            this.labXBuyHQ.Location = new System.Drawing.Point(55, 0);
            this.labXBuyHQ.Name = "labXBuyHQ";
            this.labXBuyHQ.Size = new System.Drawing.Size(23, 50);
            this.labXBuyHQ.TabIndex = 10;
            this.labXBuyHQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkZY
            // 
            this.chkZY.AutoSize = true;
            this.chkZY.Location = new System.Drawing.Point(24, 199);
            this.chkZY.Name = "chkZY";
            this.chkZY.Size = new System.Drawing.Size(48, 16);
            this.chkZY.TabIndex = 7;
            this.chkZY.Text = "止盈";
            this.chkZY.UseVisualStyleBackColor = true;
            this.chkZY.CheckedChanged += new System.EventHandler(this.chkZY_CheckedChanged);
            // 
            // pnlXSellHQ
            // 
            this.pnlXSellHQ.BackColor = System.Drawing.Color.Transparent;
            this.pnlXSellHQ.Controls.Add(this.labXSellHQ);
            this.pnlXSellHQ.Location = new System.Drawing.Point(0, 0);
            this.pnlXSellHQ.Name = "pnlXSellHQ";
            this.pnlXSellHQ.Size = new System.Drawing.Size(115, 44);
            this.pnlXSellHQ.TabIndex = 10;
            // 
            // labXSellHQ
            // 
            this.labXSellHQ.BackColor = System.Drawing.Color.Transparent;
            this.labXSellHQ.Location = new System.Drawing.Point(63, 19);
            this.labXSellHQ.Name = "labXSellHQ";
            this.labXSellHQ.Size = new System.Drawing.Size(0, 12);
            this.labXSellHQ.TabIndex = 10;
            this.labXSellHQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labXianJiaBottom
            // 
            this.labXianJiaBottom.Location = new System.Drawing.Point(0, 230);
            this.labXianJiaBottom.Name = "labXianJiaBottom";
            this.labXianJiaBottom.Size = new System.Drawing.Size(373, 2);
            this.labXianJiaBottom.TabIndex = 12;
            // 
            // txtXBuyHQ
            // 
            this.txtXBuyHQ.BackColor = System.Drawing.Color.FromArgb(243, 200, 199);
            this.txtXBuyHQ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtXBuyHQ.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXBuyHQ.ForeColor = System.Drawing.Color.Red;
            this.txtXBuyHQ.Location = new System.Drawing.Point(187, 57);
            this.txtXBuyHQ.Name = "txtXBuyHQ";
            this.txtXBuyHQ.ReadOnly = true;
            this.txtXBuyHQ.Size = new System.Drawing.Size(170, 34);
            this.txtXBuyHQ.TabIndex = 11;
            this.txtXBuyHQ.TabStop = false;
            this.txtXBuyHQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtXBuyHQ.Visible = false;
            // 
            // chkZS
            // 
            this.chkZS.AutoSize = true;
            this.chkZS.Location = new System.Drawing.Point(24, 162);
            this.chkZS.Name = "chkZS";
            this.chkZS.Size = new System.Drawing.Size(48, 16);
            this.chkZS.TabIndex = 5;
            this.chkZS.Text = "止损";
            this.chkZS.UseVisualStyleBackColor = true;
            this.chkZS.CheckedChanged += new System.EventHandler(this.chkZS_CheckedChanged);
            // 
            // txtZY
            // 
            this.txtZY.BackColor = System.Drawing.Color.FromArgb(174, 202, 238);
            this.txtZY.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtZY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtZY.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Normal;
            this.txtZY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZY.ForeColor = System.Drawing.Color.Blue;
            this.txtZY.Location = new System.Drawing.Point(243, 202);
            this.txtZY.Name = "txtZY";
            this.txtZY.ReadOnly = true;
            this.txtZY.Size = new System.Drawing.Size(112, 26);
            this.txtZY.TabIndex = 10;
            this.txtZY.TabStop = false;
            this.txtZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtXSellHQ
            // 
            this.txtXSellHQ.BackColor = System.Drawing.Color.FromArgb(174, 202, 238);
            this.txtXSellHQ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtXSellHQ.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtXSellHQ.ForeColor = System.Drawing.Color.Blue;
            this.txtXSellHQ.Location = new System.Drawing.Point(14, 57);
            this.txtXSellHQ.Name = "txtXSellHQ";
            this.txtXSellHQ.ReadOnly = true;
            this.txtXSellHQ.Size = new System.Drawing.Size(170, 34);
            this.txtXSellHQ.TabIndex = 10;
            this.txtXSellHQ.TabStop = false;
            this.txtXSellHQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtXSellHQ.Visible = false;
            // 
            // txtZS
            // 
            this.txtZS.BackColor = System.Drawing.Color.FromArgb(174, 202, 238);
            this.txtZS.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtZS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtZS.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Normal;
            this.txtZS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZS.ForeColor = System.Drawing.Color.Blue;
            this.txtZS.Location = new System.Drawing.Point(243, 164);
            this.txtZS.Name = "txtZS";
            this.txtZS.ReadOnly = true;
            this.txtZS.Size = new System.Drawing.Size(112, 26);
            this.txtZS.TabIndex = 10;
            this.txtZS.TabStop = false;
            this.txtZS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nudXPrice
            // 
            this.nudXPrice.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.nudXPrice.BackColor = System.Drawing.SystemColors.Window;
            this.nudXPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudXPrice.DecimalPlaces = 2;
            this.nudXPrice.Font = new System.Drawing.Font("Arial", 24F);
            this.nudXPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudXPrice.Location = new System.Drawing.Point(73, 108);
            this.nudXPrice.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudXPrice.Name = "nudXPrice";
            this.nudXPrice.Size = new System.Drawing.Size(282, 44);
            this.nudXPrice.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.nudXPrice.TabIndex = 4;
            this.nudXPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudXPrice.ValueChanged += new System.EventHandler(this.nudXPrice_ValueChanged);
            this.nudXPrice.Enter += new System.EventHandler(this.nudXPrice_Enter);
            // 
            // labZY
            // 
            this.labZY.AutoSize = true;
            this.labZY.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZY.Location = new System.Drawing.Point(210, 203);
            this.labZY.Name = "labZY";
            this.labZY.Size = new System.Drawing.Size(11, 12);
            this.labZY.TabIndex = 1;
            this.labZY.Text = ">";
            // 
            // labXPrice
            // 
            this.labXPrice.AutoSize = true;
            this.labXPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labXPrice.Location = new System.Drawing.Point(30, 110);
            this.labXPrice.Name = "labXPrice";
            this.labXPrice.Size = new System.Drawing.Size(29, 12);
            this.labXPrice.TabIndex = 7;
            this.labXPrice.Text = "价格";
            // 
            // labZS
            // 
            this.labZS.AutoSize = true;
            this.labZS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZS.Location = new System.Drawing.Point(210, 165);
            this.labZS.Name = "labZS";
            this.labZS.Size = new System.Drawing.Size(11, 12);
            this.labZS.TabIndex = 1;
            this.labZS.Text = "<";
            // 
            // cboValidTime
            // 
            this.cboValidTime.BackColor = System.Drawing.Color.FromArgb(174, 202, 238);
            this.cboValidTime.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.cboValidTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboValidTime.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Normal;
            this.cboValidTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboValidTime.ForeColor = System.Drawing.Color.Blue;
            this.cboValidTime.Location = new System.Drawing.Point(237, 15);
            this.cboValidTime.Name = "cboValidTime";
            this.cboValidTime.Size = new System.Drawing.Size(99, 21);
            this.cboValidTime.TabIndex = 3;
            this.cboValidTime.TabStop = false;
            this.cboValidTime.TextChanged += new System.EventHandler(this.cboValidTime_TextChanged);
            // 
            // nudZY
            // 
            this.nudZY.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.nudZY.BackColor = System.Drawing.SystemColors.Window;
            this.nudZY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudZY.DecimalPlaces = 2;
            this.nudZY.Enabled = false;
            this.nudZY.Font = new System.Drawing.Font("Arial", 9F);
            this.nudZY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudZY.Location = new System.Drawing.Point(86, 201);
            this.nudZY.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudZY.Name = "nudZY";
            this.nudZY.Size = new System.Drawing.Size(111, 21);
            this.nudZY.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.nudZY.TabIndex = 8;
            this.nudZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudZY.ValueChanged += new System.EventHandler(this.nudZY_ValueChanged);
            this.nudZY.Enter += new System.EventHandler(this.nudZY_Enter);
            // 
            // labValidTime
            // 
            this.labValidTime.AutoSize = true;
            this.labValidTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labValidTime.Location = new System.Drawing.Point(176, 17);
            this.labValidTime.Name = "labValidTime";
            this.labValidTime.Size = new System.Drawing.Size(41, 12);
            this.labValidTime.TabIndex = 4;
            this.labValidTime.Text = "有效期";
            // 
            // nudZS
            // 
            this.nudZS.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.nudZS.BackColor = System.Drawing.SystemColors.Window;
            this.nudZS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudZS.DecimalPlaces = 2;
            this.nudZS.Enabled = false;
            this.nudZS.Font = new System.Drawing.Font("Arial", 9F);
            this.nudZS.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudZS.Location = new System.Drawing.Point(86, 164);
            this.nudZS.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nudZS.Name = "nudZS";
            this.nudZS.Size = new System.Drawing.Size(111, 21);
            this.nudZS.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.nudZS.TabIndex = 6;
            this.nudZS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudZS.ValueChanged += new System.EventHandler(this.numericUpDownZS_ValueChanged);
            this.nudZS.Enter += new System.EventHandler(this.numericUpDownZS_Enter);
            // 
            // rdoSellX
            // 
            this.rdoSellX.AutoSize = true;
            this.rdoSellX.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoSellX.Location = new System.Drawing.Point(102, 15);
            this.rdoSellX.Name = "rdoSellX";
            this.rdoSellX.Size = new System.Drawing.Size(39, 18);
            this.rdoSellX.TabIndex = 2;
            this.rdoSellX.TabStop = true;
            this.rdoSellX.Text = "卖";
            this.rdoSellX.UseVisualStyleBackColor = true;
            this.rdoSellX.CheckedChanged += new System.EventHandler(this.rdoSellX_CheckedChanged);
            // 
            // rdoBuyX
            // 
            this.rdoBuyX.AutoSize = true;
            this.rdoBuyX.Checked = true;
            this.rdoBuyX.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoBuyX.Location = new System.Drawing.Point(40, 15);
            this.rdoBuyX.Name = "rdoBuyX";
            this.rdoBuyX.Size = new System.Drawing.Size(35, 16);
            this.rdoBuyX.TabIndex = 1;
            this.rdoBuyX.TabStop = true;
            this.rdoBuyX.Text = "买";
            this.rdoBuyX.UseVisualStyleBackColor = true;
            this.rdoBuyX.CheckedChanged += new System.EventHandler(this.rdoBuyX_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // OpenOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 520);
            this.Controls.Add(this.pnlContext);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "建仓单";
            this.Load += new System.EventHandler(this.OpenOrder_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpenOrder_KeyDown);
            this.Controls.SetChildIndex(this.pnlContext, 0);
            this.pnlContext.ResumeLayout(false);
            this.pnlContext.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.grpTrade.ResumeLayout(false);
            this.grpTrade.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQty)).EndInit();
            this.grpShiJia.ResumeLayout(false);
            this.grpShiJia.PerformLayout();
            this.pnlSHQ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudDianCha)).EndInit();
            this.grpSubmitMask.ResumeLayout(false);
            this.grpSubmitMask.PerformLayout();
            this.grpXianJia.ResumeLayout(false);
            this.grpXianJia.PerformLayout();
            this.pnlXBuyHQ.ResumeLayout(false);
            this.pnlXSellHQ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudXPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
