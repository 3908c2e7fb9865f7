/*
 * Builds the trust_deletepurchase request from a user number, a purchase ID and a session number,
 * all kept as strings. ToString emits the protocol header from protocolName and then the U, PI and
 * SI elements in that fixed order, whatever order the properties were set in. GetResponseVO
 * supplies a SaleDeletepurchaseResponseVO to receive the reply.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓõĹºÏú¼Æ»®É³µô½ÓËײã½»Ò×ÇëÇóVO
    /// </summary>
    public class SaleDeletepurchaseRequestVO : RequestVO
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
        /// ¹ºÏúÊþ±àºÅ
        /// </summary>
        public string PurchaseID
        {
            // PurchaseID is stored in PI with no trimming or format check, so whatever text is
            // assigned reaches the <PI> element unchanged.
            get { return PI; }
            set { PI = value; }
        }

        /// <summary>
        /// ¹ºÏúÊþÓû§»á»°±àºÅ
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
        /// ½»Ò×ÖÜÆÚ
        /// </summary>
        private string PI = string.Empty;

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
            return new SaleDeletepurchaseResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// ÔÚMainVO²ã×öÒ»Ð©·Ç·¨Îļì²é ͨ¹ý·µ»ØtrueÀ´ÊµÏÖ
        /// <returns>ÊÇ·ñºÏ·¨</returns>
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            // Returns true unconditionally; no field is inspected.
            return true;
        }

        /// <summary>
        /// Ã¶¾ÙÅжÏincreaseProtocol
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName is taken from the enum member's name, so renaming trust_deletepurchase
            // changes the header text that is sent.
            protocolName = EProtocolName.trust_deletepurchase.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// </summary>
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        public override string ToString()
        {
            // With only PurchaseID set to "P1", the body is <U></U><PI>P1</PI><SI></SI>, because
            // unset fields keep their string.Empty initial value.
            StringBuilder builder = new StringBuilder();

            /*Ç©ÃûÓõ½µÄ¹Ì¶¨ÐÅÏ¢*/
            builder.Append("##########" + protocolName + "##########\r\n");

            /*·Ç¹Ì¶¨ÐÅÏ¢*/
            builder.Append("<U>" + U + "</U>");
            builder.Append("<PI>" + PI + "</PI>");
            builder.Append("<SI>" + SI + "</SI>");
            return builder.ToString();
        }
    }
}
