/*
 * Wraps a list of SaleEnableTransferQueryResultCollectionVO rows behind a getter-only property.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    public class SaleEnableTransferQueryResultListVO
    {
        private List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleEnableTransferQueryResultCollectionVO> REC;

        /// <summary>
        /// 可划转仓单查询结果
        /// </summary>
        public List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleEnableTransferQueryResultCollectionVO> ResultCollection
        {
            // Returns REC as stored, which is null unless assigned, so callers should test for
            // null before reading Count.
            get { return REC; }
        }
    }    
}
