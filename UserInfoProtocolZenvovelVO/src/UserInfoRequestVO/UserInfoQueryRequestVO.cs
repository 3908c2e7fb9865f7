/*
 * Describes the userinfo_query request: it holds the user and session values as strings U and SI,
 * names its protocol from EProtocolName, supplies a matching UserInfoQueryResponseVO, and renders
 * its fields as a tagged text dump.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO;

namespace UserInfoProtocol.Zenvovel.VO.UserInfoRequestVO
{
    /// <summary>
    /// 获取登录用户信息(系统中个人)的请求VO
    /// </summary>
    public class UserInfoQueryRequestVO : RequestVO
    {
        /// <summary>
        /// 需要获取信息的用户
        /// </summary>
        private string U;
        /// <summary>
        /// 会话号
        /// </summary>
        private string SI;

        /// <summary>
        /// Each call builds a new, empty UserInfoQueryResponseVO, so the reply to this request is
        /// read into that type.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new UserInfoQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // Enum ToString yields the member name, so protocolName becomes "userinfo_query", the
            // same text the response type sets.
            protocolName = EProtocolName.userinfo_query.ToString();
        }

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// SI keeps the session number as decimal text: setting 42 stores "42", and the getter
        /// turns it back into a long through ConvertType.StrToLong.
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        public override string ToString()
        {
            StringBuilder sbRequestVO = new StringBuilder();

            sbRequestVO.Append("##########" + protocolName + "##########\r\n");
            sbRequestVO.Append("<U>" + U + "</U>");
            sbRequestVO.Append("<SI>" + SI + "</SI>");
            return sbRequestVO.ToString();
        }

    }
}
