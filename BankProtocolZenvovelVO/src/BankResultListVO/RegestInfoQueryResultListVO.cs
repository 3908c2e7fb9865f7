/*
 * Wraps the bound account list in REC. The property returns the same list instance, so changes
 * through RegestInfoList alter REC, and it returns null until REC is assigned.
 */
using System.Collections.Generic;

using BankProtocol.Zenvovel.VO.BankInfoVO;

namespace BankProtocol.Zenvovel.VO.BankResultListVO
{
    /// <summary>
    /// 绑定账户查询接口响应VO
    /// </summary>
    public class RegestInfoQueryResultListVO
    {
        /// <summary>
        /// 绑定账户列表
        /// </summary>
        private List<RegestInfoVO> REC;

        /// <summary>
        /// 绑定账户列表
        /// </summary>
        public List<RegestInfoVO> RegestInfoList
        {
            get
            {
                return REC;
            }
        }
    }
}
