namespace ReportService.VO
{
    /// <summary>
    /// 确认书现金返利查询条件
    /// </summary>
    public class SaleKFirmRewardBillHReportConditionVO : ReportConditionVO
    {
    }
}
