/*
 * Wraps a list of delivery-application records behind a read-only property.
 */
using System.Collections.Generic;
using UtilCommon;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultListVO
{
	/// <summary>
	/// <功能>交割申报查询结果列表</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class DeliveryApplyQueryResultListVO
    {
        private List<DeliveryApplyCollectionVO> REC;

        /// <功能>交割申报数据列表</功能>
        public List<DeliveryApplyCollectionVO> DeliveryApplyInfoList
        {
            // This class never assigns REC, and no setter is offered.
            get { return this.REC; }
        }
	}
}
