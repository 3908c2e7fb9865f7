/*
 * Wraps the reply to a delivery fund application. Result exposes an IssueDeliveryFundApplyResultVO
 * that no member here assigns, so it reads as null until set. ToString adds the protocol header
 * and then the result's RETCODE, MESSAGE and four frozen-fee tags, or a RESULT-is-null marker.
 * SetProtocolName stores issue_delivery_fund_apply, the same name the matching request uses.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssueDeliveryFundApplyResponseVO : ResponseVO
    {
        #region FIELD

        private IssueDeliveryFundApplyResultVO RESULT;

        #endregion

        /// <summary>
        /// 消息接受方
        /// </summary>
        public IssueDeliveryFundApplyResultVO Result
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
            protocolName = EProtocolName.issue_delivery_fund_apply.ToString();
        }

        #endregion
    }
}
