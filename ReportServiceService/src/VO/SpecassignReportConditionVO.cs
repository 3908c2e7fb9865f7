namespace ReportService.VO
{
    /// <summary>
    /// 发售定向配售记录查询条件
    /// </summary>
    public class SpecassignReportConditionVO : ReportConditionVO
    {
    }
}
