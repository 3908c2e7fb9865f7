/*
 * Represents the reply to a spot pending order query, which carries both a single result object
 * and a list wrapper of pending order entries. SetProtocolName fixes the protocol name from the
 * spot_pending_order_query enum member. The two properties expose the fields read-only. ToString
 * renders a banner, then the result text, a line break, and one line per list entry, writing
 * placeholder text wherever a level is null.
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
    /// 现货即期挂单查询应答
    /// </summary>
    public class SpotPendingOrderQueryResponseVO : ResponseVO
    {
        #region 响应字段

        private SpotPendingOrderQueryResultVO RESULT;

        /// <summary>
        /// The entries are held in this wrapper's SpotPendingOrderInfoList. The wrapper and its
        /// inner list can each be null on their own, which ToString reports with different
        /// placeholders.
        /// </summary>
        private SpotPendingOrderQueryResultListVO RESULTLIST;

        #endregion

        #region 实体

        /// <summary>
        /// response的实体
        /// </summary>
        public SpotPendingOrderQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// response的列表
        /// </summary>
        public SpotPendingOrderQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        #endregion

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.spot_pending_order_query.ToString();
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
            // This separator is written in every case, so the list section always starts on a new
            // line, whether RESULT printed text or its null placeholder.
            stb.Append("\r\n");
            if (this.RESULTLIST != null)
            {
                // Both levels must be checked before indexing, or a null inner list would throw.
                // For example, three entries produce three CRLF-terminated lines, while an empty
                // list writes nothing after the separator.
                if (this.RESULTLIST.SpotPendingOrderInfoList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.SpotPendingOrderInfoList.Count; i++)
                    {
                        stb.Append(this.RESULTLIST.SpotPendingOrderInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    stb.Append("RESULTLIST.SpotPendingOrderInfoList为null");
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
