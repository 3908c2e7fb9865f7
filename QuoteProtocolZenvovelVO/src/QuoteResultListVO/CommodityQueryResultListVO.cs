/*
 * Wraps a list of commodity records behind a read-only property.
 */
using System.Collections.Generic;
using UtilCommon;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultListVO
{
	/// <summary>
	/// <功能>客户品种信息查询结果列表</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class CommodityQueryResultListVO
    {
        private List<CommodityCollectionVO> REC;

        /// <功能>品种数据列表</功能>
        public List<CommodityCollectionVO> CommodityList
        {
            // There is no setter, and nothing in this class assigns REC.
            get { return this.REC; }
        }
	}
}
