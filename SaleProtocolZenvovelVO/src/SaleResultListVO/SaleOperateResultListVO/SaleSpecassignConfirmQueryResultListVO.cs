/*
 * Wraps the list of guarantee-request records that a guarantee query returns, exposing it
 * read-only.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 担保请求查询列表VO
    /// </summary>
    public class SaleSpecassignConfirmQueryResultListVO
    {
        /// <summary>
        /// The list is never created in this class, so ResultCollection stays null until something
        /// assigns REC, and callers test it for null.
        /// </summary>
        private List<SaleSpecassignConfirmQueryResultCollectionVO> REC;

        /// <summary>
        /// 集合VO（如在此类没有多个实体时可合并为一个实体类）
        /// </summary>
        public List<SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO.SaleSpecassignConfirmQueryResultCollectionVO> ResultCollection
        {
            get { return REC; }
        }

    }
}
