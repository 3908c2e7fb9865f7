/*
 * Starts asynchronous server queries for the trading screen and routes each reply to the main
 * form. Most public query methods wrap a private callback in a WaitCallback and hand it, sometimes
 * with a condition object, to a query service field from the base class. When the service invokes
 * the callback with the reply object, the callback binds a fill method on the main form or on a
 * named query window and passes it, with the reply, to the form's synchronizationContest through
 * Send. SysTimeQuerySync instead returns its reply directly. Paired plain and Try methods share
 * one callback, so both of their replies land in the same place.
 */
using System.Threading;

namespace IssueTradeView.Handle
{
	/// <summary> 交易界面查询应答数据处理类
	/// </summary>
	internal class QueryData : QueryDataAbstract
	{
		/// <summary>
		/// Adds no state of its own; mainForm, the window dictionaries and the service fields used
		/// below are all reached through the base class.
		/// </summary>
		public QueryData(IssueTrade issueTrade):base(issueTrade)
		{
		}

		/*商品外围信息查询操作**************************************************************************************************/
		/// <summary>
		/// 查询商品外围信息.
		/// </summary>
		public override void CommodityQuery()
		{
			// A new condition object is sent with none of its fields set here, so the service
			// receives whatever defaults that type has.
			WaitCallback callback = new WaitCallback(this.CommodityQueryCallback);
			IssueService.VO.CommodityInfoQueryConditionVO condition = new IssueService.VO.CommodityInfoQueryConditionVO();
			commodityInfoQueryService.QueryCommodityInfoByAsync(condition, callback);
		}

