/*
 * Builds the trade_query request for a user and a session, together with a last trade identifier
 * and a record count, and GetResponseVO returns a new TradeDetailQueryResponseVO. Every value
 * except UserID is exposed as a long through a property but kept as decimal text, parsed with
 * StrToLong on read.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellTradeRequestVO
{
    public class TradeDetailQueryRequestVO : RequestVO
    {
        private string U;
        private string LTI;
        private string RECCNT;
        private string SI;
        public override ResponseVO GetResponseVO()
        {
            return new TradeDetailQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trade_query.ToString();
        }
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// Backed by LTI: setting 1005 stores "1005", and reading returns StrToLong("1005").
        /// </summary>
        public long LastTradeID
        {
            get { return UtilCommon.ConvertType.StrToLong(LTI); }
            set { LTI = value.ToString(); }
        }
        /// <summary>
        /// Backed by RECCNT. No bound is enforced, so 0 is stored as "0".
        /// </summary>
        public long RecordCount
        {
            get { return UtilCommon.ConvertType.StrToLong(RECCNT); }
            set { RECCNT = value.ToString(); }
        }
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// The trace order is U, LTI, RECCNT, SI.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<LTI>" + LTI + "</LTI>");
            traceInfo.Append("<RECCNT>" + RECCNT + "</RECCNT>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            return traceInfo.ToString();
        }
    }
}
