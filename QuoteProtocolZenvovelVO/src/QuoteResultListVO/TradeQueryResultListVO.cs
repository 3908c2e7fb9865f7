/*
 * Wraps a list of trade info entries, held in REC and exposed through a read-only TradeInfoList
 * getter that has no setter.
 */
using System.Collections.Generic;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultListVO
{
    public class TradeQueryResultListVO
    {
        private List<TradeInfoCollectionVO> REC;

        /// <summary>
        /// 成交行情信息小类集合
        /// </summary>
        public List<TradeInfoCollectionVO> TradeInfoList
        {
            get { return REC; }
        }
    }
}
