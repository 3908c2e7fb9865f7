/*
 * Holds the reply to withdrawing a stop-loss or take-profit order, which is only a return-code
 * result read through Result. The protocol name is taken from the withdraw_loss_profit enum
 * member. ToString prints a header and the result, or a marker text if it is null.
 */
using System;
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
	/// <summary>
	/// <功能>Web止损止盈单撤单返回协议对象VO</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class WithdrawLossProfitResponseVO : ResponseVO
    {
        private WithdrawLossProfitResultVO RESULT;

        public WithdrawLossProfitResultVO Result
        {
            get { return this.RESULT; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.withdraw_loss_profit.ToString();
        }

        public override String ToString()
        {
            StringBuilder sbTmp = new StringBuilder();
            sbTmp.Append("##########" + this.protocolName + "##########\r\n");
            if(RESULT != null)
                sbTmp.Append(this.RESULT.ToString());
            else
                sbTmp.Append("RESULT为null");
						
			return sbTmp.ToString();
		}

	}
}
