/*
 * Wraps a list of SaleSpecassignOrderQueryResultCollectionVO rows behind a read-only property.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    public class SaleSpecassignOrderQueryResultListVO
    {
        private List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleSpecassignOrderQueryResultCollectionVO> REC;

        /// <summary>
        /// 专场配售申请订单查询结果
        /// </summary>
        public List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleSpecassignOrderQueryResultCollectionVO> ResultCollection
        {
            // REC is never assigned by any member here, so this returns null unless the field
            // holds a list; check before iterating.
            get { return REC; }
        }
    }
}
