/*
 * Exposes the INFO list of InfoVO entries, returning the field itself rather than a copy.
 */
namespace BankProtocol.Zenvovel.VO.BankResultListVO
{
    using BankProtocol.Zenvovel.VO.BankInfoVO;
    using System.Collections.Generic;

    public class InfoResultListVO
    {
        private List<InfoVO> INFO;

        public List<InfoVO> InfoList
        {
            get
            {
                return this.INFO;
            }
        }
    }
}
