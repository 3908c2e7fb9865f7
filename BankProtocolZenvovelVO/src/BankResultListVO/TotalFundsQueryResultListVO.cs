/*
 * Exposes the REC list of TotalFundsInfo entries, which TotalFundsQueryResponseVO.ToString walks,
 * and returns the field itself.
 */
namespace BankProtocol.Zenvovel.VO.BankResultListVO
{
    using BankProtocol.Zenvovel.VO.BankInfoVO;
    using System.Collections.Generic;

    public class TotalFundsQueryResultListVO
    {
        private List<TotalFundsInfo> REC;

        public List<TotalFundsInfo> TotalFundsInfoList
        {
            get
            {
                return this.REC;
            }
        }
    }
}
