using System.Collections.Generic;

namespace SYSCommon.VO.CommonVO
{
    /// <summary>
    /// 用户登录后的信息
    /// </summary>
    public class UserLogoedInfoVO
    {
        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID { get; set; }

        /// <summary>
        /// 用户可用的系统编号
        /// </summary>
        public List<string> SysNOList { get; set; }
    }
}
