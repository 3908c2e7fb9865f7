/*
 * Builds the issue_delivery_sure request from a user number, a delivery-apply ID and a session
 * number. The properties pass through to private strings that start as string.Empty, and ToString
 * writes the protocolName header and then the U, DAI and SI elements. GetResponseVO pairs it with
 * SaleDeliverySureResponseVO, and IsSafeCommunicateUrl returns true. The field set and output
 * layout match the revoke request; only the protocol name and the response type differ.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓõijöÈë¿â¿ª¾Ý˵Ã÷ÇëÇóVO
    /// </summary>
    public class SaleDeliverySureRequestVO : RequestVO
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
        /// ³öÈ¨¿â¿ª¾Ý˵Ã÷±àºÅ
        /// </summary>
        public string DeliveryApplyID
        {
            // The same DAI tag carries the apply ID here as in the revoke request, so only the
            // header name tells the two bodies apart.
            get { return DAI; }
            set { DAI = value; }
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
        /// ³öÈ¨¿â¿ª¾Ý˵Ã÷±àºÅ
        /// </summary>
        private string DAI = string.Empty;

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
            return new SaleDeliverySureResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// ÔÚMainVO²ã×öÒ»Ð©·Ç·¨Îļì²é ͨ¹ý·µ»ØtrueÀ´ÊµÏÖ
        /// <returns>ÊÇ·ñºÏ·¨</returns>
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        /// Ã¶¾ÙÅжÏincreaseProtocol
        /// </summary>
        protected override void SetProtocolName()
        {
            // The header text is issue_delivery_sure, the enum member name, framed by ten # on
            // each side.
            protocolName = EProtocolName.issue_delivery_sure.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// </summary>
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        public override string ToString()
        {
            // Output: the header line with CRLF, then <U>..</U><DAI>..</DAI><SI>..</SI> on one
            // line.
            StringBuilder builder = new StringBuilder();

            /*Ç©ÃûÓõ½µÄ¹Ì¶¨ÐÅÏ¢*/
            builder.Append("##########" + protocolName + "##########\r\n");

            /*·Ç¹Ì¶¨ÐÅÏ¢*/
            builder.Append("<U>" + U + "</U>");
            builder.Append("<DAI>" + DAI + "</DAI>");
            builder.Append("<SI>" + SI + "</SI>");
            return builder.ToString();
        }
    }
}
