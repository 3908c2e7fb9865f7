using System;

namespace BankService.VO
{
    /// <summary>
    /// Deposit input, all held as text. AmountMoney is parsed to a double when the request is
    /// built.
    /// </summary>
    public class InFundsConditionVO
    {
        /// <summary>
        /// 金额(1元以上)
        /// </summary>
        public String AmountMoney;
        /// <summary>
        /// 银行账号
        /// </summary>
        public String BankID;
        /// <summary>
        /// 银行密码(可选)
        /// </summary>
        public String BankPassword;
        /// <summary>
        /// 资金账号
        /// </summary>
        public String FundspoolNumber;
        /// <summary>
        /// 资金密码
        /// </summary>
        public String FundPassword;
    }
}
