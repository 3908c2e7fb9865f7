/*
 * Holds the reply to a position (holding) query as one result object plus a list of holdings, both
 * read-only and never assigned within this class. SetProtocolName fills protocolName with
 * hold_query. ToString prints that header, then the result or a placeholder, a line break, and
 * each HoldingInfoList entry on its own line.
 */
#region

using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;

#endregion

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    /// <summary>
    /// 持仓查询应答
    /// </summary>
    public class HoldQueryResponseVO : ResponseVO
    {
        #region 响应字段

        private HoldQueryResultVO RESULT;

        private HoldInfoResultListVO RESULTLIST;

        #endregion

        #region 实体

        /// <summary>
        /// response的实体
        /// </summary>
        public HoldQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// response的列表
        /// </summary>
        public HoldInfoResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        #endregion

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.hold_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + this.protocolName + "##########\r\n");
            if (this.RESULT != null)
            {
                stb.Append(this.RESULT.ToString());
            }
            else
            {
                stb.Append("RESULT为null");
            }
            stb.Append("\r\n");
            // A null RESULTLIST and a RESULTLIST with a null HoldingInfoList produce different
            // placeholder texts; with two holdings the output ends in two CRLF-terminated lines.
            if (this.RESULTLIST != null)
            {
                if (this.RESULTLIST.HoldingInfoList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.HoldingInfoList.Count; i++)
                    {
                        stb.Append(this.RESULTLIST.HoldingInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    stb.Append("RESULTLIST.HoldingInfoList为null");
                }
            }
            else
            {
                stb.Append("RESULTLIST为null");
            }
            return stb.ToString();
        }
    }
}
