/*
 * Exposes the REC list of DeleteregestBankRecordInfo records. The getter returns the field itself,
 * so callers share that list, and it is null until assigned.
 */
namespace BankProtocol.Zenvovel.VO.BankResultListVO
{
    using BankProtocol.Zenvovel.VO.BankInfoVO;
    using System.Collections.Generic;

    public class DeleteregestBankflowQueryResultListVO
    {
        private List<DeleteregestBankRecordInfo> REC;

        public List<DeleteregestBankRecordInfo> DeleteregestBankRecordInfoList
        {
            get
            {
                return this.REC;
            }
        }
    }
}
