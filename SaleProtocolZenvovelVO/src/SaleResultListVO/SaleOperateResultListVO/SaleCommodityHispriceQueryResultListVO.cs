/*
 * Wraps one list of SaleCommodityHispriceQueryResultCollectionVO rows behind a getter-only
 * property.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    public class SaleCommodityHispriceQueryResultListVO
    {
        private List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleCommodityHispriceQueryResultCollectionVO> REC;

        /// <summary>
        /// 商品最新价交易信息集合
        /// </summary>
        public List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleCommodityHispriceQueryResultCollectionVO> ResultCollection
        {
            // Returns the stored REC reference, which stays null until assigned because REC has no
            // initializer.
            get { return REC; }
        }
    }
}
