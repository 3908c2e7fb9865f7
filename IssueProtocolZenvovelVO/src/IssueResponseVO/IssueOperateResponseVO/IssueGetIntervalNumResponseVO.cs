/*
 * Wraps the reply of the issueget_interval_num protocol, which SetProtocolName stores. Result
 * exposes an IssuegetIntervalNumResultVO that no member here assigns, so it reads as null until
 * set. ToString writes the header line followed by either the result's text or a marker saying
 * RESULT is null.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueGetIntervalNumResponseVO : ResponseVO
    {
        #region FIELD

        private IssuegetIntervalNumResultVO RESULT;

        #endregion

        /// <summary>
        /// 消息接受方
        /// </summary>
        public IssuegetIntervalNumResultVO Result
        {
            get { return RESULT; }
        }

        #region METHOD

        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            Message.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                Message.Append(RESULT.ToString());
            }
            else
            {
                Message.Append("RESULT为null");
            }
            return Message.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issueget_interval_num.ToString();
        }

        #endregion
    }
}
