/*
 * Wraps the reply to the fundsflow_query protocol: a summary result and a list holder of flow
 * records, both read-only. ToString prints the header, then the result or a null note, then a line
 * break, then each record on its own line. A null list holder and a null inner list each get their
 * own note.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using BankProtocol.Zenvovel.VO.BankResultListVO;
using BankProtocol.Zenvovel.VO.BankResultVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    [XmlRoot("root")]
    public class FundsflowQueryResponseVO : ResponseVO
    {
        #region 类方法
        /// <summary>
        /// This field is public and writable, and it starts as string.Empty rather than null.
        /// </summary>
        public string fundPoolIndex = string.Empty;
        private FundsflowQueryResultVO RESULT;
        private FundsflowQueryResultListVO RESULTLIST; 
        /// <summary>
        /// 返回VO
        /// </summary>
        public FundsflowQueryResultVO Result 
        { 
            get { return RESULT; }
        }
        /// <summary>
        /// 返回VO
        /// </summary>
        public FundsflowQueryResultListVO ResultList 
        { 
            get { return RESULTLIST; }
        } 

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.fundsflow_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                str.Append(RESULT.ToString());
            }
            else
            {
                str.Append("RESULT为null");
            }
            str.Append("\r\n");
            // Two levels are checked because the list holder and its FundsflowQueryList can each
            // be null on their own. An empty list adds nothing after the line break.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.FundsflowQueryList != null)
                {
                    for (int i = 0; i < RESULTLIST.FundsflowQueryList.Count; i++)
                    {
                        // Each record is followed by CRLF, so three records give three lines.
                        str.Append(RESULTLIST.FundsflowQueryList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.FundsflowReportQueryList为null");
                }
            }
            else
            {
                str.Append("RESULTLIST为null");
            }

            return str.ToString();
        } 
        #endregion
    }
}
