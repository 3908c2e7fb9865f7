/*
 * Response for fundspool_fundinfo_query carrying a summary result and a list of
 * FundspoolFundInfoVO records, both only readable. ToString is a dump that prints a marker text
 * instead of failing when the result, the list wrapper or the inner list is missing.
 */
using System.Linq;
using System.Text;
using BankProtocol.Zenvovel.VO.BankResultListVO;
using BankProtocol.Zenvovel.VO.BankResultVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    public class FundspoolFundinfoQueryResponseVO : ResponseVO
    {
        private FundspoolFundInfoQueryResultVO RESULT;
        /// <summary>
        /// Wraps the record list; its FundspoolFundInfoList property is what ToString iterates.
        /// </summary>
        private FundspoolFundInfoQueryResultListVO RESULTLIST;

        public FundspoolFundInfoQueryResultVO Result
        {
            get { return RESULT; }
        }

        public FundspoolFundInfoQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.fundspool_fundinfo_query.ToString();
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
            // This line break is written whether or not the result was present.
            buffer.Append("\r\n");
            if (this.RESULTLIST != null)
            {
                if (this.RESULTLIST.FundspoolFundInfoList != null)
                {
                    // Each record's own ToString supplies its line, followed by \r\n; three
                    // records give three lines.
                    for (int i = 0; i < this.RESULTLIST.FundspoolFundInfoList.Count; i++)
                    {
                        buffer.Append(this.RESULTLIST.FundspoolFundInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    buffer.Append("RESULTLIST.FundspoolFundInfoList为null");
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
