/*
 * Holds the reply to the member account summary query as a single result object and prints it for
 * display under a protocol-name header.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellTradeResultVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO
{
    /// <summary>
    /// 会员账户统计查询响应VO
    /// </summary>
    public class FirmSumInfoResponseVO : ResponseVO
    {
        /// <summary>
        /// 会员账户统计查询结果对象VO
        /// </summary>
        private FirmSumInfoResultVO RESULT;

        /// <summary>
        /// 会员账户统计查询结果对象VO
        /// </summary>
        public FirmSumInfoResultVO Result
        {
            get { return RESULT; }
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            // Unlike the replies that also carry a list, only one section follows the header here:
            // the result text or the RESULT为null marker.
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }

        protected override void SetProtocolName()
        {
            // Enum ToString gives firm_sum_info as the protocol text shown in the header.
            protocolName = EProtocolName.firm_sum_info.ToString();
        }
    }
}
