/*
 * Holds the reply to the dlvr_settlematch_query protocol: one summary result plus a list of result
 * rows, both read-only. SetProtocolName writes the enum member's name into the inherited
 * protocolName, and ToString uses it as the header of its dump. This class only reads RESULT and
 * RESULTLIST and never assigns them.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellDeliveryResultListVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO
{
    /// <summary>
    /// 交收配对查询响应VO
    /// </summary>
    public class DeliverySettlematchQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Summary part of the reply; ToString shows "RESULT为null" when it is missing.
        /// </summary>
        private DeliverySettlematchQueryResultVO RESULT;

        public DeliverySettlematchQueryResultVO Result
        {
            get { return RESULT; }
        }

        private DeliverySettlematchQueryResultListVO RESULTLIST;

        public DeliverySettlematchQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.dlvr_settlematch_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The header is the name between ten '#' on each side, e.g.
            // "##########dlvr_settlematch_query##########", then a CRLF.
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            if (RESULTLIST != null)
            {
                // A non-null list with a null collection prints nothing for the rows and no marker
                // either.
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        // Each row's own text is appended directly after the previous one, with no
                        // separator.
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
    }
}
