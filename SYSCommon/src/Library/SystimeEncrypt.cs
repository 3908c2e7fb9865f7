/*
 * Derives a check code from the last serial number; for example, 2 gives (2*31+17)%1000003 = 79.
 */
namespace SYSCommon.Library
{
    /// <summary>
    /// 系统时间查询的校验码：由上次应答的流水号算出，服务器据此确认请求来自同一会话
    /// </summary>
    public class SystimeEncrypt
    {
        /// <summary>
        /// 计算校验码
        /// </summary>
        public long Encrpt(long lastNumber)
        {
            return (lastNumber * 31 + 17) % 1000003;
        }
    }
}
