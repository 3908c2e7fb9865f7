/*
 * Carries a user number and a session number for the issue_radiotrade_query request. Both
 * properties pass through to private strings that start as string.Empty. ToString writes the
 * protocolName header and then <U> and <SI>, GetResponseVO pairs the request with
 * SaleRadiotradeQueryResponseVO, and IsSafeCommunicateUrl returns true.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓâʵÊ÷ൽâ´Øµ¥¾Ý²éѯÇëÇóVO
    /// </summary>
    public class SaleRadiotradeQueryRequestVO : RequestVO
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
            // Each call builds a fresh response object.
            return new SaleRadiotradeQueryResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// ÔÚMainVO²ã×öÒ»Ð©·Ç·¨Îļì²é ͨ¹ý·µ»ØtrueÀ´ÊµÏÖ
        /// <returns>ÊÇ·ñºÏ·¨</returns>
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            // True for every instance; no field is read.
            return true;
        }

        /// <summary>
        /// Ã¶¾ÙÅжÏincreaseProtocol
        /// </summary>
        protected override void SetProtocolName()
        {
            // The header text is the enum member name issue_radiotrade_query, because enum
            // ToString yields the name.
            protocolName = EProtocolName.issue_radiotrade_query.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// </summary>
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        public override string ToString()
        {
            // Nothing is validated before output: an empty SessionID still produces <SI></SI>, and
            // the body always holds exactly two elements after the CRLF-terminated header.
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
