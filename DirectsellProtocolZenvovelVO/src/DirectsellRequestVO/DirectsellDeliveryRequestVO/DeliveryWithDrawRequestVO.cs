/*
 * Carries a withdrawal request as three string fields and pairs it with a
 * DeliveryWithDrawResponseVO under the dlvr_withdraw protocol value. The typed properties read and
 * write those same strings; only the session number is converted between long and text. ToString
 * turns the fields into trace text.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    /// <summary>
    /// Withdrawal of one delivery order, identified by ON.
    /// </summary>
    public class DeliveryWithDrawRequestVO : RequestVO
    {
        /// <summary>
        /// Every field is held as text, and one left unset stays null, so ToString prints it as an
        /// empty pair such as "&lt;ON&gt;&lt;/ON&gt;".
        /// </summary>
        private string U;
        private string ON;
        private string SI;
        /// <summary>
        /// Each call returns a new, empty response object of the type that matches this request.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new DeliveryWithDrawResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.dlvr_withdraw.ToString();
        }
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        public string OrderNO
        {
            get { return ON; }
            set { ON = value; }
        }
        public long SessionID
        {
            // Setting 987 stores "987", and reading passes that text back through StrToLong.
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<ON>" + ON + "</ON>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            return traceInfo.ToString();
        }
    }
}
