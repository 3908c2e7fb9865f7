/*
 * Holds the reply to the unlock-position request as one result object and prints it below a header
 * made from protocolName.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellTradeResultVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO
{
    /// <summary>
    /// 解锁持仓
    /// </summary>
    public class UnlockHoldRecordResponseVO : ResponseVO
    {
        private UnlockHoldRecordResultVO RESULT;

        public UnlockHoldRecordResultVO Result
        {
            get { return RESULT; }
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            // Either the result's own text or the RESULT为null marker follows the header, and
            // nothing else is appended.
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

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // Enum ToString yields unlock_hold_record for the header.
            protocolName = EProtocolName.unlock_hold_record.ToString();
        }
    }
}
