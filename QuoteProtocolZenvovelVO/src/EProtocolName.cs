namespace QuoteProtocol.Zenvovel.VO
{
	/// <summary>
	/// Members have implicit values in declaration order, and their names become protocolName
	/// through ToString(). Renaming a member changes that name. Inserting a member shifts the
	/// numeric value of every member after it.
	/// </summary>
	public enum EProtocolName
	{
        /// <summary>
		/// 取得会员基本信息
		/// </summary>
		firm_info,
        /// <summary>
        /// MO推送请求
        /// </summary>
        orders,
        /// <summary>
        /// 系统向交易客户端推送行情
        /// </summary>
        orderx,
        /// <summary>
        /// 当前委托查询
        /// </summary>
        order_wd,
        /// <summary>
        /// 成交查询
        /// </summary>
        my_order_query,
        /// <summary>
        /// 资金查询
        /// </summary>
        trade_query,
        /// <summary>
        /// 会员当前持有查询
        /// </summary>
        hold_query,
        /// <summary>
        /// 会员持有明细查询
        /// </summary>
        holddetail_query,
        /// <summary>
        /// 商品行情查询
        /// </summary>
        commodity_query,
        /// <summary>
        /// 设置止损止盈
        /// </summary>
        set_loss_profit,
        /// <summary>
        /// 撤消止损止盈inf
        /// </summary>
        withdraw_loss_profit,
        /// <summary>
        /// 取得会员资金信息
        /// </summary>
        firmfunds_info,
        /// <summary>
        /// 个人委托查询
        /// </summary>
        customer_order_query,
        /// <summary>
        /// 特殊会员查询
        /// </summary>
        otherfirm_query,
        /// <summary>
        /// 全场持仓查询
        /// </summary>
        firmhold_sum,
        /// <summary>
        /// 系统状态查询
        /// </summary>
        sysstatus_query,
        /// <summary>
        /// 查询交割订货
        /// </summary>
        delivery_query,
        /// <summary>
        /// 交割申请
        /// </summary>
        delivery_apply,
        /// <summary>
        /// 退市、撤销
        /// </summary>
        delivery_withdraw,
        /// <summary>
        /// 仓单查询
        /// </summary>
        delivery_bill_query,
        /// <summary>
        /// 支付
        /// </summary>
        payment
	}
}
