/*
 * Builds the trust_purchase request from a user number, trust plan ID, commodity ID, purchase
 * quantity and session number, each kept as a string that starts as string.Empty. ToString writes
 * the protocolName header and then the U, TPI, COI, IQ and SI elements in that fixed order.
 * GetResponseVO supplies a SalePurchaseResponseVO, and IsSafeCommunicateUrl returns true.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓõĹºÏúÇëÇóVO
    /// </summary>
    public class SalePurchaseRequestVO : RequestVO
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
        /// ¹ºÏú¼Æ»®±àºÅ
        /// </summary>
        public string TrustPlanID
        {
            get { return TPI; }
            set { TPI = value; }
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
        /// ¹ºÂòÊýÁ¿
        /// </summary>
        public string SaleQty
        {
            // SaleQty is stored in IQ and serialized as <IQ>, so the public name and the tag
            // differ. The value is text, so "100" is sent as typed, and nothing here parses or
            // bounds it.
            get { return IQ; }
            set { IQ = value; }
        }

        /// <summary>
        /// Óû§»á»°±àºÅ
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        /// <summary>
        /// Óû§ºÅ
        /// </summary>
        private string U = string.Empty;

        /// <summary>
        /// ¹ºÏú¼Æ»®±àºÅ
        /// </summary>
        private string TPI = string.Empty;

        /// <summary>
        /// ÉÌÆ·±àºÅ
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// ¹ºÂòÊýÁ¿
        /// </summary>
        private string IQ = string.Empty;

        /// <summary>
        /// Óû§»á»°±àºÅ
        /// </summary>
        private string SI = string.Empty;

        /// <summary>
        /// »ñÈ¡¶ÔÓ¦µÄResponseVO
        /// <returns>¶ÔÓ¦µÄResponseVO</returns>
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new SalePurchaseResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// ÔÚMainVO²ã×öÒ»Ð©·Ç·¨Îļì²é ͨ¹ý·µ»ØtrueÀ´ÊµÏÖ
        /// <returns>ÊÇ·ñºÏ·¨</returns>
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            // Returns true without looking at any field.
            return true;
        }

        /// <summary>
        /// Ã¶¾ÙÅжÏincreaseProtocol
        /// </summary>
        protected override void SetProtocolName()
        {
            // The header text is the enum member name trust_purchase.
            protocolName = EProtocolName.trust_purchase.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// </summary>
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        public override string ToString()
        {
            // For UserID "u1", TrustPlanID "12", CommodityID "C1", SaleQty "100" and SessionID
            // "s9", the body is <U>u1</U><TPI>12</TPI><COI>C1</COI><IQ>100</IQ><SI>s9</SI>.
            StringBuilder builder = new StringBuilder();

            /*Ç©ÃûÓõ½µÄ¹Ì¶¨ÐÅÏ¢*/
            builder.Append("##########" + protocolName + "##########\r\n");

            /*·Ç¹Ì¶¨ÐÅÏ¢*/
            builder.Append("<U>" + U + "</U>");
            builder.Append("<TPI>" + TPI + "</TPI>");
            builder.Append("<COI>" + COI + "</COI>");
            // The quantity element sits between the commodity and session elements; moving this
            // append changes the element order in the request.
            builder.Append("<IQ>" + IQ + "</IQ>");
            builder.Append("<SI>" + SI + "</SI>");
            return builder.ToString();
        }
    }
}
