/*
 * Exposes the REC list of InoutFundsRecordInfoVO records. The getter returns the field itself, so
 * callers share that list.
 */
namespace BankProtocol.Zenvovel.VO.BankResultListVO
{
    using BankProtocol.Zenvovel.VO.BankInfoVO;
    using System.Collections.Generic;

    public class InoutFundsflowQueryResultListVO
    {
        private List<InoutFundsRecordInfoVO> REC;

        public List<InoutFundsRecordInfoVO> InoutFundsflowList
        {
            get
            {
                return this.REC;
            }
        }
    }
}
