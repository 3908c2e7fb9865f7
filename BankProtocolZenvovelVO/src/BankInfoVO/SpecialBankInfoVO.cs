/*
 * Read-only pair of a bank ID and a URL; nothing in this class assigns either field, and it
 * declares no ToString of its own.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankInfoVO
{
    public class SpecialBankInfoVO
    {
        private String BID;
        private String URL;
        public String BankID
        {
            get { return BID; }
        }
        public String SpecialBankUrl
        {
            get { return URL; }
        }
    }
}
