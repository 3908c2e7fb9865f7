/*
 * Builds a binary system-time query. The user ID, session ID and encrypt code are kept as strings
 * and set through the properties. SendRequestVO writes them to the output stream in a fixed
 * sequence, converting the session ID to a long on the way. There is no protocolName field here,
 * so ToString takes its header from the EBinaryName.sys_time_query enum name.
 */
using System;
using System.Text;
using UtilCommon;
using UtilCommon.IO;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteRequestVO
{
    /// <summary>
    /// Binary system time query, protocol ID 2. Its reply is decoded by SysTimeQueryResponseVO.
    /// </summary>
    public class SysTimeQueryRequestVO : BinaryRequestVO
    {
        /// <summary>
        /// All three fields start as null and stay null until the matching property is set.
        /// </summary>
        private String USER_ID = null;
        private String SESSION_ID = null;
        private String ENCRYPT_CODE = null;

        /// <summary>
        /// Each call gives a new SysTimeQueryResponseVO, which becomes this request's binary reply
        /// object.
        /// </summary>
        public override BinaryResponseVO GetBinaryResponseVO()
        {
            return new SysTimeQueryResponseVO();
        }

        protected override Int16 GetProtocolID()
        {
            return 2;
        }

        /// <summary>
        /// The write order (user, session, encrypt code) is the wire layout and must match the
        /// server's reads.
        /// </summary>
        protected override void SendRequestVO(OutputStreamConvert outer)
        {
            // The strings are written with WriteJavaUTF and the session ID as a Java long parsed
            // from its stored text. A SessionID set to 42 is written as the long 42.
            outer.WriteJavaUTF(USER_ID);
            outer.WriteJavaLong(ConvertType.StrToLong(SESSION_ID));
            outer.WriteJavaUTF(ENCRYPT_CODE);
        }

        /// <summary>
        /// True marks this query for the safe communication URL.
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        public override string ToString()
        {
            StringBuilder strVar = new StringBuilder();
            // The header comes from the enum name because this class keeps no protocol name of its
            // own. The tags that follow are the field names.
            strVar.Append("##########" + EBinaryName.sys_time_query.ToString() + "##########\r\n");
            strVar.Append("<USER_ID>" + USER_ID + "</USER_ID>");
            strVar.Append("<SESSION_ID>" + SESSION_ID + "</SESSION_ID>");
            strVar.Append("<ENCRYPT_CODE>" + ENCRYPT_CODE + "</ENCRYPT_CODE>");
            return strVar.ToString();
        }

        /// <summary>
        /// 交易员编号
        /// </summary>
        public String UserID
        {
            get { return USER_ID; }
            set { this.USER_ID = value; }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public Int64 SessionID
        {
            // The session ID is stored as decimal text and parsed on read; SendRequestVO parses
            // the same text again when it writes the stream.
            get { return ConvertType.StrToLong(SESSION_ID); }
            set { this.SESSION_ID = value.ToString(); }
        }

        /// <summary>
        /// 由上次应答的流水号算出的校验码
        /// </summary>
        public String EncryptCode
        {
            get { return ENCRYPT_CODE; }
            set { this.ENCRYPT_CODE = value; }
        }
    }
}
