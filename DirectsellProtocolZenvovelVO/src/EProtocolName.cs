namespace DirectsellProtocol.Zenvovel.VO
{
    /// <summary>
    /// <p>功能描述：协议节点名枚举</p>
    /// The member name is the protocol name on the wire (ToString), so renaming one changes the
    /// name the server receives.
    /// </summary>
    public enum EProtocolName
    {
        //交易
        firm_info,//会员信息查询
        firm_sum_info,//会员账户统计查询
        order_wd,//委托撤单
        trade_query,//成交明细查询
        trade_sum_query,//成交汇总查询
        trade_sum_query_max,//可委托汇总及最大可委托
        systime_query,//系统时间查询
        sysstatus_query,//系统状态查询
        holddetail_query,//持仓明细查询
        commodity_data_query,//行情查询
        commodity_query,//商品基础信息查询
        directfirm_commodity_query,//报价商品信息查询
        commodity_bid_query,//挂牌商品查询
        lock_hold_record,//锁定持仓
        unlock_hold_record,//解锁持仓

        //交收
        breed_prop_query,//品种属性查询
        delist_order,//摘牌委托
        dlvr_bill_query,//仓单详情查询
        dlvr_billlist_query,//仓单列表查询
        dlvr_hold_query,//交收持仓查询
        dlvr_order_query,//交收委托查询
        dlvr_quotation,//交收行情查询
        dlvr_settleapp_add,//交收申请
        dlvr_settleapp_del,//撤销交收申请
        dlvr_settleapply_query,//交收申请查询
        dlvr_settlematch_op,//交收配对操作
        dlvr_settlematch_query,//交收配对查询
        dlvr_time_query,//交收节点时间查询
        dlvrstatus_query,//交收状态查询
        dlvr_withdraw,//交收委托撤单
        gage_apply_cancel,//撤销抵押申请
        gage_apply_query//抵押申请查询
    }
}
