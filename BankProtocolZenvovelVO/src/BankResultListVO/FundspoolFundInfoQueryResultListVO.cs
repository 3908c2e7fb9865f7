/*
 * Holds the FundspoolFundInfoVO records in REC behind a getter only;
 * FundspoolFundinfoQueryResponseVO prints each record, one per line, after checking the list is
 * not null.
 */
using System.Collections.Generic;
using BankProtocol.Zenvovel.VO.BankInfoVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResultListVO
{
    public class FundspoolFundInfoQueryResultListVO
    {
        private List<FundspoolFundInfoVO> REC;

        /// <summary>
        /// Fundspool资金账户信息列表对象。集合元素为：FundspoolFundInfoVO对象
        /// </summary>
        public List<FundspoolFundInfoVO> FundspoolFundInfoList
        {
            get { return REC; }
        }
    }
}
