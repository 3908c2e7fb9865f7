/*
 * Read-only access to a list of TransferFundsRecordInfoVO records held in REC; the getter returns
 * the stored list reference directly, and no member here fills it.
 */
using System.Collections.Generic;
using BankProtocol.Zenvovel.VO.BankInfoVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResultListVO
{
    public class TransferFundsflowQueryResultListVO
    {
        private List<TransferFundsRecordInfoVO> REC;

        /// <summary>
        /// 转账记录信息列表对象。集合元素为：TransferFundsRecordInfoVO对象
        /// </summary>
        public List<TransferFundsRecordInfoVO> TransferFundsRecordList
        {
            get { return REC; }
        }
    }
}
