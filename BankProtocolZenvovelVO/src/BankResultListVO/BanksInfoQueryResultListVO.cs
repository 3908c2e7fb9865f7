/*
 * Exposes the REC list of BankInfoVO records through a getter that returns the list itself, not a
 * copy.
 */
namespace BankProtocol.Zenvovel.VO.BankResultListVO
{
    using BankProtocol.Zenvovel.VO.BankInfoVO;
    using System.Collections.Generic;

    public class BanksInfoQueryResultListVO
    {
        private List<BankInfoVO> REC;

        public List<BankInfoVO> BanksInfoList
        {
            get
            {
                return this.REC;
            }
        }
    }
}
