namespace ReportService.VO
{
    /// <summary>
    /// 发售定向配售成交查询条件
    /// </summary>
    public class SpectradeReportConditionVO : ReportConditionVO
    {
    }
}
