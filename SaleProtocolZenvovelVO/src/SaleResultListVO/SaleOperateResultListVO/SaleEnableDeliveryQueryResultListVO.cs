/*
 * Wraps a list of SaleEnableDeliveryQueryResultCollectionVO rows behind a read-only property.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    public class SaleEnableDeliveryQueryResultListVO
    {
        private List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleEnableDeliveryQueryResultCollectionVO> REC;

        /// <summary>
        /// 可提货数查询
        /// </summary>
        public List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleEnableDeliveryQueryResultCollectionVO> ResultCollection
        {
            // Hands back the stored list itself, not a copy, so changes a caller makes to the rows
            // are seen by this object too.
            get { return REC; }
        }
    }    
}
