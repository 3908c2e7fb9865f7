namespace BankService.VO
{
    /// <summary>
    /// 转账资金流水查询条件
    /// </summary>
    public class TransferFundsflowQueryConditionVO
    {
        /// <summary>
        /// 起始时间
        /// </summary>
        public string StartDate = null;
        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndDate = null;
        /// <summary>
        /// 当前页号
        /// </summary>
        public string CurPageNumber;
        /// <summary>
        /// 每页行数
        /// </summary>
        public string RowsOfPage;
    }
}
