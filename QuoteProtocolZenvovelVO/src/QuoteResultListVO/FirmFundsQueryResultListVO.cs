/*
 * Holds the REC list of firm funds rows behind a read-only property. The list starts null, and the
 * response's ToString checks for that case.
 */
using System.Collections.Generic;
using CommunicateInterface;
using UtilCommon;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultListVO
{
    public class FirmFundsQueryResultListVO
    {
        //成员信息消息列表,结果表的REC字段
        private List<FirmFundsCollectionVO> REC = null;
        public List<FirmFundsCollectionVO> FirmFundsInfoList
        {
            get
            {
                return REC;
            }
        }
    }
}
