/*
 * Wraps the list of trade records from a customer trade query behind a get-only property.
 */
using System.Collections.Generic;
using UtilCommon;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
	/// <summary>
	/// <功能>客户成交查询结果列表</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class TradeQueryResultListVO
    {
        private List<TradeInfoCollectionVO> REC;

        /// <功能>成交数据列表</功能>
        public List<TradeInfoCollectionVO> TradeInfoList
        {
            // Returns the held list itself, so edits through it show in this object.
            get { return this.REC; }
        }
	}
}
