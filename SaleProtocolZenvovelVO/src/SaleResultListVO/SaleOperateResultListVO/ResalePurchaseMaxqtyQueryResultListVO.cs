/*
 * Wraps a list of ResalePurchaseMaxqtyQueryResultVO items exposed as MAQ rather than
 * ResultCollection; REC stays null until assigned.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;


namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    public class ResalePurchaseMaxqtyQueryResultListVO
    {
        private List<ResalePurchaseMaxqtyQueryResultVO> REC;
        public List<ResalePurchaseMaxqtyQueryResultVO> MAQ
        {
            get { return REC; }
        }
    }

}
