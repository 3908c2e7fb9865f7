/*
 * Builds the system status query request, holding a user name and a session ID. SessionID stores a
 * long as text. ToString writes the protocolName header and then the U and SI tags. GetResponseVO
 * creates SystemStatusQueryResponseVO to read the reply.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /** 
	 * 系统状态查询
	*/
    public class SystemStatusQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO //系统状态查询
    {
        /// <summary>
        /// Both fields are null until set, and ToString then writes them as empty tags.
        /// </summary>
        private string U;
        private string SI;

        public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new SaleResponseVO.SaleTradeResponseVO.SystemStatusQueryResponseVO();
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
            protocolName = EProtocolName.sysstatus_query.ToString();
        }

        public string UserID
        {
            get { return this.U; }
            set { this.U = value;}
        }

        /// <summary>
        /// 会话Id
        /// </summary>
        public long SessionID
        {
            // The getter parses SI with StrToLong, and the setter stores the decimal text, so 6
            // becomes "6".
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { this.SI = value.ToString(); }
        }

        public override string ToString()
        {
            // The output is the header line with \r\n, then the U tag, then the SI tag.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + this.U + "</U>");	//用户名
            sb.Append("<SI>" + this.SI + "</SI>");	//会话ID
            return sb.ToString();
        }
    }
}
