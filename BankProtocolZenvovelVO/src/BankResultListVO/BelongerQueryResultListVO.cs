/*
 * Read-only wrapper around a list of BelongerManInfoVO entries stored in REC; nothing in this
 * class assigns REC.
 */
using System.Collections.Generic;
using BankProtocol.Zenvovel.VO.BankInfoVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResultListVO
{
    public class BelongerQueryResultListVO
    {
        private List<BelongerManInfoVO> REC;

        /** 银行下属客户信息列表对象。集合元素为：BelongerManInfoVO对象 */
        public List<BelongerManInfoVO> BelongerManInfoList
        {
            get { return REC; }
        }
    }
}
