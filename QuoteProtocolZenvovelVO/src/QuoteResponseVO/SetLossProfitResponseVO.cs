/*
 * Holds the reply to a set loss/profit request as one read-only result, naming the set_loss_profit
 * protocol.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
    public class SetLossProfitResponseVO : ResponseVO
    {
        #region 响应字段
        private SetLossProfitResultVO RESULT;
        #endregion

        #region 实体
        /// <summary>
        /// response的实体
        /// </summary>
        public SetLossProfitResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.set_loss_profit.ToString();
        }

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + this.protocolName +
                       "##########\r\n");

            // ToString falls back to a marker text for a null RESULT, so logging a reply that
            // carries no result still succeeds. Nothing follows the result, unlike the replies
            // that also hold a list.
            if (this.RESULT != null)
            {
                stb.Append(this.RESULT.ToString());
            }
            else
            {
                stb.Append("RESULT为null");
            }
            return stb.ToString();
        }
    }
}
