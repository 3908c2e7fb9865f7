/*
 * Holds a list of holding-info rows. HoldingInfoList returns the same list instance stored in REC,
 * or null if nothing assigned it.
 */
using System.Collections.Generic;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
namespace QuoteProtocol.Zenvovel.VO.QuoteResultListVO
{
    public class HoldInfoResultListVO
    {
        private List<HoldInfoCollectionVO> REC;

        public List<HoldInfoCollectionVO> HoldingInfoList
        {
            get { return REC; }
        }
    }
}
