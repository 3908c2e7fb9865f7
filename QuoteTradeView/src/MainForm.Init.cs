/*
 * Sets up the main trading window: it loads the quote resource file into the shared
 * QuoteMemoryData singleton, styles the grids and builds their columns and context menus, fills
 * control texts and colors, and loads button images. It also starts background queries for
 * commodity and counterparty trader data. Each query hands its result to a WaitCallback. The
 * commodity result is passed to InitData on the UI context through synchronizationContest.Send.
 * Counterparty results go straight to static handle classes without passing through that context.
 * Most init steps catch exceptions and log them to QuoteLogger, so a failing step does not stop
 * the form from opening.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using System.Resources;
using System.Threading;

using QuoteProtocol;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService;
using QuoteService.Enum;
using QuoteService.VO;
using QuoteService.Service;
using QuoteService.Handle;
using SYSCommon;
using SYSCommon.Library;
using UtilCommon;
using QuoteTradeView.Library;

namespace QuoteTradeView
{
    public partial class MainForm
    {
        #region 方法

        #region 初始化

        /// <summary>
        /// 初始化报价系统资源文件
        /// </summary>
        private static void InitQuoteResource()
        {
            // A failure here is only logged, not rethrown. Startup goes on, and the singleton's
            // QuoteResourceManager keeps whatever value it had before.
            try
            {
                // 加载报价资源文件
                string resourceFilePath = EnvironmentUtil.GetFullPath("QuoteModule/Config/Quote.ch");
                // CreateFileBasedResourceManager reads compiled .resources files from disk rather
                // than resources embedded in an assembly. The full path is passed as the base name
                // with an empty directory, and null selects the default ResourceSet type.
                QuoteMemoryData.GetInstance().QuoteResourceManager = ResourceManager.CreateFileBasedResourceManager(resourceFilePath, "", null);
                // Keys are looked up without regard to case (OrderNo and OrderNO name one text).
                QuoteMemoryData.GetInstance().QuoteResourceManager.IgnoreCase = true;
 
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, so the stack trace of the failure is lost.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("初始化报价系统资源文件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 初始化datagirdview相关信息
        /// </summary>
        private void InitDataGridViewInfo()
        {
            // The three steps share one try block. If an earlier step throws, the later ones are
            // skipped: for example, a failure in SetDgvStyle leaves every grid without columns and
            // context menus.
            try
            {
                // Styles are applied to the grids first, then columns are built, then the context
                // menus; a single exception anywhere ends the whole sequence.
                SetDgvStyle();
                InitDgvColumn();
                InitContextMenuStrip();
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("初始化datagrideview相关信息出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 初始化控件文本
        /// </summary>
        private void InitControlText()
        {
            // Each text is looked up by key through ReaderResourceObject. Several keys are shared
            // by more than one control, so editing one resource entry changes every control that
            // uses it.
            labCurrentCapital.Text = ReaderResourceObject.GetResourceString("labCurrentCapital");//当前资金

            btnHQAnalyze.Text = ReaderResourceObject.GetResourceString("HQAnalyze");//行情分析
            btnOpenWarehouse.Text = ReaderResourceObject.GetResourceString("OpenWarehouse");//开仓
            btnCloseWarehouse.Text = ReaderResourceObject.GetResourceString("CloseWarehouse");//平仓
            btnAlert.Text = ReaderResourceObject.GetResourceString("Alert");//预警
            btnConfig.Text = ReaderResourceObject.GetResourceString("Config");//设置
            labHoldDetail.Text = ReaderResourceObject.GetResourceString("HoldDetail");//持仓明细
            labMemberFund.Text = ReaderResourceObject.GetResourceString("labMemberFund");//会员资金
            labZhiJianOrder.Text = ReaderResourceObject.GetResourceString("ZhiJianOrder");//止盈止损单明细
            
            // Labels of the F3 order-query filter panel. The F4 block below reuses the Commodity,
            // OpenClose, BuySellText, btnQuery and Reset keys, so both query tabs show the same
            // wording.
            labCommodityF3.Text = ReaderResourceObject.GetResourceString("Commodity");//商品
            labOrderTypeF3.Text = ReaderResourceObject.GetResourceString("CommissionType");//委托类型
            labOrderStateF3.Text = ReaderResourceObject.GetResourceString("CommissionState");//委托状态
            btnQueryF3.Text = ReaderResourceObject.GetResourceString("btnQuery");//查询
            btnResetF3.Text = ReaderResourceObject.GetResourceString("Reset");//重置
            labBuySellF3.Text = ReaderResourceObject.GetResourceString("BuySellText");//买卖
            labOpenCloseF3.Text = ReaderResourceObject.GetResourceString("OpenClose");//开平

            labCommodityF4.Text = ReaderResourceObject.GetResourceString("Commodity");//商品
            labOpenCloseF4.Text = ReaderResourceObject.GetResourceString("OpenClose");//开平
            labBuySellF4.Text = ReaderResourceObject.GetResourceString("BuySellText");//买卖
            btnQueryF4.Text = ReaderResourceObject.GetResourceString("btnQuery");//查询
            btnResetF4.Text = ReaderResourceObject.GetResourceString("Reset");//重置


            // The F8 tab has only a commodity selector label here, and its query button gets no
            // text in this method.
            labCommodityF8.Text = ReaderResourceObject.GetResourceString("SelectCommodity");//选择商品

            // Tab page captions; each tab's control names end in the function-key suffix (F2 to
            // F10) that its grids and menus use elsewhere in this form.
            tabOverviewF2.Text = ReaderResourceObject.GetResourceString("Overview");//概览
            tabOrderQueryF3.Text = ReaderResourceObject.GetResourceString("OrderQuery");//委托查询
            tabTradeQueryF4.Text = ReaderResourceObject.GetResourceString("TradeQuery");//成交查询
            tabHoldDetailF5.Text = ReaderResourceObject.GetResourceString("HoldDetailF5");//持仓明细
            tabHoldSumF6.Text = ReaderResourceObject.GetResourceString("HoldSum");//持仓总汇
            tabFirmFundF7.Text = ReaderResourceObject.GetResourceString("FirmFundInfo");//交易商资金
            tabCommodityInfoF8.Text = ReaderResourceObject.GetResourceString("CommodityInfo");//商品信息
            tabDeliveryApplyF9.Text = ReaderResourceObject.GetResourceString("tabDeliveryApplyF9");//交割申报
            tabAlertF10.Text = ReaderResourceObject.GetResourceString("tabAlertF10");//价格预警


            // The F2 context menu items use the same keys as the F5 menu items further down, so
            // the two hold-detail menus show matching texts.
            tsmSJCloseWarehouseF2.Text = ReaderResourceObject.GetResourceString("CLOSEPRICES");//市价止盈止损
            tsmZJCloseWarehouseF2.Text = ReaderResourceObject.GetResourceString("ECloseTradeType2");//限价止盈止损
            tsmWithdrawLossPriceF2.Text = ReaderResourceObject.GetResourceString("WithdrawLossPrice");//撤销止损
            tsmWithdrawProfitPriceF2.Text = ReaderResourceObject.GetResourceString("WithdrawProfitPrice");//撤销止盈
            tsmRefreshF2.Text = ReaderResourceObject.GetResourceString("Refresh");//刷新
            tsmCancelF2.Text = ReaderResourceObject.GetResourceString("CANCEL");//撤销

            tsmWithDrawOrderF2.Text = ReaderResourceObject.GetResourceString("WithDrawOrder");//撤单

            // Items for creating, changing, deleting and starting or stopping entries; the names
            // suggest the alert grid's menu, but only the texts are set here.
            tsmCreate.Text = ReaderResourceObject.GetResourceString("NewCreate");//新建
            tsmChange.Text = ReaderResourceObject.GetResourceString("Change");//修改
            tsmDelete.Text = ReaderResourceObject.GetResourceString("Delete");//删除
            tsmStart.Text = ReaderResourceObject.GetResourceString("StartEnd");//启停

            tsmSJCloseWarehouseF5.Text = ReaderResourceObject.GetResourceString("CLOSEPRICES");//市价平仓
            tsmZJCloseWarehouseF5.Text = ReaderResourceObject.GetResourceString("ECloseTradeType2");//限价平仓
            tsmWithdrawLossPriceF5.Text = ReaderResourceObject.GetResourceString("WithdrawLossPrice");//撤销止损
            tsmWithdrawProfitPriceF5.Text = ReaderResourceObject.GetResourceString("WithdrawProfitPrice");//撤销止盈
            tsmRefreshF5.Text = ReaderResourceObject.GetResourceString("CANCEL");//撤销平仓

            // Quote-grid menu items: market open, market close and limit open, with the
            // market-close key shared with the F2 and F5 menus.
            tsmSJOpenWarehouseHQ.Text = ReaderResourceObject.GetResourceString("OPENPRICES");//市价开仓
            tsmSJCloseWarehouseHQ.Text = ReaderResourceObject.GetResourceString("CLOSEPRICES");//市价平仓
            tsmZJOpenWarehouseHQ.Text = ReaderResourceObject.GetResourceString("LIMITCREATWAREHOUSE");//限价开仓

            //根据不同的角色，交易商资金的控件文本不同
            EIdentity Identity = (EIdentity)UtilCommon.ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
            // The identity type is stored as a string and converted to an int before it is
            // compared with the enum. For members the fund-panel labels are relabelled here, so
            // this block must stay after the general label assignments above or its values would
            // be overwritten.
            if (Identity == EIdentity.Member)
            {
                // This overrides the labCurrentCapital text set at the top of this method, for
                // members only.
                labCurrentCapital.Text = ReaderResourceObject.GetResourceString("labInitCapital");//期末资金
                // Only member users reach these assignments. For every other identity, these five
                // fund labels keep the text they were given outside this method.
                labCurDayFL.Text = ReaderResourceObject.GetResourceString("labCurrentCapital");//当前资金
                labCurRealFund.Text = ReaderResourceObject.GetResourceString("labCurDayFLValue");//可取资金
                labCurDayMargin.Text = ReaderResourceObject.GetResourceString("labCurRealFundValue");//客户权益
                labOrderFrozenMargin.Text = ReaderResourceObject.GetResourceString("labCurDayMarginValue");//下单冻结保证金
                labOrderFrozenFee.Text = ReaderResourceObject.GetResourceString("labFundRisk");//交易商风险率
            }
        }

        /// <summary>
        /// 初始化过滤条件combobox的下拉值
        /// </summary>
        private void InitCobInfo()
        {
            // None of the three fills is wrapped in a try block, so an exception from any of them
            // reaches the caller of InitCobInfo.
            InitOrderComboData();
            InitTradeCboData();
            InitCommodityInfoCbo();          
            
        }




       

        /// <summary>
        ///  初始化datagridview中所有的列
        /// </summary> 
        private void InitDgvColumn()
        {
            //行情
            InitHQColumnInfo();

            //持仓明细
            InitHoldDetailColumnInfoF2();

            //委托查询
            InitOrderColumnInfoF2();

            //客户持仓
            InitCustomerHoldInfoF2();

            //会员资金
            InitFirmFundsInfoF2();

            //委托查询
            InitOrderColumnInfoF3();

            //成交查询
            InitTradeColumnInfoF4();

            //持仓明细
            InitHoldDetailColumnInfoF5();

            //持仓总汇
            InitHoldColumnInfo();

            //交易商资金信息
            InitFirmInfoColumnInfo();

            //商品信息
            InitCommodityInfoColumnInfo();

            //交割申报信息
            InitDeliveryApplyColumnInfoF9();

            //预警
            InitAlertColumnInfo();

        }

        /// <summary>
        /// 初始化contextmenustrip
        /// </summary>
        private void InitContextMenuStrip()
        {
            //持仓明细
            InitHoldDetailContextMenuStripF2();

            //委托查询
            InitOrderContextMenuStripF2();

            //客户持仓
            InitCustomerHoldContextMenuStripF2();

            //委托查询
            InitOrderContextMenuStripF3();

            //成交查询
            InitTradeContextMenuStripF4();

            //持仓明细
            InitHoldDetailContextMenuStripF5();

            //持仓总汇
            InitHoldContextMenuStrip();

            //交割申报
            InitDeliveryApplyContextMenuStripF9();

            //预警
            InitAlertContextMenuStrip();
        }

        /// <summary>
        /// 设置dgv的样式
        /// </summary>
        private void SetDgvStyle()
        {
            //行情
            DataGridViewHandle.SetDgvStyle(dgvHQ);

            //持仓明细
            DataGridViewHandle.SetDgvStyle(dgvHoldDetailF2);

            //委托查询
            DataGridViewHandle.SetDgvStyle(dgvOrderF2);

            //委托查询
            DataGridViewHandle.SetDgvStyle(dgvOrderF3);

            //成交查询
            DataGridViewHandle.SetDgvStyle(dgvTradeF4);

            //持仓明细
            DataGridViewHandle.SetDgvStyle(dgvHoldDetailF5);

            //持仓总汇
            DataGridViewHandle.SetDgvStyle(dgvHold);

            //交割申报查询
            DataGridViewHandle.SetDgvStyle(dgvDeliveryApply);

            //预警
            DataGridViewHandle.SetDgvStyle(dgvAlertInfo);

            //客户持仓
            DataGridViewHandle.SetDgvStyle(dgvCustomerHold);

            //会员资金
            DataGridViewHandle.SetDgvStyle(dgvMemberFund);
        }


        /// <summary>
        /// 设置控件颜色
        /// </summary>
        private void SetControlsColor()
        {
            // The top menu buttons get a border in the background color, which makes the border
            // blend in, plus a hover color. FlatAppearance values take effect only when a button's
            // FlatStyle is Flat.
            btnHQAnalyze.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnHQAnalyze.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;

            btnOpenWarehouse.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnOpenWarehouse.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;

            btnCloseWarehouse.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnCloseWarehouse.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;

            btnAlert.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnAlert.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;

            btnConfig.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnConfig.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;

            // The container itself gets the split color while both panels get the normal
            // background. The splitter strip shows the container's color, which draws a visible
            // dividing line between the panels.
            splitHQ.BackColor = SYSCommon.Library.SysColors.SplitContainerBackColor;
            splitHQ.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitHQ.Panel1.BackColor = SYSCommon.Library.SysColors.BackColor;

            // Only Panel2 of splitContainerAll is colored here; Panel1 keeps its designer color.
            splitContainerAll.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;

            // The four grid title labels on the overview share one foreground and background pair,
            // so they look the same.
            labHoldDetail.ForeColor = SYSCommon.Library.SysColors.QuoteDgvTitleForeColor;
            labHoldDetail.BackColor = SYSCommon.Library.SysColors.QutoF2HoldDetailBackColor;

            labZhiJianOrder.ForeColor = SYSCommon.Library.SysColors.QuoteDgvTitleForeColor;
            labZhiJianOrder.BackColor = SYSCommon.Library.SysColors.QutoF2HoldDetailBackColor;

            labCustomerHold.ForeColor = SYSCommon.Library.SysColors.QuoteDgvTitleForeColor;
            labCustomerHold.BackColor = SYSCommon.Library.SysColors.QutoF2HoldDetailBackColor;

            labMemberFund.ForeColor = SYSCommon.Library.SysColors.QuoteDgvTitleForeColor;
            labMemberFund.BackColor = SYSCommon.Library.SysColors.QutoF2HoldDetailBackColor;

            // Unlike splitHQ and splitContainer1, these containers use the plain background color,
            // so their splitter strips blend in with the panels.
            splitContainer3.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer3.Panel1.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer3.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;

            splitContainer2.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer2.Panel1.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer2.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;

            splitContainer1.BackColor = SYSCommon.Library.SysColors.SplitContainerBackColor;
            splitContainer1.Panel1.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer1.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;

            this.tabControlEx1.BackColor = SYSCommon.Library.SysColors.BackColor;

            // The form's own background is the split color, so any gap between docked children
            // shows up as a dividing line.
            this.BackColor = SYSCommon.Library.SysColors.SplitContainerBackColor;

            this.pnlTopMenu.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.pnlTopMenu.ForeColor = SYSCommon.Library.SysColors.ForeColor;

            // Zero padding lets each page's content fill the tab area right up to the header.
            tabControlEx1.TabPagePadding = new Padding(0, 0, 0, 0);
            tabControlEx1.TabHeaderBackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
            tabControlEx1.TabHeaderSelectedBackColor = SYSCommon.Library.SysColors.TabHeaderSelectedBackColor;
            tabControlEx1.TabHeaderForeColor = SYSCommon.Library.SysColors.TabHeaderForeColor;
            tabControlEx1.TabTitleSplitColor = SYSCommon.Library.SysColors.TabHeaderSplitColor;

            pnlOrderQuery.BackColor = SYSCommon.Library.SysColors.BackColor;
            pnlTradeQuery.BackColor = SYSCommon.Library.SysColors.BackColor;

            // The commodity and firm-info flag panels use the tab-header color, which matches the
            // colors the loops below give their child controls.
            this.pnlCommodityFlag.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;

            this.pnlCommodityInfo.BackColor = SYSCommon.Library.SysColors.BackColor;

            labCommodityF8.BackColor = SYSCommon.Library.SysColors.BackColor;
            labCommodityF8.ForeColor = SYSCommon.Library.SysColors.ForeColor;

            this.pnlFirmInfoFlag.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;

            // Only Label children are recolored. The buttons in this panel keep the colors set on
            // them above.
            foreach (Control control in pnlTopMenu.Controls)
            {
                if (control is Label)
                {
                    control.ForeColor = SYSCommon.Library.SysColors.ForeColor;
                }
            }

            //设置tabpage背景颜色
            for (int i = 0; i < tabControlEx1.TabPages.Count; i++)
            {
                // Every tab page gets the base background, whether or not its child panels set
                // their own color later.
                tabControlEx1.TabPages[i].BackColor = SYSCommon.Library.SysColors.BackColor;
            }

            // Every direct child of the condition panels is recolored, whatever its type. The
            // combo and query-button colors set further down come after these loops; for any of
            // those controls that sit in these panels, moving those lines above the loops would
            // let the loops overwrite them.
            foreach (Control control in pnlOrderQueryCondition.Controls)
            {
                control.BackColor = SYSCommon.Library.SysColors.BackColor;
                control.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            }

            foreach (Control control in pnlTradeQueryCondition.Controls)
            {
                control.BackColor = SYSCommon.Library.SysColors.BackColor;
                control.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            }
            // Children of the flag panels use the tab-header pair so they match their panel
            // instead of the page background.
            foreach (Control control in pnlCommodityFlag.Controls)
            {
                control.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
                control.ForeColor = SYSCommon.Library.SysColors.TabHeaderForeColor;
            }
            foreach (Control control in pnlFirmInfoFlag.Controls)
            {
                control.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
                control.ForeColor = SYSCommon.Library.SysColors.TabHeaderForeColor;
            }

            // BaseColor, ArrowColor and BorderColor are properties of the custom combo control
            // used here; each filter combo gets the same three values from SysColors.
            cboBuySell.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboBuySell.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboBuySell.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;

            cboBuySellF4.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboBuySellF4.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboBuySellF4.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
           
            // Border drawing is enabled for the five F3 filter combos. The mouse-over border is
            // given the same color as the normal border, so hovering does not change the outline.
            cboCommodityName.IsShowBorderColor = true;
            cboOrderType.IsShowBorderColor = true;
            cboOrderState.IsShowBorderColor = true;
            cboBuySell.IsShowBorderColor = true;
            cboOpenClose.IsShowBorderColor = true;
            
            cboCommodityName.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOrderType.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOrderState.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboBuySell.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOpenClose.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;

            cboCommodityName.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboCommodityName.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboCommodityName.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;



            // Same border settings for the F4 and F8 combos; cboBuySellF4 already had its base,
            // arrow and border colors set above.
            cboCommodityNameF4.IsShowBorderColor = true;
            cboOpenCloseF4.IsShowBorderColor = true;
            cboBuySellF4.IsShowBorderColor = true;
            cboCommodityNameF8.IsShowBorderColor = true;

            cboCommodityNameF4.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOpenCloseF4.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboBuySellF4.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboCommodityNameF8.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;

            
            cboCommodityNameF4.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboCommodityNameF4.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboCommodityNameF4.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;

            // Only the F8 commodity combo gets an explicit foreground color in this block.
            cboCommodityNameF8.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboCommodityNameF8.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboCommodityNameF8.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboCommodityNameF8.ForeColor = SYSCommon.Library.SysColors.ForeColor;

            cboOpenClose.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboOpenClose.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboOpenClose.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;

            cboOpenCloseF4.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboOpenCloseF4.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOpenCloseF4.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;

            cboOrderState.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboOrderState.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboOrderState.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;

            cboOrderType.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboOrderType.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboOrderType.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;

            // Back colors for all nine filter combos are set together here, after the panel loops,
            // so these values are the ones that remain.
            cboBuySell.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboBuySellF4.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboCommodityName.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboCommodityNameF4.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboCommodityNameF8.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboOpenClose.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboOpenCloseF4.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboOrderState.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboOrderType.BackColor = SYSCommon.Library.SysColors.CboBackColor;

            // Query buttons use the select-button palette, with the same color for mouse-over and
            // mouse-down, so pressing looks the same as hovering.
            btnQueryF3.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF3.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF3.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnQueryF3.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;

            // Reset buttons use the plain button palette instead, which sets them apart from the
            // query button next to them.
            btnResetF3.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.ButtonMouseMoveColor;
            btnResetF3.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.ButtonMouseMoveColor;
            btnResetF3.BackColor = SYSCommon.Library.SysColors.ButtonBackColor;
            btnResetF3.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;


            btnQueryF4.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF4.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF4.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnQueryF4.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;

            btnResetF4.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.ButtonMouseMoveColor;
            btnResetF4.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.ButtonMouseMoveColor;
            btnResetF4.BackColor = SYSCommon.Library.SysColors.ButtonBackColor;
            btnResetF4.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;



            // Only the F8 query button is styled; no reset button is colored for that tab.
            btnQueryF8.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnQueryF8.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF8.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF8.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;

            // The border label gets the split color so it looks like the splitter strips.
            labBroder.BackColor = SYSCommon.Library.SysColors.SplitContainerBackColor;
            
        }

        /// <summary>
        /// 初始化按钮图片
        /// </summary>
        private void InitButtonImage()
        {
            // The window icon comes from the shared system config rather than from a skin file.
            this.Icon = CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;
            // Paths are built by plain string concatenation, so SkinColorURL must end with a
            // separator. For example, "Skin/Blue/" + "Image/Alert.png" gives
            // "Skin/Blue/Image/Alert.png". The Bitmap constructor throws if the file is missing,
            // and nothing in this method catches that.
            btnHQAnalyze.Image = ControlLayout.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/hQAnalyzeP.png"));
            btnOpenWarehouse.Image = ControlLayout.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/OpenWarehouse.png"));
            btnCloseWarehouse.Image = ControlLayout.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/CloseWarehouse.png"));
            btnAlert.Image = ControlLayout.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Alert.png"));
            btnConfig.Image = ControlLayout.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Config.png"));
        }

      

     
        #endregion

        #region 行情加载
        /// <summary>
        /// 同步添加数据
        /// </summary>
        public void AddCommodityInfoSync()
        {
            // When the query finishes, the service calls QueryCommodityCallBack with the result
            // object.
            WaitCallback waitCallback = new WaitCallback(QueryCommodityCallBack);

            // A condition object with no fields set is sent as it is.
            CommodityInfoQueryConditionVO CommodityInfoQueryConditionVO = new CommodityInfoQueryConditionVO();            
          
            // The service is created on first use and kept in the field, so later calls reuse the
            // same instance.
            if (commodityInfoQueryService == null)
            {
                commodityInfoQueryService = new CommodityInfoQueryService();
            }
            // Only starting the query is guarded; an exception raised later inside the callback is
            // not caught here.
            try
            {
                commodityInfoQueryService.QueryCommodityByAsync(CommodityInfoQueryConditionVO, waitCallback);               
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询商品信息出错，错误原因为：" + ex.Message);
            }
        }
        /// <summary>
        /// The service may call this from a non-UI thread. SynchronizationContext.Send runs
        /// InitData on the captured context and blocks the calling thread until InitData returns,
        /// so synchronizationContest must hold the form's UI context before any query is started.
        /// </summary>
        private void QueryCommodityCallBack(Object o)
        {
            SendOrPostCallback postback = new SendOrPostCallback(InitData);
            // The result object is passed on unchanged, including when it is null, so InitData
            // must handle a null value itself.
            synchronizationContest.Send(postback, o);
        }







        #endregion

        #region 查询对方交易员信息

        /// <summary>
        /// 添加对方交易员信息
        /// </summary>
        private void AddEspecialMember()
        {
            // The result is handled by QueryEspecialMemberCallBack, which adds it to
            // EspecialMemberCollectionHandle.
            WaitCallback waitCallback = new WaitCallback(QueryEspecialMemberCallBack);

            EspecialMemberQueryConditionVO espeicialMemberQueryConditionVO = new EspecialMemberQueryConditionVO();
            // IsGetDefault is 1 here and 0 in AddAllEspecialMember. The two calls use the same
            // service method and feed different handles.
            espeicialMemberQueryConditionVO.IsGetDefault = 1;

            // A new service instance is created on each call, unlike the cached commodity service.
            EspecialMemberQueryService especialMemberQueryService = new EspecialMemberQueryService();

            try
            {
                especialMemberQueryService.QueryEspecialMemberByAsync(espeicialMemberQueryConditionVO, waitCallback);               
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询对方交易员信息出错，错误原因为：" + ex.Message);
            }
        }

        private void QueryEspecialMemberCallBack(object o)
        {
            // A null result is ignored without logging, so nothing is added.
            if (o == null)
            {
                return;
            }
            try
            {
                // If the result is not a List of EspecialMemberCollectionVO, the cast throws
                // InvalidCastException, which is logged below, and nothing is added.
                List<EspecialMemberCollectionVO> especialMemberCollectionVOList = (List<EspecialMemberCollectionVO>)o;
                if (especialMemberCollectionVOList != null)
                {
                    // The list is passed on as it came, with no check for repeated IDs; only the
                    // full-list callback below removes duplicates.
                    EspecialMemberCollectionHandle.EspecialMemberCollectionAdd(especialMemberCollectionVOList);
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("添加对方交易员信息出错，错误原因为：" + ex.Message);
            }
            
        }
     
        #endregion

        #region 查询所有交易对手信息

        /// <summary>
        /// 添加全部对方交易员信息
        /// </summary>
        private void AddAllEspecialMember()
        {
            // The result is handled by QueryAllEspecialMemberCallBack, which removes duplicates
            // before storing it.
            WaitCallback waitCallback = new WaitCallback(QueryAllEspecialMemberCallBack);

            EspecialMemberQueryConditionVO espeicialMemberQueryConditionVO = new EspecialMemberQueryConditionVO();
            // IsGetDefault 0 goes with the full-list callback, as opposed to the value 1 sent by
            // AddEspecialMember.
            espeicialMemberQueryConditionVO.IsGetDefault = 0;

            // As in AddEspecialMember, the service is created fresh for this single call.
            EspecialMemberQueryService especialMemberQueryService = new EspecialMemberQueryService();
            try
            {
                especialMemberQueryService.QueryEspecialMemberByAsync(espeicialMemberQueryConditionVO, waitCallback);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询所有对方交易员信息出错，错误原因为:" + ex.Message);
            }
        }

        /// <summary>
        /// Neither counterparty callback goes through synchronizationContest, so the handles are
        /// called on whatever thread the service uses for callbacks.
        /// </summary>
        private void QueryAllEspecialMemberCallBack(object o)
        {
            // A null result is ignored, and the table held by AllEspecialMemberCollectionHandle is
            // left as it was.
            if (o == null)
            {
                return ;
            }

            try
            {
                List<EspecialMemberCollectionVO> especialMemberCollectionVOList = (List<EspecialMemberCollectionVO>)o;

                // The table is keyed by EspecialMemberID so each trader appears only once.
                Hashtable hs = new Hashtable();

                foreach (EspecialMemberCollectionVO especialMemberCollectionVO in especialMemberCollectionVOList)
                {
                    // The first entry for each ID wins. For example, IDs A, B, A give a table with
                    // A (from the first item) and B, and the second A is dropped. A null ID makes
                    // Hashtable throw ArgumentNullException, which is logged below, and the whole
                    // batch is discarded.
                    if (!hs.ContainsKey(especialMemberCollectionVO.EspecialMemberID))
                    {
                        hs.Add(especialMemberCollectionVO.EspecialMemberID, especialMemberCollectionVO);
                    }
                }

                Hashtable hsnew = new Hashtable();
                hsnew = hs;

                // The deduplicated table is handed to AllEspecialMemberCollectionHandle as one
                // whole table, not item by item.
                AllEspecialMemberCollectionHandle.AllEspecialMemberCollectionAdd(hsnew);
            }
            catch (Exception ex)
            {
                // An exception at any point, including the cast or a null ID, drops the whole
                // result; only the message is logged.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("添加所有交易对手信息出错，错误原因为：" + ex.Message);
            }
        }

        #endregion
        #endregion

       
    }

}
