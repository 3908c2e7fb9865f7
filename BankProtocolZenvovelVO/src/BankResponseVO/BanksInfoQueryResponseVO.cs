/*
 * Response for banks_info_query that carries a summary result and a list wrapper of bank entries.
 * Neither field has a setter here; ToString walks both, guarding each level against null, so a
 * partly filled response can still be printed.
 */
using System.Linq;
using System.Text;
using BankProtocol.Zenvovel.VO.BankResultListVO;
using BankProtocol.Zenvovel.VO.BankResultVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    public class BanksInfoQueryResponseVO : ResponseVO
    {
        private BanksInfoQueryResultVO RESULT;
        private BanksInfoQueryResultListVO RESULTLIST;

        public BanksInfoQueryResultVO Result
        {
            get { return RESULT; }
        }

        public BanksInfoQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.banks_info_query.ToString();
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
            // Separates the result part from the list part, and is written even when the result
            // was null.
            buffer.Append("\r\n");
            if (this.RESULTLIST != null)
            {
                if (this.RESULTLIST.BanksInfoList != null)
                {
                    // Each entry is printed on its own line; with two entries the text ends in two
                    // lines each closed by \r\n, and an empty list adds nothing after the
                    // separator.
                    for (int i = 0; i < this.RESULTLIST.BanksInfoList.Count; i++)
                    {
                        buffer.Append(this.RESULTLIST.BanksInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    buffer.Append("RESULTLIST.BanksInfoList为null");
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