		/// <summary>
		/// 异步查询商品外围信息的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void CommodityQueryCallback(object o)
		{
			// Runs on whatever thread the service calls back on; Send hands FillCommodityData and
			// the unchanged reply o to the form's context and waits until the fill has run before
			// this callback returns.
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.FillCommodityData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*商品外围信息查询操作**************************************************************************************************/

		/*条件单查询操作********************************************************************************************************/
		/// <summary>
		/// 条件单查询
		/// </summary>
		public override void ConditionOrderQuery()
		{
		}
		/*条件单查询操作********************************************************************************************************/

		/*会员信息查询操作******************************************************************************************************/
		/// <summary>
		/// 会员信息查询
		/// </summary>
		public override void FirmInfoQuery()
		{
			// Firm info needs no condition; the service only receives the callback.
			WaitCallback callback = new WaitCallback(this.FirmInfoQueryCallback);
			firmInfoQueryService.QueryFirmInfoByAsync(callback);
		}
		/// <summary>
		/// 异步会员信息查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void FirmInfoQueryCallback(object o)
		{
			// The window is looked up when the reply arrives, on the callback thread, not when the
			// query starts, so an entry named FirmInfo must exist by then.
			SendOrPostCallback callback = new SendOrPostCallback(mainForm.dataOrderQueryWindows["FirmInfo"].FillData);
			mainForm.synchronizationContest.Send(callback, o);
		}
		/*会员信息查询操作******************************************************************************************************/

		/*客户交易持仓明细查询操作**********************************************************************************************/
		/// <summary>
		/// 客户交易持仓明细查询
		/// </summary>
		 public override void HoldDetailQuery()
		{
			WaitCallback callback=new WaitCallback(this.HoldDetailQueryCallback);
			IssueService.VO.HoldDetailQueryConditionVO condition=new IssueService.VO.HoldDetailQueryConditionVO();
			// CommodityID is set to null explicitly, so the condition names no commodity.
			condition.CommodityID=null;
			// RecordCount is 10 for hold details, compared with 100 for trade details below;
			// changing it changes how many records the condition asks for.
			condition.RecordCount=10;
			holdDetailQueryService.QueryHoldDetailByAsync(condition,callback);
		}

        /// <summary>
        /// 客户交易持仓明细查询
        /// </summary>
        public override void TryHoldDetailQuery()
        {
            // Builds the same condition as HoldDetailQuery and uses the same callback; only the
            // service method differs, so replies from both end up in the HoldDetail window.
            WaitCallback callback = new WaitCallback(this.HoldDetailQueryCallback);
            IssueService.VO.HoldDetailQueryConditionVO condition = new IssueService.VO.HoldDetailQueryConditionVO();
            condition.CommodityID = null;
            condition.RecordCount = 10;
            holdDetailQueryService.TryQueryHoldDetailByAsync(condition, callback);
        }

		/// <summary>
		/// 异步客户交易持仓明细查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		 private void HoldDetailQueryCallback(object o)
		{
			// Shared by both hold detail queries, so any change here affects the plain and the Try
			// variant alike.
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOrderQueryWindows["HoldDetail"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		 
		/*客户交易持仓明细查询操作**********************************************************************************************/

		/*客户交易持仓汇总查询操作**********************************************************************************************/
		/// <summary>
		/// 客户交易持仓汇总查询
		/// </summary>
		public override void HoldSumQuery()
		{
			WaitCallback callback=new WaitCallback(this.HoldSumQueryCallback);
            // The hold sum condition sets only CommodityID, to null, and carries no record count.
            IssueService.VO.HoldSumQueryConditionVO condition = new IssueService.VO.HoldSumQueryConditionVO();
            condition.CommodityID = null;
			holdSumQueryService.QueryHoldByAsync(condition, callback);
		}

        /// <summary>
        /// 客户交易持仓汇总查询
        /// </summary>
        public override void TryHoldSumQuery()
        {
            // Mirrors HoldSumQuery with the Try service method; both feed HoldSumQueryCallback and
            // therefore the HoldSum window.
            WaitCallback callback = new WaitCallback(this.HoldSumQueryCallback);
            IssueService.VO.HoldSumQueryConditionVO condition = new IssueService.VO.HoldSumQueryConditionVO();
            condition.CommodityID = null;
            holdSumQueryService.TryQueryHoldByAsync(condition, callback);
        }

		/// <summary>
		/// 异步客户交易持仓汇总查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void HoldSumQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOrderQueryWindows["HoldSum"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*客户交易持仓汇总查询操作**********************************************************************************************/

		/*客户交易成交明细(历史成交)查询操作************************************************************************************/
		/// <summary>
		/// 客户交易成交明细(历史成交)查询
		/// </summary>
		 public override void TradeDetailQuery()
		{
			WaitCallback callback=new WaitCallback(this.TradeDetailQueryCallback);
			IssueService.VO.TradeDetailQueryConditionVO condition=new IssueService.VO.TradeDetailQueryConditionVO();
			// Asks for 100 records. This service takes the callback first and the condition
			// second, the reverse of the hold queries.
			condition.RecordCount=100;
			tradeDetailQueryService.QueryTradeAsync(callback,condition);
		}

		/// <summary>
		/// 异步客户交易成交明细(历史成交)查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void TradeDetailQueryCallback(object o)
		{
			// The window key is TradeDetailQuery, not the method name, and the lookup uses the
			// string exactly as written.
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOrderQueryWindows["TradeDetailQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*客户交易成交明细(历史成交)查询操作************************************************************************************/

		/*客户交易成交汇总(历史成交)操作****************************************************************************************/
		/// <summary>
		/// 客户交易成交汇总(历史成交)查询
		/// </summary>
		public override void TradeSumQuery()
		{
			WaitCallback callback=new WaitCallback(TradeSumQueryCallback);
			// Trade sum queries carry no condition; the service gets only the callback.
			tradeSumQueryService.QueryTradeSumAsync(callback);
		}

        /// <summary>
        /// Try variant of TradeSumQuery; both share TradeSumQueryCallback, so their replies fill
        /// the same TradeSum window.
        /// </summary>
        public override void TryTradeSumQuery()
        {
            WaitCallback callback = new WaitCallback(TradeSumQueryCallback);
            tradeSumQueryService.TryQueryTradeSumAsync(callback);
        }

		/// <summary>
		/// 异步客户交易成交汇总(历史成交)查询的回调方法。
		/// </summary>
		/// <param name="o"></param>
		private void TradeSumQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOrderQueryWindows["TradeSum"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*客户交易成交汇总(历史成交)操作****************************************************************************************/

		/*客户交易已撤委托操作**************************************************************************************************/
		/// <summary>
		/// 客户交易已撤委托
		/// </summary>
		public override void RevokedQuery()
		{
			WaitCallback callback=new WaitCallback(this.RevokedQueryCallback);
			// RevokedQuery, UntradeQuery, OrderTradeQuery and OrderQuery make the same
			// QueryOrderAsync call with no condition; only the callback differs, so each reply
			// goes to its own window: Revoked, UnTradeOrderQuery, TradeOrderQuery or OrderQuery.
			orderQueryService.QueryOrderAsync(callback);
		}

		/// <summary>
		/// 异步客户交易已撤委托的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void RevokedQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOrderQueryWindows["Revoked"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*客户交易已撤委托操作**************************************************************************************************/

		/*客户交易未成交委托查询操作********************************************************************************************/
		/// <summary>
		/// 客户交易未成交委托查询
		/// </summary>
		public override void UntradeQuery()
		{
			WaitCallback callback=new WaitCallback(this.UntradeQueryCallback);
			// Same service call as RevokedQuery; what makes this the unfilled-order query is only
			// the window its callback fills.
			orderQueryService.QueryOrderAsync(callback);
		}

		/// <summary>
		/// 异步客户交易未成交委托查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void UntradeQueryCallback(object o)
		{
			// The key uses the capitalisation UnTradeOrderQuery; the lookup matches that string,
			// not the method name.
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOrderQueryWindows["UnTradeOrderQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*客户交易未成交委托查询操作********************************************************************************************/

		/*客户交易当日委托成交查询操作******************************************************************************************/
		/// <summary>
		/// 客户交易当日委托成交查询
		/// </summary>
		public override void OrderTradeQuery()
		{
			WaitCallback callback=new WaitCallback(this.OrderTradeQueryCallback);
			// Again the shared order call; the callback directs the reply to the TradeOrderQuery
			// window.
			orderQueryService.QueryOrderAsync(callback);
		}

		/// <summary>
		/// 异步客户交易当日委托成交查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void OrderTradeQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOrderQueryWindows["TradeOrderQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*客户交易当日委托成交查询操作******************************************************************************************/

		/*客户交易当前委托(客户交易当日委托)查询操作**********************************************************************/

		/// <summary>
		/// 客户交易当前委托(客户交易当日委托)查询
		/// </summary>
		public override void OrderQuery()
		{
			WaitCallback callback=new WaitCallback(this.OrderQueryCallback);
			// The shared order call once more; OrderQueryCallback sends the reply to the
			// OrderQuery window.
			orderQueryService.QueryOrderAsync(callback);
		}

		/// <summary>
		/// 异步客户交易当前委托(客户交易当日委托)查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void OrderQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOrderQueryWindows["OrderQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*客户交易当前委托(客户交易当日委托)查询查询操作**********************************************************************/



		/*系统时间查询操作(和本客户端时间比较)********************************************************************************/
		/// <summary>
		/// 系统时间查询(同步)
		/// </summary>
		public override IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.SysTimeQueryResponseVO SysTimeQuerySync()
		{
			// Unlike the other queries, this returns the service's response to the caller with no
			// callback and no use of the synchronization context, so the caller handles the reply
			// on its own thread.
			return sysTimeQueryService.QuerySysTimeBySync();
		}

		/// <summary>
		/// 系统时间查询(异步)
		/// </summary>
		public override void SysTimeQuery()
		{
			WaitCallback callback=new WaitCallback(this.SysTimeQueryCallback);
			// The asynchronous time query delivers its reply to mainForm.GetSysTime rather than to
			// a query window.
			sysTimeQueryService.QuerySysTimeByAsync(callback);
		}

		/// <summary>
		/// 异步系统时间查询(异步)的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void SysTimeQueryCallback(object o)
		{
			// GetSysTime runs on the form's context, and Send waits for it, so the callback thread
			// stays busy until the form has taken the reply.
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.GetSysTime);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*系统时间查询操作(供客户端和系统时间同步使用)***********************************************************************/

		/*系统交易状态查询(供客户端刷新系统交易状态使用信息使用)*/
		/// <summary>
		/// 系统交易状态查询
		/// </summary>
		public override void SysStatusQuery()
		{
			WaitCallback callback=new WaitCallback(this.SystemStatusQueryServiceCallback);
			// The status reply also goes to a form method, GetSysStatus, instead of a query
			// window.
			systemStatusQueryService.SystemStatusQueryAsync(callback);
		}

		/// <summary>
		/// 异步系统交易状态查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void SystemStatusQueryServiceCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.GetSysStatus);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*系统交易状态查询*/

		//发行交易服务端接口查询

		/*发行计划信息(供发行申请和金额指定申购信息发布和扩缩股计划信息使用)*/
		/// <summary>
		/// 发行计划信息查询
		/// </summary>
		public override void IssueTrustplanQuery()
		{
			WaitCallback callback=new WaitCallback(this.IssueTrustplanQueryCallback);
			// From here on the callbacks look up windows in dataOperatorQueryWindows rather than
			// dataOrderQueryWindows, so each key must be registered in that dictionary.
			issueTrustplanQueryService.QueryIssueTrustplanByAsync(callback);
		}

		/// <summary>
		/// 异步发行计划信息查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void IssueTrustplanQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["IssueTrustplanQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*发行计划信息(供发行申请和金额指定申购信息发布和扩缩股计划信息使用)*/

		/*发行申请信息(供金额指定申购信息和比例分配申购信息发布和扩缩股使用)*/

		/// <summary>
		/// 发行申请信息查询
		/// </summary>
		public override void IssueTrustApplyQuery()
		{
			WaitCallback callback=new WaitCallback(this.IssueTrustApplyQueryCallback);
			// The apply query takes no condition; its callback fills the IssueTrustApplyQuery
			// window.
			issueTrustapplyQueryService.QueryIssueTrustapplyByAsync(callback);
		}

		/// <summary>
		/// 异步发行申请信息查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void IssueTrustApplyQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["IssueTrustApplyQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*发行申请信息(供金额指定申购信息和比例分配申购信息发布和扩缩股使用)*/

		/*发行商品查询(供比例配售申购发布查询所有的发行商品使用)*/
		/// <summary>
		/// 发行商品查询
		/// </summary>
		public override void IssueCommodityQuery()
		{
			WaitCallback callback=new WaitCallback(this.IssueCommodityQueryCallback);
			// Takes no condition; the reply fills the IssueCommodityQuery window.
			issueCommodityQueryService.QueryIssueCommodityByAsync(callback);
		}

		/// <summary>
		/// 异步发行商品查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void IssueCommodityQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["IssueCommodityQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*发行商品查询(供比例配售申购发布查询所有的发行商品使用)*/
        
		/*申购订单数据查询*/
		/// <summary>
		/// 申购订单数据查询
		/// </summary>
		public override void IssuePurchaseOrderQuery()
		{
			WaitCallback callback=new WaitCallback(this.IssuePurchaseOrderQueryCallback);
			// Takes no condition; the reply fills the IssuePurchaseOrderQuery window.
			issuePurchaseorderQueryService.QueryIssuePurchaseorderByAsync(callback);
		}

		/// <summary>
		/// 异步申购订单数据查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void IssuePurchaseOrderQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["IssuePurchaseOrderQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*申购订单数据查询*/

		/*申购成交数据查询*/
		/// <summary>
		/// 申购成交数据查询
		/// </summary>
		public override void IssuePurchaseTradeQuery()
		{
			WaitCallback callback=new WaitCallback(this.IssuePurchaseTradeQueryCallback);
			// Takes no condition; the reply fills the IssuePurchaseTradeQuery window.
			issuePurchasetradeQueryService.QueryIssuePurchasetradeByAsync(callback);
		}

		/// <summary>
		/// 异步申购成交数据查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void IssuePurchaseTradeQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["IssuePurchaseTradeQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*申购成交数据查询*/

		/*比例配售指定申购信息*/
		/// <summary>
		/// 比例配售指定申购信息
		/// </summary>
		public override void IssueRatioAssignQuery()
		{
			WaitCallback callback=new WaitCallback(this.IssueRatioAssignQueryCallback);
			// Takes no condition; the reply fills the IssueRatioAssignQuery window.
			issueRatioassignQueryService.QueryIssueRatioassignByAsync(callback);
		}

		/// <summary>
		/// 异步比例配售指定申购信息的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void IssueRatioAssignQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["IssueRatioAssignQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*比例配售指定申购信息*/

		/*比例配售申购成交信息*/
		/// <summary>
		/// 比例配售申购成交信息
		/// </summary>
		public override void IssueRatioTradeQuery()
		{
			WaitCallback callback=new WaitCallback(this.IssueRatioTradeQueryCallback);
			// The ratio trade reply comes from issueRadiotradeQueryService and fills the
			// IssueRatioTradeQuery window.
			issueRadiotradeQueryService.QueryIssueRadiotradeByAsync(callback);
		}

		/// <summary>
		/// 异步比例配售申购成交信息的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void IssueRatioTradeQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["IssueRatioTradeQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*比例配售申购成交信息*/

		/*金额指定申购信息*/
		/// <summary>
		/// 金额指定申购信息查询
		/// </summary>
		public override void IssueSpecAssignOrderQuery()
		{
			WaitCallback callback=new WaitCallback(this.IssueSpecAssignOrderQueryCallback);
			issuesPecassignOrderQueryService.QueryIssueSpecassignOrderByAsync(callback);
		}

		/// <summary>
		/// 异步金额指定申购信息查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void IssueSpecAssignOrderQueryCallback(object o)
		{
			// The window key IssuePecAssignQuery differs from the method name; the lookup uses the
			// string exactly as written, so searches must use this key.
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["IssuePecAssignQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*金额指定申购信息*/


		/*金额指定申购成交信息*/
		/// <summary>
		/// 金额指定申购成交信息
		/// </summary>
		public override void IssueSpecAssignTradeQuery()
		{
			WaitCallback callback=new WaitCallback(this.IssueSpecAssignTradeQueryCallback);
			issueSpecassignTradeQueryService.QueryIssueSpecassignTradeByAsync(callback);
		}

		/// <summary>
		/// 异步金额指定申购成交信息的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void IssueSpecAssignTradeQueryCallback(object o)
		{
			// Likewise keyed as IssuePecTradeQuery, not by the method name.
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["IssuePecTradeQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*金额指定申购成交信息*/


		/*扩缩股商品信息查询*/
		/// <summary>
		/// 扩缩股商品信息查询
		/// </summary>
		public override void ReissueCommodityQuery()
		{
			WaitCallback callback=new WaitCallback(this.ReissueCommodityQueryCallback);
			// Takes no condition; the reply fills the ReissueCommodityQuery window.
			reissueCommodityQueryService.QueryReissueCommodityByAsync(callback);
		}

		/// <summary>
		/// 异步扩缩股商品信息的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void ReissueCommodityQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["ReissueCommodityQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*扩缩股商品信息查询*/

		/*扩缩股申请数据查询*/
		/// <summary>
		/// 扩缩股申请数据查询
		/// </summary>
		public override void ReissueApplyQuery()
		{
			WaitCallback callback=new WaitCallback(this.ReissueApplyQueryCallback);
			// Takes no condition; the reply fills the ReissueApplyQuery window.
			reissueApplyQueryService.QueryReissueApplyByAsync(callback);
		}

		/// <summary>
		/// 异步扩缩股申请数据查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void ReissueApplyQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["ReissueApplyQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*扩缩股申请数据查询*/


		/*扩缩股成交数据查询*/
		/// <summary>
		/// 扩缩股成交数据查询
		/// </summary>
		public override void ReissueTradeQuery()
		{
			WaitCallback callback=new WaitCallback(this.ReissueTradeQueryCallback);
			// Takes no condition; the reply fills the ReissueTradeQuery window.
			reissueTradeQueryService.QueryReissueTradeByAsync(callback);
		}

		/// <summary>
		/// 异步扩缩股成交数据查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void ReissueTradeQueryCallback(object o)
		{
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["ReissueTradeQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*扩缩股成交数据查询*/

		/*可交收=未交收+未录入查询*/
		/// <summary>
		/// 可交收=未交收+未录入查询
		/// </summary>
		public override void IssueEnableDeliveryQuery()
		{
			WaitCallback callback=new WaitCallback(this.IssueEnableDeliveryQueryCallback);
			// IssueEnableDeliveryQuery and IssueDeliveryQuery both feed the IssueDeliveryQuery
			// window: this reply goes through FillData2, the other through FillData.
			issueEnableDeliveryQueryService.QueryIssueEnableDeliveryByAsync(callback);
		}

		/// <summary>
		/// 异步可交收=未交收+未录入查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void IssueEnableDeliveryQueryCallback(object o)
		{
			// Binds FillData2, not FillData, so this reply reaches the window through its second
			// fill method.
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["IssueDeliveryQuery"].FillData2);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*可交收=未交收+未录入查询*/


		/*交收功能模块查询*/
		/// <summary>
		/// 交收功能模块查询
		/// </summary>
		public override void IssueDeliveryQuery()
		{
			WaitCallback callback=new WaitCallback(this.IssueDeliveryQueryCallback);
			issueDeliveryQueryService.QueryIssueDeliveryByAsync(callback);
		}

		/// <summary>
		/// 异步交收功能模块查询的回调方法
		/// </summary>
		/// <param name="o"></param>
		private void IssueDeliveryQueryCallback(object o)
		{
			// Same window as the enable-delivery callback, but through FillData.
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["IssueDeliveryQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*交收功能模块查询*/

		/*可转让=已交收+已录入查询*/
		/// <summary>
		/// 可转让=已交收+已录入查询
		/// </summary>
		public override void IssueEnableTransferQuery()
		{
			WaitCallback callback=new WaitCallback(this.IssueTransferApplyCallback);
			// The callback is named IssueTransferApplyCallback, but it belongs to the
			// enable-transfer query and fills the IssueTransferQuery window through FillData2.
			issueEnableTransferQueryService.QueryIssueEnableTransferByAsync(callback);
		}

		/// <summary>
		/// 异步可转让=已交收+已录入查询
		/// </summary>
		/// <param name="o"></param>
		private void IssueTransferApplyCallback(object o)
		{
			// Shares the IssueTransferQuery window with IssueTransferQueryCallback; the two
			// replies are told apart only by FillData2 versus FillData.
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["IssueTransferQuery"].FillData2);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*可转让=已交收+已录入查询*/


		/*转让功能模块查询*/
		/// <summary>
		/// 转让功能模块查询
		/// </summary>
		public override void IssueTransferQuery()
		{
			WaitCallback callback=new WaitCallback(this.IssueTransferQueryCallback);
			issueTransferQueryService.QueryIssueTransferByAsync(callback);
		}

		/// <summary>
		/// 异步转让功能模块查询
		/// </summary>
		/// <param name="o"></param>
		private void IssueTransferQueryCallback(object o)
		{
			// Fills the same IssueTransferQuery window as the enable-transfer callback, but
			// through FillData.
			SendOrPostCallback callback=new SendOrPostCallback(mainForm.dataOperatorQueryWindows["IssueTransferQuery"].FillData);
			mainForm.synchronizationContest.Send(callback,o);
		}
		/*转让功能模块查询*/


		
	}
}
