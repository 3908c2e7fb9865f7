/*
 * Builds the trust_purchase_maxqty_query request from a user number, a trust plan ID and a session
 * number, all held as strings that start empty. ToString writes the protocolName header and then
 * the U, TPI and SI elements. GetResponseVO pairs the request with
 * SalePurchaseMaxqtyQueryResponseVO, and IsSafeCommunicateUrl returns true.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓõĹºÏú¼Æ»®¶³½áÇ¿ïʱ»ñȡδ¹ºÂòÊýÁ¿ÇëÇóVO
    /// </summary>
    public class SalePurchaseMaxqtyQueryRequestVO : RequestVO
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
            // TrustPlanID is sent as <TPI>, the same tag that carries the plan ID in the purchase
            // request, and no format check is applied here.
            get { return TPI; }
            set { TPI = value; }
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
        /// Óû§»á»°±àºÅ
        /// </summary>
        private string SI = string.Empty;

        /// <summary>
        /// »ñÈ¡¶ÔÓ¦µÄResponseVO
        /// <returns>¶ÔÓ¦µÄResponseVO</returns>
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // A new response object is returned on each call.
            return new SalePurchaseMaxqtyQueryResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// <returns>ÊÇ·ñÊǰ²È«</returns>
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            // Always true; no field is read.
            return true;
        }

        /// <summary>
        /// Ã¶¾ÙÅжÏincreaseProtocol
        /// </summary>
        protected override void SetProtocolName()
        {
            // The header text comes from the enum member name trust_purchase_maxqty_query.
            protocolName = EProtocolName.trust_purchase_maxqty_query.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        /// </summary>
        public override string ToString()
        {
            // With TrustPlanID "12" and nothing else set, the body is
            // <U></U><TPI>12</TPI><SI></SI>, because unset fields keep string.Empty.
            StringBuilder builder = new StringBuilder();

            /*Ç©ÃûÓõ½µÄ¹Ì¶¨ÐÅÏ¢*/
            builder.Append("##########" + protocolName + "##########\r\n");

            /*·Ç¹Ì¶¨ÐÅÏ¢*/
            builder.Append("<U>" + U + "</U>");
            builder.Append("<TPI>" + TPI + "</TPI>");
            builder.Append("<SI>" + SI + "</SI>");
            return builder.ToString();
        }
    }
}
