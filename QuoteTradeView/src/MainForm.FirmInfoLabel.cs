/*
 * Refreshes the main window's account summary labels and drives the periodic quote and tab-page
 * queries. Quote and account queries go through service objects that are created the first time
 * they are needed. Each asynchronous completion is handed through synchronizationContest.Send to a
 * handler that either updates a cached collection or writes labels. The same labels show different
 * figures for client and member identities. The refreshHQ flag with RefreshHqTime gates quote
 * polling, while the refreshFlagF2–F7 flags with the shared RefreshTime gate per-tab reloads, and
 * the order dialogs set those flags after a confirmed order. A member funds query chains into an
 * account-info query, whose result FillFirm writes into the labels.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using QuoteService.Service;
using QuoteService.Enum;
using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService.Handle;
using UtilCommon;
using QuoteService;
using QuoteTradeView.Library;
using SYSCommon.Library;
using SYSCommon;
using SYSCommon.Enum;
using QuoteProtocol.Zenvovel;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;

namespace QuoteTradeView
{
    /// <summary>
    /// 主窗体类
    /// </summary>
    public partial class MainForm : Form
    {

        #region 算法

        /// <summary>
        /// 更新账户信息栏
        /// </summary>
        private void UpLableFirmInfo(double floatingPriceTotal)
        {
            // Identity comes from the current user's IdentityType string, converted to an int and
            // cast to EIdentity. If it is neither Client nor Member, no label changes.
            EIdentity _identitu = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
            if (_identitu == EIdentity.Client)
            {
                // Client figures are computed from the cached firm info plus the form fields
                // realMargin and floatingPT. A null cache returns before any label is touched.
                FirmInfoQueryResultVO _firmInfoQueryResultVO = (FirmInfoQueryResultVO)FirmInfoCollectionHandle.GetFirmInfoCollection();

                if (null == _firmInfoQueryResultVO)
                {
                    return;
                }

                //初始资金
                double _initFunds = BizController.CalculateInitFund(_firmInfoQueryResultVO.InitBalanceFunds, this.realMargin, 0, 0, this.floatingPT);
                //已用保证金
                double _holdingFund = BizController.CalculateHoldingFund(_firmInfoQueryResultVO.CurDayMargin, _firmInfoQueryResultVO.OrderFrozenFund, _firmInfoQueryResultVO.OtherFrozenFund);
                //资金风险率
                double _fundRisk = BizController.CalculateFundRisk(_initFunds, 0, _holdingFund);

                // Amounts use "n2", which is grouped with two decimals, while the floating total
                // uses "f2" without group separators. Under a comma-grouping culture, 12345.678
                // shows as 12,345.68 versus 12345.68.
                labCurrentCapitalValue.Text = _initFunds.ToString("n2");
                labCurDayFLValue.Text = floatingPriceTotal.ToString("f2");
                // Sign colouring: a positive value gets UpColor, exactly zero gets EqualsColor,
                // and a negative value gets DownColor.
                if (floatingPriceTotal > 0)
                {
                    labCurDayFLValue.ForeColor = SysColors.UpColor;
                }
                else if (floatingPriceTotal == 0)
                {
                    labCurDayFLValue.ForeColor = SysColors.EqualsColor;
                }
                else
                {
                    labCurDayFLValue.ForeColor = SysColors.DownColor;
                }
                labCurRealFundValue.Text = BizController.CalculateRealFund(_initFunds, this.realMargin, _firmInfoQueryResultVO.OrderFrozenFund, 0).ToString("n2");
                labCurDayMarginValue.Text = _holdingFund.ToString("n2");
                labOrderFrozenMarginValue.Text = _firmInfoQueryResultVO.OrderFrozenMargin.ToString("n2");
                labOrderFrozenFeeValue.Text = _firmInfoQueryResultVO.OrderFrozenFee.ToString("n2");
                // "p2" multiplies by 100, so a ratio of 0.1234 displays as about 12.34%.
                labFundRiskValue.Text = _fundRisk.ToString("p2");
                // Unlike the floating-total label, zero and positive risk share UpColor, and only
                // a negative ratio turns DownColor.
                if (_fundRisk > 0)
                {
                    labFundRiskValue.ForeColor = SysColors.UpColor;
                }
                else if (_fundRisk == 0)
                {
                    labFundRiskValue.ForeColor = SysColors.UpColor;
                }
                else
                {
                    labFundRiskValue.ForeColor = SysColors.DownColor;
                }
            }
            else if (_identitu == EIdentity.Member)
            {
                FirmInfoQueryResultVO _firmInfoQueryResultVO = (FirmInfoQueryResultVO)FirmInfoCollectionHandle.GetFirmInfoCollection();

                if (null == _firmInfoQueryResultVO)
                {
                    return;
                }

                // The member branch replaces the shared firmFundsList field with the cached funds
                // collection, and FillFirm reads the same field. A null collection returns before
                // any label is written.
                this.firmFundsList = (List<FirmFundsCollectionVO>)FirmFundsCollectionHandle.GetFirmFundsCollection();

                if (null == firmFundsList)
                {
                    return;
                }

                // memberMinFunds is refreshed only from the first funds record. With an empty
                // list, it keeps whatever value an earlier call stored.
                if (firmFundsList.Count > 0)
                {
                    this.memberMinFunds = firmFundsList[0].MinComputeReserve;
                }

                // The customer floating total is floatingPriceTotal minus
                // customerOrderFloatingTatol. For example, 1,500 − 400 gives 1,100, which is shown
                // with UpColor.
                double zeroFloatingTatol = 0 - customerOrderFloatingTatol;
                double _memberFloatingTotal = floatingPriceTotal;
                double _customerFloatingTotal = zeroFloatingTatol + _memberFloatingTotal;

                labCurRealFundValue.Text = _customerFloatingTotal.ToString("f2");
                if (_customerFloatingTotal > 0)
                {
                    labCurRealFundValue.ForeColor = SysColors.UpColor;
                }
                else if (_customerFloatingTotal == 0)
                {
                    labCurRealFundValue.ForeColor = SysColors.EqualsColor;
                }
                else
                {
                    labCurRealFundValue.ForeColor = SysColors.DownColor;
                }

                // With no funds record, only the customer floating label is updated. The equity,
                // risk and margin labels keep their previous text, because the code below reads
                // firmFundsList[0].
                if (firmFundsList.Count == 0)
                {
                    return;
                }

                //初始资金
                double _firmInitCapital = _firmInfoQueryResultVO.InitCapital;
                //转帐金额
                double _inOutFund = _firmInfoQueryResultVO.InOutFund;
                //当天转账盈亏
                double _curDayTransferPL = _firmInfoQueryResultVO.CurDayTransferPL;
                //当天费用
                double _curDayFee = -_firmInfoQueryResultVO.CurDayFee;
                //客户计算平盈平亏
                double _customerCurDayClosePL = firmFundsList[0].CustomerCurDayClosePL;
                //保证金总额
                double _curDayMargin = _firmInfoQueryResultVO.CurDayMargin;
                //会员系统最小预留资金 
                double _memberMinFunds = memberMinFunds;

                // The divisor for the risk ratio is the larger of initial capital and the minimum
                // reserve. Capital of 80,000 with a reserve of 100,000 divides by 100,000.
                double _firmInitFunds = _firmInitCapital >= _memberMinFunds ? _firmInitCapital : _memberMinFunds;

                //当前权益=初始资金+转账金额+当天转账盈亏+当天费用+客户计算平盈平亏+客户浮动盈亏+昨交割保证金 + 交割货款 + 其他变更资金 -抵扣差金
                double _curDayFL = _firmInitCapital + _inOutFund + _curDayTransferPL + _curDayFee + _customerCurDayClosePL + _customerFloatingTotal + _firmInfoQueryResultVO.YesterdayDeliveryMargin + _firmInfoQueryResultVO.DeliveryFunds + _firmInfoQueryResultVO.OtherChange - firmFundsList[0].DeductionDotDiff;
                // Example inputs: initial capital 100,000, transfers 5,000, transfer P/L 0,
                // CurDayFee 200 (entered negated as −200), close P/L 1,000 and customer floating
                // 1,100. With the delivery, other-change and deduction terms at 0, equity is
                // 106,900.
                labCurDayFLValue.Text = _curDayFL.ToString("n2");

                //资金风险率=(当前权益-交割保证金总额)/会员系统最小预留资金 
                double _firmFundRisk = (_curDayFL - _firmInfoQueryResultVO.CurDayDeliveryMargin) / _firmInitFunds;
                // Example: equity 106,900 minus delivery margin 6,900, over a divisor of 100,000,
                // gives 1.0, displayed as 100.00%. The ratio is written to labOrderFrozenFeeValue.
                // A negative ratio displays as the literal 0.00% while still coloured DownColor.
                if (_firmFundRisk > 0)
                {
                    labFundRiskValue.ForeColor = SysColors.UpColor;
                }
                else if (_firmFundRisk == 0)
                {
                    labFundRiskValue.ForeColor = SysColors.UpColor;
                }
                else
                {
                    labFundRiskValue.ForeColor = SysColors.DownColor;
                }
                labOrderFrozenFeeValue.Text = _firmFundRisk < 0 ? "0.00%" : _firmFundRisk.ToString("p2");

                //持仓保证金=当前权益-当天剩余保证金-当天交割保证金
                double _holdMargin = _curDayFL - _curDayMargin - _firmInfoQueryResultVO.CurDayDeliveryMargin;
                // labOrderFrozenMarginValue gets the used margin from
                // BizController.CalculateHoldingFund, and labCurDayMarginValue gets _holdMargin.
                // For example, equity 106,900 minus CurDayMargin 30,000 minus delivery margin
                // 6,900 leaves 70,000.
                labOrderFrozenMarginValue.Text = BizController.CalculateHoldingFund(_firmInfoQueryResultVO.CurDayMargin, _firmInfoQueryResultVO.OrderFrozenFund, _firmInfoQueryResultVO.OtherFrozenFund).ToString("n2");
                labCurDayMarginValue.Text = _holdMargin.ToString("n2");
            }

        }   

        #region 行情

        /// <summary>
        /// Issues an asynchronous member quote query whose completion, via
        /// QueryHQDataMemberCallBack, passes the raw result to InitCombox. An exception thrown
        /// while starting the query is logged and not rethrown, and nothing here retries.
        /// </summary>
        public void AddHQDataMemberSync() //查询会员行情(同步)
        {
            WaitCallback _wc = new WaitCallback(QueryHQDataMemberCallBack);

            QuoteService.VO.CommDataMemberQueryConditionVO _commDataMemberQueryConditionVO = new QuoteService.VO.CommDataMemberQueryConditionVO();
            _commDataMemberQueryConditionVO.CommodityID = "";

            // The service is created on first use and reused by later calls, including
            // UpMemberDateHQ.
            if (null == hqMemberQueryService)
            {
                hqMemberQueryService = new CommDataMemberQueryService();
            }

            try
            {
                hqMemberQueryService.QueryCommDataMemberByAsync(_commDataMemberQueryConditionVO, _wc);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询会员行情出错，错误原因为：" + ex.Message);
            }

        }

        private void QueryHQDataMemberCallBack(Object o)
        {
            SendOrPostCallback _callback = new SendOrPostCallback(InitCombox);
            // Send waits until InitCombox returns, so the completing thread stays blocked while
            // the result is consumed.
            synchronizationContest.Send(_callback, o);
        }

        private void QueryHQDataMember(Object o)
        {
        }

        /// <summary>
        /// Follows the same flow as the member variant, but with a default CommDataQueryConditionVO
        /// and hqQueryService. The result also goes to InitCombox.
        /// </summary>
        public void AddHQDataSync()//查询行情(同步)
        {
            WaitCallback _wc = new WaitCallback(QueryHQDataCallBack);

            QuoteService.VO.CommDataQueryConditionVO _commDataQueryConditionVO = new QuoteService.VO.CommDataQueryConditionVO();

            if (null == hqQueryService)
            {
                hqQueryService = new CommDataQueryService();
            }

            try
            {
                hqQueryService.QueryCommDataByAsync(_commDataQueryConditionVO, _wc);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询行情出错，错误原因为：" + ex.Message);
            }

        }

        private void QueryHQDataCallBack(Object o)
        {
            // Unlike the member callback, any exception from Send or InitCombox is swallowed here
            // without logging.
            try
            {
                SendOrPostCallback _callback = new SendOrPostCallback(InitCombox);
                synchronizationContest.Send(_callback, o);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 更新行情列表
        /// <summary>
        /// Keeps at most one member quote query outstanding. refreshHQ is cleared when a query is
        /// sent and set again only when HQMemberQueryResult receives a non-empty list.
        /// </summary>
        private void UpMemberDateHQ()  //更新会员下行情列表
        {
            QuoteService.VO.CommDataMemberQueryConditionVO _commDataQueryConditionVO = new QuoteService.VO.CommDataMemberQueryConditionVO();

            _commDataQueryConditionVO.CommodityID = "";

            if (null == hqMemberQueryService)
            {
                hqMemberQueryService = new CommDataMemberQueryService();
            }
            WaitCallback wc;

            // The elapsed-time test lets a new query go out after Config.RefreshHQMaxTime seconds
            // even if the previous reply never came or was empty. With a limit of 30, a call made
            // 31 s after RefreshHqTime sends again.
            if (refreshHQ || (DateTime.Now - RefreshHqTime).TotalSeconds > Config.RefreshHQMaxTime)
            {
                // The time and flag are updated before the call. If QueryCommDataMemberByAsync
                // throws, the next attempt therefore still waits for the timeout.
                RefreshHqTime = DateTime.Now;
                refreshHQ = false;
                wc = new WaitCallback(HQMemberQueryCallback);

                try
                {
                    hqMemberQueryService.QueryCommDataMemberByAsync(_commDataQueryConditionVO, wc);
                }
                catch (Exception ex)
                {
                    QuoteMemoryData.GetInstance().QuoteLogger.Error("更新会员行情出错，错误原因为：" + ex.Message);
                }
            }

        }

        private void HQMemberQueryCallback(Object o)  //查询行情回调结果
        {
            SendOrPostCallback _callback = new SendOrPostCallback(HQMemberQueryResult);
            synchronizationContest.Send(_callback, o);
        }

        private void HQMemberQueryResult(Object o)  //查询行情回调结果2
        {
            // A null result, an object that fails the list cast (caught and logged) and an empty
            // list all leave refreshHQ false. In each case polling resumes only after the timeout.
            if (o == null)
            {
                return;
            }
            try
            {
                List<CommDataMemberCollectionVO> _dataList = (List<CommDataMemberCollectionVO>)o;
                if (_dataList == null || _dataList.Count == 0)
                {
                    return;
                }


                // refreshHQ is set before the dictionary is built, so even if building fails, the
                // next poll may proceed immediately.
                this.refreshHQ = true;
                Dictionary<String, CommDataMemberCollectionVO> _dataDic = new Dictionary<string, CommDataMemberCollectionVO>();
                for (int i = 0; i < _dataList.Count; i++)
                {
                    CommDataMemberCollectionVO _commDataCollectionVO = _dataList[i];
                    // Keys are CommodityID values. A duplicate or null ID makes Add throw, which
                    // skips both the collection update and the call to b, and the error is logged
                    // below.
                    _dataDic.Add(_commDataCollectionVO.CommodityID, _commDataCollectionVO);
                }

                MemberCommDataColletionHandle.CommDataMemberCollectionAdd(_dataDic);
                b(null);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("更新会员行情出错，错误原因为：" + ex.Message);
            }

        }

        /// <summary>
        /// Applies the same gating as UpMemberDateHQ, but first requires QuoteMemoryData's
        /// ConnectStatus to be Connect. While disconnected, neither RefreshHqTime nor refreshHQ
        /// changes.
        /// </summary>
        private void UpDateHQ() //更新行情列表
        {
            if (QuoteMemoryData.GetInstance().ConnectStatus == EConnectStatus.Connect)
            {
                QuoteService.VO.CommDataQueryConditionVO _commDataQueryConditionVO = new QuoteService.VO.CommDataQueryConditionVO();

                if (null == hqQueryService)
                {
                    hqQueryService = new CommDataQueryService();
                }
                WaitCallback wc;

                if (refreshHQ || (DateTime.Now - RefreshHqTime).TotalSeconds > Config.RefreshHQMaxTime)
                {
                    RefreshHqTime = DateTime.Now;
                    refreshHQ = false;
                    wc = new WaitCallback(HQQueryCallback);
                    try
                    {
                        hqQueryService.QueryCommDataByAsync(_commDataQueryConditionVO, wc);
                    }
                    catch (Exception ex)
                    {
                        QuoteMemoryData.GetInstance().QuoteLogger.Error("更新行情出错，错误原因为：" + ex.Message);
                    }
                }

            }
        }

        private void HQQueryCallback(Object o)  //查询行情回调结果
        {
            SendOrPostCallback _callback = new SendOrPostCallback(HQQueryResult);
            synchronizationContest.Send(_callback, o);
        }

        private void HQQueryResult(Object o)  //查询行情回调结果2
        {
            if (o == null)
            {
                return;
            }
            try
            {
                // This handler uses "as", so a result of another type becomes null and returns
                // quietly. The member handler casts directly and throws instead.
                List<CommDataCollectionVO> _dataList = o as List<CommDataCollectionVO>;
                if (_dataList == null || _dataList.Count == 0)
                {
                    return;
                }


                this.refreshHQ = true;
                Dictionary<String, CommDataCollectionVO> _dataDic = new Dictionary<string, CommDataCollectionVO>();
                for (int i = 0; i < _dataList.Count; i++)
                {
                    CommDataCollectionVO _commDataCollectionVO = _dataList[i];
                    // A duplicate or null CommodityID throws from Add and is caught below, so
                    // CommDataCollectionAdd is not reached for that batch.
                    _dataDic.Add(_commDataCollectionVO.CommodityID, _commDataCollectionVO);
                }

                CommDataCollectionHandle.CommDataCollectionAdd(_dataDic);
                b(null);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("更新行情出错，错误原因为：" + ex.Message);
            }

        }
        #endregion

        #endregion

        #region 账户信息
        /// <summary>
        /// Starts the asynchronous account-info query, whose result reaches FillFirm through
        /// AddFirmInfoCallback. The Object parameter lets it serve as the SendOrPostCallback target
        /// in AddFirmFundsCallBack.
        /// </summary>
        private void AddFirmInfo(Object o) //查询账户信息(同步)
        {
            WaitCallback _wc = new WaitCallback(AddFirmInfoCallback);

            if (null == firmInfoQueryService)
            {
                firmInfoQueryService = new FirmInfoQueryService();
            }

            try
            {
                firmInfoQueryService.QueryFirmInfoByAsync(_wc);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询账户信息出错，错误原因为：" + ex.Message);
            }
        }
        private void AddFirmFundsCallBack(Object o)
        {
            // A finished funds query therefore triggers a fresh account-info query, so FillFirm
            // runs only after the funds query has completed.
            SendOrPostCallback _callback = new SendOrPostCallback(AddFirmInfo);
            synchronizationContest.Send(_callback, o);
        }

        /// <summary>
        /// Uses the same lazily created firmInfoQueryService as AddFirmInfo, but completes into
        /// AddFirmInfoLableCallback instead of FillFirm.
        /// </summary>
        private void QueryFirmInfoLable()//查询账户信息，在右侧显示
        {
            WaitCallback _wc = new WaitCallback(AddFirmInfoLableCallback);

            if (null == firmInfoQueryService)
            {
                firmInfoQueryService = new FirmInfoQueryService();
            }

            try
            {
                firmInfoQueryService.QueryFirmInfoByAsync(_wc);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询账户信息出错，错误原因为：" + ex.Message);
            }
        }
        /// <summary>
        /// This is the start of the funds-then-info chain: completion goes to AddFirmFundsCallBack,
        /// which calls AddFirmInfo.
        /// </summary>
        private void AddFirmFunds()  //查询会员资金(同步)
        {
            WaitCallback _wc = new WaitCallback(AddFirmFundsCallBack);

            if (null == firmFundsQueryService)
            {
                firmFundsQueryService = new FirmFundsQueryService();
            }

            try
            {
                firmFundsQueryService.QueryFirmFundsInfoByAsync(_wc);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("添加会员资金出错，错误原因：" + ex.Message);
            }
        }
        private void AddFirmInfoLableCallback(Object o)
        {
        }
        private void AddFirmInfoCallback(Object o)
        {
            SendOrPostCallback _callback = new SendOrPostCallback(FillFirm);
            synchronizationContest.Send(_callback, o);
        }

        private void FillFirm(Object o)//查询账户信息，回调方法，真正的填写Lable
        {
            // A null result leaves all labels as they were. A result that is not a
            // FirmInfoQueryResultVO throws at the cast and is logged.
            if (o == null)
            {
                return;
            }

            try
            {
                // The received object is stored in FirmInfoList before use, replacing the previous
                // account snapshot held in that field.
                FirmInfoList = (FirmInfoQueryResultVO)o;
                EIdentity _identitu = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                // Client figures mirror UpLableFirmInfo, except that equity comes from the
                // server's CurDayFL rather than from a floating total passed in.
                if (_identitu == EIdentity.Client)
                {
                    //初始资金
                    double _initFunds = BizController.CalculateInitFund(FirmInfoList.InitBalanceFunds, this.realMargin, 0, 0, this.floatingPT);
                    //已用保证金
                    double _holdingFund = BizController.CalculateHoldingFund(FirmInfoList.CurDayMargin, FirmInfoList.OrderFrozenFund, FirmInfoList.OtherFrozenFund);
                    //资金风险率
                    double _fundRisk = BizController.CalculateFundRisk(_initFunds, 0, _holdingFund);

                    labCurrentCapitalValue.Text = _initFunds.ToString("n2");

                    #region 当前权益颜色

                    if (FirmInfoList.CurDayFL > 0)
                    {
                        labCurDayFLValue.ForeColor = SysColors.UpColor;
                    }
                    else if (FirmInfoList.CurDayFL == 0)
                    {
                        labCurDayFLValue.ForeColor = SysColors.EqualsColor;
                    }
                    else
                    {
                        labCurDayFLValue.ForeColor = SysColors.DownColor;
                    }
                    #endregion

                    labCurDayFLValue.Text = FirmInfoList.CurDayFL.ToString("n2");
                    labCurRealFundValue.Text = BizController.CalculateRealFund(_initFunds, this.realMargin, FirmInfoList.OrderFrozenFund, 0).ToString("n2");
                    labCurDayMarginValue.Text = _holdingFund.ToString("n2");
                    labOrderFrozenMarginValue.Text = FirmInfoList.OrderFrozenMargin.ToString("n2");
                    labOrderFrozenFeeValue.Text = FirmInfoList.OrderFrozenFee.ToString("n2");
                    labFundRiskValue.Text = _fundRisk.ToString("p2");

                    #region 资金风险颜色

                    if (_fundRisk > 0)
                    {
                        labFundRiskValue.ForeColor = SysColors.UpColor;
                    }
                    else if (_fundRisk == 0)
                    {
                        labFundRiskValue.ForeColor = SysColors.UpColor;
                    }
                    else
                    {
                        labFundRiskValue.ForeColor = SysColors.DownColor;
                    }                    
                    #endregion
                }
                else if (_identitu == EIdentity.Member)
                {
                    // firmFundsList[0] is read below without a count check. An empty list throws
                    // ArgumentOutOfRangeException, which the catch logs. By then MemberType has
                    // already been reset to C, and the member labels are unchanged.
                    this.firmFundsList = (List<FirmFundsCollectionVO>)FirmFundsCollectionHandle.GetFirmFundsCollection();
                    if (null == firmFundsList)
                        return;
                    #region 品种类型
                    // The member type defaults to C; only "B", checked without regard to case,
                    // selects B.
                    QuoteMemoryData.GetInstance().MemberType = MemberType.C;
                    if (firmFundsList[0].MemberType != null)
                    {
                        switch (firmFundsList[0].MemberType.ToUpper())
                        {
                            case "C":
                                QuoteMemoryData.GetInstance().MemberType = MemberType.C;
                                break;
                            case "B":
                                QuoteMemoryData.GetInstance().MemberType = MemberType.B;
                                break;
                            default:
                                QuoteMemoryData.GetInstance().MemberType = MemberType.C;
                                break;
                        }
                    }
                    #endregion
                    // Member labels take values supplied by the query results: CurrentCapital for
                    // equity, and PureFL and RiskMargin from the first funds record.
                    // UpLableFirmInfo computes these locally instead.
                    labCurrentCapitalValue.Text = FirmInfoList.InitCapital.ToString("n2");

                    #region 当前权益颜色

                    if (FirmInfoList.CurDayTransferPL > 0)
                    {
                        labCurRealFundValue.ForeColor = SysColors.UpColor;
                    }
                    else if (FirmInfoList.CurDayTransferPL == 0)
                    {
                        labCurRealFundValue.ForeColor = SysColors.EqualsColor;
                    }
                    else
                    {
                        labCurRealFundValue.ForeColor = SysColors.DownColor;
                    }
                    #endregion

                    labCurDayFLValue.Text = FirmInfoList.CurrentCapital.ToString("n2");

                    labCurRealFundValue.Text = firmFundsList[0].PureFL.ToString("n2");

                    labCurDayMarginValue.Text = firmFundsList[0].RiskMargin.ToString("n2");

                    labOrderFrozenMarginValue.Text = BizController.CalculateHoldingFund(FirmInfoList.CurDayMargin, FirmInfoList.OrderFrozenFund, FirmInfoList.OtherFrozenFund).ToString("n2");

                    #region 资金风险颜色

                    if (FirmInfoList.FundRisk > 0)
                    {
                        labFundRiskValue.ForeColor = SysColors.UpColor;
                    }
                    else if (FirmInfoList.FundRisk == 0)
                    {
                        labFundRiskValue.ForeColor = SysColors.UpColor;
                    }
                    else
                    {
                        labFundRiskValue.ForeColor = SysColors.DownColor;
                    }                    
                    #endregion

                    // As in UpLableFirmInfo's member branch, the fund-risk ratio goes into
                    // labOrderFrozenFeeValue, and a negative ratio displays as 0.00%.
                    labOrderFrozenFeeValue.Text = FirmInfoList.FundRisk < 0 ? "0.00%" : FirmInfoList.FundRisk.ToString("p2");

                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("填充lable账户信息出错，错误原因为：" + ex.Message);
            }
        }
        #endregion

        #region 滤镜
        /// <summary>
        /// Asks IdentityStatus, created on first use, whether the current identity may use the
        /// menu. On refusal it shows the returned reason in a modal error box owned by this form
        /// and returns false. Any exception also returns false, but without a message.
        /// </summary>
        private bool identitystatus()  //控制按身份操作滤镜
        {
            try
            {
                if (null == identityStatus)
                    identityStatus = new IdentityStatus();
                string _reasons = "";

                bool _b = identityStatus.IdentityStatusToEnableMenu(out _reasons);
                if (!_b)
                {
                    MyMessageBox _divm = new MyMessageBox(_reasons, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                    _divm.Owner = this;
                    _divm.ShowDialog();
                    return _b;
                }
                return _b;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 按钮操作

        /// <summary>
        /// Marks every tab flag F2–F7 stale, so TabSelectMuch reloads whichever tab is selected
        /// regardless of elapsed time. It also clears refreshFlag.
        /// </summary>
        private void UpdateRefreshFlag()
        {
            this.refreshFlagF2 = true;
            this.refreshFlagF3 = true;
            this.refreshFlagF4 = true;
            this.refreshFlagF5 = true;
            this.refreshFlagF6 = true;
            this.refreshFlagF7 = true;

            this.refreshFlag = false;
        }

        private void tsbCreateWarehouse_Click(object sender, EventArgs e)
        {
            // The order dialog opens only when identitystatus allows it.
            bool _b = identitystatus();
            if (!_b)
            {
                return;
            }
            EIdentity _identitu = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

            // The button stays highlighted while the modal OpenOrder dialog is open and is reset
            // after it closes.
            this.btnOpenWarehouse.BackColor = SysColors.QutoTopButtonMoveBackColor;
            DialogForm.OpenOrder _frmOpenOrder = new DialogForm.OpenOrder(this);
            _frmOpenOrder.ShowDialog();

            // After a confirmed order, members also reload funds. Account info, holdings and the
            // current tab then reload. TabSelectMuch(null) uses its 5-second default, but the
            // flags just set force the reload anyway.
            if (_frmOpenOrder.IsButtonOKOrCancel)
            {
                if (_identitu == EIdentity.Member)
                {
                    QueryFirmFunds();
                }
                QueryFirmInfoLable();

                UpdateRefreshFlag();

                QueryMuchHold();
                TabSelectMuch(null);
            }

            this.btnOpenWarehouse.BackColor = SysColors.BackColor;
        }

        private void tsbCloseWarehouse_Click(object sender, EventArgs e)
        {
            bool _b = identitystatus();
            if (!_b)
            {
                return;
            }
            EIdentity _identitu = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

            this.btnCloseWarehouse.BackColor = SysColors.QutoTopButtonMoveBackColor;

            // The close dialog gets one entry per cached commodity. When no commodity collection
            // is cached, the dialog is not shown at all.
            Dictionary<String, CommodityCollectionVO> _commodityDic = (Dictionary<String, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

            if (null == _commodityDic || _commodityDic.Count == 0)
            {
                return;
            }

            DialogForm.CloseOrder _frmCloseOrder = new DialogForm.CloseOrder(this);
            _frmCloseOrder.CloseTradeType = QuoteService.Enum.ETradeType.ShiJiaDan;
            foreach (KeyValuePair<String, CommodityCollectionVO> _kv in _commodityDic)
            {
                QuoteTradeView.VO.CloseCommodityInfoVO _closeCommodityInfoVO = new QuoteTradeView.VO.CloseCommodityInfoVO();
                _closeCommodityInfoVO.CommodityID = _kv.Key;
                // With no held positions, the loop adds nothing, so the dialog opens with an empty
                // CloseCommodityInfoList.
                if (null == holdInfoVOList || holdInfoVOList.Count == 0)
                {
                    continue;
                }

                foreach (HoldInfoCollectionVO _holdInfoCollectionVO in holdInfoVOList)
                {
                    if (_holdInfoCollectionVO.CommodityID.Equals(_closeCommodityInfoVO.CommodityID))
                    {
                        // BuySell 1 sets CloseMaxSellQty and BuySell 2 sets CloseMaxBuyQty. If
                        // several holdings share a commodity and side, the last one's Quantity
                        // wins: 3 then 5 leaves 5.
                        if (_holdInfoCollectionVO.BuySell == 1)
                        {
                            _closeCommodityInfoVO.CloseMaxSellQty = _holdInfoCollectionVO.Quantity;
                        }
                        else if (_holdInfoCollectionVO.BuySell == 2)
                        {
                            _closeCommodityInfoVO.CloseMaxBuyQty = _holdInfoCollectionVO.Quantity;
                        }
                    }
                }
                _frmCloseOrder.CloseCommodityInfoList.Add(_kv.Key, _closeCommodityInfoVO);
            }

            _frmCloseOrder.ShowDialog();

            // Follows the same refresh sequence as after opening an order.
            if (_frmCloseOrder.IsCloseButtonOKOrCancel)
            {
                if (_identitu == EIdentity.Member)
                {
                    QueryFirmFunds();
                }
                QueryFirmInfoLable();

                UpdateRefreshFlag();

                QueryMuchHold();

                TabSelectMuch(null);
            }

            this.btnCloseWarehouse.BackColor = SysColors.BackColor;

        }

        private void tsbAlert_Click(object sender, EventArgs e)
        {
            EIdentity _identitu = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

            // Clients switch to tab 8 and members to tab 7. These are the indices that
            // TabSelectMuch maps to alert-info loading for each identity.
            if (_identitu == EIdentity.Client)
            {
                this.tabControlEx1.SelectedIndex = 8;
            }
            else if (_identitu == EIdentity.Member)
            {
                this.tabControlEx1.SelectedIndex = 7;
            }

            this.btnAlert.BackColor = SysColors.QutoTopButtonMoveBackColor;
            DialogForm.AlertSet _frmAlertSet = new QuoteTradeView.DialogForm.AlertSet(this);
            _frmAlertSet.ShowDialog();
            // Alert info is reloaded after the dialog closes, whatever the user chose in it.
            QueryAlertInfo();
            this.btnAlert.BackColor = SysColors.BackColor;
        }

        private void tsbConfig_Click(object sender, EventArgs e)
        {
            this.btnConfig.BackColor = SysColors.QutoTopButtonMoveBackColor;
            DialogForm.UserSet _frmUserSet = new QuoteTradeView.DialogForm.UserSet(this);
            _frmUserSet.ShowDialog();
            this.btnConfig.BackColor = SysColors.BackColor;
        }

        #endregion

        #region 行情按钮操作
        private void btnHQAnalyze_Click(object sender, EventArgs e)
        {
            // The message is addressed from MainForm to RealTimeAnalyzeForm, and its payload is
            // the string "true".
            UtilSendMessage.SendMessage.MessageInfoVO vo = new UtilSendMessage.SendMessage.MessageInfoVO();
            vo.SendFormName = UtilSendMessage.Enum.EFormName.MainForm;
            vo.FormName = UtilSendMessage.Enum.EFormName.RealTimeAnalyzeForm;
            vo.MessageType = 1041;
            vo.MessageFormat = UtilSendMessage.Enum.EMessageFormat.String;
            vo.MessageContent = "true";
            UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(vo);
        }
        #endregion

        /// <summary>
        /// 锁屏方法
        /// </summary>
        public void LockSet(bool type)
        {
        }

        private void tabControlEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabSelect(Config.TabpageRefreshTime);
        }

        /// <summary>
        /// Reloads the selected tab's data when its refresh flag is set or when at least _maxMinute
        /// seconds have passed since RefreshTime. The argument, if given, is parsed as that
        /// threshold, so "10" means 10 seconds, and null keeps 5. RefreshTime is shared by all
        /// tabs, so a reload on one tab restarts the interval for the others.
        /// </summary>
        private void TabSelectMuch(Object o)
        {
            try
            {
                double _maxMinute = 5;

                if (null != o)
                {
                    _maxMinute = ConvertType.StrToDouble(o.ToString());
                }

                // Nothing reloads while disconnected.
                if (QuoteMemoryData.GetInstance().ConnectStatus != EConnectStatus.Connect)
                {
                    return;
                }

                EIdentity _identitu = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                switch (this.tabControlEx1.SelectedIndex)
                {
                    case 0://当日委托

                        // Tab 0 always reloads hold details first. Clients then reload orders, and
                        // members reload the customer and member-funds grids. RefreshTime is reset
                        // only inside an identity branch.
                        if (this.refreshFlagF2 ||
                           (DateTime.Now - RefreshTime).TotalSeconds >= _maxMinute)
                        {
                            QueryMuchHoldDetailF2();
                            if (_identitu == EIdentity.Client)
                            {

                                QueryMuchOrderF2();
                                RefreshTime = DateTime.Now;
                            }
                            else if (_identitu == EIdentity.Member)
                            {
                                UpdateCustomerDataGrid();
                                UpdateMemberFundsDataGrid();
                                RefreshTime = DateTime.Now;
                            }

                        }


                        break;
                    case 1://历史委托
                        if (this.refreshFlagF3 ||
                            (DateTime.Now - RefreshTime).TotalSeconds >= _maxMinute)
                        {
                            QueryMuchOrderF3();
                            RefreshTime = DateTime.Now;
                        }
                        break;
                    case 2://当日成交

                        if (this.refreshFlagF4 ||
                            (DateTime.Now - RefreshTime).TotalSeconds >= _maxMinute)
                        {
                            QueryMuchTrade();
                            RefreshTime = DateTime.Now;
                        }
                        break;
                    case 3://历史成交
                        if (this.refreshFlagF5 ||
                            (DateTime.Now - RefreshTime).TotalSeconds >= _maxMinute)
                        {
                            QueryMuchHoldDetailF2();
                            RefreshTime = DateTime.Now;
                        }
                        break;
                    case 4://当日持仓
                        if (this.refreshFlagF6 ||
                            (DateTime.Now - RefreshTime).TotalSeconds >= _maxMinute)
                        {
                            QueryMuchHold();
                            RefreshTime = DateTime.Now;
                        }
                        break;
                    case 5://账户信息
                        // This is the only case here that clears its own flag after reloading.
                        if (this.refreshFlagF7 ||
                            (DateTime.Now - RefreshTime).TotalSeconds >= _maxMinute)
                        {
                            if (_identitu == EIdentity.Member)
                            {
                                // Members reload funds before account info, while clients reload
                                // only account info.
                                this.QueryFirmFunds();
                            }
                            
                                this.QueryFirmInfo();
                            
                            RefreshTime = DateTime.Now;
                            refreshFlagF7 = false;

                        }
                        break;
                    case 6://商品列表
                        // Tabs 6 to 8 have no flag or time check and reload on every call.
                        QueryCommodityInfo();
                        break;
                    case 7://交割申请栏
                        // Tab 7 loads delivery applications for clients but alert info for
                        // members, matching the index chosen in tsbAlert_Click.
                        if (_identitu == EIdentity.Client)
                        {
                            this.QueryDeliveryApplyF9();
                        }
                        else if (_identitu == EIdentity.Member)
                        {
                            this.QueryAlertInfo();
                        }
                        break;
                    case 8: //预警资料
                        QueryAlertInfo();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure in a tab query is logged and ends this refresh.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("查询Tab页数据出错，错误原因为：" + ex.Message);
            }

        }
    }
}
