/*
 * Wraps a list of SalePurchaseorderQueryResultCollectionVO rows behind a read-only property.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    public class SalePurchaseorderQueryResultListVO
    {
        private List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SalePurchaseorderQueryResultCollectionVO> REC;

        /// <summary>
        /// 协议购买采购订单查询结果
        /// </summary>
        public List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SalePurchaseorderQueryResultCollectionVO> ResultCollection
        {
            // No member of the class assigns REC, so this returns null until the field holds a
            // list.
            get { return REC; }
        }

    }
}
