/*
 * Wrapper of SpecialBankInfoVO entries used as the ResultList of SpecialBankURLQueryResponseVO;
 * the getter hands out the REC list itself, not a copy.
 */
using System.Collections.Generic;
using BankProtocol.Zenvovel.VO.BankInfoVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResultListVO
{
    public class SpecialBankURLQueryRequestListVO
    {
        private List<SpecialBankInfoVO> REC;

        /** （特殊）银行URL信息列表对象。集合元素为：SpecialBankInfoVO对象 */
        public List<SpecialBankInfoVO> SpecialBanksInfoList
        {
            get { return REC; }
        }
    }
}
