namespace ReportService.VO
{
    /// <summary>
    /// 直供待配售查询条件
    /// </summary>
    public class SaletoBeRationedReportConditionVO : ReportConditionVO
    {
    }
}
