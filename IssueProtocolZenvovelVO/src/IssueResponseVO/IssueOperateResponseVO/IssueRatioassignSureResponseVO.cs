/*
 * Represents the reply for protocol issue_ratioassign_sure, exposing one
 * IssueRatioassignSureResultVO through a read-only property. ToString prints a protocol header and
 * then either the result's own text or a fixed marker when no result is present.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    /// <summary>
    /// 提货买家配货确认响应VO
    /// </summary>
    public class IssueRatioassignSureResponseVO : ResponseVO
    {
        /// <summary>
        /// 承兑买家配货确认业务
        /// </summary>
        private IssueRatioassignSureResultVO RESULT;

        /// <summary>
        /// 承兑买家配货确认业务
        /// </summary>
        public IssueRatioassignSureResultVO Result
        {
            // There is no setter, and no code in this class assigns RESULT.
            get { return RESULT; }
        }

        /// <summary>
        /// 打印测试方法
        /// </summary>
        /// <returns>响应vo包含的表单的字符串信息</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + this.protocolName + "##########\r\n");

            // The null check lets the method print "RESULT为null" instead of throwing when no
            // result is present.
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }

            return sb.ToString();
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // protocolName becomes issue_ratioassign_sure.
            this.protocolName = EProtocolName.issue_ratioassign_sure.ToString();
        }
    }
}
