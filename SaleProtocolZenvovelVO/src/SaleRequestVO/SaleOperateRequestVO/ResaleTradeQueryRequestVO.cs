/*
 * Builds the request for the result of the previous trade, which carries only a user name and a
 * session ID. Both values are set through UserID and SessionID. ToString writes the protocolName
 * header and then the U and SI tags, and GetResponseVO returns the response type for the reply.
 */
namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /** 
	 * 授权码查询上次交易结果的请求包
	**/
    public class ResaleTradeQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO //授权码查询上次交易结果
    {
        /// <summary>
        /// Both fields start empty, so an unset value still yields its tag with nothing inside.
        /// </summary>
        private string U = string.Empty; //用户名
        private string SI = string.Empty;	//会话ID

        public string UserID
        {
            set { U = value; }
            get { return U; }
        }
        public string SessionID
        {
            set { SI = value; }
            get { return SI; }
        }

        public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new SaleResponseVO.SaleOperateResponseVO.ResaleTradeQueryResponseVO();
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
            protocolName = EProtocolName.issue_trade_query.ToString();
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // protocolName is the value that SetProtocolName assigns, the text of
            // issue_trade_query.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + this.U + "</U>");	 //用户名
            sb.Append("<SI>" + this.SI + "</SI>");	//会话ID
            return sb.ToString();
        }
    }
}
