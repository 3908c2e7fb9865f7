
namespace BankService.VO
{
    /// <summary>
    /// 出金操作条件
    /// </summary>
    public class OutFundsConditionVO
    {
        /// <summary>
        /// 银行ID
        /// </summary>
        public string BankID = null;
        /// <summary>
        /// 资金密码
        /// </summary>
        public string FundPassword = null;
        /// <summary>
        /// 客户银行密码
        /// </summary>
        public string BankPassword = null;
        /// <summary>
        /// 资金池账号
        /// </summary>
        public string FundspoolNumber = null;
        /// <summary>
        /// 出金对象
        /// </summary>
        public string BelongMan = null;
        /// <summary>
        /// 出金对象类型
        /// </summary>
        public string BelongManType = null;
        /// <summary>
        /// 出金金额
        /// </summary>
        public string AmountMoney = null;
    }
}
