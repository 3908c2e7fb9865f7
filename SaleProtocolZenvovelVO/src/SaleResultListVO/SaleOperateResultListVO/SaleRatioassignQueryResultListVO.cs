/*
 * Wraps a list of SaleRatioassignQueryResultCollectionVO rows behind a getter-only property.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    public class SaleRatioassignQueryResultListVO
    {
        private List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleRatioassignQueryResultCollectionVO> REC;

        /// <summary>
        /// 竞价配售信息
        /// </summary>
        public List<SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleRatioassignQueryResultCollectionVO> ResultCollection
        {
            // Returns the same list instance on every call, so two callers see each other's
            // changes to it.
            get { return REC; }
        }
    }
}
