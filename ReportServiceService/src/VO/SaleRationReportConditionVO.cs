namespace ReportService.VO
{
    /// <summary>
    /// 直供配售成功查询条件
    /// </summary>
    public class SaleRationReportConditionVO : ReportConditionVO
    {
    }
}
