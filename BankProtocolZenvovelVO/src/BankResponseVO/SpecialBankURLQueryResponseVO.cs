/*
 * Reply for special_bank_url_query, created by the request class of the same protocol name in
 * BankRequestVO. It holds a result object and a list wrapper of SpecialBankInfoVO entries, and
 * ToString prints both with null markers for missing parts.
 */
using System.Linq;
using System.Text;
using BankProtocol.Zenvovel.VO.BankResultListVO;
using BankProtocol.Zenvovel.VO.BankResultVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    public class SpecialBankURLQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// With only BankResultVO and BankResultListVO imported, this type resolves to the
        /// member-less ResultVO subclass in BankResultVO, not the request class of the same name.
        /// </summary>
        private SpecialBankURLQueryRequestVO RESULT;
        private SpecialBankURLQueryRequestListVO RESULTLIST;

        public SpecialBankURLQueryRequestVO Result
        {
            get { return RESULT; }
        }

        public SpecialBankURLQueryRequestListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.special_bank_url_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("##########" + this.protocolName + "##########\r\n");
            if (this.RESULT != null)
            {
                buffer.Append(this.RESULT.ToString());
            }
            else
            {
                buffer.Append("RESULT为null");
            }
            buffer.Append("\r\n");
            if (this.RESULTLIST != null)
            {
                if (this.RESULTLIST.SpecialBanksInfoList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.SpecialBanksInfoList.Count; i++)
                    {
                        // SpecialBankInfoVO declares no ToString override, so each line is the
                        // object default, its full type name; a two-item list gives two identical
                        // lines.
                        buffer.Append(this.RESULTLIST.SpecialBanksInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    buffer.Append("RESULTLIST.SpecialBanksInfoList为null");
                }
            }
            else
            {
                buffer.Append("RESULTLIST为null");
            }
            return buffer.ToString();
        }
    }
}
