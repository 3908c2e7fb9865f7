/*
 * Builds the issueget_labelled request from a delivery-apply ID, user number, warehouse ID, start
 * number, end number and session number, all held as strings that start as string.Empty. ToString
 * writes the protocolName header and then the six elements in the order U, DAI, WI, SN, EN, SI.
 * GetResponseVO pairs the request with SaleGetLabelledResponseVO, and IsSafeCommunicateUrl returns
 * true.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓõıêÇ©ºÅÍ¨ÖªÇëÇóVO
    /// </summary>
    public class SalegetLabelledRequestVO : RequestVO
    {
        /// <summary>
        /// ³öÈ¨¿â¿ª¾Ý˵Ã÷±àºÅ
        /// </summary>
        public string DeliveryApplyID
        {
            // DeliveryApplyID is declared before UserID, but ToString writes <U> first and <DAI>
            // second; the element order comes from ToString alone.
            get { return DAI; }
            set { DAI = value; }
        }

        /// <summary>
        /// Óû§ºÅ
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// ²Ö¿â±àºÅ
        /// </summary>
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }

        /// <summary>
        /// ·¢»õ·À²éˢÂëÆðʼʶ±ð
        /// </summary>
        public string StartNO
        {
            // StartNO and EndNO are independent strings. Nothing here checks that StartNO comes
            // before EndNO or that either is numeric, so "100" and "50" are sent as given.
            get { return SN; }
            set { SN = value; }
        }

        /// <summary>
        /// ·¢»õ·À²éˢÂëÖÕֹʶ±ð
        /// </summary>
        public string EndNO
        {
            get { return EN; }
            set { EN = value; }
        }

        /// <summary>
        /// ³öÈ¨Óû§»á»°±àºÅ
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        /// <summary>
        /// ³öÈ¨¿â¿ª¾Ý˵Ã÷±àºÅ
        /// </summary>
        private string DAI = string.Empty;

        /// <summary>
        /// Óû§ºÅ
        /// </summary>
        private string U = string.Empty;

        /// <summary>
        /// ²Ö¿â±àºÅ
        /// </summary>
        private string WI = string.Empty;

        /// <summary>
        /// ·¢»õ·À²éˢÂëÆðʼʶ±ð
        /// </summary>
        private string SN = string.Empty;

        /// <summary>
        /// ·¢»õ·À²éˢÂëÖÕֹʶ±ð
        /// </summary>
        private string EN = string.Empty;

        /// <summary>
        /// ³öÈ¨Óû§»á»°±àºÅ
        /// </summary>
        private string SI = string.Empty;

        /// <summary>
        /// »ñÈ¡¶ÔÓ¦µÄResponseVO
        /// <returns>¶ÔÓ¦µÄResponseVO</returns>
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // Each call yields a fresh SaleGetLabelledResponseVO to receive the reply.
            return new SaleGetLabelledResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// ÔÚMainVO²ã×öÒ»Ð©·Ç·¨µÄ¼ì²é ͨ¹ý·µ»ØtrueÍê³É
        /// <returns>ÊÇ·ñºÏ·¨</returns>
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            // Constant true; none of the six fields is examined.
            return true;
        }

        /// <summary>
        /// Ã¶¾ÙÅжÏincreaseProtocol
        /// </summary>
        protected override void SetProtocolName()
        {
            // The header text is the enum member name issueget_labelled.
            protocolName = EProtocolName.issueget_labelled.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// </summary>
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        public override string ToString()
        {
            // For UserID "u1", DeliveryApplyID "7", WarehouseID "W1", StartNO "100", EndNO "199"
            // and SessionID "s9", the body is
            // <U>u1</U><DAI>7</DAI><WI>W1</WI><SN>100</SN><EN>199</EN><SI>s9</SI>.
            StringBuilder builder = new StringBuilder();

            /*Ç©ÃûÓõ½µÄ¹Ì¶¨ÐÅÏ¢*/
            builder.Append("##########" + protocolName + "##########\r\n");

            /*·Ç¹Ì¶¨ÐÅÏ¢*/
            builder.Append("<U>" + U + "</U>");
            builder.Append("<DAI>" + DAI + "</DAI>");
            builder.Append("<WI>" + WI + "</WI>");
            builder.Append("<SN>" + SN + "</SN>");
            builder.Append("<EN>" + EN + "</EN>");
            builder.Append("<SI>" + SI + "</SI>");
            return builder.ToString();
        }
    }
}
