/*
 * Builds the request for a commodity's feature data. It holds the user and commodity as plain
 * strings and the session as text behind a long property. ToString emits the protocolName header
 * and then the U, COI and SI tags, and GetResponseVO creates CommDataQueryResponseVO for the
 * reply.
 */
namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /** 
     *商品特征数据查询请求包
    **/
            public class CommDataQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO //商品特征数据查询请求包
            {
                /// <summary>
                /// The fields are null until assigned. Concatenation in ToString turns null into an
                /// empty string, so each tag still appears.
                /// </summary>
                private string U;
                private string COI;
                private string SI;

                public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
                {
                    return new SaleResponseVO.SaleTradeResponseVO.CommDataQueryResponseVO();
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
                    this.protocolName = EProtocolName.commodity_data_query.ToString();
                }

                public string UserID
                {
                    get { return this.U; }
                    set { this.U = value; }
                }

                public string CommodityID
                {
                    get { return this.COI; }
                    set { this.COI = value; }
                }
                /// <summary>
                /// Setting 42 stores "42", and reading it parses SI with StrToLong. The long is
                /// therefore sent as its decimal text.
                /// </summary>
                public long SessionID
                {
                    get { return UtilCommon.ConvertType.StrToLong(SI); }
                    set { this.SI = value.ToString(); }
                }

                public override string ToString()
                {
                    // The output is the header line ending in \r\n, followed by the three tags
                    // with no separators between them.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Append("##########" + protocolName + "##########\r\n");
                    sb.Append("<U>" + this.U + "</U>");	//用户名
                    sb.Append("<COI>" + this.COI + "</COI>");	//商品ID
                    sb.Append("<SI>" + this.SI + "</SI>");	//会话ID
                    return sb.ToString();
                }
            }
}
