/*
 * Base for query handlers: it keeps the main IssueTrade form, a string-keyed commodity cache and
 * one pre-created client per query service, and declares each query operation as a virtual method
 * that does nothing. Subclasses override the operations they support, so a query that is not
 * overridden is a silent no-op and SysTimeQuerySync returns null. Construction also starts the
 * order query service listening, so every handler begins listening as soon as it exists.
 */
using IssueProtocol.Zenvovel.VO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using System.Collections.Generic;

namespace IssueTradeView.Handle
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to this assembly; the step
    /// numbers in its regions only group the operations, since nothing here calls them in that
    /// order.
    /// </summary>
    class QueryDataAbstract
    {
        #region 基类成员变量

        /// <summary>
        /// Empty on creation; nothing in this class writes to it, so any filling is left to
        /// subclasses.
        /// </summary>
        internal Dictionary<string,
                            CommodityResultCollectionVO> commodityData
                          = new Dictionary<string, CommodityResultCollectionVO>();

        internal IssueTrade mainForm;
        /// <summary>
        /// C# runs field initializers before the constructor body, so orderQueryService already
        /// exists when ListenStart is called even though it is declared further down.
        /// </summary>
        public QueryDataAbstract(IssueTrade issueTrade)
        {
            this.mainForm = issueTrade;
            orderQueryService.ListenStart();
        }

        /// <summary>
        /// Each client is created by a field initializer, so every handler instance owns its own
        /// set of clients.
        /// </summary>
        protected IssueService.Service.CommodityInfoQueryService commodityInfoQueryService = new IssueService.Service.CommodityInfoQueryService();
        protected IssueService.Service.FirmInfoQueryService firmInfoQueryService = new IssueService.Service.FirmInfoQueryService();
        /// <summary>
        /// Unlike the other clients this one is protected internal, so code elsewhere in the
        /// assembly can reach it through a handler instance.
        /// </summary>
        protected internal IssueService.Service.TradeDetailQueryService tradeDetailQueryService = new IssueService.Service.TradeDetailQueryService();
        protected IssueService.Service.OrderQueryService orderQueryService = new IssueService.Service.OrderQueryService();
        protected IssueService.Service.HoldSumQueryService holdSumQueryService = new IssueService.Service.HoldSumQueryService();
        protected IssueService.Service.HoldDetailQueryService holdDetailQueryService = new IssueService.Service.HoldDetailQueryService();
        protected IssueService.Service.CommDataQueryService commDataQueryService = new IssueService.Service.CommDataQueryService();
        protected IssueService.Service.TradeSumQueryService tradeSumQueryService = new IssueService.Service.TradeSumQueryService();
        protected IssueService.Service.SysTimeQueryService sysTimeQueryService = new IssueService.Service.SysTimeQueryService();
        protected IssueService.Service.SystemStatusQueryService systemStatusQueryService = new IssueService.Service.SystemStatusQueryService();
        protected IssueService.Service.IssueOperateService.IssueTrustplanQueryService issueTrustplanQueryService = new IssueService.Service.IssueOperateService.IssueTrustplanQueryService();
        protected IssueService.Service.IssueOperateService.IssueTrustapplyQueryService issueTrustapplyQueryService = new IssueService.Service.IssueOperateService.IssueTrustapplyQueryService();
        protected IssueService.Service.IssueOperateService.IssueCommodityQueryService issueCommodityQueryService = new IssueService.Service.IssueOperateService.IssueCommodityQueryService();
        protected IssueService.Service.IssueOperateService.IssuePurchaseorderQueryService issuePurchaseorderQueryService = new IssueService.Service.IssueOperateService.IssuePurchaseorderQueryService();
        protected IssueService.Service.IssueOperateService.IssuePurchasetradeQueryService issuePurchasetradeQueryService = new IssueService.Service.IssueOperateService.IssuePurchasetradeQueryService();
        protected IssueService.Service.IssueOperateService.IssueRatioassignQueryService issueRatioassignQueryService = new IssueService.Service.IssueOperateService.IssueRatioassignQueryService();
        protected IssueService.Service.IssueOperateService.IssueRadiotradeQueryService issueRadiotradeQueryService = new IssueService.Service.IssueOperateService.IssueRadiotradeQueryService();
        protected IssueService.Service.IssueOperateService.IssuesPecassignOrderQueryService issuesPecassignOrderQueryService = new IssueService.Service.IssueOperateService.IssuesPecassignOrderQueryService();
        protected IssueService.Service.IssueOperateService.IssueSpecassignTradeQueryService issueSpecassignTradeQueryService = new IssueService.Service.IssueOperateService.IssueSpecassignTradeQueryService();
        protected IssueService.Service.IssueOperateService.ReissueCommodityQueryService reissueCommodityQueryService = new IssueService.Service.IssueOperateService.ReissueCommodityQueryService();
        protected IssueService.Service.IssueOperateService.ReissueApplyQueryService reissueApplyQueryService = new IssueService.Service.IssueOperateService.ReissueApplyQueryService();
        protected IssueService.Service.IssueOperateService.ReissueTradeQueryService reissueTradeQueryService = new IssueService.Service.IssueOperateService.ReissueTradeQueryService();
        protected IssueService.Service.IssueOperateService.IssueEnableDeliveryQueryService issueEnableDeliveryQueryService = new IssueService.Service.IssueOperateService.IssueEnableDeliveryQueryService();
        protected IssueService.Service.IssueOperateService.IssueDeliveryQueryService issueDeliveryQueryService = new IssueService.Service.IssueOperateService.IssueDeliveryQueryService();

        protected IssueService.Service.IssueOperateService.IssueEnableTransferQueryService issueEnableTransferQueryService = new IssueService.Service.IssueOperateService.IssueEnableTransferQueryService();
        protected IssueService.Service.IssueOperateService.IssueTransferQueryService issueTransferQueryService = new IssueService.Service.IssueOperateService.IssueTransferQueryService();

        #endregion

        #region 方法

        #region step0 commodity
        public virtual void CommodityQuery() { }
        #endregion

        #region step1 comminfo
        public virtual void CommDataQuery() { }
        #endregion

        #region step2 order
        /// <summary>
        /// This order query has its own step, apart from the step6 order queries below; both are
        /// empty here.
        /// </summary>
        public virtual void ConditionOrderQuery() { }
        #endregion

        #region step3 firminfo
        public virtual void FirmInfoQuery() { }
        #endregion

        #region step4 position
        public virtual void HoldDetailQuery() { }
        /// <summary>
        /// The Try variants are separate virtual hooks; here they do nothing just like the plain
        /// queries, and any relation between the two is left to subclasses.
        /// </summary>
        public virtual void TryHoldDetailQuery() { }
        public virtual void HoldSumQuery() { }
        public virtual void TryHoldSumQuery() { }
        #endregion

        #region step5 trade
        public virtual void TradeDetailQuery() { }
        public virtual void TradeSumQuery() { }
        public virtual void TryTradeSumQuery() { }
        #endregion

        #region step6 order
        public virtual void RevokedQuery() { }
        public virtual void UntradeQuery() { }
        public virtual void OrderTradeQuery() { }
        public virtual void OrderQuery() { }
        #endregion

        #region 方法 step7 SysTime
        /// <summary>
        /// Unlike the other queries this one returns a response object; the default returns null,
        /// so callers on a handler that does not override it must handle null.
        /// </summary>
        public virtual IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.SysTimeQueryResponseVO SysTimeQuerySync() { return null; }
        public virtual void SysTimeQuery() { }
        #endregion

        #region 方法 step8 SysStatus
        public virtual void SysStatusQuery() { }
        #endregion

        #region 方法 step9 期转现
        /// <summary>
        /// Fourteen empty hooks for the issue operation queries, one beside each group of service
        /// clients declared above.
        /// </summary>
        public virtual void IssueTrustplanQuery() { }
        public virtual void IssueTrustApplyQuery() { }
        public virtual void IssueCommodityQuery() { }
        public virtual void IssuePurchaseOrderQuery() { }
        public virtual void IssuePurchaseTradeQuery() { }
        public virtual void IssueRatioAssignQuery() { }
        public virtual void IssueRatioTradeQuery() { }
        public virtual void IssueSpecAssignOrderQuery() { }
        public virtual void IssueSpecAssignTradeQuery() { }
        public virtual void ReissueCommodityQuery() { }
        public virtual void ReissueApplyQuery() { }
        public virtual void ReissueTradeQuery() { }
        public virtual void IssueEnableDeliveryQuery() { }
        public virtual void IssueDeliveryQuery() { }

        #endregion

        #region 方法 交收转让

        /// <summary>
        /// Empty hooks for the two transfer queries, matching the two transfer service clients
        /// above.
        /// </summary>
        public virtual void IssueEnableTransferQuery() { }
        public virtual void IssueTransferQuery() { }

        #endregion

        #endregion
    }
}
