namespace BankService.VO
{
    /// <summary>
    /// 资金流水查询条件VO
    /// </summary>
    public class FundsflowQueryConditionVO
    {
        /// <summary>
        /// 查询起始日期
        /// </summary>
        public string StartDate;

        /// <summary>
        /// 查询结束日期
        /// </summary>
        public string EndDate;

        /// <summary>
        /// 查询请求的页码
        /// </summary>
        public long CurPageNumber;

        /// <summary>
        /// 查询每页记录数
        /// </summary>
        public long RowsOfPage;

        /// <summary>
        /// 排序字段
        /// </summary>
        public string SortField;

        /// <summary>
        /// 排序方向
        /// </summary>
        public short SortDirect;

        /// <summary>
        /// 资金池编码
        /// </summary>
        public string FundPoolIndex;
    }
}
