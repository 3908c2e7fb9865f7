namespace TimebargainProtocol.Zenvovel.VO
{
    /// <summary>
    /// <p>功能描述：协议节点名枚举</p>
    /// The member name is the protocol name on the wire (ToString). The trade names are Issue's,
    /// the delivery names Directsell's.
    /// </summary>
    public enum EProtocolName
    {
        //交易
        firm_info,//会员信息查询
        firm_sum_info,//会员账户统计查询
        order,//委托
        order_wd,//委托撤单
        trade_query,//成交明细查询
        trade_sum_query,//成交汇总查询
        systime_query,//系统时间查询
        sysstatus_query,//系统状态查询
        my_order_query,//委托查询
        hold_query,//持仓汇总查询
        holddetail_query,//持仓明细查询
        commodity_data_query,//行情查询
        commodity_query,//商品基础信息查询
        directfirm_commodity_query,//报价商品信息查询
        query_buyorsell_quantity,//买卖盘总量查询
        marketinfo_query,//市场信息查询

        //交收
        breed_prop_query,//品种属性查询
        delist_order,//摘牌委托
        dlvr_quotation,//交收行情查询
        dlvr_time_query,//交收节点时间查询
        dlvr_order_query,//交收委托查询
        dlvrstatus_query,//交收状态查询
        dlvr_withdraw,//交收委托撤单
        gage_billqty_query,//抵押仓单数量查询
        order_dlvr_prop_query,//交收委托属性查询
        order_dlvr//交收委托
    }
}
