/*
 * Describes the firmfunds_info request, which carries a user ID and a session number kept as
 * strings. It also gives a text dump of those fields for debugging and names the response type
 * that pairs with it. The protocol name comes from EProtocolName, and GetResponseVO hands back a
 * fresh FirmFundsQueryResponseVO for the reply.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteRequestVO
{
    /// <summary>
    /// 取得会员资金请求
    /// </summary>
    public class FirmFundsQueryRequestVO : RequestVO
    {
        /// <summary>
		/// 用户ID
		/// </summary>
		private string U;
		/// <summary>
		/// 会话编号
		/// </summary>
		private string SI;
        
        public override ResponseVO GetResponseVO()
		{
			// A new, empty response object is created on each call, so nothing is shared between
			// requests.
			return new FirmFundsQueryResponseVO();
		}

        /// <summary>
        /// 是否使用安全通道
        /// </summary>
        /// <returns></returns>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.firmfunds_info.ToString();
        }

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// An unset field prints as empty tags, because concatenating null in C# yields an
			// empty string.
			stringBuilder.Append("##########" + protocolName + "##########" + "\r\n");
			stringBuilder.Append("<U>" + this.U + "</U>");
			stringBuilder.Append("<SI>" + this.SI + "</SI>");
			return stringBuilder.ToString();
		}

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            set { U = value; }
            get { return U; }
        }
        /// <summary>
        /// 会话编号
        /// </summary>
        public long SessionID
        {
            // The session number is stored as decimal text, so 12345 becomes "12345"; the getter
            // parses it back with ConvertType.StrToLong.
            set { SI = value.ToString(); }
            get { return ConvertType.StrToLong(SI); }
        }
    }
}
