/*
 * Wraps the list of resale-application records that an application listing returns, exposing it
 * read-only.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 转卖申请查询结果集VO
    /// </summary>
    public class HoldtoScoreQueryResultListVO
    {
        /// <summary>
        /// REC has no initializer, so ResultCollection is null until assigned.
        /// HoldtoScoreQueryResponseVO checks for that null before looping over it.
        /// </summary>
        private List<HoldtoScoreQueryResultCollectionVO> REC;

        /// <summary>
        /// 请求列表
        /// </summary>
        public List<SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO.HoldtoScoreQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }

    }
}
