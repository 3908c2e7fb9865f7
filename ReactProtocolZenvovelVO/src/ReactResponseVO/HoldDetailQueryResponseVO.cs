/*
 * Holds the reply to a holding detail query: one summary result and a list of detail rows, both
 * starting as null and exposed through read-only properties. SetProtocolName fills protocolName
 * with holddetail_query. ToString prints that header, the summary or a placeholder, a line break,
 * and then one line per HoldingDetailInfoList entry.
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
    public class HoldDetailQueryResponseVO : ResponseVO
    {
        private HoldDetailResultVO RESULT = null;
        private HoldDetailInfoResultListVO RESULTLIST = null;

        public HoldDetailResultVO Result
        {
            get { return RESULT; }
        }

        public HoldDetailInfoResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.holddetail_query.ToString();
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
            // Two separate null checks distinguish a missing list object from a list object whose
            // HoldingDetailInfoList is null; an empty list yields no lines.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.HoldingDetailInfoList != null)
                {
                    for (int i = 0; i < RESULTLIST.HoldingDetailInfoList.Count; i++)
                    {
                        strVar.Append(RESULTLIST.HoldingDetailInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    strVar.Append("RESULTLIST.HoldingDetailInfoList为null");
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
