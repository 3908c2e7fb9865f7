/*
 * Holds the REC list of firm hold-sum rows. The property can both set and get the list, and it
 * reads null until something assigns it.
 */
using System.Collections.Generic;
using CommunicateInterface;
using UtilCommon;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultListVO
{
    public class FirmHoldSumQueryResultListVO
    {
        //成员信息消息列表,结果表的REC字段
        private List<FirmHoldSumCollectionVO> REC = null;
        public List<FirmHoldSumCollectionVO> FirmHoldSumList
        {
            set
            {
                this.REC = value;
            }
            get
            {
                return REC;
            }
        }
    }
}
