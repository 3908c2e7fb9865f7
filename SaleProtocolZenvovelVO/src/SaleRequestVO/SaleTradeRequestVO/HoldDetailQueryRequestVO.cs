/*
 * Builds the request for hold details. It carries the user, an update-time string, the commodity
 * and the session. The string properties map straight to their fields, while SessionID stores a
 * long as text. ToString writes the protocolName header and then the U, COI, UT and SI tags.
 * GetResponseVO returns HoldDetailResponseVO to read the reply.
 */
namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /** 
     * 持仓明细查询请求包
	 */
            public class HoldDetailQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO 
            {
                /// <summary>
                /// The fields are null until set, and an unset field appears as an empty tag in
                /// ToString.
                /// </summary>
                private string U;
                private string UT;
                private string COI;
                private string SI;

                public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
                {
                    return new SaleResponseVO.SaleTradeResponseVO.HoldDetailResponseVO();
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
                    protocolName = EProtocolName.holddetail_query.ToString();
                }

                public string UserID
                {
                    set { U = value; }
                    get { return U; }
                }
                /// <summary>
                /// UpdateTime is passed through unchanged as a string.
                /// </summary>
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
                /// Setting 3 stores "3", and the getter parses it back with StrToLong.
                /// </summary>
                public long SessionID
                {
                    set { SI = value.ToString(); }
                    get { return UtilCommon.ConvertType.StrToLong(SI); }
                }

                public override string ToString()
                {
                    // COI is written before UT even though UT is declared first, so the output
                    // order is U, COI, UT, SI.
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
