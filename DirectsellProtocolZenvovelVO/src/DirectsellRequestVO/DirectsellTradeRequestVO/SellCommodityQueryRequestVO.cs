/*
 * Builds the commodity_bid_query request, which carries only a count value and no user or session,
 * and GetResponseVO returns a new SellCommodityQueryResponseVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellTradeRequestVO
{
    public class SellCommodityQueryRequestVO : RequestVO
    {
        private string C;
        public override ResponseVO GetResponseVO()
        {
            return new SellCommodityQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commodity_bid_query.ToString();
        }
    
        /// <summary>
        /// Count is a string here, unlike the numeric properties in the other request classes,
        /// which convert through ConvertType; it is stored and traced as given.
        /// </summary>
        public string Count
        {
            get { return C; }
            set { C = value; }
        }
        /// <summary>
        /// Only the &lt;C&gt; tag follows the header.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<C>" + C + "</C>");
            return traceInfo.ToString();
        }
    }
}
