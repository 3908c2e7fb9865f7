/*
 * Holds a reply carrying a WithdrawLossProfitResultVO under the withdraw_loss_profit protocol
 * name. Result is read-only here, and ToString prints the name and then the result's text.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
    public class WithdrawLossProfitResponseVO : ResponseVO
    {

        /// <summary>
        /// No member in this class assigns RESULT, so Result is null unless the field is set some
        /// other way.
        /// </summary>
        private WithdrawLossProfitResultVO RESULT;
        public WithdrawLossProfitResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.withdraw_loss_profit.ToString();
        }

        override public String ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("##########" + protocolName + "##########\r\n");
            // The null check keeps ToString from throwing when no result has been set.
            if (RESULT != null)
            {
                builder.Append(RESULT.ToString());
            }
            else
            {
                builder.Append("RESULT为null");
            }

            return builder.ToString();
        }
    }
}
