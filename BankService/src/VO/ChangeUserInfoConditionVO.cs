using System;

namespace BankService.VO
{
    /// <summary>
    /// 修改银行账户信息条件VO
    /// </summary>
    public class ChangeUserInfoConditionVO
    {
        /// <summary>
        /// 用户类型
        /// </summary>
        public String UserType;
        /// <summary>
        /// 证件类型
        /// </summary>
        public String CardType;
        /// <summary>
        /// 证件号
        /// </summary>
        public String CardID;
        /// <summary>
        /// 账户名称
        /// </summary>
        public String AccountName;
    }
}
