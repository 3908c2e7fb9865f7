/*
 * Holds the reply carrying summed fund information as one FirmSumInfoResultVO and no row list.
 * ToString writes the banner, whose name SetProtocolName sets to firm_sum_info, and then the
 * result text.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;


using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;


namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    /// <summary>
    /// 汇总资金相关信息的响应VO
    /// </summary>
    public class FirmSumInfoResponseVO : ResponseVO
    {
        #region 变量
        FirmSumInfoResultVO RESULT;
        #endregion

        #region Get方法
        /// <summary>
        /// 响应结果
        /// </summary>
        public FirmSumInfoResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            s.Append("##########" + protocolName + "##########\r\n");
           
            // When RESULT is null, the fixed marker "RESULT为null" follows the banner, so the
            // output is never empty.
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
			this.protocolName = EProtocolName.firm_sum_info.ToString();
		}
    }
}
