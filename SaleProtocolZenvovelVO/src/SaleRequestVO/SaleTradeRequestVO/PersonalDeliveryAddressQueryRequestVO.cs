/*
 * Builds the request for a user's delivery address data, holding a user name and a session ID.
 * SessionID stores a long as text. ToString writes the protocolName header with the U and SI tags,
 * and GetResponseVO returns PersonalDeliveryAddressQueryResponseVO.
 */
namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /*用户地址信息请求包*/
    public class PersonalDeliveryAddressQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO	//用户地址信息请求包
    {
        /// <summary>
        /// Both fields are null until set, and a null field is written as an empty tag.
        /// </summary>
        private string U;
        private string SI;
        
        public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new SaleResponseVO.SaleTradeResponseVO.PersonalDeliveryAddressQueryResponseVO();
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
            protocolName = EProtocolName.issue_delivery_address_query.ToString();
        }


        public string UserID
        {
            set { U = value; }
            get { return U; }
        }

        /// <summary>
        /// Setting 11 stores "11". The getter returns StrToLong of SI.
        /// </summary>
        public long SessionID
        {
            set { SI = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(SI); }
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + this.U + "</U>");	//用户名
            sb.Append("<SI>" + this.SI + "</SI>");	//会话ID
            return sb.ToString();
        }
    }
}
