/*
 * Exposes the REC list of FundsflowInfoVO records. The getter returns the field itself, which is
 * null until assigned.
 */
namespace BankProtocol.Zenvovel.VO.BankResultListVO
{
    using BankProtocol.Zenvovel.VO.BankInfoVO;
    using System.Collections.Generic;

    public class FundsflowQueryResultListVO
    {
        private List<FundsflowInfoVO> REC;

        public List<FundsflowInfoVO> FundsflowQueryList
        {
            get
            {
                return this.REC;
            }
        }
    }
}
