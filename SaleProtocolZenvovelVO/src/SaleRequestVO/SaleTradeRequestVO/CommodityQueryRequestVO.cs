/*
 * Builds the request for commodity specification and margin data. It carries the user, commodity,
 * an update-time string and the session. The properties assign the fields directly, except
 * SessionID, which stores a long as text. ToString writes the protocolName header and then the U,
 * COI, UT and SI tags in that order. GetResponseVO returns CommodityQueryResponseVO to parse the
 * reply.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /** 
	 * 订阅商品规格请求包
     *商品保证金请求包
	*/
            public class CommodityQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO //订阅商品规格请求包、商品保证金请求包
            {
                /// <summary>
                /// The fields are null until set, and a null field renders as an empty tag in
                /// ToString.
                /// </summary>
                private string U;
                private string COI;
                private string UT;
                private string SI;

                public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
                {
                    return new SaleResponseVO.SaleTradeResponseVO.CommodityQueryResponseVO();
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
                    protocolName = EProtocolName.commodity_query.ToString();
                }

                public string UserID
                {
                    set { U = value; }
                    get { return U; }
                }
                public string CommodityID
                {
                    set { COI = value; }
                    get { return COI; }
                }
                /// <summary>
                /// UpdateTime is passed through unchanged as a string, so any formatting of the
                /// time is up to the caller.
                /// </summary>
                public string UpdateTime
                {
                    set { UT = value; }
                    get { return UT; }
                }

                /// <summary>
                /// Setting 7 stores "7", and the getter parses it back with StrToLong.
                /// </summary>
                public long SessionID
                {
                    set { SI = value.ToString(); }
                    get { return UtilCommon.ConvertType.StrToLong(SI); }
                }

                public override string ToString()
                {
                    // The tag order is U, COI, UT, SI, which differs from the order the fields are
                    // declared in.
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
