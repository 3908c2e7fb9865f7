/*
 * Holds the reply to a fund pool info query as one result object and one list object, both
 * read-only. ToString writes a banner, then the result's text, a line break, and one line per
 * FundspoolInfoVO. A missing result, list object or inner list each produce their own marker text.
 */
using System.Text;

using BankProtocol.Zenvovel.VO.BankResultVO;
using BankProtocol.Zenvovel.VO.BankResultListVO;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    /// <summary>
    /// 资金池信息查询接口响应VO
    /// </summary>
    public class FundspoolInfoQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 返回的业务结果
        /// </summary>
        private FundspoolInfoQueryResultVO RESULT;

        /// <summary>
        /// 返回的业务结果列表
        /// </summary>
        private FundspoolInfoQueryResultListVO RESULTLIST;

        /// <summary>
        /// 返回的业务结果
        /// </summary>
        public FundspoolInfoQueryResultVO Result
        {
            get
            {
                return RESULT;
            }
        }

        /// <summary>
        /// 返回的业务结果
        /// </summary>
        public FundspoolInfoQueryResultListVO ResultList
        {
            get
            {
                return RESULTLIST;
            }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.fundspool_info_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                // RESULT's own ToString supplies the tag text here.
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }
            // This line break is always written, so the list part starts on a new line.
            sb.Append("\r\n");
            if (RESULTLIST != null)
            {
                // A list object with no inner list writes the marker
                // RESULTLIST.FundspoolInfoList为null.
                if (RESULTLIST.FundspoolInfoList != null)
                {
                    // Each pool is written with FundspoolInfoVO.ToString and a \r\n; an empty list
                    // adds nothing.
                    for (int i = 0; i < RESULTLIST.FundspoolInfoList.Count; i++)
                    {
                        sb.Append(RESULTLIST.FundspoolInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    sb.Append("RESULTLIST.FundspoolInfoList为null");
                }
            }
            else
            {
                sb.Append("RESULTLIST为null");
            }
            return sb.ToString();
        }
    }
}
