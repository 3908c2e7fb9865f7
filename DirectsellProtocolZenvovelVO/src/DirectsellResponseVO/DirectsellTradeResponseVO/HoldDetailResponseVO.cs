/*
 * Wraps the reply to the position query as one summary result and a list of position entries, both
 * exposed without setters. ToString prints a header from protocolName, then the summary or a null
 * marker, then every entry of the list in order.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellTradeResultVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellTradeResultListVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO
{
    /// <summary>
    /// 持仓查询响应VO
    /// </summary>
    public class HoldDetailResponseVO : ResponseVO
    {
        /// <summary>
        /// 持仓查询结果对象
        /// </summary>
        private HoldDetailResultVO RESULT;

        /// <summary>
        /// 持仓查询结果对象
        /// </summary>
        public HoldDetailResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 持仓查询结果List
        /// </summary>
        private HoldDetailQuryResultListVO RESULTLIST;

        /// <summary>
        /// 持仓查询结果List
        /// </summary>
        public HoldDetailQuryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // For example, with protocolName holddetail_query this line is
            // ##########holddetail_query########## plus CR LF.
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }

            // There are two nested checks. A null list prints its marker, but a list with a null
            // or zero-count ResultCollection prints nothing, so an empty position list and a
            // missing collection look the same in the output.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }

            return stringBuilder.ToString();
        }

        protected override void SetProtocolName()
        {
            // The member name holddetail_query becomes the protocol text.
            protocolName = EProtocolName.holddetail_query.ToString();
        }
    }
}
