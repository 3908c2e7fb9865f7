/*
 * Builds the issueget_selectnum request from a user number, a delivery-apply ID and a session
 * number. Each property writes to a private string that starts as string.Empty, so unset values go
 * out as empty elements. ToString writes the protocolName header and then U, DAI and SI.
 * GetResponseVO pairs the request with SaleGetSelectnumResponseVO, and IsSafeCommunicateUrl
 * returns true.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨Óõõ¼½ðÖƼÆ»®»ñÈ¡·ÖÅäºÅÇëÇóVO
    /// </summary>
    public class SaleGetSelectnumRequestVO : RequestVO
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
            // DeliveryApplyID is sent under <DAI>, the same tag the revoke and sure requests use,
            // and passes through without any check.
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
            return new SaleGetSelectnumResponseVO();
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
            // The header text is the enum member name issueget_selectnum, exactly as spelled,
            // because enum ToString returns the name.
            protocolName = EProtocolName.issueget_selectnum.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// </summary>
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        public override string ToString()
        {
            // The body is three elements in U, DAI, SI order on one line after the CRLF-terminated
            // header.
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
