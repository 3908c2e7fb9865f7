namespace BankService.VO
{
    /// <summary>
    /// 修改资金密码条件
    /// </summary>
    public class ChangeFundPasswordConditionVO
    {
        /// <summary>
        /// 原资金密码
        /// </summary>
        public string OldPassword = null;
        /// <summary>
        /// 新资金密码
        /// </summary>
        public string NewPassword = null;
    }
}
