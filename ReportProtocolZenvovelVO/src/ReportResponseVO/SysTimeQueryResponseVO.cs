/*
 * Holds the system-time reply, whose only content is the RESULT section, exposed read-only through
 * Result. SetProtocolName uses the same systime_query name as the request, so both banners match.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResultVO;

namespace ReportProtocol.Zenvovel.VO.ReportResponseVO
{
    /// <summary>
    /// 系统时间查询响应VO
    /// </summary>
    public class SysTimeQueryResponseVO : ResponseVO
    {
        #region 变量
        private SysTimeQueryResultVO RESULT;
        #endregion

        #region Get方法
        /// <summary>
        /// 响应结果
        /// </summary>
        public SysTimeQueryResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("##########" + protocolName + "##########\r\n");
            // A reply with no result section still prints the banner, followed by the marker text,
            // rather than failing on a null RESULT.
            if (RESULT != null)
            {
                s.Append(RESULT.ToString());
            }
            else
            {
                s.Append("RESULT为null");
            }
            return s.ToString();
        }

        /// <summary>
        /// 装载返回协议名
        /// </summary>
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.systime_query.ToString();
        }
    }
}
