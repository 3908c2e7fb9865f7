/*
 * Builds the issueget_interval_num request from a user number, a delivery-apply ID and a session
 * number. The properties write to private strings initialised to string.Empty, and ToString emits
 * the protocolName header and then U, DAI and SI. GetResponseVO pairs the request with
 * SaleGetIntervalNumResponseVO, and IsSafeCommunicateUrl returns true. The body layout matches the
 * selectnum request, so only the header name tells them apart.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨Óõƻ®»ñÈ¡½ÓÐø±àºÅÇëÇóVO
    /// </summary>
    public class SalegetIntervalNumRequestVO : RequestVO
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
            // DeliveryApplyID goes out under <DAI> unchanged; an unset value yields <DAI></DAI>.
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
            // The response type is spelled SaleGetIntervalNumResponseVO, with a capital G, unlike
            // this request class; a new instance is returned on each call.
            return new SaleGetIntervalNumResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// ÔÚMainVO²ã×öÒ»Ð©·Ç·¨Îļì²é ͨ¹ý·µ»ØtrueÀ´ÊµÏÖ
        /// <returns>ÊÇ·ñºÏ·¨</returns>
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            // Returns true whatever U, DAI and SI hold.
            return true;
        }

        /// <summary>
        /// Ã¶¾ÙÅжÏincreaseProtocol
        /// </summary>
        protected override void SetProtocolName()
        {
            // The header text is the enum member name issueget_interval_num, exactly as spelled.
            protocolName = EProtocolName.issueget_interval_num.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// </summary>
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        public override string ToString()
        {
            // The result is one CRLF-terminated header line followed by three elements in U, DAI,
            // SI order.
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
