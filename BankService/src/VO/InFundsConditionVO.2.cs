namespace BankService.VO
{
    /// <summary>
    /// 入金条件VO类
    /// </summary>
    public class InFundsConditionVO
    {
        /// <summary>
        /// 银行
        /// </summary>
        public string BankID;

        /// <summary>
        /// 资金密码
        /// </summary>
        public string FundPassword;

        /// <summary>
        /// 银行密码
        /// </summary>
        public string BankPassword;

        /// <summary>
        /// 资金池账户编号
        /// </summary>
        public string FundspoolNumber;

        /// <summary>
        /// 账户所属人
        /// </summary>
        public string BelongMan;

        /// <summary>
        /// 账户所属人类型
        /// </summary>
        public string BelongManType;

        /// <summary>
        /// 入金金额
        /// </summary>
        public string AmountMoney;
    }
}
