/*
 * Builds the whole-market holding summary request sent under firmhold_sum, carrying only the user
 * and the session, and pairs it with a FirmHoldSumQueryResponseVO. The session is held as decimal
 * text and converted by SessionID on each access.
 */
using System;
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class FirmHoldSumQueryRequestVO : RequestVO
    {
        /// <summary>
        /// Both fields start null, so ToString prints empty U and SI tags until they are set.
        /// </summary>
        private String U = null;// UserID
        private String SI = null;

        public override ResponseVO GetResponseVO()
        {
            return new FirmHoldSumQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.firmhold_sum.ToString();
        }

        public override String ToString()
        {
            StringBuilder strVar = new StringBuilder();
            strVar.Append("##########" + protocolName + "##########\r\n");
            strVar.Append("<U>" + U + "</U>");
            strVar.Append("<SI>" + SI + "</SI>");
            return strVar.ToString();
        }

        public String UserID
        {
            get { return U; }
            set { this.U = value; }
        }
        public Int64 SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { this.SI = value.ToString(); }
        }
    }
}
