/*
 * Carries the deleteregest_bankflow_query request: user ID, session ID and a start and end date,
 * each stored as a string and serialized under its short element name inside root. GetResponseVO
 * hands back a new DeleteregestBankflowQueryResponseVO for the reply, and ToString dumps the four
 * raw fields after a protocol-name header.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using  BankProtocol.Zenvovel.VO.BankResponseVO;
using System.Xml.Serialization;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    /// <summary>
    /// Mod_DeleteregestBank模块请求VO
    /// </summary>
    [XmlRoot("root")]
    public class DeleteregestBankflowQueryRequestVO : RequestVO
    {
        #region 属性

        private String U;
        private String SI;
        /// <summary>
        /// Start and end dates pass through as text. This class checks neither their format nor
        /// their order.
        /// </summary>
        private String SD;
        private String ED;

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
            // SessionID round-trips through SI: the setter stores value.ToString() and the getter
            // parses it back with ConvertType.StrToLong.
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// 起始日期
        /// </summary>
        [XmlElement("SD")]
        public String StartDate
        {
            get { return SD; }
            set { SD = value; }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        [XmlElement("ED")]
        public String EndDate
        {
            get { return ED; }
            set { ED = value; }
        } 
        #endregion

        #region 方法

        /// <summary>
        /// Each call creates a new response object, so no response state is shared between
        /// requests.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new DeleteregestBankflowQueryResponseVO();
        }

        /// <summary>
        /// Returns true in every case.
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.deleteregest_bankflow_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("##########" + protocolName + "##########\r\n");
            str.Append("<U>" + U + "</U>");
            str.Append("<SI>" + SI + "</SI>");
            str.Append("<SD>" + SD + "</SD>");
            str.Append("<ED>" + ED + "</ED>");

            return str.ToString();
        }
        #endregion
    }
}
