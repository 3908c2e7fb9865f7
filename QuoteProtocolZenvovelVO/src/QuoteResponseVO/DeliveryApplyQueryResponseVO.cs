/*
 * Represents the reply to a delivery apply query. It exposes a result object and a list wrapper of
 * delivery apply entries through read-only getters, and its protocol name is delivery_query.
 * ToString builds a log dump that still completes when parts are missing, printing markers where
 * the result, the wrapper or the inner list is null.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultListVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
    public class DeliveryApplyQueryResponseVO : ResponseVO
    {
        #region 响应字段
        private DeliveryApplyQueryResultVO RESULT;

        private DeliveryApplyQueryResultListVO RESULTLIST;
        #endregion

        #region 实体
        /// <summary>
        /// response的实体
        /// </summary>
        public DeliveryApplyQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// response的实体
        /// </summary>
        public DeliveryApplyQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        #endregion

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + this.protocolName +
                       "##########\r\n");

            // The result comes first, and the CRLF after it always separates it from the list
            // part, whether or not RESULT was null.
            if (this.RESULT != null)
            {
                stb.Append(this.RESULT.ToString());
            }
            else
            {
                stb.Append("RESULT为null");
            }
            stb.Append("\r\n");
            if (this.RESULTLIST != null)
            {
                if (this.RESULTLIST.DeliveryApplyInfoList != null)
                {
                    // Each DeliveryApplyInfoList entry becomes its own line: two entries yield two
                    // lines, each ending in CRLF, while an empty list yields none.
                    for (int i = 0;
                         i < this.RESULTLIST.DeliveryApplyInfoList.Count;
                         i++)
                    {
                        stb.Append(this.RESULTLIST.DeliveryApplyInfoList[i].
                                       ToString() +
                                   "\r\n");
                    }
                }
                else
                {
                    stb.Append("RESULTLIST.DeliveryApplyInfoList为null");
                }
            }
            else
            {
                // Reached only when the whole RESULTLIST wrapper is null; a wrapper that exists
                // but holds a null inner list takes the branch above instead.
                stb.Append("RESULTLIST为null");
            }
            return stb.ToString();
        }
    }
}
