/*
 * Represents the firm_info response, which has one result object and no row list. ToString prints
 * the protocol banner and then that result.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO
{
    /// <summary>
    /// 会员信息查询响应VO
    /// </summary>
    public class FirmInfoResponseVO : ResponseVO
    {
        /// <summary>
        /// Backing field that the Result getter returns as it is.
        /// </summary>
        private FirmInfoResultVO RESULT;

        public FirmInfoResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.firm_info.ToString();
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            // A null result renders as the literal RESULT为null, so this method never calls
            // ToString on a null result.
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
    }
}
