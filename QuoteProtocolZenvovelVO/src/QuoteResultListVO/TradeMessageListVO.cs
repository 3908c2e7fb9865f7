/*
 * Holds a list of trade messages in TDS behind a read-write property; assignment keeps the
 * caller's list reference.
 */
using System.Collections.Generic;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultListVO
{
    public class TradeMessageListVO
    {
        /// <summary>
        /// 消息信息列表
        /// </summary>
        private List<TradeMessageInfoVO> TDS;

        /// <summary>
        /// 消息信息列表
        /// </summary>
        public List<TradeMessageInfoVO> M_TradeMessage
        {
            get { return TDS; }
            set { TDS = value; }
        }
    }
}
