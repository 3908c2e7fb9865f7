namespace SYSCommon.VO.CommonVO
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfoVO
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// 身份类型
        /// </summary>
        public string IdentityType { get; set; }

        /// <summary>
        /// 登录后的信息，未登录时为 null
        /// </summary>
        public UserLogoedInfoVO UserLogoedInfo { get; set; }
    }
}
