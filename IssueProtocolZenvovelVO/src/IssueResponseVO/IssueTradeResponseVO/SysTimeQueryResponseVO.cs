/*
 * Holds the reply to the system time query as a single SysTimeResponseResultVO. ToString writes
 * the banner and then the result text. SetProtocolName uses the same systime_query name as
 * SysTimeQueryRequestVO.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    /// <summary>
    /// 系统时间查询响应VO
    /// </summary>
    public class SysTimeQueryResponseVO:ResponseVO
    {
        #region 变量
        SysTimeResponseResultVO RESULT;
        #endregion

        #region Get方法
        /// <summary>
        /// 响应结果
        /// </summary>
        public SysTimeResponseResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            s.Append("##########" + protocolName + "##########\r\n");
            
            // A null result is shown as the fixed text "RESULT为null" instead of throwing.
            if (RESULT != null)
            {               
                s.Append(RESULT.ToString());             
            }
            else
            {
                s.Append("RESULT为null");
            }

            return s.ToString();
        }

		/// <summary>
		/// 装载返回协议名
		/// </summary>
		protected override void SetProtocolName()
		{
			this.protocolName = EProtocolName.systime_query.ToString();
		}
    }
}
