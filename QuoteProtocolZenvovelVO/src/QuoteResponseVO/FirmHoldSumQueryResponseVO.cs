/*
 * Models the reply to a firm hold sum query, carrying a result object and a list wrapper of hold
 * sum rows, both read-only. The protocol name it stores is firmhold_sum. ToString renders the
 * header, the result and each row on its own line, and inserts markers for any null part so it
 * never dereferences one.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultListVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
    public class FirmHoldSumQueryResponseVO : ResponseVO
    {
        #region 响应字段

        private FirmHoldSumQueryResultVO RESULT;

        private FirmHoldSumQueryResultListVO RESULTLIST;
        #endregion

        #region 实体

        /// <summary>
        /// response的实体
        /// </summary>
        public FirmHoldSumQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// response的实体
        /// </summary>
        public FirmHoldSumQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        #endregion

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.firmhold_sum.ToString();
        }

        public override string ToString()
        {
            // The header is the protocol name framed by ten '#' characters on each side, then
            // CRLF, as in the other reply classes.
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + this.protocolName +
                       "##########\r\n");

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
                // The inner list is checked separately from its wrapper. With two rows the loop
                // emits two lines ending in CRLF, and an empty list emits none.
                if (this.RESULTLIST.FirmHoldSumList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.FirmHoldSumList.Count; i++)
                    {
                        stb.Append(this.RESULTLIST.FirmHoldSumList[i].ToString() +
                                   "\r\n");
                    }
                }
                else
                {
                    stb.Append("RESULTLIST.FirmHoldSumList为null");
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
