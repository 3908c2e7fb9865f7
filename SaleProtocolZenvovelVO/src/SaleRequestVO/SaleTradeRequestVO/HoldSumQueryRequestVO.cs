/*
 * Builds the request for the hold summary. It holds the user, an update-time string, the commodity
 * and the session. SessionID stores a long as text, and the other properties assign the fields
 * directly. ToString writes the protocolName header and then the U, COI, UT and SI tags in that
 * order. GetResponseVO creates HoldSumQueryResponseVO for the reply.
 */
namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /** 
     *持仓统计查询
	**/
        public class HoldSumQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO //持仓统计查询
        {
            /// <summary>
            /// The fields are null until set, and each one renders as an empty tag if it is left
            /// unset.
            /// </summary>
            private string U;
            private string UT;
            private string COI;
            private string SI;

            public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
            {
                return new SaleResponseVO.SaleTradeResponseVO.HoldSumQueryResponseVO();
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
                protocolName = EProtocolName.hold_query.ToString();
            }

            public string UserID
            {
                set { U = value; }
                get { return U; }
            }
            public string UpdateTime
            {
                set { UT = value; }
                get { return UT; }
            }
            public string CommodityID
            {
                set { COI = value; }
                get { return COI; }
            }

            /// <summary>
            /// Setting 15 stores "15". The getter parses that text with StrToLong.
            /// </summary>
            public long SessionID
            {
                set { SI = value.ToString(); }
                get { return UtilCommon.ConvertType.StrToLong(SI); }
            }

            public override string ToString()
            {
                // The output order is U, COI, UT, SI, following the header line that ends in \r\n.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("##########" + protocolName + "##########\r\n");
                sb.Append("<U>" + this.U + "</U>");	//用户名
                sb.Append("<COI>" + this.COI + "</COI>");	//商品ID
                sb.Append("<UT>" + this.UT + "</UT>");
                sb.Append("<SI>" + this.SI + "</SI>");	//会话ID
                return sb.ToString();
            }
        }
}
