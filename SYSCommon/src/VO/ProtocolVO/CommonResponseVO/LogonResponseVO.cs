/*
 * Holds the logon response. Its result carries the session ID as text, the identity type and the
 * system numbers, and the session ID is turned into a long when read.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace SYSCommon.VO.ProtocolVO.CommonResponseVO
{
    /// <summary>
    /// 登录响应VO
    /// </summary>
    public class LogonResponseVO : ResponseVO
    {
        /// <summary>
        /// Nothing in this class's own code assigns the field, so Result stays null unless
        /// something else fills it.
        /// </summary>
        private LogonResultVO RESULT;

        public LogonResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName()
        {
            protocolName = "logon";
        }
    }

    /// <summary>
    /// 登录结果：会话ID、身份类型和可用的系统编号
    /// </summary>
    public class LogonResultVO : ResultVO
    {
        /// <summary>
        /// 会话ID
        /// </summary>
        private string SI;

        /// <summary>
        /// 身份类型
        /// </summary>
        private string IT;

        /// <summary>
        /// 可用的系统编号，逗号分隔
        /// </summary>
        private string SN;

        public long SessionID
        {
            // The value is converted on every read through ConvertType.StrToLong, while SI keeps
            // the text as received.
            get { return ConvertType.StrToLong(SI); }
        }

        public string IdentityType
        {
            get { return IT; }
        }

        public string SysNO
        {
            get { return SN; }
        }
    }
}
