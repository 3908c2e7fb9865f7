using System;

namespace IssueService.Enum
{
    /// <summary>
    /// 登录用户标识符
    /// </summary>
    public enum EIdentity
    {
        /// <summary>
        /// 会员客户端(自营)
        /// </summary>
        Client = 0,
        /// <summary>
        /// 会员客户端(代理)
        /// </summary>
        Member = 1
    }
}
