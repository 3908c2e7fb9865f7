/*
 * Builds the request that asks for the total buy-side and sell-side quantity of one commodity.
 * Callers fill in the user, commodity, direction, price and session through the properties, and
 * every value is kept as a string field. ToString writes a header line with protocolName and then
 * one tag per field in a fixed order. GetResponseVO supplies the object that receives the reply.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /** 
	 * 查询某商品的买盘和卖盘总供需求
	*/
    public class OrderBuySellQtyQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
    {
        /// <summary>
        /// All five fields start as empty strings, so any value left unset is written as an empty
        /// tag such as &lt;P&gt;&lt;/P&gt;.
        /// </summary>
        private string U = string.Empty; //客户
        private string COI = string.Empty;	//商品Id
        private string BS = string.Empty;	//买卖方向
        private string P = string.Empty;	//价格
        private string SI = string.Empty;	//会话ID

        public string UserID
        {
            set { this.U = value; }
            get { return U; }
        }
        public string CommodityID
        {
            set { this.COI = value; }
            get { return COI; }
        }
        public short BuySell
        {
            // The short is stored as text, so setting 1 stores "1" and the BS tag reads
            // <BS>1</BS>. The getter parses the text back with StrToShort.
            set { this.BS = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToShort(BS); }
        }
        public double Price
        {
            // The double is kept as the text from double.ToString(), so setting 12.5 stores that
            // text and the getter reads it back with StrToDouble.
            set { this.P = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToDouble(P); }
        }
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }
        public override CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new SaleResponseVO.SaleTradeResponseVO.OrderBuySellQtyQueryResponseVO();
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
            protocolName = EProtocolName.query_buyorsell_quantity.ToString();
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + this.U + "</U>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<BS>" + this.BS + "</BS>");
            sb.Append("<P>" + this.P + "</P>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }

}
