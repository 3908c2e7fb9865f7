/*
 * Builds the request for the firm's summarised funds, holding a user name and a session ID.
 * SessionID keeps a long as its text, and the plain string fields are read and written directly.
 * ToString emits the protocolName header with the U and SI tags, and GetResponseVO creates
 * FirmSumInfoResponseVO.
 */
namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /** 
     *机构统计资金请求包
    **/
            public class FirmSumInfoRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO //机构统计资金请求包
            {
                /// <summary>
                /// Both fields are null until assigned, and concatenation in ToString writes null
                /// as an empty string.
                /// </summary>
                private string U;
                private string SI;

                public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
                {
                    return new SaleResponseVO.SaleTradeResponseVO.FirmSumInfoResponseVO();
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
                    this.protocolName = EProtocolName.firm_sum_info.ToString();
                }

                public string UserID
                {
                    get { return this.U; }
                    set { this.U = value; }
                }

                /// <summary>
                /// Setting 88 stores "88", and reading it parses SI with StrToLong.
                /// </summary>
                public long SessionID
                {
                    get { return UtilCommon.ConvertType.StrToLong(SI); }
                    set { this.SI = value.ToString(); }
                }

                public override string ToString()
                {
                    // The header always comes first, followed by the U tag and then the SI tag.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Append("##########" + protocolName + "##########\r\n");
                    sb.Append("<U>" + this.U + "</U>");	//用户名
                    sb.Append("<SI>" + this.SI + "</SI>");	//会话ID
                    return sb.ToString();
                }
            }
}
