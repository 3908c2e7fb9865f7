/*
 * Holds the reply to the gage_apply_cancel protocol as a single result, read-only through Result.
 * SetProtocolName stores the enum member's name in the inherited protocolName, and ToString prints
 * that name as its header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO
{
    /// <summary>
    /// 撤销抵押申请响应VO
    /// </summary>
    public class GageApplyCancelResponseVO : ResponseVO
    {
        private GageApplyCancelResultVO RESULT;

        public GageApplyCancelResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.gage_apply_cancel.ToString();
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The header becomes "##########gage_apply_cancel##########" followed by a CRLF.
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
