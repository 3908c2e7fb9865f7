/*
 * Holds a user number and a session number for a request whose protocol name is the
 * trusttrade_query enum member. ToString writes that name as the header and then the <U> and <SI>
 * elements. GetResponseVO returns a SalePurchasetradeQueryResponseVO, and IsSafeCommunicateUrl
 * returns true. Both fields start as string.Empty.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓõĹºÏú¼Æ»®·ÅÁ¦¶Ò»»²éѯÇëÇóVO
    /// </summary>
    public class SalePurchasetradeQueryRequestVO : RequestVO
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
        /// Óû§»á»°±àºÅ
        /// </summary>
        private string SI = string.Empty;

        /// <summary>
        /// »ñÈ¡¶ÔÓ¦µÄResponseVO
        /// <returns>¶ÔÓ¦µÄResponseVO</returns>
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // A new response instance is returned on each call.
            return new SalePurchasetradeQueryResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// Ò»Ê©ÐÐÒµ³¡Ê±×ö×ö ÎÒÇðÈëÁ÷Çð·² ÔÚVO²ãÁôÒ»¸ö·µ»ØtrueµÄ½Ó¿Ú
        /// <returns>ÊÇ·ñ°²È«ÐÅÏ¢</returns>
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            // Constant true, independent of U and SI.
            return true;
        }

        /// <summary>
        /// Ã¶¾ÙÅжÏincreaseProtocol
        /// </summary>
        protected override void SetProtocolName()
        {
            // The enum member is trusttrade_query rather than a name built from the class name, so
            // the header reads ##########trusttrade_query##########.
            protocolName = EProtocolName.trusttrade_query.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// </summary>
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        public override string ToString()
        {
            // With UserID "u1" and SessionID "s9", the result is the header line, CRLF, then
            // <U>u1</U><SI>s9</SI>.
            StringBuilder builder = new StringBuilder();

            /*Ç©ÃûÓõ½µÄ¹Ì¶¨ÐÅÏ¢*/
            builder.Append("##########" + protocolName + "##########\r\n");

            /*·Ç¹Ì¶¨ÐÅÏ¢*/
            builder.Append("<U>" + U + "</U>");
            builder.Append("<SI>" + SI + "</SI>");
            return builder.ToString();
        }
    }
}
