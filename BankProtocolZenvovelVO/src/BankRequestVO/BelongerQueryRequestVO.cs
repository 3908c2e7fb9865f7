/*
 * Carries the belonger_query request: a user ID and a session ID, both stored as strings and
 * serialized as elements U and SI under root. GetResponseVO pairs the request with a new
 * BelongerQueryResponseVO, and ToString gives a tag-style text dump for display.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using System.Xml.Serialization;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    /// <summary>
    /// Bank模块请求VO(BelongerQuery协议)
    /// </summary>
    [XmlRoot("root")]
    public class BelongerQueryRequestVO : RequestVO
    {
        #region 属性

        private String U;
        /// <summary>
        /// The session ID is kept as text. The numeric SessionID property converts it in both
        /// directions.
        /// </summary>
        private String SI;

        /// <summary>
        /// 交易员账户
        /// </summary>
        [XmlElement("U")]
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// SessionID
        /// </summary>
        [XmlElement("SI")]
        public Int64 SessionID
        {
            // SI is parsed on every read, so the stored text is the only source of the value;
            // setting 42 stores "42".
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        } 
        #endregion
        #region 方法

        public override ResponseVO GetResponseVO()
        {
            return new BelongerQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.belonger_query.ToString();
        }

        /// <summary>
        /// Writes a header holding protocolName, then U and SI as raw tags. The text is built by
        /// hand for display and does not go through the XML serializer.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("##########" + protocolName + "##########\r\n");
            str.Append("<U>" + U + "</U>");
            str.Append("<SI>" + SI + "</SI>");

            return str.ToString();
        }
        #endregion
    }
}
