/*
 * Wraps the list of commodity-variety records in a settable property, so a decoder can assign a
 * list built elsewhere; the list reference is stored as given, not copied.
 */
using System.Collections.Generic;

using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultListVO
{
    /// <summary>
    /// 商品行情品种查询结果列表VO
    /// </summary>
    public class CommDataMemberQueryResultListVO
    {
        /// <summary>
        /// 商品品种信息数据集合
        /// </summary>
        private List<CommDataMemberCollectionVO> REC;
        
        /// <summary>
        /// 交易行情品种信息集合
        /// </summary>
        public List<CommDataMemberCollectionVO> CommDataMemberList
		{
			set
			{
				this.REC = value;
			}
			get
			{
				return this.REC;
			}
		}
    }
}
