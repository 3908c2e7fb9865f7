/*
 * Wraps the list of firm total-position records; unlike the other result lists shown, it also has
 * a setter.
 */
using System.Collections.Generic;
using UtilCommon;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
	/// <summary>
	/// <功能>会员总持仓查询结果列表</功能>
	/// <日期>2013.12.17</日期>
	/// </summary>
	public class FirmHoldSumQueryResultListVO
    {
        private List<FirmHoldSumCollectionVO> REC;
        /// <功能>会员总持仓信息数据列表</功能>
        public List<FirmHoldSumCollectionVO> FirmHoldSumList
        {
            get { return this.REC; }
            // Assignment keeps the caller's list, not a copy.
            set { this.REC = value; }
        }
	}
}
