/*
 * Builds the binary request for commodity data from a user ID, a session ID and a commodity ID.
 * GetBinaryResponseVO supplies the CommDataQueryResponseVO that parses the reply, and
 * SendRequestVO writes the three values to the output stream in a fixed order. The session is held
 * as text, and both the property and the wire write convert it to a long.
 */
using System;
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using UtilCommon.IO;

namespace QuoteProtocol.Zenvovel.VO.QuoteRequestVO
{
    public class CommDataQueryRequestVO : BinaryRequestVO
    {
        /// <summary>
        /// These hold raw text. A field that is never set stays null, and ToString then prints an
        /// empty tag pair for it.
        /// </summary>
        private String USER_ID = null;
        private String COMMODITY_ID = null;
        private String SESSION_ID = null;

        public override BinaryResponseVO GetBinaryResponseVO()
        {
            return new CommDataQueryResponseVO();
        }

        /// <summary>
        /// This request is identified to the binary layer by protocol number 1.
        /// </summary>
        protected override Int16 GetProtocolID()
        {
            return 1;
        }

        /// <summary>
        /// The wire order is user ID as Java UTF, then session as a Java long, then commodity ID as
        /// Java UTF. This differs from the order ToString prints. Moving one write shifts every
        /// later byte the receiver reads.
        /// </summary>
        protected override void SendRequestVO(OutputStreamConvert outer)
        {
            outer.WriteJavaUTF(USER_ID);
            outer.WriteJavaLong(ConvertType.StrToLong(SESSION_ID));
            outer.WriteJavaUTF(COMMODITY_ID);
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        public override string ToString()
        {
            StringBuilder strVar = new StringBuilder();
            strVar.Append("##########" + EBinaryName.c_d_q.ToString() + "##########\r\n");
            strVar.Append("<USER_ID>" + USER_ID + "</USER_ID>");
            strVar.Append("<COMMODITY_ID>" + COMMODITY_ID + "</COMMODITY_ID>");
            strVar.Append("<SESSION_ID>" + SESSION_ID + "</SESSION_ID>");
            return strVar.ToString();
        }

        public String UserID
        {
            get { return USER_ID; }
            set { this.USER_ID = value; }
        }


        public String CommodityID
        {
            get { return COMMODITY_ID; }
            set { this.COMMODITY_ID = value; }
        }
        /// <summary>
        /// Setting 42 stores "42", and reading parses that text back to 42 as Int64.
        /// </summary>
        public Int64 SessionID
        {
            get { return ConvertType.StrToLong(SESSION_ID); }
            set { this.SESSION_ID = value.ToString(); }
        }
    }
}
