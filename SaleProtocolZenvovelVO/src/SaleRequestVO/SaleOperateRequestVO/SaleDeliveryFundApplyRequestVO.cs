/*
 * Holds the 14 string fields of an issue_delivery_fund_apply request and writes them out as tagged
 * text. It carries a subset of the delivery-apply fields: per receiver only an address ID and an
 * amount, and no invoice, pickup-person or remarks data. ToString emits the protocolName header
 * and the elements in a fixed order. GetResponseVO supplies a SaleDeliveryFundApplyResponseVO, and
 * IsSafeCommunicateUrl returns true. All fields start as string.Empty, so any left unset go out as
 * empty elements.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓõijöÈë¿â¿ª¾Ý˵Ã÷ÉêÇëÇóVO
    /// </summary>
    public class SaleDeliveryFundApplyRequestVO : RequestVO
    {
        /// <summary>
        /// Óû§ºÅ
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// ÉÌÆ·±àºÅ
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// ²Ö¿â±àºÅ
        /// </summary>
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }

        /// <summary>
        /// ¹©»õÉ̱àºÅ
        /// </summary>
        public string SupplyID
        {
            // SupplyID is declared fourth, but ToString writes <SID> last, after <D3>; the order
            // on the wire comes from ToString, not from declaration order.
            get { return SID; }
            set { SID = value; }
        }

        /// <summary>
        /// ³öÈ¨£¨¹ÉÊý£©
        /// </summary>
        public string DeliveryQty
        {
            // DeliveryQty and the three DeliveryAmount values stay strings; nothing here parses or
            // totals them.
            get { return DQ; }
            set { DQ = value; }
        }

        /// <summary>
        /// ³öÈ¨ÈÕÆÚ
        /// </summary>
        public string DeliveryDate
        {
            // DeliveryDate is passed through as text, with no date format enforced.
            get { return DD; }
            set { DD = value; }
        }

        /// <summary>
        /// ³öÈ¨ÉêÇëÓû§»á»°±àºÅ
        /// </summary>
        public string SessionID
        {
            // SessionID is stored in SI like the other identifiers and is written right after
            // <DD>.
            get { return SI; }
            set { SI = value; }
        }

        /// <summary>
        /// Ìá»õ·½Ê½
        /// </summary>
        public string DeliveryType
        {
            get { return DT; }
            set { DT = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË1µØÖ·±àºÅ
        /// </summary>
        public string AddressID1
        {
            // Receivers are identified only by an address ID plus an amount. There are three
            // slots, and each pair is written as AIDn and then Dn, for example
            // <AID2>..</AID2><D2>..</D2>.
            get { return AID1; }
            set { AID1 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË1ÌáÈ¡µÄ³öÈ¨ÊýÁ¿
        /// </summary>
        public string DeliveryAmount1
        {
            get { return D1; }
            set { D1 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË2µØÖ·±àºÅ
        /// </summary>
        public string AddressID2
        {
            get { return AID2; }
            set { AID2 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË2Ìá»õ³öÈ¨ÊýÁ¿
        /// </summary>
        public string DeliveryAmount2
        {
            get { return D2; }
            set { D2 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË3µØÖ·±àºÅ
        /// </summary>
        public string AddressID3
        {
            get { return AID3; }
            set { AID3 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË3Ìá»õ³öÈ¨ÊýÁ¿
        /// </summary>
        public string DeliveryAmount3
        {
            get { return D3; }
            set { D3 = value; }
        }

        /// <summary>
        /// Óû§ºÅ
        /// </summary>
        private string U = string.Empty;

        /// <summary>
        /// ÉÌÆ·±àºÅ
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// ²Ö¿â±àºÅ
        /// </summary>
        private string WI = string.Empty;

        /// <summary>
        /// ¹©»õÉ̱àºÅ
        /// </summary>
        private string SID = string.Empty;

        /// <summary>
        /// ³öÈ¨£¨¹ÉÊý£©
        /// </summary>
        private string DQ = string.Empty;

        /// <summary>
        /// ³öÈ¨ÈÕÆÚ
        /// </summary>
        private string DD = string.Empty;

        /// <summary>
        /// ³öÈ¨ÉêÇëÓû§»á»°±àºÅ
        /// </summary>
        private string SI = string.Empty;

        /// <summary>
        /// Ìá»õ·½Ê½
        /// </summary>
        private string DT = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË1µØÖ·±àºÅ
        /// </summary>
        private string AID1 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË1ÌáÈ¡µÄ³öÈ¨ÊýÁ¿
        /// </summary>
        private string D1 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË2µØÖ·±àºÅ
        /// </summary>
        private string AID2 = string.Empty;


        /// <summary>
        /// ÊÕ»õÈË2Ìá»õ³öÈ¨ÊýÁ¿
        /// </summary>
        private string D2 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË3µØÖ·±àºÅ
        /// </summary>
        private string AID3 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË3Ìá»õ³öÈ¨ÊýÁ¿
        /// </summary>
        private string D3 = string.Empty;

        /// <summary>
        /// »ñÈ¡¶ÔÓ¦µÄResponseVO
        /// </summary>
        /// <returns>¶ÔÓ¦µÄResponseVO</returns>
        public override ResponseVO GetResponseVO()
        {
            // Each call builds a fresh SaleDeliveryFundApplyResponseVO, pairing this request type
            // with its reply type.
            return new SaleDeliveryFundApplyResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// Ò»Ê©ÐÐÒµ³¡Ê±×ö×ö ÎÒÇðÈëÁ÷Çð·² ÔÚVO²ãÁôÒ»¸ö·µ»ØtrueµÄ½Ó¿Ú
        /// </summary>
        /// <returns>ÊÇ·ñ°²È«ÐÅÏ¢</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Constant true; none of the 14 fields is consulted.
            return true;
        }

        /// <summary>
        /// Ã¶¾ÙÅжÏincreaseProtocol
        /// </summary>
        protected override void SetProtocolName()
        {
            // The header text is the enum member name issue_delivery_fund_apply, because enum
            // ToString returns the member name.
            protocolName = EProtocolName.issue_delivery_fund_apply.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// </summary>
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        public override string ToString()
        {
            // The result has one CRLF, after the header; the 14 elements then follow each other
            // with no separator.
            StringBuilder builder = new StringBuilder();

            /*Ç©ÃûÓõ½µÄ¹Ì¶¨ÐÅÏ¢*/
            builder.Append("##########" + protocolName + "##########\r\n");

            /*·Ç¹Ì¶¨ÐÅÏ¢*/
            builder.Append("<U>" + U + "</U>");
            builder.Append("<COI>" + COI + "</COI>");
            builder.Append("<WI>" + WI + "</WI>");
            builder.Append("<DQ>" + DQ + "</DQ>");
            builder.Append("<DD>" + DD + "</DD>");
            builder.Append("<SI>" + SI + "</SI>");
            // DeliveryType is the only pickup detail sent; there is no <DP> or <IC> element as in
            // the delivery-apply request.
            builder.Append("<DT>" + DT + "</DT>");
            builder.Append("<AID1>" + AID1 + "</AID1>");
            builder.Append("<D1>" + D1 + "</D1>");
            builder.Append("<AID2>" + AID2 + "</AID2>");
            builder.Append("<D2>" + D2 + "</D2>");
            builder.Append("<AID3>" + AID3 + "</AID3>");
            builder.Append("<D3>" + D3 + "</D3>");
            // SID comes after the last receiver pair, and reordering these appends changes the
            // element sequence in the request text.
            builder.Append("<SID>" + SID + "</SID>");
            return builder.ToString();
        }
    }
}
