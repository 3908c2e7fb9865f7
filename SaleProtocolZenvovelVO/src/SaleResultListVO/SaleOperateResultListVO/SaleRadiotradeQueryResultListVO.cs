/*
 * Wraps a list of SaleRadiotradeQueryResultCollectionVO rows behind a read-only property.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    public class SaleRadiotradeQueryResultListVO
    {
        private List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleRadiotradeQueryResultCollectionVO> REC;

        /// <summary>
        /// 电子交易成交单查询
        /// </summary>
        public List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleRadiotradeQueryResultCollectionVO> ResultCollection
        {
            // REC has no initializer, so this can return null; an empty list and a missing list
            // are different cases here.
            get { return REC; }
        }
    }
}
