namespace BankService.VO
{
    using BankProtocol.Zenvovel.VO.BankInfoVO;

    /// <summary>
    /// 出入金流水查询条件VO
    /// </summary>
    public class InoutFundsflowQueryConditionVO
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
        public string CurPageNumber;

        /// <summary>
        /// 查询每页记录数
        /// </summary>
        public string RowsOfPage;

        /// <summary>
        /// 查询出入金类型
        /// </summary>
        public short OperationType;

        /// <summary>
        /// 转入转出银行账户
        /// </summary>
        public string TransferBankNo;

        /// <summary>
        /// 转入转出的状态
        /// </summary>
        public short State;
    }
}
