/*
 * Holds the sysstatus_query reply as a single result object, with no list, and dumps it under a
 * sysstatus_query banner for logging.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
    /// <summary>
    /// 系统状态查询响应
    /// </summary>
    public class SysStatusQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 系统状态查询结果
        /// </summary>
		private SysStatusQueryResultVO RESULT;

        /// <summary>
        /// 系统状态查询结果
        /// </summary>
        public SysStatusQueryResultVO Result
		{
			get
			{
                return this.RESULT;
			}
		}

        protected override void SetProtocolName()
        {
            // The banner text is the enum identifier itself.
            protocolName = EProtocolName.sysstatus_query.ToString();
        }

        public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("##########" + protocolName + "##########" + "\r\n");
			// When no result is present, the dump shows a marker text in its place instead of
			// throwing.
			if (this.RESULT != null)
			{
				stringBuilder.Append(this.RESULT.ToString());
			}
			else 
			{
				stringBuilder.Append("RESULT为null");
			}
			return stringBuilder.ToString();
		}
    }
}
