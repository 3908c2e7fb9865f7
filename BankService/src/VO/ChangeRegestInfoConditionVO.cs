using System;

namespace BankService.VO
{
    /// <summary>
    /// 设定用户信息条件VO
    /// </summary>
    public class ChangeRegestInfoConditionVO
    {
        /// <summary>
        /// 银行账户
        /// </summary>
        public String BankID;
        /// <summary>
        /// 银行绑定卡号
        /// </summary>
        public String BankCardNumber;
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
        /// <summary>
        /// 固定电话
        /// </summary>
        public String PhoneNumber;
        /// <summary>
        /// 移动电话
        /// </summary>
        public String CellPhoneNumber;
        /// <summary>
        /// 绑定邮箱
        /// </summary>
        public String BoundEmail;
        /// <summary>
        /// 线上站点编号
        /// </summary>
        public String WebsiteNumber;
        /// <summary>
        /// 支付联行号 
        /// </summary>
        public String SubBunkName;
        /// <summary>
        /// 资金密码
        /// </summary>
        public String FundPassword;
    }
}
