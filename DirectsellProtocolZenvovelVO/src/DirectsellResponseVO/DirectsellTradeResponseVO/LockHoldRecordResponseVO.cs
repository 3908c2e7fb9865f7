/*
 * Holds the reply to the locked-position query as a single result object and renders it after a
 * header carrying the protocol name.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellTradeResultVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO
{
    /// <summary>
    /// 锁定持仓查询
    /// </summary>
    public class LockHoldRecordResponseVO : ResponseVO
    {

        private LockHoldRecordResultVO RESULT;

        public LockHoldRecordResultVO Result
        {
            get { return RESULT; }
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            // A null result is shown as the RESULT为null marker, so the dump never leaves this
            // section out.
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
            // Stores lock_hold_record, the enum member's name, which the ToString header then
            // displays.
            protocolName = EProtocolName.lock_hold_record.ToString();
        }
    }
}
