/*
 * Holds the reply to the systime_query protocol as a single SysTimeResponseResultVO, read-only
 * through Result. SetProtocolName stores the enum member's name in the inherited protocolName, and
 * ToString prints that name as its header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellTradeResultVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO
{
    /// <summary>
    /// 系统时间查询响应VO
    /// </summary>
    public class SysTimeQueryResponseVO : ResponseVO
    {
        private SysTimeResponseResultVO RESULT;

        public SysTimeResponseResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.systime_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The header becomes "##########systime_query##########" followed by a CRLF.
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                // A null result still gives output: the header plus this marker.
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
    }
}
