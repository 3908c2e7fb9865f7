/*
 * Builds the request for firm information, holding only a user name and a session ID. SessionID
 * converts a long to text on set and parses it back on get. ToString writes the protocolName
 * header with the U and SI tags, and GetResponseVO supplies FirmInfoResponseVO.
 */
namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /** 
    * 机构信息请求包
	**/
            public class FirmInfoRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO //机构信息请求包
            {
                /// <summary>
                /// Both fields are null until set, and ToString renders a null field as an empty
                /// tag.
                /// </summary>
                private string U;
                private string SI;

                public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
                {
                    return new SaleResponseVO.SaleTradeResponseVO.FirmInfoResponseVO();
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
                    this.protocolName = EProtocolName.firm_info.ToString();
                }

                public string UserID
                {
                    get { return this.U; }
                    set { this.U = value; }
                }

                /// <summary>
                /// Setting 500 stores "500". The getter returns StrToLong of that text.
                /// </summary>
                public long SessionID
                {
                    get { return UtilCommon.ConvertType.StrToLong(SI); }
                    set { this.SI = value.ToString(); }
                }

                public override string ToString()
                {
                    // The output is the header line with \r\n and then <U>…</U><SI>…</SI>.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Append("##########" + protocolName + "##########\r\n");
                    sb.Append("<U>" + this.U + "</U>");	//用户名
                    sb.Append("<SI>" + this.SI + "</SI>");	//会话ID
                    return sb.ToString();
                }
            }
}
