/*
 * Wraps a list of SalePurchasetradeQueryResultCollectionVO rows behind a getter-only property.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    public class SalePurchasetradeQueryResultListVO
    {       
        private List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SalePurchasetradeQueryResultCollectionVO> REC;

        /// <summary>
        /// 协议购买成交单查询结果
        /// </summary>
        public List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SalePurchasetradeQueryResultCollectionVO> ResultCollection
        {
            // Exposes the stored list reference directly; adding or removing rows through it
            // changes this object's list.
            get { return REC; }
        }

    }
}
