/*
 * Wraps a list of SaleDeliveryQueryResultCollectionVO rows behind a read-only property.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    public class SaleDeliveryQueryResultListVO
    {
        private List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleDeliveryQueryResultCollectionVO> REC;

        /// <summary>
        /// 待确认提货单集合
        /// </summary>
        public List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleDeliveryQueryResultCollectionVO> ResultCollection
        {
            // REC has no initializer and no member here assigns it, so this can return null; check
            // before iterating.
            get { return REC; }
        }
    }    
}
