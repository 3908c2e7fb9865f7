/*
 * Builds the request for a customer's area data. The properties store the user, session and area
 * ID in string fields, and SessionID converts between long and text. ToString writes the
 * protocolName header and then the U and SI tags, and GetResponseVO returns AreaQueryResponseVO.
 */
namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
        public class AreaQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO	//客户区域查询请求包
        {
            /// <summary>
            /// These fields have no initializer and stay null until set. String concatenation
            /// treats null as empty, so ToString then writes &lt;U&gt;&lt;/U&gt;.
            /// </summary>
            private string U;
            private string SI;
            private string AI;

            public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
            {
                return new SaleResponseVO.SaleTradeResponseVO.AreaQueryResponseVO();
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
                this.protocolName = EProtocolName.issue_delivery_address_query.ToString();
            }

            public string UserID
            {
                get { return this.U; }
                set { this.U = value; }
            }

            /// <summary>
            /// Setting 1001 stores "1001" in SI, and the getter parses SI back with StrToLong.
            /// </summary>
            public long SessionID
            {
                get { return UtilCommon.ConvertType.StrToLong(SI); }
                set { this.SI = value.ToString(); }
            }

            public string AreaID
            {
                get { return this.AI; }
                set { this.AI = value; }
            }
            public override string ToString()
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("##########" + protocolName + "##########\r\n");
                // The tags are written in the order U, then SI, after the header line.
                sb.Append("<U>" + this.U + "</U>");	//用户名
                sb.Append("<SI>" + this.SI + "</SI>");	//会话ID
                return sb.ToString();
            }
        }
}
