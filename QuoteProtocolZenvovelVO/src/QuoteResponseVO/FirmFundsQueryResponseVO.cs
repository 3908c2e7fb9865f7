/*
 * Holds the reply to the firm funds query on the XML path: one summary result and a list of
 * FirmFundsCollectionVO rows, both exposed read-only. SetProtocolName sets the firmfunds_info name
 * that heads the ToString output. ToString prints the summary and then each row on its own line.
 * It substitutes marker text where the summary, the list holder or its inner list is null.
 */
using System;
using System.Text;
using UtilCommon;
using CommunicateInterface;
using QuoteProtocol.Zenvovel.VO.QuoteResultListVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
    public class FirmFundsQueryResponseVO : ResponseVO
    {
        private FirmFundsQueryResultVO RESULT = null;
        private FirmFundsQueryResultListVO RESULTLIST = null;

        public FirmFundsQueryResultVO Result
        {
            get { return RESULT; }
        }

        public FirmFundsQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.firmfunds_info.ToString();
        }

        /// <summary>
        /// A null RESULT does not skip the list section. Both sections are written every time,
        /// separated by a line break, and each row is followed by its own line break.
        /// </summary>
        public override String ToString()
        {
            StringBuilder strVar = new StringBuilder();
            strVar.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                strVar.Append(RESULT.ToString());
            }
            else
            {
                strVar.Append("RESULT为null");
            }
            strVar.Append("\r\n");
            if (RESULTLIST != null)
            {
                if (RESULTLIST.FirmFundsInfoList != null)
                {
                    for (int i = 0; i < RESULTLIST.FirmFundsInfoList.Count; i++)
                    {
                        strVar.Append(RESULTLIST.FirmFundsInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    strVar.Append("RESULTLIST.FirmFundsInfoList为null");
                }
            }
            else
            {
                strVar.Append("RESULTLIST为null");
            }
            return strVar.ToString();
        }
    }
}
