namespace ReportService.VO
{
    /// <summary>
    /// 报表查询条件：日期区间、分页和排序。各报表的条件VO都取这些字段。
    /// </summary>
    public class ReportConditionVO
    {
        /// <summary>
        /// 查询开始日期
        /// </summary>
        public string StartDate { get; set; }

        /// <summary>
        /// 查询结束日期
        /// </summary>
        public string EndDate { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int Curpage { get; set; }

        /// <summary>
        /// 每页显示记录数
        /// </summary>
        public long PageNum { get; set; }

        /// <summary>
        /// 查询排序域
        /// </summary>
        public string SortField { get; set; }

        /// <summary>
        /// 排序方向(1 为正序、-1 为逆序)
        /// </summary>
        public short SortDirect { get; set; }
    }
}
