/*
 * Carries a user number and a session number for the issue_enable_delivery_query request. Both
 * properties pass through to private strings initialised to string.Empty. ToString writes the
 * protocolName header and the <U> and <SI> elements, GetResponseVO pairs the request with
 * SaleEnableDeliveryQueryResponseVO, and IsSafeCommunicateUrl returns true.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓÃÂô³ö½»Ò×ÈÕ¿ÉÈë¿â¿ª¾Ý˵Ã÷ÉêÇë²éѯÇëÇóVO
    /// </summary>
    public class SaleEnableDeliveryQueryRequestVO : RequestVO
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
            return new SaleEnableDeliveryQueryResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// ´ò°²È«½Ó¿Ú ·µ»Øtrue
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            // No field affects the answer; it is true for every instance.
            return true;
        }

        /// <summary>
        /// Ã¶¾ÙÅжÏincreaseProtocol
        /// </summary>
        protected override void SetProtocolName()
        {
            // Enum ToString supplies the member name, so the header reads
            // ##########issue_enable_delivery_query##########.
            protocolName = EProtocolName.issue_enable_delivery_query.ToString();
        }

        /// <summary>
        /// ToString·½·¨Ç©Ãû ´ò°ü·½·¨
        /// </summary>
        /// <returns>ToString·½·¨£¡</returns>
        public override string ToString()
        {
            // An unset SessionID yields <SI></SI> rather than dropping the element, so the body
            // after the header always holds exactly two elements.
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
