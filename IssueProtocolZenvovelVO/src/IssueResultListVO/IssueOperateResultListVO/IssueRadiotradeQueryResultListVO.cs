/*
 * Wraps the list of trade records for the daily trade query in a read-only property. The getter
 * returns the list instance itself, so callers that change it change the list held here.
 */
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// 成交查询返回包
    /// </summary>
    public class IssueRadiotradeQueryResultListVO
    {
        /// <summary>
        /// 交易返回数据集
        /// </summary>
        private List<IssueRadiotradeQueryResultCollectionVO> REC;

        /// <summary>
        /// Null is possible here, and the response ToString methods check for it before looping.
        /// </summary>
        public List<IssueRadiotradeQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }
    
    }
}
