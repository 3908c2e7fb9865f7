/*
 * Builds the issue_delivery_revoke request from a user number, a delivery-apply ID and a session
 * number. Each property writes straight to a private string initialised to string.Empty, and
 * ToString emits the protocolName header and then the U, DAI and SI elements in that order.
 * GetResponseVO supplies a SaleDeliveryRevokeResponseVO, and IsSafeCommunicateUrl returns true
 * regardless of the fields.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓõijöÈë¿â¿ª¾Ý˵Ã÷³·ÏúÇëÇóVO
    /// </summary>
    public class SaleDeliveryRevokeRequestVO : RequestVO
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
            // DeliveryApplyID is serialized under the DAI tag; its text passes through unchanged,
            // with no check that it is non-empty.
            get { return DAI; }
            set { DAI = value; }
        }

        /// <summary>
        /// ³öÈ¨É·ÏúÓû§»á»°±àºÅ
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
            // A fresh response object is built on each call.
            return new SaleDeliveryRevokeResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// ÔÚMainVO²ã×öÒ»Ð©·Ç·¨Îļì²é ͨ¹ý·µ»ØtrueÀ´ÊµÏÖ
        /// <returns>ÊÇ·ñºÏ·¨</returns>
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            // A fixed true result; U, DAI and SI play no part.
            return true;
        }

        /// <summary>
        /// Ã¶¾ÙÅжÏincreaseProtocol
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_delivery_revoke.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// </summary>
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        public override string ToString()
        {
            // With UserID "u1", DeliveryApplyID "7" and no session set, the body reads
            // <U>u1</U><DAI>7</DAI><SI></SI> after the header line.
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
