/*
 * Wraps the result of a delivery application in a read-only Result. This class never assigns it,
 * so it is null until set. ToString writes a protocol header line and then either the result's own
 * text or a marker saying RESULT is null. SetProtocolName stores issue_delivery_apply.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueDeliveryApplyResponseVO : ResponseVO
    {
        #region FIELD

        private IssueDeliveryApplyResultVO RESULT;

        #endregion

        /// <summary>
        /// 消息接受方
        /// </summary>
        public IssueDeliveryApplyResultVO Result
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
            protocolName = EProtocolName.issue_delivery_apply.ToString();
        }

        #endregion
    }
}
