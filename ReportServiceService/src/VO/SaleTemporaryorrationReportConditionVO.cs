namespace ReportService.VO
{
    /// <summary>
    /// 直供配售委托查询条件
    /// </summary>
    public class SaleTemporaryorrationReportConditionVO : ReportConditionVO
    {
    }
}
