namespace BankService.VO
{
    /// <summary>
    /// Condition for a bank balance query, identified by bank ID and both passwords.
    /// </summary>
    public class BalanceQueryConditionVO
    {
        /// <summary>
        /// 银行编号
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
    }
}
