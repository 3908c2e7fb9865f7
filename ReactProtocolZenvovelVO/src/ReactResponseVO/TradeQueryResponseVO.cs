/*
 * Holds the reply to a trade query, pairing a single result object with a list wrapper of trade
 * entries. The protocol name is set from the trade_query enum member, and both parts are exposed
 * read-only. ToString prints a banner, the result text and a line break, then each trade entry on
 * its own line, writing placeholder text at any null level.
 */
using System;
using System.Text;
using UtilCommon;
using CommunicateInterface;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class TradeQueryResponseVO : ResponseVO
    {
        private TradeQueryResultVO RESULT = null;
        /// <summary>
        /// Both fields start out as null. RESULTLIST.TradeInfoList may also be null by itself, and
        /// ToString reports that case with its own placeholder.
        /// </summary>
        private TradeQueryResultListVO RESULTLIST = null;

        public TradeQueryResultVO Result
        {
            get { return RESULT; }
        }

        public TradeQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.trade_query.ToString();
        }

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
                if (RESULTLIST.TradeInfoList != null)
                {
                    // Each entry is followed by CRLF. Two trades give two lines, and an empty list
                    // adds nothing after the separator.
                    for (int i = 0; i < RESULTLIST.TradeInfoList.Count; i++)
                    {
                        strVar.Append(RESULTLIST.TradeInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    strVar.Append("RESULTLIST.TradeInfoList为null");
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
