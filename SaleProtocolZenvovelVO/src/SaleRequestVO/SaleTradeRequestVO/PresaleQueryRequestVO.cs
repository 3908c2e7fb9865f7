/*
 * Builds the presale query request, which carries no data fields. ToString returns only the header
 * line built from protocolName and \r\n. GetResponseVO supplies PresaleQueryResponseVO for the
 * reply.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /** 
	 * 预售查询
	*/
    public class PresaleQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO //预售查询
    {
        public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new SaleResponseVO.SaleTradeResponseVO.PresaleQueryResponseVO();
        }

        /** 
        *判断是否为安全通道的请求地址
        **/
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.presale_query.ToString();
        }

        public override string ToString()
        {
            // With no body tags, the whole output is the header. With the name set to
            // presale_query, that is ##########presale_query########## followed by \r\n.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            return sb.ToString();
        }
    }
}
