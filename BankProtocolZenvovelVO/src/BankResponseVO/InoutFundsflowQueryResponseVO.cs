/*
 * Response for inout_fundsflow_query: one summary result plus a list of fund flow records, dumped
 * by ToString as header, result, line break and one line per record, with null markers where parts
 * are absent.
 */
using System.Linq;
using System.Text;
using BankProtocol.Zenvovel.VO.BankResultListVO;
using BankProtocol.Zenvovel.VO.BankResultVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    public class InoutFundsflowQueryResponseVO : ResponseVO
    {
        private InoutFundsflowQueryResultVO RESULT;
        private InoutFundsflowQueryResultListVO RESULTLIST;

        /// <summary>
        /// Unlike ResultList, Result has a setter, so callers can replace the summary result while
        /// the list stays read-only.
        /// </summary>
        public InoutFundsflowQueryResultVO Result
        {
            set { RESULT = value; }
            get { return RESULT; }
        }

        public InoutFundsflowQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.inout_fundsflow_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("##########" + this.protocolName + "##########\r\n");
            // The result part is written before the separator line even when it is null.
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
                // The wrapper and its InoutFundsflowList are checked separately, so each level
                // being null gets its own marker text.
                if (this.RESULTLIST.InoutFundsflowList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.InoutFundsflowList.Count; i++)
                    {
                        buffer.Append(this.RESULTLIST.InoutFundsflowList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    buffer.Append("RESULTLIST.InoutFundsflowList为null");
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
