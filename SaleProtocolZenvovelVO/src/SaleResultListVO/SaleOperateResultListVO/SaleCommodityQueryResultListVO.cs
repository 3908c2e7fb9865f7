/*
 * Wraps a list of SaleCommodityQueryResultCollectionVO rows behind a getter-only property.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    public class SaleCommodityQueryResultListVO
    {
        private List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleCommodityQueryResultCollectionVO> REC;

        /// <summary>
        /// 商品信息集合
        /// </summary>
        public List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleCommodityQueryResultCollectionVO> ResultCollection
        {
            // There is no setter, but the returned list is the stored instance, so callers can
            // still add or remove rows.
            get { return REC; }
        }
    }
}
