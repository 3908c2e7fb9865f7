namespace SaleProtocol.Zenvovel.VO
{
	/// <summary>
	/// <p>功能描述：协议节点名枚举</p>
	/// </summary>
	public enum EProtocolName
    {//发行子系统
		/// <summary>
		/// Members have no explicit values, so each one's number is its position, with firm_info at
		/// 0. Inserting or reordering members shifts every later number. Request classes use the
		/// member name through ToString as the protocol name, so renaming a member changes what the
		/// service receives.
		/// </summary>
		firm_info,//会员交易商信息
		firm_sum_info,//会员交易商资金信息
		order,//报价单
		order_wd,//报价撤消单
		trade_query,//成交单查询
		systime_query,//系统时间查询
		my_order_query,//当前报价单查询
		hold_query, //持仓查询
		holddetail_query,//持仓明细查询
		commodity_data_query,//交易参数列表
		commodity_query,//品种信息集查询
		query_buyorsell_quantity,//买卖持仓量统计
		trade_sum_query,//(会员/交易商)交易汇总
		sysstatus_query,//系统状态查询
		conditionorder_query,//条件单当前报价单查询
		conditionorder,//条件单
		conditionorder_wd,//条件单撤消单
		issue_trustplan_query,//发行现货交易方案查询
		warehouse_query,//仓库信息查询
		issue_trust_bill_query,//仓单查询
		issue_trust_apply,//现货申请
		issue_trustapply_query,//现货申请查询
		issue_trustapply_revoke,//撤销现货申请
		trust_commodity_query,//现货认购品种查询
		trust_purchase_maxqty_query,//现货认购委托前最大可认购量查询
		trust_purchase,//现货认购委托
		trust_deletepurchase,//现货认购委托撤销
		trust_purchaseorder_query,//现货认购报价单查询
		trusttrade_query,//现货成交记录查询

		//发行子系统
		issue_ratioassign_query,//比例配售策略查询
		issue_ratioassign_maxqty_query,//比例配售指标可等值标准仓单数量查询
		issue_ratioassign_sure,//比例配售指标确认
		issue_radiotrade_query,//用户期转现交易记录查询

		//竞价指标交易主协议
		issue_specassign_order_query,//竞价指标交易报价单查询
		issue_specassign_trade_query,//竞价指标交易成交单查询
		issue_commodity_query,//竞价指标交易可交易品种列表查询
		issue_purchase_maxqty_query,//发行商最大购买量查询
		issue_apply,//发行申购
		issue_deletepurchase,//发行商申购撤销
		issue_apply_query,//发行申购记录查询
		issue_trade_query,//发行成交单记录查询

        issue_enable_delivery_query,//提货-可提货数量查询
        issue_warehouse_query,//获取交收仓库
        issue_verifycode_apply,//申请短信验证码

		//现货提货主协议
		issue_delivery_fund_apply,//提货货款收取筹码冻结
        issue_delivery_apply,//发起提货申请
        issue_delivery_query,//本人提货记录查询
        issue_delivery_sure,//本人提货记录智能确认
        issue_delivery_revoke,//撤销提货申请(未上传到交收系统)
        issueget_interval_num,//获取区间内配号
        issueget_labelled,//获取未使用配号
		/// <summary>
		/// The number-choosing request sends this name as it stands, with no issue_ prefix.
		/// </summary>
		submit_num,//获取编号选择
        //现货指标交收主协议
        issue_enable_transfer_query,//指标-可交收数量查询
        issue_transfer_fund_apply,//指标交收-货款收取、锁定筹码
        issue_transfer_apply,//发起指标交收申请
        issue_transfer_query,//本人交收申请记录查询
        issue_transfer_sure,//本人交收申请智能确认
        issue_transfer_revoke,//本人交收申请记录撤销
		issueget_selectnum,//获取有没有编号选择

        //直供子系统
        sell_commodity_query,//可卖现货查询
        my_pending_order_query,//委托盘详情查询
        commodity_hisprice_query,//商品历史价格查询
        specassign_confirm,//指定交收确认
        specassignupload_query,//指定交收确认查询
        holdtoscore_apply,//持仓转积分申请
        holdtoscorefee_query,//持仓转积分手续费查询
        holdtoscore_query,//持仓转积分查询
        presale_query,//预售查询
        issue_area_query_all,//全部区域查询
        issue_delivery_address_query,//个人交收地址查询
        issue_delivery_address_operate//个人交收地址操作
	}
}
