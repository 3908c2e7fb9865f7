/*
 * Holds a user number and a session number for the issue_enable_transfer_query request and
 * serializes them. SetProtocolName stores that enum name in protocolName, and ToString frames it
 * with ten # on each side, adds CRLF, and then writes <U> and <SI>. GetResponseVO returns a new
 * SaleEnableTransferQueryResponseVO, and IsSafeCommunicateUrl returns true.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓÃÂô³ö½»Ò×ÈÕ¿ÉÍ×ð¿â¿ª¾Ý˵Ã÷ÉêÇë²éѯÇëÇóVO
    /// </summary>
    public class SaleEnableTransferQueryRequestVO : RequestVO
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
            // Each call creates a separate response instance for the reply.
            return new SaleEnableTransferQueryResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// µÍµ÷Óà ·Åtrue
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
            // Renaming the enum member would change the header text, because the name itself is
            // what gets sent.
            protocolName = EProtocolName.issue_enable_transfer_query.ToString();
        }

        /// <summary>
        /// ToString·½·¨
        /// </summary>
        /// <returns>ToString·½·¨£¡</returns>
        public override string ToString()
        {
            // For UserID "u1" and SessionID "s9", the body after the header is
            // <U>u1</U><SI>s9</SI>, with no whitespace between the elements.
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
