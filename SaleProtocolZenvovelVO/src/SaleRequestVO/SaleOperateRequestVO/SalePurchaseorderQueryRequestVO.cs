/*
 * Carries a user number and a session number for the trust_purchaseorder_query request. Both
 * properties pass through to private strings initialised to string.Empty, and ToString writes the
 * protocolName header followed by <U> and <SI>. GetResponseVO pairs the request with
 * SalePurchaseorderQueryResponseVO, and IsSafeCommunicateUrl returns true.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓõĹºÏúÊþ²éѯÇëÇóVO
    /// </summary>
    public class SalePurchaseorderQueryRequestVO : RequestVO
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
        /// </summary>
        /// <returns>¶ÔÓ¦µÄResponseVO</returns>
        public override ResponseVO GetResponseVO()
        {
            // Every call returns a new SalePurchaseorderQueryResponseVO, so one request object can
            // produce several independent response objects.
            return new SalePurchaseorderQueryResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// Ò»Ê©ÐÐÒµ³¡Ê±×ö×ö ÎÒÇðÈëÁ÷Çð·² ÔÚVO²ãÁôÒ»¸ö·µ»ØtrueµÄ½Ó¿Ú
        /// <returns>ÊÇ·ñ°²È«ÐÅÏ¢</returns>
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
            // The header text is the enum member name, framed by ten # on each side and ended by
            // CRLF.
            protocolName = EProtocolName.trust_purchaseorder_query.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// </summary>
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        public override string ToString()
        {
            // Only two elements follow the header; an unset or null UserID still emits <U></U>,
            // because null concatenates as empty text.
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
