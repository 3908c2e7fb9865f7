/*
 * Holds the reply to userinfo_query: protocolName is set to the same enum name the request uses,
 * the result fields live in a UserInfoQueryResultVO exposed read-only through Result, and ToString
 * prints a header line followed by that result's own text.
 */
using System.Text;
using UserInfoProtocol.Zenvovel.VO.UserInfoResultVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO
{
    /// <summary>
    /// 获取登录用户信息(系统中个人)的响应VO
    /// </summary>
    public class UserInfoQueryResponseVO : ResponseVO
    {
        private UserInfoQueryResultVO RESULT;
        public UserInfoQueryResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.userinfo_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder sbResponseVO = new StringBuilder();

            sbResponseVO.Append("##########" + protocolName + "##########\r\n");
            // With no result object, the dump shows a literal marker text in place of the result
            // tags instead of calling ToString on a null RESULT.
            if (RESULT != null)
            {
                sbResponseVO.Append(RESULT.ToString());
            }
            else
            {
                sbResponseVO.Append("RESULT为null");
            }

            return sbResponseVO.ToString();
        }

    }
}
