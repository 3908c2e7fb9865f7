/*
 * Holds a summary and maximum-quantity query that names only a user and a session. It is linked to
 * TradeSumMaxQueryResponseVO and to the trade_sum_query_max protocol value, and it can format both
 * fields for tracing.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellTradeRequestVO
{
    /// <summary>
    /// Query of the orderable summary and maximum orderable quantities. It needs only the user
    /// and the session.
    /// </summary>
    public class TradeSumMaxQueryRequestVO : RequestVO
    {
        private string U;
        private string SI;
        public override ResponseVO GetResponseVO()
        {
            return new TradeSumMaxQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trade_sum_query_max.ToString();
        }
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        public long SessionID
        {
            // SessionID keeps its value as text in SI, so setting 42 stores "42" and the getter
            // converts SI back through StrToLong.
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        public override string ToString()
        {
            // The trace is a header line followed by the two tags run together, such as
            // "<U>u1</U><SI>42</SI>". An unset U prints as "<U></U>".
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            return traceInfo.ToString();
        }
    }
}
