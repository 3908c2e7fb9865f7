/*
 * Builds the request for warehouse receipts of a commodity, holding the user, commodity and
 * session ID as strings. The properties read and write the fields directly with no conversion.
 * ToString emits a protocolName header line followed by the U, COI and SI tags in that order.
 * GetResponseVO creates WarehouseQueryResponseVO to take the reply.
 */
namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /** 
	 * 现货仓单查询请求包
	**/
     public class WarehouseQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
    {
        /// <summary>
        /// The fields start as empty strings, so unset values produce empty tags and the tag layout
        /// never changes.
        /// </summary>
        private string U = string.Empty; //用户名
        private string COI = string.Empty;	//商品ID
        private string SI = string.Empty;	//会话ID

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
        public string SessionID
        {
            set { SI = value; }
            get { return SI; }
        }

        public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new SaleResponseVO.SaleOperateResponseVO.WarehouseQueryResponseVO();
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
            // The protocol name is the enum member's name, because enum ToString returns the
            // member name, here warehouse_query.
            protocolName = EProtocolName.warehouse_query.ToString();
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + this.U + "</U>");	//用户名
            sb.Append("<COI>" + this.COI + "</COI>");	//商品ID
            sb.Append("<SI>" + this.SI + "</SI>");	//会话ID
            return sb.ToString();
        }
    }
}
