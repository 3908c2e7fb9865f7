namespace ReportProtocol.Zenvovel.VO
{
    /// <summary>
    /// 报表协议名称。请求类以成员名（ToString）作为协议名，改名即改变发给服务器的名称。
    /// </summary>
    public enum EProtocolName
    {
        sale_kfirmrewardbill_report_query,//确认书现金返利查询
        sale_ration_report_query,//直供配售成功查询
        sale_temporaryorration_report_query,//直供配售委托查询
        toberationed_report_query,//直供待配售查询
        specassign_report_query,//发售定向配售记录
        spectrade_report_query,//发售定向配售成交
        /// <summary>
        /// SysTimeQueryRequestVO and SysTimeQueryResponseVO both take their protocol name from this
        /// member.
        /// </summary>
        systime_query//系统时间查询
    }
}
