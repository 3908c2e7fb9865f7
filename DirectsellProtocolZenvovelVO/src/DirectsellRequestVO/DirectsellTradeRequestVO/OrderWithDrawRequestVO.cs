/*
 * Builds the order_wd request, which names one order by its number for a user and a session, and
 * GetResponseVO returns a new OrderWithDrawResponseVO. The order number passes through as text;
 * SessionID converts between long and the text kept in SI.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellTradeRequestVO
{
    public class OrderWithDrawRequestVO : RequestVO
    {
        private string U;

        private string ON;
        private string SI;
        public override ResponseVO GetResponseVO()
        {
            return new OrderWithDrawResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.order_wd.ToString();
        }

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// Backed by ON and kept as a string, so leading zeros in an order number such as "007"
        /// survive.
        /// </summary>
        public string OrderNo
        {
            get { return ON; }
            set { ON = value; }
        }
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// Writes U, ON and SI after the header line.
        /// </summary>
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
